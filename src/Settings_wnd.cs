/*
 * A settings dialog that keeps a fixed set of named values under one per-user registry key and
 * shows them in text boxes and check boxes. When the form is shown, each value is read; a default
 * is written for any value that is missing or blank, and the result is copied into its control.
 * After that, each control writes its own value back as soon as it is left or changed, so there is
 * no separate save step. Most handlers also validate the field, put a message in TxtInfo and move
 * focus back to the field. Every write also stamps a LastChange value.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Drawing;

namespace LanveRia
{
	public class Settings_wnd : Form
	{
		private Button PshCancel;
		private TextBox Sle2;
		private TextBox TxtInfo;
		private Button PshPfad;
		private TextBox Sle9;
		private TextBox Sle6;
		private TextBox Sle5;
		private TextBox Sle1;
		private CheckBox chk2;
		private TextBox Sle4;
		private IContainer components = null;
		private ToolTip toolTip1;
		private Button AppUpdate;
		private CheckBox chk3;
		private CheckBox chk4;
		private HelpProvider helpProvider1;
		private TextBox Sle10;
		private CheckBox chk1;
		private TextBox Sle11;
		private TextBox Sle12;
		private TextBox Sle15;

		public Settings_wnd()
		{
			this.InitializeComponent();
		}

		private void Settings_wnd_Shown(object sender, EventArgs e)
		{
			this.Read_All_Parameter();
		}

		/// <summary>
		/// Returns false if any setting is still blank after its default was written. A default of
		/// a single space re-reads as blank, so the result is false whenever Lizenz, Trade or
		/// Language has never been set. Each cPara row holds a name, a type letter and a default;
		/// only the name and the default are read here.
		/// </summary>
		private bool Read_All_Parameter()
		{
			bool ret = true;

			int n;
			string cWert = "";
			string[,,] cPara = {
														{
															{"URL_VELVEVIA","C","https://connect.velvevia-service.de"}
														},
														{
															{"URL_APP","C","https://www.updates.example/_kfeviewer"}
														},
														{
															{"Lizenz","C"," "}
														},
														{
															{"Software","C","XXXXXXXX"}
														},
														{
															{"DL_Path","C","C:\\ZVEH\\"}
														},
														{
															{"METAVersion","C","2"}
														},
														{
															{"Days","N","0"}
														},
														{
															{"Trade","C"," "}
														},
														{
															{"Language","C"," "}
														},
														{
															{"TimeOut","N","0"}
														},
														{
															{"ChkTradeLang","B","FALSE"}
														},
														{
															{"ChkUpdate","B","TRUE"}
														},
														{
															{"ChkBackup","B","TRUE"}
														},
														{
															{"ChkVELVEVIAAuto","B","FALSE"}
														}
													};

			for (int i = 0; i < cPara.GetLength(0); i++) {
				cWert = Read_Registry(cPara[i,0,0]);

				// Read_Registry returns null when the key or the value does not exist yet, so this
				// branch also covers a first run.
				if (string.IsNullOrWhiteSpace(cWert)) {
					Write_Registry(cPara[i,0,0],cPara[i,0,2]);
					cWert = Read_Registry(cPara[i,0,0]);
					if (string.IsNullOrWhiteSpace(cWert))
						ret = false;
				}
				if (cPara[i,0,0] == "URL_VELVEVIA") {
					Sle1.Text = cWert;

				} else if (cPara[i,0,0] == "URL_APP") {
					Sle2.Text = cWert;

				} else if (cPara[i,0,0] == "Lizenz") {
					Sle5.Text = cWert;

				} else if (cPara[i,0,0] == "Software") {
					Sle6.Text = cWert;

				} else if (cPara[i,0,0] == "DL_Path") {
					Sle9.Text = cWert;

				} else if (cPara[i,0,0] == "METAVersion") {
					Sle10.Text = cWert;

				} else if (cPara[i,0,0] == "Days") {
					Sle4.Text = cWert;

				} else if (cPara[i,0,0] == "Trade") {
					Sle11.Text = cWert;

				} else if (cPara[i,0,0] == "Language") {
					Sle12.Text = cWert;

				} else if (cPara[i,0,0] == "TimeOut") {
					Sle15.Text = cWert;

				} else if (cPara[i,0,0] == "ChkTradeLang") {
					// Convert.ToBoolean accepts "TRUE" or "FALSE" in any case and throws
					// FormatException on other text. Changing Checked raises CheckedChanged, which
					// writes the value straight back in upper case.
					chk1.Checked = Convert.ToBoolean(cWert);

				} else if (cPara[i,0,0] == "ChkUpdate") {
					chk2.Checked = Convert.ToBoolean(cWert);

				} else if (cPara[i,0,0] == "ChkBackup") {
					chk3.Checked = Convert.ToBoolean(cWert);

				} else if (cPara[i,0,0] == "ChkVELVEVIAAuto") {
					chk4.Checked = Convert.ToBoolean(cWert);

				} else {
					break;
				}

			}

			// These checks run in sequence, and each failing one overwrites TxtInfo and takes
			// focus, so the last failure wins. For example, with both Lizenz and Trade blank, the
			// user sees the Trade message in the Trade field.
			if (string.IsNullOrWhiteSpace(Sle4.Text) || (!int.TryParse(Sle4.Text, out n))) {
				TxtInfo.Text = "Der Eintrag Tage fehlt oder ist ungültig";
				Sle4.Focus();
			}
			if (string.IsNullOrWhiteSpace(Sle5.Text) || (Sle5.Text.Length < 20)) {
				TxtInfo.Text = "Der Eintrag Lizenz-Key fehlt oder ist unvollständig";
				Sle5.Focus();
			}
			if (string.IsNullOrWhiteSpace(Sle6.Text) || (Sle6.Text.Length < 8)) {
				TxtInfo.Text = "Der Eintrag Software-Key fehlt oder ist unvollständig";
				Sle6.Focus();
			}
			// PfadPruef may also create the folder, show a message box and rewrite DL_Path and
			// Sle9.
			if (!PfadPruef(Sle9.Text)) {
				TxtInfo.Text = "Bitte wählen Sie einen anderen Download-Ordner";
				Sle9.Focus();
			}
			if (string.IsNullOrWhiteSpace(Sle10.Text)) {
				TxtInfo.Text = "Der Eintrag Version fehlt oder ist ungültig";
				Sle10.Focus();
			}
			if (string.IsNullOrWhiteSpace(Sle11.Text)) {
				TxtInfo.Text = "Der Trade fehlt oder ist ungültig";
				Sle11.Focus();
			}
			if (string.IsNullOrWhiteSpace(Sle12.Text)) {
				TxtInfo.Text = "Der Eintrag Language fehlt oder ist ungültig";
				Sle12.Focus();
			}
			if (string.IsNullOrWhiteSpace(Sle15.Text) || (!int.TryParse(Sle15.Text, out n))) {
				TxtInfo.Text = "Der Eintrag TimeOut fehlt oder ist ungültig";
				Sle15.Focus();
			}
			return ret;
		}
		private void Sle1_Leave(object sender, EventArgs e)
		{
			this.Write_Registry("URL_VELVEVIA", this.Sle1.Text);
		}

		private void Sle2_Leave(object sender, EventArgs e)
		{
			this.Write_Registry("URL_APP", this.Sle2.Text);
		}

		/// <summary>
		/// Fires on every text change, including the assignment during loading, so Days is
		/// rewritten each time. MaxLength 1 limits the field to one character.
		/// </summary>
		private void Sle4_TextChanged(object sender, EventArgs e)
		{
			this.Write_Registry("Days", this.Sle4.Text);
		}

		private void Sle5_Leave(object sender, EventArgs e)
		{
			// An invalid license key is not stored; focus returns to Sle5 until Pruef_KeyL passes.
			if (Pruef_KeyL()) {
				Write_Registry("Lizenz", Sle5.Text);
				if (string.IsNullOrWhiteSpace(Sle6.Text) || (Sle6.Text.Length < 8)) {
					TxtInfo.Text = "Der Eintrag Software-Key fehlt oder ist unvollständig";
					Sle6.Focus();
				}
			} else
				this.Sle5.Focus();
		}

		private void Sle6_Leave(object sender, EventArgs e)
		{
			if (this.Pruef_KeyS()) {
				this.Write_Registry("Software", this.Sle6.Text);
				if (string.IsNullOrWhiteSpace(Sle5.Text) || (Sle5.Text.Length < 20)) {
					TxtInfo.Text = "Der Eintrag Lizenz-Key fehlt oder ist unvollständig";
					Sle5.Focus();
				}
			} else
				this.Sle6.Focus();
		}

		/// <summary>
		/// On failure the default folder text is restored, but it is not written here. PfadPruef
		/// may already have stored an empty DL_Path.
		/// </summary>
		private void Sle9_Leave(object sender, EventArgs e)
		{
			if (!this.PfadPruef(this.Sle9.Text)) {
				this.Sle9.Text = "C:\\ZVEH\\";
				this.Sle9.Focus();
			}
		}

		private void Sle10_Leave(object sender, EventArgs e)
		{
			// The value is stored before it is checked, so an empty entry is saved even though it
			// is flagged.
			Write_Registry("METAVersion",Sle10.Text);
			if (string.IsNullOrWhiteSpace(Sle10.Text)) {
				TxtInfo.Text = "Der Versions-Eintrag fehlt oder ist ungültig";
				Sle10.Focus();
			}
		}

		private void Sle11_Leave(object sender, EventArgs e)
		{
			Write_Registry("Trade",Sle11.Text);
			if (string.IsNullOrWhiteSpace(Sle11.Text)) {
				TxtInfo.Text = "Der Trade-Eintrag fehlt oder ist ungültig";
				Sle11.Focus();
			}
		}

		private void Sle12_Leave(object sender, EventArgs e)
		{
			Write_Registry("Language",Sle12.Text);
			if (string.IsNullOrWhiteSpace(Sle12.Text)) {
				TxtInfo.Text = "Der Language-Eintrag fehlt oder ist ungültig";
				Sle12.Focus();
			}
		}

		private void Sle15_Leave(object sender, EventArgs e)
		{
			Write_Registry("TimeOut",Sle15.Text);
			if (string.IsNullOrWhiteSpace(Sle15.Text) || (!int.TryParse(Sle15.Text, out int n))) {
				TxtInfo.Text = "Der TimeOut-Eintrag fehlt oder ist ungültig";
				Sle15.Focus();
			}
		}

		private void chk1_CheckedChanged(object sender, EventArgs e)
		{
			// Convert.ToString(bool) gives "True" or "False"; upper-casing gives "TRUE" or
			// "FALSE", which matches the defaults in Read_All_Parameter.
			Write_Registry("ChkTradeLang",To_Upper(Convert.ToString(chk1.Checked)));
		}

		private void chk2_CheckedChanged(object sender, EventArgs e)
		{
			Write_Registry("ChkUpdate",To_Upper(Convert.ToString(chk2.Checked)));
		}

		private void chk3_CheckedChanged(object sender, EventArgs e)
		{
			Write_Registry("ChkBackup",To_Upper(Convert.ToString(chk3.Checked)));
		}

		private void chk4_CheckedChanged(object sender, EventArgs e)
		{
			Write_Registry("ChkVELVEVIAAuto",To_Upper(Convert.ToString(chk4.Checked)));
		}

		private string Read_Registry(string cKey)
		{
			// Registry paths are case-insensitive, so this reads the same key that Write_Registry
			// opens as "SOFTWARE".
			return (string)Registry.GetValue("HKEY_CURRENT_USER\\Software\\ELTANIA\\LanveRiaC", cKey, null);
		}

		private void Write_Registry(string cKey, string cWert) {

			try
			{
					// The key is opened writable and created if absent. Any exception shows a
					// message box captioned with the setting name.
					RegistryKey key = Registry.CurrentUser.OpenSubKey("SOFTWARE\\ELTANIA\\LanveRiaC",true);

					if (key == null) {
						key = Registry.CurrentUser.CreateSubKey("SOFTWARE\\ELTANIA\\LanveRiaC");
					}

					key.SetValue(cKey,cWert);
					// SetValue stores the DateTime as its string form.
					key.SetValue("LastChange",DateTime.Now);
					key.Close();

			}
			catch
			{
				System.Windows.Forms.MessageBox.Show("Fehler beim Schreiben in die Registry", cKey);
			}
		}

		private void PshPfad_Click(object sender, EventArgs e)
		{
			string DlPath = Sle9.Text;
			FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog();
			folderBrowserDialog.SelectedPath = DlPath;
			folderBrowserDialog.Description = "Wählen Sie einen Download-Pfad";
			DialogResult dialogResult = folderBrowserDialog.ShowDialog();
			if (((dialogResult == DialogResult.OK) && (!string.IsNullOrWhiteSpace(folderBrowserDialog.SelectedPath))))
			{
					DlPath= folderBrowserDialog.SelectedPath;
					// Trailing separators are trimmed and exactly one backslash is added. For
					// example, "D:\\Data" becomes "D:\\Data\\", and "D:\\" stays "D:\\". This path
					// is stored without going through PfadPruef.
					DlPath = DlPath.TrimEnd(Path.DirectorySeparatorChar) + "\\";
					Sle9.Text = DlPath;
					Write_Registry("DL_Path",Sle9.Text);
			}
		}

		private void AppUpdate_Click(object sender, EventArgs e)
		{
			// Setting DialogResult on a modal form closes it and returns OK to the caller.
			DialogResult = DialogResult.OK;
		}

		private void PshCancel_Click(object sender, EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// Only the length is checked: at least 20 non-blank characters. Success clears TxtInfo.
		/// </summary>
		private bool Pruef_KeyL()
		{
			bool ret = true;

			if (string.IsNullOrWhiteSpace(Sle5.Text) || (Sle5.Text.Length < 20)) {
				ret = false;
				TxtInfo.Text = "Geben Sie bitte den von der META erhaltenen Lizenz-Key ein";
			} else {
					TxtInfo.Text = "";
			}
			return ret;
		}

		/// <summary>
		/// Exactly 8 characters pass; a longer key must have '-' at index 8. For example,
		/// "ABCDEFGH-12" passes and "ABCDEFGHI" fails.
		/// </summary>
		private bool Pruef_KeyS()
		{
			bool ret = true;

			if (string.IsNullOrWhiteSpace(Sle6.Text) || (Sle6.Text.Length < 8)) {
				ret = false;
				TxtInfo.Text = "Geben Sie bitte den von der META erhaltenen Software-Key ein";
			} else if  ((Sle6.Text.Length > 8) && (!(Sle6.Text.IndexOf("-") == 8))) {
					ret = false;
					TxtInfo.Text = "Der eingegebene Software-Key ist unvollständig";
				} else {
					TxtInfo.Text = "";
				}
			return ret;
		}

		/// <summary>
		/// Trailing backslashes are stripped before the length test, so a drive root fails: "C:\\"
		/// becomes "C:" with length 2. "C:\\A" passes and is stored as "C:\\A\\". An existing
		/// folder is accepted silently. A missing one is created, with a message box either way. An
		/// exception empties Sle9 and returns false.
		/// </summary>
		private bool PfadPruef(string cPath)
		{
			bool pfad = false;
			string meldung = "Der Pfad (Ordner) > " + cPath + " < ";
			cPath = cPath.TrimEnd(Path.DirectorySeparatorChar, '\\');

			// Too short or blank: DL_Path is cleared in the registry before the message box
			// appears.
			if ((string.IsNullOrWhiteSpace(cPath)) || (!(cPath.Length > 2))) {
				Write_Registry("DL_Path", "");
				MessageBox.Show(meldung + "ist ungültig!", "Meldung");
			} else {
					cPath = cPath + "\\";
					if (Directory.Exists(cPath)) {
						Sle9.Text = cPath;
						Write_Registry("DL_Path",cPath);
						pfad = true;
					} else {
						try {
							// CreateDirectory also creates any missing parent folders.
							DirectoryInfo dir = Directory.CreateDirectory(cPath);
							if (dir.Exists) {
								pfad = true;
								meldung = meldung + "wurde ";
								cPath = cPath.TrimEnd(Path.DirectorySeparatorChar, '\\') + "\\";
								Sle9.Text = cPath;
								Write_Registry("DL_Path",cPath);
							} else {
								meldung = meldung + "wurde nicht ";
							}
							MessageBox.Show(meldung + "erstellt!", "Meldung");
						} catch {
							// The created-or-not message is skipped on this path; only this error
							// is shown.
							MessageBox.Show(meldung + "kann nicht erstellt werden !", "Fehler");
							Sle9.Text = "";
							Sle9.Focus();
						}
					}
			}
			return pfad;
		}

		private void Settings_wnd_Load(object sender, EventArgs e)
		{
		}

		private void groupBox1_Enter(object sender, EventArgs e)
		{

		}

		private string To_Upper(string cBool) {
			return cBool.ToUpper();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds and positions the controls and wires their handlers. Shown, not Load, triggers
		/// reading the settings. chk2 and chk3 start checked, so loading "FALSE" for them raises
		/// CheckedChanged.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.AppUpdate = new System.Windows.Forms.Button();
			this.chk2 = new System.Windows.Forms.CheckBox();
			this.Sle4 = new System.Windows.Forms.TextBox();
			this.Sle2 = new System.Windows.Forms.TextBox();
			this.chk3 = new System.Windows.Forms.CheckBox();
			this.PshCancel = new System.Windows.Forms.Button();
			this.TxtInfo = new System.Windows.Forms.TextBox();
			this.PshPfad = new System.Windows.Forms.Button();
			this.Sle9 = new System.Windows.Forms.TextBox();
			this.Sle6 = new System.Windows.Forms.TextBox();
			this.Sle5 = new System.Windows.Forms.TextBox();
			this.Sle1 = new System.Windows.Forms.TextBox();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.chk4 = new System.Windows.Forms.CheckBox();
			this.Sle10 = new System.Windows.Forms.TextBox();
			this.chk1 = new System.Windows.Forms.CheckBox();
			this.Sle11 = new System.Windows.Forms.TextBox();
			this.Sle12 = new System.Windows.Forms.TextBox();
			this.helpProvider1 = new System.Windows.Forms.HelpProvider();
			this.Sle15 = new System.Windows.Forms.TextBox();
			System.Windows.Forms.GroupBox groupBox1 = new System.Windows.Forms.GroupBox();
			System.Windows.Forms.Label label9 = new System.Windows.Forms.Label();
			System.Windows.Forms.Label label6 = new System.Windows.Forms.Label();
			System.Windows.Forms.Label label5 = new System.Windows.Forms.Label();
			System.Windows.Forms.Label label1 = new System.Windows.Forms.Label();
			System.Windows.Forms.Label label2 = new System.Windows.Forms.Label();
			System.Windows.Forms.Label label3 = new System.Windows.Forms.Label();
			System.Windows.Forms.Label label4 = new System.Windows.Forms.Label();
			System.Windows.Forms.Label label7 = new System.Windows.Forms.Label();
			System.Windows.Forms.Label label8 = new System.Windows.Forms.Label();
			System.Windows.Forms.Label label10 = new System.Windows.Forms.Label();
			System.Windows.Forms.Label label11 = new System.Windows.Forms.Label();
			groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			groupBox1.Controls.Add(label9);
			groupBox1.Controls.Add(label6);
			groupBox1.Controls.Add(label5);
			groupBox1.Controls.Add(this.AppUpdate);
			groupBox1.Controls.Add(this.chk2);
			groupBox1.Controls.Add(this.Sle4);
			groupBox1.Controls.Add(this.Sle2);
			groupBox1.Location = new System.Drawing.Point(12, 156);
			groupBox1.Name = "groupBox1";
			groupBox1.Size = new System.Drawing.Size(436, 143);
			groupBox1.TabIndex = 64;
			groupBox1.TabStop = false;
			groupBox1.Text = "Software(APP) Update Parameter";
			groupBox1.Enter += new System.EventHandler(this.groupBox1_Enter);
			// 
			// label9
			// 
			label9.BackColor = System.Drawing.Color.Transparent;
			label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			label9.ForeColor = System.Drawing.Color.Red;
			label9.Location = new System.Drawing.Point(187, 109);
			label9.Name = "label9";
			label9.Size = new System.Drawing.Size(227, 20);
			label9.TabIndex = 83;
			label9.Text = "Hilfe mit F1-Taste zu allen Dialogen";
			label9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label6
			// 
			label6.BackColor = System.Drawing.Color.Silver;
			label6.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			label6.Enabled = false;
			label6.Location = new System.Drawing.Point(187, 64);
			label6.Name = "label6";
			label6.Size = new System.Drawing.Size(103, 20);
			label6.TabIndex = 82;
			label6.Text = "Zeitraum (Tage)";
			label6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label5
			// 
			label5.BackColor = System.Drawing.Color.Silver;
			label5.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			label5.Enabled = false;
			label5.Location = new System.Drawing.Point(17, 37);
			label5.Name = "label5";
			label5.Size = new System.Drawing.Size(103, 20);
			label5.TabIndex = 81;
			label5.Text = "App-Update-URL";
			label5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// AppUpdate
			// 
			this.AppUpdate.Location = new System.Drawing.Point(17, 106);
			this.AppUpdate.Name = "AppUpdate";
			this.AppUpdate.Size = new System.Drawing.Size(147, 23);
			this.AppUpdate.TabIndex = 63;
			this.AppUpdate.Text = "manuelles Software-Update";
			this.AppUpdate.UseVisualStyleBackColor = true;
			this.AppUpdate.Click += new System.EventHandler(this.AppUpdate_Click);
			// 
			// chk2
			// 
			this.chk2.AutoSize = true;
			this.chk2.Checked = true;
			this.chk2.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chk2.Location = new System.Drawing.Point(17, 67);
			this.chk2.Name = "chk2";
			this.chk2.Size = new System.Drawing.Size(164, 17);
			this.chk2.TabIndex = 6;
			this.chk2.Text = "Update-Benachrichtigung ein";
			this.toolTip1.SetToolTip(this.chk2, "hier kann die Update-Benachrichtigung ein/ausgeschaltet werden");
			this.chk2.UseVisualStyleBackColor = true;
			this.chk2.CheckedChanged += new System.EventHandler(this.chk2_CheckedChanged);
			// 
			// Sle4
			// 
			this.Sle4.BackColor = System.Drawing.Color.Yellow;
			this.Sle4.Location = new System.Drawing.Point(296, 64);
			this.Sle4.MaxLength = 1;
			this.Sle4.Name = "Sle4";
			this.Sle4.Size = new System.Drawing.Size(25, 20);
			this.Sle4.TabIndex = 7;
			this.Sle4.Text = "0";
			this.Sle4.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.toolTip1.SetToolTip(this.Sle4, "0 bei jedem Programmstart, 1-9 Tagesabstand");
			this.Sle4.TextChanged += new System.EventHandler(this.Sle4_TextChanged);
			// 
			// Sle2
			// 
			this.Sle2.BackColor = System.Drawing.Color.Yellow;
			this.Sle2.Location = new System.Drawing.Point(126, 38);
			this.Sle2.MaxLength = 50;
			this.Sle2.Name = "Sle2";
			this.Sle2.Size = new System.Drawing.Size(288, 20);
			this.Sle2.TabIndex = 0;
			this.toolTip1.SetToolTip(this.Sle2, "diese URL verweist auf den Server des Programm-Autors");
			this.Sle2.Leave += new System.EventHandler(this.Sle2_Leave);
			// 
			// label1
			// 
			label1.BackColor = System.Drawing.Color.Silver;
			label1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			label1.Enabled = false;
			label1.Location = new System.Drawing.Point(12, 9);
			label1.Name = "label1";
			label1.Size = new System.Drawing.Size(103, 20);
			label1.TabIndex = 77;
			label1.Text = "VELVEVIA-Service-URL";
			label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label2
			// 
			label2.BackColor = System.Drawing.Color.Silver;
			label2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			label2.Enabled = false;
			label2.Location = new System.Drawing.Point(12, 37);
			label2.Name = "label2";
			label2.Size = new System.Drawing.Size(103, 20);
			label2.TabIndex = 78;
			label2.Text = "Lizenz-Key";
			label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label3
			// 
			label3.BackColor = System.Drawing.Color.Silver;
			label3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			label3.Enabled = false;
			label3.Location = new System.Drawing.Point(12, 63);
			label3.Name = "label3";
			label3.Size = new System.Drawing.Size(103, 20);
			label3.TabIndex = 79;
			label3.Text = "Downloadpfad";
			label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label4
			// 
			label4.BackColor = System.Drawing.Color.Silver;
			label4.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			label4.Enabled = false;
			label4.Location = new System.Drawing.Point(382, 38);
			label4.Name = "label4";
			label4.Size = new System.Drawing.Size(92, 20);
			label4.TabIndex = 80;
			label4.Text = "Software-Key";
			label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label7
			// 
			label7.BackColor = System.Drawing.Color.Silver;
			label7.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			label7.Enabled = false;
			label7.Location = new System.Drawing.Point(12, 90);
			label7.Name = "label7";
			label7.Size = new System.Drawing.Size(103, 20);
			label7.TabIndex = 82;
			label7.Text = "Version";
			label7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label8
			// 
			label8.BackColor = System.Drawing.Color.Silver;
			label8.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			label8.Enabled = false;
			label8.Location = new System.Drawing.Point(378, 93);
			label8.Name = "label8";
			label8.Size = new System.Drawing.Size(46, 20);
			label8.TabIndex = 86;
			label8.Text = "Trade";
			label8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label10
			// 
			label10.BackColor = System.Drawing.Color.Silver;
			label10.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			label10.Enabled = false;
			label10.Location = new System.Drawing.Point(514, 92);
			label10.Name = "label10";
			label10.Size = new System.Drawing.Size(59, 20);
			label10.TabIndex = 87;
			label10.Text = "Language";
			label10.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// chk3
			// 
			this.chk3.AutoSize = true;
			this.chk3.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.chk3.Checked = true;
			this.chk3.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chk3.Location = new System.Drawing.Point(453, 215);
			this.chk3.Name = "chk3";
			this.chk3.Size = new System.Drawing.Size(151, 17);
			this.chk3.TabIndex = 64;
			this.chk3.Text = "Backup v. Auto-Download";
			this.toolTip1.SetToolTip(this.chk3, "markiert = vor jedem automatischen Download  wird ein Backup der vorherigen Daten angelegt");
			this.chk3.UseVisualStyleBackColor = true;
			this.chk3.CheckedChanged += new System.EventHandler(this.chk3_CheckedChanged);
			// 
			// PshCancel
			// 
			this.PshCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.PshCancel.Location = new System.Drawing.Point(532, 276);
			this.PshCancel.Name = "PshCancel";
			this.PshCancel.Size = new System.Drawing.Size(75, 23);
			this.PshCancel.TabIndex = 8;
			this.PshCancel.Text = "Beenden";
			this.PshCancel.UseVisualStyleBackColor = true;
			this.PshCancel.Click += new System.EventHandler(this.PshCancel_Click);
			// 
			// TxtInfo
			// 
			this.TxtInfo.AcceptsReturn = true;
			this.TxtInfo.BackColor = System.Drawing.Color.White;
			this.TxtInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.TxtInfo.ForeColor = System.Drawing.Color.Red;
			this.TxtInfo.Location = new System.Drawing.Point(12, 119);
			this.TxtInfo.MaxLength = 25;
			this.TxtInfo.Name = "TxtInfo";
			this.TxtInfo.ReadOnly = true;
			this.TxtInfo.Size = new System.Drawing.Size(592, 20);
			this.TxtInfo.TabIndex = 55;
			this.TxtInfo.TabStop = false;
			this.TxtInfo.Text = "Erfassen oder ändern Sie die Parameter";
			this.TxtInfo.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// PshPfad
			// 
			this.PshPfad.Location = new System.Drawing.Point(480, 63);
			this.PshPfad.Name = "PshPfad";
			this.PshPfad.Size = new System.Drawing.Size(124, 20);
			this.PshPfad.TabIndex = 5;
			this.PshPfad.Text = "Pfad-Auswahl";
			this.toolTip1.SetToolTip(this.PshPfad, "Wählen Sie hier einen anderen Pfad/Ordner für die Datei-Ablage");
			this.PshPfad.UseVisualStyleBackColor = true;
			this.PshPfad.Click += new System.EventHandler(this.PshPfad_Click);
			// 
			// Sle9
			// 
			this.Sle9.BackColor = System.Drawing.Color.Yellow;
			this.Sle9.Location = new System.Drawing.Point(121, 64);
			this.Sle9.MaxLength = 150;
			this.Sle9.Name = "Sle9";
			this.Sle9.Size = new System.Drawing.Size(353, 20);
			this.Sle9.TabIndex = 3;
			this.toolTip1.SetToolTip(this.Sle9, "In diesem Pfad/Ordner werden die herunter geladenene Dateien abgelegt");
			this.Sle9.Leave += new System.EventHandler(this.Sle9_Leave);
			// 
			// Sle6
			// 
			this.Sle6.AcceptsReturn = true;
			this.Sle6.BackColor = System.Drawing.Color.Yellow;
			this.Sle6.Location = new System.Drawing.Point(480, 38);
			this.Sle6.MaxLength = 38;
			this.Sle6.Name = "Sle6";
			this.Sle6.Size = new System.Drawing.Size(124, 20);
			this.Sle6.TabIndex = 2;
			this.toolTip1.SetToolTip(this.Sle6, "hier geben Sie den von der META erhaltenen Software-Key ein");
			this.Sle6.Leave += new System.EventHandler(this.Sle6_Leave);
			// 
			// Sle5
			// 
			this.Sle5.AcceptsReturn = true;
			this.Sle5.BackColor = System.Drawing.Color.Yellow;
			this.Sle5.Location = new System.Drawing.Point(121, 38);
			this.Sle5.MaxLength = 50;
			this.Sle5.Name = "Sle5";
			this.Sle5.Size = new System.Drawing.Size(255, 20);
			this.Sle5.TabIndex = 1;
			this.toolTip1.SetToolTip(this.Sle5, "hier geben Sie den von der META erhaltenen Lizenz-Key ein");
			this.Sle5.Leave += new System.EventHandler(this.Sle5_Leave);
			// 
			// Sle1
			// 
			this.Sle1.BackColor = System.Drawing.Color.Yellow;
			this.Sle1.Location = new System.Drawing.Point(121, 9);
			this.Sle1.MaxLength = 150;
			this.Sle1.Name = "Sle1";
			this.Sle1.Size = new System.Drawing.Size(483, 20);
			this.Sle1.TabIndex = 0;
			this.toolTip1.SetToolTip(this.Sle1, "URL des Servers auf dem sich die VELVEVIA-Connect-Daten befinden");
			this.Sle1.Leave += new System.EventHandler(this.Sle1_Leave);
			// 
			// chk4
			// 
			this.chk4.AutoSize = true;
			this.chk4.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.chk4.Location = new System.Drawing.Point(482, 238);
			this.chk4.Name = "chk4";
			this.chk4.Size = new System.Drawing.Size(122, 17);
			this.chk4.TabIndex = 65;
			this.chk4.Text = "VELVEVIA-Auto-Download";
			this.toolTip1.SetToolTip(this.chk4, "markiert = VELVEVIAAutoDownload");
			this.chk4.UseVisualStyleBackColor = true;
			this.chk4.CheckedChanged += new System.EventHandler(this.chk4_CheckedChanged);
			// 
			// Sle10
			// 
			this.Sle10.AcceptsReturn = true;
			this.Sle10.BackColor = System.Drawing.Color.Yellow;
			this.Sle10.Location = new System.Drawing.Point(121, 90);
			this.Sle10.MaxLength = 5;
			this.Sle10.Name = "Sle10";
			this.helpProvider1.SetShowHelp(this.Sle10, true);
			this.Sle10.Size = new System.Drawing.Size(44, 20);
			this.Sle10.TabIndex = 4;
			this.toolTip1.SetToolTip(this.Sle10, "hier geben Sie die Download-Version ein");
			this.Sle10.Leave += new System.EventHandler(this.Sle10_Leave);
			// 
			// chk1
			// 
			this.chk1.AutoSize = true;
			this.chk1.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.chk1.Location = new System.Drawing.Point(233, 94);
			this.chk1.Name = "chk1";
			this.chk1.Size = new System.Drawing.Size(139, 17);
			this.chk1.TabIndex = 83;
			this.chk1.Text = "Trade und DE mitgeben";
			this.toolTip1.SetToolTip(this.chk1, "markiert = VELVEVIAAutoDownload");
			this.chk1.UseVisualStyleBackColor = true;
			this.chk1.CheckedChanged += new System.EventHandler(this.chk1_CheckedChanged);
			// 
			// Sle11
			// 
			this.Sle11.AcceptsReturn = true;
			this.Sle11.BackColor = System.Drawing.Color.Yellow;
			this.Sle11.CharacterCasing = System.Windows.Forms.CharacterCasing.Lower;
			this.Sle11.Location = new System.Drawing.Point(430, 92);
			this.Sle11.MaxLength = 12;
			this.Sle11.Name = "Sle11";
			this.helpProvider1.SetShowHelp(this.Sle11, true);
			this.Sle11.Size = new System.Drawing.Size(78, 20);
			this.Sle11.TabIndex = 84;
			this.toolTip1.SetToolTip(this.Sle11, "hier geben Sie das Handels-Kennzeichen ein");
			this.Sle11.Leave += new System.EventHandler(this.Sle11_Leave);
			// 
			// Sle12
			// 
			this.Sle12.AcceptsReturn = true;
			this.Sle12.BackColor = System.Drawing.Color.Yellow;
			this.Sle12.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.Sle12.Location = new System.Drawing.Point(579, 92);
			this.Sle12.MaxLength = 2;
			this.Sle12.Name = "Sle12";
			this.helpProvider1.SetShowHelp(this.Sle12, true);
			this.Sle12.Size = new System.Drawing.Size(25, 20);
			this.Sle12.TabIndex = 85;
			this.toolTip1.SetToolTip(this.Sle12, "hier geben Sie das nationale Kennzeichen ein");
			this.Sle12.Leave += new System.EventHandler(this.Sle12_Leave);
			// 
			// helpProvider1
			// 
			this.helpProvider1.HelpNamespace = "LanveRia.chm";
			// 
			// Sle15
			// 
			this.Sle15.BackColor = System.Drawing.Color.Yellow;
			this.Sle15.Location = new System.Drawing.Point(579, 157);
			this.Sle15.MaxLength = 2;
			this.Sle15.Name = "Sle15";
			this.Sle15.Size = new System.Drawing.Size(25, 20);
			this.Sle15.TabIndex = 84;
			this.Sle15.Text = "0";
			this.Sle15.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.toolTip1.SetToolTip(this.Sle15, "20 Standard, 1-99 möglich");
			this.Sle15.Leave += new System.EventHandler(this.Sle15_Leave);
			// 
			// label11
			// 
			label11.BackColor = System.Drawing.Color.Silver;
			label11.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			label11.Enabled = false;
			label11.Location = new System.Drawing.Point(454, 157);
			label11.Name = "label11";
			label11.Size = new System.Drawing.Size(119, 20);
			label11.TabIndex = 84;
			label11.Text = "Timeout(WebRequest)";
			label11.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// Settings_wnd
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.PshCancel;
			this.ClientSize = new System.Drawing.Size(619, 311);
			this.ControlBox = false;
			this.Controls.Add(label11);
			this.Controls.Add(this.Sle15);
			this.Controls.Add(label10);
			this.Controls.Add(label8);
			this.Controls.Add(this.Sle12);
			this.Controls.Add(this.Sle11);
			this.Controls.Add(this.chk1);
			this.Controls.Add(this.Sle10);
			this.Controls.Add(label7);
			this.Controls.Add(label4);
			this.Controls.Add(label3);
			this.Controls.Add(label2);
			this.Controls.Add(label1);
			this.Controls.Add(this.chk3);
			this.Controls.Add(this.TxtInfo);
			this.Controls.Add(this.chk4);
			this.Controls.Add(groupBox1);
			this.Controls.Add(this.PshPfad);
			this.Controls.Add(this.Sle9);
			this.Controls.Add(this.Sle6);
			this.Controls.Add(this.Sle5);
			this.Controls.Add(this.Sle1);
			this.Controls.Add(this.PshCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.helpProvider1.SetHelpKeyword(this, "Einstellungen");
			this.helpProvider1.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.KeywordIndex);
			this.helpProvider1.SetHelpString(this, "F1");
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Settings_wnd";
			this.helpProvider1.SetShowHelp(this, true);
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Zugangsparameter und Einstellungen";
			this.Load += new System.EventHandler(this.Settings_wnd_Load);
			this.Shown += new System.EventHandler(this.Settings_wnd_Shown);
			groupBox1.ResumeLayout(false);
			groupBox1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
