/*
 * Wraps the inherited insert, delete and update of a system-information record in a savepoint
 * transaction. Each operation begins a transaction, runs the matching internal method, then
 * commits on success or rolls back on a failed result or a thrown exception. Rollback and
 * exception results are merged into the returned Result.
 */
namespace Welririx.Core {
  using System;
  using System.Runtime.Serialization;
  using Welririx.Core;
  
  
  
  
  using Welririx.Core.Attributes;
  
  
  using Welririx.Core.Finalizer;
  
  
  using Welririx.Core.Data;
  
  
  using Welririx.Core.Exceptions;
  
  
  using Welririx.Core.Business;
  
  
  using Welririx.Core.Common;
  
  using Welririx.Logging;
  
  [Serializable()]
  public class SystemInformation : SystemInformationBase, ISystemInformation {
    
    /// <summary>
    /// Each operation has its own savepoint name, and the begin, commit and rollback calls for one
    /// operation must all pass that same name.
    /// </summary>
    private const string AddSavePoint = "A_126323533635207_11";
    
    private const string DeleteSavePoint = "D_126323533635207_11";
    
    private const string UpdateSavePoint = "U_126323533635207_11";
    
    public SystemInformation() 
        : base() {
    }
    
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2236:CallBaseClassMethodsOnISerializableTypes")]
    public SystemInformation(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : 
            base(info, context) {
    }
    
    public override Result Add() {
      Result res = Result.Success;
      res = this.BeginTransaction(SystemInformation.AddSavePoint);
      // If the transaction cannot begin, AddInternal never runs and the begin failure is returned
      // unchanged.
      if (res.IsSuccess) {
        try {
          res = this.AddInternal();
          if (res.IsSuccess) {
            res = this.CommitTransaction(SystemInformation.AddSavePoint);
          }
          else {
            // Adding the rollback result keeps the original AddInternal failure in res alongside
            // any rollback failure.
            res = res.Add(this.RollBackTransaction(SystemInformation.AddSavePoint));
          }
        }
        catch (Exception ex) {
          res = res.Add(this.RollBackTransaction(SystemInformation.AddSavePoint));
          // An exception from AddInternal or the commit becomes an error result here instead of
          // propagating to the caller.
          res = res.Add(new Result(2031, ResultSeverity.Error, ex));
        }
      }
      return res;
    }
    
    public override Result Delete() {
      Result res = Result.Success;
      res = this.BeginTransaction(SystemInformation.DeleteSavePoint);
      // Delete follows the same begin, run, commit-or-rollback pattern as Add, differing only in
      // savepoint name and error code.
      if (res.IsSuccess) {
        try {
          res = this.DeleteInternal();
          if (res.IsSuccess) {
            res = this.CommitTransaction(SystemInformation.DeleteSavePoint);
          }
          else {
            res = res.Add(this.RollBackTransaction(SystemInformation.DeleteSavePoint));
          }
        }
        catch (Exception ex) {
          res = res.Add(this.RollBackTransaction(SystemInformation.DeleteSavePoint));
          res = res.Add(new Result(2033, ResultSeverity.Error, ex));
        }
      }
      return res;
    }
    
    public override Result Update() {
      Result res = Result.Success;
      res = this.BeginTransaction(SystemInformation.UpdateSavePoint);
      if (res.IsSuccess) {
        try {
          // Same pattern again, with UpdateInternal and its own savepoint name and error code.
          res = this.UpdateInternal();
          if (res.IsSuccess) {
            res = this.CommitTransaction(SystemInformation.UpdateSavePoint);
          }
          else {
            res = res.Add(this.RollBackTransaction(SystemInformation.UpdateSavePoint));
          }
        }
        catch (Exception ex) {
          res = res.Add(this.RollBackTransaction(SystemInformation.UpdateSavePoint));
          res = res.Add(new Result(2032, ResultSeverity.Error, ex));
        }
      }
      return res;
    }
  }
}
