namespace LanveRia
{
    partial class Update_wnd
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.PshOK = new System.Windows.Forms.Button();
            this.RB1 = new System.Windows.Forms.RadioButton();
            this.RB2 = new System.Windows.Forms.RadioButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.RB7 = new System.Windows.Forms.RadioButton();
            this.DTP1 = new System.Windows.Forms.DateTimePicker();
            this.RB5 = new System.Windows.Forms.RadioButton();
            this.RB6 = new System.Windows.Forms.RadioButton();
            this.PshAbort = new System.Windows.Forms.Button();
            this.Txt1 = new System.Windows.Forms.TextBox();
            this.Txt0 = new System.Windows.Forms.TextBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            System.Windows.Forms.Label label9 = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // label9
            // 
            label9.BackColor = System.Drawing.Color.Transparent;
            label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label9.ForeColor = System.Drawing.Color.Red;
            label9.Location = new System.Drawing.Point(303, 247);
            label9.Name = "label9";
            label9.Size = new System.Drawing.Size(137, 20);
            label9.TabIndex = 85;
            label9.Text = "Hilfe mit F1-Taste ";
            label9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // PshOK
            // 
            this.PshOK.Location = new System.Drawing.Point(277, 276);
            this.PshOK.Name = "PshOK";
            this.PshOK.Size = new System.Drawing.Size(75, 23);
            this.PshOK.TabIndex = 0;
            this.PshOK.Text = "Ausführen";
            this.toolTip1.SetToolTip(this.PshOK, "das Update wird mit den gewählten Parametern gestartet");
            this.PshOK.UseVisualStyleBackColor = true;
            this.PshOK.Click += new System.EventHandler(this.PshOK_Click);
            // 
            // RB1
            // 
            this.RB1.AutoSize = true;
            this.RB1.Checked = true;
            this.RB1.Location = new System.Drawing.Point(19, 31);
            this.RB1.Name = "RB1";
            this.RB1.Size = new System.Drawing.Size(144, 17);
            this.RB1.TabIndex = 1;
            this.RB1.TabStop = true;
            this.RB1.Text = "überschreiben (Standard)";
            this.toolTip1.SetToolTip(this.RB1, "vorheriger Download wird überschrieben");
            this.RB1.UseVisualStyleBackColor = true;
            this.RB1.CheckedChanged += new System.EventHandler(this.RB1_CheckedChanged);
            // 
            // RB2
            // 
            this.RB2.AutoSize = true;
            this.RB2.Location = new System.Drawing.Point(19, 54);
            this.RB2.Name = "RB2";
            this.RB2.Size = new System.Drawing.Size(155, 17);
            this.RB2.TabIndex = 2;
            this.RB2.Text = "vorhandene vorher löschen";
            this.toolTip1.SetToolTip(this.RB2, "vorheriger Download wird  gelöscht");
            this.RB2.UseVisualStyleBackColor = true;
            this.RB2.CheckedChanged += new System.EventHandler(this.RB2_CheckedChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.RB1);
            this.groupBox1.Controls.Add(this.RB2);
            this.groupBox1.Location = new System.Drawing.Point(277, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(203, 86);
            this.groupBox1.TabIndex = 3;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "geänderte Dateien";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.RB7);
            this.groupBox2.Controls.Add(this.DTP1);
            this.groupBox2.Controls.Add(this.RB5);
            this.groupBox2.Controls.Add(this.RB6);
            this.groupBox2.Location = new System.Drawing.Point(277, 104);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(203, 140);
            this.groupBox2.TabIndex = 4;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Download";
            // 
            // RB7
            // 
            this.RB7.AutoSize = true;
            this.RB7.Location = new System.Drawing.Point(19, 80);
            this.RB7.Name = "RB7";
            this.RB7.Size = new System.Drawing.Size(166, 17);
            this.RB7.TabIndex = 3;
            this.RB7.Text = "nur die geänderten, ab Datum";
            this.toolTip1.SetToolTip(this.RB7, "es werden nur die Dateien und daraus nur die Objekte geladen , die seit dem letzten Downlod geändert wurden");
            this.RB7.UseVisualStyleBackColor = true;
            this.RB7.CheckedChanged += new System.EventHandler(this.RB7_CheckedChanged);
            // 
            // DTP1
            // 
            this.DTP1.Enabled = false;
            this.DTP1.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.DTP1.Location = new System.Drawing.Point(98, 103);
            this.DTP1.MaxDate = new System.DateTime(2050, 12, 31, 0, 0, 0, 0);
            this.DTP1.MinDate = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
            this.DTP1.Name = "DTP1";
            this.DTP1.Size = new System.Drawing.Size(75, 20);
            this.DTP1.TabIndex = 3;
            this.DTP1.Value = new System.DateTime(2020, 3, 21, 0, 0, 0, 0);
            this.DTP1.ValueChanged += new System.EventHandler(this.DTP1_ValueChanged);
            // 
            // RB5
            // 
            this.RB5.AutoSize = true;
            this.RB5.Checked = true;
            this.RB5.Location = new System.Drawing.Point(19, 34);
            this.RB5.Name = "RB5";
            this.RB5.Size = new System.Drawing.Size(133, 17);
            this.RB5.TabIndex = 1;
            this.RB5.TabStop = true;
            this.RB5.Text = "alle Dateien (Standard)";
            this.toolTip1.SetToolTip(this.RB5, "unabhängig vom Updatestatus werden alle Dateien neu geladen");
            this.RB5.UseVisualStyleBackColor = true;
            this.RB5.CheckedChanged += new System.EventHandler(this.RB5_CheckedChanged);
            // 
            // RB6
            // 
            this.RB6.AutoSize = true;
            this.RB6.Location = new System.Drawing.Point(19, 57);
            this.RB6.Name = "RB6";
            this.RB6.Size = new System.Drawing.Size(154, 17);
            this.RB6.TabIndex = 2;
            this.RB6.Text = "nur die geänderten Dateien";
            this.toolTip1.SetToolTip(this.RB6, "es werden nur die Dateien geladen, die seit dem letzten Download geändert wurden");
            this.RB6.UseVisualStyleBackColor = true;
            this.RB6.CheckedChanged += new System.EventHandler(this.RB6_CheckedChanged);
            // 
            // PshAbort
            // 
            this.PshAbort.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.PshAbort.Location = new System.Drawing.Point(405, 276);
            this.PshAbort.Name = "PshAbort";
            this.PshAbort.Size = new System.Drawing.Size(75, 23);
            this.PshAbort.TabIndex = 5;
            this.PshAbort.Text = "Abbrechen";
            this.PshAbort.UseVisualStyleBackColor = true;
            this.PshAbort.Click += new System.EventHandler(this.PshAbort_Click);
            // 
            // Txt1
            // 
            this.Txt1.BackColor = System.Drawing.SystemColors.Window;
            this.Txt1.Location = new System.Drawing.Point(12, 38);
            this.Txt1.Multiline = true;
            this.Txt1.Name = "Txt1";
            this.Txt1.ReadOnly = true;
            this.Txt1.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.Txt1.Size = new System.Drawing.Size(253, 261);
            this.Txt1.TabIndex = 2;
            // 
            // Txt0
            // 
            this.Txt0.CausesValidation = false;
            this.Txt0.Enabled = false;
            this.Txt0.Location = new System.Drawing.Point(12, 12);
            this.Txt0.Name = "Txt0";
            this.Txt0.ReadOnly = true;
            this.Txt0.Size = new System.Drawing.Size(251, 20);
            this.Txt0.TabIndex = 1;
            this.Txt0.Text = "Datei-Update-Check (Zeit in UTC) ";
            this.Txt0.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // helpProvider1
            // 
            this.helpProvider1.HelpNamespace = "LanveRia.chm";
            // 
            // Update_wnd
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.PshAbort;
            this.ClientSize = new System.Drawing.Size(504, 311);
            this.ControlBox = false;
            this.Controls.Add(label9);
            this.Controls.Add(this.Txt0);
            this.Controls.Add(this.Txt1);
            this.Controls.Add(this.PshAbort);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.PshOK);
            this.helpProvider1.SetHelpKeyword(this, "UpdateModi");
            this.helpProvider1.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.KeywordIndex);
            this.helpProvider1.SetHelpString(this, "F1");
            this.MaximumSize = new System.Drawing.Size(520, 350);
            this.Name = "Update_wnd";
            this.helpProvider1.SetShowHelp(this, true);
            this.Text = "Update-Modi";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button PshOK;
        private System.Windows.Forms.RadioButton RB1;
        private System.Windows.Forms.RadioButton RB2;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.RadioButton RB5;
        private System.Windows.Forms.RadioButton RB6;
        private System.Windows.Forms.Button PshAbort;
        private System.Windows.Forms.DateTimePicker DTP1;
        private System.Windows.Forms.TextBox Txt1;
        private System.Windows.Forms.RadioButton RB7;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.HelpProvider helpProvider1;
        private System.Windows.Forms.TextBox Txt0;
    }
}
