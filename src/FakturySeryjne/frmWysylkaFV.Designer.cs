namespace FakturySeryjne
{
	partial class frmWysylkaFV
	{
		/// <summary>
		/// Designer variable used to keep track of non-visual components.
		/// </summary>
		private System.ComponentModel.IContainer components;
		
		/// <summary>
		/// Disposes resources used by the form.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null) {
				components.Dispose();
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
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmWysylkaFV));
			this.myMainMenu = new System.Windows.Forms.MenuStrip();
			this.mnZestawienie = new System.Windows.Forms.ToolStripMenuItem();
			this.mnWyslij = new System.Windows.Forms.ToolStripMenuItem();
			this.mnPrint = new System.Windows.Forms.ToolStripMenuItem();
			this.mnPDF = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripSeparator();
			this.mnPAi = new System.Windows.Forms.ToolStripMenuItem();
			this.mnZK = new System.Windows.Forms.ToolStripMenuItem();
			this.mnWZ = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
			this.mnParametry = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripSeparator();
			this.mnZakoncz = new System.Windows.Forms.ToolStripMenuItem();
			this.mnEdycja = new System.Windows.Forms.ToolStripMenuItem();
			this.mnZaznaczWszystkie = new System.Windows.Forms.ToolStripMenuItem();
			this.mnOdznaczWszystkie = new System.Windows.Forms.ToolStripMenuItem();
			this.mnWidok = new System.Windows.Forms.ToolStripMenuItem();
			this.mnUporzadkuj = new System.Windows.Forms.ToolStripMenuItem();
			this.mnId = new System.Windows.Forms.ToolStripMenuItem();
			this.mnSymbol = new System.Windows.Forms.ToolStripMenuItem();
			this.mnNazwa = new System.Windows.Forms.ToolStripMenuItem();
			this.mnAdres = new System.Windows.Forms.ToolStripMenuItem();
			this.mnDokumenty = new System.Windows.Forms.ToolStripMenuItem();
			this.mnIsEmail = new System.Windows.Forms.ToolStripMenuItem();
			this.mnIsNIP = new System.Windows.Forms.ToolStripMenuItem();
			this.mnWyslany = new System.Windows.Forms.ToolStripMenuItem();
			this.mnRosnaco = new System.Windows.Forms.ToolStripMenuItem();
			this.mnMalejaco = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
			this.mnFilter = new System.Windows.Forms.ToolStripMenuItem();
			this.mnDeleteFilter = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
			this.mnOdswiez = new System.Windows.Forms.ToolStripMenuItem();
			this.myToolStrip = new System.Windows.Forms.ToolStrip();
			this.tbtnWyslij = new System.Windows.Forms.ToolStripButton();
			this.tbtnPrint = new System.Windows.Forms.ToolStripButton();
			this.tbtnPDF = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.tbFilter = new System.Windows.Forms.ToolStripButton();
			this.tbDeleteFilter = new System.Windows.Forms.ToolStripButton();
			this.lWait = new System.Windows.Forms.Label();
			this.myResultGrid = new Sirius.GridView();
			this.dataGridTableStyle1 = new System.Windows.Forms.DataGridTableStyle();
			this.myToolStrip2 = new System.Windows.Forms.ToolStrip();
			this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
			this.tcmbGrupa = new System.Windows.Forms.ToolStripComboBox();
			this.lGrupa = new System.Windows.Forms.ToolStripLabel();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripLabel2 = new System.Windows.Forms.ToolStripLabel();
			this.tcmbCecha = new System.Windows.Forms.ToolStripComboBox();
			this.lCecha = new System.Windows.Forms.ToolStripLabel();
			this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
			this.tbtnNoEmail = new System.Windows.Forms.ToolStripButton();
			this.tbtnEmail = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
			this.tbtnNIP = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
			this.tbtnNotSended = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
			this.myProgressBar = new System.Windows.Forms.ToolStripProgressBar();
			this.myImageList = new System.Windows.Forms.ImageList(this.components);
			this.myFolderBrowser = new System.Windows.Forms.FolderBrowserDialog();
			this.tbtnFS = new System.Windows.Forms.ToolStripButton();
			this.tbtnKFS = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripLabel5 = new System.Windows.Forms.ToolStripLabel();
			this.tcmbMagazyn = new System.Windows.Forms.ToolStripComboBox();
			this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripLabel4 = new System.Windows.Forms.ToolStripLabel();
			this.tcmbStatus = new System.Windows.Forms.ToolStripComboBox();
			this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripLabel3 = new System.Windows.Forms.ToolStripLabel();
			this.tcmbOkres = new System.Windows.Forms.ToolStripComboBox();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.lOkres = new System.Windows.Forms.ToolStripLabel();
			this.myToolStrip3 = new System.Windows.Forms.ToolStrip();
			this.tbtnPAi = new System.Windows.Forms.ToolStripButton();
			this.toolStripLabel6 = new System.Windows.Forms.ToolStripLabel();
			this.tcmbKategoria = new System.Windows.Forms.ToolStripComboBox();
			this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
			this.myImageList2 = new System.Windows.Forms.ImageList(this.components);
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
			this.myToolStrip2.SuspendLayout();
			this.myToolStrip3.SuspendLayout();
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
			this.myMainMenu.Size = new System.Drawing.Size(984, 24);
			this.myMainMenu.TabIndex = 0;
			this.myMainMenu.Text = "menuStrip1";
			// 
			// mnZestawienie
			// 
			this.mnZestawienie.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
									this.mnWyslij,
									this.mnPrint,
									this.mnPDF,
									this.toolStripMenuItem4,
									this.mnPAi,
									this.mnZK,
									this.mnWZ,
									this.toolStripMenuItem1,
									this.mnParametry,
									this.toolStripMenuItem5,
									this.mnZakoncz});
			this.mnZestawienie.Name = "mnZestawienie";
			this.mnZestawienie.Size = new System.Drawing.Size(81, 20);
			this.mnZestawienie.Text = "&Zestawienie";
			// 
			// mnWyslij
			// 
			this.mnWyslij.Image = ((System.Drawing.Image)(resources.GetObject("mnWyslij.Image")));
			this.mnWyslij.Name = "mnWyslij";
			this.mnWyslij.Size = new System.Drawing.Size(204, 22);
			this.mnWyslij.Text = "&Wyślij";
			this.mnWyslij.Click += new System.EventHandler(this.MnWyslijClick);
			// 
			// mnPrint
			// 
			this.mnPrint.Image = ((System.Drawing.Image)(resources.GetObject("mnPrint.Image")));
			this.mnPrint.Name = "mnPrint";
			this.mnPrint.Size = new System.Drawing.Size(204, 22);
			this.mnPrint.Text = "&Drukuj";
			this.mnPrint.Click += new System.EventHandler(this.MnPrintClick);
			// 
			// mnPDF
			// 
			this.mnPDF.Image = ((System.Drawing.Image)(resources.GetObject("mnPDF.Image")));
			this.mnPDF.Name = "mnPDF";
			this.mnPDF.Size = new System.Drawing.Size(204, 22);
			this.mnPDF.Text = "&PDF";
			this.mnPDF.Click += new System.EventHandler(this.MnPDFClick);
			// 
			// toolStripMenuItem4
			// 
			this.toolStripMenuItem4.Name = "toolStripMenuItem4";
			this.toolStripMenuItem4.Size = new System.Drawing.Size(201, 6);
			// 
			// mnPAi
			// 
			this.mnPAi.Image = ((System.Drawing.Image)(resources.GetObject("mnPAi.Image")));
			this.mnPAi.Name = "mnPAi";
			this.mnPAi.Size = new System.Drawing.Size(204, 22);
			this.mnPAi.Text = "Paragony imienne";
			this.mnPAi.Click += new System.EventHandler(this.MnPAiClick);
			// 
			// mnZK
			// 
			this.mnZK.Image = ((System.Drawing.Image)(resources.GetObject("mnZK.Image")));
			this.mnZK.Name = "mnZK";
			this.mnZK.Size = new System.Drawing.Size(204, 22);
			this.mnZK.Text = "Zamówienia od klientów";
			this.mnZK.Click += new System.EventHandler(this.MnZKClick);
			// 
			// mnWZ
			// 
			this.mnWZ.Image = ((System.Drawing.Image)(resources.GetObject("mnWZ.Image")));
			this.mnWZ.Name = "mnWZ";
			this.mnWZ.Size = new System.Drawing.Size(204, 22);
			this.mnWZ.Text = "Wydania zewnętrzne";
			this.mnWZ.Click += new System.EventHandler(this.mnWZ_Click);
			// 
			// toolStripMenuItem1
			// 
			this.toolStripMenuItem1.Name = "toolStripMenuItem1";
			this.toolStripMenuItem1.Size = new System.Drawing.Size(201, 6);
			// 
			// mnParametry
			// 
			this.mnParametry.Name = "mnParametry";
			this.mnParametry.Size = new System.Drawing.Size(204, 22);
			this.mnParametry.Text = "Parametry";
			this.mnParametry.Click += new System.EventHandler(this.MnParametryClick);
			// 
			// toolStripMenuItem5
			// 
			this.toolStripMenuItem5.Name = "toolStripMenuItem5";
			this.toolStripMenuItem5.Size = new System.Drawing.Size(201, 6);
			// 
			// mnZakoncz
			// 
			this.mnZakoncz.Name = "mnZakoncz";
			this.mnZakoncz.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F4 | System.Windows.Forms.Keys.Alt)));
			this.mnZakoncz.Size = new System.Drawing.Size(204, 22);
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
			this.mnZaznaczWszystkie.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.A)));
			this.mnZaznaczWszystkie.Size = new System.Drawing.Size(212, 22);
			this.mnZaznaczWszystkie.Text = "&Zaznacz wszystkie";
			this.mnZaznaczWszystkie.Click += new System.EventHandler(this.MnZaznaczWszystkieClick);
			// 
			// mnOdznaczWszystkie
			// 
			this.mnOdznaczWszystkie.Name = "mnOdznaczWszystkie";
			this.mnOdznaczWszystkie.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Z)));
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
									this.mnSymbol,
									this.mnNazwa,
									this.mnAdres,
									this.mnDokumenty,
									this.mnIsEmail,
									this.mnIsNIP,
									this.mnWyslany});
			this.mnUporzadkuj.Name = "mnUporzadkuj";
			this.mnUporzadkuj.Size = new System.Drawing.Size(153, 22);
			this.mnUporzadkuj.Text = "&Uporządkuj wg";
			// 
			// mnId
			// 
			this.mnId.Checked = true;
			this.mnId.CheckState = System.Windows.Forms.CheckState.Checked;
			this.mnId.Name = "mnId";
			this.mnId.Size = new System.Drawing.Size(145, 22);
			this.mnId.Text = "&1 Id";
			this.mnId.Click += new System.EventHandler(this.SortList);
			// 
			// mnSymbol
			// 
			this.mnSymbol.Name = "mnSymbol";
			this.mnSymbol.Size = new System.Drawing.Size(145, 22);
			this.mnSymbol.Text = "&2 Symbol";
			this.mnSymbol.Click += new System.EventHandler(this.SortList);
			// 
			// mnNazwa
			// 
			this.mnNazwa.Name = "mnNazwa";
			this.mnNazwa.Size = new System.Drawing.Size(145, 22);
			this.mnNazwa.Text = "&3 Nazwa";
			this.mnNazwa.Click += new System.EventHandler(this.SortList);
			// 
			// mnAdres
			// 
			this.mnAdres.Name = "mnAdres";
			this.mnAdres.Size = new System.Drawing.Size(145, 22);
			this.mnAdres.Text = "&4 Adres";
			this.mnAdres.Click += new System.EventHandler(this.SortList);
			// 
			// mnDokumenty
			// 
			this.mnDokumenty.Name = "mnDokumenty";
			this.mnDokumenty.Size = new System.Drawing.Size(145, 22);
			this.mnDokumenty.Text = "&5 Dokumenty";
			this.mnDokumenty.Click += new System.EventHandler(this.SortList);
			// 
			// mnIsEmail
			// 
			this.mnIsEmail.Name = "mnIsEmail";
			this.mnIsEmail.Size = new System.Drawing.Size(145, 22);
			this.mnIsEmail.Text = "&6 Email";
			this.mnIsEmail.Click += new System.EventHandler(this.SortList);
			// 
			// mnIsNIP
			// 
			this.mnIsNIP.Name = "mnIsNIP";
			this.mnIsNIP.Size = new System.Drawing.Size(145, 22);
			this.mnIsNIP.Text = "&7 NIP";
			this.mnIsNIP.Click += new System.EventHandler(this.SortList);
			// 
			// mnWyslany
			// 
			this.mnWyslany.Name = "mnWyslany";
			this.mnWyslany.Size = new System.Drawing.Size(145, 22);
			this.mnWyslany.Text = "&8 Wysłany";
			this.mnWyslany.Click += new System.EventHandler(this.SortList);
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
			this.mnFilter.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.F)));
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
									this.tbtnWyslij,
									this.tbtnPrint,
									this.tbtnPDF,
									this.toolStripSeparator1,
									this.tbFilter,
									this.tbDeleteFilter});
			this.myToolStrip.Location = new System.Drawing.Point(0, 24);
			this.myToolStrip.Name = "myToolStrip";
			this.myToolStrip.Size = new System.Drawing.Size(984, 25);
			this.myToolStrip.TabIndex = 1;
			// 
			// tbtnWyslij
			// 
			this.tbtnWyslij.Image = ((System.Drawing.Image)(resources.GetObject("tbtnWyslij.Image")));
			this.tbtnWyslij.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tbtnWyslij.Name = "tbtnWyslij";
			this.tbtnWyslij.Size = new System.Drawing.Size(58, 22);
			this.tbtnWyslij.Text = "Wyślij";
			this.tbtnWyslij.ToolTipText = "Wyślij dokumenty do wybranych kontrahentów";
			this.tbtnWyslij.Click += new System.EventHandler(this.MnWyslijClick);
			// 
			// tbtnPrint
			// 
			this.tbtnPrint.Image = ((System.Drawing.Image)(resources.GetObject("tbtnPrint.Image")));
			this.tbtnPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tbtnPrint.Name = "tbtnPrint";
			this.tbtnPrint.Size = new System.Drawing.Size(62, 22);
			this.tbtnPrint.Text = "Drukuj";
			this.tbtnPrint.ToolTipText = "Drukuj dokumenty dla wybranych kontrahentów";
			this.tbtnPrint.Click += new System.EventHandler(this.MnPrintClick);
			// 
			// tbtnPDF
			// 
			this.tbtnPDF.Image = ((System.Drawing.Image)(resources.GetObject("tbtnPDF.Image")));
			this.tbtnPDF.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tbtnPDF.Name = "tbtnPDF";
			this.tbtnPDF.Size = new System.Drawing.Size(48, 22);
			this.tbtnPDF.Text = "PDF";
			this.tbtnPDF.ToolTipText = "Wydruk dokumentów do plików PDF";
			this.tbtnPDF.Click += new System.EventHandler(this.MnPDFClick);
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
			// lWait
			// 
			this.lWait.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lWait.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.lWait.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.lWait.Location = new System.Drawing.Point(384, 147);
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
			this.myResultGrid.DisableSearch = false;
			this.myResultGrid.Dock = System.Windows.Forms.DockStyle.Fill;
			this.myResultGrid.FlatMode = true;
			this.myResultGrid.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.myResultGrid.GridLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(231)))), ((int)(((byte)(234)))));
			this.myResultGrid.HeaderBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(190)))), ((int)(((byte)(194)))));
			this.myResultGrid.HeaderFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.myResultGrid.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.myResultGrid.Location = new System.Drawing.Point(0, 99);
			this.myResultGrid.Multiselect = false;
			this.myResultGrid.Name = "myResultGrid";
			this.myResultGrid.ReadOnly = true;
			this.myResultGrid.RowFilter = null;
			this.myResultGrid.RowHeadersVisible = false;
			this.myResultGrid.SelectedRowsId = ((System.Collections.Generic.List<int>)(resources.GetObject("myResultGrid.SelectedRowsId")));
			this.myResultGrid.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(178)))), ((int)(((byte)(180)))), ((int)(((byte)(191)))));
			this.myResultGrid.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.myResultGrid.Size = new System.Drawing.Size(984, 205);
			this.myResultGrid.SortByZeroColumn = false;
			this.myResultGrid.TabIndex = 2;
			this.myResultGrid.TableStyles.AddRange(new System.Windows.Forms.DataGridTableStyle[] {
									this.dataGridTableStyle1});
			this.myResultGrid.TabStop = false;
			this.myResultGrid.CurrentCellChanged += new System.EventHandler(this.MyResultGridCurrentCellChanged);
			this.myResultGrid.MouseClick += new System.Windows.Forms.MouseEventHandler(this.MyResultGridMouseClick);
			this.myResultGrid.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MyResultGridKeyDown);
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
			// myToolStrip2
			// 
			this.myToolStrip2.CanOverflow = false;
			this.myToolStrip2.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.myToolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
									this.toolStripLabel1,
									this.tcmbGrupa,
									this.lGrupa,
									this.toolStripSeparator2,
									this.toolStripLabel2,
									this.tcmbCecha,
									this.lCecha,
									this.toolStripSeparator5,
									this.tbtnNoEmail,
									this.tbtnEmail,
									this.toolStripSeparator9,
									this.tbtnNIP,
									this.toolStripSeparator10,
									this.tbtnNotSended,
									this.toolStripSeparator6,
									this.myProgressBar});
			this.myToolStrip2.Location = new System.Drawing.Point(0, 74);
			this.myToolStrip2.Name = "myToolStrip2";
			this.myToolStrip2.Size = new System.Drawing.Size(984, 25);
			this.myToolStrip2.TabIndex = 4;
			// 
			// toolStripLabel1
			// 
			this.toolStripLabel1.Name = "toolStripLabel1";
			this.toolStripLabel1.Size = new System.Drawing.Size(42, 22);
			this.toolStripLabel1.Text = "Grupa:";
			// 
			// tcmbGrupa
			// 
			this.tcmbGrupa.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.tcmbGrupa.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
			this.tcmbGrupa.Name = "tcmbGrupa";
			this.tcmbGrupa.Size = new System.Drawing.Size(150, 25);
			this.tcmbGrupa.SelectedIndexChanged += new System.EventHandler(this.TcmbGrupaSelectedIndexChanged);
			// 
			// lGrupa
			// 
			this.lGrupa.Name = "lGrupa";
			this.lGrupa.Size = new System.Drawing.Size(0, 22);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
			// 
			// toolStripLabel2
			// 
			this.toolStripLabel2.Name = "toolStripLabel2";
			this.toolStripLabel2.Size = new System.Drawing.Size(43, 22);
			this.toolStripLabel2.Text = "Cecha:";
			// 
			// tcmbCecha
			// 
			this.tcmbCecha.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.tcmbCecha.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
			this.tcmbCecha.Name = "tcmbCecha";
			this.tcmbCecha.Size = new System.Drawing.Size(180, 25);
			this.tcmbCecha.SelectedIndexChanged += new System.EventHandler(this.TcmbCechaSelectedIndexChanged);
			// 
			// lCecha
			// 
			this.lCecha.Name = "lCecha";
			this.lCecha.Size = new System.Drawing.Size(0, 22);
			// 
			// toolStripSeparator5
			// 
			this.toolStripSeparator5.Name = "toolStripSeparator5";
			this.toolStripSeparator5.Size = new System.Drawing.Size(6, 25);
			// 
			// tbtnNoEmail
			// 
			this.tbtnNoEmail.Image = ((System.Drawing.Image)(resources.GetObject("tbtnNoEmail.Image")));
			this.tbtnNoEmail.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tbtnNoEmail.Name = "tbtnNoEmail";
			this.tbtnNoEmail.Size = new System.Drawing.Size(77, 22);
			this.tbtnNoEmail.Text = "Bez email";
			this.tbtnNoEmail.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
			this.tbtnNoEmail.ToolTipText = "Kontrahenci nie posiadający adresu email";
			this.tbtnNoEmail.Click += new System.EventHandler(this.TbtnNoEmailClick);
			// 
			// tbtnEmail
			// 
			this.tbtnEmail.Image = ((System.Drawing.Image)(resources.GetObject("tbtnEmail.Image")));
			this.tbtnEmail.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tbtnEmail.Name = "tbtnEmail";
			this.tbtnEmail.Size = new System.Drawing.Size(56, 22);
			this.tbtnEmail.Text = "Email";
			this.tbtnEmail.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
			this.tbtnEmail.ToolTipText = "Kontrahenci posiadający adres email";
			this.tbtnEmail.Click += new System.EventHandler(this.TbtnEmailClick);
			// 
			// toolStripSeparator9
			// 
			this.toolStripSeparator9.Name = "toolStripSeparator9";
			this.toolStripSeparator9.Size = new System.Drawing.Size(6, 25);
			// 
			// tbtnNIP
			// 
			this.tbtnNIP.Image = ((System.Drawing.Image)(resources.GetObject("tbtnNIP.Image")));
			this.tbtnNIP.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tbtnNIP.Name = "tbtnNIP";
			this.tbtnNIP.Size = new System.Drawing.Size(46, 22);
			this.tbtnNIP.Text = "NIP";
			this.tbtnNIP.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
			this.tbtnNIP.ToolTipText = "Kontrahenci posiadający numer NIP";
			this.tbtnNIP.Click += new System.EventHandler(this.TbtnNIPClick);
			// 
			// toolStripSeparator10
			// 
			this.toolStripSeparator10.Name = "toolStripSeparator10";
			this.toolStripSeparator10.Size = new System.Drawing.Size(6, 25);
			// 
			// tbtnNotSended
			// 
			this.tbtnNotSended.Image = ((System.Drawing.Image)(resources.GetObject("tbtnNotSended.Image")));
			this.tbtnNotSended.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tbtnNotSended.Name = "tbtnNotSended";
			this.tbtnNotSended.Size = new System.Drawing.Size(87, 22);
			this.tbtnNotSended.Text = "Niewysłane";
			this.tbtnNotSended.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
			this.tbtnNotSended.ToolTipText = "Pozycje z niewysłaną wiadomością email";
			this.tbtnNotSended.Click += new System.EventHandler(this.TbtnNotSendedClick);
			// 
			// toolStripSeparator6
			// 
			this.toolStripSeparator6.Name = "toolStripSeparator6";
			this.toolStripSeparator6.Size = new System.Drawing.Size(6, 25);
			// 
			// myProgressBar
			// 
			this.myProgressBar.Name = "myProgressBar";
			this.myProgressBar.Size = new System.Drawing.Size(100, 22);
			this.myProgressBar.Step = 1;
			this.myProgressBar.Visible = false;
			// 
			// myImageList
			// 
			this.myImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("myImageList.ImageStream")));
			this.myImageList.TransparentColor = System.Drawing.Color.Transparent;
			this.myImageList.Images.SetKeyName(0, "empty.ico");
			this.myImageList.Images.SetKeyName(1, "");
			// 
			// myFolderBrowser
			// 
			this.myFolderBrowser.Description = "Wskaż katalog do eksportu dokumentów";
			// 
			// tbtnFS
			// 
			this.tbtnFS.Checked = true;
			this.tbtnFS.CheckState = System.Windows.Forms.CheckState.Checked;
			this.tbtnFS.Image = ((System.Drawing.Image)(resources.GetObject("tbtnFS.Image")));
			this.tbtnFS.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tbtnFS.Name = "tbtnFS";
			this.tbtnFS.Size = new System.Drawing.Size(39, 22);
			this.tbtnFS.Text = "FS";
			this.tbtnFS.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
			this.tbtnFS.ToolTipText = "Faktury sprzedaży";
			this.tbtnFS.Click += new System.EventHandler(this.TbnFSClick);
			// 
			// tbtnKFS
			// 
			this.tbtnKFS.Image = ((System.Drawing.Image)(resources.GetObject("tbtnKFS.Image")));
			this.tbtnKFS.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tbtnKFS.Name = "tbtnKFS";
			this.tbtnKFS.Size = new System.Drawing.Size(46, 22);
			this.tbtnKFS.Text = "KFS";
			this.tbtnKFS.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
			this.tbtnKFS.ToolTipText = "Korekty faktur sprzedaży";
			this.tbtnKFS.Click += new System.EventHandler(this.TbtnKFSClick);
			// 
			// toolStripSeparator8
			// 
			this.toolStripSeparator8.Name = "toolStripSeparator8";
			this.toolStripSeparator8.Size = new System.Drawing.Size(6, 25);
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
			// toolStripSeparator7
			// 
			this.toolStripSeparator7.Name = "toolStripSeparator7";
			this.toolStripSeparator7.Size = new System.Drawing.Size(6, 25);
			// 
			// toolStripLabel4
			// 
			this.toolStripLabel4.Name = "toolStripLabel4";
			this.toolStripLabel4.Size = new System.Drawing.Size(42, 22);
			this.toolStripLabel4.Text = "Status:";
			// 
			// tcmbStatus
			// 
			this.tcmbStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.tcmbStatus.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
			this.tcmbStatus.Name = "tcmbStatus";
			this.tcmbStatus.Size = new System.Drawing.Size(120, 25);
			this.tcmbStatus.ToolTipText = "Wybierz status dokumentu";
			this.tcmbStatus.SelectedIndexChanged += new System.EventHandler(this.TcmbSelectedIndexChanged);
			// 
			// toolStripSeparator4
			// 
			this.toolStripSeparator4.Name = "toolStripSeparator4";
			this.toolStripSeparator4.Size = new System.Drawing.Size(6, 25);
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
			// myToolStrip3
			// 
			this.myToolStrip3.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.myToolStrip3.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
									this.tbtnFS,
									this.tbtnKFS,
									this.tbtnPAi,
									this.toolStripSeparator8,
									this.toolStripLabel5,
									this.tcmbMagazyn,
									this.toolStripSeparator7,
									this.toolStripLabel4,
									this.tcmbStatus,
									this.toolStripSeparator4,
									this.toolStripLabel6,
									this.tcmbKategoria,
									this.toolStripSeparator11,
									this.toolStripLabel3,
									this.tcmbOkres,
									this.toolStripSeparator3,
									this.lOkres});
			this.myToolStrip3.Location = new System.Drawing.Point(0, 49);
			this.myToolStrip3.Name = "myToolStrip3";
			this.myToolStrip3.Size = new System.Drawing.Size(984, 25);
			this.myToolStrip3.TabIndex = 3;
			// 
			// tbtnPAi
			// 
			this.tbtnPAi.Image = ((System.Drawing.Image)(resources.GetObject("tbtnPAi.Image")));
			this.tbtnPAi.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tbtnPAi.Name = "tbtnPAi";
			this.tbtnPAi.Size = new System.Drawing.Size(44, 22);
			this.tbtnPAi.Text = "PAi";
			this.tbtnPAi.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
			this.tbtnPAi.ToolTipText = "Paragony imienne";
			this.tbtnPAi.Click += new System.EventHandler(this.TbtnPAi_Click);
			// 
			// toolStripLabel6
			// 
			this.toolStripLabel6.Name = "toolStripLabel6";
			this.toolStripLabel6.Size = new System.Drawing.Size(60, 22);
			this.toolStripLabel6.Text = "Kategoria:";
			// 
			// tcmbKategoria
			// 
			this.tcmbKategoria.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.tcmbKategoria.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
			this.tcmbKategoria.Name = "tcmbKategoria";
			this.tcmbKategoria.Size = new System.Drawing.Size(120, 25);
			this.tcmbKategoria.SelectedIndexChanged += new System.EventHandler(this.TcmbKategoriaSelectedIndexChanged);
			// 
			// toolStripSeparator11
			// 
			this.toolStripSeparator11.Name = "toolStripSeparator11";
			this.toolStripSeparator11.Size = new System.Drawing.Size(6, 25);
			// 
			// myImageList2
			// 
			this.myImageList2.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("myImageList2.ImageStream")));
			this.myImageList2.TransparentColor = System.Drawing.Color.Transparent;
			this.myImageList2.Images.SetKeyName(0, "empty.ico");
			this.myImageList2.Images.SetKeyName(1, "OK.ico");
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
			this.statusStrip1.Size = new System.Drawing.Size(984, 22);
			this.statusStrip1.TabIndex = 5;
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
			// frmWysylkaFV
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(984, 326);
			this.Controls.Add(this.lWait);
			this.Controls.Add(this.myResultGrid);
			this.Controls.Add(this.statusStrip1);
			this.Controls.Add(this.myToolStrip2);
			this.Controls.Add(this.myToolStrip3);
			this.Controls.Add(this.myToolStrip);
			this.Controls.Add(this.myMainMenu);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MainMenuStrip = this.myMainMenu;
			this.MinimumSize = new System.Drawing.Size(500, 360);
			this.Name = "frmWysylkaFV";
			this.Text = "Wysyłka/Wydruk FAVat lub PAi";
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmWysylkaFVFormClosed);
			this.Load += new System.EventHandler(this.FrmWysylkaFVLoad);
			this.ResizeEnd += new System.EventHandler(this.FrmWysylkaFVResizeEnd);
			this.myMainMenu.ResumeLayout(false);
			this.myMainMenu.PerformLayout();
			this.myToolStrip.ResumeLayout(false);
			this.myToolStrip.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.myResultGrid)).EndInit();
			this.myToolStrip2.ResumeLayout(false);
			this.myToolStrip2.PerformLayout();
			this.myToolStrip3.ResumeLayout(false);
			this.myToolStrip3.PerformLayout();
			this.statusStrip1.ResumeLayout(false);
			this.statusStrip1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		private System.Windows.Forms.ToolStripButton tbtnNoEmail;
		private System.Windows.Forms.FolderBrowserDialog myFolderBrowser;
		private System.Windows.Forms.ToolStripMenuItem mnPDF;
		private System.Windows.Forms.ToolStripButton tbtnPDF;
		private System.Windows.Forms.ToolStripButton tbtnNIP;
		private System.Windows.Forms.ToolStripButton tbtnEmail;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
		private System.Windows.Forms.ToolStripButton tbtnPrint;
		private System.Windows.Forms.ToolStripMenuItem mnPrint;
		private System.Windows.Forms.ToolStripMenuItem mnIsNIP;
		private System.Windows.Forms.ToolStripMenuItem mnIsEmail;
		private System.Windows.Forms.ToolStripLabel lOkres;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
		private System.Windows.Forms.ToolStripComboBox tcmbOkres;
		private System.Windows.Forms.ToolStripLabel toolStripLabel3;
		private System.Windows.Forms.ToolStripButton tbtnWyslij;
		private System.Windows.Forms.ToolStripMenuItem mnWyslij;
		private System.Windows.Forms.ToolStripMenuItem mnDokumenty;
		private System.Windows.Forms.ToolStripMenuItem mnSymbol;
		private System.Windows.Forms.ToolStripMenuItem mnAdres;
		private System.Windows.Forms.ToolStripLabel lCecha;
		private System.Windows.Forms.ToolStripComboBox tcmbCecha;
		private System.Windows.Forms.ToolStripLabel toolStripLabel2;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.ToolStripLabel lGrupa;
		private System.Windows.Forms.ToolStripComboBox tcmbGrupa;
		private System.Windows.Forms.ToolStripLabel toolStripLabel1;
		private System.Windows.Forms.ToolStrip myToolStrip2;
		private System.Windows.Forms.ToolStripMenuItem mnNazwa;
		private System.Windows.Forms.ToolStripMenuItem mnOdznaczWszystkie;
		private System.Windows.Forms.ToolStripMenuItem mnZaznaczWszystkie;
		private System.Windows.Forms.ToolStripMenuItem mnEdycja;
		private System.Windows.Forms.ToolStripButton tbDeleteFilter;
		private System.Windows.Forms.ToolStripButton tbFilter;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem3;
		private System.Windows.Forms.ToolStripMenuItem mnDeleteFilter;
		private System.Windows.Forms.ToolStripMenuItem mnFilter;
		private System.Windows.Forms.ToolStripProgressBar myProgressBar;
		private System.Windows.Forms.DataGridTableStyle dataGridTableStyle1;
		private Sirius.GridView myResultGrid;
		private System.Windows.Forms.Label lWait;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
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
		private System.Windows.Forms.ImageList myImageList;
		private System.Windows.Forms.ToolStrip myToolStrip;
		private System.Windows.Forms.MenuStrip myMainMenu;
		private System.Windows.Forms.ToolStripLabel toolStripLabel4;
		private System.Windows.Forms.ToolStripComboBox tcmbStatus;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
		private System.Windows.Forms.ToolStrip myToolStrip3;
		private System.Windows.Forms.ToolStripLabel toolStripLabel5;
		private System.Windows.Forms.ToolStripComboBox tcmbMagazyn;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem4;
		private System.Windows.Forms.ToolStripMenuItem mnPAi;
		private System.Windows.Forms.ToolStripMenuItem mnZK;
		private System.Windows.Forms.ToolStripButton tbtnFS;
		private System.Windows.Forms.ToolStripButton tbtnKFS;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
		private System.Windows.Forms.ImageList myImageList2;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator10;
		private System.Windows.Forms.ToolStripButton tbtnNotSended;
		private System.Windows.Forms.ToolStripMenuItem mnWyslany;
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
		private System.Windows.Forms.ToolStripLabel toolStripLabel6;
		private System.Windows.Forms.ToolStripComboBox tcmbKategoria;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator11;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem5;
		private System.Windows.Forms.ToolStripMenuItem mnParametry;
		private System.Windows.Forms.ToolStripButton tbtnPAi;
		private System.Windows.Forms.ToolStripMenuItem mnWZ;
	}
}
