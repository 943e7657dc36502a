/*
 * Stand-in for the listing site, which can't be had here: answers the plug-in's three requests
 * (login, a page of items, a user's record) from a JSON data file, on 127.0.0.1 only.
 * Started as: MyhomeSite.exe PORT DATAFILE
 */
using Newtonsoft.Json.Linq;
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;

namespace MyhomeSite
{
    public static class Program
    {
        const int PageSize = 5;

        public static void Main(string[] args)
        {
            Start(int.Parse(args[0]), args[1]);
            Console.WriteLine($"Listening on http://127.0.0.1:{args[0]}/");
            Thread.Sleep(Timeout.Infinite);
        }

        public static HttpListener Start(int port, string dataFile)
        {
            var data = JObject.Parse(File.ReadAllText(dataFile));
            string session = Guid.NewGuid().ToString("N");
            var listener = new HttpListener();
            listener.Prefixes.Add($"http://127.0.0.1:{port}/");
            listener.Start();
            new Thread(() =>
            {
                while (listener.IsListening)
                {
                    var context = listener.GetContext();
                    try { Answer(context, data, session); }
                    catch (Exception ex) { Console.Error.WriteLine(ex); }
                    context.Response.Close();
                }
            }) { IsBackground = true }.Start();
            return listener;
        }

        static void Answer(HttpListenerContext context, JObject data, string session)
        {
            var request = context.Request;
            var response = context.Response;
            string path = request.Url.AbsolutePath, body = "";
            if (path == "/login" && request.HttpMethod == "POST")
            {
                var form = new StreamReader(request.InputStream).ReadToEnd().Split('&').Select(pair => pair.Split('='))
                    .Where(pair => pair.Length == 2).ToLookup(pair => pair[0], pair => Uri.UnescapeDataString(pair[1].Replace('+', ' ')));
                if (form["username"].FirstOrDefault() == (string)data["login"]["username"] && form["password"].FirstOrDefault() == (string)data["login"]["password"])
                    response.SetCookie(new Cookie("session", session, "/"));
                else
                    response.StatusCode = 401;
            }
            else if (path == "/items")
            {
                string q = request.QueryString["q"] ?? "", category = request.QueryString["category"] ?? "";
                int page = int.TryParse(request.QueryString["page"], out int p) ? p : 1;
                var items = data["items"].Where(item => ((string)item["title"]).IndexOf(q, StringComparison.OrdinalIgnoreCase) >= 0
                    && (category == "" || (string)item["category"] == category));
                response.ContentType = "text/html";
                body = string.Concat(items.Skip((page - 1) * PageSize).Take(PageSize).Select(item =>
                    $"<a class=\"item\" href=\"http://{request.Url.Authority}/item/{item["id"]}\" data-user=\"{item["user"]}\">{WebUtility.HtmlEncode((string)item["title"])}</a>\n"));
            }
            else if (path.StartsWith("/api/users/"))
            {
                var user = data["users"].FirstOrDefault(u => (string)u["id"] == path.Substring("/api/users/".Length));
                if (request.Cookies["session"]?.Value != session)
                    response.StatusCode = 401;
                else if (user == null)
                    response.StatusCode = 404;
                else
                {
                    response.ContentType = "application/json";
                    body = new JObject { ["data"] = user }.ToString();
                }
            }
            else
                response.StatusCode = 404;
            var bytes = Encoding.UTF8.GetBytes(body);
            response.OutputStream.Write(bytes, 0, bytes.Length);
        }
    }
}
