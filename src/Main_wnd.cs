/*
 * Drives a desktop client for a JSON web API. Settings come from the current user's registry, and
 * any missing ones are written back with defaults. A one-shot timer then runs the program update
 * check and fetches an access document. That document's "methods" and "supplier" arrays enable
 * entries in the data dictionary bound to Cmb1 and fill listView1 (one row per method) and
 * listView2 (one row per supplier and supplier method). Each download goes through MakeWebRequest
 * and is saved in the download folder as <method>[_<supplier>]_json.txt, and its list row is
 * refreshed from the first 200 characters of that file. The "date" response is compared with the
 * files' UTC write times to mark stale rows with "*", and PshAuto_Click's loop reads those marks
 * through the shared l_Jsn flags.
 */
using Newtonsoft.Json.Linq;
using Microsoft.Win32;
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.ComponentModel;

namespace LanveRia
{
    public partial class Main_wnd : Form
    {
        /// <summary>
        /// Shown in the title bar. AppUpdate parses its first ten characters as a date and compares
        /// them with the server's SETUP= value, so those ten characters must stay a parseable date.
        /// </summary>
        private string cVersion = "2022-04-02";
        /// <summary>
        /// Title prefix; cVersion, and later the download path, are appended to it.
        /// </summary>
        private string cApp = "LanveRia Schnittstelle * Version ";
        /// <summary>
        /// True while PshAuto_Click loops over the methods, and also set by UpdateModi.
        /// PshSend_Click skips Check_Update while it is set, so a "date" download inside the loop
        /// does not open a nested update dialog.
        /// </summary>
        private Boolean l_Auto = false;
        /// <summary>
        /// Value half of the selected dictionary entry: whether the license has enabled the method
        /// in selKey. SendMethode builds a URL only when it is true.
        /// </summary>
        private Boolean selValue = false;
        /// <summary>
        /// Stays true until Main_wnd_Shown has read a complete set of settings. Until then
        /// SendMethode suppresses its "method not enabled" message, because Fill_Cmb1_Methode and
        /// ComboBoxReset select combo items programmatically.
        /// </summary>
        private Boolean l_init = true;
        /// <summary>
        /// Registry value ChkTradeLang. When true, every request fragment starts with
        /// "&amp;language=&lt;cLanguage&gt;&amp;trade=&lt;cTrade&gt;".
        /// </summary>
        private Boolean l_TradeLang = false;
        /// <summary>
        /// Registry value ChkUpdate. When false, the timed check AppUpdate(true) returns at once,
        /// but a check triggered from the settings dialog still runs.
        /// </summary>
        private Boolean l_AppUpdate = true;
        /// <summary>
        /// Update mode for PshAuto_Click: when true, only rows whose Up column holds "*" are
        /// downloaded. Check_Update and UpdateModi set it, and the end of the auto run resets it.
        /// </summary>
        private Boolean l_JsnUpdate = false;
        /// <summary>
        /// When true together with update mode, each download adds "date=" with the existing file's
        /// UTC write time, so only newer content is requested.
        /// </summary>
        private Boolean l_JsnChange = false;
        /// <summary>
        /// When true, PshAuto_Click calls DeleteAllJsonFiles first; that method still asks for
        /// confirmation before deleting anything.
        /// </summary>
        private Boolean l_JsnDelete = true;
        /// <summary>
        /// Registry value ChkBackup. When true, PshAuto_Click copies the existing *_json.txt files
        /// with robocopy into a time-stamped subfolder before downloading.
        /// </summary>
        private Boolean l_Backup = false;
        /// <summary>
        /// Registry value ChkVELVEVIAAuto. After a successful rights fetch it offers the automatic
        /// download straight away, and it silences the dialogs of Check_Update and BackupProcess.
        /// Both the flag and the registry value are reset to False after a run.
        /// </summary>
        private Boolean l_VELVEVIAAuto = false;
        /// <summary>
        /// Cleared by AppUpdate just before it closes the window to start the setup program, so
        /// FormClosing does not ask for confirmation.
        /// </summary>
        private Boolean l_Close = true;
        /// <summary>
        /// Holds the Days setting; AppUpdate reads Days from the registry again itself instead of
        /// using this field.
        /// </summary>
        private int nTage = 0;
        /// <summary>
        /// Request timeout in seconds; MakeWebRequest multiplies it by 1000, so 20 becomes 20000
        /// ms.
        /// </summary>
        private int nTimeout = 20;
        /// <summary>
        /// Base URL of the data API; requests go to this value plus "/" plus the method name, and
        /// the bare value returns the access document.
        /// </summary>
        private string cVELVEVIA_URL = "";
        private string cAPP_URL = "";
        /// <summary>
        /// Download folder. File names are appended without a separator, so the value must end with
        /// a backslash; AppUpdate normalises it that way.
        /// </summary>
        private string cDL_Path = "";
        /// <summary>
        /// Sent as the "license" request header. Read_All_Parameter rejects values shorter than 20
        /// characters.
        /// </summary>
        private string cLizenz = "";
        /// <summary>
        /// Sent as the "software" header and replaced by the registry value in Read_All_Parameter,
        /// which rejects values shorter than 8 characters.
        /// </summary>
        private string cSoftware = "YOUR_SOFTWARE_KEY";
        /// <summary>
        /// Sent as the "version" header on every data request.
        /// </summary>
        private string cMETAVersion = "";
        private string cLanguage = "DE";
        private string cTrade = "electro_velvevia";
        /// <summary>
        /// Name of the method currently selected; it becomes both the URL path segment and the stem
        /// of the saved file name.
        /// </summary>
        private string selKey = "";
        /// <summary>
        /// Either "&amp;supplier=&lt;name&gt;" or empty. SendSupplier and SendData append it after
        /// cSelData; choosing a method clears it so an old supplier is not carried over.
        /// </summary>
        private string cSelSupplier = "";
        /// <summary>
        /// Request fragment built from language/trade, offset, limit and date. MakeWebRequest
        /// strips its leading "&amp;" and sends the rest as the POST body.
        /// </summary>
        private string cSelData = "";
        /// <summary>
        /// Flag string kept by UpdateModi and read by Check_Update. Positions 0 to 4 hold 'T' or
        /// something else, and when position 4 is 'T', positions 5 to 14 hold a date for DTP1.
        /// </summary>
        private string cUpdateModi = "";
        /// <summary>
        /// Environment line break. The text parsers below treat it as the line end in the indented
        /// JSON that MakeWebRequest produces.
        /// </summary>
        private string CRLF = System.Environment.NewLine;
        /// <summary>
        /// One-shot timer armed in Main_wnd_Shown; Timer1_Tick stops it at the first tick, and
        /// PshRechte_Click stops it too in case the user clicks first.
        /// </summary>
        private System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();

        /// <summary>
        /// Maps every known method name to whether the license enables it. It is the data source of
        /// Cmb1, so its insertion order is both the combo order and the order in which
        /// PshAuto_Click downloads.
        /// </summary>
        private Dictionary<string, Boolean> data;

        /// <summary>
        /// Builds the controls, then binds Cmb1 to the method dictionary with every method
        /// initially disabled.
        /// </summary>
        public Main_wnd()
        {
            InitializeComponent();
            // Lists all 19 method names, each false. Only Fill_Cmb1_Methode sets entries to true,
            // from the access document; ComboBoxReset sets them back to false.
            this.data = new Dictionary<string, bool>
             {{ "constant", false }, { "communication", false }, {"date", false },
             {"supplier",false},{ "supplier_shortcut", false}, { "supplier_construction_time", false },{ "article", false },{"article_plus",false},{"article_group",false},
             {"manufacturer",false},{"service_item_description",false},{"service_item_predescription",false},{"service_item_material_list",false},
             {"service_item_plus",false},{"service_item_equivalent",false},{"service_item_group",false},{"service_item_tendertext",false},{"service_item_icon_tree",false},
             {"version",false}
         };
            // Binding through a BindingSource makes each combo item a KeyValuePair<string, bool>,
            // which is why the handlers cast SelectedItem to that type. After the values change,
            // the code creates a new BindingSource so the combo shows the new values.
            var bindingSource = new BindingSource { DataSource = this.data };
            Cmb1.DataSource = bindingSource;
            Cmb1.DisplayMember = "Key";
            Cmb1.ValueMember = "Value";
        }

        //=========================================================================================
        private void Main_wnd_Shown(object sender, EventArgs e)
        //=========================================================================================
        {
            // Method, supplier, rights and send controls stay disabled until settings and rights
            // have been loaded.
            Cmb1.Enabled = false;
            Cmb2.Enabled = false;
            PshRechte.Enabled = false;
            PshSend.Enabled = false;
            SetControls(false);
            // Caps the picker at today and selects today; SendData treats today as "no date
            // filter", so this default adds no date parameter.
            DTP1.MaxDate = DateTime.Today;
            DTP1.Value = DateTime.Today;
            this.Text = cApp + cVersion;
            // With a dd.MM.yyyy short date format, characters 8 and 9 of today's date string are
            // the last two digits of the year; they complete the label text, which ends in a
            // slash.
            label11.Text = label11.Text + DateTime.Today.ToString().Substring(8,2) ;
            // Incomplete settings open the settings dialog through PshConfig. When that dialog is
            // cancelled, its handler re-reads the registry and fetches rights if the settings are
            // now complete.
            if (!Read_All_Parameter())
            {
                PshRechte.Enabled = false;
                PshConfig.PerformClick();
            }
            else
            {
                PshRechte.Enabled = true;
                // Reaching this branch ends the start-up phase, so SendMethode starts reporting
                // methods that are not enabled.
                l_init = false;
                // The delayed start runs only when both keys are longer than three characters;
                // otherwise rights must be fetched manually with PshRechte.
                if (cLizenz.Trim().Length > 3 && cSoftware.Trim().Length > 3)
                {
                    // Lade Rechte nach 1 sec
                    timer.Interval = 1000;
                    // After one second Timer1_Tick runs the timed update check and then clicks
                    // PshRechte, which gives the form time to paint before the network calls block
                    // it.
                    timer.Enabled = true;
                    timer.Tick += Timer1_Tick;
                    timer.Start();
                    Write_LOGRequest("** Programm wurde gestartet **");

                }

            }
        }

        //=========================================================================================
        private Boolean Read_All_Parameter()
        //=========================================================================================
        {
            // Returns false when any required entry is blank, the license or software key is too
            // short, or the download folder does not exist. All problems are collected into one
            // message.
            Boolean l_Return = true;
            string cMsg = "";
            string cValue = "";

            //{{cKey,cType,cDefault}...}
            string[,,] cKeys = new string[,,]
            {{{"URL_VELVEVIA","C","https://connect.velvevia-service.de"}},
                {{"URL_APP","C","https://www.eltania.example/_kfeviewer"}},
                {{"Lizenz","C",""}},
                {{"Software","C",""}},
                {{"DL_Path","C","C:\\ZVEH\\"}},
                {{"ViewObjects","N","4"}},
                {{"Days","N","0"}},
                {{"TimeOut","N","20"}},
                {{"ChkTradeLang","B","FALSE" }},
                {{"ChkUpdate","B","TRUE" }},
                {{"ChkBackup","B","TRUE" }},
                {{"ChkVELVEVIAAuto","B","FALSE" }},
                {{"METAVersion","C","2"}},
                {{"Language","C","DE" }},
                {{"Trade","C","electro_velvevia" }},
                {{"ChkAllData","B","FALSE" }},
                {{"Connect_PathFile","C", Environment.CurrentDirectory + "\\LanveRia.exe"  }}
            };

            // Every key is read from the registry. A missing or blank value is replaced by its
            // default, and the default is written back so the settings dialog finds it; keys whose
            // default is blank (Lizenz, Software) make the result false.
            for (int i = 0; i < cKeys.GetLength(0); i++)
            {
                cValue = Read_Registry(cKeys[i, 0, 0]);
                if (string.IsNullOrWhiteSpace(cValue))
                {
                    Write_Registry(cKeys[i, 0, 0], cKeys[i, 0, 2]);
                    cValue = cKeys[i, 0, 2];
                    if (string.IsNullOrWhiteSpace(cValue))
                        l_Return = false;
                }
                // Copies the value into the matching field or control. Number and boolean entries
                // are converted with Convert, which accepts "TRUE"/"FALSE" in any case.
                switch (cKeys[i, 0, 0]) {
                    case "URL_VELVEVIA":
                        cVELVEVIA_URL = cValue;
                        break;
                    case "URL_APP":
                        cAPP_URL = cValue;
                        break;
                    case "Lizenz":
                        cLizenz = cValue;
                        // The minimum length is checked on the raw registry value; for example a
                        // 19-character key fails here even though it is not blank.
                        if (string.IsNullOrWhiteSpace(cLizenz) || cLizenz.Length < 20)
                        {
                            l_Return = false;
                            cMsg += "Der Eintrag Lizenz-Key fehlt oder ist unvollständig," + CRLF;
                        }
                        break;
                    case "Software":
                        cSoftware = cValue;
                        if (string.IsNullOrWhiteSpace(cSoftware) || cSoftware.Length < 8)
                        {
                            l_Return = false;
                            cMsg += "Der Eintrag Software-Key fehlt oder ist unvollständig," + CRLF;
                        }
                        break;
                    case "DL_Path":
                        cDL_Path = cValue;
                        // The download path is also shown in the title bar so the user can see
                        // where files go.
                        this.Text = cApp + cVersion + " * Downloadpfad = " + cDL_Path;
                        // A missing folder makes the result false; the folder is not created here.
                        if (!Directory.Exists(cDL_Path))
                        {
                            l_Return = false;
                            cMsg += "Der Download-Ordner ist nicht vorhanden, muss angelegt werden," + CRLF;
                        }
                        break;
                    case "ViewObjects":
                        // ViewObjects controls how many result objects PshSend_Click and
                        // PshAuto_Click show before truncating the display.
                        Sle30.Text = cValue;
                        break;
                    case "Days":
                        nTage = Convert.ToInt32(cValue);
                        break;
                    case "TimeOut":
                        nTimeout = Convert.ToInt32(cValue);
                        break;
                    case "ChkTradeLang":
                        l_TradeLang = Convert.ToBoolean(cValue);
                        break;
                    case "ChkUpdate":
                        l_AppUpdate = Convert.ToBoolean(cValue);
                        break;
                    case "ChkBackup":
                        l_Backup = Convert.ToBoolean(cValue);
                        break;
                    case "ChkVELVEVIAAuto":
                        l_VELVEVIAAuto = Convert.ToBoolean(cValue);
                        break;
                    case "METAVersion":
                        cMETAVersion = cValue;
                        break;
                    case "Language":
                        cLanguage = cValue;
                        break;
                    case "Trade":
                        cTrade = cValue;
                        break;
                    case "ChkAllData":
                        // Setting Checked raises Chk1_CheckedChanged, which writes the same value
                        // back to ChkAllData in upper case.
                        chk1.Checked = Convert.ToBoolean(cValue);
                        break;
                    default:
                        // Any key without a case, here Connect_PathFile (the last row), ends the
                        // loop by pushing i past the end. Its default has already been written to
                        // the registry above.
                        i = cKeys.GetLength(0) + 1;
                        break;
                }

            }
            Write_LOGRequest("** Registry gelesen");
            // One dialog lists every problem found, followed by a request to fill in the settings
            // dialog.
            if (!l_Return)
                MessageBox.Show(this, cMsg + CRLF + "Bitte erfassen Sie im Einstellung-Dialogs die notwendigen Einträge !", "Hinweis-Read_All_Parameter");
            return l_Return;
        }


        /*--------------------------------------------------
 * gewählte Methode sendet
 * */
        private void PshSend_Click(object sender, System.EventArgs e)
        //---------------------------------------------------
        {
            // Runs the selected method once with the URL in Sle8 and the fragment in Sle10, saves
            // the response as a file, refreshes the list row and displays the text.
            CloseAllChildwindows();
            PshSend.Enabled = false;
            PshSearch.Enabled = false;
            _Textbox.Clear();
            _Textbox.Text = "Lade Daten >" + selKey + "< !";
            Txt31.Text = "";
            Txt32.Text = "";
            string cFile = "";
            // "SS" or "ST" tags the listView2 row type in column 8: each supplier has one row per
            // supplier method, and the tag tells them apart.
            string cKz = "SS";
            string cResult = "";
            int nTotal = 0;

            if (selKey.Equals("supplier_construction_time"))
                cKz = "ST";
            // Both URL and fragment come from the text boxes, so any manual edits the user made
            // there are sent as typed.
            cResult = MakeWebRequest(Sle8.Text, Sle10.Text);
            // speichere Datei als Download-JSon
            if (selKey.Equals("supplier_shortcut") || selKey.Equals("supplier_construction_time"))
            {
                cFile = selKey + "_" + Cmb2.Text + "_json.txt";
                System.IO.File.WriteAllText(cDL_Path + cFile, cResult);
                // Lets the UI repaint before the list row is refreshed from the new file.
                Application.DoEvents();
                ListView2Update(Cmb2.Text, cDL_Path + cFile, cKz);
            }
            else
            {
                // Other methods overwrite a single file per method, for example article_json.txt.
                cFile = selKey + "_json.txt";
                System.IO.File.WriteAllText(cDL_Path + cFile, cResult);
                Application.DoEvents();
                ListView1Update(selKey, cDL_Path + cFile);
            }

            // The total count is looked for only in the first 200 characters, where the response
            // header sits.
            if (cResult.Length >= 200)
            {
                nTotal = GetTotal(cResult.Substring(0, 200));
            }

            // The display is truncated only for unpaged requests (offset and limit both "0") when
            // ViewObjects is above 0 and the total is at least that number. The full text is still
            // in the file.
            if (Sle3.Text.Equals("0") && Sle4.Text.Equals("0") && Convert.ToInt32(Sle30.Text) > 0 &&
                nTotal > 0 && nTotal >= Convert.ToInt32(Sle30.Text))
            {
                // AT finds where the (ViewObjects + 1)-th "}," line end sits. With ViewObjects 4
                // and the fifth match at index 900, the box shows characters 0 to 902.
                int nTextsize = AT(cResult, 0, Convert.ToInt32(Sle30.Text));
                if (nTextsize > 0)
                {
                    _Textbox.Text = cResult.Substring(0, nTextsize);
                }
                else
                {
                    // Fewer matches than needed make AT return -1, so the whole response is shown.
                    _Textbox.Text = cResult;
                }
            }
            else
            {
                _Textbox.Text = cResult;
                // Search is enabled only when the box holds the complete response.
                PshSearch.Enabled = true;
            }
            // Drops the response string before GC.Collect so a large download does not stay in
            // memory.
            cResult = "";
            GC.Collect();
            // A manual "date" run compares server change times with the local files and may start
            // the update download.
            if (!l_Auto)
                if (selKey.Equals("date"))
                {
                    Check_Update(cDL_Path + cFile);
                }
            // Focus returns to the method combo so the next method can be chosen right away.
            Cmb1.Select();
            PshSend.Enabled = true;
        }

        //================================================================
        private void Sle3_TextChanged(object sender, EventArgs e)
        //================================================================
        {
            // Offset changed: rebuilds the fragment in Sle10.
            SendData();
        }

        //================================================================
        private void Sle4_TextChanged(object sender, EventArgs e)
        //================================================================
        {
            // Limit changed: rebuilds the fragment in Sle10.
            SendData();
        }

        //================================================================
        private void Sle30_Leave(object sender, EventArgs e)
        //================================================================
        {
            // Stores the display limit when the box loses focus, so it survives a restart.
            Write_Registry("ViewObjects", Sle30.Text);
        }

        //================================================================
        private void Sle30_KeyPress(object sender, KeyPressEventArgs e)
        //================================================================
        {
            // Marking the key as handled drops every typed character except digits and control
            // keys such as Backspace.
            if (!Char.IsDigit(e.KeyChar) && !Char.IsControl(e.KeyChar))
                e.Handled = true;
        }

        //================================================================
        private void DTP1_ValueChanged(object sender, EventArgs e)
        //================================================================
        {
            // Date changed: rebuilds the fragment in Sle10; a date equal to today adds no
            // parameter.
            SendData();
        }

        
        //================================================================
        private void Cmb1_SelectionChangeCommitted(object sender, EventArgs e)
        //================================================================
        {
            // SelectionChangeCommitted is raised only for user changes, so the programmatic
            // selections made elsewhere do not reach this handler.
            var selItem = (KeyValuePair<string, bool>)Cmb1.SelectedItem;
            selKey = selItem.Key;
            selValue = selItem.Value;
            // Methods the license has not enabled are ignored here without a message.
            if (selValue)
            {

                // Highlights the listView1 row of the chosen method so both views show the same
                // selection.
                foreach (ListViewItem item in listView1.Items)
                {
                    if (item.Text.Equals(selKey))
                    {
                        listView1.Items[item.Index].Selected = true;
                        break;
                    }
                }
                // Each of these assignments raises its change event, so SendData runs with the
                // reset values.
                Sle3.Text = "0";
                Sle4.Text = "0";
                DTP1.Value = DateTime.Today;
                cSelSupplier = "";
                // communication takes its body from the dialog behind PshComm, so the URL,
                // parameters and supplier fields are cleared and the send button stays off.
                if (Cmb1.Text.Equals("communication"))
                {
                    Sle8.Text = "";
                    Sle10.Text = "";
                    Cmb2.Enabled = false;
                    Cmb2.SelectedIndex = -1;
                    SetControls(false);
                    listView2.Enabled = false;
                    ListViewItemUnselect(2, -1);
                    PshComm.Enabled = true;
                    PshSend.Enabled = false;
                    TxtInfo.Text = "Betätigen Sie bitte den Button [Kommunikation]";
                }
                else
                    SendMethode();
            }
        }

        //================================================================
        private void Cmb2_SelectedIndexChanged_1(object sender, System.EventArgs e)
        //================================================================
        {
            // SendSupplier rebuilds the fragment for the chosen supplier. The loop then selects
            // the listView2 row for that supplier whose tag matches the current supplier method.
            SendSupplier();
            string cKz = "SS";
            if (selKey.Equals("supplier_construction_time"))
                cKz = "ST";
            foreach (ListViewItem item in listView2.Items)
            {
                if (item.Text.Equals(Cmb2.Text) && item.SubItems[8].Text.Equals(cKz))
                {
                    listView2.Items[item.Index].Selected = true;
                    break;
                }
            }
            // Expects listView2 to have a selected row at this point, either the one chosen above
            // or one still selected from earlier.
            listView2.SelectedItems[0].EnsureVisible();
        }

        //================================================================
        private void Chk1_CheckedChanged(object sender, System.EventArgs e)
        //================================================================
        {
            // Writes "TRUE" or "FALSE", which Read_All_Parameter converts back with
            // Convert.ToBoolean.
            Write_Registry("ChkAllData", To_Upper(Convert.ToString(chk1.Checked)));
        }

        //================================================================
        private string Read_Registry(string cKey)
        //================================================================
        {
            // Registry.GetValue returns null when the key or the value does not exist;
            // Read_All_Parameter treats that like a blank value.
            return (string)Registry.GetValue("HKEY_CURRENT_USER\\Software\\ELTANIA\\LanveRiaC", cKey, null);
        }

        //================================================================
        private void Write_Registry(string cKey, string cWert)
        //================================================================
        {
            // Opens the key for writing and creates it if it is absent; registry paths are
            // case-insensitive, so this is the same key Read_Registry reads.
            try
            {
                //Registry
                RegistryKey rwReg = Registry.CurrentUser.OpenSubKey("SOFTWARE\\ELTANIA\\LanveRiaC", true);
                if (rwReg == null)
                {
                    rwReg = Registry.CurrentUser.CreateSubKey("SOFTWARE\\ELTANIA\\LanveRiaC");
                }
                rwReg.SetValue(cKey, cWert);
                // Every write also stores the current time under LastChange.
                rwReg.SetValue("LastChange", DateTime.Now);
                rwReg.Close();
            }
            catch
            {
                // Any failure shows a message with the key name as the caption, and the value is
                // not stored.
                MessageBox.Show("Fehler beim Schreiben in die Registry", cKey);
            }

        }



        /*-------------------
         * Schnittstelle Methode
         * 
         * 
         * 
         * 
         */
        //================================================
        private void SendMethode()
        //================================================
        {
            // Prepares the URL and enables the controls that the selected method accepts; PshSend
            // is turned back on only at the end.
            PshSend.Enabled = false;
            Application.DoEvents();
            Sle8.Text = "";
            if (selValue)
            {
                // The URL is the base URL plus the method name, for example <base>/article.
                Sle8.Text += cVELVEVIA_URL + "/" + selKey;
                if (!selKey.Equals("communication") || !selKey.Equals("version"))
                {
                    // Refreshes Sle10 from offset, limit, date and any supplier fragment.
                    SendData();
                }
                // Supplier methods need a supplier. With none chosen, the user is sent to Cmb2 and
                // the method returns with sending disabled.
                if (selKey.Equals("supplier_shortcut") || selKey.Equals("supplier_construction_time"))
                {
                    SetControls(true);
                    if (string.IsNullOrWhiteSpace(Cmb2.Text))
                    {
                        Cmb2.Enabled = true;
                        Cmb2.Select();
                        listView2.Enabled = true;
                        PshSend.Enabled = false;
                        TxtInfo.Text = "Wählen Sie bitte einen Großhändler aus";
                        Application.DoEvents();
                        return;
                    }
                    else
                        SendSupplier();
                }
                else if (selKey.Equals("service_item_tendertext") || selKey.Equals("service_item_icon_tree"))
                {
                    SetControls(false);
                    Cmb2.Enabled = false;
                    Cmb2.SelectedIndex = -1;
                    listView2.Enabled = false;
                    ListViewItemUnselect(2, -1);
                }
                else if (selKey.Equals("communication") || selKey.Equals("date") || selKey.Equals("version"))
                {
                    SetControls(false);
                    Cmb2.Enabled = false;
                    Cmb2.SelectedIndex = -1;
                    listView2.Enabled = false;
                    ListViewItemUnselect(2, -1);
                }
                else{
                    SetControls(true);
                    Cmb2.Enabled = false;
                    Cmb2.SelectedIndex = -1;
                    listView2.Enabled = false;
                    ListViewItemUnselect(2, -1);
               }
                PshSend.Enabled = true;
                TxtInfo.Text = "Betätigen Sie [Ausführen], bzw.wählen Sie weitere mögliche Parameter";
                Application.DoEvents();
             }
            else
            {
                // The message appears only once start-up is over; during start-up selections come
                // from code.
                if (!l_init)
                    MessageBox.Show(this, "Die Methode ist für Sie nicht frei geschaltet");
            }
        }

        //=============================================================
        private void SendSupplier()
        //=============================================================
        {
            // Builds the supplier part of the fragment from Cmb2 and writes the fragment to Sle10.
            int nitems = Cmb2.Items.Count;
            if (l_TradeLang)
            {
                cSelData = "&language=" + cLanguage + "&trade=" + cTrade;
            }
            else
                cSelData = "";

            // No suppliers were loaded, so there is nothing to pick and sending stays disabled.
            if (nitems == 0)
            {
                Cmb2.Enabled = false;
                PshSend.Enabled = false;
                Application.DoEvents();
                return;
            }
            // With supplier ABC and language/trade off, Sle10 becomes "&supplier=ABC";
            // MakeWebRequest later strips the leading "&".
            if (!string.IsNullOrWhiteSpace(Cmb2.Text))
            {
                PshSend.Enabled = true;
                Application.DoEvents();
                cSelSupplier = "&supplier=" + Cmb2.Text;
                TxtInfo.Text = "Betätigen Sie [Ausführen], bzw.wählen Sie weitere mögliche Parameter";
                Sle10.Text = cSelData + cSelSupplier;

            }
        }

        //=============================================================
        private void SendData()
        //=============================================================
        {
            // Fragment order is language/trade, offset, limit, date. A value of "0" omits that
            // parameter, so offset 100 and limit 50 give "&offset=100&limit=50".
            cSelData = "";
            if (l_TradeLang)
                cSelData += "&language=" + cLanguage + "&trade=" + cTrade;
            if (Sle3.Text != "0")
                cSelData += "&offset=" + Sle3.Text;
            if (Sle4.Text != "0")
                cSelData += "&limit=" + Sle4.Text;
            // DTP1.Text is read as dd.MM.yyyy: positions 6 to 9, 3 to 4 and 0 to 1 are rearranged
            // into yyyy-MM-dd. Today's date, or an empty text, adds nothing.
            if (DTP1.Text != DateTime.Today.ToString("d") && DTP1.Text.Length > 0)
            {
                cSelData += "&date=" + DTP1.Text.Substring(6, 4) + "-" + DTP1.Text.Substring(3, 2) + "-" + DTP1.Text.Substring(0, 2);
            }
            // The supplier fragment always comes last.
            Sle10.Text = cSelData + cSelSupplier;
        }

        /*-------------------
         * Ermittle Gültigkeit, Funktionen
         * 
         * 
         * 
         * 
         */
        //================================================================
        private void PshRechte_Click(object sender, System.EventArgs e)
        //================================================================
        {
            // Fetches the access document and rebuilds the method and supplier lists from it.
            CloseAllChildwindows();
            // Stops the start-up timer in case the user clicks before it fires.
            timer.Stop();
            timer.Enabled = false;
            PshRechte.Enabled = false;
            PshSend.Enabled = false;
            PshConfig.Enabled = false;
            Cmb1.SelectedIndex = -1;
            Cmb2.SelectedIndex = -1;
            _Textbox.Clear();
            _Textbox.Text = "Hole Zugriff-Daten !";
            Application.DoEvents();
            // A request to the bare base URL with no fragment is a GET and returns the access
            // document. It is saved as Zugriff_json.txt, a name DeleteAllJsonFiles protects by
            // renaming it first.
            _Textbox.Text = MakeWebRequest(cVELVEVIA_URL, "");
            System.IO.File.WriteAllText(cDL_Path + "Zugriff_json.txt", _Textbox.Text);
            Write_LOGRequest("** Zugangsrechte gelesen **");
            string cStatus = "";
            // Responses shorter than 50 characters skip all processing; only PshConfig is enabled
            // again and PshRechte stays off.
            if (_Textbox.Text.Length >= 50)
            {
                // Statuspruef returns the raw text after "status": up to the next comma, for
                // example " true", so Contains is used instead of an exact comparison.
                cStatus = Statuspruef(_Textbox.Text.Substring(0, 50));
                if (cStatus.Contains("true"))
                {
                    // Must run before CheckLicenceTimeOut because it writes the expiry date into
                    // Txt21, which the check reads.
                    Fill_Cmb1_Methode(_Textbox.Text);
                    // An expired license returns here, before PshConfig is enabled again at the
                    // end.
                    if (!CheckLicenceTimeOut())
                        return;
                    // Builds the supplier rows; it relies on listView1 already holding the
                    // supplier methods.
                    Fill_Cmb2_GH(_Textbox.Text);
                    // In auto-start mode the "date" check runs first, then the user is asked; Yes
                    // starts the automatic download and clears the auto-start setting.
                    if (l_VELVEVIAAuto)
                    {
                        ReadDate();
                        if (MessageBox.Show(
                        "Der automatische Download wurde beim Start des Programms per Registry-Parameter eingeleitet." + CRLF +
                        "Download jetzt ausführen ?",
                        "Anfrage", MessageBoxButtons.YesNo) == DialogResult.Yes)
                        {
                            PshAuto.PerformClick();
                            Write_Registry("ChkVELVEVIAAuto", "False");
                            l_VELVEVIAAuto = false;
                        }

                    }
                    else
                    {
                        // Otherwise the user may check for server-side changes right away, and the
                        // method combo gets focus.
                        if (MessageBox.Show(
                            "Die Berechtigungen wurden gelesen, es kann jetzt auf Daten-Updates auf dem META-Server geprüft werden." + CRLF +
                            "Möchten Sie jetzt direkt den Update-Status mit Methode 'date' abfragen ?",
                            "Anfrage", MessageBoxButtons.YesNo) == DialogResult.Yes)
                        {
                            ReadDate();
                        }
                        PshRechte.Enabled = true;
                        TxtInfo.Text = "Wählen Sie bitte die Applikations-Methode";
                        Cmb1.Focus();
                    }
                }
                else
                {
                    // A status other than true empties both lists, disables every method and locks
                    // the rights button.
                    ListViewItemDelete(1, -1);
                    ListViewItemDelete(2, -1);
                    ComboBoxReset(1);
                    Sle8.Text = "";
                    Sle10.Text = "";
                    PshRechte.Enabled = false;
                    TxtInfo.Text = "Die eingetragenen Lizenzdaten sind fehlerhaft!";
                    Write_LOGRequest("fehlerhafte Lizenzdaten");

                }
            }
            PshConfig.Enabled = true;
        }

        //===================================================================
        private void PshComm_Click(object sender, System.EventArgs e)
        //===================================================================
        {
            CloseAllChildwindows();

            // Selects the communication row and method first so the UI matches the request about
            // to be sent.
            foreach (ListViewItem item in listView1.Items)
            {
                if (item.Text.Equals("communication"))
                {
                    listView1.Items[item.Index].Selected = true;
                    Cmb1.SelectedIndex = Cmb1.FindStringExact(item.Text);
                    var selItem = (KeyValuePair<string, bool>)Cmb1.SelectedItem;
                    selKey = selItem.Key;
                    selValue = selItem.Value;
                    SendMethode();
                    Application.DoEvents();
                    break;
                }
            }
            // The dialog's cResult, when not blank, is posted as the request body to
            // <base>/communication.
            Kommu_wnd oKommu_wnd = new Kommu_wnd();
            var result = oKommu_wnd.ShowDialog();
            if (!string.IsNullOrWhiteSpace(oKommu_wnd.cResult))
            {
                Sle8.Text = cVELVEVIA_URL + "/communication";
                Sle10.Text = oKommu_wnd.cResult;
                _Textbox.Text = MakeWebRequest(Sle8.Text, oKommu_wnd.cResult);
                Application.DoEvents();
                // Success is decided only by whether the response text contains "Success".
                if (_Textbox.Text.IndexOf("Success") != -1)
                {
                    // The dialog's DialogResult value is appended to the message text.
                    MessageBox.Show("Nachricht wurde gesendet." + CRLF + result, "Meldung");
                }
                else
                {
                    MessageBox.Show("Nachricht wurde fehlerhaft gesendet." + CRLF + result, "Meldung");
                }

            }
            else
            {
                MessageBox.Show("es wurde kein Sendestring übergeben." + CRLF + result, "Kommunikation-Result");
            }
        }

        //================================================================
        private void PshAuto_Click(object sender, System.EventArgs e)
        //================================================================
        {
            // Automatic download: walks every enabled method in dictionary order and saves one
            // file per method, or one per supplier for supplier methods. In update mode only rows
            // marked "*" are fetched.
            CloseAllChildwindows();
            int n = 0;
            int i = 0;
            // Index into Cmb2 for the supplier of the current listView2 row; -1 when that name is
            // not in the combo.
            int nGH = -1;
            PshAuto.Enabled = false;
            TxtInfo.Text = "Der automatische VELVEVIA-Downloadmodus wurde initialisiert.";
            if (l_TradeLang)
            {
                cSelData = "&language=" + cLanguage + "&trade=" + cTrade;
            }
            else
                cSelData = "";

            string cResult = "";
            int nTotal = 0;
            Write_LOGRequest("Der automatische VELVEVIA-Downloadmodus wurde gestartet");
            if (l_Backup)
            {
                // Backup folder name includes the current time, for example Backup_Connect_
                // followed by yyyyMMdd_HHmmss.
                string cDate = DateTime.Now.ToString("yyyyMMdd_HHmmss");
                // Source path loses its trailing separator so the quoted argument does not end in
                // a backslash right before the closing quote; the last argument limits robocopy to
                // *_json.txt files.
                BackupProcess("\"" + cDL_Path.TrimEnd(Path.DirectorySeparatorChar, '\\') + "\" \"" + cDL_Path + "Backup_Connect_" + cDate + "\" *_json.txt",true);
            }
            // DeleteAllJsonFiles asks for confirmation, so a No there keeps the old files.
            if (l_JsnDelete)
                DeleteAllJsonFiles();
            if (!l_JsnUpdate)
            {
                if (DTP1.Text != DateTime.Today.ToString("d") && DTP1.Text.Length > 0)
                {
                    if (cSelData.Length > 0)
                    {
                        cSelData += "&";
                    }
                    cSelData += "date=" + DTP1.Text.Substring(6, 4) + "-" + DTP1.Text.Substring(3, 2) + "-" + DTP1.Text.Substring(0, 2);
                }
            }
            else{
                // Update mode checks chk1, so methods otherwise skipped without it, such as
                // supplier_construction_time, are included.
                chk1.Checked = true;
            }

            // Disables the top-level text boxes, combos, pickers and buttons during the loop; the
            // list views are not among those types and stay usable.
            SetControlsEnabled(false);

            // Tells PshSend_Click not to start Check_Update while the loop runs.
            l_Auto = true;
            string cKz = "";
            // Setting SelectedIndex from code does not raise SelectionChangeCommitted, so only the
            // fields below are updated.
            for (n = 0; n <= Cmb1.Items.Count - 1; n++)
            {
                Cmb1.SelectedIndex = n;
                var selItem = (KeyValuePair<string, bool>)Cmb1.SelectedItem;
                selKey = selItem.Key;
                selValue = selItem.Value;
                // Methods the license does not enable are skipped entirely.
                if (selValue)
                {
                    // The URL is built directly here; SendMethode is not called inside the loop.
                    Sle8.Text = cVELVEVIA_URL + "/" + selKey;
                    Application.DoEvents();

                    // Each method starts from the language/trade fragment again.
                    if (l_TradeLang)
                      {
                        cSelData = "&language=" + cLanguage + "&trade=" + cTrade;
                       }
                     else
                        cSelData = "";

                    // supplier_shortcut is fetched for every supplier; supplier_construction_time
                    // only when chk1 is checked.
                    if (selKey.Equals("supplier_shortcut") || (chk1.Checked && selKey.Equals("supplier_construction_time")))
                    {
                        cKz = "SS";
                        if (selKey.Equals("supplier_construction_time"))
                            cKz = "ST"; 
                        // Selecting row i deselects the others because MultiSelect is off, so
                        // SelectedItems[0] is row i.
                        for (i = 0; i < listView2.Items.Count; i++)
                        {
                            listView2.Items[i].Selected = true;
                            Application.DoEvents();
                            nGH = Cmb2.FindStringExact(listView2.SelectedItems[0].SubItems[0].Text);
                            // Rows whose supplier is not in Cmb2 are skipped.
                            if (nGH != -1)
                                Cmb2.SelectedIndex = nGH;
                            else
                                continue;
                            // Rows tagged for the other supplier method are skipped.
                            if (listView2.Items[i].SubItems[8].Text != cKz)
                                continue;
                            // In update mode only rows with "*" in the Up column are fetched. With
                            // the change flag set, "date=" gets the existing file's UTC write time
                            // in "yyyy-MM-dd HH:mm:ss" form. The mark is cleared once the row is
                            // taken.
                            if (l_JsnUpdate)
                            {
                                if (listView2.Items[i].SubItems[9].Text == "*")
                                {
                                    if (l_JsnChange)
                                    {
                                        if (cSelData.Length > 0)
                                        {
                                            cSelData += "&";
                                        }
                                        cSelData += "date=" + FileDate(listView2.Items[i].SubItems[7].Text);
                                    }
                                    MessageBox.Show(this, "Diese Datei wird upgedated" + CRLF +
                                        listView2.Items[i].SubItems[7].Text + CRLF + "ab Datumsgrenze " + CRLF + cSelData, "Update-Hinweis");
                                    listView2.Items[i].SubItems[9].Text = "";
                                }
                                else
                                    continue;
                            }
                            // Separator so the supplier parameter follows any existing fragment; a
                            // leading "&" is removed by MakeWebRequest.
                            string cAnd = "";
                            if (cSelData.Length > 0)
                            {
                                cAnd = "&";
                            }
                            _Textbox.Clear();
                            Txt31.Text = "";
                            Txt32.Text = "";
                            _Textbox.Text = "Lade Daten >" + selKey + "< !";
                            cSelData += cAnd + "supplier=" + listView2.Items[i].Text;
                            cResult = MakeWebRequest(Sle8.Text, cSelData);
                            // MakeWebRequest returns "keine Antwort" after a timeout or an
                            // unmapped error. Yes retries the same row by stepping i back before
                            // continue, No moves to the next row, and Cancel leaves the supplier
                            // loop only, so the method loop goes on.
                            if (cResult.Equals("keine Antwort"))
                            {
                                DialogResult answer = MessageBox.Show(this, "Auto_Download VELVEVIA-Daten" + CRLF +
                                    "Es ist ein Fehler aufgetreten !" + CRLF +
                                    "Download der selben Datei erneut versuchen [JA]" + CRLF +
                                    "Download der nächsten Datei [NEIN]" + CRLF +
                                    "gesamten Download beenden [ABBRECHEN]",
                                    "Anfrage", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                                if (answer == DialogResult.Yes)
                                {
                                    i--;
                                    continue;
                                }
                                else if (answer == DialogResult.No)
                                    continue;
                                else if (answer == DialogResult.Cancel)
                                {
                                    break;
                                }
                            }
                            else
                            {
                                // speichere Datei als Download-JSon
                                Application.DoEvents();
                                // For example supplier_shortcut_ABC_json.txt in the download
                                // folder.
                                string cFile = cDL_Path + selKey + "_" + listView2.Items[i].Text + "_json.txt";
                                System.IO.File.WriteAllText(cFile, cResult);
                                Application.DoEvents();
                                // Refreshes the matching row from the new file.
                                ListView2Update(listView2.Items[i].Text, cFile, cKz);
                                // Checks that the write left a file behind and reports the URL,
                                // fragment and path if not.
                                if (!File.Exists(cFile))
                                    MessageBox.Show(this, "MakeWebRequest" + CRLF + Sle8.Text + CRLF + cSelData + CRLF + cFile + CRLF + "wurde nicht geschrieben.", "Update-Hinweis");
                            }
                            cSelData = "";
                            Sle10.Text = "";

                        }

                    }
                    else
                    {
                        // Without chk1 these methods are not downloaded, and continue also skips
                        // the display step below.
                        if (!chk1.Checked && (selKey.Equals("communication") || 
                                              selKey.Equals("service_item_tendertext") ||
                                              selKey.Equals("service_item_icon_tree") ||
                                              selKey.Equals("version") ||
                                              selKey.Equals("supplier_construction_time")))
                        {
                                            continue;
                        }
                        // Clears any supplier selection left from a supplier method.
                        Cmb2.SelectedIndex = -1;
                        ListViewItemUnselect(2, -1);
                        // Update mode for ordinary methods: the row's Up column (8) must hold "*";
                        // the change flag adds "date=" from the file's write time.
                        if (l_JsnUpdate)
                        {
                            if (l_TradeLang)
                            {
                                cSelData = "&language=" + cLanguage + "&trade=" + cTrade;
                            }
                            else
                                cSelData = "";
                            foreach (ListViewItem item in listView1.Items)
                            {
                                if (item.Text.Equals(selKey))
                                {
                                    listView1.Items[item.Index].Selected = true;
                                    break;
                                }
                            }
                            // Relies on the matching row having been selected above;
                            // Fill_Cmb1_Methode adds a row for each method it enables.
                            if (listView1.SelectedItems[0].SubItems[8].Text == "*")
                            {
                                if (l_JsnChange)
                                {
                                    if (cSelData.Length > 0)
                                        cSelData += "&";
                                    cSelData += "date=" + FileDate(listView1.SelectedItems[0].SubItems[7].Text);
                                }
                                MessageBox.Show(this, "Diese Datei wird upgedated" + CRLF +
                                    listView1.SelectedItems[0].SubItems[7].Text + CRLF + "ab Datumsgrenze " + CRLF + cSelData, "Update-Hinweis");
                                listView1.SelectedItems[0].SubItems[8].Text = "";
                            }
                            else
                                continue;
                        }
                        _Textbox.Clear();
                        Txt31.Text = "";
                        Txt32.Text = "";
                        _Textbox.Text = "Lade Daten >" + selKey + "< !";
                        Application.DoEvents();
                        cResult = MakeWebRequest(Sle8.Text, cSelData);
                        // Yes retries the same method by stepping n back before continue, No moves
                        // to the next method, and Cancel ends the whole method loop.
                        if (cResult.Equals("keine Antwort"))
                        {
                            DialogResult answer = MessageBox.Show(this, "Auto_Download GH-Daten" + CRLF +
                                "Es ist ein Fehler aufgetreten !" + CRLF +
                                "Download der selben Datei erneut versuchen [JA]" + CRLF +
                                "Download der nächsten Datei [NEIN]" + CRLF +
                                "gesamten Download beenden [ABBRECHEN]",
                                "Anfrage", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                            if (answer == DialogResult.Yes)
                            {
                                n--;
                                continue;
                            }
                            else if (answer == DialogResult.No)
                                continue;
                            else if (answer == DialogResult.Cancel)
                            {
                                break;
                            }
                        }
                        else
                        {
                            // speichere Datei als Download-JSon
                            string cFile = cDL_Path + selKey + "_json.txt";
                            System.IO.File.WriteAllText(cFile, cResult);
                            Application.DoEvents();
                            ListView1Update(selKey, cFile);


                            if (!File.Exists(cFile))
                                MessageBox.Show(this, "MakeWebRequest" + CRLF + Sle8.Text + CRLF + cSelData + CRLF + cFile + CRLF + "wurde nicht geschrieben.", "Update-Hinweis");
                        }
                    }

                    // Same display truncation rule as in PshSend_Click, based on ViewObjects and
                    // the header total.
                    if (cResult.Length >= 200)
                    {
                        nTotal = GetTotal(cResult.Substring(0, 200));
                    }

                    if (Sle3.Text.Equals("0") && Sle4.Text.Equals("0") && Convert.ToInt32(Sle30.Text) > 0 &&
                        nTotal > 0 && nTotal >= Convert.ToInt32(Sle30.Text))
                    {
                        int nTextsize = AT(cResult, 0, Convert.ToInt32(Sle30.Text));
                        if (nTextsize > 0)
                        {
                            _Textbox.Text = cResult.Substring(0, nTextsize);
                        }
                        else
                        {
                            _Textbox.Text = cResult;
                        }
                    }
                    else
                    {
                        _Textbox.Text = cResult;
                    }

                    // Shows the managed heap size in bytes while the loop runs; it is cleared
                    // after the run.
                    Txt40.Text = System.GC.GetTotalMemory(false).ToString();
                    cResult = "";
                    GC.Collect();
                }
            }

            // Resets the update flags so the next run is a full download unless Check_Update sets
            // them again.
            l_JsnUpdate = false;
            l_JsnChange = false;
            l_Auto = false;
            Cmb1.SelectedIndex = -1;
            Cmb2.SelectedIndex = -1;
            ListViewItemUnselect(1, -1);
            ListViewItemUnselect(2, -1);
            // Stores the first ten characters of the current date-time string, which is the date
            // part with a dd.MM.yyyy format.
            Write_Registry("LastDownload", DateTime.Now.ToString().Substring(0, 10));
            MessageBox.Show(this, "Die Daten wurden zur Weiterbearbeitung im Ordner:" + CRLF +
                cDL_Path + CRLF + "mit der Erweiterung: _json.Txt" + CRLF + "gespeichert." + CRLF +
                "Weitere Infos finden Sie in der 'DATUM_Request.log' Datei im Downloadordner." + CRLF +
                CRLF + "Sie können das Programm jetzt beenden.", "Hinweis");
            PshAuto.Enabled = true;
            SetControlsEnabled(true);
            SetControls(false);
            Cmb2.Enabled = false;
            Txt40.Text = "";
            Sle8.Text = "";
            Sle10.Text = "";
            // Clears the auto-start setting so the next start does not offer the download again.
            Write_Registry("ChkVELVEVIAAuto", "False");
            TxtInfo.Text = "Der automatische VELVEVIA-Downloadmodus wurde abgeschlossen.";
            Write_LOGRequest("Der automatische VELVEVIA-Downloadmodus wurde beendet");

        }


        /*----------------
        Einstellungen
        * 
        */
        //============================
        private void PshConfig_Click(object sender, EventArgs e)
        //============================
        {
            // The settings dialog is modal. OK runs a forced version check, which offers to
            // reinstall even when the program is current. Any other result re-reads the registry
            // and fetches rights once the settings are complete.
            CloseAllChildwindows();
            Settings_wnd oSettings_wnd = new Settings_wnd();
            System.Windows.Forms.DialogResult result = oSettings_wnd.ShowDialog();
            if (result == DialogResult.OK)
            {
                AppUpdate(false);
            }
            else
            {
                if (Read_All_Parameter())
                {
                    PshRechte.Enabled = true;
                    PshRechte.PerformClick();
                }
            }
        }


        //================================
        private void Fill_Cmb1_Methode(string cText)
        //================================
        {
            // Parses the access document as text rather than as JSON objects. It relies on
            // MakeWebRequest's indented output, where each array element sits on its own line and
            // each value ends before a comma.
            string cKey = "\"date_expired\":";
            string cDelimiter = ",";
            string cResult = "";
            string cFile = "";
            // The expiry date is read from _Textbox.Text, which PshRechte_Click has just set to
            // the same text that arrives as cText.
            int nStartPos = _Textbox.Text.IndexOf(cKey) + cKey.Length;
            int nEndPos = _Textbox.Text.IndexOf(cDelimiter, nStartPos);

            // Clears the rows and disables every method before the current rights are applied.
            listView1.Items.Clear();

            ComboBoxReset(1);
            Sle8.Text = "";
            Sle10.Text = "";
            //auswerten des Date-Jsons für die gültigen Methoden
            cResult = _Textbox.Text.Substring(nStartPos, nEndPos - nStartPos);
            cResult = cResult.Replace("\"", "").Trim();
            if (cResult == "")
            {
                Txt21.Text = "Endlos";
            }
            else
            {
                // The first ten characters of the converted date are shown, and
                // CheckLicenceTimeOut parses them back.
                Txt21.Text = Convert.ToString(Convert.ToDateTime(cResult)).Substring(0, 10);
            }
            // Takes everything from "methods": [ to the next ]. Removing spaces, commas and quotes
            // leaves one method name per line, so an element line like "article", becomes article.
            cKey = "\"methods\": [";
            cDelimiter = "]";
            cResult = "";
            nStartPos = cText.IndexOf(cKey) + cKey.Length;
            nEndPos = cText.IndexOf(cDelimiter, nStartPos);
            cResult = cText.Substring(nStartPos, nEndPos - nStartPos);
            cResult = cResult.Replace(" ", "");
            cResult = cResult.Replace(",", "");
            cResult = cResult.Replace("\"", "");
            if (cResult.Length > 0)
            {
                string line;
                StringReader oReader = new StringReader(cResult);
                while ((line = oReader.ReadLine()) != null)
                {
                    if (!string.IsNullOrWhiteSpace(line))
                    {
                        // FindString returns the first item that starts with the text, ignoring
                        // case; names not in the dictionary are ignored.
                        int nSelMethod = Cmb1.FindString(line);
                        if (nSelMethod >= 0)
                        {
                            Cmb1.SelectedIndex = nSelMethod;
                            // Enables the method in the dictionary; the combo shows the change
                            // only after the rebinding below.
                            this.data[Cmb1.Text] = true;
                            if (Cmb1.Text.Equals("communication"))
                                PshComm.Enabled = true;
                            // Supplier methods have no single file; their files are tracked per
                            // supplier in listView2.
                            if (line == "supplier_shortcut" || line == "supplier_construction_time")
                            {
                                cFile = "";
                            }
                            else
                            {
                                cFile = cDL_Path + line + "_json.txt";
                            }
                            // GetHeaderArray slots map to the columns Total (6), Limit (4), Offset
                            // (5), Status (0), Message (1) and path (7). All slots are null when
                            // no file exists yet, and the last column is the empty Up mark.
                            string[] aHeaderArray = GetHeaderArray(cFile);
                            var lvitem = new ListViewItem(new[]{line,FileDate(cFile),
                                aHeaderArray[6], aHeaderArray[4], aHeaderArray[5],
                                aHeaderArray[0],aHeaderArray[1],aHeaderArray[7],""});
                            listView1.Items.Add(lvitem);

                            Application.DoEvents();
                            // Keeps the newest row visible while the list grows past its visible
                            // height.
                            if (listView1.Items.Count > 16)
                                listView1.Items[listView1.Items.Count - 1].EnsureVisible();
                        }
                    }
                }
                // Scrolls back to the first row once the list is filled.
                listView1.Items[0].EnsureVisible();
                // Rebinding with a new BindingSource makes Cmb1 show the values changed above.
                Cmb1.DataSource = new BindingSource(this.data, null);
                Cmb1.Enabled = true;
                if (Cmb1.Items.Count > 0)
                    PshAuto.Enabled = true;
            }
        }

        //===============================
        private void Fill_Cmb2_GH(string cText)
        //===============================
        {
            // Same text parsing for the "supplier" array. Each supplier gets one listView2 row for
            // each supplier method present in listView1, so this must run after Fill_Cmb1_Methode.
            string cKey = "\"supplier\": [";
            string cDelimiter = "]";
            string cPrefix = "";
            string cFile = "";
            string cResult = "";
            string cKz = "";
            string[] aHeaderArray = new string[0];
            listView2.Items.Clear();
            int nStartPos = cText.IndexOf(cKey) + cKey.Length;
            int nEndPos = cText.IndexOf(cDelimiter, nStartPos);
            cResult = cText.Substring(nStartPos, nEndPos - nStartPos);
            // Spaces, commas and quotes are removed so each remaining line is one supplier name.
            cResult = cResult.Replace(" ", "");
            cResult = cResult.Replace(",", "");
            cResult = cResult.Replace("\"", "");
            Cmb2.Items.Clear();
            if (!string.IsNullOrWhiteSpace(cResult))
            {
                string line;
                StringReader oReader = new StringReader(cResult);
                while ((line = oReader.ReadLine()) != null)
                {
                    if (!string.IsNullOrWhiteSpace(line))
                    {
                        // The combo holds each supplier once, even when it has two rows.
                        Cmb2.Items.Add(line);
                        foreach (ListViewItem item in listView1.Items)
                        {
                            if (item.Text.Equals("supplier_shortcut"))
                            {
                                // Row tagged SS for supplier_shortcut, reading
                                // supplier_shortcut_<name>_json.txt; column 8 holds the tag and
                                // column 9 the Up mark.
                                cKz = "SS";
                                cPrefix = item.Text + "_";
                                cFile = cDL_Path + cPrefix + line + "_json.txt";
                                aHeaderArray = GetHeaderArray(cFile);
                                var lvitem = new ListViewItem(new[]{line,FileDate(cFile),
                                    aHeaderArray[6], aHeaderArray[4], aHeaderArray[5],
                                    aHeaderArray[0],aHeaderArray[1],aHeaderArray[7],cKz,""});
                                listView2.Items.Add(lvitem);
                                if (listView2.Items.Count > 8)
                                    listView2.Items[listView2.Items.Count - 1].EnsureVisible();
                            }
                            if (item.Text.Equals("supplier_construction_time"))
                            {
                                // Row tagged ST for supplier_construction_time, reading
                                // supplier_construction_time_<name>_json.txt.
                                cKz = "ST";
                                cPrefix = item.Text + "_";
                                cFile = cDL_Path + cPrefix + line + "_json.txt";
                                aHeaderArray = GetHeaderArray(cFile);
                                var lvitem = new ListViewItem(new[]{line,FileDate(cFile),
                                    aHeaderArray[6], aHeaderArray[4], aHeaderArray[5],
                                    aHeaderArray[0],aHeaderArray[1],aHeaderArray[7],cKz,""});
                                listView2.Items.Add(lvitem);
                                Application.DoEvents();
                                if (listView2.Items.Count > 8)
                                    listView2.Items[listView2.Items.Count - 1].EnsureVisible();
                            }
                        }
                    }
                }
                if (listView2.Items.Count > 0)
                    listView2.Items[0].EnsureVisible();
                Application.DoEvents();
            }

        }
        //============================================================
        private void ListView1_MouseClick(object sender, MouseEventArgs e)
        //============================================================
        {

            // A click has selected the row, so SelectedItems[0] is the clicked method. selValue is
            // set to true because rows exist only for enabled methods.
            selKey = listView1.SelectedItems[0].Text;
            selValue = false;

            // Selecting from code does not raise SelectionChangeCommitted, so the combo and the
            // list stay in step without that handler.
            Cmb1.SelectedIndex = Cmb1.FindStringExact(selKey);
            selValue = true;
            SendMethode();
            // Each reset raises its change event, which runs SendData again.
            Sle3.Text = "0";
            Sle4.Text = "0";
            DTP1.Value = DateTime.Today;
            cSelSupplier = "";
            PshSearch.Enabled = false;
            // communication is sent through PshComm, so the URL and fragment are cleared and the
            // send button stays off.
            if (selKey.Equals("communication") && selValue)
            {
                Sle8.Text = "";
                Sle10.Text = "";
                Cmb2.Enabled = false;
                Cmb2.SelectedIndex = -1;
                SetControls(false);
                PshComm.Enabled = true;
                PshSend.Enabled = false;
                TxtInfo.Text = "Betätigen Sie bitte den Button [Kommunikation]";
            }
            else
                SendMethode();
        }

        //=================================================================
        private void ListView2_MouseClick(object sender, MouseEventArgs e)
        //=================================================================
        {
            // Setting SelectedIndex raises Cmb2's SelectedIndexChanged, whose handler also
            // reselects the row with the matching tag.
            int n = Cmb2.FindStringExact(listView2.SelectedItems[0].SubItems[0].Text);
            if (n != -1)
                Cmb2.SelectedIndex = n;
            SendSupplier();
        }

        //=================================================================
        private void ListView1_MouseDoubleClick(object sender, MouseEventArgs e)
        //=================================================================
        {
            // Only ordinary method rows have a file of their own; column 7 holds its path.
            if (!listView1.SelectedItems[0].Text.Equals("supplier_shortcut") &&
               !listView1.SelectedItems[0].Text.Equals("supplier_construction_time") &&
               !listView1.SelectedItems[0].Text.Equals("communication"))
            {
                LocalFileView(listView1.SelectedItems[0].SubItems[7].Text);
            }
        }

        //=================================================================
        private void ListView2_MouseDoubleClick(object sender, MouseEventArgs e)
        //=================================================================
        {
            // A supplier row is shown only when the method selected in listView1 matches the row's
            // tag, so listView1 needs a selected row here.
            if ((listView1.SelectedItems[0].Text.Equals("supplier_shortcut") &&
               listView2.SelectedItems[0].SubItems[8].Text.Equals("SS")) ||
              (listView1.SelectedItems[0].Text.Equals("supplier_construction_time") &&
               listView2.SelectedItems[0].SubItems[8].Text.Equals("ST")))
            {
                LocalFileView(listView2.SelectedItems[0].SubItems[7].Text);
            }
        }

        /*------------------------------
         * Control Funktionen
         * 
         * 
         */
        //===================================================================
        private void SetControls(Boolean l_mode)
        //===================================================================
        {
            // Toggles the offset, limit and date inputs together.
            if (l_mode){
                Sle3.Enabled = true;
                Sle4.Enabled = true;
                DTP1.Enabled = true;
            }
            else
            {
                Sle3.Enabled = false;
                Sle4.Enabled = false;
                DTP1.Enabled = false;
            }
        }

        //===================================================================
        private void SetControlsEnabled(Boolean l_mode)
        //===================================================================
        {
            // Iterates only the form's direct children, so controls inside containers would not be
            // affected.
            foreach (Control c in Controls)
            {
                if (c is TextBox)
                {
                    c.Enabled = l_mode;
                }
                if (c is ListBox)
                {
                    c.Enabled = l_mode;
                }
                if (c is ComboBox)
                {
                    c.Enabled = l_mode;
                }
                if (c is DateTimePicker)
                {
                    c.Enabled = l_mode;
                }
                if (c is Button)
                {
                    c.Enabled = l_mode;
                }
            }
        }

        //==============================================================================
        private void ListViewItemUnselect(int lv, int n)
        //==============================================================================
        {
            // lv 2 chooses listView2 and any other value listView1. Only n = -1, meaning all rows,
            // has an effect.
            ListView my_listView = listView1;
            if (lv == 2)
                my_listView = listView2;

            if (n == -1)
            {
                foreach (ListViewItem item in my_listView.Items)
                {
                    item.Selected = false;
                }
            }
            else
            {
                //nix
            }
        }

        //==============================================================================
        private void ListViewItemDelete(int lv, int n)
        //==============================================================================
        {
            ListView my_listView = listView1;
            if (lv == 2)
                my_listView = listView2;

            if (n == -1)
            {
                // Enumerates a copied array because removing items while iterating the live
                // collection would fail.
                foreach (ListViewItem item in my_listView.Items.Cast<ListViewItem>().ToArray())
                {
                    item.Remove();
                }
            }
            else
            {
                //nix
            }
        }

        //==============================================================================
        private void ComboBoxReset(int lv)
        //==============================================================================
        {
            // Sets dictionary entries to false by selecting Cmb1 items from index 1 to count minus
            // 1 and writing through Cmb1.Text, then rebinds so the combo shows the new values.
            ComboBox my_ComboBox = Cmb1;
            if (lv == 2)
                my_ComboBox = Cmb2;
            int n = my_ComboBox.Items.Count;
            if (n > 0)
            {
                for (int i = 1; i < n; i++)
                {
                    Cmb1.SelectedIndex = i;
                    this.data[Cmb1.Text] = false;
                }
                Cmb1.DataSource = new BindingSource(this.data, null);
            }
        }

        /*--------------------------------------
         * Funktionen
         * 
         */

        /* =======================================================
         * prüft Status (empfängt string)
         * 
         */
        //==============================================================
        private string Statuspruef(string cStatus)
        //==============================================================
        {
            // Returns the text between "status": and the next comma, for example " true" from
            // "status": true,, or an empty string when the key is missing.
            string chkString = "\"status\":";
            string endString = ",";
            string cResult = "";
            int nStartPos = 0;
            int nEndPos = 0;
            nStartPos = cStatus.IndexOf(chkString);
            if (nStartPos > -1)
            {
                nStartPos += chkString.Length;
                nEndPos = cStatus.IndexOf(endString, nStartPos);
                cResult = cStatus.Substring(nStartPos, nEndPos - nStartPos);
            }
            return cResult;
        }

        //============================================================
        private int GetTotal(string cTotal)
        //============================================================
        {
            // Reads the number after "total": up to the line end, removing quotes and blanks. It
            // expects nothing but the number before the line break, for example "total": 1234
            // followed by a line break gives 1234; it returns 0 when the key is absent.
            string chkString = "\"total\":";
            string endString = CRLF;
            string cResult = "";
            int nResult = 0;
            int nStartPos = 0;
            int nEndPos = 0;
            nStartPos = cTotal.IndexOf(chkString);
            if (nStartPos > -1)
            {
                nStartPos += chkString.Length;
                nEndPos = cTotal.IndexOf(endString, nStartPos);
                cResult = cTotal.Substring(nStartPos, nEndPos - nStartPos);
                cResult = cResult.Replace("\"", "").Trim();
                nResult = Convert.ToInt32(cResult);
            }
            return nResult;
        }

        //=====================================================================
        private int AT(string cString, int nStart, int nCount)
        //=====================================================================
        {
            // Runs nCount + 1 searches for "}," followed by a line break, each starting three
            // characters after the previous hit. The result is the last hit plus 3, or -1 when
            // fewer hits exist; with nCount 4, five hits are needed.
            int nResult = 0;
            for (int i = 0; i < nCount + 1; i++)
            {
                nResult = cString.IndexOf("}," + CRLF, nStart);
                if (nResult > -1)
                    nStart = nResult + 3;
            }
            if (nResult > -1)
                nResult += 3;
            return nResult;
        }

        //=====================================================================
        private string[] GetHeaderArray(string cFile)
        //=====================================================================
        {
            // Reads header values from the first 200 characters of a saved response. Slots are 0
            // status, 1 message, 2 trade, 3 language, 4 limit, 5 offset, 6 total and 7 the path;
            // all stay null when the file is missing or locked.
            string chkString = "";
            string endString = CRLF;
            string[] aResult = new string[8];
            if (File.Exists(cFile) && !IsFileInUse(cFile))
            {
                // Closing the reader below also closes this stream.
                System.IO.FileStream fsFile = new System.IO.FileStream(cFile, System.IO.FileMode.Open, System.IO.FileAccess.Read);
                System.IO.StreamReader recbuf = new System.IO.StreamReader(fsFile);
                string cRead = recbuf.ReadToEnd();
                recbuf.Close();
                // The path is set only when the file could be read, so an empty path column means
                // the file is not downloaded.
                aResult[7] = cFile;
                if (cRead.Length > 200)
                {
                    cRead = cRead.Substring(0, 200);
                }
                string[,] aKeyValues = new string[,]{{"\"status\":",""},{"\"message\":",""},{"\"trade\":",""},
                                          {"\"language\":",""},{"\"limit\":",""},{"\"offset\":",""},{"\"total\":",""}};
                for (int i = 0; i < aKeyValues.GetLength(0); i++)
                {
                    chkString = aKeyValues[i, 0];
                    int nStartPos = -1;
                    int nEndPos = -1;
                    if (cRead.IndexOf(chkString) != -1)
                    {
                        nStartPos = cRead.IndexOf(chkString) + chkString.Length;
                    }
                    // Each value runs from the key to the line end and is trimmed of quotes,
                    // spaces, commas and braces, so "limit": 500, gives 500.
                    if (cRead.IndexOf(endString) != -1 & nStartPos >= 0)
                    {
                        nEndPos = cRead.IndexOf(endString, nStartPos);
                        aKeyValues[i, 1] = cRead.Substring(nStartPos, nEndPos - nStartPos);
                        char[] delimiterEnd = { '"', ' ', ',', '{' };
                        aResult[i] = aKeyValues[i, 1].Trim(delimiterEnd);
                    }
                }
            }
            return aResult;
        }

        /*==========================================================================
         * Prozedur zur WEB-Kommunikation über interne API zum LanveRia-Server
         *
        */
        // ================================================================
        public string MakeWebRequest(string cRequest, string cPostData)
        // ================================================================
        {
            // Sends one request and returns the reformatted JSON, the raw text, an error text for
            // known HTTP codes, or "keine Antwort".
            string cMethod = "";
            string cResult = "";

            // Forces TLS 1.2 for every connection made by the process.
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;

            // Removes a leading "&", so "&limit=50" is sent as "limit=50".
            if (!String.IsNullOrWhiteSpace(cPostData) && cPostData.Substring(0, 1) == "&")
            {
                cPostData = cPostData.Substring(1);
            }
            // Any non-empty fragment turns the request into a POST; only an empty fragment gives a
            // GET.
            if (String.IsNullOrWhiteSpace(cPostData))
            {
                cMethod = "GET";
            }
            else
            {
                cMethod = "POST";
            }
            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(cRequest);
                //connection
                request.UserAgent = "VELVEVIA_Viewer";
                // Sets a custom Accept media type that the server uses to pick its response
                // format.
                request.Accept = "application/vnd.meta.v2+json";
                // The license, software and version settings travel as request headers.
                request.Headers.Add("license", cLizenz);
                request.Headers.Add("software", cSoftware);
                request.Headers.Add("version", cMETAVersion);
                request.Headers.Add("Accept-language", "de-DE,de;q=0.8,en-US;q=0.6,en;Q=0.4");
                request.Headers.Add("TransferEncoding", "gzip, deflate, sdch");
                request.Method = cMethod;
                // Seconds to milliseconds: 20 becomes 20000.
                request.Timeout = nTimeout * 1000;

                // ContentLength is set from the UTF-8 byte count before the body is written, as
                // HttpWebRequest requires.
                if (cMethod.Equals("POST"))
                {
                    UTF8Encoding encoding = new UTF8Encoding();
                    Byte[] pd = encoding.GetBytes(cPostData);
                    request.ContentLength = pd.Length;
                    System.IO.Stream os = request.GetRequestStream();
                    os.Write(pd, 0, pd.Length);
                    os.Close();
                }

                try
                {
                    WebResponse response = request.GetResponse();

                    System.IO.StreamReader sr = new System.IO.StreamReader(response.GetResponseStream());
                    cResult = sr.ReadToEnd();
                    sr.Close();
                    // Logs URL, verb, fragment and the response length.
                    Write_LOGRequest(cRequest + "|" + cMethod + "|" + cPostData + " >> " + cResult.Length.ToString() + " Bytes");
                }
                catch (WebException ex)
                {
                    // A timeout gets its own message and the "keine Antwort" result; other web
                    // errors are rethrown to the outer handler.
                    if (ex.Status == WebExceptionStatus.Timeout)
                    {
                        MessageBox.Show("TimeOut in WebRequest" + CRLF +
                        "Der Server antwortet nicht innerhalb der Timeoutgrenze von " + nTimeout.ToString() + " Sekunden" + CRLF +
                        "Laden Sie die Datei später ggf. manuell herunter oder erhöhen Sie den TimeOut-Wert in den Einstellungen.", "MakeWebRequest");
                        return "keine Antwort";
                    }
                    throw;
                }
                        try
                        {
                    // Parsing and printing the object yields indented text with one property per
                    // line, which the text parsers depend on. Text that is not a JSON object is
                    // returned unchanged.
                    JObject o = JObject.Parse(cResult);
                    return o.ToString();
                }
                catch (Exception) { return cResult; }
            }
            catch (WebException ex)
            {
                // Maps HTTP errors by searching the exception message for the status number;
                // anything unmatched falls through to "keine Antwort". Exceptions other than
                // WebException reach the caller.
                Write_LOGRequest(cRequest + "|" + cMethod + "|" + cPostData + " >> " + ex.Message);
                if (ex.Message.Contains("204"))
                {
                    return "Fehler 204, Abfrage erfolgt, jedoch kein Antworttext";
                }
                else if (ex.Message.Contains("400"))
                {
                    return "Fehler 400, Anfrage nicht zulässig";
                }
                else if (ex.Message.Contains("403"))
                {
                    return "Fehler 403, Zugriff verboten, prüfen Sie die Lizenzdaten";
                }
                else if (ex.Message.Contains("404"))
                {
                    return "Fehler 404, kein Ergebnis";
                }
                else if (ex.Message.Contains("405"))
                {
                    return "Fehler 405, URL ok, Methode nicht zulässig";
                }
                else if (ex.Message.Contains("500"))
                {
                    return "Fehler 500, interner Server Fehler " + ex.Message;
                }
            }
            return "keine Antwort";
        }

        //=======================================================================
        private string FileDate(string cFile)
        //=======================================================================
        {
            // Returns the file's UTC write time as "yyyy-MM-dd HH:mm:ss", or an empty string when
            // the file is missing or locked. Compare_Update compares this string with server times
            // converted to UTC.
            if (File.Exists(cFile) && !IsFileInUse(cFile))
            {
                return System.IO.File.GetLastWriteTimeUtc(cFile).ToString("yyyy-MM-dd HH:mm:ss");
            }
            return "";
        }

        //===========================================================================
        private void ListView1Update(string cKey, string cFile)
        //===========================================================================
        {
            // Refreshes every listView1 row named cKey from the file's header. For a missing file
            // the path and header cells become empty, which DeleteAllJsonFiles relies on.
            foreach (ListViewItem item in listView1.Items)
            {
                if (item.Text.Equals(cKey))
                {
                    string[] aReturn = GetHeaderArray(cFile);
                    item.SubItems[1].Text = FileDate(cFile);
                    item.SubItems[2].Text = aReturn[6];
                    item.SubItems[3].Text = aReturn[4];
                    item.SubItems[4].Text = aReturn[5];
                    item.SubItems[5].Text = aReturn[0];
                    item.SubItems[6].Text = aReturn[1];
                    item.SubItems[7].Text = aReturn[7];
                }
            }
        }

        //===========================================================================
        private void ListView2Update(string cKey, string cFile, string cKz)
        //===========================================================================
        {
            // Same refresh for listView2, matching both the supplier name and the SS or ST tag.
            foreach (ListViewItem item in listView2.Items)
            {
                if (item.SubItems[0].Text == cKey && item.SubItems[8].Text == cKz)
                {
                    string[] aReturn = GetHeaderArray(cFile);
                    item.SubItems[1].Text = FileDate(cFile);
                    item.SubItems[2].Text = aReturn[6];
                    item.SubItems[3].Text = aReturn[4];
                    item.SubItems[4].Text = aReturn[5];
                    item.SubItems[5].Text = aReturn[0];
                    item.SubItems[6].Text = aReturn[1];
                    item.SubItems[7].Text = aReturn[7];
                }
            }
        }

        //===========================================================================
        private void Check_Update(string cFile)
        //===========================================================================
        {
            // Compares the saved "date" response with every row's file time and marks outdated
            // rows with "*". It then reports the result or starts the update download.
            string cResult = "";
            string cReturn = "";
            string cKz = "";
            int nSupplier = 0;
            int nSupplierFiles = 0;
            int nMethods = 0;
            int nMethodFiles = 0;
            int nChanged = 0;

            if (File.Exists(cFile) && !IsFileInUse(cFile))
            {
                StreamReader reader = new StreamReader(cFile);
                string cResponse = reader.ReadToEnd();
                reader.Close();
                foreach (ListViewItem item in listView1.Items)
                {
                    // communication and date have no data files to check.
                    if (!item.Text.Equals("communication") && !item.Text.Equals("date"))
                    {
                        if (item.Text.Equals("supplier_shortcut") || item.Text.Equals("supplier_construction_time"))
                        {
                            // Supplier methods are checked per supplier row with the matching tag;
                            // rows with a path count as imported.
                            cKz = "ST";
                            if (item.Text.Equals("supplier_shortcut"))
                            {
                                cKz = "SS";
                            }
                            foreach (ListViewItem item2 in listView2.Items)
                            {
                                if (item2.SubItems[8].Text == cKz)
                                {
                                    nSupplier++;
                                    if (!string.IsNullOrWhiteSpace(item2.SubItems[7].Text))
                                    {
                                        nSupplierFiles++;
                                    }
                                    cResult = Compare_Update(cResponse, item.Text, item2.Text, item2.SubItems[1].Text, item2.SubItems[7].Text);
                                    cReturn += cResult;
                                    if (cResult.Length > 0)
                                    {
                                        // A non-empty comparison result marks the row in the Up
                                        // column (9 in listView2, 8 in listView1) for the update
                                        // download.
                                        nChanged++;
                                        item2.SubItems[9].Text = "*";
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Ordinary methods are compared as one row each.
                            nMethods++;
                            if (!string.IsNullOrWhiteSpace(item.SubItems[7].Text))
                            {
                                nMethodFiles++;
                            }
                            cResult = Compare_Update(cResponse, item.Text, "", item.SubItems[1].Text, item.SubItems[7].Text);
                            cReturn += cResult;
                            if (cResult.Length > 0)
                            {
                                nChanged++;
                                item.SubItems[8].Text = "*";
                            }
                        }
                    }
                }
                // In auto-start mode no dialog is shown; only the marks are set.
                if (l_VELVEVIAAuto)
                {
                }
                else
                {
                    if (nChanged == 0)
                    {
                        cReturn += "Seit dem letzten Download sind keine Änderungen in den Daten vorhanden." + CRLF;
                        // Reports when fewer files exist than enabled methods or supplier rows.
                        if (nMethods != nMethodFiles || nSupplier != nSupplierFiles)
                        {
                            cReturn += "Es wurden noch nicht alle JSon-Dateien Ihres Lizenzumfangs eingelesen." + CRLF +
                           "Methoden: " + nMethods.ToString() + " importiert: " + nMethodFiles.ToString() + CRLF +
                           "Großhändler: " + nSupplier.ToString() + " importiert: " + nSupplierFiles.ToString() + CRLF;
                        }
                        if (!string.IsNullOrWhiteSpace(cReturn))
                            MessageBox.Show(this, "*** Import-Check ***" + CRLF + CRLF + cReturn, "Hinweis");

                    }
                    else
                    {
                        if (!string.IsNullOrWhiteSpace(cReturn))
                        {
                            CloseAllChildwindows();
                            Update_wnd oUpdate_wnd = new Update_wnd(cReturn)
                            {
                                ParentForm = this,
                                StartPosition = FormStartPosition.CenterParent
                            };

                            var result = oUpdate_wnd.ShowDialog();

                            // cUpdateModi holds whatever was last passed to UpdateModi. Traced
                            // through the steps, deleting is on when character 1 is 'T', update
                            // mode when character 3 or 4 is 'T', and the change date when
                            // character 4 is 'T', which also copies characters 5 to 14 into DTP1.
                            // The string must be long enough for these reads.
                            if (result == DialogResult.OK)
                            {
                                l_JsnUpdate = false;
                                l_JsnChange = false;
                                l_JsnDelete = false;
                                if (cUpdateModi.Substring(0, 1) == "T")
                                {
                                    l_JsnDelete = false;
                                }
                                if (cUpdateModi.Substring(1, 1) == "T")
                                {
                                    l_JsnDelete = true;
                                }
                                if (cUpdateModi.Substring(2, 1) == "T")
                                {
                                    l_JsnUpdate = false;
                                }
                                else
                                {
                                    l_JsnUpdate = true;
                                }
                                if (cUpdateModi.Substring(3, 1) == "T")
                                {
                                    l_JsnUpdate = true;
                                    l_JsnChange = true;
                                }
                                else
                                {
                                    l_JsnUpdate = false;
                                    l_JsnChange = false;
                                }
                                if (cUpdateModi.Substring(4, 1) == "T")
                                {
                                    l_JsnUpdate = true;
                                    l_JsnChange = true;
                                    DTP1.Text = cUpdateModi.Substring(5, 10);
                                }
                                else
                                {
                                    l_JsnChange = false;
                                    DTP1.Text = null;
                                }
                                // Starts the automatic download with the flags set above.
                                PshAuto.PerformClick();
                            }
                            else
                            {
                                MessageBox.Show(cUpdateModi + CRLF +
                                    "Der Update Vorgang wurde manuell abgebrochen", "Update-Modi abgebrochen");
                                // Cancelling restores the defaults: no update mode, deleting on.
                                l_JsnUpdate = false;
                                l_JsnChange = false;
                                l_JsnDelete = true;
                            }
                        }
                    }
                }
            }
        }

        //=======================================================================
        private string Compare_Update(string cJSonText, string cMethod, string cSupplier, string cFDate, string cFile)
        //=======================================================================
        {
            // Finds the method's key in the "date" response, then the supplier's key after it,
            // then the created, updated and deleted times on the following lines. Article files
            // also add two price times. The newest of these is compared with the file time; a
            // cFile that does not contain the method name, such as an empty path, gives "".
            string cKey = "\"" + cMethod + "\":";
            string cDelimiter = CRLF;
            string cResult = "";
            string[] cDate = new string[6];
            int nStartPos = -1;
            int nEndPos = 0;
            char[] delimiterEnd = { '"', ' ', ',', '{', '}' };
            if ((nStartPos = cJSonText.IndexOf(cKey)) != -1 && cFile.IndexOf(cMethod) != -1)
            {
                nEndPos = cJSonText.IndexOf(cDelimiter, nStartPos);
                if (!string.IsNullOrWhiteSpace(cSupplier))
                {
                    // Each search starts two characters past the previous line's end, which skips
                    // the line break.
                    if (!((nStartPos = cJSonText.IndexOf("\"" + cSupplier + "\":", nEndPos + 2)) == -1))
                    {
                        nEndPos = cJSonText.IndexOf(cDelimiter, nStartPos);
                    }
                }
                if (!((nStartPos = cJSonText.IndexOf("\"created\":", nEndPos + 2)) == -1))
                {
                    nEndPos = cJSonText.IndexOf(cDelimiter, nStartPos);
                    // Skips the 10 characters of "created":; the same length applies to "updated":
                    // and "deleted":.
                    nStartPos += 10;
                    cResult = cJSonText.Substring(nStartPos, nEndPos - nStartPos);
                    cDate[1] = cResult.Trim(delimiterEnd);
                }
                if (!((nStartPos = cJSonText.IndexOf("\"updated\":", nEndPos + 2)) == -1))
                {
                    nEndPos = cJSonText.IndexOf(cDelimiter, nStartPos);
                    nStartPos += 10;
                    cResult = cJSonText.Substring(nStartPos, nEndPos - nStartPos);
                    cDate[2] = cResult.Trim(delimiterEnd);
                }
                if (!((nStartPos = cJSonText.IndexOf("\"deleted\":", nEndPos + 2)) == -1))
                {
                    nEndPos = cJSonText.IndexOf(cDelimiter, nStartPos);
                    nStartPos += 10;
                    cResult = cJSonText.Substring(nStartPos, nEndPos - nStartPos);
                    cDate[3] = cResult.Trim(delimiterEnd);
                }
                cDate[4] = "";
                cDate[5] = "";
                if (!(cFile.IndexOf("article") == -1))
                {
                    if (!((nStartPos = cJSonText.IndexOf("\"price_amount_update\":", nEndPos + 2)) == -1))
                    {
                        nEndPos = cJSonText.IndexOf(cDelimiter, nStartPos);
                        // Skips the 22 characters of "price_amount_update":; the next key is 19
                        // characters long.
                        nStartPos += 22;
                        cResult = cJSonText.Substring(nStartPos, nEndPos - nStartPos);
                        cDate[4] = cResult.Trim(delimiterEnd);
                    }
                    if (!((nStartPos = cJSonText.IndexOf("\"price_nrp_update\":", nEndPos + 2)) == -1))
                    {
                        nEndPos = cJSonText.IndexOf(cDelimiter, nStartPos);
                        nStartPos += 19;
                        cResult = cJSonText.Substring(nStartPos, nEndPos - nStartPos);
                        cDate[5] = cResult.Trim(delimiterEnd);
                    }
                }
                // Max compares the strings and ignores null entries, so timestamps in one common
                // format give the latest one.
                cResult = cDate.Max();
                // A time starting with "0000" is reported and treated as unchanged.
                if (cResult.StartsWith("0000"))
                {
                    MessageBox.Show("Fehler im Datum >" + cResult + CRLF + cFile, "cdate");
                    return "";
                }
                DateTime dtLastChange;
                DateTime dtNativeDate;
                // Converts the latest server time to UTC so it can be compared with FileDate's UTC
                // write time.
                dtNativeDate = Convert.ToDateTime(cResult).ToUniversalTime();
                cResult = dtNativeDate.ToString("yyyy-MM-dd HH:mm:ss");
                if (DateTime.TryParse(cResult, out dtLastChange) && DateTime.TryParse(cFDate, out dtNativeDate))
                {
                    if (dtLastChange > dtNativeDate)
                    {
                        if (cSupplier.Length > 0)
                            cMethod += "|" + cSupplier;
                        return cMethod + CRLF + cFDate + " - " + cResult + CRLF;
                    }
                    else
                        return "";
                }
                else
                    return "";

            }
            else
                return "";
        }

        //================================================
        private void ReadDate()
        //================================================
        {
            // Selects the "date" method, fetches it with only the language/trade fragment, saves
            // date_json.txt and runs Check_Update on it.
            string cFile = "";
            // nach der date-Methode suchen und aktiv schalten
            foreach (ListViewItem item in listView1.Items)
            {
                if (item.Text.Equals("date"))
                {
                    listView1.Items[item.Index].Selected = true;
                    Cmb1.SelectedIndex = Cmb1.FindStringExact(item.Text);
                    var selItem = (KeyValuePair<string, bool>)Cmb1.SelectedItem;
                    selKey = selItem.Key;
                    selValue = selItem.Value;
                    _Textbox.Text = "Lade Daten >" + selKey + "< !";
                    // SendMethode writes the date URL into Sle8, which the request below uses.
                    SendMethode();
                    if (l_TradeLang)
                    {
                        cSelData = "&language=" + cLanguage + "&trade=" + cTrade;
                    }
                    else
                        cSelData = "";
                    _Textbox.Text = MakeWebRequest(Sle8.Text, cSelData);
                    cFile = selKey + "_json.txt";
                    System.IO.File.WriteAllText(cDL_Path + cFile, _Textbox.Text);
                    Application.DoEvents();
                    ListView1Update(selKey, cDL_Path + cFile);
                    Check_Update(cDL_Path + cFile);
                    break;
                }
            }

        }

        //===================================================================
        private void LocalFileView(string cFile)
        //===================================================================
        {
            // Shows a saved file in the text box and, for result files, an object count in Txt40.
            CloseAllChildwindows();
            if (File.Exists(cFile))
            {
                if (!IsFileInUse(cFile))
                {
                    StreamReader reader = new StreamReader(cFile);
                    string cText = reader.ReadToEnd();
                    reader.Close();
                    try
                    {
                        _Textbox.Text = cText;
                        Txt31.Text = "";
                        Txt32.Text = "";
                        Txt40.Text = "";
                    }
                    catch (System.OutOfMemoryException ex)
                    {
                        MessageBox.Show("zu wenig Speicher", ex.Message);
                    }
                    // The count is the number of closing braces minus 2, so 12 braces show 10.
                    if (cText.IndexOf("\"results\":") > 0)
                    {
                        Int32 count = cText.Count(f => f == '}');
                        Txt40.Text = (count - 2).ToString();
                    }
                    PshSearch.Enabled = true;
                }
                else
                {
                    MessageBox.Show("Datei ist bereits durch eine andere Anwendung geöffnet !" + CRLF + cFile, "Problem");
                }
            }
            else
            {
                MessageBox.Show("Datei wurde noch nicht importiert !" + CRLF + cFile, "Problem");
            }
        }

        //===================================================================
        private void DeleteAllJsonFiles()
        //===================================================================
        {
            // Deletes every *_json.txt in the download folder after confirmation. The access
            // document is renamed to .tmp during the deletion so the pattern does not catch it.
            string cFile;
            string cKz;
            string[] entries;
            if (MessageBox.Show(this, "Es wurde die Methode zur Löschung aller bereits importierten JSon-Dateien aufgerufen." + CRLF +
                   CRLF + "Soll der Löschvorgang wirklich durchgeführt werden ?", "JSon löschen-Anfrage", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                if (File.Exists(cDL_Path + "Zugriff_json.txt"))
                {
                    System.IO.File.Move(cDL_Path + "Zugriff_json.txt", cDL_Path + "Zugriff_json.tmp");
                }

                entries = System.IO.Directory.GetFiles(cDL_Path, "*_json.txt");
                foreach (string fName in entries)
                {
                    // Locked files are skipped; IsFileInUse shows its own message for them.
                    if (File.Exists(fName) && !IsFileInUse(fName))
                    {
                        System.IO.File.Delete(fName);
                    }
                    // After each file, rows whose file is gone are refreshed, which empties their
                    // cells.
                    foreach (ListViewItem item in listView1.Items)
                    {
                        cFile = item.SubItems[7].Text;
                        if (!File.Exists(cFile))
                        {
                            ListView1Update(item.SubItems[0].Text, cFile);
                        }
                    }
                    foreach (ListViewItem item in listView2.Items)
                    {
                        cFile = item.SubItems[7].Text;
                        cKz = item.SubItems[8].Text;
                        if (!File.Exists(cFile))
                        {
                            ListView2Update(item.SubItems[0].Text, cFile, cKz);
                        }
                    }
                }
                if (File.Exists(cDL_Path + "Zugriff_json.tmp"))
                {
                    System.IO.File.Move(cDL_Path + "Zugriff_json.tmp", cDL_Path + "Zugriff_json.txt");
                }
            }
        }

        //========================================================================
        private void ToolTip1_Popup(object sender, PopupEventArgs e)
        //========================================================================
        {
        }

        //================================================
        private void Timer1_Tick(object sender, EventArgs e)
        //================================================
        {
            // One-shot: the timer is stopped at the first tick. AppUpdate(true) returns true only
            // when it has started the setup and closed the window; otherwise rights are fetched.
            timer.Stop();
            timer.Enabled = false;
            if (!AppUpdate(true))
                PshRechte.PerformClick();
        }

        //================================
        private Boolean CheckLicenceTimeOut()
        //================================
        {
            // Txt21 holds the expiry date or "Endlos". Fewer than 30 days left shows a warning,
            // for example with 10 days left. A date in the past hides the send and auto buttons
            // and returns false.
            Boolean l_return = true;
            string cActDate = Txt21.Text;
            if (cActDate != "Endlos")
            {
                DateTime dtTimeOut = Convert.ToDateTime(cActDate);
                // Today at midnight, so the difference counts whole days; an expiry of today gives
                // 0 and passes without a message.
                DateTime dtAkt = Convert.ToDateTime(DateTime.Now.ToString("dd.MM.yyyy"));
                TimeSpan oTSpan = dtTimeOut - dtAkt;
                double daysLeft = oTSpan.TotalDays;
                if (daysLeft > 0 && daysLeft <= 30)
                {
                    MessageBox.Show("Das Lizenzablaufdatum ist der " + cActDate, "Hinweis zum Ende der Lizenz");
                }
                else if (daysLeft < 0)
                {
                    PshSend.Hide();
                    PshAuto.Hide();
                    MessageBox.Show("Das Lizenzablaufdatum " + cActDate + " ist unterschritten!", "Hinweis zum Ende der Lizenz");
                    l_return = false;
                }
            }
            return l_return;
        }

        //================================
        public void UpdateModi(string cUpdate)
        //================================
        {
            // Stores the flag string and sets the fields from positions 0 to 4. Position 2 also
            // toggles auto mode and chk1, and position 4 copies characters 5 to 14 into DTP1. The
            // string must have at least 5 characters, or 15 when position 4 is 'T'.
            cUpdateModi = cUpdate;
            if (cUpdateModi.Substring(0, 1) == "T")
                l_JsnUpdate = true;
            else
                l_JsnUpdate = false;
            if (cUpdateModi.Substring(1, 1) == "T")
                l_JsnDelete = true;
            else
                l_JsnDelete = false;
            if (cUpdateModi.Substring(2, 1) == "T")
            {
                l_Auto = true;
                chk1.Checked = true;
            }
            else
            {
                l_Auto = false;
                chk1.Checked = false;
            }
            if (cUpdateModi.Substring(3, 1) == "T")
                l_JsnChange = true;
            else
                l_JsnChange = false;
            if (cUpdateModi.Substring(4, 1) == "T")
            {
                l_JsnChange = true;
                DTP1.Text = cUpdateModi.Substring(5, 10);
            }
            else
            {
                DTP1.Value = DateTime.Today;
                l_JsnChange = false;
            }
        }

        //================================
        private Boolean AppUpdate(Boolean l_byDate)
        //================================
        {
            // With l_byDate (timer start) it respects ChkUpdate and the Days interval and stays
            // silent when nothing is newer. Without it (settings OK) it always asks. It returns
            // true only after starting the setup program and closing the window.
            Boolean l_return = false;
            Boolean l_Update = false;
            int nPos = 0;
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
            DateTime dtProg;
            if (l_byDate)
            {
                if (!l_AppUpdate)
                    return l_return;
                string cAppUpdate = Read_Registry("LastAPPUpdate");
                double nTage = Convert.ToDouble(Read_Registry("Days"));
                if (!string.IsNullOrWhiteSpace(cAppUpdate))
                {
                    if (DateTime.TryParse(cAppUpdate, out dtProg) && dtProg.AddDays(nTage) >= DateTime.Now)
                    {
                        return l_return;
                    }
                }
            }
            cAPP_URL = Read_Registry("URL_APP");
            if (string.IsNullOrWhiteSpace(cAPP_URL))
            {
                cAPP_URL = "https://www.eltania.example/_kfeviewer";
                Write_Registry("URL_APP", cAPP_URL);
            }
            // Makes sure the URL ends in "/" and the download path in a backslash before file
            // names are appended.
            cAPP_URL = cAPP_URL.TrimEnd(Path.DirectorySeparatorChar) + "/";
            cDL_Path = cDL_Path.TrimEnd(Path.DirectorySeparatorChar) + "\\";
            string cFile = "versionlanveria.txt";
            string cResponse = "";
            // Old version and setup files are removed so a failed download does not leave a stale
            // file to be read.
            if (File.Exists(cDL_Path + cFile))
            {
                File.Delete(cDL_Path + cFile);
                File.Delete(cDL_Path + "setuplanveria.exe");
            }
            using (var client = new WebClient())
            {
                // A server that can't be reached leaves cResponse empty; the message below names it.
                try
                {
                    client.DownloadFile(cAPP_URL + cFile, cDL_Path + cFile);
                }
                catch (WebException) { }
                Application.DoEvents();
                if (File.Exists(cDL_Path + cFile) && !IsFileInUse(cDL_Path + cFile))
                {
                    StreamReader reader = new StreamReader(cDL_Path + cFile);
                    cResponse = reader.ReadToEnd();
                    reader.Close();
                }
            }
            Write_LOGRequest(cAPP_URL + cFile + "| nach " + cDL_Path + " geladen. | >> " + cResponse.Length.ToString() + " Bytes");
            // Needs "[VERSION]" and "SETUP=" followed by ten characters that parse as a date,
            // which is compared with the first ten characters of cVersion.
            if (cResponse.IndexOf("[VERSION]") != -1 && !((nPos = cResponse.IndexOf("SETUP=")) == -1))
            {
                nPos += 6;
                cResponse = cResponse.Substring(nPos, 10);

                if (DateTime.TryParse(cResponse, out dtProg) && DateTime.TryParse(cVersion.Substring(0, 10), out DateTime dtAkt) && dtProg > dtAkt)
                {
                    l_Update = true;
                }
            }
            else
            {
                // Without those markers, including when the download failed, the check ends with a
                // message and false.
                MessageBox.Show("Die Versions-Datei >versionlanveria.txt< auf dem Server " + cAPP_URL + " konnte nicht gelesen werden ! Abbruch." + cResponse, "APP-Update");
                return l_return;
            }
            // A timed check with no newer version ends silently; otherwise the user is asked to
            // install or reinstall.
            if (l_byDate && !l_Update)
                return l_return;
            else
            {
                if (l_Update)
                {
                    cResponse = "auf dem Server befindet sich die neue Programmversion " + cResponse + CRLF + CRLF +
                        "möchten Sie die neue Version jetzt direkt installieren ?";
                }
                else
                {
                    cResponse = "Das Programm ist aktuell !" + CRLF + "Möchten Sie das Programm dennoch erneut installieren ?";
                }
                DialogResult answer = MessageBox.Show(this, "*** Programm-Update ***" + CRLF + CRLF + cResponse, "APP-Update-Anfrage", MessageBoxButtons.YesNo);
                if (answer == DialogResult.Yes)
                {
                    cFile = "setuplanveria.exe";
                    using (var client = new WebClient())
                    {
                        client.DownloadFile(cAPP_URL + cFile, cDL_Path + cFile);
                        Application.DoEvents();
                        if (File.Exists(cDL_Path + cFile) && !IsFileInUse(cDL_Path + cFile))
                        {
                            Write_LOGRequest("** " + cDL_Path + cFile + "| Programm-Update eingeleitet |");
                            Write_Registry("LastAPPUpdate", DateTime.Now.ToString());
                            MessageBox.Show(this, "Das Programm wird jetzt beendet, die Setup-Routine wird gestartet.", "APP-Update-Hinweis");
                            System.Diagnostics.Process.Start(cDL_Path + cFile);
                            // Skips the close confirmation so the window closes while the setup
                            // program runs.
                            l_Close = false;
                            Close();
                            l_return = true;
                        }
                    }
                }
                return l_return;
            }
        }

        //================================
        private void BackupProcess(string cOrder,Boolean lBackup)
        //================================
        {
            // Runs robocopy hidden with the given argument string and waits for it to exit. The
            // catch covers a process that cannot be started.
            string cReturn = "Der ";
            if(lBackup)
                cReturn += "Backup";
            else
                cReturn += "Restore";

            cReturn += "-Vorgang " + CRLF + cOrder + CRLF;
            try
            {
                System.Diagnostics.Process process = new System.Diagnostics.Process();
                process.StartInfo.Arguments = cOrder;
                process.StartInfo.FileName = "robocopy.exe";
                process.StartInfo.CreateNoWindow = true;
                process.StartInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Hidden;
                process.StartInfo.UseShellExecute = false;
                process.Start();
                process.WaitForExit();
                cReturn += "wurde erfolgreich ausgeführt !";
            }
            catch
            {
                 cReturn += "konnte nicht ausgeführt werden !";
            }
            // In auto-start mode the result is only logged, not shown.
            if(!l_VELVEVIAAuto)
                MessageBox.Show(cReturn, "Backup-/Restore-Prozess");
            Write_LOGRequest(cReturn);
        }
        //================================
        public void Write_LOGRequest(string cLogText)
        //================================
        {
            // Appends "HH:mm:ss_text" lines to a daily yyyy_MM_dd_Request.log in the download
            // folder; nothing is logged while the folder does not exist.
            string cLOGFile = DateTime.Now.ToString("yyyy_MM_dd") + "_Request.log";
            if (Directory.Exists(cDL_Path))
                File.AppendAllText(cDL_Path + cLOGFile, DateTime.Now.ToString("HH:mm:ss") + "_" + cLogText + CRLF);
        }

        //================================
        private void Main_wnd_FormClosing(object sender, FormClosingEventArgs e)
        //================================
        {
            // Asks before closing unless AppUpdate cleared l_Close to start the setup.
            if (l_Close)
            {
                DialogResult answer = MessageBox.Show("Anwendung beenden ?", "Abfrage", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                if (answer == DialogResult.No)
                    e.Cancel = true;
                Write_LOGRequest("** Programm wurde beendet **" + CRLF);
            }
        }
        //================================
        private void PshRestore_Click(object sender, EventArgs e)
        //================================
        {
            // Lets the user pick a backup folder, deletes the current files (with their own
            // confirmation), copies the backup's *_json.txt back and fetches rights again to
            // rebuild the lists.
            CloseAllChildwindows();
            string cOrder = "";
            FolderBrowserDialog Source = new FolderBrowserDialog
            {
                SelectedPath = cDL_Path,
                Description = "Wählen Sie den einzulesenden Backup-Pfad",
                ShowNewFolderButton = false
            };

            DialogResult result = Source.ShowDialog();
            if (result == DialogResult.OK && !string.IsNullOrWhiteSpace(Source.SelectedPath))
            {
                cOrder = Source.SelectedPath;
                if (MessageBox.Show(this, "*** Wiederherstellung ***" + CRLF +CRLF + "Sie haben die Wiederherstellung der Daten im Downloadordner aus dem Backup" + CRLF +
                    cOrder + CRLF + "gewählt. Sind Sie sicher ?", "Restore-Anfrage", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    cOrder = cOrder.TrimEnd(Path.DirectorySeparatorChar);
                    DeleteAllJsonFiles();
                    // Source and destination lose their trailing separators so neither quoted
                    // argument ends in a backslash before the closing quote.
                    BackupProcess("\"" + cOrder + "\" \"" + cDL_Path.TrimEnd(Path.DirectorySeparatorChar, '\\') + "\" *_json.txt",false);
                    PshRechte.PerformClick();
                }
            }

        }

        //================================
        private void PshSearch_Click(object sender, EventArgs e)
        //================================
        {
            // Opens the search dialog modally over a copy of the text box content, with this
            // window as its owner.
            PshSearch.Enabled = false;
            Search_wnd oSearch_wnd = new Search_wnd(_Textbox.Text)
            {
                ParentForm = this
            };

            oSearch_wnd.ShowDialog(this);
            _Textbox.HideSelection = false;
            Txt31.Text = "";
            PshSearch.Enabled = true;

        }
        //================================
        private void CloseAllChildwindows()
        //================================
        {
            // Closes every form owned by this window before another action starts.
            foreach (Form form in OwnedForms)
            {
                form.Close();
            }
        }

        private void Main_wnd_Load(object sender, EventArgs e)
        {

        }
        //================================
        public Boolean IsFileInUse(string cFile)
        //================================
        {
            // A file counts as in use when it cannot be opened for reading with no sharing. Any
            // failure, including a missing file, counts the same way and shows a message, so
            // callers check File.Exists first.
            Boolean lReturn = false;
            Stream stream = null;
            try
            {
                stream = File.Open(cFile, FileMode.Open, FileAccess.Read, FileShare.None);
                stream.Close();
            }
            catch
            {
                lReturn = true;
                MessageBox.Show("Die Datei" + CRLF + cFile + CRLF + "ist bereits durch eine andere Anwendung geöffnet.", "Datei-Test");
            }
            return lReturn;
        }

        //===========================================
        public void SearchPosition(int nPos, int nLength)
        //===========================================
        {
            // Shows the 1-based start (nPos 99 shows 100) and the length, then selects that range
            // and scrolls it into view.
            Txt31.Text = (nPos + 1).ToString();
            Txt32.Text = nLength.ToString();
            _Textbox.SelectionStart = nPos;
            _Textbox.SelectionLength = nLength;
            _Textbox.ScrollToCaret();
            _Textbox.Focus();
            Application.DoEvents();
        }

        private void _Textbox_TextChanged(object sender, EventArgs e)
        {

        }

        //=============================================================
        private void _Textbox_MouseDown(object sender, MouseEventArgs e)
        //=============================================================
        {
            // Shows the 1-based caret position where the mouse was pressed.
            Txt31.Text = (_Textbox.SelectionStart + 1).ToString();


        }

        //================================
        private void _Textbox_MouseUp(object sender, MouseEventArgs e)
        //================================
        {
            // Shows the selection length after the mouse is released.
            Txt32.Text = _Textbox.SelectionLength.ToString();
        }

        //================================
        private string To_Upper(string cBool)
        //================================
        {
            // Turns "True" into "TRUE" for storage in the registry.
            return cBool.ToUpper();
        }
    }
}
