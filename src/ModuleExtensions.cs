/*
 * Adds an extension method that treats a null collection and a zero-count collection alike as
 * empty.
 */
using System.Collections.Generic;
using System.Collections;

using Privevex.Noah.ClientIF;

namespace Privevex.Noah.Modules
{
	//	-----	ModuleExtensions	-----
	static class ModuleExtensions
	{
		public static bool IsNullOrEmpty(this ICollection obj)
		{
            return obj == null || obj.Count == 0;
		}
	}
}
