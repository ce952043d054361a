/*
 * Writes records to a temporary file with MessageLogWriter and reads them back with
 * MessageLogReader, checking their kinds, order and fields, and how the reader handles packed and
 * broken input. The first test shows that a ViewConfiguration is not returned as a record but is
 * attached to the process of the entries that follow. It also shows that the last record read is
 * flagged as last in the file. The second test checks that plain text is refused, and that a
 * truncated record or a missing file makes reading throw.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Xml;
using DataManagement.Common.Messaging;
using Xunit;

namespace Tests
{
    public class MessageLogTests
    {
        /// <summary>
        /// A new Guid in the name keeps each test's file apart from the others.
        /// </summary>
        private static string TempFile()
        {
            return Path.Combine(Path.GetTempPath(), "msglog-" + Guid.NewGuid() + ".log");
        }

        [Fact]
        public void WrittenRecordsOfEachKindAreReadBackInOrder()
        {
            string file = TempFile();
            var process = new ProcessInfo(7, Guid.NewGuid(), "App", "app.exe", "host", DateTime.UtcNow);
            var thread = new ThreadInfo(3, Guid.NewGuid(), "worker", 1);
            var props = new Dictionary<string, PropertyValue> { { "Key", new PropertyValue("Value") } };
            Guid begin = Guid.NewGuid();
            using (var writer = new MessageLogWriter(file, false))
            {
                Assert.True(writer.Write(new ViewConfiguration { CfgName = "cfg" }));
                Assert.True(writer.Write(new Message(process, begin, null, "Cat", "Sub", "begin", 1, TraceEventType.Start, DateTime.UtcNow, thread, null, props, true)));
                Assert.True(writer.Write(new Message(process, Guid.NewGuid(), begin, "Cat", "Sub", "inner", 2, TraceEventType.Warning, DateTime.UtcNow, thread, thread, null, false)));
                Assert.True(writer.Write(new MessageBreak(process, Guid.NewGuid(), DateTime.UtcNow, "break")));
                Assert.True(writer.Write(new MessageEnd(process, begin, "Cat", TraceEventType.Stop, DateTime.UtcNow, null)));
                Assert.True(writer.Write(new MessageBreak(process, Guid.NewGuid(), DateTime.UtcNow)));
            }

            var messages = new MessageLogReader(file).ReadMessages();

            // Five records come back, because the ViewConfiguration written first is not among
            // them.
            Assert.Equal(new[] { typeof(Message), typeof(Message), typeof(MessageBreak), typeof(MessageEnd), typeof(MessageBreak) }, messages.Select(m => m.GetType()));
            var first = (Message)messages[0];
            Assert.Equal("begin", first.DisplayMessage);
            Assert.True(first.IsBeginMessage);
            Assert.Equal("Value", first.Props["Key"].Value);
            Assert.Equal(3, first.ThreadInfo.Id);
            // The view configuration reaches the entries through their process's view context.
            Assert.Equal("cfg", first.Process.ViewContext.ViewCfg.CfgName);
            Assert.Equal(begin, ((Message)messages[1]).ParentId);
            Assert.Equal("break", ((MessageBreak)messages[2]).BreakMessage);
            Assert.Equal(begin, messages[3].Id);
            Assert.True(messages[4].IsLastMesssageInFile);
            // All five records are distinct under their equality.
            Assert.Equal(5, new HashSet<MessageBase>(messages).Count);

            // Records written with nothing between them are all read.
            File.WriteAllText(file, string.Concat(File.ReadAllLines(file).Select(l => l.Trim())));
            Assert.Equal(5, new MessageLogReader(file).ReadMessages().Count);
        }

        [Fact]
        public void RawTextIsRefusedAndABrokenLogFailsToRead()
        {
            string file = TempFile();
            using (var writer = new MessageLogWriter(file, false))
            {
                // Assert.Throws requires exactly Exception and does not accept subclasses.
                Assert.Throws<Exception>(() => writer.WriteLine("text"));
            }
            // An unfinished record: the element opened for Id is never closed.
            File.WriteAllText(file, "<Message xmlns=\"http://schemas.datacontract.org/2004/07/DataManagement.Common.Messaging\"><Id>");

            Assert.ThrowsAny<XmlException>(() => new MessageLogReader(file).ReadMessages());
            // A path that was never written fails with an IOException, which covers a missing
            // file.
            Assert.ThrowsAny<IOException>(() => new MessageLogReader(TempFile()).ReadMessages());
        }
    }
}
