/*
 * Checks Updater against fixed expected versions, then redirects the PASTEBIN_URL environment
 * variable to a missing path and expects both lookups to fail.
 */
using System;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using Xunit;

namespace DriverUpdater.Tests
{
    public class UpdaterTests
    {
        [Fact]
        public async Task ReadsTheThreeTrimmedVersions()
        {
            var updater = new Updater();
            Assert.Equal("131.0.6778.85", await updater.GetLatestChromeDriverVersion());
            Assert.Equal("130.0.6723.116", await updater.DownloadDriverVersion());
            Assert.Equal("1.2.0", updater.GetVersion());
        }

        [Fact]
        public async Task MissingPasteThrows()
        {
            var pastebin = Environment.GetEnvironmentVariable("PASTEBIN_URL");
            // Appending keeps the current base URL, and an unset variable concatenates as empty,
            // leaving just "/missing".
            Environment.SetEnvironmentVariable("PASTEBIN_URL", pastebin + "/missing");
            try
            {
                var updater = new Updater();
                var error = await Assert.ThrowsAsync<HttpRequestException>(updater.DownloadDriverVersion);
                Assert.StartsWith("Error fetching data from", error.Message);
                Assert.Throws<WebException>(() => updater.GetVersion());
            }
            finally
            {
                // Runs even when an assertion throws, so other tests in the same process see the
                // original URL again.
                Environment.SetEnvironmentVariable("PASTEBIN_URL", pastebin);
            }
        }
    }
}
