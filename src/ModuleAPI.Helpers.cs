/*
 * Wraps single framework, log4net and NOAH client calls in small static methods that mostly take
 * and return object and cast to the concrete type inside. Other parts of the class call these
 * helpers instead of the APIs directly. A wrong argument type therefore fails as an
 * InvalidCastException inside the helper, not at compile time. Two instance guards read the shared
 * _disposed and _initialized flags. Every other helper is static and keeps no state;
 * NoahDataObjects setters write onto objects the caller creates, and most client core reads take
 * an instance id from GetInstanceId.
 */
using System;
using System.IO;
using Microsoft.Win32;
using System.Diagnostics;
using System.Reflection;
using log4net;
using Privevex.Noah.ClientIF;


using PRIVEVEX.Noah.CommonUtil;
using NoahDataObjects;
using System.Runtime.CompilerServices;
using ModuleAPI.Chain;

namespace Privevex.Noah.Modules
{
    /// <summary>
    /// Interface between NOAH Modules and the NOAH client.
    /// Most modules will use NOAH core API through this interface.
    /// </summary>
    public sealed partial class ModuleAPI : MarshalByRefObject, IDisposable
    {
        /// <summary>
        /// Throws once _disposed is set. The message text is fetched from StringResources.Decoder
        /// by numeric id rather than written as a literal.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] private void ThrowIfDisposed() { if (_disposed) { throw new ObjectDisposedException(StringResources.Decoder.GetString(27324)); } }
        /// <summary>
        /// Calls ThrowIfDisposed first, so an object that is both disposed and never initialized
        /// reports ObjectDisposedException, not InvalidOperationException. Only when it is not
        /// disposed does the _initialized check apply.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] private void ThrowIfNotInitialized() { ThrowIfDisposed(); if (!_initialized) { throw new InvalidOperationException(StringResources.Decoder.GetString(27382)); } }
        /// <summary>
        /// Takes no arguments and returns nothing. Being static, it can be called without a
        /// ModuleAPI instance.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] internal static void CallExternalRoutine() { LKMJCALAIHLDFAKKONKPOLKMCJLNPEMAFFIC.ENHFBPMCIEDGKKINDENIMFGMOAAEPHHNOPAJ.FCKCFAJDJEMKBNGNGMHEIMKLKAABJMJCGFPC(); }

        /// <summary>
        /// Returns log4net's global property bag untyped. SetContextProperty casts it back to
        /// ContextPropertiesBase and requires the key to be a string; any other key type throws
        /// InvalidCastException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] internal static object GetGlobalContextProperties() { return GlobalContext.Properties; }
        [MethodImpl(MethodImplOptions.NoInlining)] internal static object GetCurrentProcess() { return Process.GetCurrentProcess(); }
        /// <summary>
        /// Expects the Process returned by GetCurrentProcess; any other object fails the cast.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] internal static int GetProcessId(object process) { return ((Process) process).Id; }
        [MethodImpl(MethodImplOptions.NoInlining)] internal static void SetContextProperty(object properties, object key, object value) { ((log4net.Util.ContextPropertiesBase) properties)[(string) key] = value; }
        /// <summary>
        /// Static pass-through to ConfigureLogFromConfigFile so it can be reached in the same way
        /// as the other helpers.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] internal static void ConfigureLogging() { ConfigureLogFromConfigFile(); }
        /// <summary>
        /// MethodBase.GetCurrentMethod reports the method that is running, which is this helper,
        /// kept as its own frame by NoInlining. GetDeclaringType of the result is therefore
        /// ModuleAPI, and GetLogger(that type) yields the logger named after ModuleAPI.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] internal static object GetCurrentMethod() { return MethodBase.GetCurrentMethod(); }
        [MethodImpl(MethodImplOptions.NoInlining)] internal static Type GetDeclaringType(object member) { return ((MemberInfo) member).DeclaringType; }
        [MethodImpl(MethodImplOptions.NoInlining)] internal static object GetLogger(Type type) { return LogManager.GetLogger(type); }
        /// <summary>
        /// NoInlining keeps ReturnTrue and ReturnFalse as real calls, so the JIT cannot replace a
        /// call site with the constant.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] internal static bool ReturnTrue() { return true; }
        [MethodImpl(MethodImplOptions.NoInlining)] internal static bool ReturnFalse() { return false; }
        [MethodImpl(MethodImplOptions.NoInlining)] internal static object GetExecutingAssembly() { return Assembly.GetExecutingAssembly(); }
        /// <summary>
        /// Takes the Assembly from GetExecutingAssembly, the assembly that contains ModuleAPI, and
        /// returns its Location as an untyped string.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] internal static object GetAssemblyLocation(object assembly) { return ((Assembly) assembly).Location; }
        /// <summary>
        /// string.Concat treats a null argument as empty, so ConcatStrings(null, "x") returns "x"
        /// rather than throwing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] internal static object ConcatStrings(object first, object second) { return string.Concat((string) first, (string) second); }
        [MethodImpl(MethodImplOptions.NoInlining)] internal static object GetFolderPath(Environment.SpecialFolder folder) { return Environment.GetFolderPath(folder); }
        /// <summary>
        /// Returns only the last path segment; for "C:\\logs\\app.log" the result is "app.log".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] internal static object GetFileName(object path) { return Path.GetFileName((string) path); }
        /// <summary>
        /// Both arguments fill {0} and {1}; with "{0}-{1}", 3 and "a" the result is "3-a". A {2}
        /// placeholder in the format throws FormatException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] internal static object FormatTwo(object format, object arg0, object arg1) { return string.Format((string) format, arg0, arg1); }
        /// <summary>
        /// Path.Combine returns the second path alone when it is rooted, so CombinePath("C:\\a",
        /// "D:\\b") gives "D:\\b".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] internal static object CombinePath(object path1, object path2) { return Path.Combine((string) path1, (string) path2); }
        /// <summary>
        /// Accepts a FileInfo or DirectoryInfo. Exists reflects the state captured when first
        /// queried until Refresh is called.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] internal static bool FileSystemInfoExists(object info) { return ((FileSystemInfo) info).Exists; }
        [MethodImpl(MethodImplOptions.NoInlining)] internal static object GetLogRepository() { return LogManager.GetRepository(); }
        /// <summary>
        /// The repository must implement ILoggerRepository and configFile must be a FileInfo.
        /// log4net then watches that file and reapplies the configuration when it changes.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] internal static void ConfigureAndWatch(object repository, object configFile) { log4net.Config.XmlConfigurator.ConfigureAndWatch((log4net.Repository.ILoggerRepository) repository, (FileInfo) configFile); }
        /// <summary>
        /// Lets a caller check the level first and skip building a debug message that would be
        /// discarded.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] internal static bool IsDebugEnabled(object log) { return ((ILog) log).IsDebugEnabled; }
        [MethodImpl(MethodImplOptions.NoInlining)] internal static void LogDebug(object log, object message) { ((ILog) log).Debug(message); }
        [MethodImpl(MethodImplOptions.NoInlining)] internal static void LogFatal(object log, object message) { ((ILog) log).Fatal(message); }
        [MethodImpl(MethodImplOptions.NoInlining)] internal static bool IsInfoEnabled(object log) { return ((ILog) log).IsInfoEnabled; }
        [MethodImpl(MethodImplOptions.NoInlining)] internal static object GetCommandLine() { return Environment.CommandLine; }
        /// <summary>
        /// Passes exactly one format argument. Handing an object[] here fills {0} with the array
        /// itself, printed as "System.Object[]"; use LogInfoFormatArgs to spread an array across
        /// placeholders.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] internal static void LogInfoFormat(object log, object format, object arg) { ((ILog) log).InfoFormat((string) format, arg); }
        [MethodImpl(MethodImplOptions.NoInlining)] internal static object GetOSVersion() { return Environment.OSVersion; }
        [MethodImpl(MethodImplOptions.NoInlining)] internal static int GetProcessorCount() { return Environment.ProcessorCount; }
        [MethodImpl(MethodImplOptions.NoInlining)] internal static object GetMachineName() { return Environment.MachineName; }
        [MethodImpl(MethodImplOptions.NoInlining)] internal static object GetUserDomainName() { return Environment.UserDomainName; }
        [MethodImpl(MethodImplOptions.NoInlining)] internal static object GetEnvironmentUserName() { return Environment.UserName; }
        /// <summary>
        /// Assembly.GetEntryAssembly returns null when the process entry point is unmanaged, so
        /// callers must handle a null result.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] internal static object GetEntryAssembly() { return Assembly.GetEntryAssembly(); }
        /// <summary>
        /// Returns true for null, "" and strings of only whitespace such as "   ".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] internal static bool IsNullOrWhiteSpace(object text) { return string.IsNullOrWhiteSpace((string) text); }
        [MethodImpl(MethodImplOptions.NoInlining)] internal static object GetAssemblyName(object assembly) { return ((Assembly) assembly).GetName(); }
        /// <summary>
        /// Expects the AssemblyName from GetAssemblyName, not the Assembly itself; the two calls
        /// are chained in that order.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] internal static object GetAssemblyVersion(object assemblyName) { return ((AssemblyName) assemblyName).Version; }
        [MethodImpl(MethodImplOptions.NoInlining)] internal static object GetAssemblyFullName(object assembly) { return ((Assembly) assembly).FullName; }
        [MethodImpl(MethodImplOptions.NoInlining)] internal static void LogWarn(object log, object message, object exception) { ((ILog) log).Warn(message, (Exception) exception); }
        /// <summary>
        /// FileVersionInfo.GetVersionInfo throws FileNotFoundException for a missing file.
        /// GetFileVersion may then return null when the file carries no version resource.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] internal static object GetFileVersionInfo(object fileName) { return FileVersionInfo.GetVersionInfo((string) fileName); }
        [MethodImpl(MethodImplOptions.NoInlining)] internal static object GetFileVersion(object versionInfo) { return ((FileVersionInfo) versionInfo).FileVersion; }
        [MethodImpl(MethodImplOptions.NoInlining)] internal static object GetRuntimeVersion() { return Environment.Version; }
        [MethodImpl(MethodImplOptions.NoInlining)] internal static object GetCurrentDomain() { return AppDomain.CurrentDomain; }
        [MethodImpl(MethodImplOptions.NoInlining)] internal static object GetDomainFriendlyName(object domain) { return ((AppDomain) domain).FriendlyName; }
        /// <summary>
        /// The args parameter must really be an object[]; each element fills the matching
        /// placeholder, so ["a", 2] with "{0}/{1}" logs "a/2".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] internal static void LogInfoFormatArgs(object log, object format, object args) { ((ILog) log).InfoFormat((string) format, (object[]) args); }
        [MethodImpl(MethodImplOptions.NoInlining)] internal static object GetCommandLineArgs() { return Environment.GetCommandLineArgs(); }
        /// <summary>
        /// Receives the array from GetCommandLineArgs unchanged, whose first element is the program
        /// path, and passes it to Util.ParseCmdLineModuleAPI.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] internal static object ParseCommandLine(object args) { return Util.ParseCmdLineModuleAPI((string[]) args); }
        /// <summary>
        /// The launch info object must be a LaunchInfo. SetIMCClient below assigns its value
        /// without a cast, while SetAction and SetUnboundAction require Action and UnboundAction
        /// instances.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] internal static void SetPrint(object launchInfo, bool value) { ((LaunchInfo) launchInfo).Print = value; }
        [MethodImpl(MethodImplOptions.NoInlining)] internal static object GetRoot() { return Global.Root; }
        [MethodImpl(MethodImplOptions.NoInlining)] internal static bool IsRootInitialized(object root) { return ((Root) root).Initialized; }
        /// <summary>
        /// The handler must be a Root.RootEventHandler delegate and the callback an
        /// ICallbackHandler; moduleId is passed through unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] internal static void InitializeRoot(object root, object eventHandler, int moduleId, object callback) { ((Root) root).Initialize((Root.RootEventHandler) eventHandler, moduleId, (ICallbackHandler) callback); }
        [MethodImpl(MethodImplOptions.NoInlining)] internal static object FormatOne(object format, object arg) { return string.Format((string) format, arg); }
        [MethodImpl(MethodImplOptions.NoInlining)] internal static void LogErrorFormat(object log, object format, object args) { ((ILog) log).ErrorFormat((string) format, (object[]) args); }
        /// <summary>
        /// Exposes the Root's SyncRoot lock object. MonitorExit releases a lock on such an object
        /// and throws SynchronizationLockException unless the calling thread entered that same
        /// monitor.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] internal static object GetSyncRoot(object root) { return ((Root) root).SyncRoot; }
        [MethodImpl(MethodImplOptions.NoInlining)] internal static object GetSyncConnection(object root) { return ((Root) root).SyncConnection; }
        [MethodImpl(MethodImplOptions.NoInlining)] internal static int GetInstanceId(object root) { return ((Root) root).InstanceId; }
        [MethodImpl(MethodImplOptions.NoInlining)] internal static void LoadUnboundActions(object chain) { ((UnboundActionChain) chain).LoadUnboundActions(); }
        /// <summary>
        /// Adapts a System.Timers.Timer Elapsed callback to Root.DisconnectEventHandler; args must
        /// be ElapsedEventArgs or the cast throws.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] internal static void ForwardTimerElapsed(object root, object sender, object args) { ((Root) root).DisconnectEventHandler(sender, (System.Timers.ElapsedEventArgs) args); }
        [MethodImpl(MethodImplOptions.NoInlining)] internal static void MonitorExit(object lockObject) { System.Threading.Monitor.Exit(lockObject); }
        [MethodImpl(MethodImplOptions.NoInlining)] internal static object GetNoahClientInstance(object root) { return ((Root) root).NoahClientInstance; }
        [MethodImpl(MethodImplOptions.NoInlining)] internal static object GetSessions(object patient) { return ((Patient) patient).Sessions; }
        [MethodImpl(MethodImplOptions.NoInlining)] internal static object GetActions(object session) { return ((Session) session).Actions; }
        [MethodImpl(MethodImplOptions.NoInlining)] internal static int GetActionId(object action) { return ((Action) action).Id; }
        /// <summary>
        /// Works on the non-generic IEnumerator, so enumerators over Sessions, Actions or unbound
        /// actions can be walked as untyped objects. DisposeObject then releases any that implement
        /// IDisposable.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] internal static bool MoveNext(object enumerator) { return ((System.Collections.IEnumerator) enumerator).MoveNext(); }
        [MethodImpl(MethodImplOptions.NoInlining)] internal static void DisposeObject(object disposable) { ((IDisposable) disposable).Dispose(); }
        [MethodImpl(MethodImplOptions.NoInlining)] internal static int GetModuleId(object root) { return ((Root) root).ModuleId; }
        [MethodImpl(MethodImplOptions.NoInlining)] internal static void SetIMCClient(object launchInfo, object value) { ((LaunchInfo) launchInfo).IMCClient = value; }
        [MethodImpl(MethodImplOptions.NoInlining)] internal static void SetAction(object launchInfo, object value) { ((LaunchInfo) launchInfo).Action = (Action) value; }
        [MethodImpl(MethodImplOptions.NoInlining)] internal static void SetUnboundAction(object launchInfo, object value) { ((LaunchInfo) launchInfo).UnboundAction = (UnboundAction) value; }
        [MethodImpl(MethodImplOptions.NoInlining)] internal static void LogFatalFormat(object log, object format, object arg) { ((ILog) log).FatalFormat((string) format, arg); }
        /// <summary>
        /// Reads the Actions of an UnboundActionChain; call LoadUnboundActions on the same chain to
        /// fill it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] internal static object GetUnboundActions(object chain) { return ((UnboundActionChain) chain).Actions; }
        [MethodImpl(MethodImplOptions.NoInlining)] internal static int GetUnboundActionId(object unboundAction) { return ((UnboundAction) unboundAction).Id; }
        [MethodImpl(MethodImplOptions.NoInlining)] internal static bool FileExists(object path) { return File.Exists((string) path); }
        /// <summary>
        /// Forwards the hive, key name and value name unchanged to an external routine and returns
        /// its result as an untyped object.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] internal static object ReadRegistry(RegistryHive hive, object keyName, object valueName) { return DCCFPOPAKKMCGIACDDJEJELFILPHLNGGCCKO.MGLDHHGNFOFDMJPCPGBKCLJGGFLGGAEDLHCO.OGKKGAGBIOGOFMELKHNHABGKJGKOIHCDCHKC(hive, keyName, valueName); }
        [MethodImpl(MethodImplOptions.NoInlining)] internal static object GetGlobalObjects() { return Global.GlobalObjects; }
        [MethodImpl(MethodImplOptions.NoInlining)] internal static object GetActionCategories(object globalObjects) { return ((GlobalObjects) globalObjects).ActionCategories; }
        /// <summary>
        /// Client core calls take the instance id obtained from GetInstanceId(root). This one
        /// returns the current patient for that instance, whose fields the getters below read.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] internal static object GetCurrentPatient(object clientCore, int instanceId) { return ((IClientCore) clientCore).CurrentPatient(instanceId); }
        [MethodImpl(MethodImplOptions.NoInlining)] internal static int GetPatientId(object patient) { return ((Patient) patient).Id; }
        [MethodImpl(MethodImplOptions.NoInlining)] internal static object GetPatientNumber(object patient) { return ((Patient) patient).Number; }
        [MethodImpl(MethodImplOptions.NoInlining)] internal static object GetFirstName(object patient) { return ((Patient) patient).FirstName; }
        [MethodImpl(MethodImplOptions.NoInlining)] internal static object GetMiddleName(object patient) { return ((Patient) patient).MiddleName; }
        [MethodImpl(MethodImplOptions.NoInlining)] internal static object GetLastName(object patient) { return ((Patient) patient).LastName; }
        [MethodImpl(MethodImplOptions.NoInlining)] internal static object GetPatientCurrentSession(object patient) { return ((Patient) patient).CurrentSession; }
        /// <summary>
        /// Returns the current user for the instance; GetUserInitials and GetUserDisplayName read
        /// its Initials and Name.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] internal static object GetCurrentUser(object clientCore, int instanceId) { return ((IClientCore) clientCore).CurrentUser(instanceId); }
        [MethodImpl(MethodImplOptions.NoInlining)] internal static object GetUserInitials(object user) { return ((User) user).Initials; }
        [MethodImpl(MethodImplOptions.NoInlining)] internal static object GetUserDisplayName(object user) { return ((User) user).Name; }
        /// <summary>
        /// Reads the Root's EditOldActions flag directly; no client core call is made.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] internal static bool GetEditOldActions(object root) { return ((Root) root).EditOldActions; }
        /// <summary>
        /// Language and region ids come from the client core per instance, not from the Root.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] internal static int GetLanguageId(object clientCore, int instanceId) { return ((IClientCore) clientCore).GetLanguageID(instanceId); }
        [MethodImpl(MethodImplOptions.NoInlining)] internal static int GetRegionId(object clientCore, int instanceId) { return ((IClientCore) clientCore).GetRegionID(instanceId); }
        [MethodImpl(MethodImplOptions.NoInlining)] internal static object GetManufacturers(object globalObjects) { return ((GlobalObjects) globalObjects).Manufacturers; }
        /// <summary>
        /// Manufacturer and category codes are returned as short, not int, matching the Code
        /// properties they read.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] internal static short GetManufacturerCode(object manufacturer) { return ((Manufacturer) manufacturer).Code; }
        /// <summary>
        /// Writes the module id onto the Root; GetModuleId reads it back, and InitializeRoot also
        /// receives a module id as an argument.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] internal static void SetModuleId(object root, int value) { ((Root) root).ModuleId = value; }
        [MethodImpl(MethodImplOptions.NoInlining)] internal static int GetModuleIdOfModule(object module) { return ((Module) module).ModuleId; }
        [MethodImpl(MethodImplOptions.NoInlining)] internal static object GetModuleCategory(object module) { return ((Module) module).Category; }
        [MethodImpl(MethodImplOptions.NoInlining)] internal static short GetCategoryCode(object category) { return ((ModuleCategory) category).Code; }
        [MethodImpl(MethodImplOptions.NoInlining)] internal static object GetModuleCategories(object globalObjects) { return ((GlobalObjects) globalObjects).ModuleCategories; }
        [MethodImpl(MethodImplOptions.NoInlining)] internal static object GetModules(object globalObjects) { return ((GlobalObjects) globalObjects).Modules; }
        [MethodImpl(MethodImplOptions.NoInlining)] internal static object GetNoahDataTypes(object globalObjects) { return ((GlobalObjects) globalObjects).NoahDataTypes; }
        /// <summary>
        /// The identification must be a string; patientId comes from GetPatientId and type is an
        /// integer kind passed through unchanged. DeletePatientIdentification takes the same
        /// arguments.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] internal static void PutPatientIdentification(object clientCore, int instanceId, int patientId, int type, object identification) { ((IClientCore) clientCore).PutPatientIdentification(instanceId, patientId, type, (string) identification); }
        [MethodImpl(MethodImplOptions.NoInlining)] internal static void DeletePatientIdentification(object clientCore, int instanceId, int patientId, int type, object identification) { ((IClientCore) clientCore).DeletePatientIdentification(instanceId, patientId, type, (string) identification); }
        /// <summary>
        /// Returns the client core's boolean result for starting the NOAH GUI on the given
        /// instance.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] internal static bool StartNoahGui(object clientCore, int instanceId) { return ((IClientCore) clientCore).StartNoahGUI(instanceId); }
        /// <summary>
        /// Fills a caller-created NoahDataObjects object field by field; SetBasicObjectId and
        /// SetCreateDate accept any BasicObject, the setup setters only a PatientSetup.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] internal static void SetBasicObjectId(object basicObject, int value) { ((NoahDataObjects.BasicObject) basicObject).ID = value; }
        [MethodImpl(MethodImplOptions.NoInlining)] internal static void SetCreateDate(object basicObject, DateTime value) { ((NoahDataObjects.BasicObject) basicObject).CreateDate = value; }
        [MethodImpl(MethodImplOptions.NoInlining)] internal static void SetSetupPatientId(object setup, int value) { ((NoahDataObjects.PatientSetup) setup).PatientId = value; }
        [MethodImpl(MethodImplOptions.NoInlining)] internal static void SetSetupModuleId(object setup, int value) { ((NoahDataObjects.PatientSetup) setup).ModuleId = value; }
        /// <summary>
        /// The setup payload must be a byte[]; any other type throws InvalidCastException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] internal static void SetSetupData(object setup, object data) { ((NoahDataObjects.PatientSetup) setup).Setup = (byte[]) data; }
        /// <summary>
        /// The flag is passed to the client core unchanged. GetPatientSetupForCompanyModules takes
        /// the same flag but no module id.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] internal static object GetPatientsSetup(object clientCore, int instanceId, int patientId, int moduleId, bool flag) { return ((IClientCore) clientCore).GetPatientsSetup(instanceId, patientId, moduleId, flag); }
        [MethodImpl(MethodImplOptions.NoInlining)] internal static object GetPatientSetupForCompanyModules(object clientCore, int instanceId, int patientId, bool flag) { return ((IClientCore) clientCore).GetPatientSetupForCompanyModules(instanceId, patientId, flag); }
        /// <summary>
        /// Casts to the unqualified PatientSetup name, while the setters above name
        /// NoahDataObjects.PatientSetup explicitly.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] internal static void SetPatientSetupId(object setup, int value) { ((PatientSetup) setup).ID = value; }
    }
}
