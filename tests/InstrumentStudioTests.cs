using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Win32;
using NationalInstruments.TestStand.IOConfigurationPlugin;
using Xunit;

namespace TestStandEditorSupport.Tests
{
    /// <summary>The registry jobs and the jobs that start the InstrumentStudio stand-in (stubs/native/InstrumentStudio.c).</summary>
    public class InstrumentStudioTests
    {
        /// <summary>
        /// Each version is a subkey under this key, and that subkey holds a Path value.
        /// </summary>
        private const string InstrumentStudioKey = @"SOFTWARE\National Instruments\InstrumentStudio";
        /// <summary>
        /// The tests expect the plug-in's project name in the logged commands to be this prefix
        /// plus the id of the current process.
        /// </summary>
        private static readonly string ProjectName = "EditConfigurationFromTestStand_" + Process.GetCurrentProcess().Id;

        /// <summary>Installs a copy of the stand-in for the version, registers it, and has it log to a file of its own.</summary>
        private static string InstallInstrumentStudio(string version)
        {
            // Each version has its own folder, so several versions can be installed side by side.
            var path = Path.Combine(Plugin.Folder, "InstrumentStudio", version, "InstrumentStudio");
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            // The overwrite flag lets a test install a version again that an earlier test already
            // installed.
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "InstrumentStudio"), path, true);
            SetRegistryValue(InstrumentStudioKey + @"\" + version, "Path", path);

            var log = path + ".log";
            // Deleting the old log makes the line counts in a test start from zero.
            File.Delete(log);
            Environment.SetEnvironmentVariable("INSTRUMENTSTUDIO_LOG", log);
            Environment.SetEnvironmentVariable("INSTRUMENTSTUDIO_VERSION", version);
            return log;
        }

        private static void SetRegistryValue(string key, string name, string value)
        {
            // CreateSubKey creates any missing keys along the path and opens them if they already
            // exist.
            using (var registryKey = Registry.LocalMachine.CreateSubKey(key))
            {
                registryKey.SetValue(name, value);
            }
        }

        /// <summary>Waits for the stand-in, up to 10 s.</summary>
        private static void WaitUntil(Func<bool> condition)
        {
            // Polls every 50 ms and returns whether or not the condition came true. Callers check
            // the result with their own assertions.
            for (var stopwatch = Stopwatch.StartNew(); !condition() && stopwatch.ElapsedMilliseconds < 10000; Thread.Sleep(50)) { }
        }

        private static string[] WaitForLog(string log, int lines)
        {
            WaitUntil(() => File.Exists(log) && File.ReadAllLines(log).Length >= lines);

            // If the log never appears, an empty array is returned, so the assertion reports what
            // was missing instead of throwing on the read.
            return File.Exists(log) ? File.ReadAllLines(log) : new string[0];
        }

        [Fact]
        public void ListsTheRegisteredEditorVersions()
        {
            var plugin = Plugin.Compose();
            // The false argument means no exception if the key is already absent, which leaves no
            // versions registered.
            Registry.LocalMachine.DeleteSubKeyTree(InstrumentStudioKey, false);

            Assert.Equal("Unable to find compatible TestStand plugin version for available InstrumentStudio versions.",
                Assert.Throws<Exception>(() => plugin.GetSupportedEditorVersions()).Message);

            InstallInstrumentStudio("22.0");
            InstallInstrumentStudio("23.0");
            // The 24.0 subkey has no Path value, so it must not be listed.
            SetRegistryValue(InstrumentStudioKey + @"\24.0", "Other", "no path");
            // The order of the versions is not defined by the test, so the list is sorted before
            // comparing.
            Assert.Equal(new[] { "22.0", "23.0" }, plugin.GetSupportedEditorVersions().OrderBy(version => version));
        }

        [Fact]
        public void VerifiesThatTheDriversOfAConfigurationAreInstalled()
        {
            var plugin = Plugin.Compose();
            var path = Plugin.WriteFile("Runnable.instudioTask", Plugin.Sessions);
            const string dmmKey = @"SOFTWARE\National Instruments\NI-DMM\CurrentVersion";
            const string message = "Driver \"NI-DMM\" 23.0.0 is not installed for device \"NI PXIe-4081\".  Install the driver from the device driver Getting Started Wizard or HBRT Installer CD.";
            // The DCPower driver version is set so that only the DMM session decides the outcome
            // of the checks below.
            SetRegistryValue(@"SOFTWARE\National Instruments\NI-DCPower\CurrentVersion", "Version", "23.0.0");

            SetRegistryValue(dmmKey, "Version", "23.0.0");
            Assert.True(plugin.VerifyIfRunnable("23.0", path));

            // 22.5.0 is below the 23.0.0 that the DMM device needs, so the check throws.
            SetRegistryValue(dmmKey, "Version", "22.5.0");
            Assert.Equal(message, Assert.Throws<Exception>(() => plugin.VerifyIfRunnable("23.0", path)).Message);

            // A driver key that is missing gives the same message as one that is too old.
            Registry.LocalMachine.DeleteSubKeyTree(dmmKey);
            Assert.Equal(message, Assert.Throws<Exception>(() => plugin.VerifyIfRunnable("23.0", path)).Message);
        }

        [Fact]
        public void MonitorsADeviceInInstrumentStudio()
        {
            var plugin = Plugin.Compose();
            var log = InstallInstrumentStudio("23.1");

            plugin.LaunchApplicationAndMonitorDevice("23.1", "My Scope");

            Assert.Equal(new[] { "/device:My Scope" }, WaitForLog(log, 1));
            // 99.0 is not registered, so launching it fails.
            Assert.Equal("Error launching InstrumentStudio Version:99.0",
                Assert.Throws<Exception>(() => plugin.LaunchApplicationAndMonitorDevice("99.0", "My Scope")).Message);
        }

        [Fact]
        public void EditsALegacyConfigurationThenCleansUp()
        {
            var plugin = Plugin.Compose();
            var log = InstallInstrumentStudio("22.0");
            var path = Plugin.WriteFile("Legacy.instudioTask", Plugin.Sessions);

            plugin.LaunchApplicationForRoundTrip("22.0", path, null, 42, false);

            // The log is read without waiting, so the test expects both commands to be written by
            // the time the call returns.
            var commands = File.ReadAllLines(log);
            Assert.Equal(2, commands.Length);
            // 42 is the parent window handle passed to the call above.
            Assert.Equal("createsingledocumentmodaleditor/42/Configuration - Legacy file/" + ProjectName, commands[0]);
            // Only the start of the line is checked, because the test does not fix the text after
            // the path.
            Assert.StartsWith("loadinstudiotask/" + ProjectName + "/" + path + "/", commands[1]);

            // InstrumentStudio stays open after the editor closes, until TestStand cleans up.
            var pipe = Path.Combine(Path.GetTempPath(), "CoreFxPipe_{367514E1-BFC2-4C1C-B655-87FCEA84FF2E}.22.0");
            using (var instrumentStudio = Process.Start(new ProcessStartInfo(Path.Combine(Path.GetDirectoryName(log), "InstrumentStudio"), "-singledocumenteditor 42") { UseShellExecute = false }))
            {
                WaitUntil(() => File.Exists(pipe));

                // Editing in another version ends when that version's editor closes, though 22.0 stays open.
                var otherLog = InstallInstrumentStudio("23.0");
                // The 23.0 edit has to return even though the 22.0 process is still running.
                Assert.True(EditsWithin10Seconds(plugin, "23.0", path));
                Assert.Equal(2, File.ReadAllLines(otherLog).Length);

                plugin.Cleanup();

                Assert.True(instrumentStudio.WaitForExit(10000));
            }

            // The third line in the 22.0 log is the cleanup command, after the two edit commands.
            Assert.Equal("cleanupsingledocumentmodaleditor/" + ProjectName, File.ReadAllLines(log)[2]);

            // TestStand can edit again after it has cleaned up, and waits till the process watcher (every second) sees the editor close.
            log = InstallInstrumentStudio("23.0");
            var stopwatch = Stopwatch.StartNew();
            Assert.True(EditsWithin10Seconds(plugin, "23.0", path));
            // The lower bound of 900 ms, a little under the watcher's one-second period, shows
            // that the call waited for the watcher.
            Assert.InRange(stopwatch.ElapsedMilliseconds, 900, 10000);
            Assert.Equal(2, File.ReadAllLines(log).Length);
        }

        private static bool EditsWithin10Seconds(IIOConfigurationPlugin plugin, string version, string path)
        {
            // Wait returns false if the call is still blocked after 10 s. The task is not
            // cancelled and keeps running.
            return Task.Run(() => plugin.LaunchApplicationForRoundTrip(version, path, null, 42, false)).Wait(10000);
        }

        [Fact]
        public void EditsAPinAwareConfigurationWithRecentInstrumentStudioOnly()
        {
            var plugin = Plugin.Compose();
            var log = InstallInstrumentStudio("23.0");
            var path = Plugin.WriteFile("PinAware.instudioTask", Plugin.Sessions);
            var pinMap = Plugin.WriteFile("PinAware.pinmap", "<PinMap />");

            // A pin-aware edit with 23.0 sends a single editmeasconfig command. That command
            // carries the configuration path, the pin map, the title and the window handle.
            plugin.LaunchApplicationForRoundTrip("23.0", path, pinMap, 42, true);

            var commands = File.ReadAllLines(log);
            Assert.Single(commands);
            Assert.StartsWith("editmeasconfig/" + ProjectName + "/" + path + "/" + pinMap + "/Configuration - PinAware file/42/", commands[0]);

            InstallInstrumentStudio("21.0");
            // 21.0 is below 22.2, so a pin-aware edit is refused with this message.
            Assert.Equal("Configuration editing is supported with InstrumentStudio 22.2 or later.",
                Assert.Throws<Exception>(() => plugin.LaunchApplicationForRoundTrip("21.0", path, pinMap, 42, true)).Message);
        }
    }
}
