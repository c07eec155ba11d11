/*
 * Session holds its list of Actions, readable publicly and set internally.
 */
using System.Collections.Generic;

namespace Privevex.Noah.Modules
{
	public class Session
	{
		public List<Action> Actions { get; internal set; }
	}
}
