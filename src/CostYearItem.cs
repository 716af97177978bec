#region Using directives

using System;
using System.Xml.Serialization;
using System.CodeDom.Compiler;
using System.Runtime.Serialization;

using Welririx.Core;
using Welririx.Core.Business;
using Welririx.Core.Attributes;
using Welririx.Core.Data;

using Welririx.AssetManagement.LCA;

#endregion

namespace Welririx.AssetManagement.LCA {
	/// <summary>
	/// CostYearItem
	/// </summary>
	[Serializable]
	public class CostYearItem : CostYearItemBase, ICostYearItem {
		/// <summary>
		/// Parameterless constructor; the base sets the table name, the COSTYEARITEMKEY key column
		/// and the CostItem parent link, then default values.
		/// </summary>
		public CostYearItem() : base() {}	
		/// <summary>
		/// Deserialization constructor; the base repeats the same table, key and parent-link setup,
		/// because deserialization does not run the parameterless constructor.
		/// </summary>
		public CostYearItem(SerializationInfo info, StreamingContext context) : base(info, context) {}
		#region Add, Update and Delete methods.
		/// <summary>
		/// Savepoint name used when transaction begins for the Add method.
		/// </summary>
		private const string AddSavePoint = "A_597146032252740_11";
		/// <summary>
		/// Adds this component to its persistent storage.
		/// </summary>
		/// <returns>status of this operation</returns>
		public override Result Add() {
			Result result = Result.Success;
			// If BeginTransaction fails, nothing is attempted and its failure result is returned
			// as is.
			result = BeginTransaction(AddSavePoint);
			if (result.IsSuccess) {
				try {
					result = AddInternal();
					if (result.IsSuccess) {
						result = CommitTransaction(AddSavePoint);
					}
					else {
						// A failed AddInternal is rolled back to the savepoint, and the rollback
						// status is appended so the caller sees both outcomes.
						result = result.Add(RollBackTransaction(AddSavePoint));
					}
				}
				catch (Exception ex) {
					// An exception also rolls back to the savepoint, and is then recorded as an
					// Add_Fatal error instead of being rethrown.
					result = result.Add(RollBackTransaction(AddSavePoint));
					result = result.Add(new Result((long) StatusCodes.Add_Fatal, ResultSeverity.Error, ex));
				}
			}
			return result;
		}
		
		/// <summary>
		/// Savepoint name used when transaction begins for the Delete method.
		/// </summary>
		private const string DeleteSavePoint = "D_597146032252740_11";
		/// <summary>
		/// Deletes this component from its persistent storage.
		/// </summary>
		/// <returns>status of this operation</returns>
		public override Result Delete() {
			Result result = Result.Success;
			result = BeginTransaction(DeleteSavePoint);
			if (result.IsSuccess) {
				try {
					result = DeleteInternal();
					if (result.IsSuccess) {
						result = CommitTransaction(DeleteSavePoint);
					}
					else {
						// Delete follows the same savepoint pattern as Add: commit only on
						// success, otherwise roll back and merge results.
						result = result.Add(RollBackTransaction(DeleteSavePoint));
					}
				}
				catch (Exception ex) {
					result = result.Add(RollBackTransaction(DeleteSavePoint));
					result = result.Add(new Result((long) StatusCodes.Delete_Fatal, ResultSeverity.Error, ex));
				}
			}
			return result;
		}
		
		/// <summary>
		/// Savepoint name used when transaction begins for the Update method.
		/// </summary>
		private const string UpdateSavePoint = "U_597146032252740_11";
		/// <summary>
		/// Updates this component in its persistent storage.
		/// </summary>
		/// <returns>status of this operation</returns>
		public override Result Update() {
			Result result = Result.Success;
			result = BeginTransaction(UpdateSavePoint);
			if (result.IsSuccess) {
				try {
					result = UpdateInternal();
					if (result.IsSuccess) {
						result = CommitTransaction(UpdateSavePoint);
					}
					else {
						// Update rolls back on failure or exception, like Add and Delete.
						result = result.Add(RollBackTransaction(UpdateSavePoint));
					}
				}
				catch (Exception ex) {
					result = result.Add(RollBackTransaction(UpdateSavePoint));
					result = result.Add(new Result((long) StatusCodes.Update_Fatal, ResultSeverity.Error, ex));
				}
			}
			return result;
		}
		#endregion
	}
}
