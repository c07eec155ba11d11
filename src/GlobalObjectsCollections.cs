using System.Collections.Generic;
using System.Linq;
using Privevex.Noah.ClientIF;

namespace Privevex.Noah.Modules
{
	// The collections that GlobalObjects caches: each is the client's list as it stands when the
	// collection is created.

	class ActionCategories : List<ActionCategory>
	{
		internal ActionCategories(INoahClient client) : base(client.GetActionCategories().Cast<ActionCategory>()) { }
	}

	class DataTypes : List<DataType>
	{
		internal DataTypes(INoahClient client) : base(client.GetDataTypes().Cast<DataType>()) { }
	}

	class Manufacturers : List<Manufacturer>
	{
		internal Manufacturers(INoahClient client) : base(client.GetManufacturers().Cast<Manufacturer>()) { }
	}

	class ModuleCategories : List<ModuleCategory>
	{
		internal ModuleCategories(INoahClient client) : base(client.GetModuleCategories().Cast<ModuleCategory>()) { }
	}

	class Modules : List<Module>
	{
		internal Modules(INoahClient client) : base(client.GetModules().Cast<Module>()) { }
	}
}
