namespace Connectivity.Common
{
    /// <summary>
    /// A request that the request runtime runs.
    /// </summary>
    public interface IRequest
    {
        void Execute();
    }

    /// <summary>
    /// Runs the program's server requests.
    /// </summary>
    public class RequestRuntimeManager
    {
        private static readonly RequestRuntimeManager s_instance = new RequestRuntimeManager();

        public static RequestRuntimeManager Instance { get { return s_instance; } }

        public RequestExecutor RequestExecutor { get; } = new RequestExecutor();
    }

    /// <summary>
    /// Runs one request at a time, on the calling thread.
    /// </summary>
    public class RequestExecutor
    {
        private readonly object m_lock = new object();

        public void Execute(IRequest request)
        {
            lock (m_lock)
            {
                request.Execute();
            }
        }
    }
}
