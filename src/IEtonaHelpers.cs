/*
 * Declares a lookup that returns an unbound action for an id through an out parameter.
 */
namespace Privevex.Noah.Modules
{
    interface IEtonaHelpers
    {
        // Misc
        void FindUnboundAction(uint UnboundActionID, out UnboundAction pUnboundAction);
    }
}
