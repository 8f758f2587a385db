/*
 * Checks what the composed plug-in reports about itself: its names, description, versions,
 * extension, ID and icon resource. It also checks which design-time and runtime capabilities it
 * claims for a driver.
 */
using System.Collections;
using System.Linq;
using System.Resources;
using NationalInstruments.InstrumentStudio.TestStandEditorSupport;
using NationalInstruments.TestStand.IOConfigurationPlugin;
using Xunit;

namespace TestStandEditorSupport.Tests
{
    public class PluginTests
    {
        [Fact]
        public void IdentifiesTheEditor()
        {
            var plugin = Plugin.Compose();

            Assert.Equal("InstrumentStudio™ – TestStand™", plugin.DisplayName);
            Assert.Equal("InstrumentStudio", plugin.EditorName);
            Assert.Equal("Configures DC Power, Digital Multimeter, Function Generator, Oscilloscope resources.", plugin.EditorDescription);
            Assert.Equal("1.0.0.2", plugin.Version);
            Assert.Equal("1.0.0.2", plugin.OldestCompatibleVersion);
            Assert.Equal(".instudioTask", plugin.Extension);
            Assert.Equal("{B6E2A126-04EB-4D58-998D-5C56B28D02F3}", plugin.ID);
            Assert.Equal("NationalInstruments.InstrumentStudio.TestStandEditorSupport.Resources.IconResource.InstrumentStudioIcon", plugin.ImageResourceName);

            var assembly = typeof(TestStandConfiguration).Assembly;
            // The icon must be present in the assembly's "<assembly name>.g.resources" resource.
            // It is looked up by the lower-case key.
            using (var packResources = new ResourceReader(assembly.GetManifestResourceStream(assembly.GetName().Name + ".g.resources")))
            {
                Assert.Contains("resources/images/instrumentstudio.ico", packResources.Cast<DictionaryEntry>().Select(entry => entry.Key));
            }
        }

        [Fact]
        public void AnswersCapabilityQuestions()
        {
            var plugin = Plugin.Compose();

            // DCPower supports Sweep and PinMap but not Rmx.
            Assert.True(plugin.IsCapabilitySupported("NI-DCPower", PluginCapabilities.Sweep));
            Assert.True(plugin.IsCapabilitySupported("NI-DCPower", PluginCapabilities.PinMap));
            Assert.False(plugin.IsCapabilitySupported("NI-DCPower", PluginCapabilities.Rmx));
            // Rmx is supported for the RMX power supply and Sweep is not, so the answer depends on
            // both the driver and the capability.
            Assert.True(plugin.IsCapabilitySupported("NI-RMXPowerSupply", PluginCapabilities.Rmx));
            Assert.False(plugin.IsCapabilitySupported("NI-RMXPowerSupply", PluginCapabilities.Sweep));

            // The DMM can create sessions and show custom panels but cannot be monitored.
            Assert.True(plugin.IsRuntimeCapabilitySupported("NI-DMM", PluginRuntimeCapabilities.CreateSessions));
            Assert.True(plugin.IsRuntimeCapabilitySupported("NI-DMM", PluginRuntimeCapabilities.CustomPanels));
            Assert.False(plugin.IsRuntimeCapabilitySupported("NI-DMM", PluginRuntimeCapabilities.Monitor));
        }
    }
}
