/*
 * Reports the outcome of a remoting method call to a callback, waiting for the outcome when the
 * method is async. If the method carries AsyncStateMachineAttribute, the Task it returned is
 * awaited, and then either the task's result (read through reflection) or the thrown exception is
 * passed on. For other methods the message's own return value and exception are passed at once.
 * Messages that are not method returns pass null for both.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.Remoting.Messaging;
using System.Threading.Tasks;

namespace DataManagement.Common.Logging.Utils
{
    [SuppressMessage( "Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "Disable for this file." )]
    [SuppressMessage( "Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification = "Disable for this file." )]
    internal static class AsyncAwaitFriendlyMessagePostProcessingHelper
    {
        public delegate void PostProcessDelegate( IMessage retMsg, object returnValue, Exception ex );

        /// <summary>
        /// The async work starts but is not awaited, so for an async method this returns before the
        /// delegate runs. The delegate is invoked when the task completes.
        /// </summary>
        public static void PostProcessMessage( IMessage retMsg, PostProcessDelegate postProcessDelegate )
        {
            PostProcessMessageAsync( retMsg, postProcessDelegate );
        }

        private static async Task PostProcessMessageAsync( IMessage retMsg, PostProcessDelegate postProcessDelegate )
        {
            var outArgs = new Dictionary<string, object>();

            object retValue;
            Exception exception;

            var retMethodMsg = retMsg as IMethodReturnMessage;
            if ( retMethodMsg != null )
            {
                Task retMethodReturnTask = PostProcessMessage_GetTask( retMethodMsg );
                if ( retMethodReturnTask != null )
                {
                    retValue = null;
                    exception = null;
                    try
                    {
                        // await rethrows the task's first inner exception rather than an
                        // AggregateException, so that exception is what reaches the delegate.
                        await retMethodReturnTask;
                        retValue = GetTaskResult( retMethodReturnTask );
                    }
                    catch ( Exception ex )
                    {
                        exception = ex;
                    }
                }
                else
                {
                    retValue = retMethodMsg.ReturnValue;
                    exception = retMethodMsg.Exception;
                    if ( retMethodMsg.OutArgCount > 0 )
                    {
                        int i = 0;
                        foreach ( object outArg in retMethodMsg.OutArgs )
                        {
                            outArgs.Add( retMethodMsg.GetOutArgName( i ), outArg );
                            ++i;
                        }
                    }
                }
            }
            else
            {
                retValue = null;
                exception = null;
            }

            postProcessDelegate.Invoke( retMsg, retValue, exception );
        }

        /// <summary>
        /// Only Task&lt;T&gt; has a Result to read, so a plain Task yields null. An async method
        /// declared as returning Task runs on a Task&lt;VoidTaskResult&gt;, whose Result carries
        /// nothing, so that case also yields null.
        /// </summary>
        private static Object GetTaskResult( Task task )
        {
            Type type = task.GetType( );
            if ( !type.IsGenericType )
            {
                return null;
            }

            if ( type.GetGenericArguments( )[0].FullName == "System.Threading.Tasks.VoidTaskResult" )
            {
                return null;
            }

            return type.GetProperty( "Result" ).GetValue( task );
        }

        private static Task PostProcessMessage_GetTask( IMethodReturnMessage retMsg )
        {
            if ( !IsAsyncMethod( retMsg ) )
            {
                return null;
            }

            // An async method that returns void yields no Task here, so the caller falls back to
            // the message's return value.
            return retMsg.ReturnValue as Task;
        }

        /// <summary>Check for method with AsyncStateMachine Attribute: http://stackoverflow.com/questions/29194046/how-to-check-if-a-method-is-marked-with-the-async-modifier-in-c-sharp/29199121#29199121
        /// </summary>
        /// <param name="methodMsg"></param>
        /// <returns></returns>
        public static bool IsAsyncMethod( IMethodMessage methodMsg )
        {
            return methodMsg.MethodBase.GetCustomAttribute( s_asyncAttrType ) != null;
        }

        static Type s_asyncAttrType = typeof( AsyncStateMachineAttribute );
    }
}
