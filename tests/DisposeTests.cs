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
			api.DABNOPKDJHIIAFIEHLFLMLNDNPCMKMHOEPHD.ModulePath = "modules";
			api.DABNOPKDJHIIAFIEHLFLMLNDNPCMKMHOEPHD.EntryModule = "Entry.dll";
			api.DABNOPKDJHIIAFIEHLFLMLNDNPCMKMHOEPHD.ConfigFile = "Entry.config";

			api.Dispose();

			Assert.Equal(0, ModuleAPI.WorkContext.RefCounter.Count);
			Assert.False(ModuleAPI.WorkContext.IsBusy);
			Assert.Null(api.DABNOPKDJHIIAFIEHLFLMLNDNPCMKMHOEPHD.ModulePath);
			Assert.Null(api.DABNOPKDJHIIAFIEHLFLMLNDNPCMKMHOEPHD.EntryModule);
			Assert.Null(api.DABNOPKDJHIIAFIEHLFLMLNDNPCMKMHOEPHD.ConfigFile);
			Assert.False(api.GADKHMLKKPGHFHBFGMGKAGOGNNOHBDJMAGCC);
			Assert.True(api.BFIFMKJIGLNAHLLIFHGEBFFBHIAIGKHHDEIC);
		}

		[Fact]
		public void Dispose_Twice_GivesBackNoSecondReference()
		{
			ModuleAPI first = TestHost.Start(31);
			ModuleAPI second = TestHost.Start(31);

			first.Dispose();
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
