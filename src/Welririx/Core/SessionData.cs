using System;
using System.IO;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Xml.Serialization;

using Welririx.Core.Attributes;
using Welririx.Core.Business;
using Welririx.Core.Data;
using Welririx.Core.DataProviders;
using Welririx.Core.Logging;
using Welririx.Core.Message;

namespace Welririx.Core
{
	/// <summary>
	/// The primary class that represents how to read and store the data related to the SESSIONDATA table.  Changes to this file may cause incorrect behavior and will be lost if
	/// the code is regenerated.
	/// </summary>
	[Serializable()] 
	public class SessionData : SessionDataBase, ISessionData
	{
        #region Save Point Name Constants

        /// <summary>
        /// Add Save Point Name
        /// </summary>
        private const string AddSavePoint = "A_1019_10000561";

        /// <summary>
        /// Update Save Point Name
        /// </summary>
        private const string UpdateSavePoint = "U_1019_10000561";

        /// <summary>
        /// Delete Save Point Name
        /// </summary>
        private const string DeleteSavePoint = "D_1019_10000561";

        #endregion

        /// <summary>
        /// The default constructor.
        /// </summary>
        public SessionData () : base () {}

        /// <summary>
        /// The constructor used by deserialization.
        /// </summary>
        /// <param name="info">Serialization information.</param>
        /// <param name="context">Serialization context.</param>
        public SessionData(SerializationInfo info, StreamingContext context) : base(info, context) {}

		/// <summary>
		/// <see cref = "Welririx.Core.Business.IComponent.Add()" />
		/// </summary>
        public override Result Add()
        {
            Result result = Result.Success;

            // Each operation opens its own named save point. The same name must be passed to the
            // commit or rollback so that they close the save point this call opened.
            result = this.BeginTransaction(AddSavePoint);

            // If the transaction cannot be started, nothing runs and no rollback is tried. The
            // failure from BeginTransaction is returned as is.
            if (result.IsSuccess)
            {
                try
                {
                    result = this.AddInternal();
                    if (result.IsSuccess)
                    {
                        result = this.CommitTransaction(AddSavePoint);
                    }
                    else
                    {
                        // The rollback result is merged into the failure rather than replacing it,
                        // so the caller sees why the add failed and also whether the rollback
                        // failed.
                        result = result.Add(this.RollBackTransaction(AddSavePoint));
                    }
                }
                catch (Exception exception)
                {
                    // This also catches exceptions from CommitTransaction, which is inside the
                    // try. The rollback is merged with whatever result was held when the exception
                    // was thrown.
                    result = result.Add(this.RollBackTransaction(AddSavePoint));
                    // Code 2031 marks an exception during Add. Update and Delete use 2032 and
                    // 2033, so these three codes must stay distinct.
                    result = result.Add(new Result(2031L, ResultSeverity.FatalError, exception));
                }
            }

            return result;
        }

		/// <summary>
		/// <see cref = "Welririx.Core.Business.IComponent.Update()" />
		/// </summary>
		public override Result Update()
		{
            // Same transaction pattern as Add. Keep the three methods in step when one changes.
            Result result = Result.Success;

            result = this.BeginTransaction(UpdateSavePoint);

            if (result.IsSuccess)
            {
                try
                {
                    result = this.UpdateInternal();
                    if(result.IsSuccess)
                    {
                        result = this.CommitTransaction(UpdateSavePoint);
                    }
                    else
                    {
                        result = result.Add(this.RollBackTransaction(UpdateSavePoint));
                    }
                }
                catch (Exception exception)
                {
                    result = result.Add(this.RollBackTransaction(UpdateSavePoint));
                    result = result.Add(new Result(2032L, ResultSeverity.FatalError, exception));
                }
            }

            return result;
        }

		/// <summary>
		/// <see cref = "Welririx.Core.Business.IComponent.Delete()" />
		/// </summary>
        public override Result Delete()
        {
            Result result = Result.Success;

            result = this.BeginTransaction(DeleteSavePoint);

            if (result.IsSuccess)
            {
                try
                {
                    result = this.DeleteInternal();
                    if (result.IsSuccess)
                    {
                        result = this.CommitTransaction(DeleteSavePoint);
                    }
                    else
                    {
                        result = result.Add(this.RollBackTransaction(DeleteSavePoint));
                    }
                }
                catch (Exception exception)
                {
                    result = result.Add(this.RollBackTransaction(DeleteSavePoint));
                    result = result.Add(new Result(2033L, ResultSeverity.FatalError, exception));
                }
            }

            return result;
        }



        /// <summary>
        /// Like the setter, the getter will allow you to serialize 
        /// a value into the data store.  The string format is used
        /// instead of the byte format so that the data is completly
        /// viewable and editable in a text editor.
        /// </summary>
        public object DataValue
        {
            get
            {
                object obj;
                string serializedString;

                //Load data from database.
                serializedString = this.SerializedData;
                //Deserialize loaded data.
                BinaryFormatter binaryFormatter = new BinaryFormatter();
                // SerializedData must hold Base64 text written by the setter. Any other text makes
                // FromBase64String throw FormatException.
                using (MemoryStream memoryStream = new MemoryStream(Convert.FromBase64String(serializedString)))
                {
                    obj = binaryFormatter.Deserialize(memoryStream);
                    memoryStream.Close();
                }
                return obj;
            }
            set
            {
                //Gaurd against null values.
                if (value == null)
                {
                    throw new ArgumentNullException("");
                }
                //Serialize object.
                string serializedString;
                BinaryFormatter binaryFormatter = new BinaryFormatter();
                using (MemoryStream memoryStream = new MemoryStream())
                {
                    // The value is written with BinaryFormatter and then Base64-encoded, which is
                    // the reverse of the getter's decoding.
                    binaryFormatter.Serialize(memoryStream, value);
                    serializedString = Convert.ToBase64String(memoryStream.GetBuffer());
                    memoryStream.Close();
                }
                //Persist serialized data.
                this.SerializedData = serializedString;
            }
        }

    }

}
