namespace FakturySeryjne
{
	partial class frmMain
	{
		/// <summary>
		/// Wymagana zmienna projektanta.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		
		/// <summary>
		/// Wyczyść wszystkie używane zasoby.
		/// </summary>
		/// <param name="disposing">prawda, jeżeli zarządzane zasoby powinny zostać zlikwidowane; Fałsz w przeciwnym wypadku.</param>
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
		/// Metoda wymagana do obsługi projektanta — nie należy modyfikować
		/// jej zawartości w edytorze kodu.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            this.myImageList = new System.Windows.Forms.ImageList(this.components);
            this.lWait = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.cmbORANDT3 = new System.Windows.Forms.ComboBox();
            this.cmbORANDT2 = new System.Windows.Forms.ComboBox();
            this.cmbORANDT1 = new System.Windows.Forms.ComboBox();
            this.cmbGrupaT3 = new System.Windows.Forms.ComboBox();
            this.cmbGrupaT2 = new System.Windows.Forms.ComboBox();
            this.cmbGrupaT1 = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txtIloscT3 = new System.Windows.Forms.TextBox();
            this.txtIloscT2 = new System.Windows.Forms.TextBox();
            this.txtIloscT1 = new System.Windows.Forms.TextBox();
            this.txtNazwaT3 = new System.Windows.Forms.TextBox();
            this.txtNazwaT2 = new System.Windows.Forms.TextBox();
            this.txtNazwaT1 = new System.Windows.Forms.TextBox();
            this.cmbSymbolT3 = new System.Windows.Forms.ComboBox();
            this.cmbSymbolT2 = new System.Windows.Forms.ComboBox();
            this.cmbSymbolT1 = new System.Windows.Forms.ComboBox();
            this.cmbCechaT3 = new System.Windows.Forms.ComboBox();
            this.cmbCechaT2 = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.cmbCechaT1 = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.myResultGrid = new Sirius.GridView();
            this.dataGridTableStyle1 = new System.Windows.Forms.DataGridTableStyle();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.cmbTypKh = new System.Windows.Forms.ComboBox();
            this.label10 = new System.Windows.Forms.Label();
            this.cmbORANDKh = new System.Windows.Forms.ComboBox();
            this.cmbGrupaKh = new System.Windows.Forms.ComboBox();
            this.cmbCechaKh = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.myContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cmnChange = new System.Windows.Forms.ToolStripMenuItem();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.label11 = new System.Windows.Forms.Label();
            this.cmbWystawil = new System.Windows.Forms.ComboBox();
            this.cmdSendNaleznosci = new System.Windows.Forms.Button();
            this.chNal = new System.Windows.Forms.CheckBox();
            this.cmdSendDocuments = new System.Windows.Forms.Button();
            this.chAttachment = new System.Windows.Forms.CheckBox();
            this.cmdSendEmails = new System.Windows.Forms.Button();
            this.chEmail = new System.Windows.Forms.CheckBox();
            this.cmdHistory = new System.Windows.Forms.Button();
            this.cmdParameters = new System.Windows.Forms.Button();
            this.chPrint = new System.Windows.Forms.CheckBox();
            this.cmdGenerate = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.myResultGrid)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.myContextMenu.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // myImageList
            // 
            this.myImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("myImageList.ImageStream")));
            this.myImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.myImageList.Images.SetKeyName(0, "_e-mail.ico");
            this.myImageList.Images.SetKeyName(1, "no_e-mail.ico");
            this.myImageList.Images.SetKeyName(2, "_print.ico");
            this.myImageList.Images.SetKeyName(3, "no_print.ico");
            this.myImageList.Images.SetKeyName(4, "PDF.ico");
            this.myImageList.Images.SetKeyName(5, "PDF_NO.ico");
            this.myImageList.Images.SetKeyName(6, "money.ico");
            this.myImageList.Images.SetKeyName(7, "money_NO.ico");
            // 
            // lWait
            // 
            this.lWait.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lWait.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.lWait.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lWait.Location = new System.Drawing.Point(334, 126);
            this.lWait.Name = "lWait";
            this.lWait.Size = new System.Drawing.Size(166, 33);
            this.lWait.TabIndex = 0;
            this.lWait.Text = "Proszę czekać ...";
            this.lWait.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lWait.Visible = false;
            // 
            // panel1
            // 
            this.panel1.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.panel1.Controls.Add(this.groupBox1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(849, 113);
            this.panel1.TabIndex = 4;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.cmbORANDT3);
            this.groupBox1.Controls.Add(this.cmbORANDT2);
            this.groupBox1.Controls.Add(this.cmbORANDT1);
            this.groupBox1.Controls.Add(this.cmbGrupaT3);
            this.groupBox1.Controls.Add(this.cmbGrupaT2);
            this.groupBox1.Controls.Add(this.cmbGrupaT1);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.txtIloscT3);
            this.groupBox1.Controls.Add(this.txtIloscT2);
            this.groupBox1.Controls.Add(this.txtIloscT1);
            this.groupBox1.Controls.Add(this.txtNazwaT3);
            this.groupBox1.Controls.Add(this.txtNazwaT2);
            this.groupBox1.Controls.Add(this.txtNazwaT1);
            this.groupBox1.Controls.Add(this.cmbSymbolT3);
            this.groupBox1.Controls.Add(this.cmbSymbolT2);
            this.groupBox1.Controls.Add(this.cmbSymbolT1);
            this.groupBox1.Controls.Add(this.cmbCechaT3);
            this.groupBox1.Controls.Add(this.cmbCechaT2);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.cmbCechaT1);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(849, 110);
            this.groupBox1.TabIndex = 22;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Definiowanie listy towarów i usług";
            // 
            // cmbORANDT3
            // 
            this.cmbORANDT3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbORANDT3.FormattingEnabled = true;
            this.cmbORANDT3.Location = new System.Drawing.Point(166, 78);
            this.cmbORANDT3.Name = "cmbORANDT3";
            this.cmbORANDT3.Size = new System.Drawing.Size(49, 21);
            this.cmbORANDT3.TabIndex = 11;
            this.cmbORANDT3.SelectedIndexChanged += new System.EventHandler(this.CmbORANDT3SelectedIndexChanged);
            // 
            // cmbORANDT2
            // 
            this.cmbORANDT2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbORANDT2.FormattingEnabled = true;
            this.cmbORANDT2.Location = new System.Drawing.Point(166, 55);
            this.cmbORANDT2.Name = "cmbORANDT2";
            this.cmbORANDT2.Size = new System.Drawing.Size(49, 21);
            this.cmbORANDT2.TabIndex = 6;
            this.cmbORANDT2.SelectedIndexChanged += new System.EventHandler(this.CmbORANDT2SelectedIndexChanged);
            // 
            // cmbORANDT1
            // 
            this.cmbORANDT1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbORANDT1.FormattingEnabled = true;
            this.cmbORANDT1.Location = new System.Drawing.Point(166, 32);
            this.cmbORANDT1.Name = "cmbORANDT1";
            this.cmbORANDT1.Size = new System.Drawing.Size(49, 21);
            this.cmbORANDT1.TabIndex = 1;
            this.cmbORANDT1.SelectedIndexChanged += new System.EventHandler(this.CmbORANDT1SelectedIndexChanged);
            // 
            // cmbGrupaT3
            // 
            this.cmbGrupaT3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbGrupaT3.FormattingEnabled = true;
            this.cmbGrupaT3.Location = new System.Drawing.Point(218, 78);
            this.cmbGrupaT3.Name = "cmbGrupaT3";
            this.cmbGrupaT3.Size = new System.Drawing.Size(131, 21);
            this.cmbGrupaT3.TabIndex = 12;
            this.cmbGrupaT3.SelectedIndexChanged += new System.EventHandler(this.SetT3Symbols);
            // 
            // cmbGrupaT2
            // 
            this.cmbGrupaT2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbGrupaT2.FormattingEnabled = true;
            this.cmbGrupaT2.Location = new System.Drawing.Point(218, 55);
            this.cmbGrupaT2.Name = "cmbGrupaT2";
            this.cmbGrupaT2.Size = new System.Drawing.Size(131, 21);
            this.cmbGrupaT2.TabIndex = 7;
            this.cmbGrupaT2.SelectedIndexChanged += new System.EventHandler(this.SetT2Symbols);
            // 
            // cmbGrupaT1
            // 
            this.cmbGrupaT1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbGrupaT1.FormattingEnabled = true;
            this.cmbGrupaT1.Location = new System.Drawing.Point(218, 32);
            this.cmbGrupaT1.Name = "cmbGrupaT1";
            this.cmbGrupaT1.Size = new System.Drawing.Size(131, 21);
            this.cmbGrupaT1.TabIndex = 2;
            this.cmbGrupaT1.SelectedIndexChanged += new System.EventHandler(this.SetT1Symbols);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(218, 16);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(40, 13);
            this.label8.TabIndex = 44;
            this.label8.Text = "Grupa:";
            // 
            // txtIloscT3
            // 
            this.txtIloscT3.Location = new System.Drawing.Point(781, 78);
            this.txtIloscT3.Name = "txtIloscT3";
            this.txtIloscT3.ReadOnly = true;
            this.txtIloscT3.Size = new System.Drawing.Size(56, 21);
            this.txtIloscT3.TabIndex = 14;
            this.txtIloscT3.TabStop = false;
            this.txtIloscT3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtIloscT3.Enter += new System.EventHandler(this.TxtIloscEnter);
            this.txtIloscT3.Leave += new System.EventHandler(this.TxtIloscLeave);
            this.txtIloscT3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtIloscKeyPress);
            // 
            // txtIloscT2
            // 
            this.txtIloscT2.Location = new System.Drawing.Point(781, 55);
            this.txtIloscT2.Name = "txtIloscT2";
            this.txtIloscT2.ReadOnly = true;
            this.txtIloscT2.Size = new System.Drawing.Size(56, 21);
            this.txtIloscT2.TabIndex = 9;
            this.txtIloscT2.TabStop = false;
            this.txtIloscT2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtIloscT2.Enter += new System.EventHandler(this.TxtIloscEnter);
            this.txtIloscT2.Leave += new System.EventHandler(this.TxtIloscLeave);
            this.txtIloscT2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtIloscKeyPress);
            // 
            // txtIloscT1
            // 
            this.txtIloscT1.Location = new System.Drawing.Point(781, 32);
            this.txtIloscT1.Name = "txtIloscT1";
            this.txtIloscT1.ReadOnly = true;
            this.txtIloscT1.Size = new System.Drawing.Size(56, 21);
            this.txtIloscT1.TabIndex = 4;
            this.txtIloscT1.TabStop = false;
            this.txtIloscT1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtIloscT1.Enter += new System.EventHandler(this.TxtIloscEnter);
            this.txtIloscT1.Leave += new System.EventHandler(this.TxtIloscLeave);
            this.txtIloscT1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtIloscKeyPress);
            // 
            // txtNazwaT3
            // 
            this.txtNazwaT3.Location = new System.Drawing.Point(503, 78);
            this.txtNazwaT3.Name = "txtNazwaT3";
            this.txtNazwaT3.ReadOnly = true;
            this.txtNazwaT3.Size = new System.Drawing.Size(275, 21);
            this.txtNazwaT3.TabIndex = 37;
            this.txtNazwaT3.TabStop = false;
            // 
            // txtNazwaT2
            // 
            this.txtNazwaT2.Location = new System.Drawing.Point(503, 55);
            this.txtNazwaT2.Name = "txtNazwaT2";
            this.txtNazwaT2.ReadOnly = true;
            this.txtNazwaT2.Size = new System.Drawing.Size(275, 21);
            this.txtNazwaT2.TabIndex = 36;
            this.txtNazwaT2.TabStop = false;
            // 
            // txtNazwaT1
            // 
            this.txtNazwaT1.Location = new System.Drawing.Point(503, 32);
            this.txtNazwaT1.Name = "txtNazwaT1";
            this.txtNazwaT1.ReadOnly = true;
            this.txtNazwaT1.Size = new System.Drawing.Size(275, 21);
            this.txtNazwaT1.TabIndex = 35;
            this.txtNazwaT1.TabStop = false;
            // 
            // cmbSymbolT3
            // 
            this.cmbSymbolT3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSymbolT3.FormattingEnabled = true;
            this.cmbSymbolT3.Location = new System.Drawing.Point(352, 78);
            this.cmbSymbolT3.Name = "cmbSymbolT3";
            this.cmbSymbolT3.Size = new System.Drawing.Size(148, 21);
            this.cmbSymbolT3.TabIndex = 13;
            this.cmbSymbolT3.SelectedIndexChanged += new System.EventHandler(this.CmbSymbolT3SelectedIndexChanged);
            // 
            // cmbSymbolT2
            // 
            this.cmbSymbolT2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSymbolT2.FormattingEnabled = true;
            this.cmbSymbolT2.Location = new System.Drawing.Point(352, 55);
            this.cmbSymbolT2.Name = "cmbSymbolT2";
            this.cmbSymbolT2.Size = new System.Drawing.Size(148, 21);
            this.cmbSymbolT2.TabIndex = 8;
            this.cmbSymbolT2.SelectedIndexChanged += new System.EventHandler(this.CmbSymbolT2SelectedIndexChanged);
            // 
            // cmbSymbolT1
            // 
            this.cmbSymbolT1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSymbolT1.FormattingEnabled = true;
            this.cmbSymbolT1.Location = new System.Drawing.Point(352, 32);
            this.cmbSymbolT1.Name = "cmbSymbolT1";
            this.cmbSymbolT1.Size = new System.Drawing.Size(148, 21);
            this.cmbSymbolT1.TabIndex = 3;
            this.cmbSymbolT1.SelectedIndexChanged += new System.EventHandler(this.CmbSymbolT1SelectedIndexChanged);
            // 
            // cmbCechaT3
            // 
            this.cmbCechaT3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCechaT3.FormattingEnabled = true;
            this.cmbCechaT3.Location = new System.Drawing.Point(32, 78);
            this.cmbCechaT3.Name = "cmbCechaT3";
            this.cmbCechaT3.Size = new System.Drawing.Size(131, 21);
            this.cmbCechaT3.TabIndex = 10;
            this.cmbCechaT3.SelectedIndexChanged += new System.EventHandler(this.SetT3Symbols);
            // 
            // cmbCechaT2
            // 
            this.cmbCechaT2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCechaT2.FormattingEnabled = true;
            this.cmbCechaT2.Location = new System.Drawing.Point(32, 55);
            this.cmbCechaT2.Name = "cmbCechaT2";
            this.cmbCechaT2.Size = new System.Drawing.Size(131, 21);
            this.cmbCechaT2.TabIndex = 5;
            this.cmbCechaT2.SelectedIndexChanged += new System.EventHandler(this.SetT2Symbols);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label7.Location = new System.Drawing.Point(3, 81);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(27, 16);
            this.label7.TabIndex = 29;
            this.label7.Text = "T 3";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label6.Location = new System.Drawing.Point(3, 58);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(27, 16);
            this.label6.TabIndex = 28;
            this.label6.Text = "T 2";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label5.Location = new System.Drawing.Point(3, 35);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(27, 16);
            this.label5.TabIndex = 27;
            this.label5.Text = "T 1";
            // 
            // cmbCechaT1
            // 
            this.cmbCechaT1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCechaT1.FormattingEnabled = true;
            this.cmbCechaT1.Location = new System.Drawing.Point(32, 32);
            this.cmbCechaT1.Name = "cmbCechaT1";
            this.cmbCechaT1.Size = new System.Drawing.Size(131, 21);
            this.cmbCechaT1.TabIndex = 0;
            this.cmbCechaT1.SelectedIndexChanged += new System.EventHandler(this.SetT1Symbols);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(781, 16);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(33, 13);
            this.label4.TabIndex = 25;
            this.label4.Text = "Ilość:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(506, 16);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(43, 13);
            this.label3.TabIndex = 24;
            this.label3.Text = "Nazwa:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(352, 16);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(45, 13);
            this.label2.TabIndex = 23;
            this.label2.Text = "Symbol:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(32, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 13);
            this.label1.TabIndex = 22;
            this.label1.Text = "Cecha:";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.lWait);
            this.panel2.Controls.Add(this.myResultGrid);
            this.panel2.Controls.Add(this.groupBox2);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 113);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(849, 269);
            this.panel2.TabIndex = 6;
            // 
            // myResultGrid
            // 
            this.myResultGrid.AllowSorting = false;
            this.myResultGrid.AlternatingBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(248)))));
            this.myResultGrid.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.myResultGrid.BackgroundColor = System.Drawing.SystemColors.Control;
            this.myResultGrid.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.myResultGrid.CaptionVisible = false;
            this.myResultGrid.DataMember = "";
            this.myResultGrid.Dock = System.Windows.Forms.DockStyle.Top;
            this.myResultGrid.FlatMode = true;
            this.myResultGrid.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.myResultGrid.GridLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(231)))), ((int)(((byte)(234)))));
            this.myResultGrid.HeaderBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(190)))), ((int)(((byte)(194)))));
            this.myResultGrid.HeaderFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.myResultGrid.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.myResultGrid.Location = new System.Drawing.Point(0, 41);
            this.myResultGrid.Name = "myResultGrid";
            this.myResultGrid.ReadOnly = true;
            this.myResultGrid.RowHeadersVisible = false;
            this.myResultGrid.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(178)))), ((int)(((byte)(180)))), ((int)(((byte)(191)))));
            this.myResultGrid.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.myResultGrid.Size = new System.Drawing.Size(849, 177);
            this.myResultGrid.TabIndex = 1;
            this.myResultGrid.TableStyles.AddRange(new System.Windows.Forms.DataGridTableStyle[] {
            this.dataGridTableStyle1});
            this.myResultGrid.TabStop = false;
            this.myResultGrid.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MyResultGridKeyDown);
            this.myResultGrid.MouseClick += new System.Windows.Forms.MouseEventHandler(this.MyResultGridMouseClick);
            this.myResultGrid.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.MyResultGridMouseDoubleClick);
            // 
            // dataGridTableStyle1
            // 
            this.dataGridTableStyle1.AllowSorting = false;
            this.dataGridTableStyle1.AlternatingBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.dataGridTableStyle1.BackColor = System.Drawing.Color.White;
            this.dataGridTableStyle1.DataGrid = this.myResultGrid;
            this.dataGridTableStyle1.GridLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(231)))), ((int)(((byte)(234)))));
            this.dataGridTableStyle1.HeaderBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(190)))), ((int)(((byte)(194)))));
            this.dataGridTableStyle1.HeaderForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.dataGridTableStyle1.ReadOnly = true;
            this.dataGridTableStyle1.RowHeadersVisible = false;
            this.dataGridTableStyle1.RowHeaderWidth = 0;
            this.dataGridTableStyle1.SelectionBackColor = System.Drawing.Color.MediumOrchid;
            this.dataGridTableStyle1.SelectionForeColor = System.Drawing.Color.Yellow;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.cmbTypKh);
            this.groupBox2.Controls.Add(this.label10);
            this.groupBox2.Controls.Add(this.cmbORANDKh);
            this.groupBox2.Controls.Add(this.cmbGrupaKh);
            this.groupBox2.Controls.Add(this.cmbCechaKh);
            this.groupBox2.Controls.Add(this.label9);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox2.Location = new System.Drawing.Point(0, 0);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(849, 41);
            this.groupBox2.TabIndex = 0;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Definiowanie kontrahentów";
            // 
            // cmbTypKh
            // 
            this.cmbTypKh.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTypKh.FormattingEnabled = true;
            this.cmbTypKh.Items.AddRange(new object[] {
            "Kontrahenci",
            "Firmy",
            "Osoby"});
            this.cmbTypKh.Location = new System.Drawing.Point(6, 14);
            this.cmbTypKh.Name = "cmbTypKh";
            this.cmbTypKh.Size = new System.Drawing.Size(114, 21);
            this.cmbTypKh.TabIndex = 7;
            this.cmbTypKh.SelectedIndexChanged += new System.EventHandler(this.SetKontrahent);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(416, 17);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(93, 13);
            this.label10.TabIndex = 6;
            this.label10.Text = "należący do grupy";
            // 
            // cmbORANDKh
            // 
            this.cmbORANDKh.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbORANDKh.FormattingEnabled = true;
            this.cmbORANDKh.Location = new System.Drawing.Point(361, 14);
            this.cmbORANDKh.Name = "cmbORANDKh";
            this.cmbORANDKh.Size = new System.Drawing.Size(49, 21);
            this.cmbORANDKh.TabIndex = 4;
            this.cmbORANDKh.SelectedIndexChanged += new System.EventHandler(this.CmbORANDKhSelectedIndexChanged);
            // 
            // cmbGrupaKh
            // 
            this.cmbGrupaKh.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbGrupaKh.FormattingEnabled = true;
            this.cmbGrupaKh.Location = new System.Drawing.Point(515, 14);
            this.cmbGrupaKh.Name = "cmbGrupaKh";
            this.cmbGrupaKh.Size = new System.Drawing.Size(103, 21);
            this.cmbGrupaKh.TabIndex = 5;
            this.cmbGrupaKh.SelectedIndexChanged += new System.EventHandler(this.SetKontrahent);
            // 
            // cmbCechaKh
            // 
            this.cmbCechaKh.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCechaKh.FormattingEnabled = true;
            this.cmbCechaKh.Location = new System.Drawing.Point(175, 14);
            this.cmbCechaKh.Name = "cmbCechaKh";
            this.cmbCechaKh.Size = new System.Drawing.Size(182, 21);
            this.cmbCechaKh.TabIndex = 3;
            this.cmbCechaKh.SelectedIndexChanged += new System.EventHandler(this.SetKontrahent);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(123, 17);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(48, 13);
            this.label9.TabIndex = 0;
            this.label9.Text = " z cechą";
            // 
            // myContextMenu
            // 
            this.myContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cmnChange});
            this.myContextMenu.Name = "myContextMenu";
            this.myContextMenu.Size = new System.Drawing.Size(185, 26);
            // 
            // cmnChange
            // 
            this.cmnChange.Name = "cmnChange";
            this.cmnChange.Size = new System.Drawing.Size(184, 22);
            this.cmnChange.Text = "Zmień ilość towarów";
            this.cmnChange.Click += new System.EventHandler(this.CmnChangeClick);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.label11);
            this.groupBox3.Controls.Add(this.cmbWystawil);
            this.groupBox3.Controls.Add(this.cmdSendNaleznosci);
            this.groupBox3.Controls.Add(this.chNal);
            this.groupBox3.Controls.Add(this.cmdSendDocuments);
            this.groupBox3.Controls.Add(this.chAttachment);
            this.groupBox3.Controls.Add(this.cmdSendEmails);
            this.groupBox3.Controls.Add(this.chEmail);
            this.groupBox3.Controls.Add(this.cmdHistory);
            this.groupBox3.Controls.Add(this.cmdParameters);
            this.groupBox3.Controls.Add(this.chPrint);
            this.groupBox3.Controls.Add(this.cmdGenerate);
            this.groupBox3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.groupBox3.Location = new System.Drawing.Point(0, 388);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(849, 109);
            this.groupBox3.TabIndex = 0;
            this.groupBox3.TabStop = false;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(532, 52);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(104, 13);
            this.label11.TabIndex = 12;
            this.label11.Text = "Osoba wystawiająca";
            // 
            // cmbWystawil
            // 
            this.cmbWystawil.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbWystawil.FormattingEnabled = true;
            this.cmbWystawil.Location = new System.Drawing.Point(639, 49);
            this.cmbWystawil.Name = "cmbWystawil";
            this.cmbWystawil.Size = new System.Drawing.Size(204, 21);
            this.cmbWystawil.TabIndex = 11;
            // 
            // cmdSendNaleznosci
            // 
            this.cmdSendNaleznosci.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.cmdSendNaleznosci.Image = ((System.Drawing.Image)(resources.GetObject("cmdSendNaleznosci.Image")));
            this.cmdSendNaleznosci.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cmdSendNaleznosci.Location = new System.Drawing.Point(126, 50);
            this.cmdSendNaleznosci.Name = "cmdSendNaleznosci";
            this.cmdSendNaleznosci.Size = new System.Drawing.Size(217, 37);
            this.cmdSendNaleznosci.TabIndex = 7;
            this.cmdSendNaleznosci.Text = "Przypomnienia o należnościach";
            this.cmdSendNaleznosci.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cmdSendNaleznosci.UseVisualStyleBackColor = true;
            this.cmdSendNaleznosci.Click += new System.EventHandler(this.CmdSendNaleznosciClick);
            // 
            // chNal
            // 
            this.chNal.Appearance = System.Windows.Forms.Appearance.Button;
            this.chNal.Enabled = false;
            this.chNal.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.chNal.ImageIndex = 7;
            this.chNal.ImageList = this.myImageList;
            this.chNal.Location = new System.Drawing.Point(685, 10);
            this.chNal.Name = "chNal";
            this.chNal.Size = new System.Drawing.Size(88, 37);
            this.chNal.TabIndex = 5;
            this.chNal.Text = "Należności";
            this.chNal.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chNal.UseVisualStyleBackColor = true;
            this.chNal.CheckedChanged += new System.EventHandler(this.ChNalCheckedChanged);
            // 
            // cmdSendDocuments
            // 
            this.cmdSendDocuments.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.cmdSendDocuments.Image = ((System.Drawing.Image)(resources.GetObject("cmdSendDocuments.Image")));
            this.cmdSendDocuments.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cmdSendDocuments.Location = new System.Drawing.Point(126, 10);
            this.cmdSendDocuments.Name = "cmdSendDocuments";
            this.cmdSendDocuments.Size = new System.Drawing.Size(217, 37);
            this.cmdSendDocuments.TabIndex = 1;
            this.cmdSendDocuments.Text = "Wysyłka/Wydruk FAVat lub PAi";
            this.cmdSendDocuments.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cmdSendDocuments.UseVisualStyleBackColor = true;
            this.cmdSendDocuments.Click += new System.EventHandler(this.CmdSendDocumentsClick);
            // 
            // chAttachment
            // 
            this.chAttachment.Appearance = System.Windows.Forms.Appearance.Button;
            this.chAttachment.Enabled = false;
            this.chAttachment.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.chAttachment.ImageIndex = 5;
            this.chAttachment.ImageList = this.myImageList;
            this.chAttachment.Location = new System.Drawing.Point(595, 10);
            this.chAttachment.Name = "chAttachment";
            this.chAttachment.Size = new System.Drawing.Size(89, 37);
            this.chAttachment.TabIndex = 4;
            this.chAttachment.Text = "Załączniki";
            this.chAttachment.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chAttachment.UseVisualStyleBackColor = true;
            this.chAttachment.CheckedChanged += new System.EventHandler(this.ChAttachmentCheckedChanged);
            // 
            // cmdSendEmails
            // 
            this.cmdSendEmails.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.cmdSendEmails.Image = ((System.Drawing.Image)(resources.GetObject("cmdSendEmails.Image")));
            this.cmdSendEmails.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cmdSendEmails.Location = new System.Drawing.Point(349, 10);
            this.cmdSendEmails.Name = "cmdSendEmails";
            this.cmdSendEmails.Size = new System.Drawing.Size(177, 37);
            this.cmdSendEmails.TabIndex = 2;
            this.cmdSendEmails.Text = "Korespondencja seryjna";
            this.cmdSendEmails.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cmdSendEmails.UseVisualStyleBackColor = true;
            this.cmdSendEmails.Visible = false;
            this.cmdSendEmails.Click += new System.EventHandler(this.CmdSendEmailsClick);
            // 
            // chEmail
            // 
            this.chEmail.Appearance = System.Windows.Forms.Appearance.Button;
            this.chEmail.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.chEmail.ImageIndex = 1;
            this.chEmail.ImageList = this.myImageList;
            this.chEmail.Location = new System.Drawing.Point(532, 10);
            this.chEmail.Name = "chEmail";
            this.chEmail.Size = new System.Drawing.Size(62, 37);
            this.chEmail.TabIndex = 3;
            this.chEmail.Text = "Email";
            this.chEmail.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chEmail.UseVisualStyleBackColor = true;
            this.chEmail.CheckedChanged += new System.EventHandler(this.ChEmailCheckedChanged);
            // 
            // cmdHistory
            // 
            this.cmdHistory.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.cmdHistory.Image = ((System.Drawing.Image)(resources.GetObject("cmdHistory.Image")));
            this.cmdHistory.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cmdHistory.Location = new System.Drawing.Point(349, 49);
            this.cmdHistory.Name = "cmdHistory";
            this.cmdHistory.Size = new System.Drawing.Size(177, 37);
            this.cmdHistory.TabIndex = 8;
            this.cmdHistory.Text = "Dotychczas wystawione";
            this.cmdHistory.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cmdHistory.UseVisualStyleBackColor = true;
            this.cmdHistory.Click += new System.EventHandler(this.CmdHistoryClick);
            // 
            // cmdParameters
            // 
            this.cmdParameters.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.cmdParameters.Image = ((System.Drawing.Image)(resources.GetObject("cmdParameters.Image")));
            this.cmdParameters.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cmdParameters.Location = new System.Drawing.Point(6, 10);
            this.cmdParameters.Name = "cmdParameters";
            this.cmdParameters.Size = new System.Drawing.Size(99, 37);
            this.cmdParameters.TabIndex = 0;
            this.cmdParameters.Text = "Parametry";
            this.cmdParameters.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cmdParameters.UseVisualStyleBackColor = true;
            this.cmdParameters.Click += new System.EventHandler(this.CmdParametersClick);
            // 
            // chPrint
            // 
            this.chPrint.Appearance = System.Windows.Forms.Appearance.Button;
            this.chPrint.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.chPrint.ImageIndex = 3;
            this.chPrint.ImageList = this.myImageList;
            this.chPrint.Location = new System.Drawing.Point(774, 10);
            this.chPrint.Name = "chPrint";
            this.chPrint.Size = new System.Drawing.Size(69, 37);
            this.chPrint.TabIndex = 6;
            this.chPrint.Text = "Drukuj";
            this.chPrint.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chPrint.UseVisualStyleBackColor = true;
            this.chPrint.CheckedChanged += new System.EventHandler(this.ChPrintCheckedChanged);
            // 
            // cmdGenerate
            // 
            this.cmdGenerate.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.cmdGenerate.Image = ((System.Drawing.Image)(resources.GetObject("cmdGenerate.Image")));
            this.cmdGenerate.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cmdGenerate.Location = new System.Drawing.Point(532, 72);
            this.cmdGenerate.Name = "cmdGenerate";
            this.cmdGenerate.Size = new System.Drawing.Size(311, 34);
            this.cmdGenerate.TabIndex = 9;
            this.cmdGenerate.Text = "Wystaw serię dokumentów";
            this.cmdGenerate.UseVisualStyleBackColor = true;
            this.cmdGenerate.Click += new System.EventHandler(this.CmdGenerateClick);
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(849, 497);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimumSize = new System.Drawing.Size(560, 360);
            this.Name = "frmMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Seryjne wystawianie faktur VAT";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmMainFormClosed);
            this.Load += new System.EventHandler(this.FrmMainLoad);
            this.panel1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.myResultGrid)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.myContextMenu.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.ResumeLayout(false);

		}
		
		#endregion
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.ComboBox cmbSymbolT1;
		private System.Windows.Forms.ComboBox cmbORANDT1;
		private System.Windows.Forms.ComboBox cmbGrupaT1;
		private System.Windows.Forms.ComboBox cmbCechaT1;
		private System.Windows.Forms.TextBox txtNazwaT3;
		private System.Windows.Forms.TextBox txtNazwaT2;
		private System.Windows.Forms.TextBox txtNazwaT1;
		private System.Windows.Forms.TextBox txtIloscT3;
		private System.Windows.Forms.TextBox txtIloscT2;
		private System.Windows.Forms.TextBox txtIloscT1;
		private System.Windows.Forms.ComboBox cmbSymbolT3;
		private System.Windows.Forms.ComboBox cmbSymbolT2;
		private System.Windows.Forms.ComboBox cmbCechaT3;
		private System.Windows.Forms.ComboBox cmbCechaT2;
		private System.Windows.Forms.ComboBox cmbORANDT3;
		private System.Windows.Forms.ComboBox cmbORANDT2;
		private System.Windows.Forms.ComboBox cmbGrupaT3;
		private System.Windows.Forms.ComboBox cmbGrupaT2;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.ComboBox cmbCechaKh;
		private System.Windows.Forms.ComboBox cmbGrupaKh;
		private System.Windows.Forms.ComboBox cmbORANDKh;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.Button cmdGenerate;
		private System.Windows.Forms.CheckBox chPrint;
		private System.Windows.Forms.Button cmdParameters;
		private System.Windows.Forms.ContextMenuStrip myContextMenu;
		private Sirius.GridView myResultGrid;
		private System.Windows.Forms.DataGridTableStyle dataGridTableStyle1;
		private System.Windows.Forms.Button cmdHistory;
		private System.Windows.Forms.CheckBox chAttachment;
		private System.Windows.Forms.Label lWait;
		private System.Windows.Forms.CheckBox chEmail;
		private System.Windows.Forms.Button cmdSendEmails;
		private System.Windows.Forms.Button cmdSendDocuments;
		private System.Windows.Forms.ImageList myImageList;
		private System.Windows.Forms.ToolStripMenuItem cmnChange;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.ComboBox cmbWystawil;
		private System.Windows.Forms.Button cmdSendNaleznosci;
		private System.Windows.Forms.CheckBox chNal;
		private System.Windows.Forms.ComboBox cmbTypKh;
	}
}
