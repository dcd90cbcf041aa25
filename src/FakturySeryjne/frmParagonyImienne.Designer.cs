namespace FakturySeryjne
{
    partial class frmParagonyImienne
    {
        ///// <summary>
        ///// Designer variable used to keep track of non-visual components.
        ///// </summary>
        private System.ComponentModel.IContainer components;

        ///// <summary>
        ///// Disposes resources used by the form.
        ///// </summary>
        ///// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }


        /// <summary>
        /// This method is required for Windows Forms designer support.
        /// Do not change the method contents inside the source code editor. The Forms designer might
        /// not be able to load this method if it was changed manually.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmParagonyImienne));
            this.myMainMenu = new System.Windows.Forms.MenuStrip();
            this.mnZestawienie = new System.Windows.Forms.ToolStripMenuItem();
            this.mnWystaw = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.mnZakoncz = new System.Windows.Forms.ToolStripMenuItem();
            this.mnEdycja = new System.Windows.Forms.ToolStripMenuItem();
            this.mnZaznaczWszystkie = new System.Windows.Forms.ToolStripMenuItem();
            this.mnOdznaczWszystkie = new System.Windows.Forms.ToolStripMenuItem();
            this.mnWidok = new System.Windows.Forms.ToolStripMenuItem();
            this.mnUporzadkuj = new System.Windows.Forms.ToolStripMenuItem();
            this.mnData = new System.Windows.Forms.ToolStripMenuItem();
            this.mnNumer = new System.Windows.Forms.ToolStripMenuItem();
            this.mnKontrahent = new System.Windows.Forms.ToolStripMenuItem();
            this.mnWartosc = new System.Windows.Forms.ToolStripMenuItem();
            this.mnRosnaco = new System.Windows.Forms.ToolStripMenuItem();
            this.mnMalejaco = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.mnFilter = new System.Windows.Forms.ToolStripMenuItem();
            this.mnDeleteFilter = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
            this.mnOdswiez = new System.Windows.Forms.ToolStripMenuItem();
            this.myToolStrip = new System.Windows.Forms.ToolStrip();
            this.tbtnWystaw = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tbFilter = new System.Windows.Forms.ToolStripButton();
            this.tbDeleteFilter = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabel5 = new System.Windows.Forms.ToolStripLabel();
            this.tcmbMagazyn = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabel3 = new System.Windows.Forms.ToolStripLabel();
            this.tcmbOkres = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.lOkres = new System.Windows.Forms.ToolStripLabel();
            this.lWait = new System.Windows.Forms.Label();
            this.myResultGrid = new Sirius.GridView();
            this.dataGridTableStyle1 = new System.Windows.Forms.DataGridTableStyle();
            this.mnId = new System.Windows.Forms.ToolStripMenuItem();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.lPozycjeWszystkie = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel2 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel3 = new System.Windows.Forms.ToolStripStatusLabel();
            this.lIloscWidoczne = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel4 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel5 = new System.Windows.Forms.ToolStripStatusLabel();
            this.lIloscZaznaczonych = new System.Windows.Forms.ToolStripStatusLabel();
            this.myMainMenu.SuspendLayout();
            this.myToolStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.myResultGrid)).BeginInit();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // myMainMenu
            // 
            this.myMainMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnZestawienie,
            this.mnEdycja,
            this.mnWidok});
            this.myMainMenu.Location = new System.Drawing.Point(0, 0);
            this.myMainMenu.Name = "myMainMenu";
            this.myMainMenu.Size = new System.Drawing.Size(752, 24);
            this.myMainMenu.TabIndex = 0;
            this.myMainMenu.Text = "menuStrip1";
            // 
            // mnZestawienie
            // 
            this.mnZestawienie.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnWystaw,
            this.toolStripMenuItem1,
            this.mnZakoncz});
            this.mnZestawienie.Name = "mnZestawienie";
            this.mnZestawienie.Size = new System.Drawing.Size(81, 20);
            this.mnZestawienie.Text = "&Zestawienie";
            // 
            // mnWystaw
            // 
            this.mnWystaw.Image = ((System.Drawing.Image)(resources.GetObject("mnWystaw.Image")));
            this.mnWystaw.Name = "mnWystaw";
            this.mnWystaw.Size = new System.Drawing.Size(160, 22);
            this.mnWystaw.Text = "&Wystaw fakturę";
            this.mnWystaw.Click += new System.EventHandler(this.MnWystawClick);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(157, 6);
            // 
            // mnZakoncz
            // 
            this.mnZakoncz.Name = "mnZakoncz";
            this.mnZakoncz.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F4 | System.Windows.Forms.Keys.Alt)));
            this.mnZakoncz.Size = new System.Drawing.Size(160, 22);
            this.mnZakoncz.Text = "&Zakończ";
            this.mnZakoncz.Click += new System.EventHandler(this.MnZakonczClick);
            // 
            // mnEdycja
            // 
            this.mnEdycja.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnZaznaczWszystkie,
            this.mnOdznaczWszystkie});
            this.mnEdycja.Name = "mnEdycja";
            this.mnEdycja.Size = new System.Drawing.Size(53, 20);
            this.mnEdycja.Text = "&Edycja";
            // 
            // mnZaznaczWszystkie
            // 
            this.mnZaznaczWszystkie.Name = "mnZaznaczWszystkie";
            this.mnZaznaczWszystkie.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.A | System.Windows.Forms.Keys.Control)));
            this.mnZaznaczWszystkie.Size = new System.Drawing.Size(212, 22);
            this.mnZaznaczWszystkie.Text = "&Zaznacz wszystkie";
            this.mnZaznaczWszystkie.Click += new System.EventHandler(this.MnZaznaczWszystkieClick);
            // 
            // mnOdznaczWszystkie
            // 
            this.mnOdznaczWszystkie.Name = "mnOdznaczWszystkie";
            this.mnOdznaczWszystkie.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Z | System.Windows.Forms.Keys.Control)));
            this.mnOdznaczWszystkie.Size = new System.Drawing.Size(212, 22);
            this.mnOdznaczWszystkie.Text = "&Odznacz wszystkie";
            this.mnOdznaczWszystkie.Click += new System.EventHandler(this.MnOdznaczWszystkieClick);
            // 
            // mnWidok
            // 
            this.mnWidok.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnUporzadkuj,
            this.mnRosnaco,
            this.mnMalejaco,
            this.toolStripMenuItem2,
            this.mnFilter,
            this.mnDeleteFilter,
            this.toolStripMenuItem3,
            this.mnOdswiez});
            this.mnWidok.Name = "mnWidok";
            this.mnWidok.Size = new System.Drawing.Size(53, 20);
            this.mnWidok.Text = "&Widok";
            // 
            // mnUporzadkuj
            // 
            this.mnUporzadkuj.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnId,
            this.mnData,
            this.mnNumer,
            this.mnKontrahent,
            this.mnWartosc});
            this.mnUporzadkuj.Name = "mnUporzadkuj";
            this.mnUporzadkuj.Size = new System.Drawing.Size(153, 22);
            this.mnUporzadkuj.Text = "&Uporządkuj wg";
            // 
            // mnData
            // 
            this.mnData.Name = "mnData";
            this.mnData.Size = new System.Drawing.Size(152, 22);
            this.mnData.Tag = "dok_DataWyst";
            this.mnData.Text = "&2 Data";
            this.mnData.Click += new System.EventHandler(this.SortList);
            // 
            // mnNumer
            // 
            this.mnNumer.Name = "mnNumer";
            this.mnNumer.Size = new System.Drawing.Size(152, 22);
            this.mnNumer.Tag = "dok_NrPelny";
            this.mnNumer.Text = "&3 Numer";
            this.mnNumer.Click += new System.EventHandler(this.SortList);
            // 
            // mnKontrahent
            // 
            this.mnKontrahent.Name = "mnKontrahent";
            this.mnKontrahent.Size = new System.Drawing.Size(152, 22);
            this.mnKontrahent.Tag = "adrh_Nazwa";
            this.mnKontrahent.Text = "&4 Kontrahent";
            this.mnKontrahent.Click += new System.EventHandler(this.SortList);
            // 
            // mnWartosc
            // 
            this.mnWartosc.Name = "mnWartosc";
            this.mnWartosc.Size = new System.Drawing.Size(152, 22);
            this.mnWartosc.Tag = "dok_WartBrutto";
            this.mnWartosc.Text = "&5 Wartość";
            this.mnWartosc.Click += new System.EventHandler(this.SortList);
            // 
            // mnRosnaco
            // 
            this.mnRosnaco.Checked = true;
            this.mnRosnaco.CheckState = System.Windows.Forms.CheckState.Checked;
            this.mnRosnaco.Name = "mnRosnaco";
            this.mnRosnaco.Size = new System.Drawing.Size(153, 22);
            this.mnRosnaco.Text = "&Rosnąco";
            this.mnRosnaco.Click += new System.EventHandler(this.SortList);
            // 
            // mnMalejaco
            // 
            this.mnMalejaco.Name = "mnMalejaco";
            this.mnMalejaco.Size = new System.Drawing.Size(153, 22);
            this.mnMalejaco.Text = "&Malejąco";
            this.mnMalejaco.Click += new System.EventHandler(this.SortList);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(150, 6);
            // 
            // mnFilter
            // 
            this.mnFilter.Name = "mnFilter";
            this.mnFilter.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F | System.Windows.Forms.Keys.Control)));
            this.mnFilter.Size = new System.Drawing.Size(153, 22);
            this.mnFilter.Text = "&Filtruj...";
            this.mnFilter.Click += new System.EventHandler(this.MnFilterClick);
            // 
            // mnDeleteFilter
            // 
            this.mnDeleteFilter.Checked = true;
            this.mnDeleteFilter.CheckState = System.Windows.Forms.CheckState.Checked;
            this.mnDeleteFilter.Name = "mnDeleteFilter";
            this.mnDeleteFilter.Size = new System.Drawing.Size(153, 22);
            this.mnDeleteFilter.Text = "Usuń filtr";
            this.mnDeleteFilter.Click += new System.EventHandler(this.MnDeleteFilterClick);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(150, 6);
            // 
            // mnOdswiez
            // 
            this.mnOdswiez.Name = "mnOdswiez";
            this.mnOdswiez.ShortcutKeys = System.Windows.Forms.Keys.F5;
            this.mnOdswiez.Size = new System.Drawing.Size(153, 22);
            this.mnOdswiez.Text = "&Odśwież";
            this.mnOdswiez.Click += new System.EventHandler(this.MnOdswiezClick);
            // 
            // myToolStrip
            // 
            this.myToolStrip.CanOverflow = false;
            this.myToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.myToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tbtnWystaw,
            this.toolStripSeparator1,
            this.tbFilter,
            this.tbDeleteFilter,
            this.toolStripSeparator7,
            this.toolStripLabel5,
            this.tcmbMagazyn,
            this.toolStripSeparator2,
            this.toolStripLabel3,
            this.tcmbOkres,
            this.toolStripSeparator3,
            this.lOkres});
            this.myToolStrip.Location = new System.Drawing.Point(0, 24);
            this.myToolStrip.Name = "myToolStrip";
            this.myToolStrip.Size = new System.Drawing.Size(752, 25);
            this.myToolStrip.TabIndex = 1;
            // 
            // tbtnWystaw
            // 
            this.tbtnWystaw.Image = ((System.Drawing.Image)(resources.GetObject("tbtnWystaw.Image")));
            this.tbtnWystaw.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbtnWystaw.Name = "tbtnWystaw";
            this.tbtnWystaw.Size = new System.Drawing.Size(108, 22);
            this.tbtnWystaw.Text = "Wystaw fakturę";
            this.tbtnWystaw.ToolTipText = "Dla wybranych paragonów wystaw faktury detaliczne";
            this.tbtnWystaw.Click += new System.EventHandler(this.MnWystawClick);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // tbFilter
            // 
            this.tbFilter.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbFilter.Image = ((System.Drawing.Image)(resources.GetObject("tbFilter.Image")));
            this.tbFilter.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbFilter.Name = "tbFilter";
            this.tbFilter.Size = new System.Drawing.Size(23, 22);
            this.tbFilter.Text = "toolStripButton2";
            this.tbFilter.ToolTipText = "Włączenie filtrowania";
            this.tbFilter.Click += new System.EventHandler(this.MnFilterClick);
            // 
            // tbDeleteFilter
            // 
            this.tbDeleteFilter.Checked = true;
            this.tbDeleteFilter.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tbDeleteFilter.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbDeleteFilter.Image = ((System.Drawing.Image)(resources.GetObject("tbDeleteFilter.Image")));
            this.tbDeleteFilter.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbDeleteFilter.Name = "tbDeleteFilter";
            this.tbDeleteFilter.Size = new System.Drawing.Size(23, 22);
            this.tbDeleteFilter.Text = "toolStripButton1";
            this.tbDeleteFilter.ToolTipText = "Usunięcie filtrowania";
            this.tbDeleteFilter.Click += new System.EventHandler(this.MnDeleteFilterClick);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripLabel5
            // 
            this.toolStripLabel5.Name = "toolStripLabel5";
            this.toolStripLabel5.Size = new System.Drawing.Size(58, 22);
            this.toolStripLabel5.Text = "Magazyn:";
            // 
            // tcmbMagazyn
            // 
            this.tcmbMagazyn.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tcmbMagazyn.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
            this.tcmbMagazyn.Name = "tcmbMagazyn";
            this.tcmbMagazyn.Size = new System.Drawing.Size(121, 25);
            this.tcmbMagazyn.ToolTipText = "Wybierz magazyn";
            this.tcmbMagazyn.SelectedIndexChanged += new System.EventHandler(this.TcmbSelectedIndexChanged);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripLabel3
            // 
            this.toolStripLabel3.Name = "toolStripLabel3";
            this.toolStripLabel3.Size = new System.Drawing.Size(40, 22);
            this.toolStripLabel3.Text = "Okres:";
            // 
            // tcmbOkres
            // 
            this.tcmbOkres.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tcmbOkres.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
            this.tcmbOkres.Items.AddRange(new object[] {
            "bieżący dzień",
            "bieżący tydzień",
            "bieżący miesiąc",
            "bieżący kwartał",
            "bieżący rok",
            "ostatnie 7 dni",
            "ostatnie 30 dni",
            "dowolny miesiąc",
            "dowolny okres",
            "(nieokreślony)"});
            this.tcmbOkres.Name = "tcmbOkres";
            this.tcmbOkres.Size = new System.Drawing.Size(121, 25);
            this.tcmbOkres.ToolTipText = "Wybierz okres";
            this.tcmbOkres.SelectedIndexChanged += new System.EventHandler(this.TcmbOkresSelectedIndexChanged);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // lOkres
            // 
            this.lOkres.Name = "lOkres";
            this.lOkres.Size = new System.Drawing.Size(0, 22);
            // 
            // lWait
            // 
            this.lWait.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lWait.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.lWait.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lWait.Location = new System.Drawing.Point(293, 147);
            this.lWait.Name = "lWait";
            this.lWait.Size = new System.Drawing.Size(166, 33);
            this.lWait.TabIndex = 0;
            this.lWait.Text = "Proszę czekać ...";
            this.lWait.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lWait.Visible = false;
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
            this.myResultGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.myResultGrid.FlatMode = true;
            this.myResultGrid.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.myResultGrid.GridLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(231)))), ((int)(((byte)(234)))));
            this.myResultGrid.HeaderBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(190)))), ((int)(((byte)(194)))));
            this.myResultGrid.HeaderFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.myResultGrid.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.myResultGrid.Location = new System.Drawing.Point(0, 49);
            this.myResultGrid.Name = "myResultGrid";
            this.myResultGrid.ReadOnly = true;
            this.myResultGrid.RowHeadersVisible = false;
            this.myResultGrid.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(178)))), ((int)(((byte)(180)))), ((int)(((byte)(191)))));
            this.myResultGrid.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.myResultGrid.Size = new System.Drawing.Size(752, 255);
            this.myResultGrid.TabIndex = 2;
            this.myResultGrid.TableStyles.AddRange(new System.Windows.Forms.DataGridTableStyle[] {
            this.dataGridTableStyle1});
            this.myResultGrid.TabStop = false;
            this.myResultGrid.CurrentCellChanged += new System.EventHandler(this.MyResultGridCurrentCellChanged);
            this.myResultGrid.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MyResultGridKeyDown);
            this.myResultGrid.MouseClick += new System.Windows.Forms.MouseEventHandler(this.MyResultGridMouseClick);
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
            // mnId
            // 
            this.mnId.Checked = true;
            this.mnId.CheckState = System.Windows.Forms.CheckState.Checked;
            this.mnId.Name = "mnId";
            this.mnId.Size = new System.Drawing.Size(152, 22);
            this.mnId.Tag = "dok_Id";
            this.mnId.Text = "&1 Id";
            this.mnId.Click += new System.EventHandler(this.SortList);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1,
            this.lPozycjeWszystkie,
            this.toolStripStatusLabel2,
            this.toolStripStatusLabel3,
            this.lIloscWidoczne,
            this.toolStripStatusLabel4,
            this.toolStripStatusLabel5,
            this.lIloscZaznaczonych});
            this.statusStrip1.Location = new System.Drawing.Point(0, 304);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(752, 22);
            this.statusStrip1.TabIndex = 3;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(74, 17);
            this.toolStripStatusLabel1.Text = "Ilość pozycji:";
            // 
            // lPozycjeWszystkie
            // 
            this.lPozycjeWszystkie.Name = "lPozycjeWszystkie";
            this.lPozycjeWszystkie.Size = new System.Drawing.Size(13, 17);
            this.lPozycjeWszystkie.Text = "0";
            // 
            // toolStripStatusLabel2
            // 
            this.toolStripStatusLabel2.Name = "toolStripStatusLabel2";
            this.toolStripStatusLabel2.Size = new System.Drawing.Size(37, 17);
            this.toolStripStatusLabel2.Text = "          ";
            // 
            // toolStripStatusLabel3
            // 
            this.toolStripStatusLabel3.Name = "toolStripStatusLabel3";
            this.toolStripStatusLabel3.Size = new System.Drawing.Size(100, 17);
            this.toolStripStatusLabel3.Text = "Ilość widocznych:";
            // 
            // lIloscWidoczne
            // 
            this.lIloscWidoczne.Name = "lIloscWidoczne";
            this.lIloscWidoczne.Size = new System.Drawing.Size(13, 17);
            this.lIloscWidoczne.Text = "0";
            // 
            // toolStripStatusLabel4
            // 
            this.toolStripStatusLabel4.Name = "toolStripStatusLabel4";
            this.toolStripStatusLabel4.Size = new System.Drawing.Size(37, 17);
            this.toolStripStatusLabel4.Text = "          ";
            // 
            // toolStripStatusLabel5
            // 
            this.toolStripStatusLabel5.Name = "toolStripStatusLabel5";
            this.toolStripStatusLabel5.Size = new System.Drawing.Size(110, 17);
            this.toolStripStatusLabel5.Text = "Ilość zaznaczonych:";
            // 
            // lIloscZaznaczonych
            // 
            this.lIloscZaznaczonych.Name = "lIloscZaznaczonych";
            this.lIloscZaznaczonych.Size = new System.Drawing.Size(13, 17);
            this.lIloscZaznaczonych.Text = "0";
            // 
            // frmParagonyImienne
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(752, 326);
            this.Controls.Add(this.lWait);
            this.Controls.Add(this.myResultGrid);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.myToolStrip);
            this.Controls.Add(this.myMainMenu);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.myMainMenu;
            this.MinimumSize = new System.Drawing.Size(500, 360);
            this.Name = "frmParagonyImienne";
            this.Text = "Paragony imienne";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmParagonyImienneFormClosed);
            this.Load += new System.EventHandler(this.FrmParagonyImienneLoad);
            this.ResizeEnd += new System.EventHandler(this.FrmParagonyImienneResizeEnd);
            this.myMainMenu.ResumeLayout(false);
            this.myMainMenu.PerformLayout();
            this.myToolStrip.ResumeLayout(false);
            this.myToolStrip.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.myResultGrid)).EndInit();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.ToolStripLabel lOkres;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripLabel toolStripLabel3;
        private System.Windows.Forms.ToolStripButton tbtnWystaw;
        private System.Windows.Forms.ToolStripMenuItem mnWystaw;
        private System.Windows.Forms.ToolStripMenuItem mnWartosc;
        private System.Windows.Forms.ToolStripMenuItem mnData;
        private System.Windows.Forms.ToolStripMenuItem mnKontrahent;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem mnNumer;
        private System.Windows.Forms.ToolStripMenuItem mnOdznaczWszystkie;
        private System.Windows.Forms.ToolStripMenuItem mnZaznaczWszystkie;
        private System.Windows.Forms.ToolStripMenuItem mnEdycja;
        private System.Windows.Forms.ToolStripButton tbDeleteFilter;
        private System.Windows.Forms.ToolStripButton tbFilter;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem mnDeleteFilter;
        private System.Windows.Forms.ToolStripMenuItem mnFilter;
        private System.Windows.Forms.DataGridTableStyle dataGridTableStyle1;
        private Sirius.GridView myResultGrid;
        private System.Windows.Forms.Label lWait;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem mnZestawienie;
        private System.Windows.Forms.ToolStripMenuItem mnWidok;
        private System.Windows.Forms.ToolStripMenuItem mnZakoncz;
        private System.Windows.Forms.ToolStripMenuItem mnUporzadkuj;
        private System.Windows.Forms.ToolStripMenuItem mnRosnaco;
        private System.Windows.Forms.ToolStripMenuItem mnMalejaco;
        private System.Windows.Forms.ToolStripMenuItem mnOdswiez;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStrip myToolStrip;
        private System.Windows.Forms.MenuStrip myMainMenu;
        private System.Windows.Forms.ToolStripLabel toolStripLabel5;
        private System.Windows.Forms.ToolStripComboBox tcmbMagazyn;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripComboBox tcmbOkres;
        private System.Windows.Forms.ToolStripMenuItem mnId;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.ToolStripStatusLabel lPozycjeWszystkie;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel2;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel3;
        private System.Windows.Forms.ToolStripStatusLabel lIloscWidoczne;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel4;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel5;
        private System.Windows.Forms.ToolStripStatusLabel lIloscZaznaczonych;
    }
}
