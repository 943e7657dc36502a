using Sunny.UI;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using Xunit;
using static Obsalin.Tests.Helpers;

namespace Obsalin.Tests
{
    public class RunTests
    {
        [Fact]
        public void RunCollectsLeadsThatThePageShows()
        {
            var plugin = Plugin(Cfg("secret"));
            var session = plugin.FrmPlugin.Session;
            var page = plugin.PluginForm();
            page.Show();
            plugin.Start();
            // Run works on a background task; pumping keeps the page's timer going until the run
            // ends.
            Pump(() => !session.IsProcessing);

            // Seller 1 twice (an update), 3 without phone, 4 cut by the initial, listing 106 blocked.
            Assert.Equal(new[] { "Budi Santoso", "Sari Dewi", "Dewi Lestari" }, session.Results.Select(lead => lead.Name));
            Assert.Equal("081211110001", session.Results[0].Phone);
            Assert.Equal("Jl. Teuku Umar 5, Jakarta, 10310", session.Results[0].Address);
            Assert.EndsWith("/item/105", session.Results[0].Url);
            Assert.Equal((3, 1, 3), (session.JmlInsert, session.JmlUpdate, session.JmlIgnored));

            var grid = Field<UIDataGridView>(page, "Grid");
            // The grid fills on the page's timer, so pump again until it shows the three leads.
            Pump(() => grid.Rows.Count == 3);
            Assert.Equal("Dewi Lestari", grid.Rows[2].Cells["Name"].Value);
            // This is the default English counts format.
            Assert.Equal("Inserted 3, updated 1, ignored 3", Field<UILabel>(page, "LblCounts").Text);

            plugin.ResetCount();
            Assert.Equal((0, 0, 0), (session.JmlInsert, session.JmlUpdate, session.JmlIgnored));
        }

        [Fact]
        public void WrongPasswordEndsTheRunWithALog()
        {
            var plugin = Plugin(Cfg("wrong"));
            var session = plugin.FrmPlugin.Session;
            plugin.Start();
            Pump(() => !session.IsProcessing);

            Assert.Empty(session.Results);
            // The site refuses the wrong password with 401, which Run's last log line reports.
            Assert.Contains("401", session.Logs.Last().Message);
        }

        [Fact]
        public void StopEndsARunInProgress()
        {
            var cfg = Cfg("secret");
            // A 10-second list wait keeps the run waiting when Stop comes.
            cfg.IntervalListMin = cfg.IntervalListMax = 10;
            var plugin = Plugin(cfg);
            var session = plugin.FrmPlugin.Session;
            plugin.Start();
            Thread.Sleep(500);
            var watch = Stopwatch.StartNew();
            plugin.Stop();
            Pump(() => !session.IsProcessing);

            // Ending within 3 seconds shows that Stop cut the 10-second wait short.
            Assert.InRange(watch.ElapsedMilliseconds, 0, 3000);
            Assert.Empty(session.Results);
            // The cancelled wait is logged as "Stopped".
            Assert.Equal("Stopped", session.LastProcess);
        }
    }
}
