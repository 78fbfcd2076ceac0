using System;
using System.IO;
using System.Runtime.InteropServices;

// Points the program's log and database at a fresh temporary folder for each test class.
internal static class TestSupport
{
    internal static string NewTempDir()
    {
        string dir = Path.Combine(Path.GetTempPath(), "elderix-tests-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(dir);
        return dir;
    }

    internal static unsafe string UseFreshDatabase()
    {
        string dir = NewTempDir();
        Logging.Open(Path.Combine(dir, "test.log"), 5);
        Module1.elderixDBPath = (sbyte*) Marshal.StringToHGlobalAnsi(Path.Combine(dir, "elderix.sqlite3"));
        return dir;
    }
}
