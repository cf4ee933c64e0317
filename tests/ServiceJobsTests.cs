/*
 * Tests the service work of the main window: the rights check, the method and supplier lists,
 * single queries, the message dialog, and viewing saved files. Ui.Open shows the window with its
 * start timer stopped. Ui.Grant then writes a granted rights text into the text box and fills the
 * lists the way a granted answer would. Send picks a method and an optional supplier the way a
 * user does and presses PshSend. Row and Columns read the resulting list rows.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace LanveRia.Tests
{
    // Jobs 3, 4, 7 and 9 of JOBS.md against the service stand-in; all but the refusal start
    // behind the licence check with the test's own granted rights text.
    public class ServiceJobsTests
    {
        /// <summary>
        /// A short form for reading a private field of the main window.
        /// </summary>
        static T C<T>(Main_wnd w, string name) => Ui.Get<T>(w, name);

        /// <summary>Picks a method (and supplier) as a user does and sends it with PshSend.</summary>
        internal static void Send(Main_wnd w, string method, string supplier = null, Action parameters = null)
        {
            var cmb1 = C<ComboBox>(w, "Cmb1");
            // FindStringExact selects the entry whose text matches the method name exactly.
            cmb1.SelectedIndex = cmb1.FindStringExact(method);
            // Setting SelectedIndex in code does not fire SelectionChangeCommitted, so the handler
            // that reacts to a user's pick is run directly.
            Ui.Raise(cmb1, "OnSelectionChangeCommitted");
            if (supplier != null)
            {
                var cmb2 = C<ComboBox>(w, "Cmb2");
                cmb2.SelectedIndex = cmb2.FindStringExact(supplier);
            }
            // Query fields are filled after the method and supplier are chosen and before the
            // send.
            parameters?.Invoke();
            C<Button>(w, "PshSend").PerformClick();
        }

        /// <summary>
        /// Finds the one row whose first column is text and, when kz is given, whose column 8
        /// matches it; Single throws on none or several.
        /// </summary>
        static ListViewItem Row(Main_wnd w, string list, string text, string kz = null) =>
            C<ListView>(w, list).Items.Cast<ListViewItem>().Single(i => i.Text == text && (kz == null || i.SubItems[8].Text == kz));

        /// <summary>
        /// Returns the texts of the given subitem columns in the order asked, for example 2 to 6.
        /// </summary>
        static string[] Columns(ListViewItem row, params int[] n) => n.Select(i => row.SubItems[i].Text).ToArray();

        [Fact]
        public void Rights_Refused_SavesAnswerEmptiesListsAndSaysSo()
        {
            string dir = Ui.Complete();
            Ui.Run(() =>
            {
                using (var w = new Main_wnd())
                {
                    w.Show();
                    // The lists are filled first so the test can see the refusal empty them.
                    Ui.Grant(w, "");
                    Assert.NotEmpty(C<ListView>(w, "listView1").Items);
                    // The start timer asks for the rights a second after the start.
                    var info = C<TextBox>(w, "TxtInfo");
                    // This window was built without Ui.Open, so its start timer still runs and
                    // sends the rights request.
                    Ui.Until(() => info.Text == "Die eingetragenen Lizenzdaten sind fehlerhaft!");
                    Assert.Equal("Die eingetragenen Lizenzdaten sind fehlerhaft!", info.Text);
                    Assert.Empty(C<ListView>(w, "listView1").Items);
                    Assert.Empty(C<ListView>(w, "listView2").Items);
                }
            }, Ui.Yes);
            // The refused answer is saved to Zugriff_json.txt.
            Assert.Equal("Fehler 403, Zugriff verboten, prüfen Sie die Lizenzdaten", File.ReadAllText(dir + "/Zugriff_json.txt"));
        }

        [Fact]
        public void Rights_Granted_FillsMethodsSuppliersAndExpiry_NoSupplierMethod_Expired_HidesSendAndAuto()
        {
            Ui.Complete();
            var seen = Ui.Run(() =>
            {
                using (var w = Ui.Open())
                {
                    Ui.Grant(w, "2099-12-31");
                    // The expiry date from the rights text is shown as dd.MM.yyyy.
                    Assert.Equal("31.12.2099", C<TextBox>(w, "Txt21").Text);
                    // One row for each of the ten methods in Grant's rights text.
                    Assert.Equal(10, C<ListView>(w, "listView1").Items.Count);
                    // The data dictionary marks each method as licensed or not; article_plus is
                    // not in the rights text.
                    var data = Ui.Get<Dictionary<string, bool>>(w, "data");
                    Assert.True(data["article_group"]);
                    Assert.False(data["article_plus"]);
                    Assert.Equal(new[] { "GHNORD", "GHSUED" }, C<ComboBox>(w, "Cmb2").Items.Cast<string>());
                    // Each granted supplier gets two rows, one with SS and one with ST in column
                    // 8.
                    Assert.Equal(new[] { "GHNORD|SS", "GHNORD|ST", "GHSUED|SS", "GHSUED|ST" },
                        C<ListView>(w, "listView2").Items.Cast<ListViewItem>().Select(i => i.Text + "|" + i.SubItems[8].Text));
                    Assert.True(C<Button>(w, "PshSend").Visible && C<Button>(w, "PshAuto").Visible);

                    // Suppliers, but no supplier method: the supplier list stays empty.
                    var box = C<TextBox>(w, "_Textbox");
                    // Drops the supplier_shortcut and supplier_construction_time lines from the
                    // methods, so no supplier method remains.
                    box.Text = string.Join("\n", box.Text.Split('\n').Where(l => !l.Contains("\"supplier_")));
                    Ui.Call(w, "Fill_Cmb1_Methode", box.Text);
                    Ui.Call(w, "Fill_Cmb2_GH", box.Text);
                    Assert.Empty(C<ListView>(w, "listView2").Items);

                    // An expired date makes CheckLicenceTimeOut false, so Grant skips
                    // Fill_Cmb2_GH, and PshSend and PshAuto are hidden.
                    Ui.Grant(w, "2020-01-01");
                    Assert.False(C<Button>(w, "PshSend").Visible);
                    Assert.False(C<Button>(w, "PshAuto").Visible);
                }
            }, Ui.Yes);
            Assert.Contains("Hinweis zum Ende der Lizenz: Das Lizenzablaufdatum 01.01.2020 ist unterschritten!", seen);
        }

        [Fact]
        public void Query_SendsParameters_WritesFile_FillsRow_CutsText_UnknownSupplierGives404()
        {
            // ViewObjects 2 limits the text box to two records of an answer.
            string dir = Ui.Complete("ViewObjects", "2");
            Ui.Run(() =>
            {
                using (var w = Ui.Open())
                {
                    Ui.Grant(w, "2099-12-31", "GHNORD", "GHWEST");
                    var text = C<TextBox>(w, "_Textbox");

                    Send(w, "article");
                    Assert.True(File.Exists(dir + "/article_json.txt"));
                    Assert.Equal(new[] { "5", "5", "0", "true", "Success" }, Columns(Row(w, "listView1", "article"), 2, 3, 4, 5, 6));
                    // Only the first two records are shown, so id 3 is cut off.
                    Assert.Contains("\"id\": 2", text.Text);
                    Assert.DoesNotContain("\"id\": 3", text.Text);
                    // As many records as the view shows: the whole answer.
                    Send(w, "manufacturer");
                    Assert.Contains("Schalterbau Muster", text.Text);

                    Send(w, "supplier_shortcut", "GHNORD", () =>
                    {
                        C<TextBox>(w, "Sle3").Text = "1";
                        C<TextBox>(w, "Sle4").Text = "1";
                        C<DateTimePicker>(w, "DTP1").Value = new DateTime(2026, 5, 1);
                    });
                    // The query line is built from Sle3 as offset, Sle4 as limit, DTP1 as a
                    // yyyy-MM-dd date, and the chosen supplier.
                    Assert.Equal("&offset=1&limit=1&date=2026-05-01&supplier=GHNORD", C<TextBox>(w, "Sle10").Text);
                    var row = Row(w, "listView2", "GHNORD", "SS");
                    // Column 7 holds the saved file path, made of the folder, a backslash, and the
                    // method_supplier_json.txt name.
                    Assert.Equal(new[] { "2", "1", "1", "true", "Success", dir + "\\supplier_shortcut_GHNORD_json.txt" },
                        Columns(row, 2, 3, 4, 5, 6, 7));
                    Assert.Contains("\"SW1\"", File.ReadAllText(dir + "/supplier_shortcut_GHNORD_json.txt"));
                    Assert.DoesNotContain("NYM315", text.Text);

                    Send(w, "supplier_shortcut", "GHWEST");
                    Assert.Equal("Fehler 404, kein Ergebnis", text.Text);
                }
            }, Ui.Yes);
        }

        [Fact]
        public void Message_IsSentAndKept_PastedNumbersAreCleaned_EmailWithoutAtKeepsDialogOpen()
        {
            Ui.Complete();
            // The service keeps each message it receives in communication.txt; deleting it first
            // leaves exactly the one line sent here.
            string kept = Path.Combine(Ui.Data, "communication.txt");
            File.Delete(kept);
            bool stayedOpen = false;
            var seen = Ui.Run(() =>
            {
                using (var w = Ui.Open())
                {
                    Ui.Grant(w, "2099-12-31");
                    C<Button>(w, "PshComm").PerformClick();
                }
            }, (f, t) =>
            {
                if (!(f is Kommu_wnd k)) { f.DialogResult = DialogResult.OK; return; }
                Action<string, string> put = (field, value) => Ui.Get<TextBox>(k, field).Text = value;
                // Pasted text keeps only the characters that the box takes.
                Ui.Get<TextBox>(k, "Sle1").Paste("12ab34");
                Ui.Get<TextBox>(k, "Sle2").Paste("1.2-x3");
                Assert.Equal("1234|1.23", Ui.Get<TextBox>(k, "Sle1").Text + "|" + Ui.Get<TextBox>(k, "Sle2").Text);
                put("Sle1", "");
                put("Sle2", "");
                put("Sle3", "Frage zu Preisen");
                put("Sle4", "Wann kommen die neuen Preise?");
                put("Sle5", "5");
                put("Sle6", "Erika Muster");
                // An address without @ is refused with a message, and the dialog stays open.
                put("Sle7", "erika.example.de");
                var send = Ui.Get<Button>(k, "PshSenden");
                send.PerformClick();
                // Read right after the refused send, before the address is corrected.
                stayedOpen = k.Visible;
                put("Sle7", "erika@example.de");
                send.PerformClick();
            });
            Assert.True(stayedOpen);
            Assert.Contains("EMail: keine gültige Email-Adresse" + Environment.NewLine + "@ fehlt", seen);
            Assert.StartsWith("Meldung: Nachricht wurde gesendet.", seen.Last());
            // Single confirms only the corrected send reached the service.
            string line = File.ReadAllLines(kept).Single();
            Assert.Contains("\"subject\": \"Frage zu Preisen\"", line);
            Assert.Contains("\"text\": \"Wann kommen die neuen Preise?\"", line);
            Assert.Contains("\"rating\": \"5\"", line);
            Assert.Contains("\"email\": \"erika@example.de\"", line);
        }

        [Fact]
        public void FileView_ShowsSavedFileWithObjectCount_MissingFileIsNamed()
        {
            Ui.Complete();
            var seen = Ui.Run(() =>
            {
                using (var w = Ui.Open())
                {
                    Ui.Grant(w, "2099-12-31");
                    Send(w, "manufacturer");
                    var text = C<TextBox>(w, "_Textbox");
                    text.Text = "";
                    var list = C<ListView>(w, "listView1");
                    // A left double-click at a point inside the list.
                    var click = new MouseEventArgs(MouseButtons.Left, 2, 1, 1, 0);
                    // Clears the selection so the double-click handler sees only the chosen row.
                    list.SelectedItems.Clear();
                    Row(w, "listView1", "manufacturer").Selected = true;
                    Ui.Raise(list, "OnMouseDoubleClick", click);
                    Assert.Contains("Kabelwerk Beispiel", text.Text);
                    // Txt40 shows how many objects the saved file holds.
                    Assert.Equal("2", C<TextBox>(w, "Txt40").Text);

                    list.SelectedItems.Clear();
                    Row(w, "listView1", "constant").Selected = true;
                    // constant was never fetched in this test, so its file is missing and a
                    // problem box appears.
                    Ui.Raise(list, "OnMouseDoubleClick", click);
                }
            }, Ui.Yes);
            Assert.StartsWith("Problem: Datei wurde noch nicht importiert !", seen.Last());
        }
    }
}
