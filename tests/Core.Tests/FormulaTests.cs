/*
 * Compiles agency formulas, which are VB source held by event handlers, through
 * RebuildFormulasForAgencyProductFamily into a temporary server folder. It then checks the built
 * assembly and the handler rows, how compile errors are reported, running a formula that calls
 * another family's assembly, and running formulas as a batch task. AddFormulas does the setup for
 * each test: a new family, one event with a task parameter, and handlers named Formula1, Formula2
 * and so on that all name one "000.dll" assembly and include the family. The class is in the
 * "Server folder" collection, so its tests do not run in parallel with the rebuild tests, which
 * write to the same path.
 */
using System;
using System.Linq;
using System.IO;
using Welririx.Core;
using Welririx.Core.BatchManager.BatchTasks;
using Welririx.Core.BatchProcessing;
using Welririx.Core.Security;
using Xunit;
using static Welririx.Core.Tests.TestComponents;

namespace Welririx.Core.Tests
{
	/// <summary>Agency formulas compiled by the real VB compiler into a temporary server folder.</summary>
	[Collection("Server folder")]
	public class FormulaTests
	{
		/// <summary>
		/// The event's parameter list, which lets formula sources refer to task.
		/// </summary>
		private const string TaskSignature = "Welririx.Core.BatchManager.BatchTasks.BatchTask task";

		/// <summary>An event of a new agency family whose handlers are the formulas, all in one assembly.</summary>
		private static IEventHandlerCollection AddFormulas(out string family, params string[] sources)
		{
			// An out parameter cannot be used inside a lambda, so the family name is also copied
			// into a local.
			string name = family = Unique("Fam");
			string dll = ServerApplication.AgencyName + "_" + family + "000.dll";
			IWelririxEvent evt = AddEvent(family, "Permit", "OnCalc", TaskSignature);
			for (int i = 0; i < sources.Length; i++)
			{
				// The copy gives each lambda this iteration's source instead of capturing the loop
				// variable i, which every iteration shares.
				string source = sources[i];
				AddHandler(evt, "Formula" + (i + 1), h => { h.SourceCode = source; h.DllName = dll; h.ExtraDLLsToInclude = name + ":"; });
			}
			IEventHandlerCollection handlers = New<IEventHandlerCollection>("Welririx.Core.EventHandlerCollection");
			// The handlers are found by family because their ExtraDLLsToInclude names it.
			handlers.LoadHandlersForAgencyProductFamily(family).Assert();
			return handlers;
		}

		[Fact]
		public void AFamilysFormulasCompileIntoOneAssemblyAndTheHandlersNameIt()
		{
			using (ServerFolder server = new ServerFolder())
			{
				string family;
				IEventHandlerCollection handlers = AddFormulas(out family, "Return Result.Success", "Dim x As Integer = 2\nReturn New Result(x, ResultSeverity.Success, task.Condition)");
				string errors;
				Result result = handlers.RebuildFormulasForAgencyProductFamily(out errors);

				Assert.True(result.IsSuccess, result.Description + errors);
				string dll = ServerApplication.AgencyName + "_" + family + "000.dll";
				Assert.True(File.Exists(server.Enhancement("bin", dll)));
				IEventHandlerCollection rebuilt = New<IEventHandlerCollection>("Welririx.Core.EventHandlerCollection");
				rebuilt.LoadHandlersForAgencyProductFamily(family).Assert();
				// After the rebuild, both handlers name the one assembly and carry DllVersion "1".
				Assert.Equal(new[] { dll, dll }, rebuilt.Cast<IEventHandler>().Select(h => h.DllName));
				Assert.Equal(new[] { "1", "1" }, rebuilt.Cast<IEventHandler>().Select(h => h.DllVersion));
				// Loading from bytes leaves the file unlocked. Each formula is expected as a
				// method named after its handler on Agency.<family>.Permit.
				Type permit = System.Reflection.Assembly.Load(File.ReadAllBytes(server.Enhancement("bin", dll))).GetType("Agency." + family + ".Permit");
				Assert.Equal(new[] { "Formula1", "Formula2" }, permit.GetMethods().Where(m => m.DeclaringType == permit).Select(m => m.Name).OrderBy(n => n));
			}
		}

		[Fact]
		public void AFormulaThatDoesNotCompileNamesItsFormulaFamilyEventLineAndMessage()
		{
			using (new ServerFolder())
			{
				string family;
				// Result.Succes is misspelled, so Formula2 fails to compile on the second line of
				// its own source.
				IEventHandlerCollection handlers = AddFormulas(out family, "Return Result.Success", "Dim x As Integer = 2\nReturn Result.Succes");
				string errors;
				Result result = handlers.RebuildFormulasForAgencyProductFamily(out errors);

				Assert.True(result.HasFailed);
				Assert.Equal(218, result[0].Code);
				Assert.Contains("Error in Formula: 'Formula2'", result.Description);
				Assert.Contains("Product Family: '" + family + "' Event Name: 'OnCalc'", result.Description);
				Assert.Contains("Line 2: ", result.Description);
				Assert.Contains("Succes", result.Description);
				// The out text is expected to be the same as the result's description.
				Assert.Equal(result.Description, errors);

				// Each assembly of the family's handlers is rebuilt, and each failure told once.
				string other = Unique("Fam");
				// The second family's handler includes the first family, so it loads with that
				// family's handlers but builds into its own assembly.
				AddHandler(AddEvent(other, "Permit", "OnCalc", TaskSignature), "Formula1", h => { h.SourceCode = "Return Result.Succes"; h.DllName = ServerApplication.AgencyName + "_" + other + "000.dll"; h.ExtraDLLsToInclude = family + ":"; });
				handlers.LoadHandlersForAgencyProductFamily(family).Assert();
				handlers.RebuildFormulasForAgencyProductFamily(out errors);
				Assert.Contains("Product Family: '" + family + "'", errors);
				Assert.Contains("Product Family: '" + other + "'", errors);
				// Splitting on the phrase gives one more piece than there are occurrences, so 3
				// pieces means exactly 2 errors.
				Assert.Equal(2, errors.Split(new[] { "Error in Formula" }, StringSplitOptions.None).Length - 1);
			}
		}

		[Fact]
		public void AFormulaRunsAgainstTheAgencyAssemblyOfAFamilyThatItIncludes()
		{
			using (ServerFolder server = new ServerFolder())
			{
				string used, errors;
				// Run with Condition "B", this first formula returns code 5 with the message "from
				// B".
				AddFormulas(out used, "Return New Result(5, ResultSeverity.Success, \"from \" & task.Condition)").RebuildFormulasForAgencyProductFamily(out errors).Assert(errors);
				string family;
				IEventHandlerCollection handlers = AddFormulas(out family, "Dim permit As New Agency." + used + ".Permit()\nReturn permit.Formula1(task)");
				IEventHandler handler = (IEventHandler)handlers[0];
				// The second formula builds a Permit from the first family, so that family is
				// added to its includes and saved before the rebuild.
				handler.AddExtraDll(new[] { used });
				handler.Update().Assert();
				handlers.RebuildFormulasForAgencyProductFamily(out errors).Assert(errors);

				// The rebuild loaded both assemblies here: the formula runs in a domain that has loaded neither.
				AppDomain domain = AppDomain.CreateDomain("Formulas", null, AppDomain.CurrentDomain.SetupInformation);
				try
				{
					domain.SetData("Path", server.Path);
					domain.SetData("EventKey", handler.Event.EventKey);
					domain.DoCallBack(InvokeEventOfDomain);
					// The expected value is code 5, a space and the message "from B", read from
					// the result the formula returned.
					Assert.Equal("5 from B", domain.GetData("Value"));
				}
				finally
				{
					AppDomain.Unload(domain);
				}
			}
		}

		private static void InvokeEventOfDomain()
		{
			AppDomain domain = AppDomain.CurrentDomain;
			// The new domain has its own statics, so ServerApplication.Path has to be set there
			// before any event is invoked.
			ServerApplication.Path = (string)domain.GetData("Path");
			object value = null;
			Result result = ServerApplication.InvokeSpecificEvent((int)domain.GetData("EventKey"), UserSecurityService.CurrentUser, ref value, new object[] { new BatchTask { Condition = "B" } });
			// A failed invoke returns its description; otherwise the code and message of the
			// formula's own Result are returned.
			domain.SetData("Value", result.HasFailed ? result.Description : ((Result)value)[0].Code + " " + ((Result)value)[0].Message);
		}

		/// <summary>
		/// Builds a task for the current user whose schedule carries the condition. Its status is
		/// Running unless another is given.
		/// </summary>
		private static WelririxBatchTask Task(string condition, BatchTaskStatus status = BatchTaskStatus.Running)
		{
			return new WelririxBatchTask
			{
				Status = status,
				User = UserSecurityService.CurrentUser,
				Schedule = new BatchSchedule { Task = new BatchTask { Condition = condition } }
			};
		}

		[Fact]
		public void TheBatchRunsTheBuiltFormulasOfTheEventsInItsCondition()
		{
			using (new ServerFolder())
			{
				string family;
				IEventHandlerCollection handlers = AddFormulas(out family, "Return New Result(7, ResultSeverity.Error, \"refused \" & task.Condition)");
				string errors;
				handlers.RebuildFormulasForAgencyProductFamily(out errors).Assert(errors);
				int eventKey = ((IEventHandler)handlers[0]).Event.EventKey;
				IEventHandlerCollection runner = New<IEventHandlerCollection>("Welririx.Core.EventHandlerCollection");
				IBatchProcess batch = (IBatchProcess)runner;

				// The condition is the event key, so for key 42 the formula returns an error
				// "refused 42", and the run is expected to fail with that text.
				Result run = batch.Run(Task(eventKey.ToString()));
				Assert.True(run.HasFailed);
				Assert.Contains("refused " + eventKey, run.Description);

				// The key is listed twice and the task is Halted. The run is expected to succeed
				// and to leave exactly one log entry.
				WelririxBatchTask halted = Task(eventKey + "," + eventKey, BatchTaskStatus.Halted);
				Assert.True(batch.Run(halted).IsSuccess);
				Assert.Single(halted.Log);

				Assert.True(batch.Halt(halted).IsSuccess);
				Assert.True(batch.TimeExpired(halted).IsSuccess);
			}
		}
	}
}
