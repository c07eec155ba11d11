using log4net;

namespace Privevex.Noah.Modules
{
    static class Global
    {
		/// <summary>
		/// Set during Global's type initialization, which builds the Root instance through
		/// Singleton, so Root needs a parameterless constructor.
		/// </summary>
		private static readonly Root _root = Singleton<Root>.Instance;

		private static GlobalObjects _globalObjects;		// intentionally not using Singleton<T>, which forces T to have a default ctor

		internal static Root Root
		{
			get { return _root; }
		}

		/// <summary>
		/// Stays null until some caller assigns it.
		/// </summary>
		internal static GlobalObjects GlobalObjects
		{
			get { return _globalObjects; }
			set { _globalObjects = value; }
		}

    }
}
