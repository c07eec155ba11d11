#define MEMORYDEBUG
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.CompilerServices;
using System.Threading;
using log4net;
using Privevex.Noah.ClientIF;
using PRIVEVEX.Noah.CommonUtil;

namespace Privevex.Noah.Modules
{
    public sealed partial class ModuleAPI : MarshalByRefObject, IEventPublisher
#if MEMORYDEBUG
        , IDisposable
#endif
    {
        private static readonly ILog log = (ILog)GetLogger(GetDeclaringType(GetCurrentMethod()));
        private readonly string _ens = ExecutionContext.Noah.AppEnvironmentName;
        private readonly string _lns = ExecutionContext.Noah.LocalNamespaceName;

        internal bool _initialized;
        internal bool _disposed;

        // the owner of this API's work (its module id), and the launch info from the command line
        private readonly object _workOwner;
        internal readonly LaunchInfo _launchInfo;

        /// <summary>
        /// True when the launch info names no entry module.
        /// </summary>
        private bool IsApiLauncher { get; }

        /// <summary>
        /// Starts the module API: connects Root to the host client (once per process; the newest
        /// API gets the events), creates the global objects when there are none, and begins its work.
        /// </summary>
        public ModuleAPI(int moduleId, ICallbackHandler callback)
        {
            CallExternalRoutine();
            ConfigureLogging();
            _launchInfo = (LaunchInfo)ParseCommandLine(GetCommandLineArgs());
            IsApiLauncher = IsNullOrWhiteSpace(_launchInfo.EntryModule);

            InitializeRoot(GetRoot(), new Root.RootEventHandler(OnRootEvent), moduleId, callback);
            if (GetGlobalObjects() == null)
            {
                Global.GlobalObjects = new GlobalObjects();
            }

            _workOwner = moduleId;
            lock (WorkContext.SyncRoot)
            {
                WorkContext.BeginWork(_workOwner);
            }
            _initialized = true;
        }

        /// <summary>
        /// Raised for each event of the host client, after the chains have handled it.
        /// </summary>
        public event EventHandler Notify;

        private void OnRootEvent(INCEventArgs args)
        {
            EventHandler notify = Notify;
            if (notify != null)
            {
                notify(this, new NotifyEventArgs
                {
                    Notification = (NotificationType)args.EventType,
                    ActionId = args.ActionId,
                    SessionId = args.SessionId,
                    ModuleId = args.ModuleId,
                    ManufacturerId = args.ManufacturerId
                });
            }
        }

        /// <summary>
        /// Configures log4net from the library's own config file (its file name plus ".config")
        /// when that file exists.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ConfigureLogFromConfigFile()
        {
            FileInfo configFile = new FileInfo((string)ConcatStrings(GetAssemblyLocation(GetExecutingAssembly()), ".config"));
            if (FileSystemInfoExists(configFile))
            {
                ConfigureAndWatch(GetLogRepository(), configFile);
            }
        }

        /// <summary>
        /// The work that the module APIs of this process hold; callers lock SyncRoot.
        /// </summary>
        internal static class WorkContext
        {
            internal static readonly object SyncRoot = new object();

            // the references one API's work holds
            internal const int ApiWorkCount = 1;

            internal static readonly RefCounter RefCounter = new RefCounter();

            internal static bool IsBusy { get; private set; }

            internal static void BeginWork(object owner)
            {
                RefCounter.IncreaseRefCount(ApiWorkCount, owner);
                IsBusy = true;
            }

            internal static void EndWork()
            {
                IsBusy = RefCounter.Count > 0;
            }
        }

        /// <summary>
        /// Reference counts per owner; an owner's count never drops below zero.
        /// </summary>
        internal sealed class RefCounter
        {
            private readonly Dictionary<object, int> _counts = new Dictionary<object, int>();

            internal int Count
            {
                get
                {
                    int total = 0;
                    foreach (int count in _counts.Values)
                    {
                        total += count;
                    }
                    return total;
                }
            }

            internal void IncreaseRefCount(int count, object owner)
            {
                int held;
                _counts.TryGetValue(owner, out held);
                _counts[owner] = held + count;
            }

            internal void DecreaseRefCount(int count, object owner)
            {
                int held;
                _counts.TryGetValue(owner, out held);
                if (held > count)
                {
                    _counts[owner] = held - count;
                }
                else
                {
                    _counts.Remove(owner);
                }
            }
        }

#if MEMORYDEBUG
        public void Dispose()
        {
            DisposePerform(true);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DisposePerform(bool disposing)
        {
            Object syncObject = null;
            bool syncLocked = false;
            try
            {
                if (log.IsDebugEnabled)
                {
                    log.Debug(_ens + " 소멸자를 호출합니다.");
                }

                _initialized = false;
                if (_disposed == false)
                {
                    if (disposing)
                    {
                        try
                        {
                            Monitor.Enter(syncObject = WorkContext.SyncRoot, ref syncLocked);
                            if (WorkContext.IsBusy)
                            {
                                try
                                {
                                    try
                                    {
                                        if (WorkContext.RefCounter != null)
                                        {
                                            WorkContext.RefCounter.DecreaseRefCount(WorkContext.ApiWorkCount, _workOwner);
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        log.Error(ex);
                                        throw;
                                    }
                                }
                                finally
                                {
                                    WorkContext.EndWork();
                                }
                            }
                            if (_launchInfo != null)
                            {
                                _launchInfo.ModulePath =
                                _launchInfo.EntryModule =
                                _launchInfo.ConfigFile = null;
                            }
                        }
                        finally
                        {
                            if (syncLocked) Monitor.Exit(syncObject);
                        }
                    }

                    if (!IsApiLauncher)
                    {
                        if (log.IsDebugEnabled)
                        {
                            log.Debug(_lns + "Release 모듈에서 정품을 실행함");
                        }
                    }
                    else
                    {
                        if (log.IsDebugEnabled)
                        {
                            log.DebugFormat("Release 모듈에서 AL을 실행함 [{0}]", new object[0]);
                        }
                    }
                    _disposed = true;

                }
                GC.Collect(2, GCCollectionMode.Forced);

            }
            catch (Exception ex)
            {
                if (!IsApiLauncher)
                {
                    log.Error(ex);
                }
                throw;
            }
            finally
            {
                if (!IsApiLauncher)
                {
                    if (log.IsDebugEnabled)
                    {
                        log.Debug(_lns + " 소멸자가 외부에서 호출 되었는지 확인");
                    }
                }
            }
        }
#endif
    }
}
