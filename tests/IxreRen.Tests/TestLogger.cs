using System;
using System.IO;
using System.Linq;

namespace IxreRen.Tests
{
    /// <summary>
    /// Plugs a logger of the stand-in (stubs/hidapi) in for a test: a fresh copy of one of its
    /// example files, with some key=value lines replaced, so each test starts from the file's state.
    /// </summary>
    public static class TestLogger
    {
        public static string Plug(string example, params string[] overrides)
        {
            Unplug();
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!Directory.Exists(Path.Combine(dir, "stubs", "hidapi")))
                dir = Path.GetDirectoryName(dir.TrimEnd(Path.DirectorySeparatorChar));
            var lines = File.ReadAllLines(Path.Combine(dir, "stubs", "hidapi", example)).ToList();
            foreach (string o in overrides)
            {
                string key = o.Substring(0, o.IndexOf('=') + 1);
                int i = lines.FindIndex(l => l.StartsWith(key));
                if (i >= 0) lines[i] = o; else lines.Add(o);
            }
            string path = Path.Combine(Path.GetTempPath(), "logger-" + Guid.NewGuid().ToString("N") + ".logger");
            File.WriteAllLines(path, lines);
            Environment.SetEnvironmentVariable("HIDAPI_STUB_LOGGER", path);
            return path;
        }

        public static void Unplug()
        {
            string path = Environment.GetEnvironmentVariable("HIDAPI_STUB_LOGGER");
            if (path != null && Path.GetFileName(path).StartsWith("logger-"))
                File.Delete(path);
            Environment.SetEnvironmentVariable("HIDAPI_STUB_LOGGER", null);
        }
    }
}
