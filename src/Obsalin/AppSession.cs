/*
 * Holds the changing state of one collection run: the constructor starts it with empty lists and
 * zero counters, and SetData later swaps in results and logs while stamping the update time.
 */
using Obsalin.MyhomeIe.Entities;
using System;
using System.Collections.Generic;

namespace Obsalin
{
    /// <summary>
    ///  CLass AppSession
    /// </summary>
    public class AppSession
    {
        public string Code { get; set; }
        public string Name { get; set; }
        public string LastProcess { get; set; }
        public string SearchKeyword { get; set; }
        public string Category { get; set; }
        public int TargetLimit { get; set; } = 10;
        public bool IsDebug { get; set; } = false;
        public bool IsLoadImage { get; set; } = false;
        /// <summary>
        /// Page and ScrollKe both start at 1, and TargetLimit above defaults to 10.
        /// </summary>
        public int Page { get; set; } = 1;
        public int ScrollKe { get; set; } = 1;
        public bool IsProcessing { get; set; } = false;
        public bool IsStopScroll { get; set; } = false;
        public AppSettings Cfg { get; set; }
        public List<LeadTarget> Targets { get; set; }
        public List<Lead> Results { get; set; }
        public List<Log> Logs { get; set; }
        public List<string> ListIds { get; set; }
        public List<string> ListIdsStr { get; set; }
        public int JmlInsert { get; set; } = 0;
        public int JmlUpdate { get; set; } = 0;
        public int JmlIgnored { get; set; } = 0;
        public DateTime LastUpdate { get; set; }

        /// <summary>
        /// Strings and lists start empty rather than null, so callers can append without null
        /// checks.
        /// </summary>
        public AppSession(string code, string name, AppSettings cfg)
        {
            Code = code;
            Name = name;
            LastProcess = "";
            SearchKeyword = "";
            Category = "";
            Cfg = cfg;
            Targets = new List<LeadTarget>();
            Results = new List<Lead>();
            Logs = new List<Log>();
            ListIds = new List<string>();
            ListIdsStr = new List<string>();
            JmlInsert = 0;
            JmlUpdate = 0;
            JmlIgnored = 0;
            LastUpdate = DateTime.UtcNow;
        }

        /// <summary>
        /// Keeps the caller's list references rather than copies, so later changes to those lists
        /// show here, and a null argument leaves that property null; LastUpdate becomes the current
        /// UTC time.
        /// </summary>
        public void SetData(List<Lead> results, List<Log> logs)
        {
            Results = results;
            Logs = logs;
            LastUpdate = DateTime.UtcNow;
        }
    }
}
