using System;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using peldadex;

/// <summary>
/// Starts the program's main window once for the tests that go through MainForm and Station, as
/// Program.Main does (language file, config, new MainForm, Application.Run), on its own UI thread,
/// with the config, data folder and database in a temporary folder. Tests run UI work through Ui().
/// </summary>
static class ProgramFixture
{
    private static MainForm form;

    private static void Main() { }
    private static readonly object gate = new object();

    public static string Folder = TestDb.Folder;

    /// <summary>The admin centre's, pictures pop-up's, graphs' and leaderboard's bounds once the window was shown.</summary>
    public static System.Drawing.Rectangle[] OwnedFormsAtStart;

    public static MainForm Form
    {
        get { lock (gate) { if (form == null) Start(); return form; } }
    }

    public static Station Station
    {
        get { return Form.myStation; }
    }

    private static void Start()
    {
        TestDb.Use();
        // MainForm reads the entry assembly's version; under the test host there is none, so this
        // test assembly becomes the entry assembly by running its empty Main.
        if (Assembly.GetEntryAssembly() == null)
            AppDomain.CurrentDomain.ExecuteAssembly(typeof(ProgramFixture).Assembly.Location);
        Directory.SetCurrentDirectory(AppDomain.CurrentDomain.BaseDirectory);
        Config.cfgFile = Path.Combine(Folder, "quatalix.cfg");
        Config.C_DATA_STORE_PATH = Path.Combine(Folder, "store");
        Config.C_DATA_REPORTS_PATH = Path.Combine(Config.C_DATA_STORE_PATH, "Reports");
        Program.LoadLanguageFile();
        Config.languageIndex = 0;
        // The admin centre's and pictures pop-up's slots are set; the graphs' and leaderboard's are empty.
        Config.xPosFormAdminCenter = 30; Config.yPosFormAdminCenter = 40; Config.widthSizeFormAdminCenter = 700; Config.heightSizeFormAdminCenter = 500;
        Config.xPosPicturesForm = 60; Config.yPosPicturesForm = 50; Config.widthSizePicturesForm = 400; Config.heightSizePicturesForm = 300;
        Config.xPosFormGraphs = Config.yPosFormGraphs = Config.widthSizeFormGraphs = Config.heightSizeFormGraphs = -1;
        Config.xPosFormCompetition = Config.yPosFormCompetition = Config.widthSizeFormCompetition = Config.heightSizeFormCompetition = -1;
        Program.SaveConfig();

        Exception error = null;
        var shown = new ManualResetEvent(false);
        var ui = new Thread(() =>
        {
            try
            {
                var f = new MainForm();
                f.Shown += (s, e) =>
                {
                    OwnedFormsAtStart = new[] { f.adminCenterForm.Bounds, f.picturesForm.Bounds, f.graphsForm.Bounds, f.competitionForm.Bounds };
                    form = f; shown.Set();
                };
                Application.Run(f);
            }
            catch (Exception e) { error = e; shown.Set(); }
        });
        ui.SetApartmentState(ApartmentState.STA);
        ui.IsBackground = true;
        ui.Start();
        shown.WaitOne(60000);
        if (form == null) throw new InvalidOperationException("The main window did not start", error);
    }

    public static void Ui(Action action)
    {
        Form.Invoke(action);
    }

    public static T Ui<T>(Func<T> func)
    {
        return (T)Form.Invoke(func);
    }

    /// <summary>Waits, letting the UI thread work, until the condition (checked on the UI thread) holds.</summary>
    public static bool WaitUntil(Func<bool> condition, int timeoutMs = 15000)
    {
        DateTime end = DateTime.Now.AddMilliseconds(timeoutMs);
        while (DateTime.Now < end)
        {
            if (Ui(condition)) return true;
            Thread.Sleep(50);
        }
        return false;
    }
}
