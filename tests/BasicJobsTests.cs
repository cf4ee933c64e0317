/*
 * Tests the start, the settings window, the text search and closing the main window. Ui.Fresh and
 * Ui.Complete write the registry settings before each Main_wnd or Settings_wnd is built. The
 * program then runs on a UI thread through Ui.Run. Each modal form it opens is recorded in seen
 * and answered by the callback. Several checks read private members by reflection (Ui.Call,
 * Ui.Get) or raise control events directly (Ui.Raise).
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace LanveRia.Tests
{
    // Jobs 1, 2, 8 and 12 of JOBS.md: start, settings, search, close.
    public class BasicJobsTests
    {
        [Fact]
        public void Start_WithoutSettings_NamesWhatIsMissingAndOpensSettings_WithSettings_ShowsPath()
        {
            // Only DL_Path is set, and it points at a folder that does not exist; the licence and
            // software keys are missing.
            Ui.Fresh("DL_Path", "{dir}/fehlt\\");
            var seen = Ui.Run(() =>
            {
                using (var w = new Main_wnd())
                {
                    w.Show();
                }
            }, Ui.Yes);
            // One box names all missing entries together, and Settings_wnd opens after it; Ui.Yes
            // cancels that window.
            Assert.StartsWith("Hinweis-Read_All_Parameter: Der Eintrag Lizenz-Key fehlt", seen[0]);
            Assert.Contains("Software-Key fehlt", seen[0]);
            Assert.Contains("Download-Ordner ist nicht vorhanden", seen[0]);
            Assert.Contains("Settings_wnd", seen);

            string dir = Ui.Complete();
            Ui.Run(() =>
            {
                using (var w = new Main_wnd())
                {
                    // With complete settings, Read_All_Parameter returns true and the window title
                    // ends with the download path, including its backslash.
                    Assert.True((bool)Ui.Call(w, "Read_All_Parameter"));
                    Assert.EndsWith("Downloadpfad = " + dir + "\\", w.Text);
                }
            }, Ui.Yes);
        }

        [Fact]
        public void Settings_StoresLeftFields_RefusesBadKeys_CreatesFolderWithOneBackslash()
        {
            string dir = Ui.Fresh();
            var seen = Ui.Run(() =>
            {
                using (var s = new Settings_wnd())
                {
                    TextBox info = Ui.Get<TextBox>(s, "TxtInfo");
                    // Setting the text and raising OnLeave runs the field's leave handler, which
                    // checks the value and stores it.
                    Action<string, string> leave = (field, text) =>
                    {
                        var box = Ui.Get<TextBox>(s, field);
                        box.Text = text;
                        Ui.Raise(box, "OnLeave");
                    };
                    leave("Sle1", "http://127.0.0.1:1");
                    Assert.Equal("http://127.0.0.1:1", Ui.Read("URL_VELVEVIA"));

                    // A short licence key is refused with a hint, and nothing is written to the
                    // registry.
                    leave("Sle5", "ZU-KURZ");
                    Assert.Equal("Geben Sie bitte den von der META erhaltenen Lizenz-Key ein", info.Text);
                    Assert.Null(Ui.Read("Lizenz"));
                    // Thirteen characters without the hyphen are refused as incomplete, while
                    // "ABCDEFGH-1234" is stored.
                    leave("Sle6", "ABCDEFGHI1234");
                    Assert.Equal("Der eingegebene Software-Key ist unvollständig", info.Text);
                    Assert.Null(Ui.Read("Software"));
                    leave("Sle6", "ABCDEFGH-1234");
                    Assert.Equal("ABCDEFGH-1234", Ui.Read("Software"));

                    // A missing folder is created and stored with one trailing backslash.
                    leave("Sle9", dir + "/neu");
                    Assert.True(Directory.Exists(dir + "/neu"));
                    Assert.Equal(dir + "/neu\\", Ui.Read("DL_Path"));
                    // The folder now exists: leaving the field again keeps one backslash.
                    Ui.Raise(Ui.Get<TextBox>(s, "Sle9"), "OnLeave");
                    // Leaving the field twice more with the backslash already there still stores a
                    // single backslash.
                    Ui.Raise(Ui.Get<TextBox>(s, "Sle9"), "OnLeave");
                    Assert.Equal(dir + "/neu\\", Ui.Read("DL_Path"));
                }
            }, Ui.Yes);
            Assert.Contains(seen, t => t.StartsWith("Meldung: ") && t.EndsWith("wurde erstellt!"));
        }

        [Fact]
        public void Search_FindsForwardBackwardWithAndWithoutCase_BackwardPastFirstHitStartsAtEnd_GoesToPosition()
        {
            Ui.Fresh();
            // Hits for "alpha" ignoring case are at 0, 11, 23 and 28; 28 follows right after 23
            // ("alphaalpha").
            const string text = "Alpha beta ALPHA gamma alphaalpha";
            var seen = Ui.Run(() =>
            {
                using (var w = new Main_wnd())
                {
                    Ui.Get<TextBox>(w, "_Textbox").Text = text;
                    // Search_wnd opens modally here; all the searching happens in the answer
                    // callback.
                    Ui.Call(w, "PshSearch_Click", w, EventArgs.Empty);
                }
            }, (f, t) =>
            {
                var s = f as Search_wnd;
                if (s == null) { f.DialogResult = DialogResult.OK; return; }
                var main = Ui.Get<TextBox>(s.ParentForm, "_Textbox");
                var term = Ui.Get<TextBox>(s, "Sle1");
                var search = Ui.Get<Button>(s, "PshSearch");
                // Clicks search and returns where the main text box's selection starts.
                Func<int> hit = () => { search.PerformClick(); return main.SelectionStart; };
                term.Text = "alpha";
                Assert.Equal(0, hit());
                Assert.Equal(5, main.SelectionLength);
                Assert.Equal(11, hit());
                Ui.Get<CheckBox>(s, "chk2").Checked = true;
                // With chk2 set, the next hit from 11 is 23.
                Assert.Equal(23, hit());
                Ui.Get<CheckBox>(s, "chk2").Checked = false;
                Ui.Get<CheckBox>(s, "chk1").Checked = true;
                // With chk1 set, the search goes backward: from 23 to 11, then to 0.
                Assert.Equal(11, hit());
                Assert.Equal(0, hit());
                // Forward again from the hit at index 0, and back.
                Ui.Get<CheckBox>(s, "chk1").Checked = false;
                // Forward from the hit at 0 gives 11, not 0 again, so the search starts after the
                // current selection.
                Assert.Equal(11, hit());
                Ui.Get<CheckBox>(s, "chk1").Checked = true;
                Assert.Equal(0, hit());
                // Past the first hit backward says so and starts again at the end; a term right
                // before the last hit is found.
                search.PerformClick();
                // The click before this one found nothing before 0 and said so; the search then
                // starts again from the end, finding 28 and then 23.
                Assert.Equal(28, hit());
                Assert.Equal(23, hit());

                term.Text = "";
                Ui.Get<TextBox>(s, "Sle2").Text = "7x";
                // A non-digit entry in Sle2 is replaced by "1".
                Assert.Equal("1", Ui.Get<TextBox>(s, "Sle2").Text);
                Ui.Get<TextBox>(s, "Sle2").Text = "7";
                Ui.Get<Button>(s, "PshGo").PerformClick();
                // Going to position 7 puts the selection start at index 6.
                Assert.Equal(6, main.SelectionStart);
                Ui.Get<TextBox>(s, "Sle2").Text = "";
                term.Text = "delta";
                Ui.Get<CheckBox>(s, "chk1").Checked = true;
                search.PerformClick();
                s.DialogResult = DialogResult.Cancel;
            });
            // Only the dialog and the two search messages appear; the go-to steps show no box.
            Assert.Equal(new[] { "Search_wnd", "Begriff suchen: Kein weiteres Vorkommen des Suchbegriffs",
                "Begriff suchen: Suchbegriff nicht gefunden" }, seen);
        }

        [Fact]
        public void Close_AsksFirst_NoKeepsWindow_YesClosesAndLogs()
        {
            string dir = Ui.Complete();
            int asked = 0;
            Ui.Run(() =>
            {
                // No using block here: the window must survive the first Close so the test can
                // check it is not disposed.
                var w = new Main_wnd();
                w.Show();
                w.Close();
                // A No to the close question keeps the window; the second Close, answered Yes,
                // disposes it.
                Assert.False(w.IsDisposed);
                w.Close();
                Assert.True(w.IsDisposed);
            }, (f, t) =>
            {
                Assert.Equal("Abfrage: Anwendung beenden ?", t);
                f.DialogResult = ++asked == 1 ? DialogResult.No : DialogResult.Yes;
            });
            Assert.Equal(2, asked);
            // The close is logged in the download folder, in a file named after today's date.
            string log = File.ReadAllText(Path.Combine(dir, DateTime.Now.ToString("yyyy_MM_dd") + "_Request.log"));
            Assert.Contains("** Programm wurde beendet **", log);
        }
    }
}
