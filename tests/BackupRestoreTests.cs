/*
 * Tests the backup and the restore of the json files in the download folder. The first test backs
 * up before an auto download. With ChkBackup TRUE, the existing json files are copied into a new
 * Backup_Connect_ folder. The second test picks a backup folder through the folder dialog.
 * Answering No to the restore question leaves the files unchanged. Answering Yes replaces them
 * with the backup's set and reads the rights again, which the service refuses.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace LanveRia.Tests
{
    // The backup of job 6 and the restore of job 10 (JOBS.md), through the robocopy stand-in.
    public class BackupRestoreTests
    {
        [Fact]
        public void AutoDownload_WithBackup_CopiesJsonFilesIntoNewBackupFolderFirst()
        {
            string dir = Ui.Complete("ChkBackup", "TRUE");
            File.WriteAllText(dir + "/constant_json.txt", "alt");
            // The json delete question is answered No, so constant_json.txt keeps "alt" and the
            // backup can be checked against it; every other box gets Yes.
            var seen = Ui.Run(() =>
            {
                using (var w = Ui.Open())
                {
                    Ui.Grant(w, "2099-12-31");
                    Ui.Get<Button>(w, "PshAuto").PerformClick();
                }
            }, (f, t) => f.DialogResult = t.StartsWith("JSon löschen-Anfrage") ? DialogResult.No : DialogResult.Yes);
            Assert.StartsWith("Backup-/Restore-Prozess: Der Backup-Vorgang", seen[0]);
            Assert.EndsWith("wurde erfolgreich ausgeführt !", seen[0]);
            // Single fails unless exactly one Backup_Connect_ folder was made.
            string backup = Directory.GetDirectories(dir, "Backup_Connect_*").Single();
            Assert.Equal("alt", File.ReadAllText(backup + "/constant_json.txt"));
        }

        [Fact]
        public void Restore_No_ChangesNothing_Yes_ReplacesJsonFilesAndReadsRightsAgain()
        {
            string dir = Ui.Complete();
            // The backup holds constant and manufacturer but not article. After the restore,
            // article_json.txt must be gone and manufacturer_json.txt must be new.
            string backup = Directory.CreateDirectory(dir + "/Backup_Connect_20261201_100000").FullName;
            File.WriteAllText(dir + "/constant_json.txt", "neu");
            File.WriteAllText(dir + "/article_json.txt", "neu");
            File.WriteAllText(backup + "/constant_json.txt", "alt");
            File.WriteAllText(backup + "/manufacturer_json.txt", "alt");
            int asked = 0;
            Ui.Run(() =>
            {
                using (var w = Ui.Open())
                {
                    Ui.Get<Button>(w, "PshRestore").PerformClick();
                    Assert.Equal("neu", File.ReadAllText(dir + "/constant_json.txt"));
                    Assert.True(File.Exists(dir + "/article_json.txt"));

                    // The second restore is answered Yes. The rights are then read again and
                    // refused, so TxtInfo shows the licence error.
                    Ui.Get<Button>(w, "PshRestore").PerformClick();
                    Assert.Equal("Die eingetragenen Lizenzdaten sind fehlerhaft!", Ui.Get<TextBox>(w, "TxtInfo").Text);
                }
            }, (f, t) =>
            {
                if (t == "DialogForm")
                {
                    // The dialog's owner object gets its selectedPath field set by reflection
                    // before OK, so the folder choice returns the backup folder.
                    Ui.Set(Ui.Get(f, "owner"), "selectedPath", backup);
                    f.DialogResult = DialogResult.OK;
                }
                else if (t.StartsWith("Restore-Anfrage"))
                    f.DialogResult = ++asked == 1 ? DialogResult.No : DialogResult.Yes;
                else
                    f.DialogResult = DialogResult.Yes;
            });
            Assert.Equal(2, asked);
            Assert.False(File.Exists(dir + "/article_json.txt"));
            Assert.Equal("alt", File.ReadAllText(dir + "/constant_json.txt"));
            Assert.Equal("alt", File.ReadAllText(dir + "/manufacturer_json.txt"));
            // The re-read rights answer is saved as Zugriff_json.txt.
            Assert.Equal("Fehler 403, Zugriff verboten, prüfen Sie die Lizenzdaten", File.ReadAllText(dir + "/Zugriff_json.txt"));
        }
    }
}
