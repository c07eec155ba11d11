/*
 * Patient, a NoahObjectBase, carries a number, three name parts, its sessions and the current
 * session, all set internally.
 */
using System.Collections.Generic;

namespace Privevex.Noah.Modules
{
	public class Patient : NoahObjectBase
	{
		public string Number { get; internal set; }
		public string FirstName { get; internal set; }
		public string MiddleName { get; internal set; }
		public string LastName { get; internal set; }
		public List<Session> Sessions { get; internal set; }
		public Session CurrentSession { get; internal set; }
	}
}
