/*
 * Reads a log file or stream made of top-level XML elements with no single root, and turns each
 * known element back into an object. The private ReadMessages does all the work; the two public
 * overloads either collect every record into a list or pass each one to a callback that can stop
 * the read. Each record is held back by one step before it is delivered, so the final record can
 * be flagged as last. A ViewConfiguration found as the first record is attached to the ViewContext
 * of each message that has a Process.
 */
using System;
using System.IO;
using System.Xml;
using DataManagement.Common.Messaging.Utils;
using System.Collections.Generic;
using System.Text;
using System.Runtime.Serialization;

namespace DataManagement.Common.Messaging
{
    public class MessageLogReader
    {
        /// <summary>
        /// Set for the length of one read. A nested call, such as one made from a callback, returns
        /// at once without reading anything.
        /// </summary>
        private bool m_isReading = false;
        /// <summary>
        /// Element names are matched case-insensitively through contractMap. Elements with any
        /// other name are passed over.
        /// </summary>
        private readonly string XmlElementName_Message = "Message";
        private readonly string XmlElementName_MessageEnd = "MessageEnd";
        private readonly string XmlElementName_MessageBreak = "MessageBreak";
        private readonly string XmlElementName_ViewConfiguration = "ViewConfiguration";

        /// <summary>
        /// With this constructor LogFileName is set, so each message's ViewContext.FromFileName is
        /// set too, and that file name decides ProcessInfo equality.
        /// </summary>
        public MessageLogReader(string fileName)
        {
            LogFileName = fileName;
            ProcessedMessagesCnt = 0;
        }

        /// <summary>
        /// With this constructor LogFileName stays null, so FromFileName is null and ProcessInfo
        /// equality falls back to UniqueId. When a stream is given it is used in place of the file
        /// name.
        /// </summary>
        public MessageLogReader(Stream fileStream)
        {
            FileStream = fileStream;
            ProcessedMessagesCnt = 0;
        }

        private Stream FileStream { get; set; }

        public string LogFileName
        {
            get;
            private set;
        }

        public Object Context { get; set; }

        /// <summary>
        /// Counts records delivered during reads. The reads never reset it, so it keeps growing
        /// across repeated reads on the same reader.
        /// </summary>
        public int ProcessedMessagesCnt
        {
            get;
            private set;
        }


        /// <summary>
        /// The callback returns false to stop reading. One record that was already parsed is still
        /// delivered after that.
        /// </summary>
        public void ReadMessages(Func<MessageLogReader, MessageBase, bool> perMessageCallback)
        {
            if (perMessageCallback == null) { throw new ArgumentNullException("perMessageCallback"); }
            // A null list means records are only delivered to the callback, not collected.
            List<MessageBase> messages = null;  // outArgList is not needed since a callback is provided
            ReadMessages(ref messages, perMessageCallback);
        }


        /// <summary>
        /// Collects every record. It returns an empty list if a read is already under way.
        /// </summary>
        public List<MessageBase> ReadMessages()
        {
            List<MessageBase> messages = new List<MessageBase>();
            ReadMessages(ref messages, null);
            return messages;
        }


        // Both public ReadMessages overloads lead to here. This is the place that actually does the work.
        private void ReadMessages(ref List<MessageBase> outArgList, Func<MessageLogReader, MessageBase, bool> perMessageCallback)
        {
            // With no list and no callback the records would go nowhere, so nothing is read.
            if (outArgList == null && perMessageCallback == null)
            {
                return;
            }

            if (m_isReading)
            {
                return;
            }

            m_isReading = true;

            try
            {
                if (outArgList != null)
                {
                    // Lets the caller pass in a list that already holds items; the results replace
                    // them.
                    outArgList.Clear();
                }


                bool isFirstMessageRecord = true;
                // One serializer for each known element name, created on every call.
                Dictionary<string, DataContractSerializer> contractMap = new Dictionary<string, DataContractSerializer>(System.StringComparer.OrdinalIgnoreCase);
                contractMap.Add(XmlElementName_Message, new DataContractSerializer(typeof(Message)));
                contractMap.Add(XmlElementName_MessageEnd, new DataContractSerializer(typeof(MessageEnd)));
                contractMap.Add(XmlElementName_MessageBreak, new DataContractSerializer(typeof(MessageBreak)));
                contractMap.Add(XmlElementName_ViewConfiguration, new DataContractSerializer(typeof(ViewConfiguration)));

                XmlReaderSettings settings = new XmlReaderSettings();
                // Fragment conformance lets the reader accept several top-level elements one after
                // another, which a single-root document would reject.
                settings.ConformanceLevel = ConformanceLevel.Fragment;

                XmlReader xmlReader = null;
                if (FileStream != null) { xmlReader = XmlReader.Create(FileStream, settings); }
                else { xmlReader = XmlReader.Create(LogFileName, settings); }

                // Disposing the reader also releases a file that it opened by name. A Stream
                // passed by the caller is left open, because CloseInput is not set.
                using (xmlReader)
                {
                    MessageBase currMessage = null;
                    ViewConfiguration viewConfigurationFromFile = null;
                    bool stopReadingMessages = false;
                    bool onNextNode = false;

                    // Each pass first delivers the record parsed on the pass before, then parses
                    // the next one. For records A and B: pass 1 parses A; pass 2 delivers A and
                    // parses B; after the loop B is delivered and flagged as last.
                    do
                    {
                        // onNextNode is set only after ReadOuterXml. By then the reader already
                        // sits past the element, so the loop condition must call MoveToContent,
                        // which only skips whitespace, rather than Read, which would step over
                        // that node.
                        onNextNode = false;

                        if (currMessage != null)
                        {
                            if (perMessageCallback != null)
                            {
                                // Once a callback returns false the stop flag stays set. The
                                // record parsed later in this same pass is still delivered after
                                // the loop.
                                stopReadingMessages = !perMessageCallback(this, currMessage) ? true : stopReadingMessages;
                            }
                            ProcessedMessagesCnt++;

                            if (outArgList != null) { outArgList.Add(currMessage); }
                            currMessage = null;
                        }


                        // For a node that is not a start element, continue jumps to the loop
                        // condition, which advances the reader by one node.
                        if (!xmlReader.IsStartElement()) { continue; }


                        DataContractSerializer serializer = null;
                        // An unknown element is skipped one node at a time, so the loop walks into
                        // its children rather than over them.
                        if (!contractMap.TryGetValue(xmlReader.Name, out serializer)) { continue; }


                        Object unboxedObject = null;

                        // ReadOuterXml leaves the reader on the node after this element, so the
                        // loop condition does not Read again: a record that starts right there,
                        // with no whitespace between, is the next one read.
                        string xmlstring = xmlReader.ReadOuterXml();
                        onNextNode = true;
                        using (Stream outerXmlStream = new MemoryStream())
                        {
                            // The element text is re-encoded as UTF-8 bytes, so the serializer
                            // reads a standalone copy and does not move the main reader.
                            byte[] outerXmlBytes = Encoding.UTF8.GetBytes(xmlstring);
                            outerXmlStream.Write(outerXmlBytes, 0, outerXmlBytes.Length);
                            outerXmlStream.Position = 0;

                            unboxedObject = serializer.ReadObject(outerXmlStream);
                        }
                        // Warning: calling xmlReader.ReadOuterXml() changes the reader.Position to the place 
                        // after the element!!!!!




                        if (unboxedObject != null)
                        {
                            // Only the very first element can supply the view configuration. A
                            // ViewConfiguration found later is parsed but not used.
                            if (isFirstMessageRecord && unboxedObject is ViewConfiguration)
                            {
                                viewConfigurationFromFile = unboxedObject as ViewConfiguration;
                            }

                            if (unboxedObject is MessageBase)
                            {
                                currMessage = unboxedObject as MessageBase;
                                if (currMessage.Process != null)
                                {
                                    // The ViewContext getter creates a context if none exists.
                                    // Each message from this read gets the same configuration
                                    // object and file name.
                                    currMessage.Process.ViewContext.ViewCfg = viewConfigurationFromFile;
                                    // Stays true while more records may follow. The last record
                                    // gets false at the final delivery.
                                    currMessage.Process.ViewContext.IsFileLoading = !stopReadingMessages;
                                    currMessage.Process.ViewContext.FromFileName = LogFileName;
                                }
                            }
                        }



                        // Cleared after the first start element is handled, whatever its type, so
                        // a configuration that comes later is not taken.
                        isFirstMessageRecord = false;

                    } while ((onNextNode ? xmlReader.MoveToContent() != XmlNodeType.None : xmlReader.Read()) && !stopReadingMessages);

                    // The held-back record is the last one in the input. Its callback result is
                    // not used, since nothing is left to read.
                    if (currMessage != null)
                    {
                        if (currMessage.Process != null)
                        {
                            currMessage.Process.ViewContext.IsFileLoading = false;
                        }
                        currMessage.IsLastMesssageInFile = true;
                        if(perMessageCallback != null)
                        {
                            perMessageCallback(this, currMessage);
                        }
                        ProcessedMessagesCnt++;
                        if (outArgList != null) { outArgList.Add(currMessage); }
                        currMessage = null;
                    }
                }   // end using(xmlReader)
            }
            finally
            {
                // Clears the guard even when parsing throws, so the reader can be used again.
                m_isReading = false;
            }
        }   // end private void ReadMessages(ref outArgList, perMessageCallback)

    }   // END of MessageLogReader class
}   // END of namespace DataManagement.Common.Messaging
