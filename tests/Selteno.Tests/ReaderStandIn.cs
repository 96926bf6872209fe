using System;
using System.Diagnostics;
using System.IO;
using System.Threading;

namespace Selteno.Tests
{
    /// <summary>
    /// The card reader stand-in of stubs/reader, run for one test under the given port names
    /// (COM names are linked in the working directory, where the program opens them). The test
    /// process needs the serial-port shim preloaded (README's test command).
    /// </summary>
    public sealed class ReaderStandIn : IDisposable
    {
        public const string ProcessorId = "0A1B2C3D4E5F60718293";
        private readonly Process _process;
        private readonly string[] _links;

        public ReaderStandIn(params string[] links)
        {
            _links = links;
            var arguments = Path.Combine(TestEnv.RepoFolder, "stubs", "reader", "reader.py") + " --id " + ProcessorId;
            foreach (var link in links)
                arguments += " --link " + link;
            _process = Process.Start(new ProcessStartInfo("python3", "-u " + arguments)
            {
                UseShellExecute = false,
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
                WorkingDirectory = Environment.CurrentDirectory
            });
            _process.OutputDataReceived += (s, e) => { };
            _process.BeginOutputReadLine();
            var end = DateTime.Now.AddSeconds(5);
            while (!Array.TrueForAll(links, l => File.Exists(l)) && DateTime.Now < end)
                Thread.Sleep(50);
        }

        public string Port => _links[0];

        /// <summary>
        /// Presents a card, as a line typed on the stand-in's standard input.
        /// </summary>
        public void Present(string code)
        {
            _process.StandardInput.WriteLine(code);
            _process.StandardInput.Flush();
            Thread.Sleep(200);
        }

        public void Dispose()
        {
            if (!_process.HasExited)
            {
                Process.Start("kill", "-TERM " + _process.Id).WaitForExit();
                _process.WaitForExit(3000);
            }
            _process.Dispose();
        }
    }
}
