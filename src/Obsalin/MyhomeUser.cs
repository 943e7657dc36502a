/*
 * Wraps one MyhomeUserData object in a single data property whose backing field is hidden from the
 * debugger.
 */
namespace Obsalin
{
    public class MyhomeUser
    {
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private MyhomeUserData _data;
        public MyhomeUserData data { get => _data; set => _data = value; }
    }
}
