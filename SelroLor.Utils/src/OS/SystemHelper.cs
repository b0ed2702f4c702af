/*
 * Runs an external program synchronously with both output streams redirected and returns its exit
 * code, logging the call through NLog. ExecuteProcess writes each received line to the console;
 * ExecuteProcessWithOutputRedirect appends stdout and stderr lines to one file. The file appends
 * are serialized by a static writer lock shared by both handlers and by every call of that method.
 * Start failures are logged and rethrown.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using NLog;

namespace SelroLor.Utils.OS
{
    public static class SystemHelper
    {
        private static Logger Logger = LogManager.GetCurrentClassLogger();
        /// <summary>
        /// Static, so concurrent calls writing the same file also take turns.
        /// </summary>
        private static ReaderWriterLock Locker = new ReaderWriterLock();

        public static int ExecuteProcess(string exePath, string arguments)
        {
            Logger?.Trace("ExecuteProcess: BEGIN");

            Logger?.Info("ExecuteProcess: Calling process " + exePath + " " + arguments);
            // The working directory is the program's own folder. Redirecting both streams is what
            // lets the line events below fire.
            var processStartInfo = new ProcessStartInfo
            {
                FileName = exePath,
                Arguments = arguments,
                UseShellExecute = false,
                Verb = "runas",
                WorkingDirectory = Path.GetDirectoryName(exePath),
                RedirectStandardOutput = true,
                RedirectStandardError = true
            };

            var process = new Process
            {
                StartInfo = processStartInfo,
                EnableRaisingEvents = true,
            };

            // Standard error lines are printed with the same "received output" label as standard
            // output.
            process.OutputDataReceived += (sender, args) => Console.WriteLine("received output: {0}", args.Data);
            process.ErrorDataReceived += (sender, args) => Console.WriteLine("received output: {0}", args.Data);

            try
            {
                process.Start();
                // Asynchronous reading can start only after Start.
                process.BeginOutputReadLine();
                process.BeginErrorReadLine();

                // With asynchronous reading, WaitForExit() without a timeout also waits until both
                // redirected streams reach their end, so every line has been handled.
                process.WaitForExit();

                process.CancelErrorRead();
                process.CancelOutputRead();
            }
            catch (Exception e)
            {
                Logger?.Error(e, $"ExecuteProcess: {e.Message}");
                Logger?.Trace("ExecuteProcess: END");
                throw;
            }

            // ExitCode is valid here because the process has exited.
            Logger?.Info($"ExecuteProcess: Process returned exit code: {process.ExitCode}");
            Logger?.Trace("ExecuteProcess: END");
            return process.ExitCode;
        }

        public static int ExecuteProcessWithOutputRedirect(string exePath, string arguments, string outputFilePath)
        {
            Logger?.Trace("ExecuteProcessWithOutputRedirect: BEGIN");

            Logger?.Info("ExecuteProcessWithOutputRedirect: Calling process " + exePath + " " + arguments);
            var processStartInfo = new ProcessStartInfo
            {
                FileName = exePath,
                Arguments = arguments,
                UseShellExecute = false,
                Verb = "runas",
                WorkingDirectory = Path.GetDirectoryName(exePath),
                RedirectStandardOutput = true,
                RedirectStandardError = true
            };

            var process = new Process
            {
                StartInfo = processStartInfo,
                EnableRaisingEvents = true,
            };

            // When a stream closes, Data is null and an empty line is appended, so the file ends
            // with one empty line per stream.
            DataReceivedEventHandler handlerDataReceived = (sender, args) =>
            {
                try
                {
                    // Waits until the other handler's append has finished, so the lock is
                    // always held when the finally block releases it.
                    Locker.AcquireWriterLock(Timeout.Infinite);
                    // Opens, appends and closes the file for each line, creating it if missing.
                    File.AppendAllLines(outputFilePath, new[] { args.Data });
                }
                finally
                {
                    Locker.ReleaseWriterLock();
                }
            };

            process.OutputDataReceived += handlerDataReceived;
            process.ErrorDataReceived += handlerDataReceived;

            try
            {
                process.Start();
                process.BeginOutputReadLine();
                process.BeginErrorReadLine();

                process.WaitForExit();

                process.CancelErrorRead();
                process.CancelOutputRead();
            }
            catch (Exception e)
            {
                Logger?.Error(e, $"ExecuteProcessWithOutputRedirect: {e.Message}");
                Logger?.Trace("ExecuteProcessWithOutputRedirect: END");
                throw;
            }
            finally
            {
                // Runs on success and failure, so the handlers are detached before returning or
                // rethrowing.
                process.OutputDataReceived -= handlerDataReceived;
                process.ErrorDataReceived -= handlerDataReceived;
            }

            Logger?.Info($"ExecuteProcessWithOutputRedirect: Process returned exit code: {process.ExitCode}");
            Logger?.Trace("ExecuteProcessWithOutputRedirect: END");
            return process.ExitCode;
        }

    }
}
