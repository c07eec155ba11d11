/*
 * Implements IChain for unbound actions. Its property returns null, its update methods do nothing,
 * and its chain handler claims every request.
 */
using System.Reflection;
using log4net;

namespace Privevex.Noah.Modules
{
    /// <summary>
    /// This is a unique Singleton class to process the direct action save from
    /// old Noah.
    /// </summary>
    class UnboundActionManager : IChain
    {
        private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        private UnboundActions _unboundActions;

        #region Public properties

        public UnboundActions UnboundActions
        {
            get 
            {
                return null;
            }
        }
        #endregion

        public void UpdateAllUnboundActionReferences(int removedUnboundActionId)
        {
            
        }

        #region Public methods

        public void UpdateUnboundActionsInstance()
        {
            
        }
        #endregion

        #region IChain Members

        /// <summary>
        /// Returning true makes a chain loop such as the one in Root.EventDelegator stop at this
        /// handler, so later chains would not see the event.
        /// </summary>
        bool IChain.HandleRequest(ClientIF.INCEventArgs args)
        {
            return true;
        }

        #endregion

    }
}
