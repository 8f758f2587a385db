/*
 * Talks to InstrumentStudio from outside its process. It sends text commands over a local named
 * pipe and reads one reply, checks whether an InstrumentStudio process is running from a given
 * executable path, and starts one with command-line arguments. The pipe name is a fixed identifier
 * followed by a dot and the version text, so each version listens on its own pipe. A connection
 * failure returns false while an error reply throws, which lets SendCommandUntilTimeout retry only
 * the former.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.IO.Pipes;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;

namespace NationalInstruments.InstrumentStudio.TestStandEditorSupport.Internal
{
    internal static class InstrumentStudioAutomationUtility
    {
        /// <summary>
        /// A period as the server name means a pipe on the local machine.
        /// </summary>
        private const string NamedPipeServerName = ".";
        private const string StreamWriterAcknowledgement = "ack!";
        /// <summary>
        /// A short connect timeout keeps each attempt quick; the retry loop waits
        /// SendCommandDelayInMilliseconds between attempts.
        /// </summary>
        private const int PipeConnectionTimeoutInMilliseconds = 100;
        private const int SendCommandDelayInMilliseconds = 250;

        /// <summary>
        /// Exchange order: write the command line, read one reply line, then write the
        /// acknowledgement. A null or empty command only connects and closes, so success then just
        /// shows that a server is listening.
        /// </summary>
        public static bool SendCommand(string command, string versionAsString)
        {
            var namedPipeClientStream = new NamedPipeClientStream(NamedPipeServerName, "{367514E1-BFC2-4C1C-B655-87FCEA84FF2E}." + versionAsString, PipeDirection.InOut, PipeOptions.Asynchronous);
            // Preset so the connect-only path counts as success.
            var result = "success!";

            try
            {
                namedPipeClientStream.Connect(PipeConnectionTimeoutInMilliseconds);
                if (!string.IsNullOrEmpty(command))
                {
                    using (var writer = new StreamWriter(namedPipeClientStream) { AutoFlush = true, })
                    {
                        writer.WriteLine(command);
                        result = new StreamReader(namedPipeClientStream).ReadLine();
                        writer.WriteLine(StreamWriterAcknowledgement);
                    }
                }

                namedPipeClientStream.Close();
            }
            catch (TimeoutException)
            {
                // No server accepted within the timeout; reported as false so callers can retry.
                return false;
            }
            catch (IOException)
            {
                // A broken or busy pipe is also reported as false and treated as retryable.
                return false;
            }

            // Any reply text other than success, including a null reply when the server closes the
            // pipe early, becomes an exception carrying that text.
            if (result != "success!")
            {
                throw new Exception(result);
            }

            return true;
        }

        /// <summary>
        /// Retries every 250 ms until a send succeeds. The elapsed time is checked only after a
        /// failure, so at least one attempt is always made. An exception from SendCommand ends the
        /// loop at once instead of being retried.
        /// </summary>
        public static bool SendCommandUntilTimeout(string command, string versionAsString, int timeoutInMilliseconds)
        {
            var stopwatch = new Stopwatch();
            stopwatch.Start();
            while (!SendCommand(command, versionAsString))
            {
                if (stopwatch.ElapsedMilliseconds > timeoutInMilliseconds)
                {
                    return false;
                }

                Thread.Sleep(SendCommandDelayInMilliseconds);
            }

            return true;
        } 

        /// <summary>
        /// Returns true without starting anything when a process from the resolved path is already
        /// running. The out path is set whenever the version resolves. The handle is passed after
        /// -singledocumenteditor as a decimal number.
        /// </summary>
        public static bool LaunchInstrumentStudio(string version, long windowHandle, out string path)
        {
            var gotApplicationPath = VersionUtility.TryGetInstrumentStudioPath(version, out path);
            if (!gotApplicationPath)
            {
                return false;
            }

            var isProcessRunning = IsInstrumentStudioProcessRunning(path);
            if (isProcessRunning)
            {
                return true;
            }

            var arguments = $"-singledocumenteditor {windowHandle}";
            return TryStartProcess(path, arguments);
        }

        /// <summary>
        /// Unlike LaunchInstrumentStudio, this starts a new process without checking for a running
        /// one.
        /// </summary>
        public static bool LaunchApplicationAndMonitorDevice(string version, string aliasName)
        {
            var gotApplicationPath = VersionUtility.TryGetInstrumentStudioPath(version, out var path);
            if (!gotApplicationPath)
            {
                return false;
            }

            // Quoted so that an alias containing spaces or quotes reaches the program as a single
            // argument.
            var arguments = "/device:" + QuoteArgument(aliasName);
            return TryStartProcess(path, arguments);
        }

        /// <summary>
        /// Matches each process's main module path against the given path using exact,
        /// case-sensitive string equality; any failure while listing processes reads as not
        /// running.
        /// </summary>
        public static bool IsInstrumentStudioProcessRunning(string path)
        {
            try
            {
                // Count, not Any: every process is looked at and disposed.
                return Process.GetProcessesByName("InstrumentStudio").Count(process => IsProcessAtPath(process, path)) > 0;
            }
            catch
            {
                return false;
            }
        }

        private static bool IsProcessAtPath(Process process, string path)
        {
            using (process)
            {
                try
                {
                    // Reading MainModule can throw, for example when access to the process is
                    // denied; such a process counts as not matching.
                    return process.MainModule.FileName == path;
                }
                catch
                {
                    return false;
                }
            }
        }

        public static void EnableParentWindow(long parentWindowHandle, bool enable)
        {
            // The handle arrives as a long and is wrapped in an IntPtr for the native call.
            NativeMethods.EnableWindow(new IntPtr(parentWindowHandle), enable);
        }

        /// <summary>
        /// Quotes for the usual Windows command-line parsing. Backslashes before a quote are
        /// doubled and the quote is escaped, and trailing backslashes are doubled so they do not
        /// escape the closing quote. Example: my"dev becomes "my\"dev", C:\dir\ becomes "C:\dir\\",
        /// and null becomes "".
        /// </summary>
        private static string QuoteArgument(string value)
        {
            var escaped = Regex.Replace(value ?? string.Empty, @"(\\*)""", @"$1$1\""");
            escaped = Regex.Replace(escaped, @"(\\+)$", "$1$1");
            return "\"" + escaped + "\"";
        }

        /// <summary>
        /// Reports only whether the start call succeeded and does not wait for the process. With
        /// UseShellExecute false, FileName is run directly as an executable.
        /// </summary>
        private static bool TryStartProcess(string applicationPath, string arguments)
        {
            try
            {
                var processStartInfo = new ProcessStartInfo
                {
                    UseShellExecute = false,
                    FileName = applicationPath,
                    CreateNoWindow = true,
                    Arguments = arguments,
                };

                var process = new Process
                {
                    StartInfo = processStartInfo
                };

                process.Start();
            }
            catch (Exception)
            {
                return false;
            }

            return true;
        }
    }
}
