using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

using Welririx.Core.Attributes;
using Welririx.Core.Business;
using Welririx.Core.Data;
using Welririx.Core.Logging;
using Welririx.Core.Message;

namespace Welririx.Core
{
	/// <summary>
	/// A collection of SessionData objects representing the SESSIONDATA table. Changes to this file will be lost if
	/// the code is regenerated.
	///
	/// The collection class will hold a list of all the results from the View/Select statement - each item is of the
	/// object type ISessionData.
	/// </summary>
	[Serializable()]
	public class SessionDataCollection : SessionDataCollectionBase, ISessionDataCollection
	{
        /// <summary>
        /// The default constructor.
        /// </summary>
        public SessionDataCollection () : base () {}

		/// <summary>
		/// The constructor used by deserialization.
		/// </summary>
		/// <param name="info">Serialization information.</param>
		/// <param name="context">Serialization context.</param>
		public SessionDataCollection(SerializationInfo info, StreamingContext context) : base(info, context) {}
		
        /// <summary>
        /// Filters only on the session, so rows for every applet and data key in that session are
        /// loaded.
        /// </summary>
        public Result Load(string sessionId)
        {
            DBOperativeCollection operativeCollection = new DBOperativeCollection();

            operativeCollection.Add(new IDOperativeByCommonID("Core", "SessionData.SessionId",
                                                              sessionId));

            return Load(operativeCollection);
        }


        public Result Load(string sessionId, string appletId, string dataKey)
        {
            DBOperativeCollection operativeCollection = new DBOperativeCollection();

            operativeCollection.Add(new IDOperativeByCommonID("Core", "SessionData.SessionId",
                                                              sessionId));

            // A null appletId does not mean any applet. It adds an IS NULL condition, so only rows
            // stored without an applet match.
            if (appletId != null)
            {
                operativeCollection.Add(new IDOperativeByCommonID("Core", "SessionData.AppletId",
                                                              appletId));
            }
            else
            {
                operativeCollection.Add(new IDOperativeByCommonID("Core", "SessionData.AppletId",
                                                              ComparisonOperator.IsNull, null));
            }

            // The data key is passed to the condition as given, with no separate null branch like
            // the one for appletId.
            operativeCollection.Add(new IDOperativeByCommonID("Core", "SessionData.DataKey",
                                                              dataKey));

            return Load(operativeCollection);
        }


        public Result Load(string sessionId, string appletId)
        {
            DBOperativeCollection operativeCollection = new DBOperativeCollection();

            operativeCollection.Add(new IDOperativeByCommonID("Core", "SessionData.SessionId",
                                                              sessionId));
            // As in the three-argument overload, null selects rows without an applet rather than
            // dropping the applet filter.
            if (appletId != null)
            {
                operativeCollection.Add(new IDOperativeByCommonID("Core", "SessionData.AppletId",
                                                              appletId));
            }
            else
            {
                operativeCollection.Add(new IDOperativeByCommonID("Core", "SessionData.AppletId",
                                                              ComparisonOperator.IsNull, null));
            }

            return Load(operativeCollection);
        }

    }
}
