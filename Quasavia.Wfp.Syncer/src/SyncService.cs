/*
 * Windows service named SyncService that owns one SyncExeLooper: starting the service launches the
 * looper's background thread, and stopping it waits for that thread to finish. Failures in each
 * step go to the event log instead of escaping.
 */
using System;
using System.ComponentModel;
using System.ServiceProcess;

namespace Quasavia.Wfp.Syncer
{
    internal class SyncService : ServiceBase
    {
        private SyncExeLooper _looper;

        private IContainer components;

        public SyncService()
        {
            this.InitializeComponent();
            try
            {
                this._looper = new SyncExeLooper();
            }
            catch (Exception ex)
            {
                RawEventLogger.Error("Panic: unexpected exception in SyncService::Constructor:" + ex.ToString());
            }
        }

        protected override void OnStart(string[] args)
        {
            try
            {
                // Run returns once the thread is started, so OnStart does not wait for syncd.exe
                // to launch.
                _looper.Run();
            }
            catch (Exception ex)
            {
                RawEventLogger.Error("Panic: unexpected exception in SyncService::OnStart:" + ex.ToString());
            }
        }

        protected override void OnStop()
        {
            try
            {
                // Blocks until the loop thread has stopped syncd.exe, including up to five seconds
                // spent waiting for it to exit.
                _looper.Stop();
            }
            catch (Exception ex)
            {
                RawEventLogger.Error("Panic: unexpected exception in SyncService::OnStop:" + ex.ToString());
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null) 
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
            base.ServiceName = "SyncService";
        }
    }
}
