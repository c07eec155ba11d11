// Stand-in for the host's NoahDataObjects assembly: the two data objects that ModuleAPI fills.
using System;

namespace NoahDataObjects
{
	public class BasicObject
	{
		public int ID { get; set; }
		public DateTime CreateDate { get; set; }
	}

	public class PatientSetup : BasicObject
	{
		public int PatientId { get; set; }
		public int ModuleId { get; set; }
		public byte[] Setup { get; set; }
	}
}
