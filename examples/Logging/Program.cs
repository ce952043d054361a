// Short example of the logging library: logs through Logger as a program does, then reads the log
// file back with MessageLogReader and prints each record.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Threading;
using DataManagement.Common.Logging;
using DataManagement.Common.Logging.Manager;
using DataManagement.Common.Logging.Threading;
using DataManagement.Common.Logging.Utils;
using DataManagement.Common.Messaging;

namespace LoggingExample
{
    /// <summary>
    /// A logging context object: calls of its [LogMethod] methods are logged.
    /// </summary>
    public class Calculator : LoggingContextObject
    {
        /// <summary>
        /// Add logs one entry while the call is in progress.
        /// </summary>
        [LogMethod("Example", "Calculator", 1)]
        public int Add(int a, int b)
        {
            Logger.LogInformation("Adding inside the call");
            return a + b;
        }
    }

    internal static class Program
    {
        private static void Main()
        {
            // The viewer (a stand-in here) receives what the "Viewer" listener sends it.
            var launch = LogViewer.Launch();
            // Prints the launch status and whether the viewer process is running.
            Console.WriteLine("Viewer " + LogViewer.ExecutableName + ": " + launch.Status + ", running: " + LogViewer.IsRunning);
            Thread.Sleep(2000);

            // Log entries.
            Logger.LogInformation("Information entry", new Dictionary<string, object> { { "Answer", 42 } });
            Logger.LogWarning("Warning entry");
            Logger.LogError(new InvalidOperationException("Error entry"));
            // The category is "Example", the subcategory "Sub", and the severity Verbose.
            Logger.LogMessage("Example", "Sub", "A message", TraceEventType.Verbose, 1, null, null);
            Logger.LogMessage("Example.Quiet", "Sub", "Filtered out: below the category's level", TraceEventType.Information, 1, null, null);

            // Nested messages.
            var outer = Logger.LogMessageBegin("Example", "Nested", "Outer", TraceEventType.Start, 1);
            Logger.LogInformation("Inside outer");
            // Disposing the object at the end of the using block ends the inner message it
            // manages.
            using (var inner = LogMessageBeginAndEnd.CreateLogMessageBeginAndEnd("Example", "Nested", "Inner", TraceEventType.Start, 1, null))
            {
                Logger.LogInformation("Inside inner");
                inner.EndAndBeginNew();
                Logger.LogInformation("Inside the next inner");
            }

            // Other threads carry the parent message.
            using (var done = new ManualResetEvent(false))
            {
                LoggingQueueUserWorkItem.QueueUserWorkItem(s => { Logger.LogInformation("From a pool thread"); done.Set(); }, null, "Pool work");
                // Waiting here makes sure the pool work has logged before the outer message is
                // ended.
                done.WaitOne();
            }
            using (var done = new ManualResetEvent(false))
            {
                var worker = new LoggingBackgroundWorker("Background work");
                worker.DoWork += (s, e) => Logger.LogInformation("From a background worker");
                worker.RunWorkerCompleted += (s, e) => done.Set();
                worker.RunWorkerAsync();
                // The wait ends only when RunWorkerCompleted fires, after DoWork has logged.
                done.WaitOne();
            }
            // The context is disposed when the block ends, so only the entry inside it runs under
            // this message id.
            using (new CurrentThread.LogMessageIdContext(CurrentThread.MessageId()))
            {
                Logger.LogInformation("Under CurrentThread's message id");
            }
            // Everything logged since LogMessageBegin, on this thread and on the others, falls
            // between outer's begin and this end.
            Logger.LogMessageEnd(outer, "Outer done");

            // Method interception: begin and end messages around each call, what it logs nested inside.
            var calculator = new Calculator();
            Console.WriteLine("Calculator: 2 + 3 = " + calculator.Add(2, 3));

            // The logger factory.
            LogManager.GetLogger(typeof(Program)).Warn("From the logger factory");

            // Waits up to 5000 ms for the queue to empty, so queued entries reach the file before
            // it is read.
            Logger.WaitForEmptyMessageQueue(5000);

            // Records that are not a Message are printed as end records, with only their id and
            // severity.
            foreach (var message in new MessageLogReader("example.log").ReadMessages())
            {
                var m = message as Message;
                if (m != null)
                {
                    // ThreadInfo may be null; in that case thread 0 and an empty description are
                    // printed.
                    Console.WriteLine("{0} {1} [{2}] {3} (thread {4} {5}, parent {6}, process {7})", m.Id, m.Category, m.Severity, m.DisplayMessage,
                                      m.ThreadInfo == null ? 0 : m.ThreadInfo.Id, m.ThreadInfo == null ? "" : m.ThreadInfo.Description,
                                      m.ParentId, m.Process.Name);
                }
                else
                {
                    Console.WriteLine("{0} end [{1}]", message.Id, message.Severity);
                }
            }

            LogViewer.Close();
            Console.WriteLine("Viewer running after Close: " + LogViewer.IsRunning);
        }
    }
}
