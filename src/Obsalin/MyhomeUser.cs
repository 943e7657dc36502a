namespace Obsalin
{
    public class MyhomeUser
    {
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private MyhomeUser _data;
        public MyhomeUser data { get => _data; set => _data = value; }
    }
}
