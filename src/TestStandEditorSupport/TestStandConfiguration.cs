using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.ComponentModel.Composition;

using NationalInstruments.InstrumentStudio.TestStandEditorSupport.Internal;
using NationalInstruments.InstrumentStudio.TestStandEditorSupport.Resources;
using NationalInstruments.InstrumentStudio.TestStandEditorSupport.StringResources;
using NationalInstruments.TestStand.IOConfigurationPlugin;

namespace NationalInstruments.InstrumentStudio.TestStandEditorSupport
{
  /// <summary>
  /// Encapsulates the implementation of the editor plugin
  /// </summary>
  [Export(typeof(IIOConfigurationPlugin))]
  public sealed class TestStandConfiguration : IIOConfigurationPlugin
  {
    /// <summary>The plugin interface version implemented in this class</summary>
    private static readonly Version _pluginInterfaceVersion = new Version("1.0.0.2");
    /// <summary>The oldest plugin interface version with which this class implementation is compatible</summary>
    private static readonly Version _oldestCompatiblePluginInterfaceVersion = new Version("1.0.0.2");
    /// <summary>The IO configuration data version produced and consumed by this class implementation</summary>
    private static readonly Version _instudioTaskVersion = new Version("1.0.0.3");
    /// <summary>The oldest IO configuration data version with which this class implementation is compatible</summary>
    private static readonly Version _oldestCompatibleInstudioTaskVersion = new Version("1.0.0.2");
    /// <summary>The plugin capabilities supported by this class implementation</summary>
    private static readonly IEnumerable<PluginCapabilities> _supportedPluginCapabilities =
      new[] { PluginCapabilities.Sweep, PluginCapabilities.PinMap };
    /// <summary>The plugin runtime capabilities supported by this class implementation</summary>
    private static readonly IEnumerable<PluginRuntimeCapabilities> _supportedPluginRuntimeCapabilites =
      new[] { PluginRuntimeCapabilities.CreateSessions, PluginRuntimeCapabilities.CustomPanels };

    /// <summary>Handles communication between instance 1 and instance 2 of InstrumentStudio</summary>
    [Import]
    private IInstrumentStudioProcessController ProcessController { get; set; }

    /// <summary>Handles communication with the InstrumentStudio application</summary>
    [Import]
    private IInstrumentStudioAutomationClient AutomationClient { get; set; }

    /// <summary> Gets the name of the IO Configuration Editor to be used in editor selection combo box</summary>
    public string DisplayName
    {
      get { return Strings.EditorDisplayName; }
    }

    /// <summary>Gets the name of the IO Configuration Editor</summary>
    public string EditorName
    {
      get { return Strings.EditorName; }
    }

    /// <summary>Gets the description of the IO Configuration Editor</summary>
    public string EditorDescription
    {
      get { return Strings.EditorDescription; }
    }

    /// <summary>Gets the IO Configuration Editor plugin version</summary>
    public string Version
    {
      // ToString(4) throws if the version was built with fewer than four components.
      get { return _pluginInterfaceVersion.ToString(4); }
    }

    /// <summary>Gets the oldest compatible IO Configuration Editor plugin version</summary>
    public string OldestCompatibleVersion
    {
      get { return _oldestCompatiblePluginInterfaceVersion.ToString(4); }
    }

    /// <summary>Gets the extension of the IO configuration file that the IO Configuration Editor supports</summary>
    public string Extension
    {
      get { return ".instudioTask"; }
    }

    /// <summary>Gets the name of the image resource</summary>
    public string ImageResourceName
    {
      // The resource name follows IconResource's full type name, so moving or renaming that class
      // changes the name returned here.
      get { return typeof(IconResource).FullName + ".InstrumentStudioIcon"; }
    }

    /// <summary>Gets the id of the IO Configuration Editor plugin</summary>
    public string ID
    {
      // This must match the PluginIdentifier stored in each file. IsFileSupported rejects files
      // carrying any other value, so changing it makes existing files unsupported.
      get { return "{B6E2A126-04EB-4D58-998D-5C56B28D02F3}"; }
    }

    /// <summary>
    /// Perform initialization operations before the first usage of the TestStand Editor Plugin in TestStand Sequence Editor.
    /// </summary>
    public void Initialize()
    {
    }

    /// <summary>
    /// Performs cleanup after calls to the TestStand Editor Plugin have ended.
    /// </summary>
    public void Cleanup()
    {
      ProcessController.CloseAll();
    }

    /// <summary>
    /// Checks if a pin map file is loaded in TestStand sequence editor.
    /// </summary>
    /// <param name="instrumentType">The instrument type in pin map.</param>
    /// <param name="pluginCapabilities">Capability of the instrument type.</param>
    /// <returns>
    /// True if the pin map has at least one instrument of the instrument type in the list of supported capabilities.
    /// </returns>
    public bool IsCapabilitySupported(string instrumentType, PluginCapabilities pluginCapabilities)
    {
      // If DriverName is set to 'NI-RMXPowerSupply', then below function will return true for 'RMX' capability and false for any other capability
      if (instrumentType == "NI-RMXPowerSupply")
      {
        // This driver reports only Rmx. No other instrument type ever reports Rmx, because it is
        // absent from _supportedPluginCapabilities. The comparison is ordinal and case-sensitive.
        return pluginCapabilities == PluginCapabilities.Rmx;
      }
      return _supportedPluginCapabilities.Contains(pluginCapabilities);
    }

    /// <summary>
    /// Checks if the runtime is globally supported by the IO Configuration Editor plugin.
    /// </summary>
    /// <param name="instrumentType">The DriverName of the IO Resource.</param>
    /// <param name="pluginRuntimeCapabilities">The runtime capability that is being queried.</param>
    /// <returns>True if runtime is supported</returns>
    public bool IsRuntimeCapabilitySupported(string instrumentType, PluginRuntimeCapabilities pluginRuntimeCapabilities)
    {
      // instrumentType is not consulted; the answer depends only on the capability.
      return _supportedPluginRuntimeCapabilites.Contains(pluginRuntimeCapabilities);
    }


    /// <summary>
    /// Gets all supported IO Configuration Editor versions.
    /// </summary>
    /// <returns>List of supported IO Configuration Editor versions.</returns>
    public IEnumerable<string> GetSupportedEditorVersions()
    {
      var supportedInstrumentStudioVersions = VersionUtility.GetSupportedInstrumentStudioVersions();

      // An empty list is turned into an exception, so callers never receive an empty sequence.
      if (!supportedInstrumentStudioVersions.Any())
      {
        throw new Exception(Strings.NoSupportedEditorVersionsExceptionMessage);
      }

      return supportedInstrumentStudioVersions;
    }

    /// <summary>
    /// Checks if the specified file can be edited by this plugin.
    /// </summary>
    /// <param name="version">Version of IO Configuration Editor.</param>
    /// <param name="filePath">Full path to the file being checked.</param>
    /// <returns>Boolean specifying whether the file can or cannot be edited.</returns>
    public bool IsFileSupported(string version, string filePath)
    {
      string extension = Path.GetExtension(filePath);

      // Path.GetExtension includes the leading dot, as Extension does. The comparison is
      // case-sensitive, so ".INSTUDIOTASK" is rejected. The file is read only after this check
      // passes.
      if (extension != Extension)
      {
        return false;
      }

      // A read failure throws from SerializeFromFile instead of returning false.
      var jsonParser = JsonUtility.GetJsonParserForSerializedData(SerializeFromFile(version, filePath));

      // Any identifier other than ID rejects the file before its version fields are parsed.
      if (jsonParser.TryGetValueForKeyOrDefault<string>("PluginIdentifier") != ID)
      {
        return false;
      }

      var instStudioTaskRuntimeVersionKey = "VersionInformation.Version";

      if (!VersionUtility.IsVersionSupported(new Version(jsonParser.TryGetValueForKeyOrDefault<string>(instStudioTaskRuntimeVersionKey)),
          _oldestCompatibleInstudioTaskVersion))
      {
        return false;
      }

      var oldestCompatibleInstStudioTaskRuntimeVersionKey = "VersionInformation.OldestCompatibleVersion";

      if (!VersionUtility.IsVersionSupported(_instudioTaskVersion,
          new Version(jsonParser.TryGetValueForKeyOrDefault<string>(oldestCompatibleInstStudioTaskRuntimeVersionKey))))
      {
        return false;
      }

      return true;
    }

    /// <summary>
    /// Analyses the IO Configuration data to check if any of the sessions can be created.
    /// </summary>
    /// <param name="version">IO Configuration editor version being used.</param>
    /// <param name="filePath">Complete path to the IO Configuration data file.</param>
    /// <returns>True if any potential item can be created.</returns>
    public bool VerifyIfRunnable(string version, string filePath)
    {
      var jsonParser = JsonUtility.GetJsonParserForSerializedData(SerializeFromFile(version, filePath));

      var potentialSessionsKey = "PotentialSessions";

      // The array length is read once, before the loop. Custom panel sessions are left out of the
      // runtime check.
      for (ulong sessionCount = (ulong)jsonParser.GetArrayLength(potentialSessionsKey),
            sessionIndex = 0; sessionIndex < sessionCount; ++sessionIndex)
      {
        //  For c-only sessions, this plugin doesnt support runtime checks, user has to determine this.
        if (!JsonUtility.GetPotentialSessionProperty<bool>(jsonParser, sessionIndex, "IsCustomPanel"))
        {
          string runtimeRegistryLocation = JsonUtility.GetPotentialSessionProperty<string>(jsonParser, sessionIndex, "RuntimeRegistryLocation");
          string driverVersion = JsonUtility.GetPotentialSessionProperty<string>(jsonParser, sessionIndex, "DriverVersion");

          // Sessions that record no registry location or no driver version are skipped rather than
          // treated as failures.
          if (string.IsNullOrEmpty(runtimeRegistryLocation) || string.IsNullOrEmpty(driverVersion))
          {
            continue;
          }

          // The first session whose required runtime is missing aborts the whole check with an
          // exception. This method therefore never returns false, and an empty PotentialSessions
          // array returns true.
          if (!VersionUtility.IsSupportedRuntimeVersionInstalled(runtimeRegistryLocation, new Version(driverVersion)))
          {
            string driverName = JsonUtility.GetPotentialSessionProperty<string>(jsonParser, sessionIndex, "DriverName");
            string modelName = JsonUtility.GetPotentialSessionProperty<string>(jsonParser, sessionIndex, "ModelName");
            // The format arguments are driver name, driver version and model name, in that order.
            throw new Exception(string.Format(Strings.DriverRuntimeVersionExceptionMessage, driverName, driverVersion, modelName));
          }
        }
      }

      return true;
    }

    /// <summary>
    /// Serializes the IO Configuration data from a specified file.
    /// </summary>
    /// <param name="version">Version of IO Configuration Editor</param>
    /// <param name="filePath">Complete path to the file that is to be deserialized.</param>
    /// <returns>IO Configuration serialized into a byte array</returns>
    public byte[] SerializeFromFile(string version, string filePath)
    {
      try
      {
        // version is not used. A null, empty or malformed path raises ArgumentException, and
        // ArgumentNullException derives from it. Both land in the first handler, whose message
        // uses a fixed placeholder name instead of the path.
        return File.ReadAllBytes(filePath);
      }
      catch (ArgumentException e)
      {
        // The file path is invalid, the fileName is just use for showing an error message here.
        throw new Exception(string.Format(Strings.SerializeFromFileExceptionMessage, Strings.SerializeFromFileInvalidFileName), e);
      }
      catch (Exception e)
      {
        // Other failures, such as a missing file or denied access, report only the file name. The
        // original exception is kept as the inner exception.
        var fileName = Path.GetFileName(filePath);
        throw new Exception(string.Format(Strings.SerializeFromFileExceptionMessage, fileName), e);
      }
    }

    /// <summary>
    /// Deserializes the byte array into a file and stores it in a specified location.
    /// </summary>
    /// <param name="version">Version of IO Configuration Editor.</param>
    /// <param name="serializedData">IO Configuration data as a byte array.</param>
    /// <param name="directoryPath">Complete path to the directory where the file is to be stored.</param>
    /// <param name="fileName">Name of the file.</param>
    /// <param name="overwriteFile">Specifies whether to overwrite the file when files with identical names exist in the specified 
    ///   directory path.</param>
    /// <returns>
    /// File path of the deserialized file.
    /// </returns>
    public string DeserializeToFile(string version, byte[] serializedData, string directoryPath, string fileName, bool overwriteFile)
    {
      try
      {
        // If fileName is an absolute path, Path.Combine ignores directoryPath.
        var filePath = Path.Combine(directoryPath, fileName);
        // FileMode.Create truncates an existing file. CreateNew throws IOException if the file
        // exists, and that exception is rewrapped below with the file name.
        using (var fileStream = new FileStream(filePath, overwriteFile ? FileMode.Create : FileMode.CreateNew))
        {
          fileStream.Write(serializedData, 0, serializedData.Length);
        }
        return filePath;
      }
      catch(Exception e)
      {
        // Every failure, including a null path or a null array, is rewrapped with the file name,
        // and the original is kept as the inner exception.
        throw new Exception(string.Format(Strings.DeserializeToFileExceptionMessage, fileName), e);
      }
    }

    /// <summary>
    /// Launches the IO Configuration Editor application for round trip.
    /// </summary>
    /// <param name="versionAsString">The version of IO Configuration Editor to be launched.</param>
    /// <param name="serializedDataFilePath">The path of the instudioTask file.</param>
    /// <param name="pinMapFilePath">The path of the Pin Map file.</param>
    /// <param name="parentWindowHandle">The window handle of the parent.</param>
    /// <param name="isPinAware">This will specify weather the configuration is pin aware</param>
    public void LaunchApplicationForRoundTrip(string versionAsString, string serializedDataFilePath, string pinMapFilePath, long parentWindowHandle, bool isPinAware)
    {
      // A non-empty pin map path selects the measconfig editor, which needs editor version 22.2 or
      // later. A null or empty path falls back to the legacy instudioTask flow.
      if (IsForMeasconfigFile(pinMapFilePath))
      {
        var measConfigVersion = new Version("22.2");

        // Version comparison treats unset components as lower than zero. So "22.2", "22.2.0" and
        // "23.0" pass, and "22.1.9" fails. A malformed versionAsString throws before either branch
        // runs.
        if (new Version(versionAsString) >= measConfigVersion)
        {
          EditMeasConfigFile(versionAsString, serializedDataFilePath, pinMapFilePath, parentWindowHandle);
        }
        else
        {
          throw new Exception(string.Format(Strings.EditorVersionTooOldExceptionMessage, measConfigVersion));
        }
      }
      else
      {
        //Editing of IO configuration data in the legacy format
        EditInstudioTaskFile(versionAsString, serializedDataFilePath, parentWindowHandle);
      }
    }

    private static bool IsForMeasconfigFile(string pinMapFilePath)
    {
      return !string.IsNullOrEmpty(pinMapFilePath);
    }

    /// <summary>
    /// Launches the IO Configuration Editor application and monitors the device specified by its alias name.
    /// </summary>
    /// <param name="version">Version of IO Configuration Editor.</param>
    /// <param name="aliasName">The alias name of the device being monitored.</param>
    public void LaunchApplicationAndMonitorDevice(string version, string aliasName)
    {
      var result = InstrumentStudioAutomationUtility.LaunchApplicationAndMonitorDevice(version, aliasName);
      // A false result becomes an exception naming the requested version.
      if (!result)
      {
        throw new Exception(string.Format(Strings.LaunchApplicationExceptionMessage, version));
      }
    }

    /// <summary>
    /// Launches the IO Configuration Editor, creates and monitors devices using the specified IO configuration data.
    /// </summary>
    /// <param name="version">Version of IO Configuration Editor.</param>
    /// <param name="serializedDataFilePath">Path to the IO Configuration file</param>
    /// <param name="pinMapFilePath">Path to the pin map file</param>
    /// <param name="isPinAware">This will specify whether to use the pin aware mechanism</param>
    public void LaunchApplicationAndMonitorIOConfiguration(string version, string serializedDataFilePath, string pinMapFilePath, bool isPinAware)
    {
      throw new NotSupportedException();
    }

    /// <summary>
    /// Launches the IO Configuration Editor, and create debug session for the IO Configuration Data
    /// </summary>
    /// <param name="version">Version of IO Configuration Editor.</param>
    /// <param name="pinMapFilePath">Path to the pin map file</param>
    /// <param name="isPinAware">This will specify whether to use the pin aware mechanism</param>
    public void LaunchApplicationAndCreateDebugLayout(string version, string pinMapFilePath, bool isPinAware)
    {
      throw new NotSupportedException();
    }

    /// <summary>
    /// Queries the IO Configuration data to determine the number of sessions that can be created.
    /// </summary>
    /// <param name="serializedData">Serialized IO configuration data.</param>
    /// <returns>Number of potential sessions</returns>
    public ulong GetCreatableSessionCount(byte[] serializedData)
    {
      // The count comes from the PotentialSessionsCount field, not from the length of the
      // PotentialSessions array that VerifyIfRunnable iterates.
      return JsonUtility.GetJsonParserForSerializedData(serializedData)
        .GetValueForKey<ulong>("PotentialSessionsCount");
    }

    /// <summary>
    /// Queries the IO Configuration data to determine the complete information of the specified session.
    /// </summary>
    /// <param name="serializedData">Serialized IO configuration data.</param>
    /// <param name="index">The index of the potential session whose complete information is required.</param>
    /// <returns>Session information about the specified session</returns>
    public ISessionInformation GetSessionInformation(byte[] serializedData, ulong index)
    {
      // A new object is built from the raw bytes on every call.
      return new SessionInformation(serializedData, index);
    }

    /// <summary>
    /// Queries the IO Configuration data to determine the complete information of the specified custom panel session.
    /// </summary>
    /// <param name="serializedData">Serialized IO configuration data.</param>
    /// <param name="index">The index of the potential session whose complete information is required.</param>
    /// <returns>Session information about the specified session</returns>
    public ICustomPanelInformation GetCustomPanelInformation(byte[] serializedData, ulong index)
    {
      return new CustomPanelInformation(serializedData, index);
    }

    /// <summary>
    /// Gets the list of attributes specified in the IO Configuration data for the specified session.
    /// </summary>
    /// <param name="serializedData">Serialized IO Configuration data</param>
    /// <param name="index">The index of the potential session.</param>
    /// <param name="attributeFilter">Filter specifies which attributes are to be returned in the list
    /// during the query attribute call. For the request attribute call the filter does not apply for 
    /// this plugin.</param>
    /// <returns>List of attributes for the specified session</returns>
    public IEnumerable<IAttribute> GetAttributes(byte[] serializedData, ulong index, AttributeFilter attributeFilter)
    {
      var attributes = new List<IAttribute>();

      var attributesJsonParser = JsonUtility.GetJsonParserForSerializedData(serializedData);
      // For example, index 2 gives the key "PotentialSessions[2].AttributeList".
      var attributeListKey = "PotentialSessions[" + index + "].AttributeList";

      // attributeFilter is not used, so every attribute in the list is returned. Each attribute's
      // list position is passed on as attributeIndex.
      for (ulong attributeCount = (ulong)attributesJsonParser.GetArrayLength(attributeListKey), attributeIndex = 0;
        attributeIndex < attributeCount; ++attributeIndex)
      {
        string attributeQualifiedString = JsonParser.CreateQualifiedStringForJson(attributeListKey, (int)attributeIndex);

        string fullName = attributesJsonParser.TryGetValueForKeyOrDefault<string>(attributeQualifiedString + ".FullName");

        string displayCurrentValue = attributesJsonParser.TryGetValueForKeyOrDefault<string>(attributeQualifiedString + ".FormattedCurrentValue");

        bool isChannelBased = attributesJsonParser.TryGetValueForKeyOrDefault<bool>(attributeQualifiedString + ".IsChannelBased");

        string channelName = attributesJsonParser.TryGetValueForKeyOrDefault<string>(attributeQualifiedString + ".Channel");

        attributes.Add(AttributeInformation.CreateDisplayAttribute(fullName, attributeIndex, displayCurrentValue, channelName,
          isChannelBased));
      }

      return attributes;
    }

    /// <summary>
    /// Gets all the sweepable attributes (attributes supported by the driver for a particular device) for the specified device.
    /// </summary>
    /// <param name="instrumentType">Driver name of the device.</param>
    /// <param name="instrumentModel">Device model.</param>
    /// <returns>Attribute ID of sweepable attributes.</returns>
    public IEnumerable<IAttribute> GetSweepableAttributes(string instrumentType, string instrumentModel)
    {
      IStaticDeviceCapabilities staticCapabilities;

      // An unknown driver and model pair yields an empty sequence rather than an exception.
      if (!StaticCapabilitiesFactory.TryGetStaticDeviceCapabilities(instrumentType, instrumentModel, out staticCapabilities))
      {
        return Enumerable.Empty<IAttribute>();
      }

      return staticCapabilities.SweepableAttributes;
    }

    /// <summary>
    /// Gets channel names for the specified device and attribute. Use this method for non-CXP sessions.
    /// </summary>
    /// <param name="instrumentType">Driver name of the device.</param>
    /// <param name="instrumentModel">Device model.</param>
    /// <param name="attributeID">Attribute ID for which the channel name is required.</param>
    /// <returns>Channel names.</returns>
    public IEnumerable<string> GetChannelNamesForAttribute(string instrumentType, string instrumentModel, ulong attributeID)
    {
      var channelNames = new List<string>();

      //Usually there should be 1 model specified for any device, but its possible that some driver doesn't do that.
      //For decoding such cases, split the multiple models specified in the string, separated by ", "
      var models = instrumentModel.Split(new string[] { ", " }, StringSplitOptions.None);
      // Split with StringSplitOptions.None always returns at least one element, so firstModel is
      // never null. An empty model string counts as one slot, and a null instrumentModel throws
      // NullReferenceException.
      var numOfSlots = models.Length;

      //Its assumed that all the devices whose capabilities are being queried are of the same type.
      var firstModel = models.FirstOrDefault();

      IStaticDeviceCapabilities staticCapabilities;
      // Only the first model is looked up, and attributeID is not used. An unknown device yields
      // an empty list rather than an exception.
      if (StaticCapabilitiesFactory.TryGetStaticDeviceCapabilities(instrumentType, firstModel, out staticCapabilities))
      {
        // For example, ChannelCount 4 and instrumentModel "A, A" give 2 slots and the names "0"
        // through "7", numbered continuously across slots.
        var channelCount = staticCapabilities.ChannelCount;

        //Since its a non-CXP session, number of channels will be the channelCount * number of slots(or number of models)
        for (var channelIndex = 0; channelIndex < (channelCount * numOfSlots); ++channelIndex)
        {
          channelNames.Add(channelIndex.ToString());
        }
      }

      return channelNames;
    }

    /// <summary>
    /// Gets channel names for the specified device and attribute. For non-CXP sessions the user must call
    /// GetChannelNamesForAttribute instead of this.
    /// </summary>
    /// <param name="sessionIndex">The index of the session in IO configuration data.</param>
    /// <param name="serializedData">The serialized IO configuration data</param>
    /// <param name="instrumentType">Driver name of the device.</param>
    /// <param name="instrumentModel">Device model.</param>
    /// <param name="attributeID">Attribute ID for which the channel name is required.</param>
    /// <returns>Channel names.</returns>
    public IEnumerable<string> GetChannelNamesForAttributeEx(ulong sessionIndex, byte[] serializedData, string instrumentType, string instrumentModel, ulong attributeID)
    {
      //This method needs to be called only of NI-DCPower sessions that were checked for CXP support.
      //NI-DCPower sessions which are not CXP are equivalent to sessions of any other driver in IO Configuration Format
      //So call the GetChannelNamesForAttribute method to get the list
      if (!instrumentType.Equals("NI-DCPower"))
      {
        // The driver name comparison is ordinal and case-sensitive. Any other driver takes the
        // non-CXP path directly.
        return GetChannelNamesForAttribute(instrumentType, instrumentModel, attributeID);
      }

      var sessionInfo = new SessionInformation(serializedData, sessionIndex);
      if (!sessionInfo.IsCxpSession)
      {
        // Non-CXP sessions use the type and model recorded in the session data, not the
        // instrumentType and instrumentModel arguments.
        return GetChannelNamesForAttribute(sessionInfo.InstrumentType, sessionInfo.InstrumentModel, attributeID);
      }

      // Only CXP NI-DCPower sessions return the channel list stored with the session.
      return sessionInfo.SessionChannels;
    }

    /// <summary>
    /// Gets list of enum values as string for the specified device and attribute.
    /// </summary>
    /// <param name="instrumentType">Driver name of the device.</param>
    /// <param name="instrumentModel">Device model.</param>
    /// <param name="attributeID">Attribute ID for which the channel name is required.</param>
    /// <returns>Enum value as strings.</returns>
    public IEnumerable<string> GetEnumValuesForAttribute(string instrumentType, string instrumentModel, ulong attributeID)
    {
      // This plugin reports no enumerated values for any attribute.
      return Enumerable.Empty<string>();
    }

    /// <summary>
    /// Gets the range of double values for the specified device and attribute.
    /// </summary>
    /// <param name="instrumentType">Driver name of the device.</param>
    /// <param name="instrumentModel">Device model.</param>
    /// <param name="attributeID">Attribute ID for which the range is required.</param>
    /// <returns>Tuple of Max and Min value of the attribute.</returns>
    public Tuple<double, double> GetRangeForAttributes(string instrumentType, string instrumentModel, ulong attributeID)
    {
      // Item1 is the lower bound and Item2 the upper bound. The full double range places no
      // restriction on the value.
      return new Tuple<double, double>(double.MinValue, double.MaxValue);
    }

    private void EditInstudioTaskFile(string versionAsString, string instudioTaskStoragePath, long parentWindowHandle)
    {
      // The monitored process is started before any command is sent. The returned handle is what
      // this method blocks on at the end.
      var waitHandle = ProcessController.StartAndMonitorProcess(versionAsString, parentWindowHandle);

      var windowTitle = string.Format(Strings.EditorTitleFormat, Path.GetFileNameWithoutExtension(instudioTaskStoragePath));
      var roundTripProjectName = GetRoundTripProjectName();

      // Order matters here: the load command below addresses the document created by this command
      // through the same roundTripProjectName, which is computed once.
      if (!AutomationClient.SendCommandWithRetry(versionAsString, "createsingledocumentmodaleditor",
        new string[] { parentWindowHandle.ToString(), windowTitle, roundTripProjectName }))
      {
        throw new Exception(string.Format(Strings.LaunchApplicationExceptionMessage, versionAsString));
      }

      // If either command fails, the method throws before the wait, so the caller is never left
      // blocked after a failed launch.
      if (!AutomationClient.SendCommandWithRetry(versionAsString, "loadinstudiotask", new string[] { roundTripProjectName,
        instudioTaskStoragePath, ProcessController.EventName }))
      {
        throw new Exception(string.Format(Strings.LaunchApplicationExceptionMessage, versionAsString));
      }

      // This blocks the calling thread, with no timeout, until the handle is signalled.
      waitHandle.WaitOne();
    }

    private void EditMeasConfigFile(string versionAsString, string measConfigStoragePath, string pinMapFilePath, long parentWindowHandle)
    {
      var waitHandle = ProcessController.StartAndMonitorProcess(versionAsString, parentWindowHandle);

      var windowTitle = string.Format(Strings.EditorTitleFormat, Path.GetFileNameWithoutExtension(measConfigStoragePath));

      if (!AutomationClient.SendCommandWithRetry(versionAsString, "editmeasconfig",
        new string[] { GetRoundTripProjectName(), measConfigStoragePath, pinMapFilePath, windowTitle, parentWindowHandle.ToString(),
        ProcessController.EventName }))
      {
        throw new Exception(string.Format(Strings.LaunchApplicationExceptionMessage, versionAsString));
      }

      waitHandle.WaitOne();
    }

    internal static string GetRoundTripProjectName()
    {
      // There is one name per host process. For example, process id 4321 gives
      // "EditConfigurationFromTestStand_4321", and every round trip started from that process gets
      // the same name.
      return string.Format("{0}_{1}", "EditConfigurationFromTestStand", System.Diagnostics.Process.GetCurrentProcess().Id);
    }
  }
}
