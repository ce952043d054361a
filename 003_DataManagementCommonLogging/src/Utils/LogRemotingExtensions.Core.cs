/*
 * Message sink that runs MethodInterceptAttribute pre- and post-processors around calls into
 * context-bound objects. On the synchronous path it pre-processes the call, forwards it, stores
 * the call message on the return message, and hands the return to
 * AsyncAwaitFriendlyMessagePostProcessingHelper with PostProcessDelegate. On the asynchronous path
 * it forwards the call unchanged and wraps the reply sink so that the reply is post-processed the
 * same way. Attributes are looked up again for every call, and interface methods are mapped to the
 * activation type's implementation.
 */
using System;
using System.Diagnostics;
using System.Reflection;
using System.Runtime.Remoting.Contexts;
using System.Runtime.Remoting.Messaging;

namespace DataManagement.Common.Logging.Utils
{
    internal class InterceptSink : IMessageSink
    {
        private readonly IMessageSink m_nextSink;
        private readonly Type m_activationType;

        // Constructor called to create the message sink.
        public InterceptSink(IMessageSink nextSink, Type activationType)
        {
            m_nextSink = nextSink;
            m_activationType = activationType;
        }

        private void PostProcessDelegate(IMessage retMsg, object returnValue, Exception ex)
        {
            PostProcess(retMsg, returnValue, ex);
        }

        // Synchronous message sink, called as a method call is made.
        public IMessage SyncProcessMessage(IMessage msg)
        {
            PreProcess(msg);

            IMessage returnMessage = m_nextSink.SyncProcessMessage(msg);

            // The call message is kept reachable from the return message under "inIMessage"; Add
            // throws if that key already exists.
            returnMessage.Properties.Add("inIMessage", msg);

            AsyncAwaitFriendlyMessagePostProcessingHelper.PostProcessMessage(returnMessage, PostProcessDelegate);

            return returnMessage;
        }

        // Return the next sink.
        public IMessageSink NextSink
        {
            get { return m_nextSink; }
        }

        // Asynchronous message sink, called when an asynchronous method call is made.
        public IMessageCtrl AsyncProcessMessage(IMessage msg, IMessageSink replySink)
        {
            // Post-processing happens when the reply passes through this wrapper, before it is
            // forwarded to the caller's reply sink.
            DelegateMessageSink messageSink = new DelegateMessageSink(replySink, SyncProcessMessageDelegateForAsyncReply, null);

            return m_nextSink.AsyncProcessMessage(msg, messageSink);
        }

        private IMessage SyncProcessMessageDelegateForAsyncReply(IMessageSink nextSink, IMessage msg)
        {
            AsyncAwaitFriendlyMessagePostProcessingHelper.PostProcessMessage(msg, PostProcessDelegate);

            return nextSink.SyncProcessMessage(msg);
        }



        // Pre Method Process message
        private void PreProcess(IMessage msg)
        {
            IMethodCallMessage methodCall = msg as IMethodCallMessage;
            if (methodCall != null)
            {
                foreach (MethodInterceptAttribute attr in _GetMethodInterceptAttributesOnMethod(methodCall.MethodBase))
                {
                    IPreProcessor preProcessor = attr.PreProcessor;

                    if (preProcessor != null)
                    {
                        preProcessor.Process(msg, null);
                    }
                }
            }
        }

        // Post Method Process message
        private void PostProcess(IMessage callMsg, object retVal, Exception ex)
        {
            IMethodReturnMessage methodReturn = callMsg as IMethodReturnMessage;

            if (methodReturn != null)
            {
                foreach (MethodInterceptAttribute attr in _GetMethodInterceptAttributesOnMethod(methodReturn.MethodBase))
                {
                    IPostProcessor postProcessor = attr.PostProcessor;

                    if (postProcessor != null)
                    {
                        // callMsg is the return message, so processors receive the result message
                        // rather than the original call.
                        postProcessor.Process(callMsg, retVal, ex, null);
                    }
                }
            }
        }

        /// <summary>
        /// Looked up for each call's own method and kept in no field, so a nested or concurrent
        /// call through this sink does not hand its attributes to another call.
        /// </summary>
        private MethodInterceptAttribute[] _GetMethodInterceptAttributesOnMethod(MethodBase mBase)
        {
            Type t = mBase.DeclaringType;

            // Attributes sit on the class's implementing method, not on the interface method.
            // GetInterfaceMap pairs the two arrays by index, and it throws if m_activationType
            // does not implement t.
            if (t.IsInterface && m_activationType != null)
            {
                InterfaceMapping im = m_activationType.GetInterfaceMap(t);

                MethodInfo[] interfaceMethods = im.InterfaceMethods;
                MethodInfo[] targetMethods = im.TargetMethods;

                int idx = Array.IndexOf(interfaceMethods, mBase);

                mBase = targetMethods[idx];
            }

            // Inherit is true, so attributes declared on overridden base methods are also applied.
            return (MethodInterceptAttribute[])mBase.GetCustomAttributes(typeof(MethodInterceptAttribute), true);
        }
    }
}
