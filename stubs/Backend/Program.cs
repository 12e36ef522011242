// Backend replacement: stands in for the school's web API (see BackendServer). This is the entry point
// for running it alone: dotnet run --project stubs/Backend -- --urls http://127.0.0.1:5080 [--data DIR]
using System;
using Microsoft.Extensions.Hosting;

namespace Almetec.Backend
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            string url = "http://127.0.0.1:5080";
            string dataDir = null;
            for (int i = 0; i < args.Length; i++)
            {
                string a = args[i];
                if (a.StartsWith("--urls=", StringComparison.Ordinal)) url = a.Substring(7);
                else if (a == "--urls" && i + 1 < args.Length) url = args[++i];
                else if (a.StartsWith("--data=", StringComparison.Ordinal)) dataDir = a.Substring(7);
                else if (a == "--data" && i + 1 < args.Length) dataDir = args[++i];
            }

            var app = BackendServer.Start(url, dataDir);
            Console.WriteLine("Backend replacement listening on " + url + " (Ctrl+C to stop)");
            app.WaitForShutdown();
        }
    }
}
