using JaltaDex;
using System;
using System.Globalization;
using System.IO;
using System.Threading;
using Xunit;

// Loads share one unzip folder and the forms share the designer's statics: run one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace BralaFen.Tests
{
    /// <summary>
    /// A fresh copy of example/data in a temporary folder, and the ParameterClass the example host builds for it.
    /// </summary>
    public sealed class Sample : IDisposable
    {
        public static readonly string DataDir = FindDataDir();

        public string Dir { get; }
        public string Report => Path.Combine(Dir, "sample.cxrp");
        public ParameterClass Parameters { get; }

        public Sample()
        {
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
            Dir = Path.Combine(Path.GetTempPath(), "bralafen-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Dir);
            foreach (var file in Directory.GetFiles(DataDir))
                File.Copy(file, Path.Combine(Dir, Path.GetFileName(file)));
            Parameters = new ParameterClass
            {
                BasePath = Dir,
                BaseZyPath = Dir,
                ReportDataPath = Path.Combine(Dir, "report.db"),
            };
        }

        public string PathOf(string name) => Path.Combine(Dir, name);

        public void Dispose()
        {
            try { Directory.Delete(Dir, true); } catch (IOException) { }
        }

        private static string FindDataDir()
        {
            var dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            while (dir != null && !Directory.Exists(Path.Combine(dir.FullName, "example", "data")))
                dir = dir.Parent;
            return Path.Combine(dir.FullName, "example", "data");
        }
    }
}
