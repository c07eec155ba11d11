using Privevex.Noah.ClientIF;
using ModuleAPI.Chain;
using Xunit;

// Root and the stand-in client are one per process.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Privevex.Noah.Modules.Tests
{
	/// <summary>
	/// Seeds the stand-in client once, before the first module API of the process connects to it:
	/// actions 1 and 2 (2 referencing 1), action 3 removed for this instance, and the properties.
	/// </summary>
	static class TestHost
	{
		internal static readonly NoahClient Client = NoahClient.Instance;

		static TestHost()
		{
			UnBoundAction removed = new UnBoundAction(3);
			removed.RemovedFor.Add(Global.Root.InstanceId);
			Client.UnboundActions.AddRange(new[] { new UnBoundAction(1), new UnBoundAction(2, 1), removed });
			Client.NoahProperties = new ClientIF.NoahProperties
			{
				ServerVersion = new NoahVersionInfo { FileMajorPart = 4, FileMinorPart = 1, FileBuildPart = 2, FilePrivatePart = 3, PatchVersion = "p1" },
				ClientVersion = new NoahVersionInfo { FileMajorPart = 4, FileMinorPart = 5, FilePrivatePart = 6 },
				DatabaseBlobs = new DatabaseBlobSizes { PublicDataSize = 100, PrivateDataSize = 20, UserSetupSize = 30, ManufacturerSetupSize = 40 },
				ModulesCanSetPatient = true,
			};
		}

		internal static ModuleAPI Start(int moduleId)
		{
			return new ModuleAPI(moduleId, null);
		}

		internal static UnboundActionChain Chain
		{
			get { return (UnboundActionChain)Global.Root._chains[0]; }
		}
	}
}
