/*
 * One timestamped line of a run's log, shown on the page as HH:mm:ss.
 */
using System;

namespace Obsalin.MyhomeIe.Entities
{
    public class Log
    {
        public DateTime Time { get; set; }
        public string Message { get; set; }
    }
}
