/*
 * Runs the collection for one account: logs in to the listing site, reads the listings page by
 * page and turns each new seller into a lead. The form is never shown; it holds the session.
 */
using AngleSharp.Html.Parser;
using Mapster;
using Newtonsoft.Json;
using Obsalin.MyhomeIe.Entities;
using Sunny.UI;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Obsalin.MyhomeIe
{
    /// <summary>
    /// Holds one account's session and settings file: Start launches Run as a background task,
    /// Close cancels it, and the page reads Session.
    /// </summary>
    public class FrmMyhomeIe : UIForm
    {
        /// <summary>
        /// Shared across threads: Run writes counters and flags here from a thread-pool task while
        /// the page reads them on the UI thread.
        /// </summary>
        public AppSession Session;
        readonly string SettingsFile;
        readonly Random Rnd = new Random();
        /// <summary>
        /// Replaced on every Start, since a cancelled source stays cancelled; the first instance
        /// lets Close work before any run.
        /// </summary>
        CancellationTokenSource Cancel = new CancellationTokenSource();

        static FrmMyhomeIe()
        {
            // Flexible matching lets Adapt in Run pair user-record members with Lead properties
            // whose names differ only in case or naming style.
            TypeAdapterConfig<MyhomeUserData, Lead>.NewConfig().NameMatchingStrategy(NameMatchingStrategy.Flexible);
        }

        public FrmMyhomeIe(Account account, Form frmMenu)
        {
            Owner = frmMenu;
            // One file per account, named CODE_ID: Code "DEMO" and Id 1 give settings\DEMO_1.json,
            // so the same account reads back what was saved.
            SettingsFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "settings", $"{account.Code}_{account.Id}.json");
            var cfg = File.Exists(SettingsFile) ? JsonConvert.DeserializeObject<AppSettings>(File.ReadAllText(SettingsFile)) : new AppSettings();
            Session = new AppSession(account.Code, $"{account.Code}_{account.Id}", cfg);
        }

        public void SaveSettings()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(SettingsFile));
            File.WriteAllText(SettingsFile, JsonConvert.SerializeObject(Session.Cfg, Formatting.Indented));
        }

        public void Start()
        {
            // Only one run at a time: a second Start is ignored until Run's finally clears the
            // flag.
            if (Session.IsProcessing) return;
            Session.IsProcessing = true;
            Cancel = new CancellationTokenSource();
            // Not awaited: Start returns at once, and Run catches its own failures.
            Task.Run(() => Run(Cancel.Token));
        }

        /// <summary>
        /// Ends a run in progress at its next wait or request.
        /// </summary>
        public new void Close()
        {
            // Through this type the form stays open: new hides Form.Close, which still runs when
            // called through a Form reference.
            Cancel.Cancel();
        }

        public void ResetCount()
        {
            Session.JmlInsert = 0;
            Session.JmlUpdate = 0;
            Session.JmlIgnored = 0;
            Session.LastUpdate = DateTime.UtcNow;
        }

        async Task Run(CancellationToken token)
        {
            var cfg = Session.Cfg;
            var results = new List<Lead>(Session.Results);
            var logs = new List<Log>(Session.Logs);
            void Log(string message)
            {
                logs.Add(new Log { Time = DateTime.Now, Message = message });
                Session.LastProcess = message;
                // Each log line publishes fresh copies of both lists, so the page sees results as
                // of the latest Log call.
                Session.SetData(new List<Lead>(results), new List<Log>(logs));
            }
            // Random.Next excludes its upper bound, hence max + 1: (2, 5) waits 2 to 5 whole
            // seconds and (0, 0) not at all; the token lets Stop end the wait early by throwing.
            Task Wait(int min, int max) => Task.Delay(Rnd.Next(min, max + 1) * 1000, token);

            try
            {
                string url = ConfigurationManager.AppSettings["MyhomeUrl"];
                using var http = new HttpClient(new HttpClientHandler { CookieContainer = new CookieContainer() });
                async Task<string> Get(string address)
                {
                    var response = await http.GetAsync(address, token);
                    response.EnsureSuccessStatusCode();
                    return await response.Content.ReadAsStringAsync();
                }

                Log("Login " + cfg.Username);
                var login = await http.PostAsync(url + "login", new FormUrlEncodedContent(new Dictionary<string, string>
                {
                    ["username"] = cfg.Username,
                    ["password"] = cfg.Password.DecryptRSA("")
                }), token);
                // A refused login ends the run before any page is read; the finally still clears
                // IsProcessing.
                if (!login.IsSuccessStatusCode)
                {
                    Log("Login refused: " + (int)login.StatusCode);
                    return;
                }

                // The prefix inside "{(" and ")": "{(0)xxx-xxxx-xxxx" gives "0",
                // "{(+62)xxx-xxxx-xxxx" gives "+62", and no format gives "", which leaves numbers
                // as they come.
                string prefix = (cfg.PhoneFormat ?? "").GetBetween("{(", ")");
                var blocked = (cfg.FilterUrls ?? "").Split(new[] { "\r\n", "\n" }, StringSplitOptions.RemoveEmptyEntries);
                Session.Page = 1;
                Session.ScrollKe = 1;
                // Each run starts again from page 1 with no targets, but ListIds and ListIdsStr
                // are kept, so listings and sellers from earlier runs stay known.
                Session.Targets.Clear();
                while (Session.Targets.Count < Session.TargetLimit)
                {
                    await Wait(cfg.IntervalListMin, cfg.IntervalListMax);
                    string html = await Get($"{url}items?q={Uri.EscapeDataString(Session.SearchKeyword)}&category={Uri.EscapeDataString(Session.Category)}&page={Session.Page}");
                    var items = new HtmlParser().ParseDocument(html).QuerySelectorAll("a.item");
                    Log($"Page {Session.Page}: {items.Length} items");
                    if (items.Length == 0) break;

                    foreach (var item in items)
                    {
                        string href = item.GetAttribute("href");
                        // The listing id is the last path segment: ".../item/105/" gives "105".
                        var target = new LeadTarget { Url = href, Id = href.TrimEnd('/').Split('/').Last(), UserId = item.GetAttribute("data-user"), Title = item.TextContent.Trim() };
                        if (blocked.Any(line => target.Url.Contains(line)))
                        {
                            Session.JmlIgnored++;
                            Log("Blocked " + target.Url);
                            continue;
                        }
                        if (Session.ListIds.Contains(target.Id) || Session.Targets.Count >= Session.TargetLimit) continue;
                        // The target counts toward the limit before its seller is fetched, so
                        // sellers filtered out below still use up the limit.
                        Session.Targets.Add(target);
                        Session.ListIds.Add(target.Id);

                        await Wait(cfg.IntervalDetailMin, cfg.IntervalDetailMax);
                        var user = JsonConvert.DeserializeObject<MyhomeUser>(await Get(url + "api/users/" + target.UserId)).data;
                        var lead = user.Adapt<Lead>();
                        var address = user.showroom_address;
                        // Empty parts are left out: with only addressLine1, city and Pincode set,
                        // the address reads "Jl. Teuku Umar 5, Jakarta, 10310".
                        if (address != null)
                            lead.Address = string.Join(", ", new[] { address.addressLine1, address.addressLine2, address.locality, address.city, address.state, address.Pincode }.Where(part => !string.IsNullOrEmpty(part)));
                        lead.Url = target.Url;
                        string phone = lead.Phone ?? "";
                        // Rewrites a leading "+62" or "0" to the chosen prefix: with "0",
                        // "+6281211110001" becomes "081211110001"; numbers in other forms are
                        // kept.
                        if (prefix != "")
                            phone = phone.StartsWith("+62") ? prefix + phone.Substring(3) : phone.StartsWith("0") ? prefix + phone.Substring(1) : phone;
                        lead.Phone = phone;

                        // Dropped when there is no phone and only phones are wanted, or when
                        // initials are set and the number starts with none of prefix plus initial:
                        // prefix "0" with "812|813" keeps "0812..." and "0813...".
                        if ((phone == "" && cfg.IsSaveOnlyHasPhone)
                            || (!string.IsNullOrEmpty(cfg.FilterPhoneInitial) && !cfg.FilterPhoneInitial.Split('|').Any(initial => phone.StartsWith(prefix + initial))))
                        {
                            Session.JmlIgnored++;
                            Log($"Ignored {lead.Name} {phone}");
                            continue;
                        }
                        // A seller already saved, even in an earlier run, replaces its lead in
                        // place, found by the lead's Id.
                        if (Session.ListIdsStr.Contains(target.UserId))
                        {
                            results[results.FindIndex(old => old.Id == lead.Id)] = lead;
                            Session.JmlUpdate++;
                            Log("Updated " + lead.Name);
                        }
                        else
                        {
                            results.Add(lead);
                            Session.ListIdsStr.Add(target.UserId);
                            Session.JmlInsert++;
                            Log("Inserted " + lead.Name);
                        }
                    }

                    await Wait(cfg.IntervalNextPageMin, cfg.IntervalNextPageMax);
                    Session.Page++;
                    Session.ScrollKe++;
                }
                Log("Done");
            }
            catch (Exception ex)
            {
                // A cancelled wait or request shows as "Stopped"; any other failure logs its
                // message.
                Log(token.IsCancellationRequested ? "Stopped" : ex.Message);
                App.Debug(ex.Message, "FrmMyhomeIe.Run");
            }
            finally
            {
                // Runs on every exit, the early login return included, so Start works again, and
                // moves LastUpdate so the page redraws.
                Session.IsProcessing = false;
                Session.LastUpdate = DateTime.UtcNow;
            }
        }
    }
}
