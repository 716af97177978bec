/*
 * Adds save, clone and validation behaviour to a life-cycle cost scenario on top of ScenarioBase.
 * Add and Update run ValidateScenario first, then wrap AddInternal or UpdateInternal in a named
 * savepoint. They commit on success and roll back on a failed result or an exception; Delete does
 * the same without validation. When StartYear or ScenarioYears changed, Update first passes the
 * old and new year spans to each cost group through SyncronizeCostGroups. Cloning copies the
 * scenario and its cost groups into a new component, then adds that component inside its own
 * savepoint.
 */
using System;
using System.Data;
using System.Runtime.Serialization;
using System.Security;

using System.Xml.Serialization;
using System.Xml.Schema;

using Welririx.Core;
using Welririx.Core.Data;
using Welririx.Core.Business;
using Welririx.Core.Attributes;




namespace Welririx.AssetManagement.LCA
{
	[Serializable]
	public class Scenario : ScenarioBase, IScenario
	{
		/// <summary>
		/// Savepoint names for Add, Delete and Update; each operation passes the same name to
		/// Begin, Commit and RollBackTransaction.
		/// </summary>
		private const string AddSavePoint = "A_597144246636116_11";
		private const string DeleteSavePoint = "D_597144246636116_11";
		private const string UpdateSavePoint = "U_597144246636116_11";

		/// <summary>
		/// Inclusive bounds checked by ValidateScenario: StartYear and NPVYear must lie in
		/// MinYear..MaxYear, and ScenarioYears in MinScenarioYears..MaxScenarioYears.
		/// </summary>
		private const int MinYear = 1;
		private const int MaxYear = 3000;
		private const int MinScenarioYears = 1;
		private const int MaxScenarioYears = 1000;

		#region General Methods

		/// <summary>
		/// Last year covered, inclusive: StartYear 2020 with ScenarioYears 10 gives 2020 + 10 - 1 =
		/// 2029. A negative result is clamped to 0.
		/// </summary>
		public int EndYear
        {
			get
			{
				int endYear = StartYear + ScenarioYears - 1;

				if (endYear < 0)
					endYear = 0;

				return endYear;
			}
        }

		#endregion

		#region Constructors/Finalizer

		public Scenario()
			: base()
		{ }

		public Scenario(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{ }
		#endregion

		#region Add/Update/Delete Methods

		/// <summary>
		/// If validation fails, the failures are returned and no transaction is opened. Otherwise
		/// the result is the commit's, or the failure combined with the rollback outcome.
		/// </summary>
		public override Result Add()
		{
            Result result = Result.Success;

            // Validate the Scenario
            result += ValidateScenario();

			// After we sense the component is validated, get ready for a transaction
			if (result.IsSuccess)
			{
				result = this.BeginTransaction(AddSavePoint);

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
							// result.Add keeps the AddInternal failure and appends the rollback's
							// own result, so both reach the caller.
							result = result.Add(this.RollBackTransaction(AddSavePoint));
						}
					}
					catch (Exception exc)
					{
						// An exception skips the commit; the rollback outcome and a critical
						// Add_Fatal result carrying the exception are appended.
						result = result.Add(this.RollBackTransaction(AddSavePoint));
						result = result.Add(new Result((long)StatusCodes.Add_Fatal, ResultSeverity.Critical, exc));
					}
				}
			}

			return result;
		}

		/// <summary>
		/// Unlike Add and Update, no validation runs before the savepoint is opened.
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
				catch (Exception exc)
				{
					result = result.Add(this.RollBackTransaction(DeleteSavePoint));
					result = result.Add(new Result((long)StatusCodes.Delete_Fatal, ResultSeverity.Critical, exc));
				}
			}

			return result;
		}

		public override Result Update()
		{
            Result result = Result.Success;

            // Validate Scenario
            result += ValidateScenario();

			// After we validate the component, get ready for a transaction
			if (result.IsSuccess)
			{
				result = this.BeginTransaction(UpdateSavePoint);

				if (result.IsSuccess)
				{
                    // Runs before UpdateInternal writes the new years, so SyncronizeCostGroups can
                    // still load the stored span from the database for comparison.
                    if (this.IsDirty("ScenarioYears") || this.IsDirty("StartYear"))
                    {
                        result += SyncronizeCostGroups();
                    }

					try
					{
						// Added to the result, so a failure from SyncronizeCostGroups above rolls
						// the update back.
						result += this.UpdateInternal();

						if (result.IsSuccess)
						{
                            result = this.CommitTransaction(UpdateSavePoint);
                        }
						else
						{
							result = result.Add(this.RollBackTransaction(UpdateSavePoint));
						}
					}
					catch (Exception exc)
					{
						result = result.Add(this.RollBackTransaction(UpdateSavePoint));
						result = result.Add(new Result((long)StatusCodes.Update_Fatal, ResultSeverity.Critical, exc));
					}
				}
			}

			return result;
		}

		/// <summary>
		/// Loads a fresh copy of this scenario by key to read the stored start and end years. It
		/// then hands new and original spans to each cost group inside an UpdateScenarioCosts
		/// savepoint. Widening 2020–2029 to 2018–2029 passes (2018, 2029, 2020, 2029) to every
		/// group.
		/// </summary>
		public Result SyncronizeCostGroups()
		{
			Result result = Result.Success;

            int newStartYear = this.StartYear;
            int newEndYear = this.EndYear;

            IScenario originalScenario = ServerApplication.NewComponent<IScenario>();
            originalScenario.ScenarioKey = this.ScenarioKey;

            result += originalScenario.LoadByKey();

            // Read even if LoadByKey failed; that failure in result then keeps the transaction
            // from opening, so these values go unused.
            int originalStartYear = originalScenario.StartYear;
            int originalEndYear = originalScenario.EndYear;
            
            if (result.IsSuccess)
                result += this.BeginTransaction("UpdateScenarioCosts");

            if (result.IsSuccess)
			{
                foreach (ICostGroup costGroup in this.CostGroups)
				{
                    // Failures accumulate and the loop does not stop at the first one; any failure
                    // leads to a rollback of the savepoint.
                    result += costGroup.SyncronizeCostGroups(newStartYear, newEndYear, originalStartYear, originalEndYear);
				}

				if (result.IsSuccess)
				{
					result += this.CommitTransaction("UpdateScenarioCosts");
				}
				else
				{
					result += this.RollBackTransaction("UpdateScenarioCosts");
				}
			}

			return result;
		}

		/// <summary>
		/// Reloads this scenario by key before copying. It then builds the copy through
		/// CloneScenarioFrom, renames it and adds it inside a CloneScenario savepoint.
		/// </summary>
		public Result CloneScenario(string newScenarioName)
		{
			Result result = Result.Success;

			IScenario newScenario = ServerApplication.NewComponent<IScenario>();

			result += this.LoadByKey();

			if (result.IsSuccess)
				result += this.BeginTransaction("CloneScenario");

			if (result.IsSuccess)
			{
				result += newScenario.CloneScenarioFrom(this);
				// Set after the copy so CopyFrom cannot overwrite it. The new scenario's Add then
				// validates it, so a name already used in the analysis fails with the
				// duplicate-name error.
				newScenario.ScenarioName = newScenarioName;

				if (result.IsSuccess)
				{
					result += newScenario.Add();
				}

				if (result.IsSuccess)
				{
					result += this.CommitTransaction("CloneScenario");
				}
				else
				{
					result += this.RollBackTransaction("CloneScenario");
				}
			}

			return result;
		}


		/// <summary>
		/// Copies the scenario fields, then creates one new child cost group per original group and
		/// clones the original into it. ProcessCollectionsRecursively is set once the groups exist,
		/// as AddNewCostGroup does before adding.
		/// </summary>
		public Result CloneScenarioFrom(IScenario originalScenario)
		{
			Result result = Result.Success;

			//copy scenario
			result += this.CopyFrom(originalScenario, false, false, true);			

			//copy cost groups
			foreach (ICostGroup originalCostGroup in originalScenario.CostGroups)
			{
                ICostGroup newCostGroup = (ICostGroup)this.CostGroups.NewChild();
                result += newCostGroup.CloneCostGroupFrom(originalCostGroup);
            }
            this.ProcessCollectionsRecursively = true;

			return result;
		}

		#endregion



		#region Validation Methods

		/// <summary>
		/// Checks every rule without stopping at the first failure, so the caller gets all problems
		/// at once, each as a critical result with a localized message.
		/// </summary>
		public Result ValidateScenario()
		{
			Result result = Result.Success;

            //Start Year
            if (this.StartYear < MinYear || this.StartYear > MaxYear)
            {
                string strErrorMsg = "";
                result += this.LoadLocalString(ref strErrorMsg, "InvalidStartYear");
                result += new Result(59714424663611998L, ResultSeverity.Critical, strErrorMsg);
            }

			//scenario years
			if (this.ScenarioYears < MinScenarioYears || this.ScenarioYears > MaxScenarioYears)
			{
				string strErrorMsg = "";
				result += this.LoadLocalString(ref strErrorMsg, "InvalidScenarioYear");
				result += new Result(59714424663611999L, ResultSeverity.Critical, strErrorMsg);
			}

			//npv year
			if (this.NPVYear < MinYear || this.NPVYear > MaxYear)
			{
				string strErrorMsg = "";
				result += this.LoadLocalString(ref strErrorMsg, "InvalidNPVYear");
				result += new Result(59714424663611994L, ResultSeverity.Critical, strErrorMsg);
			}

			//discount rate
			if (this.DiscountRate < 0)
			{
				string strErrorMsg = "";
				result += this.LoadLocalString(ref strErrorMsg, "InvalidDiscountRate");
				result += new Result(59714424663611996L, ResultSeverity.Critical, strErrorMsg);
			}

			//cost increase
			if (this.DefaultCostIncrease < 0)
			{
				string strErrorMsg = "";
				result += this.LoadLocalString(ref strErrorMsg, "InvalidCostIncrease");
				result += new Result(59714424663611995L, ResultSeverity.Critical, strErrorMsg);
			}

			// Check if there is already a Scenario with the same name.
			if (base.Analysis.AnalysisKey > 0)
			{
				IScenario tempScenario = ServerApplication.NewComponent<IScenario>();
				DBOperativeCollection op = new DBOperativeCollection();
				// Matches another scenario in the same analysis with this name; excluding this
				// ScenarioKey keeps an update of an existing scenario from matching itself.
				op.Add<IScenario>(x => x.Analysis.AnalysisKey == this.Analysis.AnalysisKey);
				op.Add<IScenario>(x => x.ScenarioName == this.ScenarioName);
				op.Add<IScenario>(x => x.ScenarioKey != this.ScenarioKey);

				Result loadResult = tempScenario.Load(op);
                // A failed query is not reported as a duplicate; only a successful load that found
                // a row is.
                if (loadResult.IsSuccess && !loadResult.IsNoDataFound)
				{
					string strErrorMsg = "";
					result += this.LoadLocalString(ref strErrorMsg, "DuplicateScenarioName");
					result += new Result(59714424663611997L, ResultSeverity.Critical, strErrorMsg);
				}
			}
            else
            {
                result += new Result(597144246636118L, ResultSeverity.Critical, "");
            }

			return result;
		}

		#endregion

		#region Public Methods

		/// <summary>
		/// Returns success and does nothing when ScenarioKey is not positive. Otherwise it builds a
		/// group from the template with two cost items per template item, one CostData and one
		/// Scenario. Each item holds a zero-cost entry for every year from StartYear to EndYear.
		/// </summary>
		public Result AddNewCostGroup(ICostGroupTemplate costGrpTemplate)
		{
			Result result = Result.Success;

			if (this.ScenarioKey > 0)
			{
				result += this.LoadByKey();

				ICostGroup newGrp = ServerApplication.NewComponent<ICostGroup>();
				newGrp.Scenario.ScenarioKey = this.ScenarioKey;
				newGrp.GroupName = costGrpTemplate.GroupName;
				newGrp.Description = costGrpTemplate.Description;
				// Appended after the groups already loaded: with 3 groups the new one gets Order
				// 4.
				newGrp.Order = this.CostGroups.Count + 1;

				foreach (ICostItemTemplate costItemTemp in costGrpTemplate.CostItems)
				{
					ICostItem actual = (ICostItem)newGrp.CostItems.NewChild();
					ICostItem projected = (ICostItem)newGrp.CostItems.NewChild();

					actual.Name = costItemTemp.ItemName;
					actual.Order = costItemTemp.Order;
					actual.CostItemType = CostItemType.CostData;
					actual.ProcessCollectionsRecursively = true;

					projected.Name = costItemTemp.ItemName;
					projected.Order = costItemTemp.Order;
					projected.CostItemType = CostItemType.Scenario;
					projected.ProcessCollectionsRecursively = true;

					//add yearly cost items
					int startYear = this.StartYear;
					// The do-while always creates at least one year entry, even if EndYear is
					// below StartYear. StartYear 2020 with EndYear 2022 creates 2020, 2021 and
					// 2022.
					do
					{
						ICostYearItem actualYear = (ICostYearItem)actual.YearlyCosts.NewChild();
						ICostYearItem projectedYear = (ICostYearItem)projected.YearlyCosts.NewChild();

						actualYear.Year = startYear;
						actualYear.Cost = 0;

						projectedYear.Year = startYear;
						projectedYear.Cost = 0;

						startYear++;
					}
					while (startYear <= this.EndYear);
				}
				newGrp.ProcessCollectionsRecursively = true;
				// The group's items and year entries are added with it; the CostGroups reload that
				// follows makes the new group visible in this scenario's collection.
				result += newGrp.Add();

				// Update the collection
				result += this.CostGroups.Load();
			}

			return result;
		}

		/// <summary>
		/// Fills totalCosts with one row per year found in this scenario's cost year items, ordered
		/// by year. TOTCST is summed into projectedCost for CostItemType 2 and into actualCost for
		/// CostItemType 1.
		/// </summary>
		public Result GetCostSummary(out DataSet totalCosts)
		{
			Result result = Result.Success;

			// Set up new DBParameterCollection
			DBParameterCollection dbParams = new DBParameterCollection();

			// The key is bound as a parameter rather than concatenated into the query text.
			dbParams.Add(new DBParameter("@scenarioKey", this.ScenarioKey));

			string query = "SELECT SUM(CASE WHEN costItem.CostItemType = 2 THEN costYear.TOTCST ELSE 0 END) projectedCost";
			query += ", SUM(CASE WHEN costItem.CostItemType = 1 THEN costYear.TOTCST ELSE 0 END) actualCost";
			query += ", costYear.ITEMYEAR";
			query += " FROM ASSETMANAGEMENT_LCA.COSTITEM costItem INNER JOIN";
			query += " ASSETMANAGEMENT_LCA.COSTYEARITEM costYear ON costItem.COSTITEMKEY = costYear.COSTITEMKEY INNER JOIN";
			query += " ASSETMANAGEMENT_LCA.COSTGROUP costGroup ON costItem.COSTGROUPKEY = costGroup.COSTGROUPKEY";
            query += " WHERE ( costGroup.SCENARIOKEY = @scenarioKey)";
			query += " GROUP BY costYear.ITEMYEAR";
			query += " ORDER BY costYear.ITEMYEAR asc";

			result += DataServices.ExecSQL(this.GetProvider(), query, dbParams, out totalCosts);
			return result;
		}

		#endregion
	}
}
