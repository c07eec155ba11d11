using Privevex.Noah.ClientIF;

namespace Privevex.Noah.Modules
{
	/// <summary>
	/// One link of the chain that each host event passes through until a link handles it.
	/// </summary>
	interface IChain
	{
		bool HandleRequest(INCEventArgs args);
	}
}
