/*
 * Wraps the record's add, delete and update in transactions. Each operation begins a transaction
 * under its own savepoint name and runs the matching inherited internal step. It commits on
 * success, and otherwise rolls back and merges the rollback result into what it returns. An
 * exception also rolls back and appends an error result with a code specific to the operation.
 */
using System;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.Runtime.Serialization;
using Welririx.Core;
using Welririx.Core.Data;
using Welririx.Core.Utility;
using Welririx.Core.Business;


// Developer Notes: create your public members in this class.
namespace Welririx.Core
{
	/// <summary>
	/// The business object for the system user log table.
	/// </summary>
	[Serializable]
	public class SystemUserLog : SystemUserLogBase, ISystemUserLog
	{
		public SystemUserLog() : base()
		{

		}

		#region CRUD
		
		private const string AddSavePoint = "A_126329349627190_11";

		public override Result Add()
		{
			//begin a new transaction
			Result retValue = Result.Success;

			// If beginning the transaction fails, AddInternal is never run and that failure is
			// returned as it is.
			retValue = BeginTransaction(AddSavePoint);

			if (retValue.IsSuccess)
			{
				try
				{
	
					retValue = AddInternal();
	
					if (retValue.IsSuccess)
					{
						retValue = CommitTransaction(AddSavePoint);
					}
					else
					{
						// A failed add keeps its own result and gains the rollback result, so the
						// caller sees both outcomes.
						retValue = retValue.Add(RollBackTransaction(AddSavePoint)); 
					}
				}
				catch (Exception e)
				{
					// retValue still holds the begin result if AddInternal threw, or the add
					// result if the commit threw; the rollback and error 2031 are appended to
					// that.
					retValue = retValue.Add(RollBackTransaction(AddSavePoint)); 
	
					retValue = retValue.Add( new Result( 2031L, ResultSeverity.Error, e ) );
				}
			}
			
			return retValue;
		}

		private const string DeleteSavePoint = "D_126329349627190_11";

		public override Result Delete()
		{
			//begin a new transaction

			Result retValue = Result.Success;

			retValue = BeginTransaction(DeleteSavePoint);

			if (retValue.IsSuccess)
			{
				try
				{
					retValue = DeleteInternal();
	
					if (retValue.IsSuccess)
					{
						retValue = CommitTransaction(DeleteSavePoint);
	
					}
					else
					{
						retValue = retValue.Add(RollBackTransaction(DeleteSavePoint)); 
					}
				}
				catch (Exception e)
				{
					retValue = retValue.Add(RollBackTransaction(DeleteSavePoint)); 
					retValue = retValue.Add( new Result( 2033L, ResultSeverity.Error, e ) );

				}
			}
			return retValue;
		}

		private const string UpdateSavePoint = "U_126329349627190_11";

		public override Result Update()
		{
			//begin a new transaction

			Result retValue = Result.Success;

			retValue = BeginTransaction(UpdateSavePoint);

			if (retValue.IsSuccess)
			{
				try
				{
	
					retValue = UpdateInternal();
	
					if (retValue.IsSuccess)
					{
						retValue = CommitTransaction(UpdateSavePoint);
	
					}
					else
					{
						retValue = retValue.Add(RollBackTransaction(UpdateSavePoint)); 
					}
				}
				catch (Exception e)
				{
					retValue = retValue.Add(RollBackTransaction(UpdateSavePoint)); 
					retValue = retValue.Add( new Result( 2032L, ResultSeverity.Error, e ) );
				}
			}
			return retValue;
		}	

		#endregion

		#region Constructors/Destructors
		/// <summary>
		/// Used when the object is rebuilt from serialized data; all setup is left to the base
		/// constructor.
		/// </summary>
		public SystemUserLog(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
		#endregion
	} //End of class
} //End of namespace
