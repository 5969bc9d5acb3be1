/*
 * Drives CAdapter against the DeviceFirmwareInstall class in VendorPlugin.dll, and also tests the
 * Log class. It checks loading, the forwarding of each call, the downgrade rule and staging. The
 * constructor moves the process into a new temporary directory and seeds package.txt at 2.1.0 and
 * device.txt at 1.4.2; Dispose moves back and deletes that directory. The current directory is
 * process-wide, so these tests rely on xUnit running the tests of one class one after another.
 */
using System;
using System.IO;
using System.Text.RegularExpressions;
using IXVEVO;
using Xunit;

namespace Adapter.Tests
{
    /// <summary>
    /// Each test runs in a fresh current directory, where the stand-in plug-in keeps its files and
    /// CAdapter its log.
    /// </summary>
    public class AdapterTests : IDisposable
    {
        /// <summary>
        /// AppContext.BaseDirectory does not follow the current directory, so this path stays valid
        /// after the constructor moves into the temporary one.
        /// </summary>
        private static readonly string PluginPath = Path.Combine(AppContext.BaseDirectory, "VendorPlugin.dll");
        private readonly string m_OldDirectory = Environment.CurrentDirectory;
        private readonly string m_Directory = Directory.CreateTempSubdirectory().FullName;

        public AdapterTests()
        {
            Environment.CurrentDirectory = m_Directory;
            File.WriteAllLines("package.txt", new string[] { "Camera firmware", "2.1.0", "2026-11-02" });
            // Packaged 2.1.0 is newer than installed 1.4.2, so an unforced Install succeeds unless
            // a test rewrites device.txt.
            File.WriteAllLines("device.txt", new string[] { "1.4.2", "2025-06-30" });
        }

        public void Dispose()
        {
            Environment.CurrentDirectory = m_OldDirectory;
            Directory.Delete(m_Directory, true);
        }

        private static CAdapter Loaded()
        {
            CAdapter adapter = new CAdapter(PluginPath, "DeviceFirmwareInstall");
            Assert.True(adapter.LoadVendorDll());
            return adapter;
        }

        [Fact]
        public void CallsBeforeASuccessfulLoadAnswerServerError()
        {
            // A file name inside the fresh directory does not exist, so loading fails.
            CAdapter adapter = new CAdapter(Path.Combine(m_Directory, "missing.dll"), string.Empty);
            Assert.False(adapter.LoadVendorDll());
            // All five calls, the forced ones included, must answer SERVER_ERROR with an empty
            // Name and version 0.0.0.0.
            foreach (FirmwareInfo info in new FirmwareInfo[] { adapter.PackagedFirmwareInfo(), adapter.InstalledFirmwareInfo(), adapter.Install(), adapter.Install(true), adapter.Stage(true) })
            {
                Assert.Equal(HPFI_RESULT.SERVER_ERROR, info.Result);
                Assert.Equal(string.Empty, info.Name);
                Assert.Equal(new FirmwareVersion(0, 0, 0, 0), info.Version);
            }
            // device.txt still holds 1.4.2, so no install reached the plug-in.
            Assert.Equal("1.4.2", File.ReadAllLines("device.txt")[0]);
        }

        [Fact]
        public void LoadPicksTheTypeByClassName()
        {
            Assert.True(new CAdapter(PluginPath, "DeviceFirmwareInstall").LoadVendorDll());
            // An empty class name takes the first suitable type, while a name the DLL lacks fails.
            Assert.True(new CAdapter(PluginPath, string.Empty).LoadVendorDll());
            Assert.False(new CAdapter(PluginPath, "OtherInstall").LoadVendorDll());
        }

        [Fact]
        public void LoadErrorsGiveFalse()
        {
            Assert.False(new CAdapter(null, string.Empty).LoadVendorDll());
            Assert.False(new CAdapter(Path.Combine(m_Directory, "missing.dll"), string.Empty).LoadVendorDll());
            // The assembly that defines IFirmwareInstall20 loads, but the expected log line shows
            // that the lookup for an implementing type failed.
            Assert.False(new CAdapter(typeof(IFirmwareInstall20).Assembly.Location, string.Empty).LoadVendorDll());
            Assert.Contains("IXVEVO.dll Find IXVEVO.IFirmwareInstall20 Interface Failed", File.ReadAllText(".\\Adapter.log"));
        }

        [Fact]
        public void InfoAndInstallAreForwardedToThePlugin()
        {
            CAdapter adapter = Loaded();
            FirmwareInfo packaged = adapter.PackagedFirmwareInfo();
            Assert.Equal("Camera firmware", packaged.Name);
            Assert.Equal(HPFI_RESULT.SUCCESS, packaged.Result);
            Assert.Equal(new FirmwareVersion(2, 1, 0), packaged.Version);
            Assert.Equal(new DateTime(2026, 11, 2), packaged.Date);

            FirmwareInfo installed = adapter.InstalledFirmwareInfo();
            Assert.Equal(new FirmwareVersion(1, 4, 2), installed.Version);
            Assert.Equal(new DateTime(2025, 6, 30), installed.Date);

            // Install writes the packaged version and date into device.txt, so the next read
            // returns 2.1.0 and 2026-11-02.
            Assert.Equal(HPFI_RESULT.SUCCESS, adapter.Install().Result);
            installed = adapter.InstalledFirmwareInfo();
            Assert.Equal(new FirmwareVersion(2, 1, 0), installed.Version);
            Assert.Equal(new DateTime(2026, 11, 2), installed.Date);
        }

        [Fact]
        public void DowngradeNeedsForce()
        {
            // Installed 3.0 is newer than packaged 2.1.0 because 3 > 2 in the first component.
            File.WriteAllLines("device.txt", new string[] { "3.0", "2026-12-01" });
            CAdapter adapter = Loaded();
            foreach (FirmwareInfo refused in new FirmwareInfo[] { adapter.Install(), adapter.Install(false) })
            {
                Assert.Equal(HPFI_RESULT.FAILED, refused.Result);
                Assert.Contains("older", refused.ErrorMsg);
            }
            // Refused installs leave device.txt at 3.0, and force then skips the version
            // comparison.
            Assert.Equal(new FirmwareVersion(3, 0), adapter.InstalledFirmwareInfo().Version);

            Assert.Equal(HPFI_RESULT.SUCCESS, adapter.Install(true).Result);
            Assert.Equal(new FirmwareVersion(2, 1, 0), adapter.InstalledFirmwareInfo().Version);
        }

        [Fact]
        public void StageLeavesTheInstalledFirmware()
        {
            // Stage runs the same checks as Install but only turns SUCCESS into SUCCESS_REBOOT,
            // writing nothing.
            FirmwareInfo staged = Loaded().Stage(false);
            Assert.Equal(HPFI_RESULT.SUCCESS_REBOOT, staged.Result);
            Assert.Equal(new FirmwareVersion(2, 1, 0), staged.Version);
            Assert.Equal(new string[] { "1.4.2", "2025-06-30" }, File.ReadAllLines("device.txt"));
        }

        [Fact]
        public void LogWritesTimestampedLinesToThePathSetBeforeTheFirstWrite()
        {
            string first = Path.Combine(m_Directory, "first.log");
            string second = Path.Combine(m_Directory, "second.log");
            // The path sticks at the first write. The later SetLogPath is ignored, a second Log on
            // the same file appends instead of truncating, and second.log is never created.
            Log log = new Log();
            log.SetLogPath(first);
            // With no arguments the text is written as is, braces included; with arguments it is
            // formatted.
            log.WriteInfo("braces {0} stay");
            log.WriteInfo("{0}-{1}", 1, 2);
            log.SetLogPath(second);
            log.WriteInfo("still first");
            Log other = new Log();
            other.SetLogPath(first);
            other.WriteInfo("other");
            log.WriteInfo("after other");

            string[] lines = File.ReadAllLines(first);
            Assert.Equal(5, lines.Length);
            Match match = Regex.Match(lines[0], @"^\[([^\]]+)\] braces \{0\} stay$");
            Assert.True(match.Success, lines[0]);
            // Each line starts with a bracketed timestamp that DateTime.TryParse accepts.
            Assert.True(DateTime.TryParse(match.Groups[1].Value, out DateTime _));
            Assert.EndsWith("] 1-2", lines[1]);
            Assert.EndsWith("] still first", lines[2]);
            Assert.EndsWith("] other", lines[3]);
            Assert.EndsWith("] after other", lines[4]);
            Assert.False(File.Exists(second));
        }
    }
}
