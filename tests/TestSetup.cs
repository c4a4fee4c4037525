using System.IO;
using Repository.Helpers;
using Xunit;

// The tests share one database file setting and WinForms state: run them one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class TestDb
{
    // Db builds its session factory once per run, so every test class names the same file.
    public static void Use()
    {
        Db.FilePath = Path.Combine(Path.GetTempPath(), "peldadex-tests.db");
    }
}
