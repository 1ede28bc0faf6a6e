using System;
using System.Xml;
using System.Xml.Serialization;
using Welririx.Core.Attributes;
using Welririx.Core.Business;
using Welririx.Core.Data;

namespace Welririx.Core
{
	/// <summary>
	/// Represents a Preferences object in the Core system. This business object implements user preferences.
	/// </summary>
	[Serializable]
	public class Preferences : PreferencesBase, IPreferences
	{
		/// <summary>
		/// Load the Preferences object based on the units of the user preferences sought.
		/// </summary>
		/// <param name="xml">The XML object that contains the preference data.</param>
		/// <returns>Success if preferences were loaded.</returns>
		public Result LoadPrefs(out XmlDocument xml) 
		{
			// An empty key falls back to the same placeholder SavePrefs uses, so a lookup finds
			// the row a keyless save created.
			if(ObjectKey == null || ObjectKey == string.Empty)
				ObjectKey = "_UNDEFINED";
			Result result = this.LoadByID(); 

			// xml stays null unless non-empty stored data was found. If parsing fails, the caller
			// gets an empty document with an error result.
			xml = null;

			if (result.IsSuccess && !result.IsNoDataFound)
			{
				string preferencesXml = this.Data;

				if ((preferencesXml != null) && (preferencesXml != string.Empty))
				{
					xml = new XmlDocument();
					// Stops LoadXml from fetching external resources such as a DTD or entities
					// named in the stored markup.
					xml.XmlResolver = null;

					try
					{
						xml.LoadXml(preferencesXml);
					}
					catch(XmlException xmlError)
					{
						result = new Result(6601004L, 
								ResultSeverity.Error,
								"An error occurred reading the XML data.",
								xmlError);
					}
				}
				else
				{
					// A row whose DATA is empty counts as no data, just like a missing row.
					result = Result.NoDataFound;
				}
			}
			
			return result;
		}

		/// <summary>
		/// Updates the Preferences database object with the provided preferences.
		/// </summary>
		/// <param name="xml">The preferences to set.</param>
		/// <returns>Success if preferences were saved.</returns>
		[ClientVisibility(ClientVisibility.VisibilityLevel.CUC)]  
		public Result SavePrefs(XmlDocument xml)
		{
			string data =  xml.OuterXml;
			Result result = Result.Success ;
			// Set before choosing Update or Add, so both paths persist it. Empty markup is stored
			// as null.
			this.Data = data;
			try
			{
				// IsLoaded decides between update and insert. Changing PreferencesKey clears it,
				// which forces an insert.
				if (IsLoaded)
				{
					result = this.Update();
				}
				else
				{
					// Uses the same placeholder as LoadPrefs, so a later load finds this row.
					if(ObjectKey == null || ObjectKey == string.Empty)
						ObjectKey = "_UNDEFINED";
					result = this.Add();
				}
			}
			catch (Exception ex)
			{
				result = new Result(6601003L, 
					ResultSeverity.Error,
					"There was an error updating the preferences",
					ex);
			}

			return result;
		}

		/// <summary>
		/// Default constructor for the <c>Preferences</c> class.
		/// </summary>
		public Preferences() :
			base ()
		{
		}

		/// <summary>
		/// Constructor used for .NET serialization of the <c>Preferences</c> class.
		/// </summary>
		/// <param name="info">The <c>SerializationInfo</c> object containing serialized data.</param>
		/// <param name="context">The <c>StreamingContext</c> object the data was serialized to.</param>
		public Preferences(System.Runtime.Serialization.SerializationInfo info,System.Runtime.Serialization.StreamingContext context) : base (info, context) 
		{
		}

		/// <summary>
		/// Adds the component to the database table.
		/// </summary>
		/// <returns>Success if preferences were added.</returns>
		[ClientVisibility(ClientVisibility.VisibilityLevel.CUC)]  
		public override Result Add()
		{
			Result result = Result.Success;
			
			result = base.BeginTransaction("A_1019_6601");
			
			if (result.IsSuccess)
			{
				try
				{
					result = base.AddInternal();
					
					if (result.IsSuccess)
					{
						result = base.CommitTransaction("A_1019_6601");
					}
					else
					{
						// += keeps the insert failure and adds the rollback outcome to it.
						result += base.RollBackTransaction("A_1019_6601");
					}
				}
				catch (Exception ex)
				{
					// Rolls back before recording the exception, so the result carries both the
					// rollback outcome and the error.
					result += base.RollBackTransaction("A_1019_6601");
					result += new Result(2031L, ResultSeverity.Error, ex);
				}
			}
			
			return result;
		}

		/// <summary>
		/// Updates the component in the database table.
		/// </summary>
		/// <returns>Success if preferences were updated.</returns>
		[ClientVisibility(ClientVisibility.VisibilityLevel.CUC)]  
		public override Result Update()
		{
			Result result = Result.Success;
			
			result = base.BeginTransaction("U_1019_6601");
			
			if (result.IsSuccess)
			{
				try
				{
					result = base.UpdateInternal();
					
					if (result.IsSuccess)
					{
						result = base.CommitTransaction("U_1019_6601");
					}
					else
					{
						result += base.RollBackTransaction("U_1019_6601");
					}
				}
				catch (Exception ex)
				{
					result += base.RollBackTransaction("U_1019_6601");
					result += new Result(2032L, ResultSeverity.Error, ex);
				}
			}
			
			return result;
		}
		
		/// <summary>
		/// Deletes the component from the database table.
		/// </summary>
		/// <returns>Success if preferences were deleted.</returns>
		[ClientVisibility(ClientVisibility.VisibilityLevel.DataAdmin)]
		public override Result Delete()
		{
			Result result = Result.Success;
			
			result = base.BeginTransaction("D_1019_6601");
			
			if (result.IsSuccess)
			{
				try
				{
					result = base.DeleteInternal();
					
					if (result.IsSuccess)
					{
						result = base.CommitTransaction("D_1019_6601");
					}
					else
					{
						result += base.RollBackTransaction("D_1019_6601");
					}
				}
				catch (Exception ex)
				{
					result += base.RollBackTransaction("D_1019_6601");
					result += new Result(2033L, ResultSeverity.Error, ex);
				}
			}
			
			return result;
		}
	}
}
