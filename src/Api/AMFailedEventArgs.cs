/*
 * Event data for load failures, holding one settable Message string.
 */
using System;

namespace LorroZa.Api
{
    public class AMFailedEventArgs : EventArgs
    {
        public string Message { get; set; }
    }
}
