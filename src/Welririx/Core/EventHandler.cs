using System;

using System.Collections;
using System.Collections.Generic;
using System.CodeDom.Compiler;
using System.Linq;

using Welririx.Core;
using Welririx.Core.Attributes;
using Welririx.Core.Business;
using Welririx.Core.Collections;
using Welririx.Core.Data;
using Welririx.Core.Data.Paging;
using Welririx.Core.Logging;
using Welririx.Core.Transactions;
using Welririx.Core.AccessControl;
using Welririx.Core.BatchProcessing;


namespace Welririx.Core
{
	/// <summary>
	/// Business object for one EVENTHANDLER row. Add, Update and Delete each run in their own
	/// transaction and clear the agency rule handler cache only after a successful commit.
	/// </summary>
	[Serializable()] public class EventHandler : EventHandlerBase, IEventHandler
	{
		#region CSharpCode
		public const char ExtraDllDelimiter = ':';

        /// <summary>
        /// Computes MAX(ExecOrder) + 1 among the handlers of this handler's event. For example, a
        /// maximum of 4 gives 5. If the event has no handlers yet, or the maximum is NULL,
        /// execOrder stays 1.
        /// </summary>
        private Result GetNextExecOrderValue(out int execOrder)
        {
            Result result = Result.Success;

            execOrder = 1;

            // Select MAX(EXECORDER) FROM EVENTHANDLER WHERE EVENTKEY = 8….
            // then EXECORDER += 1 to get the next value to use.
            DBOperativeCollection selectCriteria = new DBOperativeCollection();
            selectCriteria.Add(new IDOperativeByCommonID("Core", "EventHandler.ExecOrder"));
            DBOperativeCollection whereCriteria = new DBOperativeCollection();
            whereCriteria.Add(new IDOperativeByCommonID("Core",
                "EventHandler.Event.EventKey", ComparisonOperator.Equal, this.Event.EventKey));
            SchemaLoader schemaLoader = new SchemaLoader(this.UserInfo.UsersDefaultProvider);
            DataSource ds = new DataSource();
            CDBSchema schema;
            result += schemaLoader.GenerateSchemaByCommonID("Core",
                "EventHandler.Event", out schema);
            if (result.IsSuccess)
            {
                result += ds.Init(schema, this.UserInfo.UsersDefaultProvider);
            }

            if (result.IsSuccess)
            {
                object maxValue;
                result += ds.SelectMax(selectCriteria, whereCriteria, out maxValue);

                // A failed select leaves execOrder at 1, but the failure is still carried in the
                // returned result.
                if (result.IsSuccess && maxValue != null && maxValue != DBNull.Value)
                {
                    execOrder = Converter.CastToInt(maxValue) + 1;
                }
            }

            return result;
        }
		#endregion

        public override Result Add()
        {
            Result result = Result.Success;

            result = base.BeginTransaction("A_1019_3540");

            if (result.IsSuccess)
            {
                try
                {
                    int execOrder;
                    // This runs inside the Add transaction, so the MAX lookup and the insert are
                    // committed or rolled back together.
                    result += this.GetNextExecOrderValue(out execOrder);
                    if (result.IsSuccess)
                    {
                        // Whatever ExecOrder the caller set is replaced, so a newly added handler
                        // always sorts after the existing handlers of its event.
                        this.ExecOrder = execOrder;

                        result = ExecuteWithConditionalSkip(() => AddInternal());

                        if (result.IsSuccess)
                        {
                            result = base.CommitTransaction("A_1019_3540");
							// The cache is cleared after the commit, so it is only reloaded from
							// committed data. A failure to clear it is added to the commit result.
							result += ServerApplication.ClearAgencyRuleHandlerCache();
                        }
                        else
                        {
                            result += base.RollBackTransaction("A_1019_3540");
                        }
                    }
                    else
                    {
                        result += base.RollBackTransaction("A_1019_3540");
                    }
                }
                catch (Exception ex)
                {
                    // Exceptions are turned into a Result (2031 here, 2032 for Update, 2033 for
                    // Delete) after rolling back, so callers never see a throw.
                    result += base.RollBackTransaction("A_1019_3540");
                    result += new Result(2031L, ResultSeverity.Error, ex);
                }

            }
            return result;
        }

        public override Result Update()
        {
            Result result = Result.Success;

            result = base.BeginTransaction("U_1019_3540");

            if (result.IsSuccess)
            {
                try
                {
                    result = ExecuteWithConditionalSkip(() => UpdateInternal());

                    if (result.IsSuccess)
                    {
                        result = base.CommitTransaction("U_1019_3540");
						result += ServerApplication.ClearAgencyRuleHandlerCache();
                    }
                    else
                    {
                        result += base.RollBackTransaction("U_1019_3540");
                    }
                }
                catch (Exception ex)
                {
                    result += base.RollBackTransaction("U_1019_3540");
                    result += new Result(2032L, ResultSeverity.Error, ex);
                }

            }
            return result;
        }

        public override Result Delete()
        {
            Result result = Result.Success;

            result = base.BeginTransaction("D_1019_3540");

            if (result.IsSuccess)
            {
                try
                {
                    result += ExecuteWithConditionalSkip(() => DisableFKConstraintsAndDelete());

                    if (result.IsSuccess)
                    {
                        result += base.CommitTransaction("D_1019_3540");
						result += ServerApplication.ClearAgencyRuleHandlerCache();
                    }
                    else
                    {
                        result += base.RollBackTransaction("D_1019_3540");
                    }
                }
                catch (Exception ex)
                {
                    result += base.RollBackTransaction("D_1019_3540");
                    result += new Result(2033L, ResultSeverity.Error, ex);
                }

            }
            return result;
        }

        /// <summary>
        /// This method is primarily used by the AccessControlUtility to load up an EventHandler
        /// without knowing the event Key. Users will know the Event Name and Handler name.
        /// We will they lookup the event in order to get the key and use that to load
        /// the handler.
        ///</summary>
        public Result LoadByDisplayName(string moniker, string name)
        {
            Result result = Result.NoDataFound;

            try
            {

                // With a display name, the event is looked up by family, component and name, and
                // its handlers are searched. An empty display name goes to the FormulaRunner
                // branch instead.
                if (this.HandlerDisplayName.Length > 0)
                {
                    IWelririxEvent welririxEvent = (IWelririxEvent)ServerApplication.NewComponent("Welririx.Core.WelririxEvent", null, this.UserInfo);
                    welririxEvent.ProductFamilyName = Moniker.GetFamilyName(moniker);
                    welririxEvent.BusinessObjectName = Moniker.GetCompName(moniker);
                    welririxEvent.Name = name;
                    result = welririxEvent.Load();

                    if (result.IsSuccess)
                    {
                        // A successful event load must not count as success on its own; it stays
                        // NoDataFound unless a handler matches.
                        result = Result.NoDataFound;
                        foreach (IEventHandler eventHandler in welririxEvent.AssociatedEvents)
                        {
                            // Matching ignores case and the first match wins. Only HandlerKey is
                            // copied, and the row is then reloaded by that key.
                            if (this.HandlerDisplayName.ToUpper() == eventHandler.HandlerDisplayName.ToUpper())
                            {
                                this.HandlerKey = eventHandler.HandlerKey;
                                result = this.LoadByKey();
                                break;
                            }
                        }
                    }
                }
                else
                {
                    // This is a special case where we allow the FormulaRunner to be an 'add-on'
                    // to an WelririxEvent. It is a special case because we don't want the AgencyDevelopers
                    // to add an EventHandler_FormulaRunner, it is added by the IDE when it generates a formula.
                    // In addition, because the FormulaRunner is not really an event, it does not have a
                    // 'Name' or 'DisplayName Field. So, we cannot relate using DisplayName like the other
                    // Handlers. The HandlerKey 1 is reserved for the FormulaRunner, by the IDE and FormulaRunner.
                    this.HandlerKey = 1;
                    result = Result.Success;
                }
            }
            catch (Exception ex)
            {
                result = new Result(-1L, ResultSeverity.Error, ex);
            }

            return result;
        }

		public void AddExtraDll(string[] extraDlls)
		{
			string delimiter = ExtraDllDelimiter.ToString();
			// A trailing delimiter is added before merging. The empty entry this produces is
			// dropped by GetExtraDllsToInclude.
			if (!string.IsNullOrEmpty(ExtraDLLsToInclude))
			{
				if (!ExtraDLLsToInclude.EndsWith(ExtraDllDelimiter.ToString()))
				{
					ExtraDLLsToInclude += delimiter;
				}
			}

			string[] existingExtraDllsToInclude = GetExtraDllsToInclude();
			// Union drops duplicates using case-sensitive comparison, and blank input entries are
			// removed first. For example, "A:B" plus {"B","C",""} gives "A:B:C".
			var mergedDlls = existingExtraDllsToInclude.Union(CleanExtraDlls(extraDlls)).ToArray();
			ExtraDLLsToInclude = mergedDlls.JoinBy(ExtraDllDelimiter);
		}

		public void RemoveExtraDll(string[] extraDlls)
		{
			// Removal ignores case but does not trim. For example, removing {"b"} from "A:B:C"
			// gives "A:C".
			string[] currentDlls = ExtraDLLsToInclude.Split(ExtraDllDelimiter);

			IEnumerable<string> result = currentDlls
				.Where(existingExtraDll => !extraDlls.Any(extraDllToRemove => string.Compare(existingExtraDll, extraDllToRemove, StringComparison.OrdinalIgnoreCase) == 0));

			ExtraDLLsToInclude = string.Join(ExtraDllDelimiter.ToString(), result);
		}

		/// <summary>
		/// Blank and whitespace-only entries are skipped, and repeated names are returned once.
		/// </summary>
		public string[] GetExtraDllsToInclude()
		{
			string[] existingExtraDllsToInclude = ExtraDLLsToInclude.Split(ExtraDllDelimiter);
			return existingExtraDllsToInclude
				.Where(x => !string.IsNullOrWhiteSpace(x))
				.Distinct()
				.ToArray();
		}

		private string[] CleanExtraDlls(IEnumerable<string> extraDlls)
		{
			return extraDlls
				.Where(x => !string.IsNullOrWhiteSpace(x))
				.ToArray();
		}

		/// <summary>
		/// THIS IS AN UNVERSIONED CHANGE TO ALLOW THE MIGRATION PROCESS TO BYPASS HANDLERS THAT ARE BEING ADDED/REMOVED/UPDATED
		/// BECAUSE THE HANDLER BEING EDITTED WOULD BE RUN WHEN B_1 AND A_1 WERE CALLED OUT IN COREOBJECTS.NEWCOREMODELMAIN.
		/// 
		/// THE ORIGINAL CODE CALLED
		/// base.AddInternal();
		/// base.UpdateInternal();
		/// base.DisableFKConstraintsAndDelete();
		/// 
		/// WHICH MADE THE TRANSACTION INTENDED TO CHANGE A HANDLER DO A RECURRING, UNMATCHED TRAN BEGIN IN CONJUNCTION WITH THE SAVEEVENTHANDLER.
		/// IF THE MIGRATION WAS RUN IN SERIES... IT WOULD NOT BE A PROBLEM BUT WHEN RUN IN PARALLEL, THE TRAN BEGIN COUNT WOULD BE IMBALANCED AND 
		/// SOME OR ALL MIGRATIONS WOULD NOT GET SAVED TO THE DATABASE.
		/// </summary>
		private Result ExecuteWithConditionalSkip(Func<Result> action)
		{
			// The skip flag is set only for events on Core.EventHandler itself, and only when the
			// caller has not already set it. A flag the caller set is never touched.
			bool isUpdatingEventHandlerClass = this.Event.ProductFamilyName + "." + this.Event.BusinessObjectName == 
				"Core.EventHandler"
				&& (this.BatchFlags & ComponentBatchFlags.SkipPostActionEvents) != ComponentBatchFlags.SkipPostActionEvents;

			if (isUpdatingEventHandlerClass)
			{
				this.BatchFlags |= ComponentBatchFlags.SkipPostActionEvents;
			}

			Result result;
			try
			{
				result = action();
			}
			finally
			{
				if (isUpdatingEventHandlerClass)
				{
					// XOR clears the flag here because it was set just above. This runs even if
					// the action throws, so BatchFlags is restored.
					this.BatchFlags ^= ComponentBatchFlags.SkipPostActionEvents;
				}
			}

			return result;
		}

		#region Special Thunks

		/// <summary>
		/// These wrappers give ExecuteWithConditionalSkip a delegate onto the base insert, update
		/// and delete.
		/// </summary>
		private Result AddInternal()
		{
			return base.AddInternal();
		}

		private Result UpdateInternal()
		{
			return base.UpdateInternal();
		}

		private Result DisableFKConstraintsAndDelete()
		{
			return base.DisableFKConstraintsAndDelete();
		}

		#endregion
	} 
} 
