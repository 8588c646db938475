/*
 * Prints the three version strings an Updater reports, awaiting both asynchronous lookups in order
 * before the synchronous GetVersion call.
 */
using System;
using System.Threading.Tasks;

namespace DriverUpdater
{
    public static class Program
    {
        public static async Task Main()
        {
            var updater = new Updater();
            Console.WriteLine($"ChromeDriver: {await updater.GetLatestChromeDriverVersion()}");
            Console.WriteLine($"Driver: {await updater.DownloadDriverVersion()}");
            Console.WriteLine($"Version: {updater.GetVersion()}");
        }
    }
}
