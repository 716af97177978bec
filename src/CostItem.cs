/*
 * Implements the business operations on a cost item: add, update and delete wrappers around the
 * base class's internal routines, plus paired operations that keep a projected cost item and a
 * timeline cost item of the same group and name in step. Most write operations open a named
 * transaction, accumulate a Result across their steps, and commit only when that result is a
 * success, rolling back otherwise. Yearly costs live in child year items, which can be filled with
 * recurring escalating amounts, trimmed and extended to a new year range, or copied from another
 * cost item. LoadCost and ValidateProjectedCostItem build filter collections to find sibling items
 * by group, type and name.
 */
using System;
using Welririx.Core;
using Welririx.Core.Data;
using Welririx.Core.Configuration;
using Welririx.Core.Business;
using System.Linq.Expressions;

namespace Welririx.AssetManagement.LCA
{
    [Serializable()]
    public class CostItem : CostItemBase, ICostItem
    {
        /// <summary>
        /// Each wrapper passes the same name to BeginTransaction, CommitTransaction and
        /// RollBackTransaction, so it always closes the savepoint it opened.
        /// </summary>
        private const string AddSavePoint = "A_597141071209831_11";
        private const string UpdateSavePoint = "U_597141071209831_11";
        private const string DeleteSavePoint = "D_597141071209831_11";
        #region Constructors
        /// <summary>
        /// Components the default constructor
        /// </summary>
        public CostItem()
            : base() { }

        /// <summary>
        /// Initializes a new instance of the <see cref="CostItem"/> class.
        /// </summary>
        /// <param name="info">The info.</param>
        /// <param name="context">The context.</param>
        public CostItem(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context) { }

        #endregion
        #region public methods
        /// <summary>
        /// Adds this instance.
        /// </summary>
        /// <returns></returns>
        public override Result Add()
        {
            Result res = Result.Success;
            // If the transaction cannot be started, that result is returned as is and AddInternal
            // is never run.
            res = BeginTransaction(AddSavePoint);
            if (res.IsSuccess)
            {
                try
                {
                    res = AddInternal();
                    if (res.IsSuccess)
                    {
                        res = CommitTransaction(AddSavePoint);
                    }
                    else
                    {
                        // The rollback result is merged into the failed result rather than
                        // replacing it, so the caller sees why the add failed and whether the
                        // rollback worked.
                        res = res.Add(RollBackTransaction(AddSavePoint));
                    }
                }
                // If an operation goes badly wrong during a add, roll it back and return a severe result.
                catch (Exception ex)
                {
                    res = res.Add(RollBackTransaction(AddSavePoint));
                    // res may still hold an earlier success at this point; the fatal result is
                    // appended after the rollback, so the returned result carries both.
                    res = res.Add(new Result((long)StatusCodes.Add_Fatal, ResultSeverity.SevereError, ex));
                }
            }
            return res;
        }

        /// <summary>
        /// Deletes this instance.
        /// </summary>
        public override Result Delete()
        {
 			   Result res = Result.Success;
            // Same shape as Add: a failed begin returns early, a failed DeleteInternal rolls back,
            // and an exception adds a Delete_Fatal result after rolling back.
            res = BeginTransaction(DeleteSavePoint);
            if (res.IsSuccess)
            {
                try
                {
                    res = DeleteInternal();
                    if (res.IsSuccess)
                    {
                        res = CommitTransaction(DeleteSavePoint);
                    }
                    else
                    {
                        res = res.Add(RollBackTransaction(DeleteSavePoint));
                    }
                }
                // If an operation goes badly wrong during a delete, roll it back and return a severe result.
                catch (Exception ex)
                {
                    res = res.Add(RollBackTransaction(DeleteSavePoint));
                    res = res.Add(new Result((long)StatusCodes.Delete_Fatal, ResultSeverity.SevereError, ex));
                }
            }
            
            return res;            
        }
        /// <summary>
        /// Update this instance.
        /// </summary>
        public override Result Update()
        {
			   Result res = Result.Success;
            // Same shape as Add, with UpdateInternal and Update_Fatal.
            res = BeginTransaction(UpdateSavePoint);
            if (res.IsSuccess)
            {
                try
                {
                    res = UpdateInternal();
                    if (res.IsSuccess)
                    {
                        res = CommitTransaction(UpdateSavePoint);
                    }
                    else
                    {
                        res = res.Add(RollBackTransaction(UpdateSavePoint));
                    }
                }
                // If an operation goes badly wrong during an update, roll it back and return a severe result.
                catch (Exception ex)
                {
                    res = res.Add(RollBackTransaction(UpdateSavePoint));
                    res = res.Add(new Result((long)StatusCodes.Update_Fatal, ResultSeverity.SevereError, ex));
                }
            }
            
            return res;  
        }
        /// <summary>
        /// Updates the projected cost item.
        /// </summary>
        /// <returns></returns>
        public Result UpdateProjectedCostItem()
        {
            Result res = Result.Success;
            // Validation runs before any transaction is opened, so a failing check leaves the
            // database untouched.
            res += ValidateProjectedCostItem();
            if (res.IsSuccess)
            {
                res = BeginTransaction("updateProjCost");
                if (res.IsSuccess)
                {
                    // The timeline counterpart only needs changing when the name or order changed,
                    // since those are the fields copied onto it below.
                    if (UnderlyingDataStore.IsDirty("NAME")
                        || UnderlyingDataStore.IsDirty("ORDERNO"))
                    {
                        ICostItem ci =
                            Welririx.Core.ServerApplication.NewComponent<ICostItem>();
                        ICostItem ciOriginal =
                           Welririx.Core.ServerApplication.NewComponent<ICostItem>();
                        // The stored copy is reloaded because the timeline item has to be found by
                        // the name it had before this edit.
                        ciOriginal.CostItemKey = this.CostItemKey;
                        res += ciOriginal.LoadByKey();
                        // If the original or its timeline counterpart is not found, the rename
                        // block is skipped.
                        if (res.IsSuccess && !res.IsNoDataFound)
                        {
                            res += ci.LoadCost(this.CostGroup.CostGroupKey,CostItemType.Timeline, ciOriginal.Name);
                            if (res.IsSuccess && !res.IsNoDataFound)
                            {
                                ci.Name = this.Name;
                                ci.Order = this.Order;
                                res += ci.Update();
                            }
                        }
                    }
                    if (res.IsSuccess)
                    {
                        // This Update opens its own savepoint inside the outer transaction, so a
                        // failure here rolls back the timeline update too.
                        res += this.Update();
                    }
                    if (res.IsSuccess)
                    {
                        res += CommitTransaction("updateProjCost");
                    }
                    else
                    {
                        res += RollBackTransaction("updateProjCost");
                    }
                }
            }
            return res;
        }
        /// <summary>
        /// Adds the projected cost item.
        /// </summary>
        /// <returns></returns>
        public Result AddProjectedCostItem()
        {
            Result res = Result.Success;
            // The type is forced to Projected before validating, so the type check in
            // ValidateProjectedCostItem passes for a new item.
            this.CostItemType = CostItemType.Projected;
            res += this.ValidateProjectedCostItem();
            if (res.IsSuccess)
            {
                ICostItem ci =
                    Welririx.Core.ServerApplication.NewComponent<ICostItem>();
                ci.CostGroup.CostGroupKey = this.CostGroup.CostGroupKey;
                ci.CostItemType = CostItemType.Timeline;
                ci.Name = this.Name;
                ci.Order = this.Order;
                // The timeline item gets one year child for each projected year, all at zero cost,
                // so both items cover the same years.
                foreach (ICostYearItem cyi in this.YearlyCosts)
                {
                    ICostYearItem timelineYear =
                        (ICostYearItem)ci.YearlyCosts.NewChild();
                    timelineYear.Year = cyi.Year;
                    timelineYear.Cost = 0;
                }
                // Both items are flagged to process their child collections when Add runs, which
                // the year children built above rely on.
                ci.ProcessCollectionsRecursively = true;
                this.ProcessCollectionsRecursively = true;
                res = BeginTransaction("AddCostItem");
                if (res.IsSuccess)
                {
                    // The timeline item is added first; if it fails, the projected item is not
                    // added and the whole transaction is rolled back.
                    res += ci.Add();
                    if (res.IsSuccess)
                    {
                        res += this.Add();
                    }
                    if (res.IsSuccess)
                    {
                        res += CommitTransaction("AddCostItem");
                    }
                    else
                    {
                        res += RollBackTransaction("AddCostItem");
                    }
                }
            }
            return res;
        }

        /// <summary>
        /// Deletes the projected cost item.
        /// </summary>
        /// <returns></returns>
        public Result DeleteProjectedCostItem()
        {
            Result res = Result.Success;
            // Only projected items are handled; for any other type the method returns Success
            // without deleting anything.
            if (this.CostItemType == CostItemType.Projected)
            {
                ICostItem ci =
                    Welririx.Core.ServerApplication.NewComponent<ICostItem>();
                // The counterpart is matched by group, Timeline type and the current name, the
                // same keys AddProjectedCostItem gives it.
                res += ci.LoadCost(this.CostGroup.CostGroupKey, CostItemType.Timeline, this.Name);
                if (res.IsSuccess)
                {
                    res += BeginTransaction("DeleteCostItem");
                    if (res.IsSuccess)
                    {
                        // Both deletes run inside the outer transaction, so if deleting this item
                        // fails the timeline deletion is rolled back as well.
                        res = ci.Delete();
                        if (res.IsSuccess)
                        {
                            res = this.Delete();
                        }
                        if (res.IsSuccess)
                        {
                            res += CommitTransaction("DeleteCostItem");
                        }
                        else
                        {
                            res += RollBackTransaction("DeleteCostItem");
                        }
                    }
                }
            }
            return res;
        }

        /// <summary>
        /// Loads the cost item of the given group, type and name.
        /// </summary>
        /// <param name="costGroupKey">Unique identifier for a CostGroup</param>
        /// <param name="costType">Type of Cost. Timeline or Projected Cost</param>
        /// <param name="costName">Cost Item Name</param>
        /// <returns></returns>
        public Result LoadCost(int costGroupKey, CostItemType costType, string costName)
        {
            Result res = Result.Success;
            DBOperativeCollection dboc = new DBOperativeCollection();
            string moniker = "AssetManagement.LCA";
            // Filters are combined, so a match must belong to the group, have the given name and,
            // when applied, the given type.
            dboc.Add<ICostItem>(i => i.CostGroup.CostGroupKey == costGroupKey);
            dboc.Add(new IDOperativeByCommonID(moniker, "CostItem.Name",
                                          ComparisonOperator.Equal, costName));
            EnumerationUtil eu = ServerApplication.EnumerationsConfig.GetEnumerationUtil(typeof(CostItemType));
            // The type filter is only added when the enumeration's underlying value is an int;
            // otherwise the load matches on group and name alone.
            object value = eu.GetUnderlyingValue(costType, false);
            if (value is int)
                dboc.Add<ICostItem>(i => i.CostItemType == costType);
            res += Load(dboc);
            return res;
        }

        /// <summary>
        /// Validates the projected cost item.
        /// </summary>
        /// <returns></returns>
        public Result ValidateProjectedCostItem()
        {
            Result res = Result.Success;
            // Each failing check replaces res instead of adding to it, so when both the type and
            // the group check fail only the group error is returned.
            if (this.CostItemType != CostItemType.Projected)
            {
                string sMsg = "";
                this.LoadLocalString(ref sMsg, "NotProjectedCost");
                res = new Result(59714107120983999L,
                                            ResultSeverity.SevereError, sMsg);
            }
            // Group keys below 2 are rejected as missing.
            if (this.CostGroup.CostGroupKey < 2)
            {
                string sMsg = "";
                this.LoadLocalString(ref sMsg, "NoCostGroup");
                res = new Result(597141071209833L,
                                            ResultSeverity.SevereError, sMsg);
            }
            
            // The duplicate-name search only runs when both earlier checks passed.
            if (res.IsSuccess)
            {
                ICostItem ci =
                    Welririx.Core.ServerApplication.NewComponent<ICostItem>();
                DBOperativeCollection dboc = new DBOperativeCollection();
                dboc.Add<ICostItem>(i => i.CostItemType == CostItemType.Projected);
                dboc.Add<ICostItem>(i => i.CostGroup.CostGroupKey == this.CostGroup.CostGroupKey);
                dboc.Add<ICostItem>(i => i.Name == this.Name);
                // Excluding this item's own key lets an existing projected item be revalidated on
                // update without matching itself.
                dboc.Add<ICostItem>(i => i.CostItemKey != this.CostItemKey);
                res += ci.Load(dboc);
                // Finding any other projected item with the same group and name is treated as a
                // duplicate.
                if(res.IsSuccess && !res.IsNoDataFound)
                {
                    string sMsg = "";
                    this.LoadLocalString(ref sMsg, "NameAlreadyExists");
                    res = new Result(59714107120983998L,
                                            ResultSeverity.SevereError, sMsg);
                }
            }
            return res;
        }

        /// <summary>
        /// Adds the recurring costs.
        /// </summary>
        /// <param name="amount">The amount.</param>
        /// <param name="startYear">The start year.</param>
        /// <param name="numYears">The num years.</param>
        /// <param name="period">The period.</param>
        /// <param name="costIncreasePerYear">The cost increase per year.</param>
        /// <returns></returns>
        public Result AddRecurringCosts(decimal amount, int startYear, int numYears, int period, decimal costIncreasePerYear)
        {
            Result res = Welririx.Core.Result.Success;
            // A period of zero or less returns Success without changing anything; it also keeps
            // the loop below from never advancing.
            if (period > 0)
            {               
                // endYear is exclusive. For startYear 1, numYears 6 and period 2 the loop visits
                // years 1, 3 and 5 with diff 0, 2 and 4.
                int endYear = startYear + numYears;
                decimal cost;
                int count = startYear;

                res += BeginTransaction("AddRecurringCosts");
                if (res.IsSuccess)
                {                     
                    for (; count < endYear; count = count + period)
                    {
                        int diff = count - startYear;                        
                        // diff is the number of years since startYear, so the first visited year
                        // is passed diff 0.
                        cost = LCAUtil.CalculateFutureCost(diff, amount, costIncreasePerYear);
                        // Only year items that already exist are updated; years without a stored
                        // item are skipped by LoadAndSetCost.
                        res += LoadAndSetCost(count, cost);
                    }
                    if (res.IsSuccess)
                        res += CommitTransaction("AddRecurringCosts");
                    else
                        res += RollBackTransaction("AddRecurringCosts");
                }
            }
            return res;
        }
        /// <summary>
        /// Loads the and set cost.
        /// </summary>
        /// <param name="year">The year.</param>
        /// <param name="cost">The cost.</param>
        /// <returns></returns>
        public Result LoadAndSetCost(int year, decimal cost)
        {
            Result res = Result.Success;
            DBOperativeCollection doc = new DBOperativeCollection();

            string moniker = "AssetManagement.LCA";
            // The year item is found by this item's key and the requested year.
            doc.Add(new IDOperativeByCommonID(moniker, "CostYearItem.CostItem.CostItemKey", ComparisonOperator.Equal, this.CostItemKey));
            doc.Add(new IDOperativeByCommonID(moniker, "CostYearItem.Year", ComparisonOperator.Equal, year));
            
            ICostYearItem costYear = ServerApplication.NewComponent<ICostYearItem>();
            res += costYear.Load(doc);
            // When no year item matches, nothing is updated and the load result is returned.
            if (res.IsSuccess && !res.IsNoDataFound)
            {
                costYear.Cost = cost;
                res += costYear.Update();
            }
            return res;
        }

        #region GENERATED CODE
    /// <summary>
    /// Synchronizes the cost item.
    /// </summary>
    /// <param name="newStartYear">The new start year.</param>
    /// <param name="newEndYear">The new end year.</param>
    /// <param name="oldStartYear">The old start year.</param>
    /// <param name="oldEndYear">The old end year.</param>
    /// <returns></returns>
      public  Result SyncronizeCostItem(int  newStartYear,int  newEndYear,int  oldStartYear,int  oldEndYear )
      { 
         Result  res = Result.Success;
        // These starting values are replaced by the old range before use once the transaction has
        // started.
        int startYear = int.MaxValue;
         int endYear = 0;
DBOperativeCollection  doc = new DBOperativeCollection();
      
		string moniker = "AssetManagement.LCA";
DBOperativeCollection nestedDoc = new DBOperativeCollection();
// The two year tests are joined with Or and then combined with the key filter, selecting this
// item's years below newStartYear or above newEndYear.
nestedDoc.Add(new IDOperativeByCommonID(moniker, "CostYearItem.Year",ComparisonOperator.LessThan, newStartYear));
nestedDoc.Add(new IDOperativeByCommonID(moniker, "CostYearItem.Year",ComparisonOperator.GreaterThan, newEndYear));
doc.Add(new IDOperativeByCommonID(moniker, "CostYearItem.CostItem.CostItemKey",ComparisonOperator.Equal, CostItemKey));
doc.Add(new IDOpNestCollection(nestedDoc,Concatinator.Or, Concatinator.And));
         ICostYearItemCollection  costItemYearColl = (ICostYearItemCollection)ServerApplication.NewComponent("Welririx.AssetManagement.LCA.CostYearItemCollection", UserInfo);
		   res += this.BeginTransaction("UpdateYearlyCosts");
        if(res.IsSuccess)
        {
            startYear = oldStartYear;
            endYear = oldEndYear;
                // Year items outside the new range are loaded and deleted one by one; delete
                // failures are accumulated and cause a rollback at the end.
                res = costItemYearColl.Load(doc);
  				    if(res.IsSuccess && !res.IsNoDataFound)
                {
                    foreach (ICostYearItem c in costItemYearColl)
                    {
                        res += c.Delete();                        
                    }
                }                    

                // One component is reused for every insert and cleared before each, so no field
                // carries over from the previous year.
                ICostYearItem tempSaveItem = ServerApplication.NewComponent<ICostYearItem>();               

                // Create a save all items between the old end date and new end date
                if (startYear > newEndYear) startYear = newEndYear + 1;
                // Adds years from newStartYear up to startYear - 1 and leaves newStartYear equal
                // to startYear. For new 5..15 and old 8..12 it adds 5, 6 and 7.
                while (newStartYear < startYear)
                {
                    res += tempSaveItem.Clear();
                    tempSaveItem.CostItem.CostItemKey = this.CostItemKey;
                    tempSaveItem.Cost = 0;
                    tempSaveItem.Year = newStartYear;
                    res += tempSaveItem.Add();
                    newStartYear++;
                }
               
                // Create a copy of new items using the new year for every new year after the old end date            
                if (endYear < newStartYear) endYear = newStartYear - 1;
                // Adds the years after endYear up to newEndYear; in the same example it adds 13,
                // 14 and 15. For new 20..22 and old 8..12 the first loop adds nothing, endYear is
                // raised to 19, and 20, 21 and 22 are added.
                while (newEndYear > endYear)
                {
                    endYear++;
                    res += tempSaveItem.Clear();
                    tempSaveItem.CostItem.CostItemKey = this.CostItemKey;
                    tempSaveItem.Cost = 0;
                    tempSaveItem.Year = endYear;
                    res += tempSaveItem.Add();  
                }

            }
         // The commit or rollback also runs when BeginTransaction itself failed, against the name
         // it tried to open.
         if(res.IsSuccess)
         {
             res += this.CommitTransaction("UpdateYearlyCosts");
         }
         else
         {
             res += this.RollBackTransaction("UpdateYearlyCosts");
         }
            return res;
        }

       /// <summary>
       /// Clones the cost item from.
       /// </summary>
       /// <param name="originalCostItem">The original cost item.</param>
       /// <returns></returns>
      public  Result CloneCostItemFrom(ICostItem  originalCostItem)
      { 
         Result  res = Result.Success;
		   // The item's own fields are copied first, then each year child is copied onto a new
		   // child of this item.
		   res += CopyFrom(originalCostItem, false, false, true);
        foreach (ICostYearItem  originalChild in originalCostItem.YearlyCosts)
        { 
				ICostYearItem  child =  (ICostYearItem )this.YearlyCosts.NewChild();
				res += child.CopyFrom(originalChild, false, false, true);
            // Years copied from a timeline item are reset to zero cost, while costs copied from
            // other types are kept.
            if(originalCostItem.CostItemType == CostItemType.Timeline)
            {
                child.Cost = 0;
            }
         }
// Nothing is saved here and no transaction is opened; the flag only prepares the new children to
// be processed when this item is later saved.
this.ProcessCollectionsRecursively = true;
return res;
}
     #endregion 
		#endregion
    }
}
