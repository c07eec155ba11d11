using System;
using System.Runtime.CompilerServices;
using System.Threading;

namespace Privevex.Noah.Modules
{
    /// <summary>
    /// All classes that wish to use the module API must inherit from this class
    /// </summary>
    public abstract partial class NoahObjectBase
    {
        private static int _lastId;

        /// <summary>
        /// A unique integer ID for each instance of this type
        /// Each class which inherits from this class may want to decorate the property with the <see cref="System.ComponentModel.EditorBrowsableAttribute"/> to hide this value when doing intellisense
        /// </summary>
        protected internal Int32 Id
        {
            // NoInlining keeps each accessor a real call in the compiled output instead of being
            // folded into callers.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal set;
        }

        /// <summary>
        /// Default constructor, runs the static setup and then registers this instance.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected NoahObjectBase()
        {
            RunStaticSetup();
            // The parameterless setup runs first, so the one-time static setup is complete before
            // this instance is registered by the overload that takes it.
            RunStaticSetup(this);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Boolean IsSetupEnabled()
        {
            // Always returns true; callers get no other value.
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Boolean IsSetupSuppressed()
        {
            // Always returns false.
            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RunStaticSetup()
        {
            // Called from every constructor, so this call can happen many times and must tolerate
            // being repeated.
            LKMJCALAIHLDFAKKONKPOLKMCJLNPEMAFFIC.ENHFBPMCIEDGKKINDENIMFGMOAAEPHHNOPAJ.FCKCFAJDJEMKBNGNGMHEIMKLKAABJMJCGFPC();
        }

        /// <summary>
        /// Registers the instance: it gets the next unique Id. An object that mirrors a host object
        /// takes the host's id afterwards.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RunStaticSetup(NoahObjectBase instance)
        {
            instance.Id = Interlocked.Increment(ref _lastId);
        }
    }
}
