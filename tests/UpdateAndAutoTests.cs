/*
 * Tests the auto download and the update check against the service. Each test grants rights with
 * Ui.Grant and drives PshAuto or ReadDate. It then reads the requests from today's request log in
 * the download folder. The update check test edits the service's data file so that chosen records
 * look newer than the saved files. It answers Update_wnd with RB6 and then RB7, compares the
 * requests and saved files of both rounds, and restores the data file in finally. The last test
 * drives Update_wnd alone and follows its flag string into the main window.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using Xunit;

namespace LanveRia.Tests
{
    // Jobs 5 and 6 of JOBS.md: the update check and the auto download, behind the licence check
    // with the test's own granted rights text.
    public class UpdateAndAutoTests
    {
        /// <summary>
        /// Today's request log in the download folder.
        /// </summary>
        static string Log(string dir) => File.ReadAllText(Path.Combine(dir, DateTime.Now.ToString("yyyy_MM_dd") + "_Request.log"));

        /// <summary>
        /// For each GET or POST line, takes the text after the last '/' up to " &gt;&gt;"; the
        /// assertions compare it with strings such as "constant|GET|".
        /// </summary>
        static string[] Requested(string log) =>
            log.Split('\n').Where(l => l.Contains("|GET|") || l.Contains("|POST|"))
               .Select(l => l.Substring(l.LastIndexOf('/') + 1, l.IndexOf(" >>") - l.LastIndexOf('/') - 1)).ToArray();

        [Fact]
        public void AutoDownload_FetchesEveryLicensedMethodAndSupplier_WritesLastDownload()
        {
            string dir = Ui.Complete();
            var seen = Ui.Run(() =>
            {
                using (var w = Ui.Open())
                {
                    Ui.Grant(w, "2099-12-31");
                    Ui.Get<CheckBox>(w, "chk1").Checked = true;
                    Ui.Get<Button>(w, "PshAuto").PerformClick();
                }
            }, Ui.Yes);
            Assert.StartsWith("JSon löschen-Anfrage", seen[0]);
            Assert.StartsWith("Hinweis: Die Daten wurden zur Weiterbearbeitung", seen.Last());
            // Supplier methods give one file per granted supplier, so there are twelve files in
            // all. Zugriff_json.txt is left out because it holds the rights answer.
            string[] files = { "constant", "communication", "date", "supplier", "supplier_shortcut_GHNORD", "supplier_shortcut_GHSUED",
                "supplier_construction_time_GHNORD", "supplier_construction_time_GHSUED", "article", "article_group", "manufacturer", "version" };
            Assert.Equal(files.Select(f => f + "_json.txt").OrderBy(f => f),
                Directory.GetFiles(dir, "*_json.txt").Select(Path.GetFileName).Where(f => f != "Zugriff_json.txt").OrderBy(f => f));
            // GHNORD's whole shortcut data is fetched, which the file reports as total 3.
            Assert.Contains("\"total\": 3", File.ReadAllText(dir + "/supplier_shortcut_GHNORD_json.txt"));
            Assert.Equal(DateTime.Now.ToString("dd.MM.yyyy"), Ui.Read("LastDownload"));
        }

        [Fact]
        public void AutoDownload_WithoutService_AsksAndRetriesSkipsOrCancels()
        {
            // The service URL cannot be reached, so each request fails and the program asks what
            // to do.
            string dir = Ui.Complete("URL_VELVEVIA", "http://127.0.0.1:9");
            // The answers are used in this order, one per Auto_Download question.
            string[] answers = { "Yes", "No", "Cancel" };
            int asked = 0;
            var seen = Ui.Run(() =>
            {
                using (var w = Ui.Open())
                {
                    Ui.Grant(w, "2099-12-31");
                    Ui.Get<Button>(w, "PshAuto").PerformClick();
                }
            }, (f, t) => f.DialogResult = t.StartsWith("Anfrage: Auto_Download")
                ? (DialogResult)Enum.Parse(typeof(DialogResult), answers[asked++]) : DialogResult.Yes);
            Assert.Equal(3, asked);
            // seen[1] is the error box of the first failed request.
            Assert.Contains("Es ist ein Fehler aufgetreten !", seen[1]);
            // Yes asks again for the same method, No goes on to the next, Cancel ends the download.
            Assert.Equal(new[] { "constant|GET|", "constant|GET|", "date|GET|" }, Requested(Log(dir)));
            // Even after Cancel, the closing note is shown.
            Assert.StartsWith("Hinweis: Die Daten wurden", seen.Last());
        }

        [Fact]
        public void UpdateCheck_ListsChangedMethodAndSupplier_Rb6FetchesThemWhole_Rb7FromFileDate_ThenNoChange()
        {
            string dir = Ui.Complete();
            // The service reads its records from this file; the test changes it and restores it in
            // finally.
            string data = Path.Combine(Ui.Data, "velvevia_data.json");
            string original = File.ReadAllText(data);
            string list = null;
            string[] modes = { "RB6", "RB7" };
            var rounds = new System.Collections.Generic.List<string[]>();
            var saved = new System.Collections.Generic.List<string[]>();
            try
            {
                var seen = Ui.Run(() =>
                {
                    using (var w = Ui.Open())
                    {
                        Ui.Grant(w, "2099-12-31");
                        // Before any download, ReadDate reports no changes and counts 6 methods
                        // and 4 suppliers with none imported (seen[0]).
                        Ui.Call(w, "ReadDate");
                        Ui.Get<Button>(w, "PshAuto").PerformClick();
                        foreach (string mode in modes)
                        {
                            // A change one second after the download, so that it is newer than the files.
                            System.Threading.Thread.Sleep(1100);
                            // Marks the first manufacturer record and the second GHSUED shortcut
                            // record as updated now, in UTC.
                            var records = JObject.Parse(original);
                            string later = DateTime.UtcNow.ToString("yyyy-MM-dd HH:mm:ss");
                            records["manufacturer"][0]["updated"] = later;
                            records["supplier_shortcut"]["GHSUED"][1]["updated"] = later;
                            File.WriteAllText(data, records.ToString());
                            // The request count before ReadDate, so that only this round's
                            // requests are kept.
                            int before = Requested(Log(dir)).Length;
                            Ui.Call(w, "ReadDate");
                            rounds.Add(Requested(Log(dir)).Skip(before).ToArray());
                            saved.Add(new[] { "manufacturer", "supplier_shortcut_GHSUED" }.Select(f => File.ReadAllText(dir + "/" + f + "_json.txt")).ToArray());
                        }
                        // After the RB7 round the files are current again, so this check reports
                        // no changes.
                        Ui.Call(w, "ReadDate");
                    }
                }, (f, t) =>
                {
                    if (f is Update_wnd u)
                    {
                        list = list ?? Ui.Get<TextBox>(u, "Txt1").Text;
                        // rounds gets its entry only after ReadDate returns, so rounds.Count is 0
                        // in the first round (RB6) and 1 in the second (RB7).
                        Ui.Get<RadioButton>(u, modes[rounds.Count]).Checked = true;
                        Ui.Get<Button>(u, "PshOK").PerformClick();
                    }
                    else
                        f.DialogResult = DialogResult.Yes;
                });
                string n = Environment.NewLine;
                Assert.Contains("Hinweis: *** Import-Check ***" + n + n + "Seit dem letzten Download sind keine Änderungen in den Daten vorhanden."
                    + n + "Es wurden noch nicht alle JSon-Dateien Ihres Lizenzumfangs eingelesen." + n + "Methoden: 6 importiert: 0" + n
                    + "Großhändler: 4 importiert: 0", seen[0]);
                // Lines starting with a digit are date ranges; the others name the changed method
                // and supplier.
                Assert.Equal(new[] { "supplier_shortcut|GHSUED", "manufacturer" },
                    list.Split('\n').Where(l => l.Length > 0 && !char.IsDigit(l[0])));
                // RB6: only the changed files, whole, without a date; RB7: the same files from their file dates.
                Assert.Equal(new[] { "date|", "supplier_shortcut|", "manufacturer|" }, rounds[0].Select(r => r.Substring(0, r.IndexOf('|') + 1)));
                Assert.DoesNotContain(rounds[0], r => r.Contains("date="));
                Assert.EndsWith("|supplier=GHSUED", rounds[0][1]);
                // Fetched whole, each saved file reports total 2.
                Assert.All(saved[0], file => Assert.Contains("\"total\": 2", file));
                // Cuts each request after "date=" when it has one, and otherwise after the method
                // and verb. For example, "date|GET|..." gives IndexOf('|') 4, plus 5, so 9
                // characters: "date|GET|".
                Assert.Equal(new[] { "date|GET|", "supplier_shortcut|POST|date=", "manufacturer|POST|date=" },
                    rounds[1].Select(r => r.Substring(0, r.IndexOf('|') + (r.Contains("date=") ? r.IndexOf("date=") - r.IndexOf('|') + 5 : 5))));
                Assert.EndsWith("&supplier=GHSUED", rounds[1][1]);
                // From the file dates, only the changed record comes back, so each file reports
                // total 1.
                Assert.All(saved[1], file => Assert.Contains("\"total\": 1", file));
                Assert.StartsWith("Hinweis: *** Import-Check ***" + n + n + "Seit dem letzten Download sind keine Änderungen", seen.Last());
                Assert.Contains("Methoden: 6 importiert: 5", seen.Last());
            }
            finally
            {
                File.WriteAllText(data, original);
            }
        }

        [Fact]
        public void UpdateWindow_FlagsAndDateReachUpdateModi_LastDownloadPicksLastEarlierLine()
        {
            Ui.Complete("LastDownload", "10.12.2026");
            string n = Environment.NewLine;
            // Three changed entries, each followed by its date range. The range starts are 20 Nov,
            // 11 Dec and 1 Dec.
            string changes = "article" + n + "2026-11-20 08:00:00 - 2026-12-11 08:00:00" + n
                + "manufacturer" + n + "2026-12-11 08:00:00 - 2026-12-12 08:00:00" + n
                + "supplier_shortcut|GHSUED" + n + "2026-12-01 08:00:00 - 2026-12-12 08:00:00" + n;
            string modi = null;
            var seen = Ui.Run(() =>
            {
                using (var w = Ui.Open())
                using (var u = new Update_wnd(changes) { ParentForm = w })
                {
                    var dtp = Ui.Get<DateTimePicker>(u, "DTP1");
                    // Of the range starts earlier than LastDownload (10.12.2026), 20 Nov and 1
                    // Dec, the last line's wins, so DTP1 shows 1 Dec.
                    Assert.Equal(new DateTime(2026, 12, 1), dtp.Value);
                    u.Show();
                    Func<string> flags = () => Ui.Get<string>(u, "cUpdateParameter");
                    // Five T/F letters. RB2 changes the first two, letter 4 follows RB6, letter 5
                    // follows RB7, and the RB7 date is appended as dd.MM.yyyy.
                    Assert.StartsWith("TFTFF", flags());
                    Ui.Get<RadioButton>(u, "RB2").Checked = true;
                    Ui.Get<RadioButton>(u, "RB6").Checked = true;
                    Assert.StartsWith("FTFTF", flags());
                    Ui.Get<RadioButton>(u, "RB7").Checked = true;
                    dtp.Value = new DateTime(2026, 12, 5);
                    Assert.StartsWith("FTFFT05.12.2026", flags());
                    // PshOK hands the flags to the main window's cUpdateModi and the date to its
                    // DTP1.
                    Ui.Get<Button>(u, "PshOK").PerformClick();
                    modi = Ui.Get<string>(w, "cUpdateModi");
                    Assert.Equal("05.12.2026", Ui.Get<DateTimePicker>(w, "DTP1").Text);
                }
            }, Ui.Yes);
            // seen[0] says the previous files will be deleted; the last box is the control
            // question.
            Assert.StartsWith("Hinweis: Die vorherigen Dateien werden alle gelöscht.", seen[0]);
            Assert.StartsWith("Kontroll-Abfrage: ", seen.Last());
            Assert.StartsWith("FTFFT05.12.2026", modi);
        }
    }
}
