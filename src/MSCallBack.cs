/*
 * Keeps a callback handler and a module id, and as a MarshalByRefObject it crosses app domains by
 * reference.
 */
using System;
using Privevex.Noah.ClientIF;

namespace Privevex.Noah.Modules
{
	class MSCallBack : MarshalByRefObject, IMSCallBack
	{
		private readonly ICallbackHandler _callback;
		private readonly int _moduleId;

		internal MSCallBack(ICallbackHandler callback, int moduleId)
		{
			_callback = callback;
			_moduleId = moduleId;
		}
	}
}
