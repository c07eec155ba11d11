/*
 * Checks that each module API counts itself into the shared ModuleAPI.WorkContext and that Dispose
 * gives its reference back only once. The context stays busy until the count reaches zero, even
 * with two APIs of one module id. Dispose also clears the launch info paths, clears the
 * initialized flag and sets the disposed flag.
 */
using Xunit;

namespace Privevex.Noah.Modules.Tests
{
	public class DisposeTests
	{
		[Fact]
		public void Dispose_ReleasesTheWorkClearsTheLaunchInfoAndMarksItDisposed()
		{
			ModuleAPI api = TestHost.Start(21);
			Assert.True(ModuleAPI.WorkContext.IsBusy);
			api._launchInfo.ModulePath = "modules";
			api._launchInfo.EntryModule = "Entry.dll";
			api._launchInfo.ConfigFile = "Entry.config";

			api.Dispose();

			Assert.Equal(0, ModuleAPI.WorkContext.RefCounter.Count);
			Assert.False(ModuleAPI.WorkContext.IsBusy);
			Assert.Null(api._launchInfo.ModulePath);
			Assert.Null(api._launchInfo.EntryModule);
			Assert.Null(api._launchInfo.ConfigFile);
			Assert.False(api._initialized);
			Assert.True(api._disposed);
		}

		[Fact]
		public void Dispose_Twice_GivesBackNoSecondReference()
		{
			ModuleAPI first = TestHost.Start(31);
			ModuleAPI second = TestHost.Start(31);

			first.Dispose();
			// A repeated Dispose must not give back a second reference; if it did, it would
			// release the other API's reference.
			first.Dispose();

			Assert.Equal(1, ModuleAPI.WorkContext.RefCounter.Count);
			Assert.True(ModuleAPI.WorkContext.IsBusy);
			second.Dispose();
			Assert.False(ModuleAPI.WorkContext.IsBusy);
		}

		[Fact]
		public void TwoApis_WorkStaysBusyUntilBothAreDisposed()
		{
			ModuleAPI first = TestHost.Start(32);
			ModuleAPI second = TestHost.Start(33);

			first.Dispose();
			Assert.True(ModuleAPI.WorkContext.IsBusy);

			second.Dispose();
			Assert.False(ModuleAPI.WorkContext.IsBusy);
			Assert.Equal(0, ModuleAPI.WorkContext.RefCounter.Count);
		}
	}
}
