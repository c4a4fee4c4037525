using System;
using System.IO;
using Repository.Helpers;
using Xunit;

// The tests share one database file setting and WinForms state: run them one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class TestDb
{
    // A new folder for each run; Db builds its session factory once per run, so every test class names the same file.
    public static readonly string Folder = Path.Combine(Path.GetTempPath(), "peldadex-tests", Guid.NewGuid().ToString("N"));

    public static void Use()
    {
        Directory.CreateDirectory(Folder);
        Db.FilePath = Path.Combine(Folder, "tests.db");
    }
}
