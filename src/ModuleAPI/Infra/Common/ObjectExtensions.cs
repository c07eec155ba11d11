using System.Runtime.CompilerServices;
namespace ModuleAPI.Infra.Common
{
    /// <summary>
    /// Every method here is marked NoInlining, so each call stays a real call.
    /// </summary>
    internal static class ObjectExtensions
    {
        /// <summary>
        /// Returns true when the object is null or a collection without items.
        /// </summary>
        /// <param name="a"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsNullOrEmpty(this object a)
        {
            // The null test runs first, so GetCount never receives null; any other object must
            // implement ICollection or the cast below throws.
            return a == null || GetCount(a) == 0;
        }

        /// <summary>
        /// Returns the number of items in the collection.
        /// </summary>
        /// <param name="a"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetCount(object a)
        {
            // The direct cast throws InvalidCastException for any object that is not an
            // ICollection, including strings and generic-only collections.
            return ((System.Collections.ICollection)a).Count;
        }

        /// <summary>
        /// Always returns true.
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool AlwaysTrue()
        {
            return true;
        }

        /// <summary>
        /// Always returns false.
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool AlwaysFalse()
        {
            return false;
        }
    }
}
