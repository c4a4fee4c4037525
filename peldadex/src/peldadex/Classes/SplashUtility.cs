/*
 * Show starts a background STA thread that creates T and runs it as a modal dialog. It blocks the
 * caller until the splash raises Shown. Close sends the form's Close to that thread and clears the
 * shared splash field.
 */
using System.Threading;
using System.Windows.Forms;

namespace peldadex.Classes
{
    /// <summary>
    /// Shows the start-up splash T on its own thread until Close is called.
    /// </summary>
    public static class SplashUtility<T> where T : Form, ISplashForm, new()
    {
        private static T splash;

        public static void Show()
        {
            ManualResetEvent shown = new ManualResetEvent(false);
            Thread thread = new Thread(() =>
            {
                splash = new T();
                splash.Shown += (s, e) => shown.Set();
                splash.ShowDialog(null);
            });
            thread.IsBackground = true;
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            // Returns only after Shown, so splash is already assigned when the caller goes on and
            // may call Close.
            shown.WaitOne();
        }

        public static void Close()
        {
            if (splash != null)
            {
                // BeginInvoke runs Close on the splash thread that owns the form. Closing it ends
                // ShowDialog, and with it the thread.
                splash.BeginInvoke(new MethodInvoker(splash.Close));
                splash = null;
            }
        }
    }
}
