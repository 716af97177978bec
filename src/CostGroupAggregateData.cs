namespace Welririx.AssetManagement.LCA
{
    /// <summary>
    /// This class is a data capture class and it used to return
    /// data from the database to other classes that need to display it
    /// </summary>
    public class CostGroupAggregateData
    {
        public int costGroupKey;
        public int order;
        public string name;
        public string description;
        /// <summary>
        /// Projected costs discounted to the scenario's NPV year.
        /// </summary>
        public decimal totalNPV;
        public decimal totalProjectedCosts;
        public decimal projectedCostsToDate;
        public decimal actualCostsToDate;
        /// <summary>
        /// Projected costs to date minus actual costs to date.
        /// </summary>
        public decimal variance;
        /// <summary>
        /// Share of all projected costs in the scenario, from 0 to 100.
        /// </summary>
        public decimal percentTotal;

    }
}
