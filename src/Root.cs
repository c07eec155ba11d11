/*
 * Connects a module to the Noah client and routes client events back to it. Initialize sets up the
 * client connection and attaches an EventDelegator handler to the client. It also wraps the
 * supplied callback, copies the client's properties and registers an UnboundActionChain. This
 * setup runs only until one call succeeds. Each client event goes through the registered chains in
 * order until one reports it handled, then to the module's RootEventHandler either way. The
 * delegator reads chains and callback from Global.Root, not from the Root that created it.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Remoting;
using System.Reflection;
using System.Timers;

using log4net;

using Privevex.Noah.ClientIF;
using ModuleAPI.Chain;

namespace Privevex.Noah.Modules
{
	partial class Root : IDisposable
	{
		/// <summary>
		/// Signature of the module callback that receives every client event after the chains.
		/// </summary>
		internal delegate void RootEventHandler(INCEventArgs args);

        private readonly string _ens = ExecutionContext.Noah.AppEnvironmentName;
        private readonly string _lns = ExecutionContext.Noah.LocalNamespaceName;

		#region	Member Variables

		private IMSCallBack				_callback;
		private int						_instanceId;
		/// <summary>
		/// Null means not yet read; the first get fills it from ExecutionContext.
		/// </summary>
		private bool?					_editOldActions;
        internal RootEventHandler       _moduleAPICallBack;

		private NoahProperties			_noahProperties;
		/// <summary>
		/// Ordered list: earlier chains see an event first and can stop later ones from seeing it.
		/// </summary>
		internal readonly List<IChain>	_chains = new List<IChain>();

		/// <summary>
		/// Static, so every Root instance shares the lock objects exposed by SyncRoot and
		/// SyncConnection.
		/// </summary>
		private static readonly object	_syncRoot = new object();
		private static readonly object	_syncConnection = new object();

		#endregion

		#region	Logs

        private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

		#endregion

		#region	Remoting-related

		private bool					_remotingInitialized;
		private NoahClientConnect		_noahClientRemotingConnection;
		private EventDelegator			_eventDelegator;

		internal static object			NoahClientAccessLocker = new object();

		#endregion

		#region	NoahClient

		#region	Properties

		private INoahClient				_noahClientInstance;
		/// <summary>
		/// The setter takes NoahClientAccessLocker; the getter reads the field without it.
		/// </summary>
		internal INoahClient			NoahClientInstance
		{
			get
			{
				return _noahClientInstance;
			}
			set
			{
				lock (NoahClientAccessLocker)
				{
					_noahClientInstance = value;
				}
			}
		}

		internal int					ModuleId
		{
			get;
			set;
		}

		internal bool Initialized
		{
			get;
			private set;
		}

		/// <summary>
		/// An explicit set replaces the cached value, and the getter then returns it without
		/// consulting ExecutionContext.
		/// </summary>
		internal bool EditOldActions
		{
			get
			{
				if (_editOldActions == null)
				{
                    _editOldActions = ExecutionContext.Noah.EditOldActions;
				}
				return (bool)_editOldActions;
			}
			set
			{
				_editOldActions = value;
			}
		}

		internal NoahProperties NoahProperties
		{
			get
			{
				return _noahProperties;
			}
			set
			{
				_noahProperties = value;
			}
		}


		internal int InstanceId
		{
			get
			{
				return _instanceId;
			}
		}

		internal object SyncRoot
		{
			get
			{
				return _syncRoot;
			}
		}

		internal object SyncConnection
		{
			get
			{
				return _syncConnection;
			}
		}

		internal object GetClientCore()
		{
			return _noahClientInstance;
		}
		#endregion

		#region	Methods

		private void CloseRemoting()
		{
           
		}

		#endregion

		internal void DisconnectEventHandler(object sender, ElapsedEventArgs e)
		{
			log.Error(_ens + _lns + "NoahClient disconnect event called. Unbind modules but keep the module API instance.");
		}


        /// <summary>
        /// The delegator must exist before AttachEventHandler so its handler can be passed. The
        /// client is stored directly in the field here, bypassing the locked setter.
        /// </summary>
        private void SetUpRemoting()
        {
            _noahClientRemotingConnection = new NoahClientConnect();
            _noahClientInstance = _noahClientRemotingConnection.GetNoahClient;
            _eventDelegator = new EventDelegator();

            _noahClientInstance.AttachEventHandler(_eventDelegator.NoahClientEventHandler);
            log.Debug(_ens + _lns + "Attached delegate");
        }

		#endregion

		#region	Notify to Noah

		/// <summary>
		/// Module id and event handler are replaced on every call, even when already initialized.
		/// The remoting setup, callback, properties and chain are created only while Initialized is
		/// false. A thrown exception is logged and rethrown, and because Initialized stays false, a
		/// later call repeats the whole setup.
		/// </summary>
		internal void Initialize(RootEventHandler eventHandler, int moduleId, ICallbackHandler callback)
		{
			this.ModuleId = moduleId;
			_moduleAPICallBack = eventHandler;

			if( !this.Initialized )
			try
			{
				SetUpRemoting();
				// Assigns the same client again, this time through the locked setter.
				NoahClientInstance = _noahClientRemotingConnection.GetNoahClient;
				_callback = new MSCallBack(callback, moduleId);
				NoahProperties = new NoahProperties(NoahClientInstance.NoahProperties);

				UnboundActionChain unboundActionChain = new UnboundActionChain();
				unboundActionChain.LoadUnboundActions();
				_chains.Add(unboundActionChain);

				// Set last, so a failure in any earlier step leaves the object uninitialized.
				this.Initialized = true;
			}
			catch (Exception exc)
			{
				log.Error(exc);
				throw;
			}
		}

		#endregion

		#region	IDisposable

		#region	Dispose Pattern

		/// <summary>
		/// Errors from closing are logged and swallowed, so Dispose does not throw from that step.
		/// </summary>
		public void Dispose()
		{
			log.Debug(_ens + _lns + "entered");

			try
			{
				CloseRemoting();
			}
			catch (Exception ex)
			{
				log.Error(ex);
			}

			log.Debug(_ens + _lns + "leaved");
		}
		#endregion	// end IDisposable

		#endregion

		#region	EventDelegator class

		internal class EventDelegator : MarshalByRefObject
		{
            private readonly string _ens = ExecutionContext.Noah.AppEnvironmentName;
            private readonly string _lns = "RemotePlayer.EventDelegator";

			public EventDelegator()
			{
				log.Debug(_ens + _lns + "creating EventDelegator");
			}

			/// <summary>
			/// A null lease means the remoting runtime never expires this object while a client
			/// holds a reference to it.
			/// </summary>
			public override object InitializeLifetimeService()
			{
				// Return null if you want the EventDelegator instance NEVER to expire.
				return null;
			}

            /// <summary>
            /// Iterates the chains in list order and stops at the first that returns true. The
            /// module callback still runs afterwards when one is registered.
            /// </summary>
            public void NoahClientEventHandler(INCEventArgs args)
            {
                foreach (IChain chain in Global.Root._chains)
                {
                    if (chain.HandleRequest(args))
                        break;
                }
                if (Global.Root._moduleAPICallBack != null)
                    Global.Root._moduleAPICallBack(args);
            }
		}

		#endregion
	}
}
