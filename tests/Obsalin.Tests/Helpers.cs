using System;
using System.IO;
using System.Net;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Obsalin.Tests
{
    static class Helpers
    {
        /// <summary>
        /// Static so the site starts once per test process; a second listener on the same port
        /// would fail.
        /// </summary>
        static HttpListener Site;

        /// <summary>
        /// The stand-in site on the port App.config names, serving the data file shipped beside it.
        /// </summary>
        public static void StartSite()
        {
            Site = Site ?? MyhomeSite.Program.Start(5088, Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data.json"));
        }

        /// <summary>
        /// Finds fields declared on the form's type and the protected ones it inherits, such as
        /// btnOK.
        /// </summary>
        public static T Field<T>(object form, string name) =>
            (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);

        /// <summary>
        /// Zero intervals make every wait return at once.
        /// </summary>
        public static AppSettings Cfg(string password) => new AppSettings
        {
            Username = "demo", Password = password.EncryptRSA(""),
            IsSaveOnlyHasPhone = true, PhoneFormat = "{(0)xxx-xxxx-xxxx", FilterPhoneInitial = "812", FilterUrls = "item/106",
            IntervalListMin = 0, IntervalListMax = 0, IntervalNextPageMin = 0, IntervalNextPageMax = 0, IntervalDetailMin = 0, IntervalDetailMax = 0,
        };

        public static AppPlugin Plugin(AppSettings cfg)
        {
            StartSite();
            var plugin = new AppPlugin(new Account { Code = "RUN", Id = 1 }, new Form());
            plugin.FrmPlugin.Session.Cfg = cfg;
            return plugin;
        }

        /// <summary>
        /// Handles the forms' messages until the condition holds, for 20 seconds at the most.
        /// </summary>
        public static void Pump(Func<bool> until)
        {
            // A timeout returns quietly, and the test's assertions then fail.
            var end = DateTime.Now.AddSeconds(20);
            while (!until() && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }
    }
}
