using System;
using System.Diagnostics;

namespace DataManagement.Common.Logging.Utils
{
    /// <summary>
    /// Convenience class that starts a stopwatch at construction and stops at disposal.
    /// </summary>
    public class StopwatchStartAndStop : IDisposable
    {
        /// <summary>Initializes a new instance of the <see cref="StopwatchStartAndStop"/> class.</summary>
        /// <param name="stopWatch">The stop watch.</param>
        public StopwatchStartAndStop( Stopwatch stopWatch )
        {
            // Start does not reset the stopwatch. Reusing one stopwatch across several blocks
            // accumulates their total time, and a null stopwatch throws here.
            this.Stopwatch = stopWatch;
            this.Stopwatch.Start();
        }

        public Stopwatch Stopwatch { get; set; }

        /// <summary>
        /// Stops the stopwatch.
        /// CAREFUL - this method is "automatically" invoked at the end of a `using` block.
        /// </summary>
        void IDisposable.Dispose() // Explicit interface implementation is so we do not get dot-intellisense
        {
            // The setter may have replaced or cleared the stopwatch. Whatever it holds now is the
            // one that gets stopped.
            if ( this.Stopwatch != null )
            {
                this.Stopwatch.Stop();
            }
        }
    }
}
