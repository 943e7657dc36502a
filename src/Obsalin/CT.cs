/*
 * The texts the plug-in's forms show, each defaulting to English; the forms read them through
 * CT.Current, the shared instance BaseConfig supplies, so replacing it and calling TranslateForm
 * changes a page's labels.
 */
namespace Obsalin
{
    /// <summary>
    /// The current translation of the forms' texts.
    /// </summary>
    public class CT : BaseConfig<CT>
    {
        public string Options { get; set; } = "Options";
        public string Filters { get; set; } = "Filters";
        public string Login { get; set; } = "Login";
        public string Username { get; set; } = "Username";
        public string Password { get; set; } = "Password";
        public string IsSaveOnlyHasPhone { get; set; } = "Save only sellers with a phone";
        public string Interval { get; set; } = "Interval";
        public string GetList { get; set; } = "List";
        public string NextPage { get; set; } = "Next page";
        public string GetDetail { get; set; } = "Detail";
        public string Seconds { get; set; } = "seconds";
        public string FilterBlockedUrls { get; set; } = "Blocked addresses, one a line";
        public string ResetDefault { get; set; } = "Reset";
        public string PhoneInitial { get; set; } = "phone initials to keep";
        public string SearchKeyword { get; set; } = "Keyword";
        public string Category { get; set; } = "Category";
        public string TargetLimit { get; set; } = "Limit";
        public string Settings { get; set; } = "Settings";
        /// <summary>
        /// A composite format that FrmTemplate.ShowSession fills in: counts 3, 1 and 3 give
        /// "Inserted 3, updated 1, ignored 3".
        /// </summary>
        public string Counts { get; set; } = "Inserted {0}, updated {1}, ignored {2}";
    }
}
