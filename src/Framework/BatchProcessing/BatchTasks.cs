namespace Welririx.Core.BatchProcessing
{
	using Welririx.Core.BatchManager.BatchTasks;

	/// <summary>The state of a batch task.</summary>
	public enum BatchTaskStatus
	{
		Pending,
		Running,
		Halted,
		Completed,
		Failed
	}

	/// <summary>A component that the batch manager runs as a task.</summary>
	public interface IBatchProcess
	{
		Result Run(IWelririxBatchTask task);
		Result Halt(IWelririxBatchTask task);
		Result TimeExpired(IWelririxBatchTask task);
	}

	/// <summary>The condition of a calendar task that runs the formulas of one event.</summary>
	public class FormulaTaskCondition
	{
		public int EventKey { get; set; }
	}
}

namespace Welririx.Core.BatchManager.BatchTasks
{
	using System.Collections.Generic;
	using System.IO;
	using System.Xml.Serialization;
	using Welririx.Core.AccessControl;
	using Welririx.Core.BatchProcessing;

	/// <summary>One run of a scheduled task, for a user.</summary>
	public interface IWelririxBatchTask
	{
		BatchTaskStatus Status { get; }
		IAccessUser User { get; }
		BatchSchedule Schedule { get; }
		void AddLogEntry(string message);
	}

	/// <summary>A run of a scheduled task, keeping its log.</summary>
	public class WelririxBatchTask : IWelririxBatchTask
	{
		private readonly List<string> m_Log = new List<string>();

		public BatchTaskStatus Status { get; set; }
		public IAccessUser User { get; set; }
		public BatchSchedule Schedule { get; set; }

		public IList<string> Log
		{
			get { return m_Log; }
		}

		public void AddLogEntry(string message)
		{
			m_Log.Add(message);
		}
	}

	/// <summary>When a task runs, and which task.</summary>
	public class BatchSchedule
	{
		public BatchTask Task { get; set; }
	}

	/// <summary>
	/// What a task does. Its Condition is, for a calendar task, the XML of a condition object,
	/// else a list of values separated by commas.
	/// </summary>
	public class BatchTask
	{
		public bool UseCalendar { get; set; }
		public string Condition { get; set; }

		public T GetCondition<T>()
		{
			using (StringReader reader = new StringReader(Condition))
			{
				return (T)new XmlSerializer(typeof(T)).Deserialize(reader);
			}
		}
	}
}
