/*
 * Serializable collection type that adds no behaviour of its own, passing both default and
 * serialization construction straight to PreferencesCollectionBase.
 */
using System;
using System.CodeDom.Compiler;
using Welririx.Core;
using Welririx.Core.Attributes;
using Welririx.Core.Business;
using Welririx.Core.Data;

namespace Welririx.Core
{
    /// <summary>
    /// Summary description for PreferencesCollection.
    /// </summary>
    [Serializable()]
    public class PreferencesCollection : PreferencesCollectionBase, IPreferencesCollection
	{
		
		/// <summary>
		/// The base constructor sets the PREFERENCES table, its PREFERENCESKEY key column and
		/// OBJKEY/OBJTYPE ID columns, then applies default values.
		/// </summary>
		public PreferencesCollection() : base()
		{
		}
		
		//I18N enabled serialization constructor
		public PreferencesCollection( System.Runtime.Serialization.SerializationInfo info,
									  System.Runtime.Serialization.StreamingContext context  ) 
													: base( info, context )
		{
			
		}
    }
}
