// Stand-in for the maker's Optin web service and for BriteVerify's address check, which cannot be had here.
// An HttpListener on localhost answers from a JSON data file (read again for each request):
//   GET  api/account/{session}/{accountId}         200 with the account, 404 when unknown
//   POST api/login {AccountID, Username, Password}  200, or 401 for a wrong login
//   GET  waitinglist/{accountId}                    {"RecordIDs":[the contacts that answered]}
//   GET  waitinglist/{accountId}/{id}               {"guid","Accepted","DateSubmitted"}, 404 when none
//   GET  emails.json?address=..&apikey=..           the address check, or "Error: ..." for an unknown key
// Usage: WebServices.exe PORT DATAFILE
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace WebServices
{
    public class Answer
    {
        public Guid guid { get; set; }
        public bool Accepted { get; set; }
        public DateTime DateSubmitted { get; set; }
    }

    public class Account
    {
        public string AccountID { get; set; }
        public string Name { get; set; }
        public string Username { get; set; }
        public string Password { get; set; }
        public List<Answer> Answers { get; set; } = new List<Answer>();
    }

    public class Data
    {
        public List<Account> Accounts { get; set; } = new List<Account>();
        public List<string> BriteVerifyKeys { get; set; } = new List<string>();
    }

    public static class Server
    {
        private static readonly string[] RoleNames = { "admin", "info", "sales", "support", "webmaster", "postmaster", "noreply", "contact", "office" };

        public static void Main(string[] args)
        {
            var listener = Start(int.Parse(args[0]), args[1]);
            Console.WriteLine("Listening on " + listener.Prefixes.First());
            Thread.Sleep(Timeout.Infinite);
        }

        /// <summary>Starts answering on http://localhost:PORT/ from the data file.</summary>
        public static HttpListener Start(int port, string dataFile)
        {
            var listener = new HttpListener();
            listener.Prefixes.Add("http://localhost:" + port + "/");
            listener.Start();
            new Thread(() =>
            {
                while (listener.IsListening)
                {
                    HttpListenerContext context;
                    try
                    {
                        context = listener.GetContext();
                    }
                    catch (Exception)
                    {
                        return;
                    }
                    Handle(context, dataFile);
                }
            }) { IsBackground = true }.Start();
            return listener;
        }

        private static void Handle(HttpListenerContext context, string dataFile)
        {
            var status = 200;
            string body;
            try
            {
                var data = JsonConvert.DeserializeObject<Data>(File.ReadAllText(dataFile));
                body = Answer(context.Request, data, ref status);
            }
            catch (Exception e)
            {
                status = 500;
                body = "Error: " + e.Message;
            }
            var bytes = Encoding.UTF8.GetBytes(body ?? "");
            context.Response.StatusCode = status;
            context.Response.ContentType = body != null && body.StartsWith("{") ? "application/json" : "text/plain";
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
        }

        private static string Answer(HttpListenerRequest request, Data data, ref int status)
        {
            var parts = request.Url.AbsolutePath.Trim('/').Split('/').Select(Uri.UnescapeDataString).ToArray();
            Account Find(string id) => data.Accounts.FirstOrDefault(a => string.Equals(a.AccountID, id, StringComparison.OrdinalIgnoreCase));

            if (parts.Length == 4 && parts[0] == "api" && parts[1] == "account")
            {
                var account = Find(parts[3]);
                status = account == null ? 404 : 200;
                return account == null ? "Unknown account" : JsonConvert.SerializeObject(new { account.AccountID, account.Name });
            }
            if (parts.Length == 2 && parts[0] == "api" && parts[1] == "login" && request.HttpMethod == "POST")
            {
                var login = JObject.Parse(new StreamReader(request.InputStream).ReadToEnd());
                var account = Find((string)login["AccountID"]);
                var ok = account != null && (string)login["Username"] == account.Username && (string)login["Password"] == account.Password;
                status = ok ? 200 : 401;
                return ok ? "{\"Success\":true}" : "Login refused";
            }
            if (parts.Length >= 2 && parts.Length <= 3 && parts[0] == "waitinglist")
            {
                var account = Find(parts[1]);
                if (account == null)
                {
                    status = 404;
                    return "Unknown account";
                }
                if (parts.Length == 2)
                    return JsonConvert.SerializeObject(new { RecordIDs = account.Answers.Select(a => a.guid) });
                var answer = account.Answers.FirstOrDefault(a => a.guid.ToString() == parts[2].ToLowerInvariant());
                status = answer == null ? 404 : 200;
                return answer == null ? "No answer" : JsonConvert.SerializeObject(answer);
            }
            if (parts.Length == 1 && parts[0] == "emails.json")
            {
                if (!data.BriteVerifyKeys.Contains(request.QueryString["apikey"] ?? ""))
                    return "Error: Unknown API key";
                return CheckAddress(request.QueryString["address"] ?? "");
            }
            status = 404;
            return "Not found";
        }

        /// <summary>BriteVerify's answer, computed from the address.</summary>
        private static string CheckAddress(string address)
        {
            var valid = Regex.IsMatch(address, @"^[^@\s]+@[^@\s]+\.[^@\s]+$");
            var at = address.IndexOf('@');
            var account = at < 0 ? address : address.Substring(0, at);
            return JsonConvert.SerializeObject(new
            {
                address,
                account,
                domain = at < 0 ? "" : address.Substring(at + 1),
                status = valid ? "valid" : "invalid",
                connected = (string)null,
                disposable = false,
                role_address = RoleNames.Contains(account.ToLowerInvariant()),
                duration = 0.01
            });
        }
    }
}
