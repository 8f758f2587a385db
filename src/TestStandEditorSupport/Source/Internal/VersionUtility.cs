/*
 * Reads InstrumentStudio install data from the local machine registry. Each subkey under the
 * InstrumentStudio key names a version, and that version counts as installed only when its subkey
 * has a non-empty Path string value. GetSupportedInstrumentStudioVersions filters the subkey names
 * with that same test through TryGetInstrumentStudioPath. Version comparison is a plain
 * greater-or-equal check, which is also used to compare a runtime's registry Version value against
 * a minimum.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Win32;

namespace NationalInstruments.InstrumentStudio.TestStandEditorSupport.Internal
{
    internal static class VersionUtility
    {
        private const string InstrumentStudioRegistryLocation = @"SOFTWARE\National Instruments\InstrumentStudio";
        private const string PathValueName = "Path";
        private const string VersionValueName = "Version";

        public static IEnumerable<string> GetSupportedInstrumentStudioVersions()
        {
            using (var instrumentStudioKey = Registry.LocalMachine.OpenSubKey(InstrumentStudioRegistryLocation))
            {
                if (instrumentStudioKey == null)
                {
                    return Enumerable.Empty<string>();
                }

                // ToList runs the per-version registry lookups once, at this point, rather than
                // each time the caller enumerates the result.
                return instrumentStudioKey.GetSubKeyNames().Where(version => TryGetInstrumentStudioPath(version, out _)).ToList();
            }
        }

        public static bool TryGetInstrumentStudioPath(string version, out string path)
        {
            using (var versionKey = Registry.LocalMachine.OpenSubKey(InstrumentStudioRegistryLocation + @"\" + version))
            {
                // A missing subkey, or a Path value that is not a string, leaves path null, and an
                // empty string is also treated as not found.
                path = versionKey?.GetValue(PathValueName) as string;
            }

            return !string.IsNullOrEmpty(path);
        }

        public static bool IsVersionSupported(Version version, Version oldestCompatibleVersion)
        {
            // Equal versions pass, but Version treats missing parts as lower, so 2.0 compared
            // against a minimum of 2.0.0 is false.
            return version >= oldestCompatibleVersion;
        }

        public static bool IsSupportedRuntimeVersionInstalled(string runtimeRegistryLocation, Version version)
        {
            using (var runtimeKey = Registry.LocalMachine.OpenSubKey(runtimeRegistryLocation))
            {
                // Returns false when the key or its Version value is absent or cannot be parsed;
                // otherwise the installed version must be at least the given one.
                return Version.TryParse(runtimeKey?.GetValue(VersionValueName) as string, out var installedVersion)
                    && IsVersionSupported(installedVersion, version);
            }
        }
    }
}
