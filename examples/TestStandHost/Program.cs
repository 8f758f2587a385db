/*
 * Loads the IO configuration plug-in from the plug-in DLL in the program's base folder through
 * MEF, then prints the plug-in's identity and its checks of the given file. The data returned by
 * SerializeFromFile is passed to every later per-session query, with indexes running from zero up
 * to the creatable session count. The round-trip editor launch and Cleanup run only when an editor
 * version argument is given.
 */
using System;
using System.ComponentModel.Composition.Hosting;
using System.IO;
using NationalInstruments.TestStand.IOConfigurationPlugin;

namespace TestStandHost
{
    /// <summary>
    /// Does TestStand's part: loads the IO configuration editor plug-in from this program's folder through MEF and calls it
    /// as TestStand does.
    /// Usage: TestStandHost file.instudioTask [editor version [pin map file]]
    /// </summary>
    internal static class Program
    {
        private static int Main(string[] args)
        {
            // One to three arguments are accepted; any other count prints the usage line and exits
            // with code 2, which is kept apart from the success code 0.
            if (args.Length < 1 || args.Length > 3)
            {
                Console.Error.WriteLine("Usage: TestStandHost file.instudioTask [editor version [pin map file]]");
                return 2;
            }

            var filePath = Path.GetFullPath(args[0]);
            // Without a second argument the version is the empty string rather than null, so the
            // plug-in calls always receive a string.
            var editorVersion = args.Length > 1 ? args[1] : string.Empty;
            // A missing pin map stays null, which also makes the last round-trip argument false
            // below.
            var pinMapFilePath = args.Length > 2 ? Path.GetFullPath(args[2]) : null;

            var pluginPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "NationalInstruments.InstrumentStudio.TestStandEditorSupport.dll");
            var container = new CompositionContainer(new AssemblyCatalog(pluginPath));
            // GetExportedValue throws unless the catalog holds exactly one IIOConfigurationPlugin
            // export.
            var plugin = container.GetExportedValue<IIOConfigurationPlugin>();

            Console.WriteLine($"Editor: {plugin.EditorName}, version {plugin.Version}, extension {plugin.Extension}, ID {plugin.ID}");
            Console.WriteLine($"IsFileSupported: {plugin.IsFileSupported(editorVersion, filePath)}");
            // A VerifyIfRunnable failure is printed as its message instead of ending the run, so
            // the session listing below still happens.
            try
            {
                Console.WriteLine($"VerifyIfRunnable: {plugin.VerifyIfRunnable(editorVersion, filePath)}");
            }
            catch (Exception e)
            {
                Console.WriteLine($"VerifyIfRunnable: {e.Message}");
            }

            var data = plugin.SerializeFromFile(editorVersion, filePath);
            var sessionCount = plugin.GetCreatableSessionCount(data);
            Console.WriteLine($"Sessions: {sessionCount}");
            for (ulong index = 0; index < sessionCount; ++index)
            {
                var session = plugin.GetSessionInformation(data, index);
                // Custom panel entries print only their panel name and description and skip the
                // attribute listings.
                if (session.IsCustomPanel)
                {
                    var panel = plugin.GetCustomPanelInformation(data, index);
                    Console.WriteLine($"[{index}] custom panel {panel.PanelName}: {panel.Description}");
                    continue;
                }

                Console.WriteLine($"[{index}] {session.AliasName}: {session.DriverName} {session.InstrumentModel}, channels {session.ChannelList}");
                foreach (var attribute in plugin.GetAttributes(data, index, AttributeFilter.All))
                {
                    Console.WriteLine($"    attribute {attribute.DisplayName} = {attribute.CurrentValue} {attribute.ChannelName}");
                }

                foreach (var attribute in plugin.GetSweepableAttributes(session.InstrumentType, session.InstrumentModel))
                {
                    // Channel names are looked up for each sweepable attribute ID together with
                    // the session index and the data.
                    var channels = plugin.GetChannelNamesForAttributeEx(index, data, session.InstrumentType, session.InstrumentModel, attribute.ID);
                    Console.WriteLine($"    sweepable {attribute.DisplayName} ({attribute.Units}) on channels {string.Join(", ", channels)}");
                }
            }

            // With only a file path, the run ends after the listing and the editor is never
            // launched.
            if (args.Length > 1)
            {
                // Passes 0 as the fourth argument, and passes true as the last one only when a pin
                // map path was given.
                plugin.LaunchApplicationForRoundTrip(editorVersion, filePath, pinMapFilePath, 0, pinMapFilePath != null);
                Console.WriteLine($"Edited in InstrumentStudio {editorVersion}");
                plugin.Cleanup();
            }

            return 0;
        }
    }
}
