/*
 * Holds lazily built collections on one object, which is set through Global.GlobalObjects. Each
 * getter creates its collection on first access. All of them except ActionConverters receive the
 * client from Global.Root.NoahClientInstance, so that client must exist before the first read.
 * FlushCollections drops every cached instance so the next access rebuilds it against the current
 * client.
 */
using System.Reflection;

using log4net;

namespace Privevex.Noah.Modules
{
	class GlobalObjects
	{
        private readonly string _ens = ExecutionContext.Noah.AppEnvironmentName;
        private readonly string _lns = "RemotePlayer";

		private ActionCategories _actionCategoriesCollection;
		private Manufacturers _manufacturersCollection;
		private ModuleCategories _moduleCategoriesCollection;
		private Modules _modulesCollection;
		private ActionConverters _actionConvertersCollection;
		private DataTypes _noahDataTypesCollection;

		private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Setting the fields to null is enough, because each getter treats null as not yet built.
        /// </summary>
        internal void FlushCollections()
		{
			_actionCategoriesCollection = null;
			_manufacturersCollection = null;
			_moduleCategoriesCollection = null;
			_modulesCollection = null;
			_actionConvertersCollection = null;
			_noahDataTypesCollection = null;
		}

		// A common function pattern
		// This cannot be in the constructor since this is executed before the connection to the server is established.
		internal ActionCategories ActionCategories
		{
			get
			{
				if (_actionCategoriesCollection == null)
					_actionCategoriesCollection = new ActionCategories(Global.Root.NoahClientInstance);
				return _actionCategoriesCollection;
			}
		}

		internal DataTypes NoahDataTypes
		{
			get
			{
				if (_noahDataTypesCollection == null)
					_noahDataTypesCollection = new DataTypes(Global.Root.NoahClientInstance);
				return _noahDataTypesCollection;
			}
		}

		internal Manufacturers Manufacturers
		{
			get
			{
				if (_manufacturersCollection == null)
					_manufacturersCollection = new Manufacturers(Global.Root.NoahClientInstance);
				return _manufacturersCollection;
			}
		}

		internal ModuleCategories ModuleCategories
		{
			get
			{
				if (_moduleCategoriesCollection == null)
					_moduleCategoriesCollection = new ModuleCategories(Global.Root.NoahClientInstance);
				return _moduleCategoriesCollection;
			}
		}

		internal Modules Modules
		{
			get
			{
				if (_modulesCollection == null)
					_modulesCollection = new Modules(Global.Root.NoahClientInstance);
				return _modulesCollection;
			}
		}

		internal ActionConverters ActionConverters
		{
			get
			{
				// Built without passing the client, unlike the other collections here.
				if (_actionConvertersCollection == null)
					_actionConvertersCollection = new ActionConverters();
				return _actionConvertersCollection;
			}
		}
    }
}
