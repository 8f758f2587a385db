using System;
using System.Linq;
using System.Text;
using NationalInstruments.TestStand.IOConfigurationPlugin;
using Xunit;

namespace TestStandEditorSupport.Tests
{
    public class SweepableAttributesTests
    {
        /// <summary>
        /// Builds a DCPower document with two channels. The capabilities argument, if not empty,
        /// starts with a comma so it follows the "Output Functions" array.
        /// </summary>
        private static string DCPowerDocument(string outputFunctions, string capabilities) =>
            "{ \"DCPower Device Capabilities\": { \"Channels\": [ {}, {} ], \"Output Functions\": [ " + outputFunctions + " ]" + capabilities + " } }";

        /// <summary>
        /// The base group has 14 attributes. Transient capabilities add 6 (20 in total), pulsing
        /// capabilities add 20 (34), and the LCR output function adds 7 (21). Every list starts at
        /// ID 1250001.
        /// </summary>
        [Theory]
        [InlineData("NI Test-DCPower-Plain", "\"DC Voltage\"", "", 14, 1150051ul)]
        [InlineData("NI Test-DCPower-Transient", "\"DC Voltage\"", ", \"Custom Transient Response Capabilities\": {}", 20, 1150072ul)]
        [InlineData("NI Test-DCPower-Pulsing", "\"DC Voltage\"", ", \"Pulsing Capabilities\": {}", 34, 1150192ul)]
        [InlineData("NI Test-DCPower-Lcr", "\"DC Voltage\", \"LCR Measurement\"", "", 21, 1150258ul)]
        public void DCPowerAddsTheAttributeGroupsOfItsDocument(string model, string outputFunctions, string capabilities, int count, ulong lastID)
        {
            Plugin.WriteCapabilities("NI-DCPower", model, DCPowerDocument(outputFunctions, capabilities));

            var attributes = Plugin.Compose().GetSweepableAttributes("NI-DCPower", model).ToList();

            Assert.Equal(count, attributes.Count);
            Assert.Equal(1250001ul, attributes.First().ID);
            Assert.Equal(lastID, attributes.Last().ID);
            // Every DCPower attribute in these lists is channel-based and F64.
            Assert.All(attributes, attribute => Assert.True(attribute.IsChannelBased && attribute.Type == AttributeDataType.F64));
        }

        [Fact]
        public void EachDriverListsItsAttributesFromItsDocument()
        {
            var plugin = Plugin.Compose();
            // No "Supports Arb Mode" key is present, and the plug-in still adds the three arb
            // attributes, giving 9 in all.
            Plugin.WriteCapabilities("NI-FGEN", "NI Test-FGen-Arb", "{ \"FGen Device Capabilities\": { \"Channel List\": [ \"0\" ] } }");
            // Setting "Supports Arb Mode" to false drops the last three IDs, leaving 6.
            Plugin.WriteCapabilities("NI-FGEN", "NI Test-FGen-NoArb", "{ \"FGen Device Capabilities\": { \"Channel List\": [ \"0\" ], \"Supports Arb Mode\": false } }");
            Plugin.WriteCapabilities("NI-SCOPE", "NI Test-Scope", "{ \"HSD Device Capabilities\": { \"Channel List\": [ \"0\", \"1\" ] } }");
            Plugin.WriteCapabilities("NI-DMM", "NI Test-DMM", "{}");
            // The DMM and RMX documents are empty, yet these drivers still list attributes.
            Plugin.WriteCapabilities("NI-RMXPowerSupply", "NI Test-RMX", "{}");

            Assert.Equal(new ulong[] { 1250104, 1250102, 1250103, 1250105, 1250106, 1150254, 1250203, 1250202, 1250204 },
                plugin.GetSweepableAttributes("NI-FGEN", "NI Test-FGen-Arb").Select(attribute => attribute.ID));
            Assert.Equal(new ulong[] { 1250104, 1250102, 1250103, 1250105, 1250106, 1150254 },
                plugin.GetSweepableAttributes("NI-FGEN", "NI Test-FGen-NoArb").Select(attribute => attribute.ID));

            var scopeAttributes = plugin.GetSweepableAttributes("NI-SCOPE", "NI Test-Scope").ToList();
            // These match StaticNIScopeDeviceCapabilities.SupportedSweepableAttributes, in the
            // same order.
            Assert.Equal(new ulong[] { 1250001, 1250002, 1150009, 1250009, 1250017 }, scopeAttributes.Select(attribute => attribute.ID));
            Assert.Equal(new[] { "vertical_range", "vertical_offset", "min_sample_rate", "horz_min_num_pts", "trigger_level" },
                scopeAttributes.Select(attribute => attribute.PythonPropertyName));
            Assert.Equal(new[] { true, true, false, false, false }, scopeAttributes.Select(attribute => attribute.IsChannelBased));
            Assert.Equal(AttributeDataType.I32, scopeAttributes[3].Type);
            Assert.Equal("Samples per second", scopeAttributes[2].Units);

            var dmmAttributes = plugin.GetSweepableAttributes("NI-DMM", "NI Test-DMM").ToList();
            Assert.Equal(new ulong[] { 1250002, 1250321, 1150032 }, dmmAttributes.Select(attribute => attribute.ID));
            Assert.Equal(AttributeDataType.F64, dmmAttributes[0].Type);
            Assert.Equal(AttributeDataType.I32, dmmAttributes[2].Type);

            Assert.Equal(new ulong[] { 1250001, 1250005 }, plugin.GetSweepableAttributes("NI-RMXPowerSupply", "NI Test-RMX").Select(attribute => attribute.ID));

            // A scope attribute has no enum values, and its range is the full range of double.
            Assert.Empty(plugin.GetEnumValuesForAttribute("NI-SCOPE", "NI Test-Scope", 1250001));
            Assert.Equal(Tuple.Create(double.MinValue, double.MaxValue), plugin.GetRangeForAttributes("NI-SCOPE", "NI Test-Scope", 1250001));
        }

        [Fact]
        public void ModelsWithoutDocumentGetTheDriversDefaultsAndUnknownDriversNothing()
        {
            var plugin = Plugin.Compose();

            // DCPower models without a document get 47 attributes and 24 channel names.
            Assert.Equal(47, plugin.GetSweepableAttributes("NI-DCPower", "NI Test-Unknown").Count());
            Assert.Equal(24, plugin.GetChannelNamesForAttribute("NI-DCPower", "NI Test-Unknown", 1250001).Count());
            // Without a document, a scope has the 8 channels of DefaultCapabilities.
            Assert.Equal(8, plugin.GetChannelNamesForAttribute("NI-SCOPE", "NI Test-Unknown", 1250001).Count());
            // 9 FGen attributes means the default includes the arb group.
            Assert.Equal(9, plugin.GetSweepableAttributes("NI-FGEN", "NI Test-Unknown").Count());
            // An unknown driver gives empty lists rather than an exception.
            Assert.Empty(plugin.GetSweepableAttributes("NI-Unknown", "NI Test-Unknown"));
            Assert.Empty(plugin.GetChannelNamesForAttribute("NI-Unknown", "NI Test-Unknown", 1250001));
        }

        [Fact]
        public void ModelNamesWithoutPrefixFindTheirDocument()
        {
            Plugin.WriteCapabilities("NI-SCOPE", "NI Test-Scope-Prefix", "{ \"HSD Device Capabilities\": { \"Channel List\": [ \"0\", \"1\", \"2\" ] } }");

            // The document was written under "NI Test-Scope-Prefix", yet the lookup succeeds
            // without the "NI " prefix, giving its 3 channels.
            Assert.Equal(3, Plugin.Compose().GetChannelNamesForAttribute("NI-SCOPE", "Test-Scope-Prefix", 1250001).Count());
        }

        [Fact]
        public void ChannelNamesFollowTheChannelCountAndSlots()
        {
            var plugin = Plugin.Compose();
            Plugin.WriteCapabilities("NI-FGEN", "NI Test-FGen-Channels", "{ \"FGen Device Capabilities\": { \"Channel List\": [ \"0\", \"1\" ] } }");
            Plugin.WriteCapabilities("NI-DCPower", "NI PXIe-4139", DCPowerDocument("\"DC Voltage\"", ""));
            var cxpData = Encoding.UTF8.GetBytes(Plugin.Sessions);
            var nonCxpData = Encoding.UTF8.GetBytes(Plugin.Sessions.Replace("\"IsCxpSession\": true", "\"IsCxpSession\": false"));

            Assert.Equal(new[] { "0", "1", "2", "3" },
                plugin.GetChannelNamesForAttribute("NI-FGEN", "NI Test-FGen-Channels, NI Test-FGen-Channels", 1250104));
            // Session 0 is a CXP session, so its own channel list gives the names.
            Assert.Equal(new[] { "SMU1/0", "SMU2/0" }, plugin.GetChannelNamesForAttributeEx(0, cxpData, "NI-DCPower", "NI PXIe-4139", 1250001));
            // With CXP off, the names are indexes from the document's two channels.
            Assert.Equal(new[] { "0", "1" }, plugin.GetChannelNamesForAttributeEx(0, nonCxpData, "NI-DCPower", "NI PXIe-4139", 1250001));
            // For FGen, the DCPower session data does not change the names; they come from the
            // document.
            Assert.Equal(new[] { "0", "1" }, plugin.GetChannelNamesForAttributeEx(0, cxpData, "NI-FGEN", "NI Test-FGen-Channels", 1250104));
        }
    }
}
