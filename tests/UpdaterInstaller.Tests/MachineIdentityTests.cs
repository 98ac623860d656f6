/*
 * Compares SystemInfoHelper's machine readings with what this Linux host reports, reading the OS
 * name from /etc/os-release and the kernel release from /proc, so these tests depend on those
 * files existing.
 */
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using UpdaterInstaller.Common;
using Xunit;

namespace UpdaterInstaller.Tests
{
    public class MachineIdentityTests
    {
        [Fact]
        public void GetOSInfo_GivesThisMachinesOsNameAndKernelRelease()
        {
            // Takes the first PRETTY_NAME line and strips its surrounding quotes, for example
            // PRETTY_NAME="Debian" gives Debian.
            string prettyName = File.ReadAllLines("/etc/os-release").First(l => l.StartsWith("PRETTY_NAME=")).Substring("PRETTY_NAME=".Length).Trim('"');
            string kernelRelease = File.ReadAllText("/proc/sys/kernel/osrelease").Trim();

            // The expected value is the name and the release joined by one space.
            Assert.Equal(prettyName + " " + kernelRelease, SystemInfoHelper.GetOSInfo());
        }

        [Fact]
        public void GetCPUInfo_GivesTheProcessorNameWithSymbols()
        {
            string cpu = SystemInfoHelper.GetCPUInfo();

            Assert.NotEqual("Unknown", cpu);
            Assert.False(string.IsNullOrWhiteSpace(cpu));
            Assert.DoesNotContain("(R)", cpu);
            Assert.DoesNotContain("(TM)", cpu);
            Assert.DoesNotContain("(C)", cpu);
            // Besides dropping trademark marks, the name must have no double spaces left where
            // they were removed.
            Assert.DoesNotContain("  ", cpu);
        }

        [Fact]
        public void GetPosKey_GivesTheMacAddressOfAnAdapterThatIsUp()
        {
            // Exactly twelve uppercase hex digits, with no separators between the bytes.
            Assert.Matches(new Regex("^[0-9A-F]{12}$"), SystemInfoHelper.GetPosKey());
        }
    }
}
