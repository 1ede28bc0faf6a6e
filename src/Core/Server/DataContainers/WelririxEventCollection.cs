using System;
using System.CodeDom.Compiler;
using System.Xml.Serialization;

using Welririx.Core;
using Welririx.Core.Business;
using Welririx.Core.Data;
using Welririx.Core.Attributes;

using Welririx.Core.AccessControl;

namespace Welririx.Core
{
	/// <summary>
	/// Represents a collection of WelririxEvent objects.
	/// </summary>
	/// <remarks>
	/// <example>
    /// Create a new object:
    /// <code>
    /// IWelririxEvent myWelririxEvent = 
    /// 	(IWelririxEvent) NewInstance( "Welririx.Core.WelririxEventCollection" );
    /// </code>
	/// </example>
	/// <pre>
	/// 
	/// When a new instance of this type of collection is created, the user
	/// should know the fields in the table that uniquely identify the record
	/// and the fields in the table that are mandatory (ie. NOT NULL).
	/// 
	/// These fields should be set in this class' constructor and in the
	/// constructors of it's abstract class, WelririxEventBaseCollection.   User defined
	/// code goes in this class only.
	/// 
	/// In addition to unconditional retrievals, the user can load the collection
	/// selectively. A select can be based on foreign keys or unique indexes as defined
	/// in the physical table.  The identification of the fields become most
	/// important in this case because the user must know 
	/// how to create an index that will be the optimal performance solution for this
	/// type of presentation.
	/// 
	/// </pre>
	/// </remarks>
	[Serializable()]
	public class WelririxEventCollection: WelririxEventCollectionBase, IWelririxEventCollection 
	{
	#region Constructor/Destructor Area
		
		/// <summary>
		/// Initializes a new instance of the WelririxEventCollection class.
		/// </summary>
		public WelririxEventCollection() : base()
		{
		}

	#endregion			
		
    }
}
