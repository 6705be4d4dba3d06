using System;
using System.Net.Http;
using System.Text;
using System.Text.Json;

namespace MvcApplication2.Tests
{
    // Speaks to the running site (./run.sh) over HTTP, as the phone does.
    static class Site
    {
        /// <summary>
        /// The site must already be listening on this address before any test runs.
        /// </summary>
        static readonly HttpClient http = new HttpClient { BaseAddress = new Uri("http://localhost:8080/") };

        public static string Get(string path)
        {
            var response = http.GetAsync(path).Result;
            // Any status outside 2xx throws HttpRequestException, which the tests use to spot
            // rejected posts.
            response.EnsureSuccessStatusCode();
            return response.Content.ReadAsStringAsync().Result;
        }

        public static string Post(string path, object body)
        {
            var content = new StringContent(JsonSerializer.Serialize(body), Encoding.UTF8, "application/json");
            var response = http.PostAsync(path, content).Result;
            response.EnsureSuccessStatusCode();
            return response.Content.ReadAsStringAsync().Result;
        }

        public static JsonElement GetJson(string path)
        {
            return JsonDocument.Parse(Get(path)).RootElement;
        }

        public static string NewName()
        {
            // 32 hex digits with no dashes, so user names never repeat across runs.
            return Guid.NewGuid().ToString("N");
        }

        public static int SignUp(string userName)
        {
            // The signup reply body is the new user's id as plain text.
            return int.Parse(Post("Device/signup", new { userName, password = "pw" }));
        }
    }
}
