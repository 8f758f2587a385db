/*
 * Launches InstrumentStudio for round-trip editing from a parent window and signals through a
 * named auto-reset event when that session ends. StartAndMonitorProcess resets the event, launches
 * or reuses the process, records the version, and starts an InstrumentStudioProcessWatcher. The
 * watcher calls OnProcessTerminated when the process exits, which sets the event and re-enables
 * the parent window. CloseAll sends each recorded version a cleanup command, drops the watcher and
 * sets the event.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Threading;
using NationalInstruments.InstrumentStudio.TestStandEditorSupport.StringResources;

namespace NationalInstruments.InstrumentStudio.TestStandEditorSupport.Internal
{
    [Export(typeof(IInstrumentStudioProcessController))]
    internal class InstrumentStudioProcessController : IInstrumentStudioProcessController, IInstrumentStudioProcessObserver
    {
        /// <summary>
        /// A new GUID each time the type loads, so the event name is unique to this host; EventName
        /// exposes it so a caller can open the same event by name.
        /// </summary>
        private static readonly string _roundTripEventWaitHandleName = Guid.NewGuid().ToString();

        private readonly ISet<string> _instrumentStudioVersionsUsed = new HashSet<string>();
        /// <summary>
        /// AutoReset: each Set releases a single waiter, after which the event closes again.
        /// </summary>
        private readonly EventWaitHandle _roundTripEventWaitHandle = new EventWaitHandle(false, EventResetMode.AutoReset, _roundTripEventWaitHandleName);

        private InstrumentStudioProcessWatcher _instrumentStudioProcessWatcher;

        public string EventName => _roundTripEventWaitHandleName;

        [Import]
        private IInstrumentStudioAutomationClient AutomationClient { get; set; }

        /// <summary>
        /// Uses SendCommandOnce, so a version whose InstrumentStudio is no longer listening is
        /// skipped without error.
        /// </summary>
        public void CloseAll()
        {
            foreach (var instrumentStudioVersion in _instrumentStudioVersionsUsed)
            {
                AutomationClient.SendCommandOnce(
                    instrumentStudioVersion,
                    "cleanupsingledocumentmodaleditor",
                    TestStandConfiguration.GetRoundTripProjectName());
            }

            _instrumentStudioVersionsUsed.Clear();

            _instrumentStudioProcessWatcher?.Cleanup();
            _instrumentStudioProcessWatcher = null;

            _roundTripEventWaitHandle.Set();
        }

        public WaitHandle StartAndMonitorProcess(string versionAsString, long parentWindowHandle)
        {
            // Cleared first so that a Set left over from an earlier session does not release the
            // new waiter at once.
            _roundTripEventWaitHandle.Reset();

            if (!InstrumentStudioAutomationUtility.LaunchInstrumentStudio(versionAsString, parentWindowHandle, out var path))
            {
                throw new Exception(string.Format(Strings.LaunchApplicationExceptionMessage, versionAsString));
            }

            _instrumentStudioVersionsUsed.Add(versionAsString);

            // The watcher is reused only for the same executable path; otherwise the old one is
            // cleaned up before a new one replaces it.
            if (_instrumentStudioProcessWatcher?.InstrumentStudioPath != path)
            {
                _instrumentStudioProcessWatcher?.Cleanup();
                _instrumentStudioProcessWatcher = new InstrumentStudioProcessWatcher(this, path);
            }

            _instrumentStudioProcessWatcher.Start(parentWindowHandle);

            return _roundTripEventWaitHandle;
        }

        /// <summary>
        /// Called from the watcher's timer, which runs on a thread-pool thread.
        /// </summary>
        public void OnProcessTerminated(long parentWindowHandle)
        {
            _roundTripEventWaitHandle.Set();

            InstrumentStudioAutomationUtility.EnableParentWindow(parentWindowHandle, true);
        }
    }
}
