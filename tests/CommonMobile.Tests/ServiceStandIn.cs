/*
 * Starts the stub service as a child dotnet process, waits until it answers, and exposes its
 * address both as Url and through the MESO_SERVICE_URL environment variable, so code under test
 * reaches it without extra configuration. Built locates compiled outputs from the test's own build
 * folder, Get reads JSON arrays from the running service, and Dispose stops the process tree.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Threading;
using Newtonsoft.Json.Linq;
using Xunit;

namespace CommonMobile.Tests
{
    /// <summary>
    /// Runs the service stand-in on a free port of 127.0.0.1 and points MESO_SERVICE_URL at it.
    /// </summary>
    public sealed class ServiceStandIn : IDisposable
    {
        private readonly Process _process;
        private readonly HttpClient _client = new HttpClient();

        public ServiceStandIn()
        {
            // Binding port 0 lets the OS pick a free port; the listener is stopped at once so the
            // service can bind that port itself.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            Url = $"http://127.0.0.1:{((IPEndPoint) listener.LocalEndpoint).Port}";
            listener.Stop();

            _process = Process.Start(new ProcessStartInfo("dotnet", $"\"{Built("stubs/MesoService", "MesoService.dll")}\" --urls {Url}")
            {
                UseShellExecute = false, RedirectStandardOutput = true
            });
            // Reading output asynchronously keeps the redirected stdout pipe drained, so the child
            // does not block on a full buffer.
            _process.BeginOutputReadLine();
            Environment.SetEnvironmentVariable("MESO_SERVICE_URL", Url);

            // Polls /api/push up to 100 times, 200 ms apart (about 20 seconds), and returns as
            // soon as one request succeeds; failed requests surface from Wait as
            // AggregateException.
            for (var tries = 0; tries < 100; tries++)
            {
                try { _client.GetStringAsync(Url + "/api/push").Wait(); return; }
                catch (AggregateException) { Thread.Sleep(200); }
            }
            throw new InvalidOperationException("The service stand-in did not start");
        }

        public string Url { get; }

        /// <summary>The path of a file that a project of the solution built.</summary>
        public static string Built(string project, string file)
        {
            var directory = new DirectoryInfo(AppContext.BaseDirectory);
            // With a base directory such as .../bin/Debug/net10.0/, the parent's name is Debug;
            // the loop then climbs to the folder holding the solution file.
            var configuration = directory.Parent.Name;
            while (!File.Exists(Path.Combine(directory.FullName, "CommonMobile.slnx")))
                directory = directory.Parent;
            return Path.Combine(directory.FullName, project, "bin", configuration, "net10.0", file);
        }

        public JArray Get(string path) => JArray.Parse(_client.GetStringAsync(Url + path).Result);

        public void Dispose()
        {
            // Kill(true) also ends child processes of the service, and waiting ensures the process
            // is gone when Dispose returns.
            _process.Kill(true);
            _process.WaitForExit();
        }
    }

    /// <summary>
    /// xUnit creates one ServiceStandIn for all test classes marked with this collection and
    /// disposes it after the last of them.
    /// </summary>
    [CollectionDefinition(Name)]
    public class AppCollection : ICollectionFixture<ServiceStandIn>
    {
        /// <summary>Tests that share the app's container and the service stand-in.</summary>
        public const string Name = "App";
    }
}
