/*
 * Runs each save operation (add, update, delete) on an EventHandlerDisplay inside its own named
 * database transaction. Each method begins the transaction, calls the matching internal operation
 * on the base class, commits if that succeeds, and rolls back if it fails or throws. Begin, commit
 * and rollback in one method take the same name string, so the three must stay identical. Results
 * are combined with +=, so the caller sees both the operation's failure and the rollback's
 * outcome.
 */
using System;
using Welririx.Core;
using Welririx.Core.Attributes;
using Welririx.Core.Business;
using Welririx.Core.Data;

namespace Welririx.Core
{
    public class EventHandlerDisplay : EventHandlerDisplayBase, IEventHandlerDisplay
    {
        public EventHandlerDisplay()
        {
        }
        /// <summary>
        /// Add EventHandlerDisplay
        /// </summary>
        public override Result Add()
        {
            Result result = Result.Success;
            // If the transaction cannot start, the internal add never runs and the begin failure
            // is returned unchanged.
            result = base.BeginTransaction("A_1019_3717");
            if (result.IsSuccess)
            {
                try 
                {
                    result = base.AddInternal();
                    if (result.IsSuccess)
                    {
                        // Plain assignment means a failing commit replaces the add's success, so
                        // the caller sees the commit error.
                        result = base.CommitTransaction("A_1019_3717");
                    }
                    else
                    {
                        // Appending keeps the add's own failure in the result alongside whatever
                        // the rollback reports.
                        result += base.RollBackTransaction("A_1019_3717");
                    }
                }
                catch (Exception ex)
                {
                    result += base.RollBackTransaction("A_1019_3717");
                    // A thrown exception becomes a critical result that carries the exception;
                    // Update and Delete use their own codes at the same step.
                    result += new Result(2031, ResultSeverity.Critical, ex);
                }
            }
            return result;
        }
        /// <summary>
        /// Update EventHandlerDisplay
        /// </summary>
        public override Result Update()
        {
            Result result = Result.Success;
            result = base.BeginTransaction("U_1019_3717");
            if (result.IsSuccess)
            {
                try 
                {
                    result = base.UpdateInternal();
                    if (result.IsSuccess)
                    {
                        result = base.CommitTransaction("U_1019_3717");
                    }
                    else
                    {
                        result += base.RollBackTransaction("U_1019_3717");
                    }
                }
                catch (Exception ex)
                {
                    result += base.RollBackTransaction("U_1019_3717");
                    result += new Result(2032, ResultSeverity.Critical, ex);
                }
            }
            return result;
        }
        /// <summary>
        /// Delete EventHandlerDisplay
        /// </summary>
        public override Result Delete()
        {
            Result result = Result.Success;
            result = base.BeginTransaction("D_1019_3717");
            if (result.IsSuccess)
            {
                try
                {
                    result = base.DeleteInternal();
                    if (result.IsSuccess)
                    {
                        result = base.CommitTransaction("D_1019_3717");
                    }
                    else
                    {
                        result += base.RollBackTransaction("D_1019_3717");
                    }
                }
                catch (Exception ex)
                {
                    result += base.RollBackTransaction("D_1019_3717");
                    result += new Result(2033, ResultSeverity.Critical, ex);
                }
            }
            return result;
        }
    }
}
