/*
 * Builds read-only summaries for the LCA module. It runs aggregate SQL over cost year items, cost
 * items and cost groups, then attaches each result row to the matching cost group or scenario
 * object. LoadCostGroupAggregateData returns one CostGroupAggregateData per cost group of a
 * scenario, holding projected, to-date, actual, variance, NPV and share-of-total figures.
 * LoadScenarioAggregateData returns one ScenarioAggregateData per scenario of an analysis, holding
 * its NPV and its latest add or modify stamp. Both methods find query rows by key with
 * DataTable.Rows.Find, so a primary key is set on each result table before its lookup loop.
 * CalculateFutureCost and CalculateNPV are separate compound-growth helpers that do not touch the
 * database.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using Welririx.Core;
using Welririx.Core.Data;

namespace Welririx.AssetManagement.LCA
{
    /// <summary>
    /// This is a utility class that contains static methods for use in 
    /// the LCA Module.
    /// </summary>
    [Serializable]
    public class LCAUtil
    {
        /// <summary>
        /// This method returns the totals at the cost group level
        /// for each cost group in the passed in scenario.
        /// </summary>
        /// <param name="costGroupData">List holding the cost group totals</param>
        /// <param name="scenario">Scenario used to load cost group totals</param>
        /// <returns></returns>
        public static Result LoadCostGroupAggregateData( out IList<CostGroupAggregateData> costGroupData, IScenario scenario )
        {
            // Errors are not thrown but carried in the returned Result, and the out list is
            // created before any other work.
            Result status = Result.Success;
            costGroupData = new List<CostGroupAggregateData>();
            CostGroupAggregateData localData;

            DataSet resultsTable;
            // The collection is created here but loaded only after the query succeeds and its
            // Scenario key is set.
            ICostGroupCollection costGroups = ( ICostGroupCollection )
                         ServerApplication.NewComponent( "Welririx.AssetManagement.LCA.CostGroupCollection", scenario.UserInfo );
            decimal grandTotal;


            DBParameterCollection parameters = new DBParameterCollection();
            int currentYear = ServerApplication.GetDateToday().Year;
            // Turns the percentage rate into a growth base, for example a DiscountRate of 5 gives
            // 5/100+1 = 1.05.
            decimal discountBase = scenario.DiscountRate / 100 + 1;
            // Invariant culture keeps '.' as the decimal separator whatever the server culture,
            // because this text is placed into the SQL as a numeric literal. Padding turns "1.05"
            // into "1.050000", and a whole base such as 1 (a rate of 0) prints as "1" and becomes
            // "1.000000".
            string baseStr = discountBase.ToString( CultureInfo.InvariantCulture );
            if ( baseStr.Contains( "." ) )
                baseStr += "0000";
            else
                baseStr += ".000000";
            
            // @thisYear is the current calendar year, and the to-date columns include every item
            // year up to and including it.
            parameters.Add( new DBParameter( "@thisYear", currentYear ) );
            parameters.Add( new DBParameter( "@scenarioKey", scenario.ScenarioKey ) );
            parameters.Add( new DBParameter( "@NPVYear", scenario.NPVYear ) );
            // Per cost group, column 1 sums all type 2 costs, column 2 sums type 2 costs up to
            // this year, column 3 sums type 1 costs up to this year, and column 4 sums the
            // discounted type 2 costs. The code below reads these columns by index, so their order
            // matters.
            string sql = "SELECT cstGrp.COSTGROUPKEY, SUM(CASE WHEN Item.CostItemType = 2 THEN YearCost.TOTCST ELSE 0 END) TOT_PROJ_COST, ";
            sql += " SUM(CASE WHEN Item.CostItemType = 2 AND YearCost.ItemYear <= @thisYear THEN YearCost.TOTCST ELSE 0 END) PROJ_COST_TO_DATE, ";
            sql += " SUM(CASE WHEN Item.CostItemType = 1 AND YearCost.ItemYear <= @thisYear THEN YearCost.TOTCST ELSE 0 END) ACTUAL_COST_TO_DATE, ";
            // Each year's cost is divided by base^(ItemYear - NPVYear) and rounded to 8 places
            // before summing. With base 1.05, a cost of 1050 in the year after NPVYear adds 1000,
            // while costs in years before NPVYear are scaled up by the negative exponent.
            sql += " SUM( CASE WHEN Item.CostItemType = 2 THEN ROUND( YearCost.TOTCST / POWER( " + baseStr + ", ( YearCost.ItemYear - @NPVYear ) ), 8 ) ELSE 0 END ) NPV";
            sql += " FROM ASSETMANAGEMENT_LCA.COSTYEARITEM YearCost INNER JOIN";
            sql += " ASSETMANAGEMENT_LCA.COSTITEM Item ON YearCost.COSTITEMKEY = Item.COSTITEMKEY INNER JOIN";
            sql += " ASSETMANAGEMENT_LCA.COSTGROUP cstGrp ON Item.COSTGROUPKEY = cstGrp.COSTGROUPKEY";
            // All joins are inner, so a group with no cost year items produces no row.
            sql += " WHERE cstGrp.SCENARIOKEY = @scenarioKey";
            sql += " GROUP BY cstGrp.COSTGROUPKEY";
            


            status = DataServices.ExecSQL( scenario.GetProvider(), sql, parameters, out resultsTable );
            // If the query fails or does not return exactly one table, no groups are added and the
            // status is returned.
            if ( status.IsSuccess && resultsTable.Tables.Count == 1 )
            {
                // The grand total is the sum of the projected totals over all result rows, and it
                // is the denominator for percentTotal.
                grandTotal = 0;
                foreach ( DataRow row in resultsTable.Tables[ 0 ].Rows )
                {
                    grandTotal += Converter.ConvertToDecimal( row[ 1 ] );
                }
                // Rows.Find needs a primary key, and column 0 is COSTGROUPKEY.
                resultsTable.Tables[ 0 ].PrimaryKey = new DataColumn[] { resultsTable.Tables[ 0 ].Columns[ 0 ] };
                costGroups.Scenario = scenario.ScenarioKey;
                // The load result is folded into status, but the loop below still runs over
                // whatever the collection holds.
                status += costGroups.Load();
                foreach ( ICostGroup cstGrp in  costGroups )
                {
                    localData = new CostGroupAggregateData();
                    localData.order = cstGrp.Order;
                    localData.name = cstGrp.GroupName;
                    localData.description = cstGrp.Description;
                    localData.costGroupKey = cstGrp.CostGroupKey;
                    // A group with no matching row keeps zero in every numeric field but is still
                    // added to the list.
                    DataRow dataRow = resultsTable.Tables[ 0 ].Rows.Find( cstGrp.CostGroupKey );
                    if ( dataRow != null )
                    {
                        localData.totalProjectedCosts = Converter.ConvertToDecimal( dataRow[ 1 ] );
                        localData.projectedCostsToDate = Converter.ConvertToDecimal( dataRow[ 2 ] );
                        localData.actualCostsToDate = Converter.ConvertToDecimal( dataRow[ 3 ] );
                        localData.totalNPV = Converter.ConvertToDecimal( dataRow[ 4 ] );
                        // Variance is projected-to-date minus actual-to-date, so spending above
                        // plan makes it negative.
                        localData.variance = localData.projectedCostsToDate - localData.actualCostsToDate;
                        // For example, groups totalling 300 and 100 get 75 and 25 percent, and a
                        // zero grand total gives every group 0 instead of dividing by zero.
                        if ( grandTotal != 0 )
                            localData.percentTotal = localData.totalProjectedCosts / grandTotal * 100;
                        else
                            localData.percentTotal = 0;
                    }

                    costGroupData.Add( localData );
                }
            }

            return status;
        }

        #region Calculation Code
        /// <summary>
        /// This method loads the data required to display the 
        /// scenario level summaries.
        /// </summary>
        /// <param name="scenarioData">List of scenario data</param>
        /// <param name="analysis">Analysis containing the scenarios requested</param>
        /// <returns></returns>
        public static Result LoadScenarioAggregateData( out IList<ScenarioAggregateData> scenarioData, ILifeCycleAnalysis analysis )
        {
            Result status = Result.Success;
            scenarioData = new List<ScenarioAggregateData>();
            ScenarioAggregateData localData;

            string sql;
            string sqlLastMod;
            DataSet resultsTable;
            DataSet resultsLast;
            DBParameterCollection parameters = new DBParameterCollection();
            parameters.Add( new DBParameter( "@analysisKey", analysis.AnalysisKey ) );

            // Unlike the cost group query, this SQL uses each scenario's own DISCOUNTRATE and
            // NPVYEAR, so one query gives the NPV of every scenario in the analysis. For example,
            // a TOTCST of 1100 at rate 10, one year after NPVYEAR, adds 1000.
            sql = "SELECT SUM( ROUND( CYI.TOTCST / POWER(1 + sce.DISCOUNTRATE / 100.0, CYI.ITEMYEAR - sce.NPVYEAR ), 8 )) total, sce.SCENARIOKEY ";
            sql += " FROM ASSETMANAGEMENT_LCA.SCENARIO sce INNER JOIN ASSETMANAGEMENT_LCA.COSTGROUP cg INNER JOIN";
            sql += " ASSETMANAGEMENT_LCA.COSTITEM ci ON cg.COSTGROUPKEY = ci.COSTGROUPKEY INNER JOIN";
            sql += " ASSETMANAGEMENT_LCA.COSTYEARITEM CYI ON ci.COSTITEMKEY = CYI.COSTITEMKEY ON sce.SCENARIOKEY = cg.SCENARIOKEY";
            // Only type 2 items are counted, matching the NPV column of the cost group query.
            sql += " WHERE (ci.COSTITEMTYPE = 2) AND (sce.ANALYSISKEY = @analysisKey )";
            sql += " GROUP BY sce.SCENARIOKEY";

            
            status += DataServices.ExecSQL( analysis.GetProvider(), sql, parameters, out resultsTable );
            // On failure or no table the list stays empty and the status is returned.
            if ( !status.IsSuccess || resultsTable == null || resultsTable.Tables.Count == 0 )
                return status;
            // The key is column 1, SCENARIOKEY, because column 0 holds the total, and the
            // Rows.Find call in the loop depends on it.
            resultsTable.Tables[ 0 ].PrimaryKey = new DataColumn[] { resultsTable.Tables[ 0 ].Columns[ 1 ] };

            // Gathers every add and modify stamp from the scenario's groups, items and year items,
            // and sorting by date descending puts the most recent stamp in row 0.
            sqlLastMod = "SELECT lastDate, lastUser";
            sqlLastMod += " FROM";
            sqlLastMod += " (SELECT      cyi.MODBY lastUser, cyi.MODDTTM lastDate";
            sqlLastMod += " FROM ASSETMANAGEMENT_LCA.COSTYEARITEM cyi INNER JOIN ASSETMANAGEMENT_LCA.COSTITEM ci ON cyi.COSTITEMKEY = ci.COSTITEMKEY";
            sqlLastMod += " INNER JOIN ASSETMANAGEMENT_LCA.COSTGROUP cg ON ci.COSTGROUPKEY = cg.COSTGROUPKEY";
            sqlLastMod += " WHERE      (cyi.MODDTTM IS NOT NULL) AND (cg.scenarioKey = @scenarioKey)";
            sqlLastMod += " UNION SELECT      ci.MODBY lastUser, ci.MODDTTM lastDate";
            sqlLastMod += " FROM         ASSETMANAGEMENT_LCA.COSTITEM ci INNER JOIN ASSETMANAGEMENT_LCA.COSTGROUP cg ON ci.COSTGROUPKEY = cg.COSTGROUPKEY";
            sqlLastMod += " WHERE     (ci.MODDTTM IS NOT NULL) AND (cg.SCENARIOKEY = @scenarioKey)";
            sqlLastMod += " UNION SELECT      cg.MODBY lastUser, cg.MODDTTM lastDate";
            sqlLastMod += " FROM         ASSETMANAGEMENT_LCA.COSTGROUP cg";
            sqlLastMod += " WHERE     (cg.MODDTTM IS NOT NULL) AND (cg.SCENARIOKEY = @scenarioKey)";
            sqlLastMod += " UNION SELECT      cyi.ADDBY lastUser, cyi.ADDDTTM lastDate";
            sqlLastMod += " FROM ASSETMANAGEMENT_LCA.COSTYEARITEM cyi INNER JOIN ASSETMANAGEMENT_LCA.COSTITEM ci ON cyi.COSTITEMKEY = ci.COSTITEMKEY";
            sqlLastMod += " INNER JOIN ASSETMANAGEMENT_LCA.COSTGROUP cg ON ci.COSTGROUPKEY = cg.COSTGROUPKEY";
            sqlLastMod += " WHERE      (cyi.ADDDTTM IS NOT NULL) AND (cg.scenarioKey = @scenarioKey)";
            sqlLastMod += " UNION SELECT      ci.ADDBY lastUser, ci.ADDDTTM lastDate";
            sqlLastMod += " FROM         ASSETMANAGEMENT_LCA.COSTITEM ci INNER JOIN ASSETMANAGEMENT_LCA.COSTGROUP cg ON ci.COSTGROUPKEY = cg.COSTGROUPKEY";
            sqlLastMod += " WHERE     (ci.ADDDTTM IS NOT NULL) AND (cg.SCENARIOKEY = @scenarioKey)";
            sqlLastMod += " UNION SELECT      cg.ADDBY lastUser, cg.ADDDTTM lastDate";
            sqlLastMod += " FROM         ASSETMANAGEMENT_LCA.COSTGROUP cg";
            sqlLastMod += " WHERE     (cg.ADDDTTM IS NOT NULL) AND (cg.SCENARIOKEY = @scenarioKey)";
            sqlLastMod += " ) derivedtbl_1";
            sqlLastMod += " ORDER BY lastDate desc";

            foreach ( IScenario scenario in analysis.Scenarios )
            {
                localData = new ScenarioAggregateData();
                // The shared parameter collection is cleared so that only @scenarioKey is bound
                // for each per-scenario run.
                parameters.Clear();
                parameters.Add( new DBParameter( "@scenarioKey", scenario.ScenarioKey ) );
                // A failure here is folded into status but does not stop the loop, and a scenario
                // whose query returns no rows falls back to its own modified stamp.
                status += DataServices.ExecSQL( analysis.GetProvider(), sqlLastMod, parameters, out resultsLast );
                DataRow row;
                if ( resultsLast != null && resultsLast.Tables.Count > 0 && resultsLast.Tables[ 0 ].Rows.Count > 0 )
                {
                    row = resultsLast.Tables[ 0 ].Rows[ 0 ];
                    if ( row != null )
                    {
                        localData.lastUpdated = DateTime.Parse( row[ 0 ].ToString() );
                        localData.updatedBy = row[ 1 ].ToString();
                        // The scenario record's own modify stamp is used when it is later than
                        // every stamp of its contents.
                        if ( localData.lastUpdated < scenario.LastModifiedDateTime )
                        {
                            localData.lastUpdated = scenario.LastModifiedDateTime;
                            localData.updatedBy = scenario.LastModifiedBy;
                        }
                    }
                }
                else
                {
                    localData.lastUpdated = scenario.LastModifiedDateTime;
                    localData.updatedBy = scenario.LastModifiedBy;
                }
                // A scenario with no type 2 cost rows has no match here and keeps totalNPV at
                // zero.
                row = resultsTable.Tables[ 0 ].Rows.Find( scenario.ScenarioKey );
                if ( row != null )
                {
                    localData.totalNPV = Converter.ConvertToDecimal( row[ 0 ] );
                }
                localData.scenarioKey = scenario.ScenarioKey;
                
                localData.defaultCostIncrease = scenario.DefaultCostIncrease;
                localData.description = scenario.Description;
                localData.discountRate = scenario.DiscountRate;
                localData.scenarioName = scenario.ScenarioName;
                localData.scenarioYears  = scenario.ScenarioYears;
                localData.startYear = scenario.StartYear;
                localData.endYear = scenario.EndYear;
                localData.NPVYear = scenario.NPVYear;

                scenarioData.Add( localData );
            }

            // The status combines the NPV query and every per-scenario stamp query.
            return status;
        }

        /// <summary>
        /// This method calculates a future cost based on the Cost increage factor 
        /// </summary>
        /// <param name="numYears"></param>
        /// <param name="amount"></param>
        /// <param name="costIncreasePerYear"></param>
        /// <returns></returns>
        public static decimal CalculateFutureCost( int numYears, decimal amount, decimal costIncreasePerYear )
        {
            // Builds the growth base from a percentage as a double so that Math.Pow can take it.
            // For example, an amount of 100 at 5 percent over 2 years gives 100 * 1.05^2 = 110.25.
            double baseAmount = Converter.CastToDouble( ( costIncreasePerYear / 100 ) + 1 );

            return amount * Converter.ConvertToDecimal( Math.Pow( baseAmount, numYears ) );
        }

        /// <summary>
        /// This method calculates the present value based on a future value 
        /// </summary>
        /// <param name="numYears"></param>
        /// <param name="amount"></param>
        /// <param name="costIncreasePerYear"></param>
        /// <returns></returns>
        public static decimal CalculateNPV( int numYears, decimal amount, decimal costIncreasePerYear )
        {
            double baseAmount = Converter.CastToDouble( ( costIncreasePerYear / 100 ) + 1 );

            // Divides by the same growth factor that CalculateFutureCost multiplies by, so 110.25
            // at 5 percent over 2 years gives back 100. A negative numYears compounds forward
            // instead.
            return amount / Converter.ConvertToDecimal( Math.Pow( baseAmount, numYears ) );
        }
        #endregion

    }

}
