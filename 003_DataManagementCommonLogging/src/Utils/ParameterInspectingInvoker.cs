/*
 * Wraps a dispatch operation's invoker so that synchronous calls run each of the operation's
 * parameter inspectors before and after the inner invoker, but only when a type named
 * "Mono.Runtime" can be loaded. InstallWhereNeeded is the only way to create one, since the
 * constructor is private. AllocateInputs, the Begin/End pair and IsSynchronous pass straight to
 * the wrapped invoker, so asynchronous calls go uninspected.
 */
using System;
using System.ServiceModel.Dispatcher;

namespace DataManagement.Common.Logging.Utils
{
    /// <summary>
    /// Mono's WCF dispatcher runs no parameter inspectors. Where it runs, this invoker calls the
    /// operation's inspectors around the call, as the .NET dispatcher does.
    /// </summary>
    internal sealed class ParameterInspectingInvoker : IOperationInvoker
    {
        /// <summary>
        /// Evaluated once, when the type is first used, and never again.
        /// </summary>
        private static readonly bool s_runtimeSkipsInspectors = Type.GetType("Mono.Runtime") != null;

        private readonly IOperationInvoker m_invoker;
        private readonly DispatchOperation m_operation;

        private ParameterInspectingInvoker(IOperationInvoker invoker, DispatchOperation operation)
        {
            m_invoker = invoker;
            m_operation = operation;
        }

        internal static void InstallWhereNeeded(DispatchOperation operation)
        {
            // The type check makes a second install on the same operation a no-op; wrapping twice
            // would run every inspector twice per call.
            if (s_runtimeSkipsInspectors && operation.Invoker != null && !(operation.Invoker is ParameterInspectingInvoker))
            {
                operation.Invoker = new ParameterInspectingInvoker(operation.Invoker, operation);
            }
        }

        public object[] AllocateInputs()
        {
            return m_invoker.AllocateInputs();
        }

        public object Invoke(object instance, object[] inputs, out object[] outputs)
        {
            // Sized from the inspector count at call time; slot i keeps inspector i's BeforeCall
            // result for its own AfterCall.
            var states = new object[m_operation.ParameterInspectors.Count];
            for (int i = 0; i < states.Length; i++)
            {
                states[i] = m_operation.ParameterInspectors[i].BeforeCall(m_operation.Name, inputs);
            }
            object result = m_invoker.Invoke(instance, inputs, out outputs);
            // Runs in reverse. With inspectors A and B the order is A.BeforeCall, B.BeforeCall,
            // invoke, B.AfterCall, A.AfterCall. If the inner invoker throws, no AfterCall runs.
            for (int i = states.Length - 1; i >= 0; i--)
            {
                m_operation.ParameterInspectors[i].AfterCall(m_operation.Name, outputs, result, states[i]);
            }
            return result;
        }

        public IAsyncResult InvokeBegin(object instance, object[] inputs, AsyncCallback callback, object state)
        {
            return m_invoker.InvokeBegin(instance, inputs, callback, state);
        }

        public object InvokeEnd(object instance, out object[] outputs, IAsyncResult result)
        {
            return m_invoker.InvokeEnd(instance, out outputs, result);
        }

        public bool IsSynchronous
        {
            get { return m_invoker.IsSynchronous; }
        }
    }
}
