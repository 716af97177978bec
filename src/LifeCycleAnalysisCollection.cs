/*
 * Concrete collection of life cycle analysis records, created by moniker in
 * ValidateLifeCycleAnalysis to look up records by name. It adds no behaviour of its own, and both
 * constructors defer to LifeCycleAnalysisCollectionBase, which sets the table, key and ID columns
 * and applies default values.
 */
namespace Welririx.AssetManagement.LCA
{
    #region Using Directives
    using System;
    using System.Runtime.Serialization;
    using System.Runtime.Serialization.Formatters;
    using System.Xml.Schema;
    using System.Xml.Serialization;

    using Welririx.Core;
    using Welririx.Core.Attributes;
    using Welririx.Core.Business;
    using Welririx.Core.Data;

    #endregion

    /// <summary>
    /// Contains the collection of LifeCycleAnalysis
    /// </summary>
    [Serializable]
    public class LifeCycleAnalysisCollection : LifeCycleAnalysisCollectionBase, ILifeCycleAnalysisCollection
    {
        #region Constructors

        /// <summary>
        /// Default constructor.
        /// </summary>
        public LifeCycleAnalysisCollection() : base() 
        {
        }

        /// <summary>
        /// Deserialization path; the base constructor restores state, then sets the table and
        /// columns again before applying defaults.
        /// </summary>
        public LifeCycleAnalysisCollection(SerializationInfo info, StreamingContext context)
                    : base(info, context)
        {
        }

        #endregion
    }
}
