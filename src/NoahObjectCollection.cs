using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Privevex.Noah.Modules
{
	class NoahObjectCollection<T> : Collection<T> where T : NoahObjectBase
	{
		/// <summary>
		/// The item with the given Id: null when there is none, or KeyNotFoundException when
		/// throwIfNotFound is set.
		/// </summary>
		internal T Get(int id, bool throwIfNotFound)
		{
			foreach (T item in this)
			{
				if (item.Id == id)
					return item;
			}
			if (throwIfNotFound)
				throw new KeyNotFoundException("No item with id " + id);
			return null;
		}
	}
}
