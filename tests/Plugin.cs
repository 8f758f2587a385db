using System;
using System.ComponentModel.Composition.Hosting;
using System.IO;
using NationalInstruments.InstrumentStudio.TestStandEditorSupport;
using NationalInstruments.TestStand.IOConfigurationPlugin;
using Xunit;

// The tests share the process' environment (registry folder, stand-in settings): they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace TestStandEditorSupport.Tests
{
    /// <summary>Gets the plug-in as TestStand does, and the folders the tests write into.</summary>
    internal static class Plugin
    {
        public static readonly string Folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "TestFiles");
        public static readonly string CapabilitiesFolder = Path.Combine(Folder, "capabilities");

        /// <summary>
        /// Runs once before the first member is used, so both variables are set before any test
        /// composes the plug-in.
        /// </summary>
        static Plugin()
        {
            if (Directory.Exists(Folder))
            {
                // Documents left by an earlier run would hand a document to models that are meant
                // to have none.
                Directory.Delete(Folder, true);
            }

            Directory.CreateDirectory(Folder);
            // Mono keeps its registry under this folder, so registry writes stay in the test
            // folder and are cleared on the next run.
            Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(Folder, "registry"));
            Environment.SetEnvironmentVariable("NI_CAPABILITIES_DIR", CapabilitiesFolder);
        }

        /// <summary>The text of Data/Sessions.instudioTask: a DCPower CXP session, a DMM session, a custom panel and a scope session.</summary>
        public static string Sessions => File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", "Sessions.instudioTask"));

        public static IIOConfigurationPlugin Compose()
        {
            // Catalogs only the plug-in assembly; GetExportedValue throws unless that assembly
            // exports exactly one IIOConfigurationPlugin.
            var container = new CompositionContainer(new AssemblyCatalog(typeof(TestStandConfiguration).Assembly));
            return container.GetExportedValue<IIOConfigurationPlugin>();
        }

        /// <summary>Writes a capabilities document where the capability library stand-ins read it.</summary>
        public static void WriteCapabilities(string driverName, string modelName, string json)
        {
            WriteFile(Path.Combine(CapabilitiesFolder, driverName, modelName + ".json"), json);
        }

        /// <summary>
        /// name is relative to Folder, and missing parent folders are created.
        /// </summary>
        public static string WriteFile(string name, string text)
        {
            var path = Path.Combine(Folder, name);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllText(path, text);
            return path;
        }
    }
}
