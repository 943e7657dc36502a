/*
 * Holds one user's profile values as plain read/write properties: text fields, several flags, a
 * numeric id, an image array, an untyped locations value and a nested showroom address. Every
 * property passes straight through to a private, debugger-hidden backing field with no checks or
 * defaults, so strings, arrays and objects stay null and flags false until set. The lowercase,
 * underscore-separated names are kept as they stand, because a serializer that matches members by
 * name binds to exactly these spellings.
 */
namespace Obsalin
{
    public class MyhomeUserData
    {
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _about;
        public string about { get => _about; set => _about = value; }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private bool _anonymous;
        public bool anonymous { get => _anonymous; set => _anonymous = value; }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private bool _has_phone;
        public bool has_phone { get => _has_phone; set => _has_phone = value; }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int _id;
        public int id { get => _id; set => _id = value; }
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private MyhomeUserImages[] _images;
        /// <summary>
        /// images stays null until assigned, so code that loops over it has to handle null as well
        /// as an empty array.
        /// </summary>
        public MyhomeUserImages[] images { get => _images; set => _images = value; }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private bool _is_banned;
        public bool is_banned { get => _is_banned; set => _is_banned = value; }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private bool _is_business;
        public bool is_business { get => _is_business; set => _is_business = value; }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private bool _is_phone_visible;
        public bool is_phone_visible { get => _is_phone_visible; set => _is_phone_visible = value; }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _lang;
        public string lang { get => _lang; set => _lang = value; }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private object _locations;
        /// <summary>
        /// locations is typed as object, so its value has no compile-time shape and a reader has to
        /// inspect or cast it at run time.
        /// </summary>
        public object locations { get => _locations; set => _locations = value; }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _name;
        public string name { get => _name; set => _name = value; }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private bool _name_provided;
        public bool name_provided { get => _name_provided; set => _name_provided = value; }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _phone;
        /// <summary>
        /// phone is kept apart from the has_phone and is_phone_visible flags, and nothing here
        /// keeps them consistent, so has_phone can be true while phone is null or empty.
        /// </summary>
        public string phone { get => _phone; set => _phone = value; }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private MyhomeShowroomAddress _showroom_address;
        public MyhomeShowroomAddress showroom_address { get => _showroom_address; set => _showroom_address = value; }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _verification_status;
        public string verification_status { get => _verification_status; set => _verification_status = value; }
    }
}
