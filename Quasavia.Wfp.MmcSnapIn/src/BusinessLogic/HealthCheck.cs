/*
 * Holds the outcome of one diagnostic check: a display name, a suggested action for the user, a
 * success flag, the exception behind a failure, and an elapsed time.
 */
using Quasavia.Wfp.Data;
using System;
using System.ServiceProcess;
using System.Security.Principal;

namespace Quasavia.Wfp.MmcSnapIn.BusinessLogic
{
    public class HealthCheck
    {
        DateTime _start;
        bool _success;
        Exception _error;

        string _name = "None";
        string _action = "Contact support at support@vendor.example attaching screenshot of the error";

        public HealthCheck()
        {
            _start = DateTime.Now;
        }

        public string Duration
        {
            get
            {
                // Measured from construction to the moment the property is read, so the value
                // keeps growing after the check ends; because '#' drops a leading zero, 0.5
                // seconds renders as ".5 seconds".
                decimal duration = (Decimal)(DateTime.Now - _start).TotalSeconds;
                return duration.ToString("###.##") + " seconds";
            }
        }

        public string Name
        {
            get => _name;
            set => _name = value;
        }

        public string Action
        {
            get => _action;
            set => _action = value;
        }

        public string Description
        {
            // Empty when no error was recorded; otherwise the full exception text, with the inner
            // exception appended after a separator line.
            get { 
                string info = "";
                if (_error != null) {
                    info += _error.ToString();

                    if ( _error.InnerException != null ) {
                        info += "\r\nInner exception:\r\n";
                        info += _error.InnerException.ToString();
                    }
                }
                return info;
            }
        }

        public bool Success
        {
            get => _success;
            set => _success = value;
        }

        public Exception Error
        {
            get => _error;
            set => _error = value;
        }
    }
}
