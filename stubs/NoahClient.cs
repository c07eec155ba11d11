// Stand-in for the host client program (not rebuilt): one per process, in memory. It holds what a test
// or the example gives it and passes each event that Raise gets to the handlers attached to it.
using System.Collections;
using System.Collections.Generic;

namespace Privevex.Noah.ClientIF
{
	public class NoahClient : INoahClient, IClientCore
	{
		public static readonly NoahClient Instance = new NoahClient();

		private NCEventHandler _handlers;

		public readonly List<UnBoundAction> UnboundActions = new List<UnBoundAction>();
		public readonly ArrayList ActionCategories = new ArrayList();
		public readonly ArrayList DataTypes = new ArrayList();
		public readonly ArrayList Manufacturers = new ArrayList();
		public readonly ArrayList ModuleCategories = new ArrayList();
		public readonly ArrayList Modules = new ArrayList();
		public object Patient;
		public object User;

		public NoahProperties NoahProperties { get; set; } = new NoahProperties();

		public void Raise(INCEventArgs args)
		{
			NCEventHandler handlers = _handlers;
			if (handlers != null)
				handlers(args);
		}

		public void AttachEventHandler(NCEventHandler handler)
		{
			_handlers += handler;
		}

		public IEnumerable GetActionCategories() { return ActionCategories.ToArray(); }
		public IEnumerable GetDataTypes() { return DataTypes.ToArray(); }
		public IEnumerable GetManufacturers() { return Manufacturers.ToArray(); }
		public IEnumerable GetModuleCategories() { return ModuleCategories.ToArray(); }
		public IEnumerable GetModules() { return Modules.ToArray(); }

		public IEnumerable GetUnBoundActions(int instanceId)
		{
			return UnboundActions.ToArray();
		}

		public object GetUnBoundAction(int instanceId, int actionId)
		{
			return UnboundActions.Find(action => action.Id == actionId);
		}

		public object CurrentPatient(int instanceId) { return Patient; }
		public object CurrentUser(int instanceId) { return User; }

		// The stand-in holds no language, region, identifications, setups or GUI.
		public int GetLanguageID(int instanceId) { return 0; }
		public int GetRegionID(int instanceId) { return 0; }
		public void PutPatientIdentification(int instanceId, int patientId, int type, string identification) { }
		public void DeletePatientIdentification(int instanceId, int patientId, int type, string identification) { }
		public bool StartNoahGUI(int instanceId) { return false; }
		public object GetPatientsSetup(int instanceId, int patientId, int moduleId, bool flag) { return null; }
		public object GetPatientSetupForCompanyModules(int instanceId, int patientId, bool flag) { return null; }
	}

	public class NCEventArgs : INCEventArgs
	{
		public NCEventType EventType { get; set; }
		public int ActionId { get; set; }
		public int SessionId { get; set; }
		public int ModuleId { get; set; }
		public int ManufacturerId { get; set; }
	}

	public class UnBoundAction : IUnBoundAction
	{
		public readonly HashSet<int> RemovedFor = new HashSet<int>();

		public UnBoundAction(int id, params int[] referencedActions)
		{
			Id = id;
			ReferencedActions = referencedActions;
		}

		public int Id { get; private set; }
		public int[] ReferencedActions { get; private set; }

		public bool IsRemoved(int instanceId)
		{
			return RemovedFor.Contains(instanceId);
		}
	}
}
