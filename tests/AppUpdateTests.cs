/*
 * Tests the program update from the app-update folder. The first test clicks through the settings
 * window so that setuplanveria.exe is downloaded into the download folder and started, and the
 * main window closes. The second test shows that a start-time check inside its day interval asks
 * nothing, and that an unreadable version file and an unreachable server each produce a named
 * error. Both tests run the program on a UI thread through Ui.Run, which answers each modal form
 * in its callback. The second test rewrites the served version file and puts the original back in
 * finally.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace LanveRia.Tests
{
    // Job 11 of JOBS.md: the program update from the app-update folder of the stand-in.
    public class AppUpdateTests
    {
        [Fact]
        public void ManualUpdate_DownloadsAndStartsSetup_ClosesWithoutQuestion()
        {
            // Ui.Complete sets ChkUpdate to FALSE, so no update starts with the window; here the
            // update comes only from the settings window's AppUpdate button.
            string dir = Ui.Complete();
            bool closed = false;
            var seen = Ui.Run(() =>
            {
                using (var w = Ui.Open())
                {
                    Ui.Get<Button>(w, "PshConfig").PerformClick();
                    // This is read after PerformClick returns, so the update must already have
                    // closed or hidden the main window.
                    closed = w.IsDisposed || !w.Visible;
                }
            }, (f, t) =>
            {
                // PshConfig opens Settings_wnd, where AppUpdate is clicked; every other form,
                // including the update question, is answered Yes.
                if (f is Settings_wnd s)
                    Ui.Get<Button>(s, "AppUpdate").PerformClick();
                else
                    f.DialogResult = DialogResult.Yes;
            });
            // seen[0] is "Settings_wnd", so seen[1] is the update request box, which names the new
            // version.
            Assert.StartsWith("APP-Update-Anfrage: *** Programm-Update ***", seen[1]);
            Assert.Contains("neue Programmversion 2026-11-30", seen[1]);
            Assert.DoesNotContain(seen, t => t.Contains("Anwendung beenden"));
            Assert.True(closed);
            Assert.True(File.Exists(dir + "/setuplanveria.exe"));
            // The update writes LastAPPUpdate to the registry; the start check measures its Days
            // interval from that value.
            Assert.NotNull(Ui.Read("LastAPPUpdate"));
            // The setup runs on its own: wait until its line is written, not only its file made.
            string log = dir + "/setuplanveria.log";
            Ui.Until(() => File.Exists(log) && File.ReadAllText(log).Contains("setuplanveria.exe gestartet"));
            Assert.Contains("setuplanveria.exe gestartet", File.ReadAllText(log));
        }

        [Fact]
        public void StartCheck_WithinDays_AsksNothing_VersionFileWithoutSectionOrServer_IsNamed()
        {
            string dir = Ui.Complete("ChkUpdate", "TRUE", "Days", "3", "LastAPPUpdate", DateTime.Now.AddDays(-1).ToString());
            string served = Path.Combine(Ui.Data, "_kfeviewer", "versionlanveria.txt");
            string version = File.ReadAllText(served);
            try
            {
                var seen = Ui.Run(() =>
                {
                    using (var w = new Main_wnd())
                    {
                        w.Show();
                        var info = Ui.Get<TextBox>(w, "TxtInfo");
                        Ui.Until(() => info.Text == "Die eingetragenen Lizenzdaten sind fehlerhaft!");
                        Assert.Equal("Die eingetragenen Lizenzdaten sind fehlerhaft!", info.Text);
                        Assert.False(File.Exists(dir + "/versionlanveria.txt"));

                        File.WriteAllText(served, "SETUP=2026-11-30\n");
                        Assert.False((bool)Ui.Call(w, "AppUpdate", false));
                        // A server that can't be reached is named the same way.
                        using (var key = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(Ui.Key, true))
                            key.SetValue("URL_APP", "http://127.0.0.1:9/_kfeviewer");
                        Assert.False((bool)Ui.Call(w, "AppUpdate", false));
                    }
                }, Ui.Yes);
                Assert.Equal(new[] { "APP-Update: Die Versions-Datei >versionlanveria.txt< auf dem Server " + Ui.Url
                    + "/_kfeviewer/ konnte nicht gelesen werden ! Abbruch.SETUP=2026-11-30\n", "APP-Update: Die Versions-Datei "
                    + ">versionlanveria.txt< auf dem Server http://127.0.0.1:9/_kfeviewer/ konnte nicht gelesen werden ! Abbruch." }, seen);
            }
            finally
            {
                // Restores the served file so that other tests see the original version file.
                File.WriteAllText(served, version);
            }
        }
    }
}
