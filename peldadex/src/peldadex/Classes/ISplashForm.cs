/*
 * Splash window contract: modal display, progress and topmost updates, asynchronous invoke and
 * closing.
 */
using System;
using System.Windows.Forms;

namespace peldadex.Classes
{
    public interface ISplashForm
    {
        IAsyncResult BeginInvoke(Delegate method);
        DialogResult ShowDialog(IWin32Window owner);
        void Close();
        void SetProgress(int i_value);
        void SetTopMost(Boolean i_value);
    }
}
