/*
 * Polls once a second on a System.Timers.Timer to check whether InstrumentStudio from one
 * executable path is still running. On the first tick that finds none, it stops polling and
 * reports the stored parent window handle to its observer. Start can be called again to update the
 * handle, and Cleanup ends use of the instance.
 */
using System.Timers;

namespace NationalInstruments.InstrumentStudio.TestStandEditorSupport.Internal
{
    internal sealed class InstrumentStudioProcessWatcher
    {
        private const int WatcherTimeIntervalInMilliseconds = 1000;

        private readonly IInstrumentStudioProcessObserver _instrumentStudioProcessObserver;
        private readonly Timer _timer;
        private readonly string _instrumentStudioPath;

        private long _parentWindowHandle;

        private bool _isStarted;

        public InstrumentStudioProcessWatcher(IInstrumentStudioProcessObserver instrumentStudioProcessObserver, string instrumentStudioPath)
        {
            _instrumentStudioProcessObserver = instrumentStudioProcessObserver;
            _instrumentStudioPath = instrumentStudioPath;

            _timer = new Timer(WatcherTimeIntervalInMilliseconds) { AutoReset = true };
            _timer.Elapsed += TimerElapsed;
        }

        public string InstrumentStudioPath => _instrumentStudioPath;

        /// <summary>
        /// The handle is updated even when polling has already started, so the handle from the
        /// latest call is the one reported.
        /// </summary>
        public void Start(long parentWindowHandle)
        {
            _parentWindowHandle = parentWindowHandle;

            if (_isStarted)
            {
                return;
            }

            _timer.Start();
            _isStarted = true;
        }

        /// <summary>
        /// Unsubscribes from the timer and disposes it, so Start must not be called afterwards.
        /// </summary>
        public void Cleanup()
        {
            Stop();

            _timer.Elapsed -= TimerElapsed;
            _timer.Dispose();
        }

        /// <summary>
        /// Runs on a thread-pool thread; the _isStarted check drops a tick that was already queued
        /// when Stop ran.
        /// </summary>
        private void TimerElapsed(object sender, ElapsedEventArgs e)
        {
            if (!_isStarted)
            {
                return;
            }

            if (InstrumentStudioAutomationUtility.IsInstrumentStudioProcessRunning(_instrumentStudioPath))
            {
                return;
            }

            // Stopped before notifying, so the observer is called once per Start.
            Stop();
            _instrumentStudioProcessObserver?.OnProcessTerminated(_parentWindowHandle);
        }
        
        private void Stop()
        {
            if (!_isStarted)
            {
                return;
            }

            _timer.Stop();
            _isStarted = false;
        }
    }
}
