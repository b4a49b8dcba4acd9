/*
 * Checks an account's login against the web service. The constructor only stores the account ID,
 * user name and password. Login posts them as one JSON object to api/login under the configured
 * base URL, and any success status counts as a valid login.
 */
using System;
using System.Net.Http;
using System.Text;
using Act4CASL.Shared.Config;
using Newtonsoft.Json;

namespace MailManager4Act.API
{
    /// <summary>
    /// Logs in to the Optin web service with an account's optin user.
    /// </summary>
    public class WebApiHelper
    {
        private readonly string accountId;
        private readonly string username;
        private readonly string password;

        public WebApiHelper(string accountId, string username, string password)
        {
            this.accountId = accountId;
            this.username = username;
            this.password = password;
        }

        public bool Login()
        {
            // When the WebServiceBaseURL setting is missing, new Uri throws before any request is
            // made.
            using (var client = new HttpClient { BaseAddress = new Uri(WebServiceConstants.BaseURL) })
            {
                var body = JsonConvert.SerializeObject(new { AccountID = accountId, Username = username, Password = password });
                // Result blocks the calling thread until the reply arrives. A failed connection
                // throws an AggregateException instead of returning false.
                using (var response = client.PostAsync("api/login", new StringContent(body, Encoding.UTF8, "application/json")).Result)
                {
                    return response.IsSuccessStatusCode;
                }
            }
        }
    }
}
