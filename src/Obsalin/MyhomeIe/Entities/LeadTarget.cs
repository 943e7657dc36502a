namespace Obsalin.MyhomeIe.Entities
{
    /// <summary>
    /// A listing to visit.
    /// </summary>
    public class LeadTarget
    {
        public string Id { get; set; }
        public string Url { get; set; }
        public string UserId { get; set; }
        public string Title { get; set; }
    }
}
