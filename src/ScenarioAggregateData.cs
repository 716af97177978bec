using System;

namespace Welririx.AssetManagement.LCA
{
    /// <summary>
    /// This is a data capture class that is used to return data from the
    /// database to other classes.
    /// </summary>
    public class ScenarioAggregateData
    {
        /// <summary>
        /// Present value of the scenario's projected costs discounted to NPVYear; zero when there
        /// are none.
        /// </summary>
        public decimal totalNPV;
        /// <summary>
        /// Latest add or modify time across the scenario and its cost data.
        /// </summary>
        public DateTime lastUpdated;
        public string updatedBy;
        public int scenarioKey;
        public string scenarioName;
        public string description;
        public decimal discountRate;
        public int scenarioYears;
        public int startYear;
        public int NPVYear;
        public int endYear;
        public decimal defaultCostIncrease;

    }
}
