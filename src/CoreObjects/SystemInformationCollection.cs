using System;
using Welririx.Core;
using Welririx.Core.Business;
using Welririx.Core.Data;
using Welririx.Core.Serialization;
using System.Runtime.Serialization;
using Welririx.Core.Attributes;

namespace Welririx.Core
{
	/// <summary>
	/// The business class representing a collection of SystemInformation components
	/// </summary>
	[Serializable()]
	public class SystemInformationCollection : SystemInformationCollectionBase, ISystemInformationCollection
	{ 
        #region Constructors
		/// <summary>
		/// Initializes a new instance of the SystemInformationCollection class
		/// </summary>
        public SystemInformationCollection() 
		{
        }

        //Constructor needed for ISerializable deserialization
        /// <summary>
        /// Initializes a new instance of the SystemInformationCollection class
        /// </summary>
        /// <param name="info">The serialization information</param>
        /// <param name="context">The streaming context</param>
        public SystemInformationCollection(SerializationInfo info, StreamingContext context )
            : base(info, context)
        {
        }
        #endregion //Constructors

	} //end of root class
}//end of namespace
