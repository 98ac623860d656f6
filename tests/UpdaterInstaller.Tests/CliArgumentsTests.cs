/*
 * Pins down how CliArguments.Parse reads switches and --name=value pairs, and when
 * HasLicenseCredentials holds.
 */
using UpdaterInstaller.Common;
using Xunit;

namespace UpdaterInstaller.Tests
{
    public class CliArgumentsTests
    {
        [Fact]
        public void Parse_ReadsSwitchesAndQuotedValues_IgnoringUnknownAndBlankArguments()
        {
            // Expects " --LIVE " to count after trimming and case folding, and quotes to be
            // stripped from values. It also expects --live=true, --password, --user, blank and
            // null entries to be ignored.
            var args = CliArguments.Parse(new[] { " --LIVE ", "--sqlinstall", "--adyencert", "--ptinstall", "--username=\"api user\"", "--passw=secret", "--licence=\"AB12-CD34\"", "--live=true", "--password=x", "--user=y", "", "  ", null });

            Assert.True(args.IsLiveEnvironment);
            Assert.True(args.InstallSql);
            Assert.True(args.InstallAdyenCertificate);
            Assert.True(args.InstallProTouch);
            Assert.Equal("api user", args.Username);
            Assert.Equal("secret", args.Password);
            Assert.Equal("AB12-CD34", args.LicenseKey);
            Assert.True(args.HasLicenseCredentials);
        }

        [Fact]
        public void Parse_WithNothingKnown_LeavesDefaults()
        {
            // "--liveX" must not match --live, and "--username" without an equals sign sets
            // nothing.
            var args = CliArguments.Parse(new[] { "--liveX", "--username" });

            Assert.False(args.IsLiveEnvironment);
            Assert.Null(args.Username);
            Assert.False(args.HasLicenseCredentials);
        }

        [Fact]
        public void HasLicenseCredentials_CountsBlankValueAsMissing()
        {
            // The quoted value " " counts as missing, so blanks are checked after the quotes are
            // removed. A missing --passw also fails.
            Assert.False(CliArguments.Parse(new[] { "--username=\" \"", "--passw=p", "--licence=k" }).HasLicenseCredentials);
            Assert.False(CliArguments.Parse(new[] { "--username=u", "--licence=k" }).HasLicenseCredentials);
        }
    }
}
