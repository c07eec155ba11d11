using System;
using System.Linq;
using System.Collections.ObjectModel;

using log4net;
using Privevex.Noah.ClientIF;
using Privevex.Noah.Common;

namespace Privevex.Noah.Modules
{
    class Transaction : ITransaction, IComparable<Transaction>
    {
        #region public methods - CRUD operations

        /// <summary>
        /// Add an action to the transaction. This must be called before calling ChangeState().
        /// </summary>
        public int AttachActionItem(object actionItem)
        {
            // Always returns 0 and keeps nothing.
            return 0;
        }

        /// <summary>
        /// Create a File Item that can be attached to a transaction
        /// </summary>
        public object AttachFileItem(string pathAndFilename)
        {
            // Always returns null, and the path is not read.
            return null;
        }

        /// <summary>
        /// Send any and all unbound actions to the server and changes the state of the transaction.
        /// </summary>
        public void ChangeState(StateType state)
        {

        }

        /// <summary>
        /// Remove the action from the transaction
        /// </summary>
        /// <remarks>May need to force a refresh of the transaction in the case where these are chained actions
        /// that are attached after we call RemoveItem (which deletes the chained actions if it is stand-alone action.)</remarks>
        public void RemoveItem(object actionItem)
        {
            
        }

        /// <summary>
        /// Returns all items (actions) for this transaction
        /// </summary>
        public ReadOnlyCollection<object> GetItems()
        {
            // Returns null rather than an empty collection, so callers must check before
            // enumerating.
            return null;
        }

        /// <summary>
        /// UpdateStatus - updates the transaction status.
        /// </summary>
        /// <param name="statusUpdate">Status Update Item</param>
        public void AttachStatusUpdate(object statusUpdate)
        {

        }

        /// <summary>
        /// Returns the parent product order for this transaction.
        /// </summary>
        /// <returns>Returns action of type IProductOrdersAction</returns>
        public object GetAction()
        {
            // Always returns null.
            return null;
        }

        /// <summary>
        /// Create a new product order to be attached to this bound transaction
        /// </summary>
        /// <param name="description">Description of the product order</param>
        /// <returns>An IProductOrdersAction object to be passed around and attached to actions.</returns>
        public object CreateProductOrder(string description)
        {
            return null;
        }

        /// <summary>
        /// Create a status update that can be attached to a transaction, usually a product order.
        /// </summary>
        /// <param name="productOrder">The product order that this status update should be attached to.</param>
        /// <param name="statusUpdate">The status update type</param>
        /// <param name="description">A description for this status</param>
        public object CreateStatusUpdate(object productOrder, StatusUpdateType statusUpdate, string description)
        {
            return null;
        }


        #endregion

        #region public properties
        /// <summary>
        /// This is the only member that holds state, and it starts as null.
        /// </summary>
        public object ConnectionInfo { get; set; }

        public int Id
        {
            get
            {
                // Every instance reports Id 0.
                return 0;
            }
        }

        public bool IsUnBoundTransaction
        {
            get
            {
                // Every instance reports itself as unbound.
                return true;
            }
        }

        public StateType State
        {
            // Always returns Detached, whatever ChangeState was given.
            get { return StateType.Detached; }
        }

        public TransactionOrderType TransactionOrderType
        {
            get { return TransactionOrderType.Send; }
        }

        public UserType UserType
        {
            get { return UserType.Clinician; }
        }
        #endregion


        /// <summary>
        /// Orders by Id ascending; at equal Id an unbound transaction sorts first. For example, Id
        /// 3 against Id 5 gives -1. A null other throws NullReferenceException.
        /// </summary>
        public int CompareTo(Transaction other)
        {
            if (Id > other.Id)
                return 1;
            if (other.Id > Id)
                return -1;

            // Since Id is always 0 and every instance is unbound, any two instances compare as 0.
            if (IsUnBoundTransaction != other.IsUnBoundTransaction)
            {
                if (IsUnBoundTransaction)
                    return -1;
                return 1;
            }

            return 0;
        }
    }
}
