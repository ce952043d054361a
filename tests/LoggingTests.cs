/*
 * Logs through the static Logger, and through its factory, thread helpers and viewer, then checks
 * the results by reading the log file back with MessageLogReader. LoggedMessages and AllMessages
 * first wait on Logger's message queue. They then open the file with ReadWrite sharing so it can
 * be read while the logger keeps it open; LoggingHandlerTests uses them too. Each test tags its
 * text with a new Guid so that only its own entries match in the shared file. Which categories
 * reach the file, which are filtered out and which reach a failing listener or a listener without
 * a destination depends on the test configuration. The last test loads LoggingOff.config in a
 * separate AppDomain.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using DataManagement.Common.Logging;
using DataManagement.Common.Logging.Manager;
using DataManagement.Common.Logging.Threading;
using DataManagement.Common.Logging.Utils;
using DataManagement.Common.Messaging;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Logs through Logger, configured by Tests.dll.config, and reads the log file back.
    /// </summary>
    /// <summary>A listener that fails on every entry.</summary>
    public class ThrowingListener : TraceListener
    {
        /// <summary>
        /// Write and WriteLine do nothing; only TraceData throws, so every entry dispatched through
        /// TraceData fails.
        /// </summary>
        public override void Write(string message) { }
        public override void WriteLine(string message) { }
        public override void TraceData(TraceEventCache eventCache, string source, TraceEventType eventType, int id, object data)
        {
            throw new IOException("listener failed");
        }
    }

    [Collection("Logging")]
    public class LoggingTests
    {
        /// <summary>
        /// Keeps the Message records whose DisplayMessage is non-null and contains text, in file
        /// order.
        /// </summary>
        internal static List<Message> LoggedMessages(string text)
        {
            // Waits, with a limit of 5000, for queued entries to be written, so that entries
            // logged just before the call are in the file.
            Logger.WaitForEmptyMessageQueue(5000);
            // ReadWrite sharing lets the file be opened while the logger still holds it open for
            // writing.
            return new MessageLogReader(new FileStream(Logger.LogFile, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)).ReadMessages()
                .OfType<Message>().Where(m => m.DisplayMessage != null && m.DisplayMessage.Contains(text)).ToList();
        }

        internal static List<MessageBase> AllMessages()
        {
            Logger.WaitForEmptyMessageQueue(5000);
            return new MessageLogReader(new FileStream(Logger.LogFile, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)).ReadMessages();
        }

        [Fact]
        public void EntriesReachTheLogFileWithTheirDetails()
        {
            string tag = Guid.NewGuid().ToString();
            // LogInformation, LogWarning and LogError file entries under the General category; the
            // Answer detail is stored as text, so 42 reads back as "42".
            Logger.LogInformation("info " + tag, new Dictionary<string, object> { { "Answer", 42 } });
            Logger.LogWarning("warning " + tag);
            // Given only an exception, LogError records the exception's text, type name included,
            // in the Exception property.
            Logger.LogError(new InvalidOperationException("error " + tag));
            Logger.LogMessage("Test", "Sub", "message " + tag, TraceEventType.Verbose, 1, null, null);

            var messages = LoggedMessages(tag);

            // Severities come back in the order they were logged, which is also the file order.
            Assert.Equal("Information Warning Error Verbose", string.Join(" ", messages.Select(m => m.Severity)));
            Assert.Equal(new[] { "General", "General", "General", "Test" }, messages.Select(m => m.Category));
            Assert.Equal("42", messages[0].Props["Answer"].Value);
            Assert.Contains("InvalidOperationException", messages[2].Props["Exception"].Value);
            Assert.Equal("Sub", messages[3].SubCategory);
            // ThreadInfo records the thread that logged the entry, here the test's own thread.
            Assert.Equal(Thread.CurrentThread.ManagedThreadId, messages[0].ThreadInfo.Id);
            Assert.Equal("Tests", messages[0].Process.Name);
        }

        [Fact]
        public void NestedMessagesCarryTheirParentAndFilteredOnesAreDropped()
        {
            string tag = Guid.NewGuid().ToString();
            // A begin entry becomes the parent of what is logged next on this thread, as the
            // ParentId checks below show.
            var outer = Logger.LogMessageBegin("Test", "Nested", "outer " + tag, TraceEventType.Start, 1);
            Logger.LogInformation("in outer " + tag);
            // Disposing the wrapper at the end of the using block logs inner's end.
            using (var inner = LogMessageBeginAndEnd.CreateLogMessageBeginAndEnd("Test", "Nested", "inner " + tag, TraceEventType.Start, 1, null))
            {
                Logger.LogInformation("in inner " + tag);
            }
            // Test.ErrorsOnly lets only errors through: the Information entry is dropped and the
            // Error entry is kept.
            Logger.LogMessage("Test.ErrorsOnly", "Sub", "filtered " + tag, TraceEventType.Information, 1, null, null);
            Logger.LogMessage("Test.ErrorsOnly", "Sub", "kept " + tag, TraceEventType.Error, 1, null, null);
            // A category with no configuration is dropped even at Error severity.
            Logger.LogMessage("Not.Configured", "Sub", "unknown category " + tag, TraceEventType.Error, 1, null, null);
            var failing = Logger.LogMessageBegin("Test.ErrorsOnly", "Sub", "failing " + tag, TraceEventType.Error, 1);
            // An end with null text must still reach the file for a begin that was logged at
            // Error.
            Logger.LogMessageEnd(failing, null);
            // An end built directly, with no process and an Id that no begin here used, is still
            // written as given.
            var failedElsewhere = new MessageEnd(null, Guid.NewGuid(), "Test.ErrorsOnly", TraceEventType.Error, null, null);
            Logger.LogMessage(failedElsewhere);
            Logger.LogMessageEnd(outer, "outer end " + tag);

            // The key is the first word, plus the second word when the text starts with "in ": "in
            // outer <tag>" gives "inouter" and "unknown category <tag>" gives "unknown".
            // ToDictionary throws if two entries share a key.
            var messages = LoggedMessages(tag).ToDictionary(m => m.DisplayMessage.Split(' ')[0] + (m.DisplayMessage.StartsWith("in ") ? m.DisplayMessage.Split(' ')[1] : ""));
            Assert.True(messages["outer"].IsBeginMessage);
            Assert.Equal(outer.Id, messages["outer"].Id);
            Assert.Equal(outer.Id, messages["inouter"].ParentId);
            Assert.Equal(outer.Id, messages["inner"].ParentId);
            Assert.Equal(messages["inner"].Id, messages["ininner"].ParentId);
            Assert.True(messages.ContainsKey("kept"));
            Assert.False(messages.ContainsKey("filtered"));
            Assert.False(messages.ContainsKey("unknown"));
            // AllMessages is used here because end records are matched by Id, not by text.
            Assert.Contains(AllMessages(), m => m is MessageEnd && m.Id == outer.Id);
            Assert.Contains(AllMessages(), m => m is MessageEnd && m.Id == failing.Id);
            Assert.Contains(AllMessages(), m => m is MessageEnd && m.Id == failedElsewhere.Id);
        }

        [Fact]
        public void WorkOnOtherThreadsNestsUnderTheCallersMessage()
        {
            string tag = Guid.NewGuid().ToString();
            var outer = Logger.LogMessageBegin("Test", "Threads", "threads " + tag, TraceEventType.Start, 1);
            // Counts down once per worker; Wait returns false if both have not signalled within
            // 10000 milliseconds.
            using (var done = new CountdownEvent(2))
            {
                // The work item is queued with a description, which the pool thread's ThreadInfo
                // must carry.
                LoggingQueueUserWorkItem.QueueUserWorkItem(s => { Logger.LogInformation("pool " + tag); done.Signal(); }, null, "Pool work");
                var worker = new LoggingBackgroundWorker("Background work");
                worker.DoWork += (s, e) => { Logger.LogInformation("worker " + tag); done.Signal(); };
                worker.RunWorkerAsync();
                Assert.True(done.Wait(10000));
            }
            // Work on other threads must leave the calling thread's current message as outer.
            Assert.Equal(outer.Id, CurrentThread.MessageId());
            Logger.LogMessageEnd(outer, null);

            var messages = LoggedMessages(tag);
            var pool = messages.Single(m => m.DisplayMessage.StartsWith("pool"));
            // Named worker2 because worker is already declared in the nested block above, and C#
            // forbids the same local name here.
            var worker2 = messages.Single(m => m.DisplayMessage.StartsWith("worker"));
            Assert.Equal(outer.Id, pool.ParentId);
            Assert.Equal("Pool work", pool.ThreadInfo.Description);
            // ParentThreadInfo identifies the thread that queued the work, which is the test
            // thread.
            Assert.Equal(Thread.CurrentThread.ManagedThreadId, pool.ParentThreadInfo.Id);
            Assert.NotEqual("Pool work", pool.ParentThreadInfo.Description);
            Assert.Equal(outer.Id, worker2.ParentId);
            Assert.Equal("Background work", worker2.ThreadInfo.Description);
        }

        [Fact]
        public void AFailingListenerDoesNotStopTheQueueBeingWritten()
        {
            string tag = Guid.NewGuid().ToString();
            // Test.Throwing reaches a listener that throws; the sleeps give the queue time to
            // process each entry before the next step.
            Logger.LogMessage("Test.Throwing", "Sub", "throws " + tag, TraceEventType.Information, 1, null, null);
            Thread.Sleep(1000);
            Logger.LogInformation("after " + tag);
            Thread.Sleep(1000);

            var written = new MessageLogReader(new FileStream(Logger.LogFile, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)).ReadMessages();
            // An entry logged after the listener failed must still be written.
            Assert.Contains(written.OfType<Message>(), m => m.DisplayMessage == "after " + tag);
        }

        [Fact]
        public void TheLoggerFactoryLogsThroughLogger()
        {
            string tag = Guid.NewGuid().ToString();
            // The factory's logger records Error severity, and the full name of the type it was
            // made for in the Type property.
            LogManager.GetLogger(typeof(LoggingTests)).Error("factory " + tag, new ArgumentException("bad"));

            var message = LoggedMessages(tag).Single();
            Assert.Equal(TraceEventType.Error, message.Severity);
            Assert.Equal(typeof(LoggingTests).FullName, message.Props["Type"].Value);
        }

        [Fact]
        public void AListenerWithoutDestinationLogsWhyAndDropsEntries()
        {
            string tag = Guid.NewGuid().ToString();
            // Test.NoDestination's listener has no dispatchDestination, so the entry is lost and a
            // configuration error is logged instead.
            Logger.LogMessage("Test.NoDestination", "Sub", "lost " + tag, TraceEventType.Information, 1, null, null);

            Assert.Empty(LoggedMessages(tag));
            Assert.NotEmpty(LoggedMessages("cannot find required configuration attribute 'dispatchDestination'"));
        }

        [Fact]
        public void TheViewerIsStartedSeenAndClosed()
        {
            // The viewer's state is process-wide: the second Launch finds it running, and Close
            // returns it to the closed state for later tests.
            var launch = LogViewer.Launch();
            Assert.Equal(LogViewer.LaunchResultType.Success, launch.Status);
            Assert.True(LogViewer.IsRunning);
            Assert.Equal(LogViewer.LaunchResultType.AlreadyLaunched, LogViewer.Launch().Status);
            LogViewer.Close();
            Assert.False(LogViewer.IsRunning);
        }

        [Fact]
        public void WithLoggingOffNothingIsLoggedAndTheViewerIsNotStarted()
        {
            // The new domain reads LoggingOff.config as its configuration and, since static fields
            // are kept per AppDomain, has its own Logger state.
            var setup = new AppDomainSetup
            {
                ApplicationBase = AppDomain.CurrentDomain.BaseDirectory,
                ConfigurationFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "LoggingOff.config")
            };
            var domain = AppDomain.CreateDomain("LoggingOff", null, setup);
            try
            {
                // Runs the static LoggingOff inside the domain; its last step sets result, so "ok"
                // shows that every assertion before it passed.
                domain.DoCallBack(LoggingOff);
                Assert.Equal("ok", domain.GetData("result"));
            }
            finally
            {
                // Unloaded in finally so that a failing callback does not leave the domain loaded.
                AppDomain.Unload(domain);
            }
        }

        /// <summary>
        /// With logging off, the begin calls return null instead of an entry, and Launch reports
        /// LoggingNotEnabled.
        /// </summary>
        private static void LoggingOff()
        {
            Assert.False(Logger.IsLoggingEnabled());
            Assert.Null(Logger.LogMessageBegin("Test", "Sub", "off", TraceEventType.Start, 1));
            Assert.Null(LogMessageBeginAndEnd.CreateLogMessageBeginAndEnd("Test", "Sub", "off", TraceEventType.Start, 1, null));
            Assert.Equal(LogViewer.LaunchResultType.LoggingNotEnabled, LogViewer.Launch().Status);
            AppDomain.CurrentDomain.SetData("result", "ok");
        }
    }
}
