using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using Welririx.Core;
using Welririx.Core.Data;
using Welririx.Core.Business;
using Welririx.Core.Attributes;

namespace Welririx.AssetManagement.LCA
{
    /// <summary>
    /// A template grouping cost item templates used in life cycle analysis.
    /// </summary>
    [Serializable]
    public class CostGroupTemplate
        : Welririx.AssetManagement.LCA.CostGroupTemplateBase, ICostGroupTemplate
    {
        #region Declarations and construction

        
        /// <summary>
        /// Each action uses its own savepoint name, so add, delete and update begin, commit and
        /// roll back against a distinct named point.
        /// </summary>
        private const string AddSavePoint = "A_597142502961927_11";
        private const string DeleteSavePoint = "D_597142502961927_11";
        private const string UpdateSavePoint = "U_597142502961927_11";

        /// <summary>
        /// Normal constructor.
        /// </summary>
        /// <remarks>
        /// <para>
        /// Normal constructor. The member variables are declared in the base class 
        /// CostGroupTemplateBase
        /// </para>
        /// </remarks>
        /// <example>
        /// To construct this component, use the following code:
        /// <code>
        ///   CostGroupTemplate oCostGroupTemplate = new CostGroupTemplate();
        /// </code>
        /// </example>
        public CostGroupTemplate() 
            :base()
        {
        }
         
        /// <summary>
        /// Serialization constructor.
        /// </summary>
        public CostGroupTemplate(SerializationInfo info, StreamingContext context)
            :base(info, context)
        {
        }

        #endregion

        #region Actions on component
        
        /// <summary>
        /// This method adds the component to the database.
        /// </summary>
        /// <returns>Result object incorporating status of the action.</returns>
        /// <example>
        /// 	You use this interface to invoke the Add() method on the 
        ///     component you instantiated.
        ///     See the example on the constructor for a sample instantiation.
        /// <code>
        ///         oComponent.Add();
        /// </code>
        /// </example>
        public override Result Add()
        {
            Result oResult = Result.Success;
            // The name is checked before the transaction starts, so a duplicate name never opens a
            // transaction.
            oResult = ValidateGroupName();
            if (oResult.IsSuccess)
            {
                oResult = BeginTransaction(AddSavePoint);
                if (oResult.IsSuccess)
                {
                    try
                    {
                        // Keys are cleared so every child item is inserted as a new row under this
                        // group rather than matched to an existing template's item.
                        foreach (ICostItemTemplate oCostItemTemplate in CostItems)
                        {
                            oCostItemTemplate.CostItemTemplateKey = 0;
                        }
                        // Collections are processed recursively so the child cost items are saved
                        // together with the group in the same transaction.
                        ProcessCollectionsRecursively = true;
                        if (oResult.IsSuccess)
                        {
                            oResult = this.AddInternal();
                            if (oResult.IsSuccess)
                            {
                                oResult = CommitTransaction(AddSavePoint);
                            }
                            else
                            {
                                // The rollback result is appended to the failure rather than
                                // replacing it, so the caller still sees why the add failed.
                                oResult = oResult.Add(RollBackTransaction(AddSavePoint));
                            }
                        }
                        else
                        {
                            oResult = oResult.Add(RollBackTransaction(AddSavePoint));
                        }
                    }
                    catch (Exception ex)
                    {
                        // An exception thrown mid-add undoes the savepoint, and the caller gets a
                        // result carrying the exception instead of the exception propagating.
                        oResult = oResult.Add(RollBackTransaction(AddSavePoint));
                        oResult = oResult.Add(new Result((long)StatusCodes.Add_Fatal, ResultSeverity.Error, ex));
                    }
                }    
            }
            return oResult; 
        }
            
        /// <summary>
        /// This method removes the component from the database.
        /// </summary>
        /// <returns>Result object incorporating status of the action.</returns>
        /// <example>
        /// 	You use this interface to invoke the Delete() method on the 
        ///     component you instantiated.
        ///     See the example on the constructor for a sample instantiation.
        /// <code>
        ///         oComponent.Delete();
        /// </code>
        /// </example>
        public override Result Delete()
        {
            Result oResult = Result.Success;
            oResult = BeginTransaction(DeleteSavePoint);
            if (oResult.IsSuccess)
            {
                try
                {
                    oResult = this.DeleteInternal();
                    if (oResult.IsSuccess)
                    {
                        oResult = CommitTransaction(DeleteSavePoint);
                    }
                    else
                    {
                        oResult = oResult.Add(RollBackTransaction(DeleteSavePoint));
                    }
                        
                }
                catch (Exception ex)
                {
                    oResult = oResult.Add(RollBackTransaction(DeleteSavePoint));
                    oResult = oResult.Add(new Result((long)StatusCodes.Delete_Fatal, ResultSeverity.Error, ex));
                }
            }
            return oResult; 
        } 
            
        /// <summary>
        /// This method updates the component in the database.
        /// </summary>
        /// <returns>Result object incorporating status of the action.</returns>
        /// <example>
        /// 	You use this interface to invoke the Update() method on the 
        ///     component you instantiated.
        ///     See the example on the constructor for a sample instantiation.
        /// <code>
        ///         oComponent.Update();
        /// </code>
        /// </example>
        public override Result Update()
        {
            Result oResult = Result.Success;
            // Update enforces the same unique-name rule as add, and the rule excludes this group's
            // own key.
            oResult = ValidateGroupName();
            if (oResult.IsSuccess)
            {
                oResult = BeginTransaction(UpdateSavePoint);
                if (oResult.IsSuccess)
                {
                    try
                    {
                        
                        oResult = this.UpdateInternal();
                        if (oResult.IsSuccess)
                        {
                            oResult = CommitTransaction(UpdateSavePoint);
                        }
                        else
                        {
                            oResult = oResult.Add(RollBackTransaction(UpdateSavePoint));
                        }
                            
                    }
                    catch (Exception ex)
                    {
                        oResult = oResult.Add(RollBackTransaction(UpdateSavePoint));
                        oResult = oResult.Add(new Result((long)StatusCodes.Update_Fatal, ResultSeverity.Error, ex));
            
                    }
                }
            }
            return oResult;  
        } 
        #endregion
        
        #region Web Service API Support
        /// <summary>
        /// Check if there is a duplicate item in the collection already
        /// Used for web service
        /// </summary>
        public bool DuplicateItemExists(string newItemName)
        {
            bool blnDuplicate = false;
            foreach (ICostItemTemplate oItem in CostItems)
            {
                // The comparison ignores case, so "Labour" and "LABOUR" are duplicates. The loop
                // keeps going after a match, and a null item name or a null argument throws.
                if (String.Compare(oItem.ItemName.ToUpper(), newItemName.ToUpper()) == 0)
                {
                    blnDuplicate = true;
                }
            }
            return blnDuplicate;
        }

        /// <summary>
        /// Check if group name already exists, if yes return error
        /// </summary>
        /// <returns>Result</returns>
        public Result ValidateGroupName()
        {
            Result oResult = Result.Success;
            ICostGroupTemplate oCostGroupTemplate = (ICostGroupTemplate)ServerApplication.NewComponent(ComponentType.CostGroupTemplate);
            oCostGroupTemplate.GroupName = this.GroupName;
            oResult += ((IReadOnlyComponent)oCostGroupTemplate).Load();
            // A match counts as a duplicate only when it is a different template, so updating a
            // group under its own name passes.
            if (oResult.IsSuccess && !oResult.IsNoDataFound && oCostGroupTemplate.CostGroupTemplateKey != this.CostGroupTemplateKey)
            {
                string sMessage = "";
                oResult += this.LoadLocalString(ref sMessage, "DuplicateName");
                // This replaces the accumulated result, so any status from the load and from
                // reading the localized message is dropped in favour of the duplicate-name error.
                oResult = new Result(Welririx.Core.Metadata.IDS.Meta.LCACostGroupTemplateAlreadyDefined, ResultSeverity.Error, sMessage);
            }
            return oResult;
        }

        /// <summary>
        /// Removes a cost item template from the group and re-index the cost items in the group
        /// Used for web service
        /// </summary>
        /// <param name="costItemTemplateKey">Key of the cost item template to remove.</param>
        public Result RemoveCostItemTemplate(int costItemTemplateKey)
        {
            Result oResult = Result.Success;

            // load the cost item to be deleted
            ICostItemTemplate oCostItemTemplate = ServerApplication.NewComponent<ICostItemTemplate>();
            oCostItemTemplate.CostItemTemplateKey = costItemTemplateKey;
            oResult += oCostItemTemplate.LoadByKey();

            // re-index is needed only if the cost item is found
            if (oResult.IsSuccess && !oResult.IsNoDataFound)
            {
                // The deleted item's position is captured before the delete so the items after it
                // can be shifted down to close the gap.
                int intStartOrder = oCostItemTemplate.Order;
                string strSavePoint = "RmvCstItmTemplate";
                oResult = BeginTransaction(strSavePoint);
                if (oResult.IsSuccess)
                {
                    // The item is deleted inside the transaction, so a failed reindex rolls the
                    // delete back as well.
                    oResult += oCostItemTemplate.Delete();
                    if (oResult.IsSuccess)
                    {
                        // reload cost items
                        oResult = ((IReadOnlyComponent)CostItems).Load();
                    }
                    if (oResult.IsSuccess)
                    {
                        // When the removed item was the only one, there is nothing to renumber and
                        // the transaction is just committed.
                        if (CostItems.Count > 0) // there are other cost items
                        {
                            foreach (ICostItemTemplate oCostItem in CostItems)
                            {
                                // Only items behind the removed one move up by one, so the order
                                // stays contiguous; for orders 1,2,3,4 with 2 removed, 3 and 4
                                // become 2 and 3.
                                if (oCostItem.Order > intStartOrder)
                                {
                                    oCostItem.Order = oCostItem.Order - 1;
                                }
                            }
                            oResult += ((IComponent)CostItems).Update();
                        }

                        if (oResult.IsSuccess)
                        {
                            oResult += CommitTransaction(strSavePoint);
                        }
                        else
                        {
                            oResult += RollBackTransaction(strSavePoint);
                        }
                    }
                    else
                    {
                        oResult += RollBackTransaction(strSavePoint);
                    }
                }
                else
                {
                    // This runs when beginning the transaction fails, and a rollback is still
                    // attempted against the savepoint.
                    oResult += RollBackTransaction(strSavePoint);
                }
            }

            // When the key matches no item, the no-data result is returned and no transaction is
            // started.
            return oResult;
        }
        #endregion
    }
}
