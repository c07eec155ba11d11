/*
 * Read-only, indexed collection of Address objects with a Count, enumerable through both the
 * generic and non-generic interfaces.
 */
using System.Collections;
using System.Collections.Generic;

namespace Privevex.Noah.Modules
{
	#region	Imported Interface "Addresses" definition to C# : IAddresses

	interface IAddresses :
		IEnumerable<Address>,
		IEnumerable
	{
		#region	Indexers

		Address this[ int index ]
		{
			get;
		}

		#endregion

		#region	Properties

		int Count
		{
			get;
		}

		#endregion
	}

	#endregion
}
