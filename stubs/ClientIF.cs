// Stand-in for the host client's interface assembly (namespace Privevex.Noah.ClientIF): only the types
// and members that ModuleAPI calls. NoahClientConnect hands out the in-process host client of NoahClient.cs.
using System.Collections;

namespace Privevex.Noah.ClientIF
{
	public enum NCEventType
	{
		UnBoundActionAdded,
		UnBoundActionActivated,
		UnBoundActionRemoved,
		UnBoundActionRestored,
		UnBoundActionDeleted,
		UnBoundActionCompleted,
		UnBoundActionUpdated,
	}

	public delegate void NCEventHandler(INCEventArgs args);

	public interface INCEventArgs
	{
		NCEventType EventType { get; }
		int ActionId { get; }
		int SessionId { get; }
		int ModuleId { get; }
		int ManufacturerId { get; }
	}

	public interface IUnBoundAction
	{
		int Id { get; }
		int[] ReferencedActions { get; }
		bool IsRemoved(int instanceId);
	}

	public interface ICallbackHandler
	{
	}

	public interface IMSCallBack
	{
	}

	public interface INoahClient
	{
		NoahProperties NoahProperties { get; }
		void AttachEventHandler(NCEventHandler handler);
		IEnumerable GetActionCategories();
		IEnumerable GetDataTypes();
		IEnumerable GetManufacturers();
		IEnumerable GetModuleCategories();
		IEnumerable GetModules();
	}

	public interface IClientCore
	{
		IEnumerable GetUnBoundActions(int instanceId);
		object GetUnBoundAction(int instanceId, int actionId);
		object CurrentPatient(int instanceId);
		object CurrentUser(int instanceId);
		int GetLanguageID(int instanceId);
		int GetRegionID(int instanceId);
		void PutPatientIdentification(int instanceId, int patientId, int type, string identification);
		void DeletePatientIdentification(int instanceId, int patientId, int type, string identification);
		bool StartNoahGUI(int instanceId);
		object GetPatientsSetup(int instanceId, int patientId, int moduleId, bool flag);
		object GetPatientSetupForCompanyModules(int instanceId, int patientId, bool flag);
	}

	public class NoahProperties
	{
		public NoahVersionInfo ServerVersion = new NoahVersionInfo();
		public NoahVersionInfo ClientVersion = new NoahVersionInfo();
		public DatabaseBlobSizes DatabaseBlobs;
		public bool ModulesCanSetPatient;
	}

	public class NoahVersionInfo
	{
		public int FileMajorPart;
		public int FileMinorPart;
		public int FileBuildPart;
		public int FilePrivatePart;
		public string PatchVersion;
	}

	public class DatabaseBlobSizes
	{
		public int PublicDataSize;
		public int PrivateDataSize;
		public int UserSetupSize;
		public int ManufacturerSetupSize;
	}

	public class NoahClientConnect
	{
		public INoahClient GetNoahClient
		{
			get { return NoahClient.Instance; }
		}
	}
}
