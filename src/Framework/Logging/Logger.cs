/*
 * Writes log entries to standard error, one line each: the local time in sortable form, the level,
 * the message and, when there is an exception, its message. Info, Warn and ErrorFormat pass
 * through Write with fixed levels.
 */
namespace Welririx.Core.Logging
{
	using System;

	/// <summary>The server's log: one line an entry on standard error.</summary>
	public class Logger
	{
		public void Info(string message)
		{
			Write("Information", message, null);
		}

		public void Warn(string message, Exception exception)
		{
			Write("Warning", message, exception);
		}

		public void ErrorFormat(string format, params object[] args)
		{
			Write("Error", string.Format(format, args), null);
		}

		public void Write(string level, string message, Exception exception)
		{
			Console.Error.WriteLine("{0:s} {1}: {2}{3}", DateTime.Now, level, message, exception == null ? "" : " " + exception.Message);
		}
	}
}
