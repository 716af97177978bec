using System;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;

using System.Xml.Serialization;
using Welririx.Core;
using Welririx.Core.Business;
using Welririx.Core.Data;

namespace Welririx.AssetManagement.LCA
{
	[Serializable()]
	public class CostItemTemplate : CostItemTemplateBase, ICostItemTemplate
	{
        /// <summary>
        /// Each operation uses its own savepoint name, so add, delete and update never share a
        /// savepoint within one transaction.
        /// </summary>
        private const string AddSavePoint = "A_597144289106770_11";

        private const string DeleteSavePoint = "D_597144289106770_11";

        private const string UpdateSavePoint = "U_597144289106770_11";

		#region Constructors/Destructors
		/// <summary>
		/// Constructor for the CostItemTemplate class.
		/// </summary>
		public CostItemTemplate() : base() 
		{ }

        /// <summary>
        /// This is the constructor that is used during deserialization.
        /// </summary>
        /// <param name="info">A serialization info structure.</param>
        /// <param name="context">A streaming context value.</param>
        public CostItemTemplate(
			SerializationInfo info,
			StreamingContext context
			) : base(info, context)
		{ }
		#endregion

		#region Methods
		/// <summary>
		/// Add the new entity.
        /// This code has been generated. Do not change.
		/// </summary>
		/// <returns>Result status object.</returns>
		public override Result Add()
		{
			Result result = Result.Success;
			// If the transaction cannot begin, the add is never attempted and no rollback is
			// issued; the begin failure is returned as is.
			result = BeginTransaction(AddSavePoint);
			if (result.IsSuccess)
			{
				try
				{
					// Commit only on success. On failure the rollback result is appended rather
					// than replacing the add result, so the caller still sees why the add failed.
					result = base.AddInternal();
					if (result.IsSuccess)
						result = CommitTransaction(AddSavePoint);
					else
						result = result.Add(RollBackTransaction(AddSavePoint));
				}
				catch (Exception ex)
				{
					// An exception from AddInternal is also rolled back, and code 2031 carries the
					// exception so it is reported instead of thrown.
					result = result.Add(RollBackTransaction(AddSavePoint));
					result = result.Add(new Result((long)StatusCodes.Add_Fatal, ResultSeverity.Error, ex));
				}
			}
			return result;
		}

		/// <summary>
		/// Delete the current entity.
        /// This code has been generated. Do not change.
		/// </summary>
		/// <returns>Result status object.</returns>
		public override Result Delete()
		{
			Result result = Result.Success;
			// Same pattern as Add: no delete and no rollback unless the savepoint was opened.
			result = BeginTransaction(DeleteSavePoint);
			if (result.IsSuccess)
			{
				try
				{
					result = base.DeleteInternal();
					if (result.IsSuccess)
						result = CommitTransaction(DeleteSavePoint);
					else
						result = result.Add(RollBackTransaction(DeleteSavePoint));
				}
				catch (Exception ex)
				{
					// Exceptions during delete are rolled back and reported with code 2033.
					result = result.Add(RollBackTransaction(DeleteSavePoint));
					result = result.Add(new Result((long)StatusCodes.Delete_Fatal, ResultSeverity.Error, ex));
				}
			}
			return result;
		}

		/// <summary>
		/// Update the current entity.
        /// This code has been generated. Do not change.
		/// </summary>
		/// <returns>Result status object.</returns>
		public override Result Update()
		{
			Result result = Result.Success;
			// Same pattern as Add: no update and no rollback unless the savepoint was opened.
			result = BeginTransaction(UpdateSavePoint);
			if (result.IsSuccess)
			{
				try
				{
					result = base.UpdateInternal();
					if (result.IsSuccess)
						result = CommitTransaction(UpdateSavePoint);
					else
						result = result.Add(RollBackTransaction(UpdateSavePoint));
				}
				catch (Exception ex)
				{
					// Exceptions during update are rolled back and reported with code 2032.
					result = result.Add(RollBackTransaction(UpdateSavePoint));
					result = result.Add(new Result((long)StatusCodes.Update_Fatal, ResultSeverity.Error, ex));
				}
			}
			return result;
		}
		/// <summary>
		/// Load component with data matching COSTITEMTEMPLATE_NAME and COSTITEMTEMPLATE_COSTGROUPTEMPLATEKEY
		/// </summary>
		/// <param name="name">Selects the record which matches the parameter input.</param>
		/// <param name="groupTemplateKey">GroupTemplateKey</param>
		/// <returns>Result status object</returns>
		public Result LoadByNameAndGroupKey(string name, int groupTemplateKey)
		{
			Result result = Result.Success;

			DBOperativeCollection DBOperatives = new DBOperativeCollection();
			// Both filters go into one collection, so only a record that matches the group key and
			// the item name is selected.
			DBOperatives.Add<ICostItemTemplate>(x => x.CostGroupTemplate.CostGroupTemplateKey == groupTemplateKey);
			DBOperatives.Add(new IDOperativeByCommonID("AssetManagement.LCA","CostItemTemplate.ItemName",ComparisonOperator.Equal,name));

			// The Load status is returned unchanged; this method adds no check of its own on the
			// result.
			result = Load(DBOperatives);
			return result;
		}
		#endregion
     }
}
