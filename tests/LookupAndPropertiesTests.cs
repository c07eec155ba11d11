/*
 * Checks two kinds of caching. GlobalObjects loads each of its five lookup lists from the client
 * on first use and keeps that same list, ignoring later client additions, until FlushCollections
 * is called. NoahProperties wraps the client's properties: it passes the versions and the
 * ModulesCanSetPatient flag through, and its blob sizes stay null until the host's DatabaseBlobs
 * is set.
 */
using System;
using System.Collections;
using Privevex.Noah.ClientIF;
using Xunit;

namespace Privevex.Noah.Modules.Tests
{
	public class LookupListTests
	{
		[Fact]
		public void EachList_IsLoadedFromTheClientOnceUntilFlushCollections()
		{
			using (TestHost.Start(41))
			{
				GlobalObjects globals = Global.GlobalObjects;
				// Each entry pairs the client's backing list, a getter for the matching
				// GlobalObjects list and a fresh item of that list's type.
				Tuple<ArrayList, Func<IList>, object>[] lists =
				{
					Tuple.Create<ArrayList, Func<IList>, object>(TestHost.Client.ActionCategories, () => globals.ActionCategories, new ActionCategory()),
					Tuple.Create<ArrayList, Func<IList>, object>(TestHost.Client.DataTypes, () => globals.NoahDataTypes, new DataType()),
					Tuple.Create<ArrayList, Func<IList>, object>(TestHost.Client.Manufacturers, () => globals.Manufacturers, new Manufacturer()),
					Tuple.Create<ArrayList, Func<IList>, object>(TestHost.Client.ModuleCategories, () => globals.ModuleCategories, new ModuleCategory()),
					Tuple.Create<ArrayList, Func<IList>, object>(TestHost.Client.Modules, () => globals.Modules, new Module()),
				};
				// Flushing first makes the next getter call load from the client, whatever an
				// earlier test left cached.
				globals.FlushCollections();

				foreach (Tuple<ArrayList, Func<IList>, object> list in lists)
				{
					IList loaded = list.Item2();
					// An item added to the client after the load must not appear in the cached
					// list, and the getter must hand back the same list object.
					list.Item1.Add(list.Item3);
					Assert.Same(loaded, list.Item2());
					Assert.False(list.Item2().Contains(list.Item3));
				}
				// After this flush each getter reloads, so the added item appears; the item is
				// then taken out of the client so the seeded lists stay as they were.
				globals.FlushCollections();
				foreach (Tuple<ArrayList, Func<IList>, object> list in lists)
				{
					Assert.True(list.Item2().Contains(list.Item3));
					list.Item1.Remove(list.Item3);
				}
			}
		}
	}

	public class NoahPropertiesTests
	{
		[Fact]
		public void Start_WrapsTheClientsProperties()
		{
			using (TestHost.Start(51))
			{
				NoahProperties properties = Global.Root.NoahProperties;

				NoahProperties.NoahVersion server = properties.ServerVersion;
				Assert.Equal(new[] { 4, 1, 2, 3 }, new[] { server.FileMajorPart, server.FileMinorPart, server.FileBuildPart, server.FilePrivatePart });
				Assert.Equal("p1", server.PatchVersion);
				Assert.Equal(new[] { 5, 6 }, new[] { properties.ClientVersion.FileMinorPart, properties.ClientVersion.FilePrivatePart });
				// The four maximum sizes come from public data, private data, user setup and
				// manufacturer setup, in that order, which gives 100, 20, 30 and 40 here.
				Assert.Equal(new int?[] { 100, 20, 30, 40 }, new[] { properties.MaxBigBlobSize, properties.MaxSmallBlobSize, properties.MaxSetupBlobSize, properties.MaxManufacturerBlobSize });
				Assert.True(properties.ModulesCanSetPatient);
			}
		}

		[Fact]
		public void BlobSizes_AbsentWhenWrapped_AreReadOnceTheyAppear()
		{
			ClientIF.NoahProperties host = new ClientIF.NoahProperties();
			// When the wrapped host object has a null DatabaseBlobs, each size reads as null.
			NoahProperties properties = new NoahProperties(host);
			Assert.Equal(new int?[] { null, null, null, null }, new[] { properties.MaxBigBlobSize, properties.MaxSmallBlobSize, properties.MaxSetupBlobSize, properties.MaxManufacturerBlobSize });

			host.DatabaseBlobs = new DatabaseBlobSizes { PublicDataSize = 1, PrivateDataSize = 2, UserSetupSize = 3, ManufacturerSetupSize = 4 };
			Assert.Equal(new int?[] { 1, 2, 3, 4 }, new[] { properties.MaxBigBlobSize, properties.MaxSmallBlobSize, properties.MaxSetupBlobSize, properties.MaxManufacturerBlobSize });

			// Once read, a size is kept; the manufacturer size is read live.
			host.DatabaseBlobs = new DatabaseBlobSizes { PublicDataSize = 9, UserSetupSize = 9, ManufacturerSetupSize = 9 };
			Assert.Equal(new int?[] { 1, 3, 9 }, new[] { properties.MaxBigBlobSize, properties.MaxSetupBlobSize, properties.MaxManufacturerBlobSize });

			NoahProperties unwrapped = new NoahProperties();
			Assert.Equal(new int?[] { null, null, null, null }, new[] { unwrapped.MaxBigBlobSize, unwrapped.MaxSmallBlobSize, unwrapped.MaxSetupBlobSize, unwrapped.MaxManufacturerBlobSize });
		}
	}
}
