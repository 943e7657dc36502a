/*
 * Holds the program's adjustable settings as plain read/write properties: phone text options, a
 * username and password, a flag, three min/max interval pairs and a URL filter string. Each
 * property reads and writes its own private backing field with no checks, and the constructor
 * gives every one a default, so a fresh instance holds no null strings. The backing fields are
 * hidden from the debugger, so a watch window shows only the properties.
 */
using Newtonsoft.Json;
using System.Diagnostics;


namespace Obsalin
{
    public class AppSettings
    {

        /// <summary>
        /// 
        /// Properties
        /// 
        /// </summary>
        /// 
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _PhoneFormat;
        public string PhoneFormat { get => _PhoneFormat; set => _PhoneFormat = value; }
 

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _FilterPhoneInitial;
        public string FilterPhoneInitial { get => _FilterPhoneInitial; set => _FilterPhoneInitial = value; }
 

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _Username;
        public string Username { get => _Username; set => _Username = value; }
 

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _Password;
        public string Password { get => _Password; set => _Password = value; }
 

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _IsSaveOnlyHasPhone;
        public bool IsSaveOnlyHasPhone { get => _IsSaveOnlyHasPhone; set => _IsSaveOnlyHasPhone = value; }

        
        /// <summary>
        /// IntervalListMin and IntervalListMax, like the NextPage and Detail pairs below, form a
        /// min/max pair, but nothing here checks that Min stays at or below Max or that either is
        /// non-negative, so a reversed or negative pair is stored as given.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _IntervalListMin;
        public int IntervalListMin { get => _IntervalListMin; set => _IntervalListMin = value; }
 

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _IntervalListMax;
        public int IntervalListMax { get => _IntervalListMax; set => _IntervalListMax = value; }
 

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _IntervalNextPageMin;
        public int IntervalNextPageMin { get => _IntervalNextPageMin; set => _IntervalNextPageMin = value; }
 

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _IntervalNextPageMax;
        public int IntervalNextPageMax { get => _IntervalNextPageMax; set => _IntervalNextPageMax = value; }
 

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _IntervalDetailMin;
        public int IntervalDetailMin { get => _IntervalDetailMin; set => _IntervalDetailMin = value; }
 

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _IntervalDetailMax;
        public int IntervalDetailMax { get => _IntervalDetailMax; set => _IntervalDetailMax = value; }

 
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _FilterUrls;
        public string FilterUrls { get => _FilterUrls; set => _FilterUrls = value; }

        /// <summary>
        /// 
        /// Methods
        /// 
        /// </summary>
        /// 
        public AppSettings()
        {

            // Strings start as empty rather than null, so a fresh instance can be read with string
            // methods without a null check, though a later set can still store null.
            PhoneFormat = "";
            FilterPhoneInitial = "";
            Username = "";
            Password = "";
            IsSaveOnlyHasPhone = false;
            // All three interval pairs start at Min 3 and Max 5, and the unit is up to the code
            // that reads them.
            IntervalListMin = 3;
            IntervalListMax = 5;
            IntervalNextPageMin = 3;
            IntervalNextPageMax = 5;
            IntervalDetailMin = 3;
            IntervalDetailMax = 5;
            FilterUrls = "";
        }
    }
}
