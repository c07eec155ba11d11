namespace Privevex.Noah.Modules
{
	static class Singleton<T> where T : new()
	{
		public static T Instance
		{
            get
            {
                return SingletonInternal.instance;
            }
		}

		// This class exists so that the constructor will not execute until Instance is requested.
		private class SingletonInternal
		{
			/// <summary>
			/// The runtime runs this initializer once, even under concurrent access. If new T()
			/// throws, every later access throws TypeInitializationException.
			/// </summary>
			internal static readonly T instance = new T();
		}
	}
}
