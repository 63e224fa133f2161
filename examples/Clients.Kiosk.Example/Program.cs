/*
 * Command-line example that asks the kiosk client for a code and prints it with exit code 0, or
 * prints the status, error code and detail with exit code 1.
 */
using System;
using Clients.Kiosk.Clients;
using Serilog;

namespace Clients.Kiosk.Example
{
    public class Program
    {
        public static int Main(string[] args)
        {
            var logger = new LoggerConfiguration().WriteTo.Console().CreateLogger();
            // A third argument, when given, replaces the default release type "dev".
            var client = new KioskClient(logger, args.Length > 2 ? args[2] : "dev");
            var response = client.CreateCode(args[0], args[1]);

            if (response.Data?.Code != null)
            {
                Console.WriteLine($"Code: {response.Data.Code}");
                return 0;
            }

            Console.WriteLine(
                $"Error: {(int)response.StatusCode} {response.Data?.ErrorCode} {response.Data?.Detail ?? response.ErrorMessage}");
            return 1;
        }
    }
}
