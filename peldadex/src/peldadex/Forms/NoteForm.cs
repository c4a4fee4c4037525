using System.Drawing;
using System.Windows.Forms;

namespace peldadex
{
    /// <summary>
    /// The note of the training; Station reads and clears txbNote.
    /// </summary>
    public class NoteForm : Form
    {
        public TextBox txbNote = new TextBox();

        public NoteForm()
        {
            Text = Program.GetLngString(LanguageForm.NOTE_LINE);
            Size = new Size(400, 250);
            ShowInTaskbar = false;
            txbNote.Multiline = true;
            txbNote.ScrollBars = ScrollBars.Vertical;
            txbNote.Dock = DockStyle.Fill;
            Controls.Add(txbNote);
            // Closed by the user it only hides: Station shows it again and keeps the note in txbNote.
            FormClosing += (s, e) => { if (e.CloseReason == CloseReason.UserClosing) { e.Cancel = true; Hide(); } };
        }
    }
}
