/*
 * Checks how the plug-in handles its configuration files. It accepts a file only by extension,
 * plug-in ID and version range. It copies the bytes of a configuration to and from files, and its
 * errors name the file. It reads sessions, attributes and a custom panel from the sample Sessions
 * document. Each test builds its own plug-in with Plugin.Compose, and the files go into the shared
 * Plugin.Folder.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using NationalInstruments.TestStand.IOConfigurationPlugin;
using Xunit;

namespace TestStandEditorSupport.Tests
{
    public class ConfigurationFileTests
    {
        [Fact]
        public void IsFileSupported_AcceptsOnlyCompatibleFilesOfThisPlugin()
        {
            var plugin = Plugin.Compose();

            Assert.True(plugin.IsFileSupported("23.0", Plugin.WriteFile("Supported.instudioTask", Plugin.Sessions)));
            // The content is the same as the accepted file, so only the extension causes the
            // rejection.
            Assert.False(plugin.IsFileSupported("23.0", Plugin.WriteFile("Supported.json", Plugin.Sessions)));
            Assert.False(plugin.IsFileSupported("23.0", Plugin.WriteFile("OtherPlugin.instudioTask",
                Plugin.Sessions.Replace("{B6E2A126-04EB-4D58-998D-5C56B28D02F3}", "{00000000-0000-0000-0000-000000000000}"))));
            Assert.False(plugin.IsFileSupported("23.0", Plugin.WriteFile("TooOld.instudioTask",
                Plugin.Sessions.Replace("\"Version\": \"1.0.0.3\"", "\"Version\": \"1.0.0.1\""))));
            Assert.False(plugin.IsFileSupported("23.0", Plugin.WriteFile("TooNew.instudioTask",
                Plugin.Sessions.Replace("\"OldestCompatibleVersion\": \"1.0.0.2\"", "\"OldestCompatibleVersion\": \"1.0.0.4\""))));
        }

        [Fact]
        public void CopiesConfigurationDataToAndFromFiles()
        {
            var plugin = Plugin.Compose();
            var data = Encoding.UTF8.GetBytes(Plugin.Sessions);

            // The returned path is the folder joined with the file name. With overwriteFile true,
            // a file left by an earlier run is replaced.
            var path = plugin.DeserializeToFile("23.0", data, Plugin.Folder, "Copy.instudioTask", true);

            Assert.Equal(Path.Combine(Plugin.Folder, "Copy.instudioTask"), path);
            // Reading the file back gives the exact bytes that were written.
            Assert.Equal(data, plugin.SerializeFromFile("23.0", path));

            // With overwriteFile false and the file already present, the call throws. The next
            // check shows the existing file is left as it was.
            Assert.Equal("Exception occured while deserializing to \"Copy.instudioTask\".",
                Assert.Throws<Exception>(() => plugin.DeserializeToFile("23.0", new byte[0], Plugin.Folder, "Copy.instudioTask", false)).Message);
            Assert.Equal(data, plugin.SerializeFromFile("23.0", path));
        }

        [Fact]
        public void CopyErrorsNameTheFile()
        {
            var plugin = Plugin.Compose();

            // The message names only the file name, not the full path.
            Assert.Equal("Exception occured while serializing from file \"Missing.instudioTask\".",
                Assert.Throws<Exception>(() => plugin.SerializeFromFile("23.0", Path.Combine(Plugin.Folder, "Missing.instudioTask"))).Message);
            // With an empty path, the message holds a fixed text where the file name would be.
            Assert.Equal("Exception occured while serializing from file \"The file name or the directory is not valid\".",
                Assert.Throws<Exception>(() => plugin.SerializeFromFile("23.0", "")).Message);
            // A folder that does not exist makes the write fail even with overwriteFile true.
            Assert.Equal("Exception occured while deserializing to \"Copy.instudioTask\".",
                Assert.Throws<Exception>(() => plugin.DeserializeToFile("23.0", new byte[0], Path.Combine(Plugin.Folder, "Missing"), "Copy.instudioTask", true)).Message);
        }

        [Fact]
        public void ReadsTheSessionsOfAConfiguration()
        {
            var plugin = Plugin.Compose();
            var data = Encoding.UTF8.GetBytes(Plugin.Sessions);

            // The sample holds four sessions: DCPower (CXP), DMM, a custom panel and a scope, at
            // indexes 0 to 3.
            Assert.Equal(4ul, plugin.GetCreatableSessionCount(data));

            var session = plugin.GetSessionInformation(data, 0);
            Assert.Equal("SMU1", session.AliasName);
            Assert.Equal("NI-DCPower", session.DriverName);
            Assert.Equal("NI-DCPower", session.InstrumentType);
            Assert.Equal("NI PXIe-4139", session.InstrumentModel);
            // This session's channel list spans two instruments, SMU1 and SMU2.
            Assert.Equal("SMU1/0, SMU2/0", session.ChannelList);
            Assert.Equal(7u, session.InstrumentID);
            Assert.Equal("dcpower configuration", session.Configuration);
            Assert.Equal("22.8.0", session.MinimumDriverVersion);
            Assert.Equal("PXI1Slot2", session.Location);
            Assert.Equal("Supply", session.Description);
            Assert.False(session.IsCustomPanel);

            // The attribute IDs are 0 and 1 here, not driver attribute IDs. A channel-based
            // attribute carries its channel name, and the other one has a null channel name.
            var attributes = plugin.GetAttributes(data, 0, AttributeFilter.All).ToList();
            Assert.Equal(new[] { "Voltage level", "Source delay" }, attributes.Select(attribute => attribute.DisplayName));
            Assert.Equal(new[] { 0ul, 1ul }, attributes.Select(attribute => attribute.ID));
            Assert.Equal(new[] { "1 V", "0 s" }, attributes.Select(attribute => attribute.CurrentValue));
            Assert.Equal(new[] { "SMU1/0", null }, attributes.Select(attribute => attribute.ChannelName));
            Assert.Equal(new[] { true, false }, attributes.Select(attribute => attribute.IsChannelBased));
            // Index 1, the DMM session, has no attributes in the sample.
            Assert.Empty(plugin.GetAttributes(data, 1, AttributeFilter.All));
        }

        [Fact]
        public void ReadsACustomPanelSession()
        {
            var plugin = Plugin.Compose();
            var data = Encoding.UTF8.GetBytes(Plugin.Sessions);

            // Index 2 is the custom panel. GetSessionInformation flags it, and
            // GetCustomPanelInformation reads its panel fields.
            Assert.True(plugin.GetSessionInformation(data, 2).IsCustomPanel);
            var panel = plugin.GetCustomPanelInformation(data, 2);
            Assert.Equal("Panel", panel.Description);
            Assert.Equal("A custom panel", panel.LongDescription);
            Assert.Equal("MyPanel", panel.PanelName);
            Assert.Equal("panel configuration", panel.PanelRuntimeConfiguration);
        }
    }
}
