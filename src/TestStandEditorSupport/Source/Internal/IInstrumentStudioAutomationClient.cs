/*
 * Declares how commands are sent to an InstrumentStudio version given as a string, either once or
 * with retries that report success.
 */
namespace NationalInstruments.InstrumentStudio.TestStandEditorSupport.Internal
{
    internal interface IInstrumentStudioAutomationClient
    {
        void SendCommandOnce(string versionAsString, string command, params string[] arguments);

        bool SendCommandWithRetry(string versionAsString, string command, params string[] arguments);
    }
}
