/*
 * Implements IEtonaHelpers; the lookup sets its out parameter to null for any id.
 */
using log4net;
using Privevex.Noah.ClientIF;

namespace Privevex.Noah.Modules
{
    class EtonaHelpers : IEtonaHelpers
    {
        public void FindUnboundAction(uint UnboundActionID, out UnboundAction pUnboundAction)
        {
            pUnboundAction = null;
        }
    }
}
