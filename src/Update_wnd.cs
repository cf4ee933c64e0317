/*
 * A dialog that collects update options into one string and passes it to the parent's UpdateModi
 * after a Yes/No confirmation. Each radio button's CheckedChanged handler writes its T/F flag into
 * that string with Stuff, and DTP1_ValueChanged writes the picked date text after the flags. The
 * picker's starting date comes from LastDownload, which compares a registry value with dates at
 * the start of lines in the result text shown in Txt1. Hinweis warns when deleting old files is
 * combined with a partial download.
 */
using System;
using System.Windows.Forms;
using Microsoft.Win32;

namespace LanveRia
{
    public partial class Update_wnd : Form
    {
        /// <summary>
        /// Must be set before the user confirms, because PshOK_Click calls UpdateModi on it.
        /// </summary>
        public Main_wnd ParentForm { get; set; }
        /// <summary>
        /// Index 0 to 4 hold T or F for RB1, RB2, RB5, RB6 and RB7 in that order; from index 5 on
        /// follows the date text.
        /// </summary>
        string cUpdateParameter;
        string CRLF = Environment.NewLine;
        public Update_wnd(string cResult)
        {
            InitializeComponent();
            Txt1.Text = cResult;
            // "TFTFF" matches the buttons checked in the designer, RB1 and RB5. This must be set
            // before DTP1.Value below, because that fires DTP1_ValueChanged, which edits this
            // string.
            cUpdateParameter = "TFTFF" + System.DateTime.Today.ToString();
            // MaxDate is set first so a date later than today is rejected when the date is
            // assigned.
            DTP1.MaxDate = System.DateTime.Today;
            DTP1.Value = DateTime.Parse(LastDownload());
        }


        /// <summary>
        /// The base warning is always shown; with RB2 and RB6 a period is appended, with RB2 and
        /// RB7 a clause about the limited number of objects.
        /// </summary>
        public void Hinweis()
        {
            string ctext = "Die vorherigen Dateien werden alle gelöscht. Beachten Sie, dass später nur die neuen Dateien vorhanden sind.";
            if(cUpdateParameter.Substring(1,1)=="T" & cUpdateParameter.Substring(3,1)=="T")  ctext += ".";
            if(cUpdateParameter.Substring(1,1)=="T" & cUpdateParameter.Substring(4,1)=="T") ctext += " und diese nur eine begrenzte Anzahl Objekte aufweisen. "; 
            MessageBox.Show(this,ctext,"Hinweis");
        }

        private void PshOK_Click(object sender, EventArgs e)
        {
            string cText = "Hinweis: Es ist für die Daten-Konsistenz immer am besten alle Dateien zu löschen und neu zu laden." + CRLF + CRLF +
                     "Sie haben gewählt:" + CRLF;
            // Each T flag adds one line to the summary, e.g. "FTFTF..." lists deleting first and
            // loading only changed files.
            if (cUpdateParameter.Substring(0, 1) == "T") cText = cText + "Alle bestehenden Dateien überschreiben." + CRLF;
            if (cUpdateParameter.Substring(1, 1) == "T") cText = cText + "Alle bestehenden Dateien vor dem Download löschen." + CRLF;
            if (cUpdateParameter.Substring(2, 1) == "T") cText = cText + "Alle Dateien vollständig herunter laden." + CRLF;
            if (cUpdateParameter.Substring(3, 1) == "T") cText = cText + "Nur die geänderten Dateien vollständig herunter laden." + CRLF;
            if (cUpdateParameter.Substring(4, 1) == "T") cText = cText + "Nur die geänderten Dateien mit Daten, die ab dem Datum " + DTP1.Text + " geändert wurden, herunter laden." + CRLF;
            cText = cText + CRLF + "Ist das so in Ordnung ?";
            DialogResult d = MessageBox.Show(this, cText, "Kontroll-Abfrage", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (d == System.Windows.Forms.DialogResult.Yes)
            {

                // The whole string, flags and date text, is handed over.
                ParentForm.UpdateModi(cUpdateParameter);
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
                this.Close();
            }
        }

        private void PshAbort_Click(object sender, EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Close();
        }

        private void DTP1_ValueChanged(object sender, EventArgs e)
        {
            string ctemp = DTP1.Text;
            // Overwrites as many characters from index 5 as the new date text has, so the flags at
            // index 0 to 4 stay unchanged.
            cUpdateParameter = cUpdateParameter.Stuff(5, ctemp.Length, ctemp);
        }

        private void RB1_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged fires on the button being cleared as well, so both flags of a group
            // are updated.
            if (RB1.Checked) cUpdateParameter = cUpdateParameter.Stuff(0, 1, "T");
            else cUpdateParameter = cUpdateParameter.Stuff(0, 1, "F");
        }

        private void RB2_CheckedChanged(object sender, EventArgs e)
        {
            if (RB2.Checked)
            {
                cUpdateParameter = cUpdateParameter.Stuff(1, 1, "T");
                // Together with RB6_CheckedChanged and RB7_CheckedChanged, this warns whichever of
                // the two choices is made last.
                if (RB6.Checked || RB7.Checked) Hinweis();
            }
            else cUpdateParameter = cUpdateParameter.Stuff(1, 1, "F");
        }

        private void RB5_CheckedChanged(object sender, EventArgs e)
        {
            if (RB5.Checked) cUpdateParameter = cUpdateParameter.Stuff(2, 1, "T");
            else cUpdateParameter = cUpdateParameter.Stuff(2, 1, "F");
        }

        private void RB6_CheckedChanged(object sender, EventArgs e)
        {
            if (RB6.Checked)
            {
                cUpdateParameter = cUpdateParameter.Stuff(3, 1, "T");
                if (RB2.Checked) Hinweis();
            }
            else cUpdateParameter = cUpdateParameter.Stuff(3, 1, "F");
        }

        private void RB7_CheckedChanged(object sender, EventArgs e)
        {
            if (RB7.Checked)
            {
                cUpdateParameter = cUpdateParameter.Stuff(4, 1, "T");
                // The date only matters for RB7, so the picker is usable only while it is checked.
                DTP1.Enabled = true;
                if (RB2.Checked) Hinweis();
            }
            else
            {
                cUpdateParameter = cUpdateParameter.Stuff(4, 1, "F");
                DTP1.Enabled = false;
            }
        }

        private string Read_Registry(string cKey)
        {
            // Yields null when the key or value is absent, which LastDownload treats as empty.
            return (string)Registry.GetValue(@"HKEY_CURRENT_USER\Software\ELTANIA\LanveRiaC", cKey, null);
        }

        private string LastDownload()
        {
            string cDownloadDate = Read_Registry("LastDownload");
            // Without a stored date, today is used.
            if (string.IsNullOrWhiteSpace(cDownloadDate))
            {
                cDownloadDate = System.DateTime.Today.ToString();
            }
            DateTime dDownloadDate = DateTime.Parse(cDownloadDate);
            String[] cStrArray = Txt1.Text.Split(new[] { Environment.NewLine }, StringSplitOptions.None);
            foreach (string cS in cStrArray)
            {
                // Only lines of at least 10 characters with a hyphen at index 2 or later are read
                // as starting with a date, e.g. "2020-03-21 ...".
                if (cS.Length >= 10 & cS.IndexOf('-') >= 2)
                {
                    // Each line is compared with the stored date, not with earlier matches, so the
                    // last line older than the stored date wins.
                    if (DateTime.Parse(cS.Substring(0, 10)) < dDownloadDate) cDownloadDate = cS.Substring(0, 10);
                }
            }
            // The constructor parses this text again into DTP1.Value.
            return cDownloadDate;
        }
    }
}
