using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Welririx.Core.Business;
using Welririx.Core.Data;
using Welririx.Core.Security;
using Welririx.AssetManagement;

namespace Welririx.Core {

	/// <summary>
	/// BulkUpdateService class provides methods to do bulk updates to MEA.
	/// <para>
	/// Currently everything in this class is marked static.
	/// </para>
	/// </summary>
	public static class BulkUpdateService {

		#region Public Members

		/// <summary>
		/// All copies run before any save. A ResultException from CopyObject escapes uncaught, so a
		/// failed copy means nothing is saved and errors stays empty. The list is enumerated twice
		/// and must yield the same objects both times.
		/// </summary>
		public static int ApplyChanges(IComponent original, IEnumerable list, ICollection<string> applicableBinds, out IList<BulkUpdateError> errors) {
			errors = new List<BulkUpdateError>();
			int successes = 0;

			// Do the copies.
			CopyChanges(original, list, applicableBinds);

			//update to the database while continuing after failure
			Result res;
			foreach (IComponent obj in list) {
				try {
					res = obj.Update();
					if (res.HasFailed) {
						errors.Add(new BulkUpdateError(res, obj));
					} else {
						successes++;
					}
				} catch (Exception ex) {
					// An exception does not stop the loop. It is recorded with code -1 against the
					// object that threw.
					errors.Add(new BulkUpdateError(new Result(-1, ResultSeverity.Error, ex), obj));
				}
			}
			return successes;
		}

		public static int ApplyChanges(IComponent original, IEnumerable list, string parentBind, ICollection<string> applicableBinds, IDictionary<string, string> criteria, BulkUpdateAction action, out IList<BulkUpdateError> errors) {
			return ApplyChanges(original, list, parentBind, applicableBinds, criteria, action, string.Empty, out errors);
		}

		public static int ApplyChanges(IComponent original, IEnumerable list, string parentBind, ICollection<string> applicableBinds, IDictionary<string, string> criteria, BulkUpdateAction action, string parentOnChild, out IList<BulkUpdateError> errors) {
			// The default expiry is the time of this call, and it is used only by Replace.
			return ApplyChanges(original, list, parentBind, applicableBinds, criteria, action, parentOnChild, DateTime.Now, out errors);
		}

		/// <summary>
		/// successes counts parent collections saved, one per list item. A failed UpdateAll is
		/// reported against the parent collection, while an exception, including a null parent
		/// collection, is reported against the list item.
		/// </summary>
		public static int ApplyChanges(IComponent original, IEnumerable list, string parentBind, ICollection<string> applicableBinds, IDictionary<string, string> criteria, BulkUpdateAction action, string parentOnChild, DateTime expire, out IList<BulkUpdateError> errors) {
			errors = new List<BulkUpdateError>();
			int successes = 0;
			IComponentCollection parentComponent;
			Result res;
			foreach (IComponent obj in list) {
				try {
					parentComponent = MethodSet.GetObjectMemberValue(obj, parentBind) as IComponentCollection;
					// Based on the action selected decide how to apply the changes.
					switch (action) {
					case BulkUpdateAction.Add:
						AddItems(original, obj, parentComponent, applicableBinds, parentOnChild);
						break;
					case BulkUpdateAction.Update:
						// Update never sets an expiry, so the date passed here is ignored.
						UpdateReplaceItems(original, obj, parentComponent, parentOnChild, applicableBinds, criteria, false, DateTime.MinValue);
						break;
					case BulkUpdateAction.Replace:
						UpdateReplaceItems(original, obj, parentComponent, parentOnChild, applicableBinds, criteria, true, expire);
						break;
					default:
						throw new NotSupportedException("BulkUpdateService does not support " + action.ToString());
					}
					res = parentComponent.UpdateAll(parentComponent as Component);
					if (res.HasFailed) {
						errors.Add(new BulkUpdateError(res, parentComponent));
					} else {
						successes++;
					}
				} catch (Exception ex) {
					errors.Add(new BulkUpdateError(new Result(-1, ResultSeverity.Error, ex), obj));
				}
			}
			return successes;
		}

		public static Result ChangeAllReferences(Type type, object oldFK, object newFK) {
			int recordsChanged = 0;
			IList<BulkUpdateError> errors;
			return ChangeAllReferences(type, oldFK, newFK, null, out recordsChanged, out errors);
		}

		public static Result ChangeAllReferences(Type type, object oldFK, object newFK, out int recordsChanged) {
			IList<BulkUpdateError> errors;
			return ChangeAllReferences(type, oldFK, newFK, null, out recordsChanged, out errors);
		}

		public static Result ChangeAllReferences(Type type, object oldFK, object newFK, string[] monikersExempt) {
			int recordsChanged = 0;
			IList<BulkUpdateError> errors;
			return ChangeAllReferences(type, oldFK, newFK, monikersExempt, out recordsChanged, out errors);
		}

		/// <summary>
		/// Changes a reference to point to another instance of a target type.
		/// </summary>
		/// <remarks>
		/// This will go through all the columns that have a FK Constraint.
		/// This method is intended for changing all references to one item that you would like a different item instead of.
		/// For example, if you have two addresses, you can use this method to change all references to another address instance.
		/// This will NOT delete the old reference's records.
		/// E.g., if you ChangeAllReferences from ADDRESS with KEY = 1 to ADDRESS with KEY = 2 and all 
		/// the addresses having reference to ADDRESS with KEY = 1 will effectively be set to have a 
		/// reference to ADDRESS with KEY = 2. This will NOT delete the the original ADDRESS with KEY = 1
		/// </remarks>
		/// <param name="type">The type where the reference is from</param>
		/// <param name="oldFK">old foreign key</param>
		/// <param name="newFK">new foreign key</param>
		public static Result ChangeAllReferences(Type type, object oldFK, object newFK, string[] monikersExempt, out int recordsChanged, out IList<BulkUpdateError> errors) {
			return ApplyFunction(type, oldFK, monikersExempt, delegate (IComponent rec, string refCol) {
				Result opRes = Result.Success;
				// Check, in case a business application has an issue with changing this record.
				if (rec is IReferenceChangeable && !((IReferenceChangeable)rec).CanChange(type, refCol, (int)oldFK, (int)newFK)) {
					// This is Information rather than Error. The record is left as it is without
					// being reported as a failure.
					opRes += new Result(-1, ResultSeverity.Information, string.Format("Record of type {0} with key {1} will not allow a change of type {2} on column {3}.", rec.GetType().ToString(), rec.PrimaryKey, type, refCol));
				}
				// Set addr key because msi applications might need the hydrated address.
				if (rec is IAssetHasAddress && refCol == "ADDRKEY") {
					((IAssetHasAddress)rec).Address.AddressKey = Converter.CastToInt(newFK);
				}
				// Change the foreign key on the object.
				if (opRes.IsSuccess) {
					rec.SetDataValue(refCol, newFK);
				}
				// Save the changes on the object.
				if (opRes.IsSuccess) {
					opRes += rec.Update();
				}
				return opRes;
			}, out recordsChanged, out errors);
		}

		public static Result ApplyFunction(Type type, object pk, Func<IComponent, string, Result> func) {
			int recordsChanged = 0;
			IList<BulkUpdateError> errors;
			return ApplyFunction(type, pk, null, func, out recordsChanged, out errors);
		}

		public static Result ApplyFunction(Type type, object pk, Func<IComponent, string, Result> func, out int recordsChanged) {
			IList<BulkUpdateError> errors;
			return ApplyFunction(type, pk, null, func, out recordsChanged, out errors);
		}

		public static Result ApplyFunction(Type type, object pk, string[] monikersExempt, Func<IComponent, string, Result> func) {
			int recordsChanged = 0;
			IList<BulkUpdateError> errors;
			return ApplyFunction(type, pk, monikersExempt, func, out recordsChanged, out errors);
		}

		/// <summary>
		/// Finds every column that has a foreign key constraint to the table behind type, loads the
		/// records whose column equals pk, and passes each licensed record to func with that column
		/// name. A failure in one referencing table is recorded and the other tables are still
		/// processed, so the returned Result can hold several errors.
		/// </summary>
		public static Result ApplyFunction(Type type, object pk, string[] monikersExempt, Func<IComponent, string, Result> func, out int recordsChanged, out IList<BulkUpdateError> errors) {
			Result res = Result.Success;
			recordsChanged = 0;
			errors = new List<BulkUpdateError>();
			// SQL used to gather all the tables referencing the table of interest.
			string sqlQuery = "Select tbl.name addrTable, refpf.name refpfName,refpf.owner owner, reftbl.CommonID referenceTable, refcol.CommonID as refColCID, refcol.name as refCol " +
			"from metadata.dbcolumnconstraintlink link " +
			"inner join metadata.dbcolumn col on col.columnkey = link.refcolumnkey " +
			"inner join metadata.dbtable tbl on tbl.tablekey = col.tablekey " +
			"inner join metadata.dbcolumn refcol on refcol.columnkey = link.columnkey " +
			"inner join metadata.dbtable reftbl on reftbl.tablekey = refcol.tablekey " +
			"inner join metadata.productfamily refpf on refpf.prodfamilykey = reftbl.prodfamilykey " +
			"inner join metadata.productfamily pf on pf.prodfamilykey = tbl.prodfamilykey " +
			"where pf.name = '{0}' and tbl.CommonID = '{1}'";
			string typeName = Moniker.GetMonikerName(type);
			string pfTypeName = Moniker.GetFamilyName(typeName);
			string compTypeName = Moniker.GetCompName(typeName);
			CDBProvider provider = UserSecurityService.CurrentUser.GetProvider();
			DataSet ds;
			try {
				// Both names are formatted into quoted SQL literals, so embedded single quotes are
				// doubled first.
				res = DataServices.ExecSQL(provider, string.Format(sqlQuery, EscapeSqlLiteral(pfTypeName), EscapeSqlLiteral(compTypeName)), null, out ds);
				if (res.IsSuccess) {
					foreach (DataRow row in ds.Tables[0].Rows) {
						// value from DB.
						string refPFName = (string)row["refpfName"];
						string refOwner = (string)row["owner"];
						string refTable = (string)row["referenceTable"];
						string refColCID = (string)row["refColCID"];
						string refCol = (string)row["refCol"];
						// Moniker name of the table.
						string moniker = string.Format("{0}.{1}.{2}", refOwner, refPFName, refTable);
						string monikerCollection = string.Format("{0}.{1}.{2}Collection", refOwner, refPFName, refTable);
						// The exemption list must hold the three-part moniker owner.family.table,
						// not the Collection name. For owner "A", family "B" and table "C", that
						// is "A.B.C".
						if (monikersExempt == null || !monikersExempt.Contains(moniker)) {
							try {
								// Get the collection that has a fk referring to the table of interest.
								IComponentCollection collection = (IComponentCollection)ServerApplication.NewComponent(monikerCollection, UserSecurityService.CurrentUser);
								// Setup the filters
								DBOperativeCollection criteria = new DBOperativeCollection();
								// The filter compares the referencing column, identified by its
								// CommonID, with pk. The sort uses the same column.
								criteria.Add(new IDOperativeByCommonID(refPFName, refTable + "." + refColCID, ComparisonOperator.Equal, pk));
								DBOperativeCollection order = new DBOperativeCollection();
								order.Add(new IDOperativeByCommonID(refPFName, refTable + "." + refColCID));
								Result loadRes = collection.Load(null, criteria, order);
								if (loadRes.IsSuccess) {
									foreach (IComponent aRec in collection) {
										if (((Component)aRec).IsLicensed) {
											Result opRes = func(aRec, refCol);
											// A record is counted only when func returns success
											// and is logged only when it returns a failure. A
											// result that is neither, such as the Information
											// refusal from ChangeAllReferences, is left out of
											// both.
											if (opRes.IsSuccess) {
												recordsChanged++;
											}
											else if (opRes.HasFailed) {
												res += opRes;
												errors.Add(new BulkUpdateError(opRes, aRec));
											}
										}
									}
								}
								if (loadRes.HasFailed) {
									res += loadRes;
									errors.Add(new BulkUpdateError(loadRes, collection));
								}
							}
							catch (Exception e) {
								Result errorReport = new Result(-1, ResultSeverity.Error, e);
								res += errorReport;
								errors.Add(new BulkUpdateError(errorReport, null));
							}
						}
					}
				}
			}
			catch (Exception e) {
				Result errorReport = new Result(-1, ResultSeverity.Error, e);
				res += errorReport;
				errors.Add(new BulkUpdateError(errorReport, null));
			}
			return res;
		}

		#endregion Public Members

		#region Private Members

		/// <summary>
		/// Copies Data For All Parents Components.
		/// </summary>
		/// <param name="original"></param>
		/// <param name="list"></param>
		/// <param name="applicableBinds"></param>
		public static void CopyChanges(IComponent original, IEnumerable list, ICollection<string> applicableBinds) {
			// Do the copying
			foreach (IComponent obj in list) {
				CopyObject(original, obj, applicableBinds);
			}
		}

		/// <summary>
		/// Doubles single quotes so a value can sit inside a SQL string literal.
		/// </summary>
		private static string EscapeSqlLiteral(string value) {
			// A null value stays null and is formatted into the query as an empty string.
			if (value == null) {
				return null;
			}
			return value.Replace("'", "''");
		}

		/// <summary>
		/// Handle setting the user defined properties. Loads related components instead of using pks.
		/// </summary>
		/// <param name="copyTo"></param>
		private static void CopyObject(IComponent original, IComponent copyTo, ICollection<string> applicableBinds) {
			IList<string> discrepancies = new List<string>();
			IList<string> componentParents = new List<string>();
			// loop through each bind
			foreach (string bind in applicableBinds) {
				// Look for component parents, they cause us to clear PKs
				if (bind.Contains(".")) {
					// Text before the first period names a sub-component. Each name is handled
					// once, however many binds share it.
					string componentName = bind.Substring(0, bind.IndexOf("."));
					if (!componentParents.Contains(componentName)) {
						componentParents.Add(componentName);
						//we can clear PKs where things are not the same
						IEnhancedComponent compObj = original.GetProperty(componentName) as IEnhancedComponent;
						// When the original's sub-component is not an IEnhancedComponent, the
						// copy's sub-component has its key columns cleared. The loop below then
						// reloads it with LoadByID from the copied values.
						if (compObj == null) {
							ClearPrimaryKeys((IComponent)copyTo.GetProperty(componentName));
						} else if (!discrepancies.Contains(componentName)) {
							// Handled with a call to LoadPersonalizedComponent.
							discrepancies.Add(componentName);
							string monikerName = Moniker.GetMonikerName(compObj.GetType());
							IEnhancedComponent unused = null;
							ServerApplication.LoadPersonalizedComponent(monikerName, copyTo, ref unused);
						}
					}
				}
				// copy the active bind
				CopyBind(original, copyTo, bind);
			}

			// Loading components fetches what is most important, the name.
			foreach (string inCompName in componentParents) {
				IComponent compObj = copyTo.GetProperty(inCompName) as IComponent;
				// Empty sub-components are not loaded, so a bind set left blank does not fail. A
				// failed or empty load throws and aborts the copy of this object.
				if (!(compObj is IEnhancedComponent) && !IsComponentEmpty(compObj)) {
					// Load the component.
					Result loadRes = compObj.LoadByID();
					// This should basically never happen.
					if (loadRes.HasFailed) {
						throw new ResultException(loadRes);
					}
					// That said, we don't want to throw constraint violations or non-empty records.
					if (loadRes.IsNoDataFound) {
						throw new ResultException(new Result(-1, ResultSeverity.Error, compObj + " does not exist in the database"));
					}
				}
			}
		}

		/// <summary>
		/// Determines if a Sub-IComponent is empty, based on key properties of that component. 
		/// </summary>
		/// <param name="component"></param>
		/// <returns></returns>
		private static bool IsComponentEmpty(IComponent component) {
			bool compEmpty = true;
			// Assume that if all key fields do not contain data, the component is empty.
			if (component.IDColumns.Count > 0) {
				foreach (DBRef keyCol in component.IDColumns) {
					object val = component.GetDataValue(keyCol.Column);
					// Short values never count as data. A non-empty string counts even when the
					// component helpers would treat it as an empty value.
					if (!(val is short) && !Component.IsEmptyValue(val) && !Component.IsNullRecValue(val)) {
						compEmpty = false;
						break;
					} else if (val is string && !String.IsNullOrEmpty((string)val)) {
						compEmpty = false;
						break;
					}
				}
			} else {
				// With no ID columns, a component counts as empty only while it is not dirty, and
				// it must implement IStateManager.
				compEmpty = !((IStateManager)component).IsDirty();
			}
			return compEmpty;
		}

		/// <summary>
		/// Sets primary key columns to null.
		/// </summary>
		/// <param name="comp"></param>
		private static void ClearPrimaryKeys(IComponent comp) {
			if (comp.KeyColumns.Count > 0) {
				foreach (DBRef keyCol in comp.KeyColumns) {
					((IStateManager)comp).StateManager.SetNull(keyCol.Column);
				}
			}
		}

		/// <summary>
		/// Attempts to match a property of original component to a property of the copy by using the bind as a key.
		/// <para>Binds copied here should have at least 1 period.</para>
		/// <para>If component.Bind1.Bind2 then Bind1, Bind1.Bind2 need to be copied as FKs.</para>
		/// </summary>
		/// <remarks>Loaded sub-components are set to NULL in map</remarks>
		/// <returns>Whether the copy took place</returns>
		private static bool CopyBind(IComponent original, IComponent copy, string bind) {
			// The read side maps the bind from the copy's moniker to the original's, and the write
			// side maps it the other way. This lets two different component types share one bind
			// list.
			object value = original.GetProperty(MapperService.Map(copy.MonikerName, original.MonikerName, bind));
			Result copyRes = copy.SetProperty(
					MapperService.Map(original.MonikerName, copy.MonikerName, bind),
					value
				);
			// If it didn't work, throw a problem when it cannot change a property.
			if (copyRes.HasFailed) {
				// A property that cannot be set throws instead of returning false, so callers
				// never see a false result.
				throw new ResultException(copyRes);
			}
			return true;
		}

		#endregion Private Members

		#region Private Methods

		/// <summary>
		/// Takes an item in the list and adds it to the collection
		/// </summary>
		/// <param name="original">An component that represents our original component for data</param>
		/// <param name="item">The component that we are adding to our updated result</param>
		/// <param name="parent">The collection that we are adding the item to</param>
		/// <param name="applicableBinds">A list of all the binds that are important for our comparison</param>
		/// <param name="parentOnChild">The name of the property on the child that we will set with the parent</param>
		private static void AddItems(IComponent original, IComponent item, IComponentCollection parent, ICollection<string> applicableBinds, string parentOnChild) {
			// create an instance of the component
			IComponent newObj = parent.NewChild();
			// copy the components based on the binds list
			CopyObject(original, newObj, applicableBinds);
			// determine if we need to set the parent.
			if (!String.IsNullOrEmpty(parentOnChild)) {
				// The parent property is set to the list item, not to the collection the new child
				// is added to.
				newObj.SetProperty(parentOnChild, item);
			}
			// add the item to the collection
			parent.Add(newObj);
		}

		/// <summary>
		/// We create a new object and attempt to replace the existing item or we update the item that we already have.
		/// </summary>
		/// <param name="original">An component that represents our original component for data</param>
		/// <param name="item">The component that we are adding to our updated result</param>
		/// <param name="parent">The collection that we are adding the item to</param>
		/// <param name="parentOnChild">The name of the property on the child that we will set with the parent</param>
		/// <param name="applicableBinds">A list of all the binds that are important for our comparison</param>
		/// <param name="criteria">A list of conditions which we use to skip objects in the collection</param>
		/// <param name="replace">true if we are attempting to replace an item instead of updating</param>
		/// <param name="expire">The DateTime that we are going to set on the existing collection item if we determine that we are replacing an item</param>
		private static void UpdateReplaceItems(IComponent original, IComponent item, IComponentCollection parent, string parentOnChild, ICollection<string> applicableBinds, IDictionary<string, string> criteria, bool replace, DateTime expire) {
			// If the link component and the item is being linked to the thing they link, we do not want to replace the item.
			IList<IComponent> toReplaceOrUpdate = GetMatchingComponent(parent, criteria);

			// toReplaceOrUpdate is a separate list, so the children added to parent during Replace
			// are neither enumerated nor replaced again in this loop.
			foreach (IComponent obj in toReplaceOrUpdate) {
				ILinkComponent checkItem = obj as ILinkComponent;

				// create a new entity
				if (replace && checkItem == null) {
					// create an instance of the component
					IComponent newItem = parent.NewChild();
					// copy the components based on the binds list
					CopyObject(original, newItem, applicableBinds);
					if (!String.IsNullOrEmpty(parentOnChild)) {
						newItem.SetProperty(parentOnChild, item);
					}
					// set the values
					Result res = obj.SetProperty("ExpireDate", expire);
					res += parent.Add(newItem);
					if (res.HasFailed) {
						throw new ResultException(res);
					}
				} else if (checkItem != null) {
					// if we are dealing with a link component then we need to worry if they are updating the item returned instead of just the one they want to link
					string componentMoniker = Moniker.GetMonikerName(obj.GetType());
					ILinkComponent newItem = ServerApplication.NewComponent(componentMoniker, obj.UserInfo) as ILinkComponent;
					// used for validation
					object pk = ((IComponent)checkItem).PrimaryKey;
					object lk = checkItem.LinkKey;

					// copy the components based on the binds list
					CopyObject(original, obj, applicableBinds);

					// ensure that we are still linked to the correct item, if not we make a mess of the database
					((IComponent)newItem).PrimaryKey = pk;
					newItem.LinkKey = lk;

					ILinkComponent collObj = obj as ILinkComponent;

					// check to make sure that we have not changed to a new item
					if (!Object.Equals(collObj.LinkKey, lk) || !Object.Equals(((IComponent)collObj).PrimaryKey, pk)) {
						// if not delete the duplicated link
						Result compRes = ((IComponent)newItem).Delete();
						// If we are having issues, we need to fail.
						if (compRes.HasFailed) {
							throw new ResultException(compRes);
						}
					}
				} else {
					// copy the components based on the binds list
					CopyObject(original, obj, applicableBinds);
				}
			}
		}

		/// <summary>
		/// Returns a subset of a IComponentCollection based on the criteria.
		/// </summary>
		private static IList<IComponent> GetMatchingComponent(IComponentCollection collection, IDictionary<string, string> criteriaList) {
			// the subset that we will return based on our criteria
			IList<IComponent> subset = new List<IComponent>();
			// iterate through the items in the collection
			bool passed;
			foreach (IComponent component in collection) {
				passed = true;
				// iterate through the criteria and see if the component passes everything.
				foreach (KeyValuePair<string, string> criteria in criteriaList) {
					// Every criterion is evaluated, and one miss excludes the component. With no
					// criteria, every component in the collection matches.
					if (!PassesCriteria(component, criteria.Value, criteria.Key)) {
						passed = false;
					}
				}
				// add it to our subset if it has passed.
				if (passed) {
					subset.Add(component);
				}
			}
			// return our sub-collection.
			return subset;
		}

		/// <summary>
		/// Returns if a IComponent meets the criteria passed.
		/// </summary>
		private static bool PassesCriteria(IComponent target, string value, string bind) {
			// get the property based on the bind
			object propValue = target.GetProperty(bind);
			// if both are null then we return true
			if (propValue == null && String.IsNullOrEmpty(value)) {
				// A null property matches a null or empty criterion value.
				return true;
			}
			// if the property value is null and our value of interest isn't return false
			if (propValue == null) {
				return false;
			}
			// compare the two values remove white space and ignore casing
			return propValue.ToString().Trim().ToLower() == value.Trim().ToLower();
		}

		#endregion Private Methods
	}
}
