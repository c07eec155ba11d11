/*
 * Lists document output formats, with Unknown as the zero default.
 */
#region	Using Directives


#endregion

namespace Privevex.Noah.Modules
{
	#region	FastViewDataFormat Enumeration

	public enum FastViewDataFormat
	{
		Unknown			= 0,
		Pdf				= 1,
		Rtf				= 2,
		Jpg				= 3,
	}

	#endregion
}
