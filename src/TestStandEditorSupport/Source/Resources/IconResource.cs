/*
 * Loads the InstrumentStudio icon stored as a WPF resource in this assembly and returns it as a
 * System.Drawing icon. The property builds a pack URI from the assembly's short name and the
 * resource path, opens it through Application.GetResourceStream, and reads the stream into a new
 * Icon.
 */
using System;
using System.IO;
using System.IO.Packaging;
using System.Reflection;
using System.Windows;
using System.Windows.Resources;

using DrawingIcon = System.Drawing.Icon;

namespace NationalInstruments.InstrumentStudio.TestStandEditorSupport.Resources
{
    /// <summary>
    /// For loading specific well-known resources.
    /// </summary>
    public class IconResource
    {
        #region Constants

        /// <summary>
        /// Pack URI authority for resources of the running application.
        /// </summary>
        private const string PackResourcePrefix = "pack://application:,,,";
        #endregion

        #region Resources accessed as properties

        private const string InstrumentStudioIconSource = "Resources/Images/InstrumentStudio.ico";
        /// <summary>
        /// Builds a new Icon on every read, and the caller owns the returned object.
        /// </summary>
        public static DrawingIcon InstrumentStudioIcon
        {
            get
            {
                return GetResource(InstrumentStudioIconSource);
            }
        }
        #endregion

        #region Private methods

        /// <summary>
        /// An IOException while opening the resource yields null. The resource stream is disposed
        /// once the Icon has been constructed from it.
        /// </summary>
        private static DrawingIcon GetResource(string name)
        {
            StreamResourceInfo stream;
            try
            {
                stream = Application.GetResourceStream(MakeResourceUri(typeof(IconResource).Assembly, name));
            }
            catch (IOException)
            {
                return null;
            }

            using (stream.Stream)
            {
                return new DrawingIcon(stream.Stream);
            }
        }


        private static Uri MakeResourceUri(Assembly assembly, string resourcePath)
        {
            // Ensure package uri scheme is registered. This is a fix for running standalone, e.g. in a unit test.
            UriParser.IsKnownScheme(PackUriHelper.UriSchemePack);

            return new Uri(MakeResourceString(assembly, resourcePath));
        }


        /// <summary>
        /// With an assembly, the result is the prefix, a slash, the assembly's short name,
        /// ;component/ and the path. Without one, the path is made absolute within the
        /// application's own resources. A null or empty path yields null.
        /// </summary>
        private static string MakeResourceString(Assembly assembly, string resourcePath)
        {
            if (string.IsNullOrEmpty(resourcePath))
                return null;

            if (assembly != null)
            {
                string assemblyName = assembly.GetName().Name;
                return PackResourcePrefix + '/' + assemblyName + ";component/" + resourcePath;
            }
            else
            {
                if (!resourcePath.StartsWith("/", StringComparison.OrdinalIgnoreCase))
                    resourcePath = '/' + resourcePath;
                return PackResourcePrefix + resourcePath;
            }
        }

        #endregion
    }
}
