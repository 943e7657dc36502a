namespace Obsalin
{
    /// <summary>
    /// The account a host hands to the plug-in.
    /// </summary>
    public class Account
    {
        public string Code { get; set; }
        public int Id { get; set; }
    }
}
