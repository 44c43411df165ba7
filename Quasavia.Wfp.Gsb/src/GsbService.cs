/*
 * Windows service that hands its lifetime to GsbExeLooper: the constructor creates the looper,
 * OnStart calls its Run and OnStop calls its Stop. Each of these steps catches any exception and
 * writes it to the Application event log through RawEventLogger, so no exception escapes to the
 * service host.
 */
using System;
using System.ComponentModel;
using System.ServiceProcess;

namespace Quasavia.Wfp.Gsb
{
    class GsbService : ServiceBase
    {
        private GsbExeLooper _looper;

        public GsbService()
        {
            // Creates the components container and sets ServiceName to "SyncService" before the
            // looper is built.
            InitializeComponent();

            try
            {
                _looper = new GsbExeLooper();
            }
            catch (Exception ex)
            {
                RawEventLogger.Error("Panic: unexpected exception in GsbService::Constructor:" + ex.ToString());
            }
        }

        protected override void OnStart(string[] args)
        {
            try
            {
                // Run returns at once after starting the monitoring thread; while a thread already
                // exists, a repeated call does nothing.
                _looper.Run();
            }
            catch (Exception ex)
            {
                RawEventLogger.Error("Panic: unexpected exception in GsbService::OnStart:" + ex.ToString());
            }
        }

        protected override void OnStop()
        {
            try
            {
                // Blocks until the monitoring thread has stopped the child process, which can
                // include up to five seconds of waiting for it to exit.
                _looper.Stop();
            }
            catch (Exception ex)
            {
                RawEventLogger.Error("Panic: unexpected exception in GsbService::OnStop:" + ex.ToString());
            }
        }

        #region Component Designer generated code

        /// Required designer variable.
        private IContainer components;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Components are released only on an explicit dispose; the base class is called in
            // every case.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support 
        /// </summary> 
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            this.ServiceName = "SyncService";
        }
        #endregion
    }
}
