using System;
using System.Threading;

namespace Quasavia.Wfp.Gsb
{
   /// <summary>
   /// Runs one monitor thread that starts gsbd.exe, polls it every 15 seconds and restarts it when
   /// it exits.
   /// </summary>
   class GsbExeLooper
    {
        //
        // Internal process tracking variables
        //
        private Thread thread_ = null;
        /// <summary>
        /// Created new on each Run and cleared on Stop, so after a stop the looper can be run
        /// again.
        /// </summary>
        private AutoResetEvent shallStop_ = null;
        
        //
        // ctor must be specified if it is used, uses default for now
        //
        public GsbExeLooper()
        {
        }


        //
        // This function starts the ProcLoop that monitors and restarts the process if needed
        // 
        public void Run()
        {
            lock (this)
            {
                // A second Run while the loop thread is live does nothing.
                if (thread_ != null)
                    return;

                shallStop_ = new AutoResetEvent(false);
                thread_ = new Thread(new ThreadStart(LoopProc));
                thread_.Start();
            }
        }


        //
        // This function stops the ProcLoop and terminates the process if it is still running
        //
        public void Stop()
        {

            Thread thread = null;
            AutoResetEvent shallStop = null;
            lock (this)
            {
                shallStop = shallStop_;
                thread = thread_;
                // Fields are swapped out under the lock but signalled outside it, so a concurrent
                // Run never waits on the join.
                thread_ = null;
                shallStop_ = null;
            }

            if (thread != null)
            {
                // Signal the thread to stop.
                shallStop.Set();
                // Wait for the thread to stop.
                thread.Join();
            }
        }


        //
        // This is where the work is actually done
        //
        private void LoopProc()
        {
            AutoResetEvent shallStop = null;
            lock (this)
            {
                // Copied under the lock because Stop may null the field before this thread reads
                // it.
                shallStop = shallStop_;
            }

            try
            {
                // Any exception, including a failed launch, ends the thread and is reported only
                // to the event log; there is no retry.
                LoopProcUnsafe(shallStop);
            }
            catch (Exception ex)
            {
                RawEventLogger.Error("Panic: unexpected exception in ServerExe::LoopProc:" + ex.ToString());
            }
        }

        //
        // This is where the work is actually done
        //
        private void LoopProcUnsafe(AutoResetEvent shallStop)
        {

            // Creating the logger deletes the previous gsbd.log, once per loop thread.
            Logger logger = LoggerFactory.Instance();
            GsbExe gsbExe = new GsbExe(logger);
            while (true)
            {
                // either stop signal was signalled or timeout elapsed which means 
                // me need to check on the process state
                if (shallStop.WaitOne(15000))
                {
                    logger.Write("Parent told us to stop, calling the SyncExe.Stop function...");
                    gsbExe.Stop();
                    logger.Write("SyncExe.Stop function completed, thread proc run is complete");
                    return;
                }
                else
                {
                    if (!gsbExe.IsRunning)
                    {
                        logger.Write("SyncExe is not running any more, restarting it...");
                        // The old Process object is replaced without being disposed.
                        gsbExe = new GsbExe(logger);
                    }
                }
            }
        }


    }
}
