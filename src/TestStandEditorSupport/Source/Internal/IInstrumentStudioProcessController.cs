/*
 * Declares control of InstrumentStudio processes: an event name, closing them all, and starting
 * one that is monitored.
 */
using System.Threading;

namespace NationalInstruments.InstrumentStudio.TestStandEditorSupport.Internal
{
    internal interface IInstrumentStudioProcessController
    {
        string EventName { get; }

        void CloseAll();

        WaitHandle StartAndMonitorProcess(string versionAsString, long parentWindowHandle);
    }
}
