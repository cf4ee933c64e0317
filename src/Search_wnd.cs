/*
 * Searches a text handed to the constructor for a term, forward or backward and with or without
 * case, or jumps to a typed 1-based position, and passes each found index and length to the owning
 * form's SearchPosition. nPosAbsolut holds the index where the next search starts and nPos the
 * last hit; the search, direction and jump handlers all read and move them, and editing the term
 * resets them. Typing a term disables position entry and typing a position disables the term box,
 * so only one mode is active at a time. ParentForm must be set before any handler that calls
 * SearchPosition runs.
 */
using System;
using System.Windows.Forms;

namespace LanveRia
{
    public partial class Search_wnd : Form
    {
        /// <summary>
        /// The searched text; its length bounds every search start and every jump position.
        /// </summary>
        public string cText { get; set; }
        public Main_wnd ParentForm { get; set; }
        /// <summary>
        /// Line break strings that PshGo_Click skips when a jump lands on one.
        /// </summary>
        private string CRLF = Environment.NewLine;
        private string CR = "\r";
        private string LF = "\n";
        /// <summary>
        /// Zero-based start of the next search: after a forward hit it is just past the hit, after
        /// a backward hit just before it, and -1 after a backward hit at index 0.
        /// </summary>
        private int nPosAbsolut = 0;
        /// <summary>
        /// Zero-based index of the last hit, -1 when the last search found nothing.
        /// </summary>
        private int nPos = -1;
        public Search_wnd(string cString)
        {
            InitializeComponent();
            cText = cString;
            // The highest allowed position is one past the last character, e.g. a 20-character
            // text shows 21.
            Sle3.Text = (cText.Length + 1).ToString();           
        }
        private void Search_wnd_Shown(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Each click searches once from nPosAbsolut and then moves it past the hit, so repeated
        /// clicks step through all occurrences; a miss resets the start so the next click begins
        /// again.
        /// </summary>
        private void PshSearch_Click(object sender, EventArgs e)
        {
            if (chk1.Checked)
            {
                // A hit at index 0 leaves no text before it.
                if (nPosAbsolut < 0)
                {
                    nPos = -1;
                }
                else if (chk2.Checked)
                {
                    nPos = cText.LastIndexOf(Sle1.Text, nPosAbsolut);
                }
                else
                {
                    // Without case matching, the text and the term are both upper-cased before
                    // searching.
                    nPos = cText.ToUpper().LastIndexOf(Sle1.Text.ToUpper(), nPosAbsolut);
                }
            }
            else
            {
                if (chk2.Checked)
                {
                    nPos = cText.IndexOf(Sle1.Text, nPosAbsolut);
                }
                else
                {
                    nPos = cText.ToUpper().IndexOf(Sle1.Text.ToUpper(), nPosAbsolut);
                }
            }
            if (nPos > -1)
            {
                Txt21.Text = (nPos + 1).ToString();
                if (chk1.Checked)
                {
                    // Backward search moves the next start just before the hit, e.g. a term found
                    // at index 10 gives 9, so a term ending at index 9 is found next.
                    nPosAbsolut = nPos - 1;
                }
                else
                {
                    // Forward search resumes after the whole hit, e.g. a 4-character hit at index
                    // 10 gives 14, so overlapping hits are not reported.
                    nPosAbsolut = nPos + Sle1.Text.Length;
                }
                Txt22.Text = (nPosAbsolut + 1).ToString();
                PshSearch.Text = "Weitersuchen";
                // Processes pending messages so the updated boxes and button caption paint before
                // the main form shows the hit.
                Application.DoEvents();
                ParentForm.SearchPosition(nPos, Sle1.Text.Length);
            }
            else
            {
                // A start past the text beginning (backward: before the text end) means an earlier
                // hit existed. The next search starts again at the text beginning (backward: end).
                MessageBox.Show((chk1.Checked ? nPosAbsolut < cText.Length : nPosAbsolut > 0) ? "Kein weiteres Vorkommen des Suchbegriffs" : "Suchbegriff nicht gefunden","Begriff suchen");
                nPos = 0;
                nPosAbsolut = chk1.Checked ? cText.Length : 0;
                PshSearch.Text = "Suchen";
                Txt21.Text = "";
                Sle1.Focus(); 
            }
        }

        private void PshCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// Any change of the term discards a running search. Unchecking chk1 fires
        /// chk1_CheckedChanged, which leaves the already zeroed start at 0.
        /// </summary>
        private void Sle1_TextChanged(object sender, EventArgs e)
        {
            if (nPosAbsolut != 0)
            {
                nPosAbsolut = 0;
                PshSearch.Text = "Suchen";
                Txt21.Text = "";
                Txt22.Text = "";
                chk1.Checked = false;
                ParentForm.SearchPosition(0, 0);
            }
            if (Sle1.Text.Length > 0)
            {
                PshSearch.Enabled = true;
                Sle2.Enabled = false;
                PshGo.Enabled = false;
            }
            else
            {
                PshSearch.Enabled = false;
                Sle2.Enabled = true;
            }
        }

        /// <summary>
        /// Enter starts the search; marking it handled keeps the character out of the box.
        /// </summary>
        private void Sle1_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                e.Handled = true;
                PshSearch.Focus();
                PshSearch.PerformClick();
            }
        }

        /// <summary>
        /// Setting Sle2.Text again raises this event once more, but the new value is already in
        /// range, so that pass changes nothing.
        /// </summary>
        private void Sle2_TextChanged(object sender, EventArgs e)
        {
            if (Sle2.Text.Length > 0)
            {
                PshSearch.Enabled = false;
                Sle1.Enabled = false;
                PshGo.Enabled = true;
                // Int64 because ten digits can exceed the int range. Values are clamped to
                // 1..length+1; pasted text that is no such number counts as below 1.
                if (!Int64.TryParse(Sle2.Text, out long nWert) || nWert < 1)
                {
                    Sle2.Text = "1";
                }
                if (nWert > cText.Length + 1)
                {
                    Sle2.Text = (cText.Length + 1).ToString();
                }
            }
            else
            {
                Sle1.Enabled = true;
                PshGo.Enabled = false;
                Txt21.Text = "";
                Txt22.Text = "";
            }
        }

        private void Sle2_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only digits and control keys such as Backspace get through.
            if (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar)) e.Handled = true;
            if (e.KeyChar == (char)Keys.Enter)
            {
                e.Handled = true;
                PshGo.Focus();
                PshGo.PerformClick();
            }
        }

        private void chk1_CheckedChanged(object sender, EventArgs e)
        {
            if (chk1.Checked)
            {
                // Switching to backward turns the start into a backward one: an unused start
                // becomes the text end, and after a forward hit it moves back by the term length,
                // e.g. 14 with a 4-character term becomes 10.
                if (nPosAbsolut == 0)
                {
                    nPosAbsolut = cText.Length;
                }
                else
                {
                    if (nPosAbsolut >= Sle1.Text.Length)
                    {
                        nPosAbsolut -= Sle1.Text.Length;
                    }
                }
            }
            else
            {
                // Undoes the shift made when backward was chosen. A start at the text end means
                // nothing was found yet, so it goes back to 0; -1 follows a hit at index 0.
                if (nPosAbsolut == cText.Length)
                {
                    nPosAbsolut = 0;
                }
                else
                {
                    if (nPosAbsolut != 0)
                    {
                        nPosAbsolut += Sle1.Text.Length;
                    }
                }
            }
            Txt21.Text = (nPos + 1).ToString();
            Txt22.Text = (nPosAbsolut + 1).ToString();
            // Marks one character at the new start in the main form.
            ParentForm.SearchPosition(nPosAbsolut, 1);
        }

       

        /// <summary>
        /// Turns the 1-based position into a zero-based index, then skips a line break at that
        /// spot. For example, position 6 in "abcde", CR LF, "f" is index 5, the CR LF pair, and
        /// becomes index 7, the "f".
        /// </summary>
        private void PshGo_Click(object sender, EventArgs e)
        {
            int nLength_Wert = cText.Length;
            if (Convert.ToInt32(Sle2.Text) > nLength_Wert + 1 || Convert.ToInt32(Sle2.Text) < 0)
            {
                Sle2.Text = (nLength_Wert + 1).ToString();
            }
            nPosAbsolut = Convert.ToInt32(Sle2.Text) - 1;

            // The length checks keep Substring inside the text, so no skip happens at the very
            // end.
            if (nLength_Wert >= nPosAbsolut + 2)
            {
                if (cText.Substring(nPosAbsolut, 2) == CRLF)
                {
                    nPosAbsolut += 2;
                }
            }
            if (nLength_Wert > nPosAbsolut + 1)
            {
                // Skips a lone CR or LF, e.g. index 2 in "ab", LF, "cd" becomes 3.
                if (cText.Substring(nPosAbsolut, 1) == CR || cText.Substring(nPosAbsolut, 1) == LF)
                {
                    nPosAbsolut += 1;
                }
            }

            nPos = nPosAbsolut;
            Txt21.Text = (nPos + 1).ToString();
            Txt22.Text = (nPosAbsolut + 1).ToString();
            ParentForm.SearchPosition(nPosAbsolut, 1);
        }

        private void Search_wnd_Load(object sender, EventArgs e)
        {
        }
    }
}
