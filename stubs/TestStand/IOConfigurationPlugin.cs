// Stand-in for TestStand's IO configuration plug-in API (NationalInstruments.TestStand.IOConfigurationPlugin).
// TestStand's own assembly can't be had here: this holds only the types and members that the plug-in implements and uses.
using System;
using System.Collections.Generic;

namespace NationalInstruments.TestStand.IOConfigurationPlugin
{
    public enum PluginCapabilities { Sweep, PinMap, Rmx }

    public enum PluginRuntimeCapabilities { CreateSessions, CustomPanels, Monitor }

    public enum AttributeDataType { Unknown, I32, F64 }

    public enum AttributeFilter { All }

    public interface IAttribute
    {
        string ChannelName { get; }
        string CurrentValue { get; }
        string DisplayName { get; }
        ulong ID { get; }
        bool IsChannelBased { get; }
        string PythonPropertyName { get; }
        AttributeDataType Type { get; }
        string Units { get; }
    }

    public interface ISessionInformation
    {
        string AliasName { get; }
        string ChannelList { get; }
        string Configuration { get; }
        string DriverName { get; }
        uint InstrumentID { get; }
        string InstrumentModel { get; }
        string InstrumentType { get; }
        bool IsCustomPanel { get; }
        string Location { get; }
        string MinimumDriverVersion { get; }
        string Description { get; }
    }

    public interface ICustomPanelInformation
    {
        string Description { get; }
        string LongDescription { get; }
        string PanelName { get; }
        string PanelRuntimeConfiguration { get; }
    }

    public interface IIOConfigurationPlugin
    {
        string DisplayName { get; }
        string EditorName { get; }
        string EditorDescription { get; }
        string Version { get; }
        string OldestCompatibleVersion { get; }
        string Extension { get; }
        string ImageResourceName { get; }
        string ID { get; }
        void Initialize();
        void Cleanup();
        bool IsCapabilitySupported(string instrumentType, PluginCapabilities pluginCapabilities);
        bool IsRuntimeCapabilitySupported(string instrumentType, PluginRuntimeCapabilities pluginRuntimeCapabilities);
        IEnumerable<string> GetSupportedEditorVersions();
        bool IsFileSupported(string version, string filePath);
        bool VerifyIfRunnable(string version, string filePath);
        byte[] SerializeFromFile(string version, string filePath);
        string DeserializeToFile(string version, byte[] serializedData, string directoryPath, string fileName, bool overwriteFile);
        void LaunchApplicationForRoundTrip(string versionAsString, string serializedDataFilePath, string pinMapFilePath, long parentWindowHandle, bool isPinAware);
        void LaunchApplicationAndMonitorDevice(string version, string aliasName);
        void LaunchApplicationAndMonitorIOConfiguration(string version, string serializedDataFilePath, string pinMapFilePath, bool isPinAware);
        void LaunchApplicationAndCreateDebugLayout(string version, string pinMapFilePath, bool isPinAware);
        ulong GetCreatableSessionCount(byte[] serializedData);
        ISessionInformation GetSessionInformation(byte[] serializedData, ulong index);
        ICustomPanelInformation GetCustomPanelInformation(byte[] serializedData, ulong index);
        IEnumerable<IAttribute> GetAttributes(byte[] serializedData, ulong index, AttributeFilter attributeFilter);
        IEnumerable<IAttribute> GetSweepableAttributes(string instrumentType, string instrumentModel);
        IEnumerable<string> GetChannelNamesForAttribute(string instrumentType, string instrumentModel, ulong attributeID);
        IEnumerable<string> GetChannelNamesForAttributeEx(ulong sessionIndex, byte[] serializedData, string instrumentType, string instrumentModel, ulong attributeID);
        IEnumerable<string> GetEnumValuesForAttribute(string instrumentType, string instrumentModel, ulong attributeID);
        Tuple<double, double> GetRangeForAttributes(string instrumentType, string instrumentModel, ulong attributeID);
    }
}
