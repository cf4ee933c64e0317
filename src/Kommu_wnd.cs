/*
 * Collects a feedback message in a modal dialog and builds a URL query fragment from it in the
 * public field cResult. The subject comes from one of three alternative inputs: an article number,
 * a dotted service position, or free text. Leaving one of them filled disables the other two.
 * Sender name and email are loaded from HKEY_CURRENT_USER when the dialog is built, and saved back
 * whenever their boxes lose focus.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using Microsoft.Win32;

/// <summary>
/// Summary description for Kommu_wnd.
///
/// mit Übernahme von Absender und EMail aus der Registry
/// </summary>
namespace LanveRia
{
	public class Kommu_wnd : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button PshSenden;
		private System.Windows.Forms.TextBox Sle1;
		private System.Windows.Forms.TextBox Sle2;
		private System.Windows.Forms.TextBox Sle3;
		private System.Windows.Forms.TextBox Sle6;
		private System.Windows.Forms.TextBox Sle7;
		private System.Windows.Forms.TextBox Sle5;
		private System.Windows.Forms.TextBox Sle4;
		private System.Windows.Forms.Button PshCancel;
		private System.Windows.Forms.TextBox textBox1;
		private System.Windows.Forms.ToolTip toolTip1;
		private System.Windows.Forms.HelpProvider helpProvider1;

		/// <summary>
		/// Built by PshSenden_Click, e.g. "&amp;subject=123456&amp;text=Hi". It is empty after
		/// cancelling or when nothing was entered.
		/// </summary>
		public string cResult = "";
		private string CRLF = Environment.NewLine;
		private System.ComponentModel.IContainer components = null;

		public Kommu_wnd()
		{
			InitializeComponent();
      // Read_Registry yields null when the key or value does not exist yet.
      Sle6.Text = Read_Registry("Absender");
      Sle7.Text = Read_Registry("Email");


		}

    private void PshCancel_Click(object sender, EventArgs e)
		{
      // PshCancel is also the form's CancelButton, so Escape runs this handler too.
      cResult = "";
			this.Close();
		}

		
    private void PshSenden_Click(object sender, EventArgs e)
		{
			// Normally only one of Sle1 to Sle3 is enabled. Sle1 and Sle2 hold only digits and
			// dots, so they are appended unescaped.
			cResult = "&subject=";
			if (!String.IsNullOrWhiteSpace(Sle1.Text)) cResult += Sle1.Text;
		  if (!String.IsNullOrWhiteSpace(Sle2.Text)) cResult += Sle2.Text;
			if (!String.IsNullOrWhiteSpace(Sle3.Text)) cResult += Uri.EscapeDataString(Sle3.Text);

			if (!string.IsNullOrWhiteSpace(Sle4.Text)) cResult += "&text=" + Uri.EscapeDataString(Sle4.Text);
			if (!string.IsNullOrWhiteSpace(Sle5.Text)) cResult += "&rating=" + Sle5.Text;
			if (!string.IsNullOrWhiteSpace(Sle6.Text)) cResult += "&name=" + Uri.EscapeDataString(Sle6.Text);
			if (!string.IsNullOrWhiteSpace(Sle7.Text)) cResult += "&email=" + Uri.EscapeDataString(Sle7.Text);

			// Setting DialogResult to None keeps the modal form open so the address can be
			// corrected.
			if (!string.IsNullOrWhiteSpace(Sle7.Text) && Sle7.Text.IndexOf("@") == -1)
		  {
			  MessageBox.Show("keine gültige Email-Adresse" + CRLF + "@ fehlt","EMail");
				Sle7.Focus();
				this.DialogResult = DialogResult.None;
		  }
			else if (cResult.Equals("&subject="))
			{
				// Nothing entered: nothing is sent, as with Beenden.
				cResult = "";
				this.DialogResult = DialogResult.Cancel;
			}
			else this.DialogResult = DialogResult.OK;
		}

		private void Sle1_TextChanged(object sender, EventArgs e)
		{
			// The caret sits after the typed character, so nCaret is that character's index: "12a"
			// with the caret at 3 gives nCaret = 2 and leaves "12". Every character that is no digit
			// goes, so pasted text is cleaned at once. Setting Text fires this handler again, which
			// then finds no match.
			int nCaret = Sle1.SelectionStart - 1;
			string cInvalid = "[^0-9]";
			if (Regex.IsMatch(Sle1.Text, cInvalid)) {
				Sle1.Text = Regex.Replace(Sle1.Text, cInvalid, "");
				Sle1.SelectionStart = nCaret;
			}
		}

		private void Sle2_TextChanged(object sender, EventArgs e)
		{
			// Same filter as Sle1_TextChanged, except that dots are kept.
			int nCaret = Sle2.SelectionStart - 1;
			string cInvalid = "[^0-9.]";
			if (Regex.IsMatch(Sle2.Text, cInvalid)) {
				Sle2.Text = Regex.Replace(Sle2.Text, cInvalid, "");
				Sle2.SelectionStart = nCaret;
			}
		}

		private void Sle4_TextChanged(object sender, EventArgs e)
		{
			textBox1.Text = Sle4.Text.Length.ToString();
		}

		private void Sle5_TextChanged(object sender, EventArgs e)
		{
			string cInvalid = "[^1-6]";
			// MaxLength is 1, so removing from caret minus one empties the box. Typing 7 leaves
			// "", so only 1 to 6 survive.
			if (Regex.IsMatch(Sle5.Text, cInvalid)) Sle5.Text = Sle5.Text.Remove(Sle5.SelectionStart-1);
		}

		private void Sle1_Leave(object sender, EventArgs e)
		{
			if (!String.IsNullOrWhiteSpace(Sle1.Text))
			{
			  // With MaxLength 10, six to ten digits pass. A valid number locks Sle2 and Sle3.
			  if (Sle1.Text.Length < 6) {
					MessageBox.Show("Artikelnummer hat min 6 Stellen", "Eingabefehler");
					Sle1.Focus();
				}
				else
				{
					Sle2.Enabled = false;
					Sle3.Enabled = false;
					Sle4.Focus();
				}
			} 
			else
			{
				Sle2.Enabled = true;
				Sle3.Enabled = true;
			}
		}

		private void Sle2_Leave(object sender, EventArgs e)
		{
			if (!String.IsNullOrWhiteSpace(Sle2.Text))
			if (Sle2.Text.Length < 11 || Sle2.Text.Substring(2, 1) != "." || Sle2.Text.Substring(6, 1) != ".")	{
				MessageBox.Show("LeistungsPosition hat 11 Stellen, Beispiel 12.100.1200", "Eingabefehler");
				Sle2.Focus();
			}
			else {
				Sle1.Enabled = false;
				Sle3.Enabled = false;
				Sle4.Focus();
			}
			else {
				Sle1.Enabled = true;
				Sle3.Enabled = true;
			}
		}

		private void Sle3_Leave(object sender, EventArgs e)
		{
			if (!String.IsNullOrWhiteSpace(Sle3.Text)) {
				Sle1.Enabled = false;
				Sle2.Enabled = false;
 				Sle4.Focus();
			}
			else {
				Sle1.Enabled = true;
				Sle2.Enabled = true;
			}
		}

		private void Sle6_Leave(object sender, EventArgs e)
		{
			// Saving on every focus loss lets the next dialog preload the value.
			Write_Registry("Absender", Sle6.Text);
		}

		private void Sle7_Leave(object sender, EventArgs e)
		{
			Write_Registry("Email", Sle7.Text);
		}

		private string Read_Registry(string cKey) {
			// The cast throws if the stored value is not a string.
			return (string)Registry.GetValue(@"HKEY_CURRENT_USER\Software\ELTANIA\LanveRiaC", cKey, null);
		}


		private void Write_Registry(string cKey, string cWert) {
			try {
				// If the subkey is missing, it is created before the value and a LastChange
				// timestamp are stored.
				RegistryKey registryKey = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\ELTANIA\LanveRiaC", true);

				if (registryKey == null)  {  //noch nicht vorhanden anlegen
					registryKey = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\ELTANIA\LanveRiaC");
				}
				registryKey.SetValue(cKey, cWert);
				registryKey.SetValue("LastChange", DateTime.Now);
				registryKey.Close();
			}
			catch {
				// Any failure only shows a message captioned with the value name.
				MessageBox.Show("Fehler beim Schreiben in die Registry", cKey);
			}
		}

		private void Kommu_wnd_Load(object sender, EventArgs e)
		{

		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The components container, which holds toolTip1, is released only on explicit
			// disposal.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.PshSenden = new System.Windows.Forms.Button();
			this.Sle1 = new System.Windows.Forms.TextBox();
			this.Sle2 = new System.Windows.Forms.TextBox();
			this.Sle3 = new System.Windows.Forms.TextBox();
			this.Sle6 = new System.Windows.Forms.TextBox();
			this.Sle7 = new System.Windows.Forms.TextBox();
			this.Sle5 = new System.Windows.Forms.TextBox();
			this.Sle4 = new System.Windows.Forms.TextBox();
			this.PshCancel = new System.Windows.Forms.Button();
			this.textBox1 = new System.Windows.Forms.TextBox();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.helpProvider1 = new System.Windows.Forms.HelpProvider();
			System.Windows.Forms.Label label2 = new System.Windows.Forms.Label();
			System.Windows.Forms.Label label1 = new System.Windows.Forms.Label();
			System.Windows.Forms.Label label3 = new System.Windows.Forms.Label();
			System.Windows.Forms.Label label4 = new System.Windows.Forms.Label();
			System.Windows.Forms.Label label9 = new System.Windows.Forms.Label();
			System.Windows.Forms.Label label5 = new System.Windows.Forms.Label();
			System.Windows.Forms.Label label6 = new System.Windows.Forms.Label();
			System.Windows.Forms.Label label7 = new System.Windows.Forms.Label();
			System.Windows.Forms.Label label8 = new System.Windows.Forms.Label();
			System.Windows.Forms.Label label10 = new System.Windows.Forms.Label();
			System.Windows.Forms.Label label11 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// label2
			// 
			label2.BackColor = System.Drawing.Color.Silver;
			label2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			label2.Enabled = false;
			label2.Location = new System.Drawing.Point(12, 34);
			label2.Name = "label2";
			label2.Size = new System.Drawing.Size(145, 20);
			label2.TabIndex = 80;
			label2.Text = "Artikelnummer (max int 10)";
			label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label1
			// 
			label1.BackColor = System.Drawing.Color.Silver;
			label1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			label1.Enabled = false;
			label1.Location = new System.Drawing.Point(12, 9);
			label1.Name = "label1";
			label1.Size = new System.Drawing.Size(496, 20);
			label1.TabIndex = 81;
			label1.Text = "alternative Eingabe - Grund der Sendung (subject / Betreff";
			label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label3
			// 
			label3.BackColor = System.Drawing.Color.Silver;
			label3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			label3.Enabled = false;
			label3.Location = new System.Drawing.Point(12, 60);
			label3.Name = "label3";
			label3.Size = new System.Drawing.Size(145, 20);
			label3.TabIndex = 82;
			label3.Text = "Leistung [2].[3].[4]";
			label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label4
			// 
			label4.BackColor = System.Drawing.Color.Silver;
			label4.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			label4.Enabled = false;
			label4.Location = new System.Drawing.Point(12, 89);
			label4.Name = "label4";
			label4.Size = new System.Drawing.Size(145, 20);
			label4.TabIndex = 83;
			label4.Text = "sonstige Eingabe (max 100)";
			label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label9
			// 
			label9.BackColor = System.Drawing.Color.Transparent;
			label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			label9.ForeColor = System.Drawing.Color.Red;
			label9.Location = new System.Drawing.Point(12, 429);
			label9.Name = "label9";
			label9.Size = new System.Drawing.Size(227, 20);
			label9.TabIndex = 84;
			label9.Text = "Hilfe mit F1-Taste zu allen Dialogen";
			label9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label5
			// 
			label5.BackColor = System.Drawing.Color.Silver;
			label5.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			label5.Enabled = false;
			label5.Location = new System.Drawing.Point(12, 126);
			label5.Name = "label5";
			label5.Size = new System.Drawing.Size(496, 20);
			label5.TabIndex = 85;
			label5.Text = "max. 10000 Zeichen - freie Textformulierung zur Gestaltung der Kontaktaufnahme";
			label5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label6
			// 
			label6.BackColor = System.Drawing.Color.Silver;
			label6.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			label6.Enabled = false;
			label6.Location = new System.Drawing.Point(12, 314);
			label6.Name = "label6";
			label6.Size = new System.Drawing.Size(145, 20);
			label6.TabIndex = 86;
			label6.Text = "Note";
			label6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label7
			// 
			label7.BackColor = System.Drawing.Color.Silver;
			label7.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			label7.Enabled = false;
			label7.Location = new System.Drawing.Point(392, 314);
			label7.Name = "label7";
			label7.Size = new System.Drawing.Size(60, 20);
			label7.TabIndex = 87;
			label7.Text = "Textlänge";
			label7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label8
			// 
			label8.BackColor = System.Drawing.Color.Silver;
			label8.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			label8.Enabled = false;
			label8.Location = new System.Drawing.Point(12, 343);
			label8.Name = "label8";
			label8.Size = new System.Drawing.Size(496, 20);
			label8.TabIndex = 88;
			label8.Text = "Absender (optional)";
			label8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label10
			// 
			label10.BackColor = System.Drawing.Color.Silver;
			label10.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			label10.Enabled = false;
			label10.Location = new System.Drawing.Point(12, 392);
			label10.Name = "label10";
			label10.Size = new System.Drawing.Size(145, 20);
			label10.TabIndex = 89;
			label10.Text = "Email (max 50)";
			label10.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label11
			// 
			label11.BackColor = System.Drawing.Color.Silver;
			label11.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			label11.Enabled = false;
			label11.Location = new System.Drawing.Point(12, 366);
			label11.Name = "label11";
			label11.Size = new System.Drawing.Size(145, 20);
			label11.TabIndex = 90;
			label11.Text = "Name (max 50)";
			label11.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// PshSenden
			// 
			this.PshSenden.Location = new System.Drawing.Point(327, 426);
			this.PshSenden.Name = "PshSenden";
			this.PshSenden.Size = new System.Drawing.Size(100, 23);
			this.PshSenden.TabIndex = 7;
			this.PshSenden.Text = "Daten senden";
			this.PshSenden.UseVisualStyleBackColor = true;
			this.PshSenden.Click += new System.EventHandler(this.PshSenden_Click);
			// 
			// Sle1
			// 
			this.Sle1.AcceptsReturn = true;
			this.Sle1.BackColor = System.Drawing.Color.Yellow;
			this.Sle1.Location = new System.Drawing.Point(163, 34);
			this.Sle1.MaxLength = 10;
			this.Sle1.Name = "Sle1";
			this.Sle1.Size = new System.Drawing.Size(99, 20);
			this.Sle1.TabIndex = 0;
			this.toolTip1.SetToolTip(this.Sle1, "Artikelnummer max. 10 Stellen numerisch");
			this.Sle1.TextChanged += new System.EventHandler(this.Sle1_TextChanged);
			this.Sle1.Leave += new System.EventHandler(this.Sle1_Leave);
			// 
			// Sle2
			// 
			this.Sle2.AcceptsReturn = true;
			this.Sle2.BackColor = System.Drawing.Color.Yellow;
			this.Sle2.Location = new System.Drawing.Point(163, 60);
			this.Sle2.MaxLength = 11;
			this.Sle2.Name = "Sle2";
			this.Sle2.Size = new System.Drawing.Size(99, 20);
			this.Sle2.TabIndex = 1;
			this.Sle2.TextChanged += new System.EventHandler(this.Sle2_TextChanged);
			this.Sle2.Leave += new System.EventHandler(this.Sle2_Leave);
			// 
			// Sle3
			// 
			this.Sle3.BackColor = System.Drawing.Color.Yellow;
			this.Sle3.Location = new System.Drawing.Point(163, 90);
			this.Sle3.MaxLength = 100;
			this.Sle3.Name = "Sle3";
			this.Sle3.Size = new System.Drawing.Size(345, 20);
			this.Sle3.TabIndex = 2;
			this.Sle3.Leave += new System.EventHandler(this.Sle3_Leave);
			// 
			// Sle6
			// 
			this.Sle6.BackColor = System.Drawing.Color.Yellow;
			this.Sle6.Location = new System.Drawing.Point(163, 366);
			this.Sle6.MaxLength = 50;
			this.Sle6.Name = "Sle6";
			this.Sle6.Size = new System.Drawing.Size(345, 20);
			this.Sle6.TabIndex = 5;
			this.Sle6.Leave += new System.EventHandler(this.Sle6_Leave);
			// 
			// Sle7
			// 
			this.Sle7.BackColor = System.Drawing.Color.Yellow;
			this.Sle7.Location = new System.Drawing.Point(163, 392);
			this.Sle7.MaxLength = 50;
			this.Sle7.Name = "Sle7";
			this.Sle7.Size = new System.Drawing.Size(345, 20);
			this.Sle7.TabIndex = 6;
			this.Sle7.Leave += new System.EventHandler(this.Sle7_Leave);
			// 
			// Sle5
			// 
			this.Sle5.BackColor = System.Drawing.Color.Yellow;
			this.Sle5.Location = new System.Drawing.Point(163, 314);
			this.Sle5.MaxLength = 1;
			this.Sle5.Name = "Sle5";
			this.Sle5.Size = new System.Drawing.Size(23, 20);
			this.Sle5.TabIndex = 4;
			this.Sle5.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.Sle5.TextChanged += new System.EventHandler(this.Sle5_TextChanged);
			// 
			// Sle4
			// 
			this.Sle4.BackColor = System.Drawing.Color.Yellow;
			this.Sle4.Location = new System.Drawing.Point(12, 149);
			this.Sle4.MaxLength = 10000;
			this.Sle4.Multiline = true;
			this.Sle4.Name = "Sle4";
			this.Sle4.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.Sle4.Size = new System.Drawing.Size(496, 159);
			this.Sle4.TabIndex = 3;
			this.Sle4.TextChanged += new System.EventHandler(this.Sle4_TextChanged);
			// 
			// PshCancel
			// 
			this.PshCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.PshCancel.Location = new System.Drawing.Point(433, 426);
			this.PshCancel.Name = "PshCancel";
			this.PshCancel.Size = new System.Drawing.Size(75, 23);
			this.PshCancel.TabIndex = 8;
			this.PshCancel.Text = "Beenden";
			this.PshCancel.UseVisualStyleBackColor = true;
			this.PshCancel.Click += new System.EventHandler(this.PshCancel_Click);
			// 
			// textBox1
			// 
			this.textBox1.Location = new System.Drawing.Point(458, 314);
			this.textBox1.Name = "textBox1";
			this.textBox1.ReadOnly = true;
			this.textBox1.Size = new System.Drawing.Size(50, 20);
			this.textBox1.TabIndex = 18;
			this.textBox1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// helpProvider1
			// 
			this.helpProvider1.HelpNamespace = "LanveRia.chm";
			// 
			// Kommu_wnd
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.PshCancel;
			this.ClientSize = new System.Drawing.Size(524, 461);
			this.ControlBox = false;
			this.Controls.Add(label11);
			this.Controls.Add(label10);
			this.Controls.Add(label8);
			this.Controls.Add(label7);
			this.Controls.Add(label6);
			this.Controls.Add(label5);
			this.Controls.Add(label9);
			this.Controls.Add(label4);
			this.Controls.Add(label3);
			this.Controls.Add(label1);
			this.Controls.Add(label2);
			this.Controls.Add(this.textBox1);
			this.Controls.Add(this.PshCancel);
			this.Controls.Add(this.Sle4);
			this.Controls.Add(this.Sle5);
			this.Controls.Add(this.Sle7);
			this.Controls.Add(this.Sle6);
			this.Controls.Add(this.Sle3);
			this.Controls.Add(this.Sle2);
			this.Controls.Add(this.Sle1);
			this.Controls.Add(this.PshSenden);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.helpProvider1.SetHelpKeyword(this, "Kommunikation");
			this.helpProvider1.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.KeywordIndex);
			this.helpProvider1.SetHelpString(this, "F1");
			this.MaximizeBox = false;
			this.MaximumSize = new System.Drawing.Size(540, 500);
			this.MinimizeBox = false;
			this.Name = "Kommu_wnd";
			this.helpProvider1.SetShowHelp(this, true);
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Kommunikations-Dialog";
			this.Load += new System.EventHandler(this.Kommu_wnd_Load);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
