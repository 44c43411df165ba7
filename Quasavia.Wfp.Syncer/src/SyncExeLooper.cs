/*
 * Runs a background thread that keeps syncd.exe alive: it starts the process, checks it every 15
 * seconds and starts a new one when it has exited. Run and Stop share the thread and stop event
 * under a lock, so Run is ignored while a thread exists, and Stop clears both so that Run can
 * start afresh.
 */
using System;
using System.Threading;

namespace Quasavia.Wfp.Syncer
{
    internal class SyncExeLooper
    {
        private Thread _thread;

        private AutoResetEvent _shallStop;

        public void Run()
        {
            lock (this)
            {
                if (_thread != null)
                {
                    return;
                }
                _shallStop = new AutoResetEvent(false);
                _thread = new Thread(LoopProc);
                _thread.Start();
            }
        }

        public void Stop()
        {
            Thread thread = null;
            AutoResetEvent shallStop = null;
            lock (this)
            {
                shallStop = _shallStop;
                thread = _thread;
                _thread = null;
                _shallStop = null;
            }
            // Signalling and joining happen outside the lock because the loop thread takes the
            // same lock on start-up; holding it here could deadlock.
            if (thread != null)
            {
                shallStop.Set();
                thread.Join();
            }
        }

        private void LoopProc()
        {
            AutoResetEvent shallStop = null;
            lock (this)
            {
                shallStop = _shallStop;
            }
            try
            {
                LoopProcUnsafe(shallStop);
            }
            catch (Exception ex)
            {
                RawEventLogger.Error("Panic: unexpected exception in ServerExe::LoopProc:" + ex.ToString());
            }
        }

        private void LoopProcUnsafe(AutoResetEvent shallStop)
        {
            Logger logger = LoggerFactory.Instance();

            SyncExe syncExe = new SyncExe(logger);
            while (true)
            {
                // True means Stop signalled; false means 15 seconds passed, so a process that
                // exits at 3 s is restarted at the 15 s check.
                if (shallStop.WaitOne(15000))
                {
                    logger.Write("Parent told us to stop, calling the SyncExe.Stop function...");
                    syncExe.Stop();
                    logger.Write("SyncExe.Stop function completed, thread proc run is complete");
                    break;
                }
                if (!syncExe.IsRunning)
                {
                    logger.Write("SyncExe is not running any more, restarting it...");
                    syncExe = new SyncExe(logger);
                }
            }
        }
    }
}
