/*
 * Checks the two derived properties of InstalledDatabaseInfo: IsMain, keyed on the database name,
 * and Server, which maps the test and live flags to a label.
 */
using UpdaterInstaller.Models;
using Xunit;

namespace UpdaterInstaller.Tests
{
    public class InstalledDatabaseInfoTests
    {
        [Fact]
        public void IsMain_OnlyForTheMainDatabaseName()
        {
            Assert.True(new InstalledDatabaseInfo { DatabaseName = "ProTouch" }.IsMain);
            // The name match is case-sensitive, and a null name is not main either.
            Assert.False(new InstalledDatabaseInfo { DatabaseName = "protouch" }.IsMain);
            Assert.False(new InstalledDatabaseInfo().IsMain);
        }

        [Theory]
        [InlineData(false, false, "No info")]
        [InlineData(true, false, "Test")]
        [InlineData(false, true, "Live")]
        [InlineData(true, true, "Error")]
        public void Server_FollowsTheServerFlags(bool isTest, bool isLive, string expected)
        {
            // Both flags set is reported as an error, and neither set as no info.
            Assert.Equal(expected, new InstalledDatabaseInfo { IsTestServer = isTest, IsLiveServer = isLive }.Server);
        }
    }
}
