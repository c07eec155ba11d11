/*
 * Checks Helpers' date rules. With ActionDeleteTodayOnly on by default, CanDeleteAction allows
 * only today's dates, and a MobileAPI settings file in the common application data folder can turn
 * that off. IsSameCalendarDay needs the year to match as well as the day.
 */
using System;
using System.IO;
using System.Reflection;
using Xunit;

namespace Privevex.Noah.Modules.Tests
{
	public class HelpersTests
	{
		[Fact]
		public void CanDeleteAction_WithoutTheSetting_AllowsOnlyTodaysActions()
		{
			Assert.True(MobileAPISettings.Instance.ActionDeleteTodayOnly);
			Assert.True(Helpers.CanDeleteAction(DateTime.Now));
			Assert.False(Helpers.CanDeleteAction(DateTime.Now.AddDays(-1)));
		}

		[Fact]
		public void CanDeleteAction_SettingSavedInTheSettingsPath_IsUsed()
		{
			string path = Path.Combine(ExecutionContext.Noah.CommonAppDataPath, "MobileAPI");
			FieldInfo instance = typeof(MobileAPISettings).GetField("instance", BindingFlags.NonPublic | BindingFlags.Static);
			File.WriteAllText(path, "<configuration><appSettings><add key=\"ActionDeleteTodayOnly\" value=\"false\" /></appSettings></configuration>");
			try
			{
				// Nulling the private cached instance makes Instance reread its settings; the
				// finally block nulls it again so that later tests get the default.
				instance.SetValue(null, null);
				Assert.False(MobileAPISettings.Instance.ActionDeleteTodayOnly);
				Assert.True(Helpers.CanDeleteAction(DateTime.Now.AddDays(-1)));
			}
			finally
			{
				File.Delete(path);
				instance.SetValue(null, null);
			}
		}

		[Fact]
		public void IsSameCalendarDay_ComparesTheYearAsWellAsTheDay()
		{
			Assert.True(Helpers.IsSameCalendarDay(new DateTime(2026, 1, 10, 8, 0, 0), new DateTime(2026, 1, 10, 23, 0, 0)));
			Assert.False(Helpers.IsSameCalendarDay(new DateTime(2025, 1, 10), new DateTime(2026, 1, 10)));
		}
	}
}
