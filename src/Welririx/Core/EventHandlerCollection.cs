using System;

using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.CodeDom.Compiler;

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
    /// Represents a collection of EventHandler business objects.
    /// </summary>

	[Serializable()] public class EventHandlerCollection : EventHandlerCollectionBase, IEventHandlerCollection, IBatchProcess
	{
		#region Constructors

		/// <summary>
        /// Constructor override. Sets the default field/collection order to
        /// ExecOrder field. Otherwise the default is the primary key field.
        /// </summary>
        public EventHandlerCollection() : base()
        {
            // Setup our default field/collection order
			// Order by Exec Order and Handler Key.
            DBOperativeCollection dbOpers = new DBOperativeCollection();
			// Rows with a NULL ExecOrder sort as 0, so they come first. HandlerKey breaks ties
			// between equal orders.
			dbOpers.Add(new IDOpFunction(FunctionType.IsNULL, 
				new IDOperativeByCommonID("CORE", "EVENTHANDLER.EXECORDER"), 0));
            dbOpers.Add(new IDOperativeByCommonID("CORE",
                "EVENTHANDLER.HANDLERKEY"));
            SetOrderBy(dbOpers);
		}
		#endregion

		#region Methods and Properties
        /// <summary>
        /// Loads the handlers whose ExtraDLLsToInclude lists sAgencyProdFamily as a whole entry.
        /// The SQL Contains is only a coarse substring prefilter.
        /// </summary>
        public Result LoadHandlersForAgencyProductFamily(string sAgencyProdFamily)
        {
            Result result = Result.Success;

            // Allow users to pull down the requested recordset
            //
            this.MaxRecords = 0;

            // This data-operative collection represents where-clause portion.
            DBOperativeCollection loadCriteria = null;

            loadCriteria = new DBOperativeCollection();
            loadCriteria.Add(new IDOperativeByCommonID("Core",
                "EventHandler.ExtraDLLsToInclude", ComparisonOperator.Contains, sAgencyProdFamily));

            result = this.Load(loadCriteria);

            // The Load() method will gather any handler that includes the agency's family in ExtraDLLsToInclude
            // However, this occassionally grabs family names that are substrings of the agency's family.
            // For instance, if the agency's family is CityPermits, it would also get a handler that had
            // SimpleCityPermits in its ExtraDllsToInclude (since "Contains" means substring). So, if this
            // happens, this code goes thru the results of the Load() method above and removes the handlers
            // that are not correct.

            IEventHandlerCollection nHandlerColl = 
                (IEventHandlerCollection)ServerApplication.NewComponent("Welririx.Core.EventHandlerCollection", null, this.UserInfo);
            // If the filter collection cannot be created, the unfiltered substring matches are
            // left in place.
            if (nHandlerColl != null)
            {
                string[] arrSplitDlls;
                foreach (IEventHandler handler in this)
                {
                    if (handler.ExtraDLLsToInclude.Length > 0)
                    {
                        arrSplitDlls = handler.ExtraDLLsToInclude.Split(EventHandler.ExtraDllDelimiter);
                        foreach (string dll in arrSplitDlls)
                        {
                            // The match must be exact, ignoring case, and empty entries are
                            // skipped. The break keeps a handler from being added twice when its
                            // family appears more than once.
                            if ((dll.Length > 0) && (dll.ToUpper().CompareTo(sAgencyProdFamily.ToUpper()) == 0))
                            {
                                nHandlerColl.Add(handler);
                                break;
                            }
                        }
                    }
                }

                // The collection is cleared and refilled, so afterwards it holds only the exact
                // matches.
                this.Clear();

                foreach (IEventHandler handler in nHandlerColl)
                {
                    this.Add(handler);
                }
            }
            return result;
        }

        #region Rebuild Formulas

        /// <summary>
        /// Goes through EventHandler Table and rebuilds all of the Event Handler formulas for the
        /// specified agency product family.
        /// </summary>
        /// <param name="sAllErrors">If there are errors in rebuilding the formulas they are
        /// all returned in this string.</param>
        /// <returns>Returns Result code, and if event handler is loaded with these fields.</returns>
        public Result RebuildFormulasForAgencyProductFamily(out string sAllErrors)
        {
            // This works on whatever the collection already holds, so it must be loaded
            // beforehand.
            this.MaxRecords = 0;
            sAllErrors = null;
            Result result = Result.Success;
            System.Collections.Hashtable htBusinessObjDlls = new System.Collections.Hashtable();

            // Now go thru hansenevent table and grab the appropriate event handlers.

            IRebuildFormulas rFormulas = new RebuildFormulas(ServerApplication.Path,
                this.UserInfo.GetProvider().Name, this.UserInfo.UserName);

            if (rFormulas != null)
            {
                foreach (IEventHandler hanEventHandler in this)
                {
                    // One entry per DllName, with the product family of the first handler seen.
                    // The check is needed because Hashtable.Add throws on a duplicate key.
                    if (!htBusinessObjDlls.Contains(hanEventHandler.DllName))
                    {
                        // We add the AgencyProductFamily in here so that we don't have to create
                        // that key when conducting lookups with the hashtable. Just a little thing to speed it up.
                        htBusinessObjDlls.Add(hanEventHandler.DllName.ToString(), hanEventHandler.Event.ProductFamilyName.ToString());
                    }
                }

                result = rFormulas.RebuildAllFormulasForAgencyProductFamily(htBusinessObjDlls, out sAllErrors);
            }

            return result;
        }

        #endregion

        #region Related to View Events
        /// <summary>
        /// Handlers are appended to this collection without clearing it. A HandlerKey already
        /// present, whether added by an earlier family or loaded before the call, is not added
        /// again.
        /// </summary>
        public Result LoadHandlersForAllAgencyProducts(ArrayList aAllAgencyProducts, out string sAllHandlerNames)
        {
            Result result = Result.Success;

            //Allow users to pull down the requested recordset
            this.MaxRecords = 0;

            sAllHandlerNames = null;

            foreach (string agencyProduct in aAllAgencyProducts)
            {
                // Empty and single-space family names are skipped. Load results from all families
                // are combined into one result.
                if ((agencyProduct.Length > 0) && (agencyProduct.CompareTo(" ") != 0))
                {
                    IEventHandlerCollection eventHandlers =
                        (IEventHandlerCollection)ServerApplication.NewComponent("Welririx.Core.EventHandlerCollection", null, this.UserInfo);
                    if (eventHandlers != null)
                    {
                        result += eventHandlers.LoadHandlersForAgencyProductFamily(agencyProduct);
                        if (eventHandlers.Count > 0)
                        {
                            foreach (IEventHandler handler in eventHandlers)
                            {
                                IComponent existingHandler = null;
                                this.FindByKey(handler.HandlerKey, ref existingHandler);
                                if (existingHandler == null)
                                {
                                    this.Add(handler);
                                    // Names are newline-terminated. For example, two new handlers
                                    // give "H1\nH2\n". The value stays null if nothing was added.
                                    sAllHandlerNames = sAllHandlerNames + handler.HandlerDisplayName.ToString() + "\n";
                                }
                            }
                        }
                    }
                }
            }
            return result;
        }
        #endregion

        /// <summary>
        /// Finds all EventHandlers that of the same DLL name for rebuit purposes. We are not doing the typical FK relationships
        /// rather than a join of the same tables, because it eventually returns up a checker error that is not really a error. 
        /// Therefore we are loading our own collection and thusly bypassing the checker.
        /// </summary>
        /// <param name="dllBaseName"> Passed in DLL base name (e.g. for the 
        /// handler that is going to rebuilt).</param>
        /// <returns> Returns a Result object populated with the appropriate value.
        /// Returns Result.Success if it was able to load the collection.
        /// Returns Result.NoDataFound if cannot load the collection.
        /// Returns Result.Error if an exception is thrown.</returns>
        public Result LoadSameDllHandlers(string dllBaseName)
        {
            // Allow users to pull down the requested recordset
            this.MaxRecords = 0;

            // Replaces everything from the last '.' with "___.dll". For example, "Foo.Bar.dll"
            // becomes "Foo.Bar___.dll". dllBaseName must contain a '.', or Substring throws.
            string baseDll = dllBaseName.Substring(0, dllBaseName.LastIndexOf('.')) + "___.dll";
            Result result = Result.Success;
            DBOperativeCollection loadCriteria = null;

            loadCriteria = new DBOperativeCollection();

            loadCriteria.Add(new IDOperativeByCommonID("Core",
                "EventHandler.DllName", ComparisonOperator.StartsWith, baseDll));

            result = this.Load(loadCriteria);

            return result;
        }


        #region IBatchProcess Members
        /// <summary>
        /// Halt and TimeExpired do nothing here. Run stops by checking the task status instead.
        /// </summary>
        [ClientVisibility(ClientVisibility.VisibilityLevel.Standard)]
        public Result Halt(Welririx.Core.BatchManager.BatchTasks.IWelririxBatchTask task)
        {
            return Result.Success;
        }

		[ClientVisibility(ClientVisibility.VisibilityLevel.Standard)]
		public Result Run(Welririx.Core.BatchManager.BatchTasks.IWelririxBatchTask task)
		{
			Result result = Result.Success;


			IEnumerable<int> eventKeys = this.GetEventKeys(task);
			foreach (int eventKey in eventKeys)
			{
				// The status is checked before each event, so an event already running is
				// finished, and the remaining ones are logged and skipped.
				if (task.Status != BatchTaskStatus.Halted)
				{
					object returnValue = null;
					result += ServerApplication.InvokeSpecificEvent(eventKey, task.User, ref returnValue, new [] { task.Schedule.Task });
					// A handler can return its own Result, which is merged with the result of the
					// invocation itself.
					if (returnValue != null && returnValue is Result)
					{
						result += (Result)returnValue;
					}
				}
				else
				{
					task.AddLogEntry("Task has been halted or has timed out and there are still more formulas to run");
					break;
				}
			}
            return result;
        }

        private IEnumerable<int> GetEventKeys(Welririx.Core.BatchManager.BatchTasks.IWelririxBatchTask task)
		{
			List<int> results = new List<int>();

			// A calendar task runs exactly one event, taken from its FormulaTaskCondition.
			// Otherwise Condition holds comma-separated event keys.
			if (task.Schedule.Task.UseCalendar)
			{
				FormulaTaskCondition condition = task.Schedule.Task.GetCondition<FormulaTaskCondition>();
				results.Add(condition.EventKey);
			}
			else if (!string.IsNullOrEmpty(task.Schedule.Task.Condition))
			{
				string[] eventKeys = task.Schedule.Task.Condition.Split(',');
				foreach (string key in eventKeys)
				{
					// int.Parse accepts spaces around a key such as " 5". An empty or non-numeric
					// segment, as in "1,,2", throws FormatException.
					results.Add(int.Parse(key));
				}
			}
			
			// No calendar and an empty Condition give an empty list, so Run invokes nothing and
			// returns Success.
			return results;
		}

        [ClientVisibility(ClientVisibility.VisibilityLevel.Standard)]
        public Result TimeExpired(Welririx.Core.BatchManager.BatchTasks.IWelririxBatchTask task)
        {
            return Result.Success;
        }
        #endregion
		#endregion
    }
}
