/*
 * Fetches three text values, each from a fixed path under a base address that the PASTEBIN_URL
 * environment variable can override, and trims the result. The two async methods share one helper
 * that throws on a non-success status, while GetVersion downloads synchronously.
 */
using System;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;

namespace DriverUpdater
{
    public class Updater
    {
        /// <summary>
        /// Read on every access, so a changed environment variable applies to the next request.
        /// </summary>
        private static string Pastebin => Environment.GetEnvironmentVariable("PASTEBIN_URL") ?? "https://pastebin.com";
        private static string ChromeDriverVersionUrl => Pastebin + "/raw/QRkWF6Nu";
        private static string DriverVersionUrl => Pastebin + "/raw/4Nma62hQ";
        private static string VersionUrl => Pastebin + "/raw/Bp9WaxPq";

        public async Task<string> GetLatestChromeDriverVersion()
        {
            return await FetchDataFromUrl(ChromeDriverVersionUrl);
        }

        public async Task<string> DownloadDriverVersion()
        {
            return await FetchDataFromUrl(DriverVersionUrl);
        }

        public string GetVersion()
        {
            using (var client = new WebClient())
            {
                // This call blocks, and an error status surfaces as WebClient's WebException
                // rather than HttpRequestException.
                return client.DownloadString(VersionUrl).Trim();
            }
        }

        private async Task<string> FetchDataFromUrl(string url)
        {
            // A new client is created and disposed for each call.
            using (var client = new HttpClient())
            {
                var response = await client.GetAsync(url);
                if (response.IsSuccessStatusCode)
                {
                    return (await response.Content.ReadAsStringAsync()).Trim();
                }
                else
                {
                    // Network failures from GetAsync propagate unchanged; only non-2xx responses
                    // reach this branch.
                    throw new HttpRequestException($"Error fetching data from {url}: {response.ReasonPhrase}");
                }
            }
        }
    }
}
