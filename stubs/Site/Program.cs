/*
 * Stand-in for the vendor directory web site: an HttpListener on a loopback URL serving the
 * vendors in vendors.json beside it. POST /api/login gives a session cookie, GET /api/vendors
 * lists five a page, GET /api/vendors/{id} gives one vendor, its phone only with a valid cookie.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Web;
using Newtonsoft.Json.Linq;

namespace Site
{
    /// <summary>
    /// Serves vendor data over HTTP. Serve reads vendors.json once, starts the listener and passes
    /// each request to Answer from a background thread, one at a time. Answer gets the parsed data
    /// and an in-memory set of session ids: login adds to that set, and the vendor detail checks
    /// it. If Answer throws, the exception is printed and the loop goes on to the next request.
    /// </summary>
    public static class Program
    {
        public static void Main(string[] args)
        {
            string url = args.Length > 0 ? args[0] : "http://127.0.0.1:5080/";
            Serve(url);
            Console.WriteLine("Site stand-in serving on " + url);
            Thread.Sleep(Timeout.Infinite);
        }

        public static HttpListener Serve(string url)
        {
            var data = JObject.Parse(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "vendors.json")));
            var sessions = new HashSet<string>();
            var listener = new HttpListener();
            listener.Prefixes.Add(url);
            listener.Start();
            new Thread(() =>
            {
                while (listener.IsListening)
                {
                    var context = listener.GetContext();
                    try { Answer(context, url, data, sessions); }
                    catch (Exception ex) { Console.WriteLine(ex); }
                }
            }) { IsBackground = true }.Start();
            return listener;
        }

        static void Answer(HttpListenerContext context, string url, JObject data, HashSet<string> sessions)
        {
            var request = context.Request;
            var response = context.Response;
            var vendors = data["vendors"].Children<JObject>();
            string path = request.Url.AbsolutePath.TrimEnd('/');
            JToken body = null;
            if (request.HttpMethod == "POST" && path == "/api/login")
            {
                var form = HttpUtility.ParseQueryString(new StreamReader(request.InputStream).ReadToEnd());
                if (data["users"].Any(u => (string)u["username"] == form["username"] && (string)u["password"] == form["password"]))
                {
                    string id = Guid.NewGuid().ToString("N");
                    sessions.Add(id);
                    response.SetCookie(new Cookie("sid", id, "/"));
                    body = new JObject { ["username"] = form["username"] };
                }
                else response.StatusCode = 401;
            }
            else if (path == "/api/vendors")
            {
                string q = request.QueryString["q"] ?? "", category = request.QueryString["category"] ?? "";
                int.TryParse(request.QueryString["page"], out int page);
                page = Math.Max(page, 1);
                var found = vendors.Where(v => ((string)v["name"]).IndexOf(q, StringComparison.OrdinalIgnoreCase) >= 0
                    && (category == "" || string.Equals((string)v["category"], category, StringComparison.OrdinalIgnoreCase))).ToList();
                body = new JObject
                {
                    ["items"] = new JArray(found.Skip((page - 1) * 5).Take(5).Select(v => new JObject { ["Id"] = v["id"], ["Url"] = url + "vendors/" + v["id"] })),
                    ["hasNext"] = found.Count > page * 5,
                };
            }
            else if (path.StartsWith("/api/vendors/") && vendors.FirstOrDefault(v => "/api/vendors/" + v["id"] == path) is JObject v)
            {
                var a = (JArray)v["address"];
                var cookie = request.Cookies["sid"];
                body = new JObject
                {
                    ["id"] = v["id"], ["name"] = v["name"], ["category"] = v["category"], ["website"] = v["website"],
                    ["phone"] = cookie != null && sessions.Contains(cookie.Value) ? v["phone"] : "",
                    ["showroomAddress"] = new JObject
                    {
                        ["Pincode"] = a[5], ["addressLine1"] = a[0], ["addressLine2"] = a[1], ["locality"] = a[2],
                        ["city"] = a[3], ["state"] = a[4], ["latitude"] = a[6], ["longitude"] = a[7],
                    },
                    ["userImages"] = v["image"] == null ? new JArray()
                        : new JArray(new JObject { ["external_id"] = "img-" + v["id"], ["height"] = 400, ["id"] = (long)v["id"] * 10, ["url"] = v["image"] }),
                };
            }
            else response.StatusCode = 404;
            byte[] bytes = Encoding.UTF8.GetBytes(body?.ToString() ?? "");
            response.ContentType = "application/json";
            response.OutputStream.Write(bytes, 0, bytes.Length);
            response.Close();
        }
    }
}
