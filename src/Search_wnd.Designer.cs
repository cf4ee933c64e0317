namespace LanveRia
{
    partial class Search_wnd
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.Sle1 = new System.Windows.Forms.TextBox();
            this.PshCancel = new System.Windows.Forms.Button();
            this.PshSearch = new System.Windows.Forms.Button();
            this.chk1 = new System.Windows.Forms.CheckBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.chk2 = new System.Windows.Forms.CheckBox();
            this.PshGo = new System.Windows.Forms.Button();
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            this.Txt21 = new System.Windows.Forms.TextBox();
            this.Txt22 = new System.Windows.Forms.TextBox();
            this.Sle2 = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.Sle3 = new System.Windows.Forms.TextBox();
            System.Windows.Forms.Label label1 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label2 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label3 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label9 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label1
            // 
            label1.BackColor = System.Drawing.Color.Silver;
            label1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            label1.Enabled = false;
            label1.Location = new System.Drawing.Point(7, 11);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(74, 20);
            label1.TabIndex = 75;
            label1.Text = "Suchbegriff";
            label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label2
            // 
            label2.BackColor = System.Drawing.Color.Silver;
            label2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            label2.Enabled = false;
            label2.Location = new System.Drawing.Point(87, 106);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(74, 20);
            label2.TabIndex = 76;
            label2.Text = "Position";
            label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label3
            // 
            label3.BackColor = System.Drawing.Color.Silver;
            label3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            label3.Enabled = false;
            label3.Location = new System.Drawing.Point(13, 152);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(180, 20);
            label3.TabIndex = 78;
            label3.Text = "Start   -  Selektion -   Ende";
            label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label9
            // 
            label9.BackColor = System.Drawing.Color.Transparent;
            label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label9.ForeColor = System.Drawing.Color.Red;
            label9.Location = new System.Drawing.Point(4, 198);
            label9.Name = "label9";
            label9.Size = new System.Drawing.Size(120, 20);
            label9.TabIndex = 84;
            label9.Text = "Hilfe mit F1-Taste";
            label9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Sle1
            // 
            this.Sle1.AcceptsReturn = true;
            this.Sle1.BackColor = System.Drawing.Color.Yellow;
            this.Sle1.Location = new System.Drawing.Point(87, 11);
            this.Sle1.MaxLength = 50;
            this.Sle1.Name = "Sle1";
            this.Sle1.Size = new System.Drawing.Size(269, 20);
            this.Sle1.TabIndex = 0;
            this.Sle1.TextChanged += new System.EventHandler(this.Sle1_TextChanged);
            this.Sle1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Sle1_KeyPress);
            // 
            // PshCancel
            // 
            this.PshCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.PshCancel.Location = new System.Drawing.Point(263, 197);
            this.PshCancel.Name = "PshCancel";
            this.PshCancel.Size = new System.Drawing.Size(92, 23);
            this.PshCancel.TabIndex = 6;
            this.PshCancel.Text = "Beenden";
            this.PshCancel.UseVisualStyleBackColor = true;
            this.PshCancel.Click += new System.EventHandler(this.PshCancel_Click);
            // 
            // PshSearch
            // 
            this.PshSearch.Enabled = false;
            this.PshSearch.Location = new System.Drawing.Point(264, 56);
            this.PshSearch.Name = "PshSearch";
            this.PshSearch.Size = new System.Drawing.Size(91, 23);
            this.PshSearch.TabIndex = 4;
            this.PshSearch.Text = "Suchen";
            this.PshSearch.UseVisualStyleBackColor = true;
            this.PshSearch.Click += new System.EventHandler(this.PshSearch_Click);
            // 
            // chk1
            // 
            this.chk1.AutoSize = true;
            this.chk1.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chk1.Location = new System.Drawing.Point(50, 37);
            this.chk1.Name = "chk1";
            this.chk1.Size = new System.Drawing.Size(170, 18);
            this.chk1.TabIndex = 1;
            this.chk1.Text = "abwärts * markiert = aufwärts";
            this.toolTip1.SetToolTip(this.chk1, "sucht im Text abwärts, markiert rückwärts");
            this.chk1.UseCompatibleTextRendering = true;
            this.chk1.UseVisualStyleBackColor = true;
            this.chk1.CheckedChanged += new System.EventHandler(this.chk1_CheckedChanged);
            // 
            // chk2
            // 
            this.chk2.AutoSize = true;
            this.chk2.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chk2.Location = new System.Drawing.Point(37, 61);
            this.chk2.Name = "chk2";
            this.chk2.Size = new System.Drawing.Size(183, 18);
            this.chk2.TabIndex = 2;
            this.chk2.Text = "Groß-Kleinschreibung beachten";
            this.toolTip1.SetToolTip(this.chk2, "berücksichtigt markiert die genaue Schreibweise");
            this.chk2.UseCompatibleTextRendering = true;
            this.chk2.UseVisualStyleBackColor = true;
            // 
            // PshGo
            // 
            this.PshGo.Enabled = false;
            this.PshGo.Location = new System.Drawing.Point(263, 106);
            this.PshGo.Name = "PshGo";
            this.PshGo.Size = new System.Drawing.Size(92, 23);
            this.PshGo.TabIndex = 5;
            this.PshGo.Text = "zu Position";
            this.toolTip1.SetToolTip(this.PshGo, "geht direkt zu Position");
            this.PshGo.UseVisualStyleBackColor = true;
            this.PshGo.Click += new System.EventHandler(this.PshGo_Click);
            // 
            // helpProvider1
            // 
            this.helpProvider1.HelpNamespace = "LanveRia.chm";
            // 
            // Txt21
            // 
            this.Txt21.AcceptsReturn = true;
            this.Txt21.BackColor = System.Drawing.Color.White;
            this.Txt21.Location = new System.Drawing.Point(13, 175);
            this.Txt21.MaxLength = 25;
            this.Txt21.Name = "Txt21";
            this.Txt21.ReadOnly = true;
            this.Txt21.Size = new System.Drawing.Size(87, 20);
            this.Txt21.TabIndex = 64;
            this.Txt21.TabStop = false;
            this.Txt21.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // Txt22
            // 
            this.Txt22.AcceptsReturn = true;
            this.Txt22.BackColor = System.Drawing.Color.White;
            this.Txt22.Location = new System.Drawing.Point(106, 175);
            this.Txt22.MaxLength = 25;
            this.Txt22.Name = "Txt22";
            this.Txt22.ReadOnly = true;
            this.Txt22.Size = new System.Drawing.Size(87, 20);
            this.Txt22.TabIndex = 80;
            this.Txt22.TabStop = false;
            this.Txt22.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // Sle2
            // 
            this.Sle2.AcceptsReturn = true;
            this.Sle2.BackColor = System.Drawing.Color.Yellow;
            this.Sle2.Location = new System.Drawing.Point(167, 106);
            this.Sle2.MaxLength = 10;
            this.Sle2.Name = "Sle2";
            this.Sle2.Size = new System.Drawing.Size(82, 20);
            this.Sle2.TabIndex = 81;
            this.Sle2.TextChanged += new System.EventHandler(this.Sle2_TextChanged);
            this.Sle2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Sle2_KeyPress);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(84, 85);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(60, 13);
            this.label4.TabIndex = 82;
            this.label4.Text = "min.1  max.";
            // 
            // Sle3
            // 
            this.Sle3.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.Sle3.Location = new System.Drawing.Point(157, 84);
            this.Sle3.Name = "Sle3";
            this.Sle3.ReadOnly = true;
            this.Sle3.Size = new System.Drawing.Size(82, 13);
            this.Sle3.TabIndex = 83;
            // 
            // Search_wnd
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.PshCancel;
            this.ClientSize = new System.Drawing.Size(374, 231);
            this.ControlBox = false;
            this.Controls.Add(label9);
            this.Controls.Add(this.Sle3);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.Sle2);
            this.Controls.Add(this.Txt22);
            this.Controls.Add(this.PshGo);
            this.Controls.Add(label3);
            this.Controls.Add(label2);
            this.Controls.Add(label1);
            this.Controls.Add(this.chk2);
            this.Controls.Add(this.Txt21);
            this.Controls.Add(this.chk1);
            this.Controls.Add(this.PshSearch);
            this.Controls.Add(this.Sle1);
            this.Controls.Add(this.PshCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.helpProvider1.SetHelpKeyword(this, "Suchen");
            this.helpProvider1.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.KeywordIndex);
            this.helpProvider1.SetHelpString(this, "F1");
            this.MaximumSize = new System.Drawing.Size(390, 270);
            this.Name = "Search_wnd";
            this.helpProvider1.SetShowHelp(this, true);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Text-Suche in den JSon-Objecten";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.Search_wnd_Load);
            this.Shown += new System.EventHandler(this.Search_wnd_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox Sle1;
        private System.Windows.Forms.Button PshCancel;
        private System.Windows.Forms.Button PshSearch;
        private System.Windows.Forms.CheckBox chk1;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.HelpProvider helpProvider1;
        private System.Windows.Forms.TextBox Txt21;
        private System.Windows.Forms.CheckBox chk2;
        private System.Windows.Forms.Button PshGo;
        private System.Windows.Forms.TextBox Txt22;
        private System.Windows.Forms.TextBox Sle2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox Sle3;
    }
}
