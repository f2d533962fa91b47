using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading.Tasks;
using chart.Help;
using Newtonsoft.Json;

namespace chart.Services
{
    /// <summary>
    /// Calls the company's REST server. Paths such as "api/Landing/..." are relative to
    /// Settings.WebServiceUrl, read at each call, so a changed address takes effect at once.
    /// Answers are JSON; a status other than success throws.
    /// </summary>
    public class GenericRestClient<T>
    {
        public Task<List<T>> GetAsync(string url)
        {
            return GetdataAsync<List<T>>(url, null);
        }

        /// <summary>
        /// The user name and password go with the request as HTTP basic authentication.
        /// </summary>
        public Task<List<T>> GetAsync(string username, string password, string url)
        {
            var credentials = Convert.ToBase64String(Encoding.UTF8.GetBytes(username + ":" + password));
            return GetdataAsync<List<T>>(url, new AuthenticationHeaderValue("Basic", credentials));
        }

        /// <summary>
        /// For an answer that is a single value rather than a list.
        /// </summary>
        public Task<T> GetdataAsync(string url)
        {
            return GetdataAsync<T>(url, null);
        }

        /// <summary>
        /// Posts the item as JSON; true when the server answers with success.
        /// </summary>
        public async Task<bool> PostAsync(T item, string url)
        {
            using (var client = CreateClient())
            using (var content = new StringContent(JsonConvert.SerializeObject(item), Encoding.UTF8, "application/json"))
            {
                var response = await client.PostAsync(url, content);
                return response.IsSuccessStatusCode;
            }
        }

        private async Task<TResult> GetdataAsync<TResult>(string url, AuthenticationHeaderValue authorization)
        {
            using (var client = CreateClient())
            {
                client.DefaultRequestHeaders.Authorization = authorization;
                var response = await client.GetAsync(url);
                response.EnsureSuccessStatusCode();
                return JsonConvert.DeserializeObject<TResult>(await response.Content.ReadAsStringAsync());
            }
        }

        private static HttpClient CreateClient()
        {
            return new HttpClient { BaseAddress = new Uri(Settings.WebServiceUrl) };
        }
    }
}
