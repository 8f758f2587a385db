/*
 * Turns a command name and its arguments into one slash-separated string and hands it to
 * InstrumentStudioAutomationUtility, which delivers it over a named pipe to the InstrumentStudio
 * instance of the given version. Exported through MEF, it lets callers choose between a single
 * attempt and repeated attempts for up to one minute.
 */
using System.ComponentModel.Composition;
using System.Linq;

namespace NationalInstruments.InstrumentStudio.TestStandEditorSupport.Internal
{
    [Export(typeof(IInstrumentStudioAutomationClient))]
    internal class InstrumentStudioAutomationClient : IInstrumentStudioAutomationClient
    {
        private const int WaitTimeoutInMilliseconds = 60000;

        /// <summary>
        /// Makes one attempt and discards SendCommand's Boolean result, so a missing pipe goes
        /// unreported, while a reply other than success still throws.
        /// </summary>
        public void SendCommandOnce(string versionAsString, string command, params string[] arguments)
        {
            var completeCommand = BuildCompleteCommand(command, arguments);

            InstrumentStudioAutomationUtility.SendCommand(completeCommand, versionAsString);
        }

        public bool SendCommandWithRetry(string versionAsString, string command, params string[] arguments)
        {
            var completeCommand = BuildCompleteCommand(command, arguments);

            return InstrumentStudioAutomationUtility.SendCommandUntilTimeout(completeCommand, versionAsString, WaitTimeoutInMilliseconds);
        }

        /// <summary>
        /// Arguments are joined as given with no escaping, so a slash inside an argument splits it.
        /// Example: command open with arguments a and b gives open/a/b; with no arguments the
        /// result is open/, with a trailing slash.
        /// </summary>
        private string BuildCompleteCommand(string command, string[] arguments)
        {
            var serializedArguments = string.Join("/", arguments);

            return string.Join("/", command, serializedArguments);
        }
    }
}
