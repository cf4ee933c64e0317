namespace LanveRia
{
    partial class Main_wnd
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Button PshRechte;
        private System.Windows.Forms.DateTimePicker DTP1;
        private System.Windows.Forms.ComboBox Cmb2;
        private System.Windows.Forms.ComboBox Cmb1;
        private System.Windows.Forms.TextBox Sle4;
        private System.Windows.Forms.TextBox Sle3;
        private System.Windows.Forms.TextBox Sle8;
        private System.Windows.Forms.Button PshSend;
        private System.Windows.Forms.TextBox Txt21;
        private System.Windows.Forms.TextBox Sle10;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Button PshComm;
        private System.Windows.Forms.TextBox TxtInfo;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Button PshAuto;
        private System.Windows.Forms.ListView listView1;
        private System.Windows.Forms.ListView listView2;
        private System.Windows.Forms.ColumnHeader method;
        private System.Windows.Forms.ColumnHeader fdate;
        private System.Windows.Forms.ColumnHeader total;
        private System.Windows.Forms.ColumnHeader limit;
        private System.Windows.Forms.ColumnHeader offset;
        private System.Windows.Forms.ColumnHeader status;
        private System.Windows.Forms.ColumnHeader message;
        private System.Windows.Forms.ColumnHeader fName;
        private System.Windows.Forms.ColumnHeader supplier;
        private System.Windows.Forms.ColumnHeader fdateGH;
        private System.Windows.Forms.ColumnHeader totalGH;
        private System.Windows.Forms.ColumnHeader limitGH;
        private System.Windows.Forms.ColumnHeader offsetGH;
        private System.Windows.Forms.ColumnHeader statusGH;
        private System.Windows.Forms.ColumnHeader messageGH;
        private System.Windows.Forms.ColumnHeader fnameGH;
        private System.Windows.Forms.CheckBox chk1;
        private System.Windows.Forms.ColumnHeader kzGH;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.ColumnHeader update;
        private System.Windows.Forms.ColumnHeader upGH;
        private System.Windows.Forms.Button PshConfig;
        private System.Windows.Forms.Button PshRestore;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.HelpProvider helpProvider1;
        private System.Windows.Forms.Button PshSearch;
        private System.Windows.Forms.TextBox Sle30;
        private System.Windows.Forms.TextBox Txt31;
        private System.Windows.Forms.TextBox Txt32;
        private System.Windows.Forms.TextBox Txt40;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox _Textbox;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.PshRechte = new System.Windows.Forms.Button();
            this.DTP1 = new System.Windows.Forms.DateTimePicker();
            this.Cmb2 = new System.Windows.Forms.ComboBox();
            this.Cmb1 = new System.Windows.Forms.ComboBox();
            this.Sle4 = new System.Windows.Forms.TextBox();
            this.Sle3 = new System.Windows.Forms.TextBox();
            this.Sle8 = new System.Windows.Forms.TextBox();
            this.PshSend = new System.Windows.Forms.Button();
            this.Txt21 = new System.Windows.Forms.TextBox();
            this.Sle10 = new System.Windows.Forms.TextBox();
            this.PshComm = new System.Windows.Forms.Button();
            this.TxtInfo = new System.Windows.Forms.TextBox();
            this.PshAuto = new System.Windows.Forms.Button();
            this.listView1 = new System.Windows.Forms.ListView();
            this.method = new System.Windows.Forms.ColumnHeader();
            this.fdate = new System.Windows.Forms.ColumnHeader();
            this.total = new System.Windows.Forms.ColumnHeader();
            this.limit = new System.Windows.Forms.ColumnHeader();
            this.offset = new System.Windows.Forms.ColumnHeader();
            this.status = new System.Windows.Forms.ColumnHeader();
            this.message = new System.Windows.Forms.ColumnHeader();
            this.fName = new System.Windows.Forms.ColumnHeader();
            this.update = new System.Windows.Forms.ColumnHeader();
            this.listView2 = new System.Windows.Forms.ListView();
            this.supplier = new System.Windows.Forms.ColumnHeader();
            this.fdateGH = new System.Windows.Forms.ColumnHeader();
            this.totalGH = new System.Windows.Forms.ColumnHeader();
            this.limitGH = new System.Windows.Forms.ColumnHeader();
            this.offsetGH = new System.Windows.Forms.ColumnHeader();
            this.statusGH = new System.Windows.Forms.ColumnHeader();
            this.messageGH = new System.Windows.Forms.ColumnHeader();
            this.fnameGH = new System.Windows.Forms.ColumnHeader();
            this.kzGH = new System.Windows.Forms.ColumnHeader();
            this.upGH = new System.Windows.Forms.ColumnHeader();
            this.chk1 = new System.Windows.Forms.CheckBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.PshRestore = new System.Windows.Forms.Button();
            this.Sle30 = new System.Windows.Forms.TextBox();
            this.PshSearch = new System.Windows.Forms.Button();
            this.PshConfig = new System.Windows.Forms.Button();
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            this.Txt31 = new System.Windows.Forms.TextBox();
            this.Txt32 = new System.Windows.Forms.TextBox();
            this.Txt40 = new System.Windows.Forms.TextBox();
            this._Textbox = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Silver;
            this.label1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label1.Enabled = false;
            this.label1.Location = new System.Drawing.Point(12, 11);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(74, 20);
            this.label1.TabIndex = 73;
            this.label1.Text = "Information";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.Silver;
            this.label2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label2.Enabled = false;
            this.label2.Location = new System.Drawing.Point(12, 38);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(74, 20);
            this.label2.TabIndex = 74;
            this.label2.Text = "API-Methode";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.Silver;
            this.label3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label3.Enabled = false;
            this.label3.Location = new System.Drawing.Point(12, 64);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(74, 20);
            this.label3.TabIndex = 75;
            this.label3.Text = "Parameter";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.Silver;
            this.label4.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label4.Enabled = false;
            this.label4.Location = new System.Drawing.Point(12, 89);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(74, 20);
            this.label4.TabIndex = 76;
            this.label4.Text = "Methode";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label5
            // 
            this.label5.BackColor = System.Drawing.Color.Silver;
            this.label5.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label5.Enabled = false;
            this.label5.Location = new System.Drawing.Point(288, 90);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(74, 20);
            this.label5.TabIndex = 77;
            this.label5.Text = "Großhändler";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label6
            // 
            this.label6.BackColor = System.Drawing.Color.Silver;
            this.label6.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label6.Enabled = false;
            this.label6.Location = new System.Drawing.Point(450, 90);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(74, 20);
            this.label6.TabIndex = 78;
            this.label6.Text = "ab Datum";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label7
            // 
            this.label7.BackColor = System.Drawing.Color.Silver;
            this.label7.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label7.Enabled = false;
            this.label7.Location = new System.Drawing.Point(333, 121);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(55, 20);
            this.label7.TabIndex = 79;
            this.label7.Text = "Limit";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label8
            // 
            this.label8.BackColor = System.Drawing.Color.Silver;
            this.label8.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label8.Enabled = false;
            this.label8.Location = new System.Drawing.Point(333, 148);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(55, 20);
            this.label8.TabIndex = 80;
            this.label8.Text = "Offset";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label9
            // 
            this.label9.BackColor = System.Drawing.Color.Transparent;
            this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.ForeColor = System.Drawing.Color.Red;
            this.label9.Location = new System.Drawing.Point(450, 120);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(227, 20);
            this.label9.TabIndex = 81;
            this.label9.Text = "Hilfe mit F1-Taste zu allen Dialogen";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label11
            // 
            this.label11.BackColor = System.Drawing.Color.Silver;
            this.label11.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label11.Enabled = false;
            this.label11.Location = new System.Drawing.Point(610, 11);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(212, 20);
            this.label11.TabIndex = 83;
            this.label11.Text = "Copyright © V.Zenronia 2017/";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label12
            // 
            this.label12.BackColor = System.Drawing.Color.Silver;
            this.label12.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label12.Enabled = false;
            this.label12.Location = new System.Drawing.Point(652, 615);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(170, 20);
            this.label12.TabIndex = 84;
            this.label12.Text = "Start - Selektion - Länge";
            this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label10
            // 
            this.label10.BackColor = System.Drawing.Color.Silver;
            this.label10.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label10.Enabled = false;
            this.label10.Location = new System.Drawing.Point(610, 89);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(123, 20);
            this.label10.TabIndex = 82;
            this.label10.Text = "Lizenz-Ablaufdatum";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label13
            // 
            this.label13.BackColor = System.Drawing.Color.Silver;
            this.label13.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label13.Enabled = false;
            this.label13.Location = new System.Drawing.Point(333, 638);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(122, 20);
            this.label13.TabIndex = 85;
            this.label13.Text = "0 = Alle / Anzeige max.";
            this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label14
            // 
            this.label14.BackColor = System.Drawing.Color.Silver;
            this.label14.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label14.Enabled = false;
            this.label14.Location = new System.Drawing.Point(333, 615);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(55, 20);
            this.label14.TabIndex = 88;
            this.label14.Text = "Objekte";
            this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // PshRechte
            // 
            this.PshRechte.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.PshRechte.Location = new System.Drawing.Point(511, 13);
            this.PshRechte.Name = "PshRechte";
            this.PshRechte.Size = new System.Drawing.Size(93, 20);
            this.PshRechte.TabIndex = 47;
            this.PshRechte.TabStop = false;
            this.PshRechte.Text = "Rechte abrufen";
            this.toolTip1.SetToolTip(this.PshRechte, "hier rufen Sie bei jedem Neustart des Programms Ihre Zugriffsrechte zum META-Serve" +
        "r ab");
            this.PshRechte.UseVisualStyleBackColor = false;
            this.PshRechte.Click += new System.EventHandler(this.PshRechte_Click);
            // 
            // DTP1
            // 
            this.DTP1.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.DTP1.Location = new System.Drawing.Point(528, 90);
            this.DTP1.MaxDate = new System.DateTime(2050, 1, 1, 0, 0, 0, 0);
            this.DTP1.MinDate = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
            this.DTP1.Name = "DTP1";
            this.DTP1.Size = new System.Drawing.Size(75, 20);
            this.DTP1.TabIndex = 9;
            this.toolTip1.SetToolTip(this.DTP1, "Begrenzung der Datei-Inhalte ab Datum ");
            this.DTP1.Value = new System.DateTime(2016, 1, 17, 0, 0, 0, 0);
            this.DTP1.ValueChanged += new System.EventHandler(this.DTP1_ValueChanged);
            // 
            // Cmb2
            // 
            this.Cmb2.BackColor = System.Drawing.Color.Yellow;
            this.Cmb2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Cmb2.FormattingEnabled = true;
            this.Cmb2.Location = new System.Drawing.Point(368, 89);
            this.Cmb2.Name = "Cmb2";
            this.Cmb2.Size = new System.Drawing.Size(69, 21);
            this.Cmb2.TabIndex = 44;
            this.toolTip1.SetToolTip(this.Cmb2, "Auswahl des Suppliers(Großhändler)");
            this.Cmb2.SelectedIndexChanged += new System.EventHandler(this.Cmb2_SelectedIndexChanged_1);
            // 
            // Cmb1
            // 
            this.Cmb1.BackColor = System.Drawing.Color.Yellow;
            this.Cmb1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Cmb1.FormattingEnabled = true;
            this.Cmb1.Location = new System.Drawing.Point(92, 89);
            this.Cmb1.Name = "Cmb1";
            this.Cmb1.Size = new System.Drawing.Size(174, 21);
            this.Cmb1.TabIndex = 43;
            this.toolTip1.SetToolTip(this.Cmb1, "Auswahl der API-Zugriffs-Methode");
            this.Cmb1.SelectionChangeCommitted += new System.EventHandler(this.Cmb1_SelectionChangeCommitted);
            // 
            // Sle4
            // 
            this.Sle4.AcceptsReturn = true;
            this.Sle4.BackColor = System.Drawing.Color.Yellow;
            this.Sle4.Location = new System.Drawing.Point(394, 121);
            this.Sle4.MaxLength = 5;
            this.Sle4.Name = "Sle4";
            this.Sle4.Size = new System.Drawing.Size(43, 20);
            this.Sle4.TabIndex = 7;
            this.Sle4.Text = "0";
            this.Sle4.TextChanged += new System.EventHandler(this.Sle4_TextChanged);
            // 
            // Sle3
            // 
            this.Sle3.AcceptsReturn = true;
            this.Sle3.BackColor = System.Drawing.Color.Yellow;
            this.Sle3.Location = new System.Drawing.Point(394, 147);
            this.Sle3.MaxLength = 5;
            this.Sle3.Name = "Sle3";
            this.Sle3.Size = new System.Drawing.Size(43, 20);
            this.Sle3.TabIndex = 6;
            this.Sle3.Text = "0";
            this.Sle3.TextChanged += new System.EventHandler(this.Sle3_TextChanged);
            // 
            // Sle8
            // 
            this.Sle8.BackColor = System.Drawing.Color.Yellow;
            this.Sle8.Location = new System.Drawing.Point(92, 39);
            this.Sle8.MaxLength = 100;
            this.Sle8.Name = "Sle8";
            this.Sle8.Size = new System.Drawing.Size(512, 20);
            this.Sle8.TabIndex = 16;
            // 
            // PshSend
            // 
            this.PshSend.BackColor = System.Drawing.Color.Tomato;
            this.PshSend.Location = new System.Drawing.Point(511, 142);
            this.PshSend.Name = "PshSend";
            this.PshSend.Size = new System.Drawing.Size(108, 25);
            this.PshSend.TabIndex = 27;
            this.PshSend.TabStop = false;
            this.PshSend.Text = "man. Ausführen";
            this.toolTip1.SetToolTip(this.PshSend, "Hier führen Sie die gewählte Methode manuell aus");
            this.PshSend.UseVisualStyleBackColor = false;
            this.PshSend.Click += new System.EventHandler(this.PshSend_Click);
            // 
            // Txt21
            // 
            this.Txt21.AcceptsReturn = true;
            this.Txt21.BackColor = System.Drawing.Color.White;
            this.Txt21.Location = new System.Drawing.Point(739, 89);
            this.Txt21.MaxLength = 25;
            this.Txt21.Name = "Txt21";
            this.Txt21.ReadOnly = true;
            this.Txt21.Size = new System.Drawing.Size(82, 20);
            this.Txt21.TabIndex = 11;
            this.Txt21.TabStop = false;
            this.Txt21.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // Sle10
            // 
            this.Sle10.BackColor = System.Drawing.Color.Yellow;
            this.Sle10.Location = new System.Drawing.Point(92, 65);
            this.Sle10.MaxLength = 2000;
            this.Sle10.Name = "Sle10";
            this.Sle10.Size = new System.Drawing.Size(512, 20);
            this.Sle10.TabIndex = 17;
            // 
            // PshComm
            // 
            this.PshComm.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.PshComm.Enabled = false;
            this.PshComm.Location = new System.Drawing.Point(610, 61);
            this.PshComm.Name = "PshComm";
            this.PshComm.Size = new System.Drawing.Size(212, 23);
            this.PshComm.TabIndex = 57;
            this.PshComm.TabStop = false;
            this.PshComm.Text = "Kommunikation mit META-München";
            this.toolTip1.SetToolTip(this.PshComm, "Fragen Sie die META bezüglich der Daten-Inhalte");
            this.PshComm.UseVisualStyleBackColor = false;
            this.PshComm.Click += new System.EventHandler(this.PshComm_Click);
            // 
            // TxtInfo
            // 
            this.TxtInfo.AcceptsReturn = true;
            this.TxtInfo.BackColor = System.Drawing.Color.White;
            this.TxtInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TxtInfo.ForeColor = System.Drawing.Color.Red;
            this.TxtInfo.Location = new System.Drawing.Point(92, 12);
            this.TxtInfo.MaxLength = 25;
            this.TxtInfo.Name = "TxtInfo";
            this.TxtInfo.ReadOnly = true;
            this.TxtInfo.Size = new System.Drawing.Size(413, 20);
            this.TxtInfo.TabIndex = 20;
            this.TxtInfo.TabStop = false;
            this.TxtInfo.Text = "beachten Sie die Hinweise in dieser Zeile";
            this.TxtInfo.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // PshAuto
            // 
            this.PshAuto.BackColor = System.Drawing.Color.GreenYellow;
            this.PshAuto.Enabled = false;
            this.PshAuto.Location = new System.Drawing.Point(689, 143);
            this.PshAuto.Name = "PshAuto";
            this.PshAuto.Size = new System.Drawing.Size(133, 25);
            this.PshAuto.TabIndex = 61;
            this.PshAuto.TabStop = false;
            this.PshAuto.Text = "Daten automatisch holen";
            this.toolTip1.SetToolTip(this.PshAuto, "Es werden, abhängig von der Checkbox, die JSon-Dateien geladen");
            this.PshAuto.UseVisualStyleBackColor = false;
            this.PshAuto.Click += new System.EventHandler(this.PshAuto_Click);
            // 
            // listView1
            // 
            this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.method,
            this.fdate,
            this.total,
            this.limit,
            this.offset,
            this.status,
            this.message,
            this.fName,
            this.update});
            this.listView1.FullRowSelect = true;
            this.listView1.GridLines = true;
            this.listView1.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.listView1.HideSelection = false;
            this.listView1.Location = new System.Drawing.Point(12, 122);
            this.listView1.MultiSelect = false;
            this.listView1.Name = "listView1";
            this.listView1.Size = new System.Drawing.Size(311, 320);
            this.listView1.TabIndex = 1;
            this.toolTip1.SetToolTip(this.listView1, "Mausklick wählt die Methode, MausDoppelklick zeigt die Datei in der Textbox");
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.View = System.Windows.Forms.View.Details;
            this.listView1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ListView1_MouseClick);
            this.listView1.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.ListView1_MouseDoubleClick);
            // 
            // method
            // 
            this.method.Text = "Methode";
            this.method.Width = 170;
            // 
            // fdate
            // 
            this.fdate.Text = "letzter Zugriff UTC";
            this.fdate.Width = 130;
            // 
            // total
            // 
            this.total.Text = "Total";
            // 
            // limit
            // 
            this.limit.Text = "Limit";
            // 
            // offset
            // 
            this.offset.Text = "Offset";
            // 
            // status
            // 
            this.status.Text = "Status";
            this.status.Width = 100;
            // 
            // message
            // 
            this.message.Text = "Nachricht";
            this.message.Width = 100;
            // 
            // fName
            // 
            this.fName.Text = "JSon Dateiname";
            this.fName.Width = 300;
            // 
            // update
            // 
            this.update.Text = "Up";
            this.update.Width = 40;
            // 
            // listView2
            // 
            this.listView2.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.supplier,
            this.fdateGH,
            this.totalGH,
            this.limitGH,
            this.offsetGH,
            this.statusGH,
            this.messageGH,
            this.fnameGH,
            this.kzGH,
            this.upGH});
            this.listView2.Enabled = false;
            this.listView2.FullRowSelect = true;
            this.listView2.GridLines = true;
            this.listView2.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.listView2.HideSelection = false;
            this.listView2.Location = new System.Drawing.Point(12, 448);
            this.listView2.MultiSelect = false;
            this.listView2.Name = "listView2";
            this.listView2.Size = new System.Drawing.Size(311, 201);
            this.listView2.TabIndex = 63;
            this.toolTip1.SetToolTip(this.listView2, "Mausklick wählt den GH, MausDoppelklick zeigt die Datei in der Textbox");
            this.listView2.UseCompatibleStateImageBehavior = false;
            this.listView2.View = System.Windows.Forms.View.Details;
            this.listView2.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ListView2_MouseClick);
            this.listView2.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.ListView2_MouseDoubleClick);
            // 
            // supplier
            // 
            this.supplier.Text = "Supplier(GH)";
            this.supplier.Width = 80;
            // 
            // fdateGH
            // 
            this.fdateGH.Text = "letzter Zugriff UTC";
            this.fdateGH.Width = 130;
            // 
            // totalGH
            // 
            this.totalGH.Text = "Total";
            // 
            // limitGH
            // 
            this.limitGH.Text = "Limit";
            // 
            // offsetGH
            // 
            this.offsetGH.Text = "Offset";
            // 
            // statusGH
            // 
            this.statusGH.Text = "Status";
            this.statusGH.Width = 100;
            // 
            // messageGH
            // 
            this.messageGH.Text = "Nachricht";
            this.messageGH.Width = 100;
            // 
            // fnameGH
            // 
            this.fnameGH.Text = "JSon Dateiname";
            this.fnameGH.Width = 300;
            // 
            // kzGH
            // 
            this.kzGH.Text = "Kz";
            this.kzGH.Width = 40;
            // 
            // upGH
            // 
            this.upGH.Text = "Up";
            this.upGH.Width = 40;
            // 
            // chk1
            // 
            this.chk1.AutoSize = true;
            this.chk1.Location = new System.Drawing.Point(687, 124);
            this.chk1.Name = "chk1";
            this.chk1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.chk1.Size = new System.Drawing.Size(134, 17);
            this.chk1.TabIndex = 64;
            this.chk1.TabStop = false;
            this.chk1.Text = "nur VELVEVIA * markiert=Alle";
            this.toolTip1.SetToolTip(this.chk1, "wenn markiert, werden alle in der Lizenz verfügbaren Dateien geladen");
            this.chk1.UseVisualStyleBackColor = true;
            this.chk1.CheckedChanged += new System.EventHandler(this.Chk1_CheckedChanged);
            // 
            // toolTip1
            // 
            this.toolTip1.Popup += new System.Windows.Forms.PopupEventHandler(this.ToolTip1_Popup);
            // 
            // PshRestore
            // 
            this.PshRestore.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.PshRestore.Location = new System.Drawing.Point(738, 35);
            this.PshRestore.Name = "PshRestore";
            this.PshRestore.Size = new System.Drawing.Size(84, 24);
            this.PshRestore.TabIndex = 66;
            this.PshRestore.Text = "Herstellen";
            this.toolTip1.SetToolTip(this.PshRestore, "stellt die Daten im Downloadordner aus einem Backup wieder her");
            this.PshRestore.UseVisualStyleBackColor = false;
            this.PshRestore.Click += new System.EventHandler(this.PshRestore_Click);
            // 
            // Sle30
            // 
            this.Sle30.AcceptsReturn = true;
            this.Sle30.BackColor = System.Drawing.Color.Yellow;
            this.Sle30.Location = new System.Drawing.Point(461, 638);
            this.Sle30.MaxLength = 5;
            this.Sle30.Name = "Sle30";
            this.helpProvider1.SetShowHelp(this.Sle30, true);
            this.Sle30.Size = new System.Drawing.Size(43, 20);
            this.Sle30.TabIndex = 69;
            this.Sle30.Text = "0";
            this.toolTip1.SetToolTip(this.Sle30, "begrenzt nur die Ansicht der Download-Daten");
            this.Sle30.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Sle30_KeyPress);
            this.Sle30.Leave += new System.EventHandler(this.Sle30_Leave);
            // 
            // PshSearch
            // 
            this.PshSearch.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.PshSearch.Enabled = false;
            this.PshSearch.Location = new System.Drawing.Point(528, 626);
            this.PshSearch.Name = "PshSearch";
            this.PshSearch.Size = new System.Drawing.Size(97, 23);
            this.PshSearch.TabIndex = 68;
            this.PshSearch.Text = "Begriff suchen";
            this.toolTip1.SetToolTip(this.PshSearch, "öffnet einen Suchen-Dialog zur Instring-Suche");
            this.PshSearch.UseVisualStyleBackColor = false;
            this.PshSearch.Click += new System.EventHandler(this.PshSearch_Click);
            // 
            // PshConfig
            // 
            this.PshConfig.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.PshConfig.Location = new System.Drawing.Point(610, 35);
            this.PshConfig.Name = "PshConfig";
            this.PshConfig.Size = new System.Drawing.Size(122, 23);
            this.PshConfig.TabIndex = 65;
            this.PshConfig.Text = "Einstellungen";
            this.PshConfig.UseVisualStyleBackColor = false;
            this.PshConfig.Click += new System.EventHandler(this.PshConfig_Click);
            // 
            // helpProvider1
            // 
            this.helpProvider1.HelpNamespace = "LanveRia.chm";
            // 
            // Txt31
            // 
            this.Txt31.AcceptsReturn = true;
            this.Txt31.BackColor = System.Drawing.Color.White;
            this.Txt31.Location = new System.Drawing.Point(650, 638);
            this.Txt31.MaxLength = 25;
            this.Txt31.Name = "Txt31";
            this.Txt31.ReadOnly = true;
            this.Txt31.Size = new System.Drawing.Size(80, 20);
            this.Txt31.TabIndex = 71;
            this.Txt31.TabStop = false;
            this.Txt31.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // Txt32
            // 
            this.Txt32.AcceptsReturn = true;
            this.Txt32.BackColor = System.Drawing.Color.White;
            this.Txt32.Location = new System.Drawing.Point(740, 638);
            this.Txt32.MaxLength = 25;
            this.Txt32.Name = "Txt32";
            this.Txt32.ReadOnly = true;
            this.Txt32.Size = new System.Drawing.Size(80, 20);
            this.Txt32.TabIndex = 86;
            this.Txt32.TabStop = false;
            this.Txt32.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // Txt40
            // 
            this.Txt40.AcceptsReturn = true;
            this.Txt40.BackColor = System.Drawing.Color.White;
            this.Txt40.Location = new System.Drawing.Point(394, 615);
            this.Txt40.MaxLength = 25;
            this.Txt40.Name = "Txt40";
            this.Txt40.ReadOnly = true;
            this.Txt40.Size = new System.Drawing.Size(61, 20);
            this.Txt40.TabIndex = 87;
            this.Txt40.TabStop = false;
            this.Txt40.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // _Textbox
            // 
            this._Textbox.BackColor = System.Drawing.SystemColors.Window;
            this._Textbox.HideSelection = false;
            this._Textbox.Location = new System.Drawing.Point(333, 174);
            this._Textbox.Multiline = true;
            this._Textbox.Name = "_Textbox";
            this._Textbox.ReadOnly = true;
            this._Textbox.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this._Textbox.Size = new System.Drawing.Size(487, 435);
            this._Textbox.TabIndex = 0;
            this._Textbox.TabStop = false;
            this._Textbox.WordWrap = false;
            this._Textbox.TextChanged += new System.EventHandler(this._Textbox_TextChanged);
            this._Textbox.MouseDown += new System.Windows.Forms.MouseEventHandler(this._Textbox_MouseDown);
            this._Textbox.MouseUp += new System.Windows.Forms.MouseEventHandler(this._Textbox_MouseUp);
            // 
            // Main_wnd
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(834, 671);
            this.Controls.Add(this._Textbox);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.Txt40);
            this.Controls.Add(this.Txt32);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.Txt31);
            this.Controls.Add(this.Sle30);
            this.Controls.Add(this.PshSearch);
            this.Controls.Add(this.PshRestore);
            this.Controls.Add(this.PshConfig);
            this.Controls.Add(this.chk1);
            this.Controls.Add(this.listView2);
            this.Controls.Add(this.listView1);
            this.Controls.Add(this.PshAuto);
            this.Controls.Add(this.TxtInfo);
            this.Controls.Add(this.PshComm);
            this.Controls.Add(this.Sle10);
            this.Controls.Add(this.Txt21);
            this.Controls.Add(this.PshRechte);
            this.Controls.Add(this.DTP1);
            this.Controls.Add(this.Cmb2);
            this.Controls.Add(this.Cmb1);
            this.Controls.Add(this.Sle4);
            this.Controls.Add(this.Sle3);
            this.Controls.Add(this.Sle8);
            this.Controls.Add(this.PshSend);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.helpProvider1.SetHelpKeyword(this, "Inhalt");
            this.helpProvider1.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.KeywordIndex);
            this.helpProvider1.SetHelpString(this, "F1");
            this.MaximumSize = new System.Drawing.Size(850, 710);
            this.Name = "Main_wnd";
            this.helpProvider1.SetShowHelp(this, true);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "LanveRia Schnittstelle";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Main_wnd_FormClosing);
            this.Load += new System.EventHandler(this.Main_wnd_Load);
            this.Shown += new System.EventHandler(this.Main_wnd_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

    }
}
