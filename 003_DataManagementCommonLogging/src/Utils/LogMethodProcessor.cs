/*
 * Writes begin and end log entries around remoting method calls. The pre-processing step logs the
 * start of a call with its named input arguments and any extra properties, then stores the
 * returned log context in the call message's properties under "LogMsgCtxt". The post-processing
 * step finds the call message through the result message's "inIMessage" property, retrieves that
 * context, and logs the end with the return value, named out arguments and any exception. The pre
 * step must therefore run on the same call message before the post step, and a missing message or
 * context makes the post step log nothing.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Remoting.Contexts;
using System.Runtime.Remoting.Messaging;
using DataManagement.Common.Messaging.Utils;

namespace DataManagement.Common.Logging.Utils
{
    /// <summary>
    /// Creates log markers around an instance of a class.
    /// </summary>
    [SuppressMessage( "Microsoft.Design", "CA1813:AvoidUnsealedAttributes", Justification = "<Pending>" )]
    public class LogMethodProcessor : IPreProcessor, IPostProcessor
    {
        /// <summary>Initializes a new instance of the <see cref="LogMethodProcessor"/> class.</summary>
        /// <param name="category">The category.</param>
        /// <param name="priorityIdx">The priority index.</param>
        public LogMethodProcessor( string category, int priorityIdx )
        {
            this.Category = category;
            this.SubCategory = null;
            this.PriorityIdx = priorityIdx;
        }

        /// <summary>Initializes a new instance of the <see cref="LogMethodProcessor"/> class.</summary>
        /// <param name="category">The category.</param>
        /// <param name="subCat">The subCat.</param>
        /// <param name="priorityIdx">The priority idx.</param>
        public LogMethodProcessor( string category, string subCat, int priorityIdx )
        {
            this.Category = category;
            this.SubCategory = subCat;
            this.PriorityIdx = priorityIdx;
        }

        #region Properties

        private string Category { get; set; }
        private string SubCategory { get; set; }
        private int PriorityIdx { get; set; }

        #endregion Properties

        #region IPreProcessor Members

        void IPreProcessor.Process( IMessage msg, Dictionary<string, object> properties )
        {
            var methodMsg = msg as IMethodCallMessage;
            if ( methodMsg == null )
            {
                return;
            }

            DateTime nowOnClient = DateTime.UtcNow;
            var msgData = new Dictionary<string, object>();
            if ( methodMsg.InArgCount > 0 )
            {
                var inArgs = new Dictionary<string, object>();
                // Argument names come from GetInArgName at the same index as the InArgs order. For
                // a call Foo(a: 1, b: "x") this builds {a: 1, b: "x"}, which is stored as one
                // composite under "InArgs".
                int i = 0;
                foreach ( object inArg in methodMsg.InArgs )
                {
                    inArgs.Add( methodMsg.GetInArgName( i ), inArg );
                    ++i;
                }

                msgData.Add( "InArgs", new PropertyValueObjectComposite( inArgs ) );
            }

            // The subcategory is taken from the first intercepted method's reflected type name and
            // then kept on the instance, so later calls through this processor reuse it.
            if ( this.SubCategory == null )
            {
                this.SubCategory = methodMsg.MethodBase.ReflectedType.FullName;
            }

            if ( properties != null )
            {
                if ( properties.Count > 0 )
                {
                    // The caller's "InArgs" entry is dropped, which changes the passed dictionary,
                    // because msgData may already hold that key and Add would throw on a
                    // duplicate. No other key can clash, since msgData holds only "InArgs" at this
                    // point.
                    if ( properties.ContainsKey( "InArgs" ) )
                    {
                        properties.Remove( "InArgs" );
                    }

                    foreach ( KeyValuePair<string, object> propKVP in properties )
                    {
                        msgData.Add( propKVP.Key, propKVP.Value );
                    }
                }
            }

            Logger.LogMessageContext ctx = Logger.LogMessageBegin(
                this.Category,
                this.SubCategory,
                methodMsg.MethodName,
                TraceEventType.Information,
                this.PriorityIdx,
                nowOnClient,
                msgData );

            msg.Properties.Add( "LogMsgCtxt", ctx ); //add this here so it can be used in the post context
        }

        #endregion IPreProcessor Members

        #region IPostProcessor Members

        void IPostProcessor.Process( IMessage resultMsg, object retVal, Exception ex, Dictionary<string, object> properties )
        {
            // Set as Completed.
            var inMsg = (IMessage)resultMsg.Properties["inIMessage"];
            if ( inMsg == null )
            {
                return;
            }

            Logger.LogMessageContext ctx = (Logger.LogMessageContext)inMsg.Properties["LogMsgCtxt"];
            if ( ctx == null )
            {
                return;
            }

            ctx.Stop();

            var msgData = new Dictionary<string, object>();

            // A null return value, including that of a void method, adds no "Return" entry.
            if ( retVal != null )
            {
                msgData.Add( "Return", retVal );
            }

            var methodReturnMsg = resultMsg as IMethodReturnMessage;
            if ( methodReturnMsg != null )
            {
                // out params - http://msdn.microsoft.com/en-us/library/system.runtime.remoting.messaging.imethodreturnmessage.outargs.aspx
                if ( methodReturnMsg.OutArgCount > 0 )
                {
                    var outArgs = new Dictionary<string, object>();
                    // Out argument names pair with values by index, as with the input arguments,
                    // and the composite goes under "OutArgs".
                    int i = 0;
                    foreach ( object outArg in methodReturnMsg.OutArgs )
                    {
                        outArgs.Add( methodReturnMsg.GetOutArgName( i ), outArg );
                        ++i;
                    }

                    msgData.Add( "OutArgs", new PropertyValueObjectComposite( outArgs ) );
                }
            }

            TraceEventType? msgEventType = null;

            // An exception raises the end entry to Error and is added under "Exception"; otherwise
            // the event type stays null.
            if ( ex != null )
            {
                msgData.Add( "Exception", ex );
                msgEventType = TraceEventType.Error;
            }

            var methodMsg = resultMsg as IMethodReturnMessage;
            // When the result is not a method return message, the end entry is named "?(end)".
            string methodName = methodMsg != null ? methodMsg.MethodName : "?";
            Logger.LogMessageEnd(
                ctx, 
                methodName + "(end)", 
                msgEventType, 
                null /* optional endTime=null means UtcNow */,
                msgData);

        }

        #endregion IPostProcessor Members
    }
}
