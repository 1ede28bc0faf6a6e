/*
 * Wraps inserts, updates and deletes of event records in named transactions, and copies an event
 * into other event databases on the same server. Add, Update and Delete each begin a transaction,
 * call the matching base internal method, and commit on success. On a failed result or an
 * exception they roll back instead, and the exception path also appends a fatal result.
 * GetDataBaseNames lists the databases whose names start with METADATA_H.
 * SynchHITSVersionedIdentities uses that list to reseed CORE.HANSENEVENT everywhere to one past
 * the highest EVENTKEY. AddWelririxEventToOlderVersions uses it to build, for each database, a new
 * event bound to that database's provider and user, then inserts it through AddVersionedRecord.
 */
using System;
using System.Data;
using System.CodeDom.Compiler;
using System.Xml.Serialization;
using System.Collections;
using Welririx.Core;
using Welririx.Core.Business;
using Welririx.Core.Data;
using Welririx.Core.Attributes;
using Welririx.Core.Logging;
using Welririx.Core.AccessControl;

namespace Welririx.Core
{
	/// <summary>
	/// Represents a WelririxEvent object.
	/// </summary>
	/// <remarks>
	/// <example>
    /// Create a new object:
    /// <code>
    /// IWelririxEvent myWelririxEvent = 
    /// 	(IWelririxEvent) NewInstance( "Welririx.Core.WelririxEvent" );
    /// </code>
	/// </example>
	/// <pre>
	/// 
	/// When a new instance of this type of object is created, and user
	/// should know of the fields in the underlying table that are mandatory
	/// (ie. NOT NULL by specification).
	/// 
	/// These mandatory fields should have their values set in this class' 
	/// constructor and in the constructors of it's abstract class:
	/// WelririxEventBase.  User defined code goes in this class only.
	/// 
	/// </pre>
	/// </remarks>
	/// <revisionHistory>
	/// <revision date="4/12/2004">Support for duplicate records.</revision>
	/// <revision date="8/6/2004">Support for history tables.</revision>
	/// </revisionHistory>
	[Serializable()]
    public class WelririxEvent : WelririxEventBase, IWelririxEvent
	{
		public override Result Add()
		{
			Result oResult = Result.Success;

			// If the transaction cannot begin, its failing result is returned and no insert is
			// attempted.
			oResult = BeginTransaction( "AddEvent" );
			if ( oResult.IsSuccess )
			{
                try
                {
                    oResult = base.AddInternal();

                    if( oResult.IsSuccess )
                    {
                        oResult = CommitTransaction( "AddEvent" );
                    }
                    else
                    {
                        // The rollback result is appended with += rather than assigned, so the
                        // caller sees both the insert failure and any rollback failure.
                        oResult += RollBackTransaction( "AddEvent" );
                    }
                }
                catch ( Exception ex )
                {
                    oResult += RollBackTransaction( "AddEvent" );
                    // An exception gets the same rollback, plus a fatal result with code 2031 that
                    // carries the exception.
                    oResult += new Result( 2031, ResultSeverity.Fatal, ex );
                }
			}
			return oResult;
		}

        public static Result GetDataBaseNames( CDBProvider oProvider, out System.Collections.ArrayList aMetaDB )
        {
            Result oResult = Result.Success;
            System.Data.DataSet oDataSet = null;
            // aMetaDB is created before the query runs, so callers always get a list, which may be
            // empty.
            aMetaDB = new System.Collections.ArrayList();

            oResult = Welririx.Core.DataServices.ExecSQL( oProvider, "sp_databases", null, out oDataSet );

            if ( oDataSet.Tables[0].Rows.Count > 0 && oResult.IsSuccess )
            {
                foreach ( System.Data.DataRow oRow in oDataSet.Tables[0].Rows )
                {
                    // The match ignores case, because both sides are compared in upper case:
                    // "Metadata_H2" matches. The stored name keeps its original case.
                    if ( oRow[0].ToString().ToUpper().StartsWith( "METADATA_H" ) )
                    {
                        aMetaDB.Add( oRow[0].ToString() );
                    }
                }
            }

            return oResult;
        }

        /// <summary>
        /// Brings the identity seed of CORE.HANSENEVENT in the current database and in every
        /// METADATA_H database to one more than the largest EVENTKEY found in any of them.
        /// </summary>
        private Result SynchHITSVersionedIdentities()
        {
            Result oResult = Result.Success;
            System.Data.DataSet oDataSet = null;
            System.Collections.ArrayList aMetaDB;
            System.Collections.ArrayList aEventKeys = new System.Collections.ArrayList();
            string sSql = "";

            sSql = "select max( EVENTKEY ) from CORE.HANSENEVENT";

            oResult = WelririxEvent.GetDataBaseNames( this.GetProvider(), out aMetaDB );

            if ( aMetaDB != null && oResult.IsSuccess )
            {
                oResult = DataServices.ExecSQL( this.GetProvider(), sSql, null, out oDataSet );

                if ( oDataSet.Tables[0].Rows.Count > 0 )
                {
                    // MAX over an empty table yields DBNull, which "as int?" turns into null, so
                    // that table counts as 0.
                    aEventKeys.Add( oDataSet.Tables[0].Rows[0][0] as int? ?? 0 );
                }

                foreach ( string sDataBase in aMetaDB )
                {
                    // Doubling "]" escapes the name inside its brackets: a database "a]b" becomes
                    // [a]]b].
                    sSql = "select max( EVENTKEY ) from [" + sDataBase.Replace( "]", "]]" ) + "].CORE.HANSENEVENT";

                    oResult = DataServices.ExecSQL( this.GetProvider(), sSql, null, out oDataSet );

                    if ( oDataSet.Tables[0].Rows.Count > 0 )
                    {
                        aEventKeys.Add( oDataSet.Tables[0].Rows[0][0] as int? ?? 0 );
                    }
                }

                // After sorting, the last element is the largest key.
                aEventKeys.Sort();

                // With maxima 40, 75 and 12, the sorted list is 12, 40, 75, and its last entry
                // becomes 76. That entry is the seed used by every reseed below.
                aEventKeys[aEventKeys.Count - 1] = ( (int)aEventKeys[aEventKeys.Count - 1] ) + 1;

                sSql = "DBCC CHECKIDENT( 'CORE.HANSENEVENT', RESEED, " + aEventKeys[aEventKeys.Count - 1] + " )";

                oResult = DataServices.ExecSQL( this.GetProvider(), sSql, null, out oDataSet );

                if ( oResult.IsSuccess )
                {
                    foreach ( string sDataBase in aMetaDB )
                    {
                        // The bracketed name sits inside a quoted string literal, so single quotes
                        // are doubled as well as closing brackets.
                        sSql = "DBCC CHECKIDENT( '[" + sDataBase.Replace( "]", "]]" ).Replace( "'", "''" ) + "].CORE.HANSENEVENT', RESEED, " + aEventKeys[aEventKeys.Count - 1] + " )";

                        // Results are accumulated with +=, so one database failing does not hide
                        // the outcome of the others.
                        oResult += DataServices.ExecSQL( this.GetProvider(), sSql, null, out oDataSet );
                    }
                }
            }

            return oResult;
        }

        /// <summary>
        /// Inserts this instance under its own transaction, whose name is prefixed with
        /// ProviderName. On failure the rollback runs, but the begin or insert failure is returned
        /// unchanged.
        /// </summary>
        protected Result AddVersionedRecord()
        {
            Result oResult = Result.Success;

            oResult = BeginTransaction( ProviderName + "_EventDuplication" );
            if ( oResult.IsSuccess )
            {
                oResult = AddInternal();
            }

            if ( oResult.IsSuccess )
            {
                oResult = CommitTransaction( ProviderName + "_EventDuplication" );
            }
            else
            {
                RollBackTransaction( ProviderName + "_EventDuplication" );
            }

            return oResult;
        }

        protected Result AddWelririxEventToOlderVersions()
        {
            Result oResult = Result.Success;

            System.Collections.ArrayList aMetaDB = null;

            // The loop runs over whatever list is returned. An empty list leaves the result from
            // the lookup.
            oResult = WelririxEvent.GetDataBaseNames( this.GetProvider(), out aMetaDB );

            foreach ( string sDataBaseName in aMetaDB )
            {
                oResult = AddOlderVersionedWelririxEvent( sDataBaseName );

                // Copying stops at the first database that fails. Databases later in the list are
                // then skipped.
                if ( oResult.HasFailed )
                {
                    break;
                }
            }

            return oResult;
        }

        /// <summary>
        /// Uses sProviderName to look up a provider, which the caller passes as a database name.
        /// The new event is created under a user loaded through that provider, so its insert goes
        /// to that database.
        /// </summary>
        private Result AddOlderVersionedWelririxEvent( string sProviderName )
        {
            Result oResult = Result.Success;
            CDBProvider oOlderDB;
            IWelririxEvent oOldWelririxEvent = null;

            oResult = ServerApplication.SysConfig.GetProvider( sProviderName, out oOlderDB );

            if ( oResult.IsSuccess )
            {
                IAccessUser oUser = null;

                oResult = ServerApplication.NewUserComponent( oOlderDB, out oUser );

                if ( oResult.IsSuccess )
                {
                    // The user is loaded by the current user's key, so the same account must exist
                    // in the older database.
                    oUser.PrimaryKey = UserInfo.PrimaryKey;
                    oResult = oUser.LoadByKey();
                }

                if ( oResult.IsSuccess )
                {
                    // These are set after the load, so the loaded record cannot overwrite the
                    // default provider or the user name.
                    oUser.UsersDefaultProvider = oOlderDB;
                    oUser.UserName = UserInfo.UserName;
                }

                if ( oResult.IsSuccess )
                {
                    oOldWelririxEvent = (IWelririxEvent)ServerApplication.NewComponent( "Welririx.Core.WelririxEvent", null, oUser );
                }

                if ( oResult.IsSuccess )
                {
                    // Only the descriptive fields are copied. EventKey is not copied.
                    oOldWelririxEvent.BusinessObjectName = BusinessObjectName;
                    oOldWelririxEvent.DefaultComment = DefaultComment;
                    oOldWelririxEvent.DefaultDllName = DefaultDllName;
                    oOldWelririxEvent.DefaultMethodPrefix = DefaultMethodPrefix;
                    oOldWelririxEvent.MethodSignature = MethodSignature;
                    oOldWelririxEvent.Name = Name;
                    oOldWelririxEvent.DefaultNamespace = DefaultNamespace;
                    oOldWelririxEvent.PageName = PageName;
                    oOldWelririxEvent.ProductFamilyName = ProductFamilyName;
                }

                if ( oResult.IsSuccess )
                {
                    // The cast is needed because AddVersionedRecord is declared on this class and
                    // not on IWelririxEvent.
                    oResult = ( (WelririxEvent)oOldWelririxEvent ).AddVersionedRecord();
                }
            }

            return oResult;
        }

        public override Result Update()
		{
			Result oResult = Result.Success;

			// Follows the same pattern as Add, with its own transaction name and fatal code 2032
			// for exceptions.
			oResult = BeginTransaction( "U_1019_3539" );
			if ( oResult.IsSuccess )
			{
                try
                {
                    oResult = base.UpdateInternal();
                    if ( oResult.IsSuccess )
                    {
                        oResult = CommitTransaction( "U_1019_3539" );
                    }
                    else
                    {
                        oResult += RollBackTransaction( "U_1019_3539" );
                    }
                }
                catch ( Exception ex )
                {
                    oResult += RollBackTransaction( "U_1019_3539" );
                    oResult += new Result( 2032, ResultSeverity.Fatal, ex );
                }
			}
			return oResult;
		}
		/// <summary>
		/// Deletes an Object.
		/// </summary>
		/// <returns><see cref="Result"/></returns>
		public override Result Delete()
		{
			Result oResult = Result.Success;

			// This transaction name is separate from Update's, and an exception here adds fatal
			// code 2033.
			oResult = BeginTransaction( "D_1019_3539" );
			if ( oResult.IsSuccess )
			{
                try
                {
                    // DeleteInternal runs inside the open transaction, so a failure here rolls
                    // back the whole delete.
                    oResult = DeleteInternal();
                    if ( oResult.IsSuccess )
                    {
                        oResult = CommitTransaction( "D_1019_3539" );
                    }
                    else
                    {
                        oResult += RollBackTransaction( "D_1019_3539" );
                    }
                }
                catch ( Exception ex )
                {
                    oResult += RollBackTransaction( "D_1019_3539" );
                    oResult += new Result( 2033, ResultSeverity.Fatal, ex );
                }
			}
			return oResult;
		}
    }
}
