/*
 * Holds a request id for the error view, shown only when non-empty.
 */
using System;

namespace WebMonitor.Console.Models
{
    public class ErrorViewModel
    {
        public string RequestId { get; set; }

        public bool ShowRequestId => !string.IsNullOrEmpty(RequestId);
    }
}
