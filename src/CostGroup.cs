/*
 * Wraps the base add, update and delete of a cost group in named savepoint transactions and adds
 * the group's own rules around them. Add and Update first check that no other group in the same
 * scenario has this group's name. Delete closes the gap in the ordering by moving later groups in
 * the scenario up by one. The remaining methods pass year-range changes down to the group's cost
 * items, clone a group together with its items, and total the items' per-year costs with SQL.
 * Every step reports through Result values that are combined with += or Add.
 */
using System;
using Welririx.Core;
using Welririx.Core.Configuration;
using Welririx.Core.Data;
using Welririx.AssetManagement.LCA;

namespace Welririx.AssetManagement.LCA
{
	/// <summary>
	/// Type safe strongly typed component business facade. Business logic and validation level customisation can be implemented in this class.
	/// </summary>
	[Serializable()]
	public class CostGroup : CostGroupBase, ICostGroup
	{
	  #region Fields
        /// <summary>
        /// Each operation passes the same savepoint name to BeginTransaction and then to its
        /// CommitTransaction or RollBackTransaction, so these names must stay paired within each
        /// method.
        /// </summary>
        private const string AddSavePoint = "A_597144051802971_11";
        private const string DeleteSavePoint = "D_597144051802971_11";
        private const string UpdateSavePoint = "U_597144051802971_11";
	  #endregion

		#region Constructor
		/// <summary>
		/// Constructor.
		/// </summary>
		public CostGroup() : base()
		{
		}
		/// <summary>
		/// Constructor for Serializable components.
		/// </summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
		public CostGroup (System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
		  {
		    // do nothing
		  }
		#endregion

		#region Component Services - Add, Update, Delete

		/// <summary>
		/// Performs a primary key based Add.
		/// </summary>
        public override Result Add()
        {
            Result result = Result.Success;
            // Validation runs before any transaction is opened, so a duplicate name returns an
            // error without touching the database.
            result += ValidateCostGroup();

            if (result.IsSuccess)
            {
                result += BeginTransaction(AddSavePoint);
                if (result.IsSuccess)
                {
                    try
                    {
                        // Plain assignment means only AddInternal's outcome decides whether to
                        // commit; earlier non-error entries from validation are not carried
                        // forward.
                        result = AddInternal();
                        if (result.IsSuccess)
                        {
        	                result = CommitTransaction(AddSavePoint);
                        }
                        else
                        {
                            // The rollback result is appended to the failure, so the caller sees
                            // why the add failed and how the rollback went.
                            result = result.Add(RollBackTransaction(AddSavePoint));
                        }
                    }
                    catch (Exception x)
                    {
                        result = result.Add(RollBackTransaction(AddSavePoint));
                        // The exception is kept inside an Add_Fatal error result rather than
                        // thrown, after the savepoint has been rolled back.
                        result = result.Add(new Result((long)StatusCodes.Add_Fatal, ResultSeverity.Error, x));
                    }
                }
            }
            return result;
      }

		/// <summary>
		/// Performs a primary key based Delete.
		/// </summary>
        public override Result Delete()
        {
            Result result = Result.Success;

            result = BeginTransaction(DeleteSavePoint);
            if (result.IsSuccess)
            {
                try
                {
                    // The scenario key and position are read before DeleteInternal runs, so the
                    // renumbering below uses the deleted row's values.
                    int scenarioKey = Scenario.ScenarioKey;
                    int deletedOrder = this.Order;

                    result = DeleteInternal();
                    if (result.IsSuccess)
                    {
                        DBOperativeCollection operativeCollection = new DBOperativeCollection();
                        ICostGroupCollection coll = (ICostGroupCollection)ServerApplication.NewComponent("Welririx.AssetManagement.LCA.CostGroupCollection", UserInfo);
                        // Selects the groups in the same scenario that come after the deleted one.
                        // For example, with orders 1 to 4, deleting order 2 moves groups 3 and 4
                        // to 2 and 3.
                        operativeCollection.Add<ICostGroup>(x => x.Scenario.ScenarioKey == scenarioKey);
                        operativeCollection.Add<ICostGroup>(x => x.Order > deletedOrder);
                        result = coll.Load(operativeCollection);
                        // NoDataFound occurs when the deleted group was last in its scenario, and
                        // then nothing is renumbered.
                        if (result.IsSuccess && !result.IsNoDataFound)
                        {
                            foreach (ICostGroup costGroup in coll)
                            {
                                costGroup.Order -= 1;
                                // Each Update call runs its own name check and savepoint inside
                                // the delete's transaction, and every error is added to the
                                // running result.
                                result += costGroup.Update();
                            }
                        }
                        // If any renumbering fails, the whole delete is rolled back, including the
                        // removed row.
                        if (result.IsSuccess)
                        {
        	                result = CommitTransaction(DeleteSavePoint);
                        }
                        else
                        {
                            result += RollBackTransaction(DeleteSavePoint);
                        }
                    }
                    else
                    {
                        result = result.Add(RollBackTransaction(DeleteSavePoint));
                    }
                }
                catch (Exception x)
                {
                    result = result.Add(RollBackTransaction(DeleteSavePoint));
                    result = result.Add(new Result((long)StatusCodes.Delete_Fatal, ResultSeverity.Error, x));
                }
            }
            return result;
      }

		/// <summary>
		/// Performs a primary key based Update.
		/// </summary>
        public override Result Update()
    	{
            Result result = Result.Success;
            // Uses the same rule as Add. Because the check excludes this group's own key, saving a
            // group without renaming it passes.
            result += ValidateCostGroup();

            if (result.IsSuccess)
            {
                result = BeginTransaction(UpdateSavePoint);
                if (result.IsSuccess)
                {
                    try
                    {
                        result = UpdateInternal();
                        if (result.IsSuccess)
                        {
        	                result = CommitTransaction(UpdateSavePoint);
                        }
                        else
                        {
                            result = result.Add(RollBackTransaction(UpdateSavePoint));
                        }
                    }
                    catch (Exception x)
                    {
                        result = result.Add(RollBackTransaction(UpdateSavePoint));
                        result = result.Add(new Result((long)StatusCodes.Update_Fatal, ResultSeverity.Error, x));
                    }
                }
            }
            return result;
      }
        #endregion

        #region Utility functions

		  /// <summary>
		  /// Passes the new and old year ranges to each cost item inside a single transaction, so a
		  /// failure in any item rolls back the changes to every item.
		  /// </summary>
		  public Result SyncronizeCostGroups(int newStartYear, int newEndYear, int oldStartYear, int oldEndYear)
		  {
			  Result result = Result.Success;

			  result += BeginTransaction("UpdateItemCosts");
			  if (result.IsSuccess)
			  {
				  try
				  {
					  foreach (ICostItem costItem in CostItems)
					  {
						  result += costItem.SyncronizeCostItem(newStartYear, newEndYear, oldStartYear, oldEndYear);
					  }
				  }
				  catch (Exception x)
				  {
					  // The error added here makes the result unsuccessful, so the exception case
					  // also reaches the rollback branch below.
					  result = result.Add(new Result((long)StatusCodes.Update_Fatal, ResultSeverity.Error, x));
				  }

				  if (result.IsSuccess)
				  {
					  result += CommitTransaction("UpdateItemCosts");
				  }
				  else
				  {
					  result += RollBackTransaction("UpdateItemCosts");
				  }
			  }
			  return result;
		  }

		  /// <summary>
		  /// Clone this Cost Group to a new Cost Group in the database - including all of the Cost Items associated with it
		  /// </summary>
		  /// <param name="originalCostGroup">The Cost Group to clone</param>
		  public Result CloneCostGroupFrom(ICostGroup originalCostGroup)
		  {
			  Result result = Result.Success;

			  // Copies the group's own values from the original. Cost items are not copied here;
			  // they are recreated one by one in the loop below.
			  result += CopyFrom(originalCostGroup, false, false, true);

			  foreach (ICostItem originalCostItem in originalCostGroup.CostItems)
			  {
				  // NewChild creates the item within this group's CostItems collection, and the
				  // new item then copies its data from the matching original item.
				  ICostItem newCostItem = (ICostItem) CostItems.NewChild();
				  result += newCostItem.CloneCostItemFrom(originalCostItem);
			  }

			  ProcessCollectionsRecursively = true;
			  return result;
		  }

		  /// <summary>
		  /// Get the summary of Cost Items grouped by cost year
		  /// </summary>
		  /// <param name="totalCosts">Returned sum of Costs for each cost year grouped by Cost Type</param>
		  /// <param name="costType">Cost Type to group</param>
		  public Result GetCostSummary(out System.Data.DataSet totalCosts, CostItemType costType, bool groupByCostYear)
		  {
			  Result result = Result.Success;

			  DBParameterCollection dbParameters = new DBParameterCollection();
			  EnumerationUtil enumUtil = ServerApplication.EnumerationsConfig.GetEnumerationUtil(typeof(CostItemType));
			  // The enum is turned into its configured underlying value and then into an int, so
			  // the query compares against the stored type code rather than the enum name.
			  object costTypeUnderlying = enumUtil.GetUnderlyingValue(costType, false);
			  dbParameters.Add(new DBParameter("@costGroupKey", CostGroupKey));
			  dbParameters.Add(new DBParameter("@costType", Converter.CastToInt(costTypeUnderlying)));

			  // Without grouping, the query returns a single total for all year rows of this
			  // group's items of the given type. With grouping, it returns one row per ITEMYEAR in
			  // ascending order. For example, year rows Y1=10, Y1=5 and Y2=7 give 22 ungrouped, or
			  // (15, Y1) and (7, Y2) grouped.
			  string sSQL = "SELECT SUM( costYear.TOTCST )";

			  if (groupByCostYear)
				  sSQL += ", costYear.ITEMYEAR";

			  sSQL += " FROM ASSETMANAGEMENT_LCA.COSTITEM costItm INNER JOIN";
			  sSQL += " ASSETMANAGEMENT_LCA.COSTYEARITEM costYear on costItm.COSTITEMKEY = costYear.COSTITEMKEY";
			  sSQL += " WHERE costItm.COSTGROUPKEY = @costGroupKey AND costItm.COSTITEMTYPE = @costType";

			  if (groupByCostYear)
			  {
				  sSQL += " GROUP BY costYear.ITEMYEAR";
				  sSQL += " ORDER BY costYear.ITEMYEAR asc";
			  }
			  // The key and the type are sent as parameters, and only fixed text is joined into
			  // the SQL string.
			  result += DataServices.ExecSQL(GetProvider(), sSQL, dbParameters, out totalCosts);

			  return result;
		  }

		  public Result ValidateCostGroup()
		  {
			  Result result = Result.Success;

			  // The name check runs only when the group has a scenario key above zero; otherwise
			  // it is skipped.
			  if (Scenario.ScenarioKey > 0)
			  {
				  ICostGroupCollection costGroupColl = (ICostGroupCollection)ServerApplication.NewComponent("Welririx.AssetManagement.LCA.CostGroupCollection", UserInfo);
				  DBOperativeCollection operativeColl = new DBOperativeCollection();
				  // A duplicate is a group in the same scenario with the same name but a different
				  // key.
				  operativeColl.Add<ICostGroup>(x => x.Scenario.ScenarioKey == this.Scenario.ScenarioKey);
				  operativeColl.Add<ICostGroup>(x => x.GroupName == this.GroupName);
				  operativeColl.Add<ICostGroup>(x => x.CostGroupKey != this.CostGroupKey);

				  result += costGroupColl.Load(operativeColl);
				  if (result.IsSuccess && !result.IsNoDataFound)
				  {
					  string message = "";
					  result += LoadLocalString(ref message, "DuplicateGroupName");
					  // Replaces the result with a single error carrying the localized
					  // DuplicateGroupName message, so the load and string-lookup results are
					  // dropped.
					  result = new Result(59714405180297999L, ResultSeverity.Error, message);
				  }
			  }
			  // If the duplicate query itself fails, that failure is returned here, and Add or
			  // Update stops before opening a transaction.
			  return result;
		  }


		  #endregion

	}
}
