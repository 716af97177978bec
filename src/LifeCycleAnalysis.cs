/*
 * Saves a life cycle analysis record by running the base class's add, update and delete inside a
 * database transaction with a named savepoint. Add and Update first call
 * ValidateLifeCycleAnalysis, which looks up stored records with the same analysis name, and they
 * stop before opening a transaction if that check fails. Each operation commits when the base
 * operation succeeds. Otherwise it rolls back and merges the rollback result into the Result it
 * returns. Exceptions are caught, rolled back and returned as a fatal Result instead of being
 * rethrown.
 */
namespace Welririx.AssetManagement.LCA
{
    #region Using Directives
    using System;
    using System.Linq.Expressions;
    using System.Runtime.Serialization;
    using System.Runtime.Serialization.Formatters;
    using System.Xml.Schema;
    using System.Xml.Serialization;

    using Welririx.Core;
    using Welririx.Core.Attributes;
    using Welririx.Core.Business;
    using Welririx.Core.Data;
    using Welririx.Core.Security;

    #endregion
    /// <summary>
    /// Class which processes Asset Life Cycle Analysis
    /// </summary>
    [Serializable]    
    public class LifeCycleAnalysis : LifeCycleAnalysisBase, ILifeCycleAnalysis
    {
        /// <summary>
        /// One savepoint name per operation; each method passes its single name to
        /// BeginTransaction, CommitTransaction and RollBackTransaction so all three calls refer to
        /// the same savepoint.
        /// </summary>
        private const string AddSavePoint = "A_597142034429960_11";
        private const string DeleteSavePoint = "D_597142034429960_11";
        private const string UpdateSavePoint = "U_597142034429960_11";

        #region Constructors

        /// <summary>
        /// Default constructor.
        /// </summary>
        public LifeCycleAnalysis() : base() 
        {
        }
        
        /// <summary>
        /// Deserialization constructor; all state restoration is left to the base class.
        /// </summary>
        public LifeCycleAnalysis(SerializationInfo info, StreamingContext context)
                    : base(info, context)
        {
        }

        #endregion

        #region Public Methods
        /// <summary>
        /// Interface to add LifeCycleAnalysis object to database
        /// </summary>
        /// <returns>Result</returns>
        public override Result Add()
        {
            Result oRes = Result.Success;

            oRes = ValidateLifeCycleAnalysis();

            if (oRes.IsSuccess)
            {
                // Reached only when validation succeeded, so a duplicate name never opens a
                // transaction.
                oRes = BeginTransaction(AddSavePoint);
            }

            if (oRes.IsSuccess)
            {
                try
                {               
                    oRes = base.AddInternal();                                               

                    if (oRes.IsSuccess)
                    {
                        oRes = CommitTransaction(AddSavePoint);
                    }
                    else
                    {
                        // The rollback result is added to the failure instead of replacing it, so
                        // the caller still sees why AddInternal failed.
                        oRes = oRes.Add(RollBackTransaction(AddSavePoint));
                    }
                }
                catch (Exception ex)
                {
                    // An exception from AddInternal or the commit is rolled back and then reported
                    // as an Add_Fatal error carrying the exception.
                    oRes = oRes.Add(RollBackTransaction(AddSavePoint));
                    oRes = oRes.Add(new Result((long)StatusCodes.Add_Fatal, ResultSeverity.Error, ex));
                }
            }

            return oRes;
        }


        /// <summary>
        /// Interface to delete LifeCycleAnalysis object from database.
        /// </summary>
        /// <returns>Result</returns>
        public override Result Delete()
        {
            Result oRes = Result.Success;

            // Delete does no name validation and goes straight to the transaction.
            oRes = BeginTransaction(DeleteSavePoint);

            if (oRes.IsSuccess)
            {
                try
                {
                    oRes = base.DeleteInternal();

                    if (oRes.IsSuccess)
                    {
                        oRes = CommitTransaction(DeleteSavePoint);
                    }
                    else
                    {
                        oRes = oRes.Add(RollBackTransaction(DeleteSavePoint));
                    }
                }
                catch (Exception ex)
                {
                    oRes = oRes.Add(RollBackTransaction(DeleteSavePoint));
                    oRes = oRes.Add(new Result((long)StatusCodes.Delete_Fatal, ResultSeverity.Error, ex));
                }
            }

            return oRes;
        }

        /// <summary>
        /// Interface to update LifeCycleAnalysis object to database
        /// </summary>
        /// <returns>Result</returns>
        public override Result Update()
        {
            Result oRes = Result.Success;           

            oRes += ValidateLifeCycleAnalysis();

            if (oRes.IsSuccess)
            {
                oRes = BeginTransaction(UpdateSavePoint);
            }

            if (oRes.IsSuccess)
            {
                try
                {
                    oRes = base.UpdateInternal();

                    if (oRes.IsSuccess)
                    {
                        oRes = CommitTransaction(UpdateSavePoint);
                    }
                    else
                    {
                        oRes = oRes.Add(RollBackTransaction(UpdateSavePoint));
                    }
                }
                catch (Exception ex)
                {
                    oRes = oRes.Add(RollBackTransaction(UpdateSavePoint));
                    oRes = oRes.Add(new Result((long)StatusCodes.Update_Fatal, ResultSeverity.Error, ex));
                }
            }

            return oRes;
        }

        public Result ValidateLifeCycleAnalysis()
        {
            Result oRes = Result.Success;

            // The collection is created by moniker through ServerApplication with this object's
            // UserInfo, not constructed directly.
            ILifeCycleAnalysisCollection oLifeCycleAnalysisCollection = (ILifeCycleAnalysisCollection) ServerApplication.NewComponent("Welririx.AssetManagement.LCA.LifeCycleAnalysisCollection", this.UserInfo);

            DBOperativeCollection oOpCol = new DBOperativeCollection();
            // The filter matches every stored record whose AnalysisName equals this object's.
            oOpCol.Add<ILifeCycleAnalysis>(x => x.AnalysisName == this.AnalysisName);

            oRes = oLifeCycleAnalysisCollection.Load(oOpCol);

            // A failed load is returned unchanged, and only a successful load that found rows goes
            // on to the key comparison.
            if (oRes.IsSuccess && !oRes.IsNoDataFound && oLifeCycleAnalysisCollection.Count > 0)
            {
                // Only the first match is compared. For example, updating the record with key 5
                // named X finds key 5 itself and passes, while adding a new X whose key is not 5
                // finds key 5 and fails as a duplicate.
                if (oLifeCycleAnalysisCollection[0].AnalysisKey != AnalysisKey)
                {
                    oRes += new Result(597142034429963999L, ResultSeverity.Error, "Duplicate Analysis Name");
                }
            }

            return oRes;

        }
        #endregion
    }
}
