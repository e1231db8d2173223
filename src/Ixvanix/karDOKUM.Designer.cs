using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Ixvanix
{
    public partial class karDOKUM : Form
    {
        /// <summary>
        /// Inicjalizacja graficznego interfejsu okna
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(karDOKUM));
            DataGridViewCellStyle pozLpStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle pozNazwaStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle pozIloscStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle pozJmStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle pozCenanetStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle pozCenabrStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle pozStVatStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle pozNettoStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle pozVatStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle pozBruttoStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle korLpStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle korNazwaStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle korIloscStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle korJmStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle korCenanetStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle korCenabrStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle korStVatStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle korNettoStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle korVatStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle korBruttoStyle = new DataGridViewCellStyle();
            mnuGorne = new System.Windows.Forms.MenuStrip();
            mnuBaza = new System.Windows.Forms.ToolStripMenuItem();
            mnuBazaOtworz = new System.Windows.Forms.ToolStripMenuItem();
            mnuBazaNowa = new System.Windows.Forms.ToolStripMenuItem();
            mnuBazaSep1 = new System.Windows.Forms.ToolStripSeparator();
            mnuBazaWlas = new System.Windows.Forms.ToolStripMenuItem();
            mnuBazaSep2 = new System.Windows.Forms.ToolStripSeparator();
            mnuBazaDrukuj = new System.Windows.Forms.ToolStripMenuItem();
            mnuBazaSep3 = new System.Windows.Forms.ToolStripSeparator();
            mnuBazaZamknij = new System.Windows.Forms.ToolStripMenuItem();
            mnuEdycja = new System.Windows.Forms.ToolStripMenuItem();
            undoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            redoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            cutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            copyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            pasteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            selectAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            mnuNarzedzia = new System.Windows.Forms.ToolStripMenuItem();
            mnuNarzParProg = new System.Windows.Forms.ToolStripMenuItem();
            mnuNarzParBaza = new System.Windows.Forms.ToolStripMenuItem();
            mnuNarzSep1 = new System.Windows.Forms.ToolStripSeparator();
            mnuNarzedziaAktualizacje = new System.Windows.Forms.ToolStripMenuItem();
            mnuPomoc = new System.Windows.Forms.ToolStripMenuItem();
            menuPomocSpis = new System.Windows.Forms.ToolStripMenuItem();
            menuPomocSep1 = new System.Windows.Forms.ToolStripSeparator();
            menuPomocPodrecznik = new System.Windows.Forms.ToolStripMenuItem();
            menuPomocSep2 = new System.Windows.Forms.ToolStripSeparator();
            menuPomocPytanie = new System.Windows.Forms.ToolStripMenuItem();
            menuPomocSep4 = new System.Windows.Forms.ToolStripSeparator();
            menuPomocLicencja = new System.Windows.Forms.ToolStripMenuItem();
            menuPomocProgram = new System.Windows.Forms.ToolStripMenuItem();
            toolMenu = new System.Windows.Forms.ToolStrip();
            labRejestr = new System.Windows.Forms.ToolStripLabel();
            cmbrejestr = new System.Windows.Forms.ToolStripComboBox();
            toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            labfiltr = new System.Windows.Forms.ToolStripLabel();
            cmbfiltr = new System.Windows.Forms.ToolStripComboBox();
            cmbznak = new System.Windows.Forms.ToolStripDropDownButton();
            zmbznakrowna = new System.Windows.Forms.ToolStripMenuItem();
            cmbznakpodobna = new System.Windows.Forms.ToolStripMenuItem();
            txtfiltr = new System.Windows.Forms.ToolStripTextBox();
            butfiltruj = new System.Windows.Forms.ToolStripButton();
            butKarZamknij = new System.Windows.Forms.ToolStripButton();
            butKarUsun = new System.Windows.Forms.ToolStripButton();
            butKarEdycja = new System.Windows.Forms.ToolStripButton();
            butKarPodglad = new System.Windows.Forms.ToolStripButton();
            butKarDrukuj = new System.Windows.Forms.ToolStripButton();
            butKarNowy = new System.Windows.Forms.ToolStripButton();
            splitKar = new System.Windows.Forms.SplitContainer();
            gridKar = new System.Windows.Forms.DataGridView();
            mnuKartoteka = new System.Windows.Forms.ContextMenuStrip(components);
            mnuKarFakturuj = new System.Windows.Forms.ToolStripMenuItem();
            mnuKarSepF = new System.Windows.Forms.ToolStripSeparator();
            mnuKarZaplacone = new System.Windows.Forms.ToolStripMenuItem();
            mnuKarSep0 = new System.Windows.Forms.ToolStripSeparator();
            mnuKarNowy = new System.Windows.Forms.ToolStripMenuItem();
            mnuKarPodglad = new System.Windows.Forms.ToolStripMenuItem();
            mnuKarEdycja = new System.Windows.Forms.ToolStripMenuItem();
            mnuKarUsun = new System.Windows.Forms.ToolStripMenuItem();
            mnuKarSep3 = new System.Windows.Forms.ToolStripSeparator();
            mnuKarDrukuj = new System.Windows.Forms.ToolStripMenuItem();
            mnuKarSep5 = new System.Windows.Forms.ToolStripSeparator();
            mnuKarKopiuj = new System.Windows.Forms.ToolStripMenuItem();
            mnuKarWklej = new System.Windows.Forms.ToolStripMenuItem();
            mnuKarSep1 = new System.Windows.Forms.ToolStripSeparator();
            mnuKarSuma = new System.Windows.Forms.ToolStripMenuItem();
            mnuKarSep2 = new System.Windows.Forms.ToolStripSeparator();
            mnuKarOdswierz = new System.Windows.Forms.ToolStripMenuItem();
            mnuKarSep4 = new System.Windows.Forms.ToolStripSeparator();
            mnuKarWyglad = new System.Windows.Forms.ToolStripMenuItem();
            splitDok = new System.Windows.Forms.SplitContainer();
            tblDok = new System.Windows.Forms.TabControl();
            tabDok = new System.Windows.Forms.TabPage();
            tblPozycje = new System.Windows.Forms.TabControl();
            tabPozycje = new System.Windows.Forms.TabPage();
            gridPozycje = new System.Windows.Forms.DataGridView();
            colPozLp = new System.Windows.Forms.DataGridViewTextBoxColumn();
            colPozNazwa = new System.Windows.Forms.DataGridViewTextBoxColumn();
            colPozIlosc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            colPozJm = new System.Windows.Forms.DataGridViewComboBoxColumn();
            colPozCenanet = new System.Windows.Forms.DataGridViewTextBoxColumn();
            colPozCenabr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            colPozStVAT = new System.Windows.Forms.DataGridViewComboBoxColumn();
            colPozNetto = new System.Windows.Forms.DataGridViewTextBoxColumn();
            colPozVAT = new System.Windows.Forms.DataGridViewTextBoxColumn();
            colPozBrutto = new System.Windows.Forms.DataGridViewTextBoxColumn();
            colPozUkryj = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            tabKorekta = new System.Windows.Forms.TabPage();
            gridKorekta = new System.Windows.Forms.DataGridView();
            colKorLp = new System.Windows.Forms.DataGridViewTextBoxColumn();
            colKorNazwa = new System.Windows.Forms.DataGridViewTextBoxColumn();
            colKorIlosc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            colKorJm = new System.Windows.Forms.DataGridViewTextBoxColumn();
            colKorCenanet = new System.Windows.Forms.DataGridViewTextBoxColumn();
            colKorCenabr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            colKorStVAT = new System.Windows.Forms.DataGridViewTextBoxColumn();
            colKorNetto = new System.Windows.Forms.DataGridViewTextBoxColumn();
            colKorVAT = new System.Windows.Forms.DataGridViewTextBoxColumn();
            colKorBrutto = new System.Windows.Forms.DataGridViewTextBoxColumn();
            colKorUkryj = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            tabUwagi = new System.Windows.Forms.TabPage();
            txtuwagi = new System.Windows.Forms.TextBox();
            tabNotatki = new System.Windows.Forms.TabPage();
            txtnotatki = new System.Windows.Forms.TextBox();
            labNotatki = new System.Windows.Forms.Label();
            panWystawil = new System.Windows.Forms.Panel();
            txtbrutto = new System.Windows.Forms.TextBox();
            labbrutto = new System.Windows.Forms.Label();
            txtvat = new System.Windows.Forms.TextBox();
            labvat = new System.Windows.Forms.Label();
            txtnetto = new System.Windows.Forms.TextBox();
            labnetto = new System.Windows.Forms.Label();
            txtwystawil = new System.Windows.Forms.TextBox();
            labuwagi = new System.Windows.Forms.Label();
            panPlanosc = new System.Windows.Forms.Panel();
            txtzaplacono = new System.Windows.Forms.TextBox();
            cmbplat_termin = new System.Windows.Forms.ComboBox();
            cmbplat_dni = new System.Windows.Forms.ComboBox();
            cmbplat_forma = new System.Windows.Forms.ComboBox();
            labplat_termin = new System.Windows.Forms.Label();
            labplat_dni = new System.Windows.Forms.Label();
            labplat_forma = new System.Windows.Forms.Label();
            cbzaplacono = new System.Windows.Forms.CheckBox();
            panPrzyciski = new System.Windows.Forms.Panel();
            butAnuluj = new System.Windows.Forms.Button();
            butZapisz = new System.Windows.Forms.Button();
            panKontrahent = new System.Windows.Forms.Panel();
            labpodstawa = new System.Windows.Forms.Label();
            txtkon_nazwa = new System.Windows.Forms.TextBox();
            cmbkor_numer = new System.Windows.Forms.ComboBox();
            labkor_numer = new System.Windows.Forms.Label();
            labkon_nazwa = new System.Windows.Forms.Label();
            labwydane = new System.Windows.Forms.Label();
            labkon_nip = new System.Windows.Forms.Label();
            txtwydane = new System.Windows.Forms.TextBox();
            txtkon_nip = new System.Windows.Forms.TextBox();
            txtpodstawa = new System.Windows.Forms.TextBox();
            labkon_kodpocz = new System.Windows.Forms.Label();
            labkon_adres = new System.Windows.Forms.Label();
            txtkon_kodpocz = new System.Windows.Forms.TextBox();
            labkon_miasto = new System.Windows.Forms.Label();
            txtkon_miasto = new System.Windows.Forms.TextBox();
            txtkon_adres = new System.Windows.Forms.TextBox();
            panDatasp = new System.Windows.Forms.Panel();
            labdatasp = new System.Windows.Forms.Label();
            labopissp = new System.Windows.Forms.Label();
            labrodzajsp = new System.Windows.Forms.Label();
            cmbrodzajsp = new System.Windows.Forms.ComboBox();
            txtdatasp = new System.Windows.Forms.TextBox();
            cmbopissp = new System.Windows.Forms.ComboBox();
            panDokument = new System.Windows.Forms.Panel();
            cbrodzajsp = new System.Windows.Forms.CheckBox();
            cbdatasp = new System.Windows.Forms.CheckBox();
            txtdata = new System.Windows.Forms.DateTimePicker();
            labdata = new System.Windows.Forms.Label();
            txtnumer = new System.Windows.Forms.TextBox();
            labnumer = new System.Windows.Forms.Label();
            cmbdokument = new System.Windows.Forms.ComboBox();
            labdokument = new System.Windows.Forms.Label();
            tblSlo = new System.Windows.Forms.TabControl();
            tabKon = new System.Windows.Forms.TabPage();
            gridKon = new System.Windows.Forms.DataGridView();
            mnuSlownik = new System.Windows.Forms.ContextMenuStrip(components);
            mnuSloUkryj = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItem9 = new System.Windows.Forms.ToolStripSeparator();
            mnuSloFiltrowane = new System.Windows.Forms.ToolStripMenuItem();
            mnuSloWszystkie = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItem10 = new System.Windows.Forms.ToolStripSeparator();
            mnuSloOdswiez = new System.Windows.Forms.ToolStripMenuItem();
            toolKon = new System.Windows.Forms.ToolStrip();
            toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            cmbfiltrkon = new System.Windows.Forms.ToolStripComboBox();
            toolStripDropDownButton1 = new System.Windows.Forms.ToolStripDropDownButton();
            toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            txtfiltrkon = new System.Windows.Forms.ToolStripTextBox();
            butfiltrkon = new System.Windows.Forms.ToolStripButton();
            tabPro = new System.Windows.Forms.TabPage();
            gridPro = new System.Windows.Forms.DataGridView();
            tooPro = new System.Windows.Forms.ToolStrip();
            toolStripLabel2 = new System.Windows.Forms.ToolStripLabel();
            cmbfiltrpro = new System.Windows.Forms.ToolStripComboBox();
            toolStripDropDownButton2 = new System.Windows.Forms.ToolStripDropDownButton();
            toolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
            txtfiltrpro = new System.Windows.Forms.ToolStripTextBox();
            butfiltrpro = new System.Windows.Forms.ToolStripButton();
            tabPlat = new System.Windows.Forms.TabPage();
            gridPla = new System.Windows.Forms.DataGridView();
            toolPlat = new System.Windows.Forms.ToolStrip();
            toolStripLabel3 = new System.Windows.Forms.ToolStripLabel();
            cmbfiltrpla = new System.Windows.Forms.ToolStripComboBox();
            toolStripDropDownButton3 = new System.Windows.Forms.ToolStripDropDownButton();
            toolStripMenuItem6 = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItem7 = new System.Windows.Forms.ToolStripMenuItem();
            txtfiltrpla = new System.Windows.Forms.ToolStripTextBox();
            butfiltrpla = new System.Windows.Forms.ToolStripButton();
            statMenu = new System.Windows.Forms.StatusStrip();
            statText = new System.Windows.Forms.ToolStripStatusLabel();
            menuPozycje = new System.Windows.Forms.ContextMenuStrip(components);
            mnuPozWstaw = new System.Windows.Forms.ToolStripMenuItem();
            mnuPozUsun = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItem8 = new System.Windows.Forms.ToolStripSeparator();
            mnuPozWyzej = new System.Windows.Forms.ToolStripMenuItem();
            mnuPozNizej = new System.Windows.Forms.ToolStripMenuItem();
            mnuGorne.SuspendLayout();
            toolMenu.SuspendLayout();
            splitKar.Panel1.SuspendLayout();
            splitKar.Panel2.SuspendLayout();
            splitKar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(gridKar)).BeginInit();
            mnuKartoteka.SuspendLayout();
            splitDok.Panel1.SuspendLayout();
            splitDok.Panel2.SuspendLayout();
            splitDok.SuspendLayout();
            tblDok.SuspendLayout();
            tabDok.SuspendLayout();
            tblPozycje.SuspendLayout();
            tabPozycje.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(gridPozycje)).BeginInit();
            tabKorekta.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(gridKorekta)).BeginInit();
            tabUwagi.SuspendLayout();
            tabNotatki.SuspendLayout();
            panWystawil.SuspendLayout();
            panPlanosc.SuspendLayout();
            panPrzyciski.SuspendLayout();
            panKontrahent.SuspendLayout();
            panDatasp.SuspendLayout();
            panDokument.SuspendLayout();
            tblSlo.SuspendLayout();
            tabKon.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(gridKon)).BeginInit();
            mnuSlownik.SuspendLayout();
            toolKon.SuspendLayout();
            tabPro.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(gridPro)).BeginInit();
            tooPro.SuspendLayout();
            tabPlat.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(gridPla)).BeginInit();
            toolPlat.SuspendLayout();
            statMenu.SuspendLayout();
            menuPozycje.SuspendLayout();
            SuspendLayout();
            // 
            // mnuGorne
            // 
            mnuGorne.Items.AddRange(new ToolStripItem[] { mnuBaza, mnuEdycja, mnuNarzedzia, mnuPomoc });
            mnuGorne.Location = new System.Drawing.Point(0, 0);
            mnuGorne.Name = "mnuGorne";
            mnuGorne.Size = new System.Drawing.Size(1114, 24);
            mnuGorne.TabIndex = 7;
            mnuGorne.Text = "mnuMdi";
            // 
            // mnuBaza
            // 
            mnuBaza.DropDownItems.AddRange(new ToolStripItem[] { mnuBazaOtworz, mnuBazaNowa, mnuBazaSep1, mnuBazaWlas, mnuBazaSep2, mnuBazaDrukuj, mnuBazaSep3, mnuBazaZamknij });
            mnuBaza.Name = "mnuBaza";
            mnuBaza.Size = new System.Drawing.Size(47, 20);
            mnuBaza.Text = "Baza";
            // 
            // mnuBazaOtworz
            // 
            mnuBazaOtworz.Image = Properties.Resources.bazaopen;
            mnuBazaOtworz.Name = "mnuBazaOtworz";
            mnuBazaOtworz.Size = new System.Drawing.Size(176, 22);
            mnuBazaOtworz.Text = "Otwórz...";
            mnuBazaOtworz.Click += new EventHandler(mnuBazaOtworz_Click);
            // 
            // mnuBazaNowa
            // 
            mnuBazaNowa.Image = Properties.Resources.bazanowa;
            mnuBazaNowa.Name = "mnuBazaNowa";
            mnuBazaNowa.Size = new System.Drawing.Size(176, 22);
            mnuBazaNowa.Text = "Utwórz nową...";
            mnuBazaNowa.Click += new EventHandler(mnuBazaNowa_Click);
            // 
            // mnuBazaSep1
            // 
            mnuBazaSep1.Name = "mnuBazaSep1";
            mnuBazaSep1.Size = new System.Drawing.Size(173, 6);
            // 
            // mnuBazaWlas
            // 
            mnuBazaWlas.Image = Properties.Resources.baza;
            mnuBazaWlas.Name = "mnuBazaWlas";
            mnuBazaWlas.Size = new System.Drawing.Size(176, 22);
            mnuBazaWlas.Text = "Właściwości";
            mnuBazaWlas.Click += new EventHandler(mnuBazaWlas_Click);
            // 
            // mnuBazaSep2
            // 
            mnuBazaSep2.Name = "mnuBazaSep2";
            mnuBazaSep2.Size = new System.Drawing.Size(173, 6);
            // 
            // mnuBazaDrukuj
            // 
            mnuBazaDrukuj.Image = Properties.Resources.drukuj;
            mnuBazaDrukuj.Name = "mnuBazaDrukuj";
            mnuBazaDrukuj.Size = new System.Drawing.Size(176, 22);
            mnuBazaDrukuj.Text = "Drukuj";
            mnuBazaDrukuj.Click += new EventHandler(mnuBazaDrukuj_Click);
            // 
            // mnuBazaSep3
            // 
            mnuBazaSep3.Name = "mnuBazaSep3";
            mnuBazaSep3.Size = new System.Drawing.Size(173, 6);
            // 
            // mnuBazaZamknij
            // 
            mnuBazaZamknij.Image = Properties.Resources.zamknij;
            mnuBazaZamknij.Name = "mnuBazaZamknij";
            mnuBazaZamknij.Size = new System.Drawing.Size(176, 22);
            mnuBazaZamknij.Text = "Zamknij";
            // 
            // mnuEdycja
            // 
            mnuEdycja.DropDownItems.AddRange(new ToolStripItem[] { undoToolStripMenuItem, redoToolStripMenuItem, toolStripSeparator6, cutToolStripMenuItem, copyToolStripMenuItem, pasteToolStripMenuItem, toolStripSeparator7, selectAllToolStripMenuItem });
            mnuEdycja.Name = "mnuEdycja";
            mnuEdycja.Size = new System.Drawing.Size(57, 20);
            mnuEdycja.Text = "&Edycja";
            // 
            // undoToolStripMenuItem
            // 
            undoToolStripMenuItem.Image = Properties.Resources.cofnij;
            undoToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Black;
            undoToolStripMenuItem.Name = "undoToolStripMenuItem";
            undoToolStripMenuItem.Size = new System.Drawing.Size(190, 22);
            undoToolStripMenuItem.Text = "&Cofnij";
            // 
            // redoToolStripMenuItem
            // 
            redoToolStripMenuItem.Image = Properties.Resources.przywroc;
            redoToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Black;
            redoToolStripMenuItem.Name = "redoToolStripMenuItem";
            redoToolStripMenuItem.Size = new System.Drawing.Size(190, 22);
            redoToolStripMenuItem.Text = "&Przywróć";
            // 
            // toolStripSeparator6
            // 
            toolStripSeparator6.Name = "toolStripSeparator6";
            toolStripSeparator6.Size = new System.Drawing.Size(187, 6);
            // 
            // cutToolStripMenuItem
            // 
            cutToolStripMenuItem.Image = Properties.Resources.wytnij;
            cutToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Black;
            cutToolStripMenuItem.Name = "cutToolStripMenuItem";
            cutToolStripMenuItem.Size = new System.Drawing.Size(190, 22);
            cutToolStripMenuItem.Text = "Wytnij";
            // 
            // copyToolStripMenuItem
            // 
            copyToolStripMenuItem.Image = Properties.Resources.kopiuj;
            copyToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Black;
            copyToolStripMenuItem.Name = "copyToolStripMenuItem";
            copyToolStripMenuItem.Size = new System.Drawing.Size(190, 22);
            copyToolStripMenuItem.Text = "&Kopiuj";
            // 
            // pasteToolStripMenuItem
            // 
            pasteToolStripMenuItem.Image = Properties.Resources.wklej;
            pasteToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Black;
            pasteToolStripMenuItem.Name = "pasteToolStripMenuItem";
            pasteToolStripMenuItem.Size = new System.Drawing.Size(190, 22);
            pasteToolStripMenuItem.Text = "&Wklej";
            // 
            // toolStripSeparator7
            // 
            toolStripSeparator7.Name = "toolStripSeparator7";
            toolStripSeparator7.Size = new System.Drawing.Size(187, 6);
            // 
            // selectAllToolStripMenuItem
            // 
            selectAllToolStripMenuItem.Image = Properties.Resources.zaznacz;
            selectAllToolStripMenuItem.Name = "selectAllToolStripMenuItem";
            selectAllToolStripMenuItem.Size = new System.Drawing.Size(190, 22);
            selectAllToolStripMenuItem.Text = "Zaznacz wszystko";
            // 
            // mnuNarzedzia
            // 
            mnuNarzedzia.DropDownItems.AddRange(new ToolStripItem[] { mnuNarzParProg, mnuNarzParBaza, mnuNarzSep1, mnuNarzedziaAktualizacje });
            mnuNarzedzia.Name = "mnuNarzedzia";
            mnuNarzedzia.Size = new System.Drawing.Size(76, 20);
            mnuNarzedzia.Text = "&Narzędzia";
            // 
            // mnuNarzParProg
            // 
            mnuNarzParProg.Image = Properties.Resources.parametry;
            mnuNarzParProg.Name = "mnuNarzParProg";
            mnuNarzParProg.Size = new System.Drawing.Size(225, 22);
            mnuNarzParProg.Text = "Parametry programu...";
            mnuNarzParProg.Click += new EventHandler(mnuNarzedziaParProg_Click);
            // 
            // mnuNarzParBaza
            // 
            mnuNarzParBaza.Image = Properties.Resources.parbazy;
            mnuNarzParBaza.Name = "mnuNarzParBaza";
            mnuNarzParBaza.Size = new System.Drawing.Size(225, 22);
            mnuNarzParBaza.Text = "Parametry dokumentów";
            mnuNarzParBaza.Click += new EventHandler(mnuBazaParametry_Click);
            // 
            // mnuNarzSep1
            // 
            mnuNarzSep1.Name = "mnuNarzSep1";
            mnuNarzSep1.Size = new System.Drawing.Size(222, 6);
            // 
            // mnuNarzedziaAktualizacje
            // 
            mnuNarzedziaAktualizacje.Image = Properties.Resources.aktualizuj;
            mnuNarzedziaAktualizacje.Name = "mnuNarzedziaAktualizacje";
            mnuNarzedziaAktualizacje.Size = new System.Drawing.Size(225, 22);
            mnuNarzedziaAktualizacje.Text = "Aktualizuj program...";
            mnuNarzedziaAktualizacje.Click += new EventHandler(mnuNarzedziaAktualizacje_Click);
            // 
            // mnuPomoc
            // 
            mnuPomoc.DropDownItems.AddRange(new ToolStripItem[] { menuPomocSpis, menuPomocSep1, menuPomocPodrecznik, menuPomocSep2, menuPomocPytanie, menuPomocSep4, menuPomocLicencja, menuPomocProgram });
            mnuPomoc.Name = "mnuPomoc";
            mnuPomoc.Size = new System.Drawing.Size(58, 20);
            mnuPomoc.Text = "&Pomoc";
            // 
            // menuPomocSpis
            // 
            menuPomocSpis.Image = Properties.Resources.pomoc;
            menuPomocSpis.Name = "menuPomocSpis";
            menuPomocSpis.Size = new System.Drawing.Size(279, 22);
            menuPomocSpis.Text = "&Spis treści, indeks, szukaj...";
            menuPomocSpis.Click += new EventHandler(menuPomocSpis_Click);
            // 
            // menuPomocSep1
            // 
            menuPomocSep1.Name = "menuPomocSep1";
            menuPomocSep1.Size = new System.Drawing.Size(276, 6);
            // 
            // menuPomocPodrecznik
            // 
            menuPomocPodrecznik.Image = Properties.Resources.pdf;
            menuPomocPodrecznik.Name = "menuPomocPodrecznik";
            menuPomocPodrecznik.Size = new System.Drawing.Size(279, 22);
            menuPomocPodrecznik.Text = "Podręcznik użytkownika (pdf)";
            menuPomocPodrecznik.Click += new EventHandler(menuPomocPodrecznik_Click);
            // 
            // menuPomocSep2
            // 
            menuPomocSep2.Name = "menuPomocSep2";
            menuPomocSep2.Size = new System.Drawing.Size(276, 6);
            // 
            // menuPomocPytanie
            // 
            menuPomocPytanie.Image = Properties.Resources.pytanie;
            menuPomocPytanie.Name = "menuPomocPytanie";
            menuPomocPytanie.Size = new System.Drawing.Size(279, 22);
            menuPomocPytanie.Text = "Mam pytanie, problem... (E-mail)";
            menuPomocPytanie.Click += new EventHandler(menuPomocPytanie_Click);
            // 
            // menuPomocSep4
            // 
            menuPomocSep4.Name = "menuPomocSep4";
            menuPomocSep4.Size = new System.Drawing.Size(276, 6);
            // 
            // menuPomocLicencja
            // 
            menuPomocLicencja.Image = Properties.Resources.wszystkie;
            menuPomocLicencja.Name = "menuPomocLicencja";
            menuPomocLicencja.Size = new System.Drawing.Size(279, 22);
            menuPomocLicencja.Text = "Aktywacja licencji";
            menuPomocLicencja.Click += new EventHandler(menuPomocLicencja_Click);
            // 
            // menuPomocProgram
            // 
            menuPomocProgram.Image = Properties.Resources.oprogramie;
            menuPomocProgram.Name = "menuPomocProgram";
            menuPomocProgram.Size = new System.Drawing.Size(279, 22);
            menuPomocProgram.Text = "&O programie...";
            menuPomocProgram.Click += new EventHandler(menuPomocProgram_Click);
            // 
            // toolMenu
            // 
            toolMenu.Items.AddRange(new ToolStripItem[] { labRejestr, cmbrejestr, toolStripSeparator1, labfiltr, cmbfiltr, cmbznak, txtfiltr, butfiltruj, butKarZamknij, butKarUsun, butKarEdycja, butKarPodglad, butKarDrukuj, butKarNowy });
            toolMenu.Location = new System.Drawing.Point(0, 24);
            toolMenu.Name = "toolMenu";
            toolMenu.Padding = new System.Windows.Forms.Padding(0, 3, 1, 4);
            toolMenu.RenderMode = ToolStripRenderMode.Professional;
            toolMenu.ShowItemToolTips = false;
            toolMenu.Size = new System.Drawing.Size(1114, 31);
            toolMenu.TabIndex = 71;
            toolMenu.Text = "toolFiltr";
            // 
            // labRejestr
            // 
            labRejestr.Name = "labRejestr";
            labRejestr.Size = new System.Drawing.Size(54, 21);
            labRejestr.Text = "Rejestr:";
            // 
            // cmbrejestr
            // 
            cmbrejestr.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbrejestr.Name = "cmbrejestr";
            cmbrejestr.Size = new System.Drawing.Size(90, 24);
            cmbrejestr.SelectedIndexChanged += new EventHandler(cmbrejestr_SelectedIndexChanged);
            // 
            // toolStripSeparator1
            // 
            toolStripSeparator1.Name = "toolStripSeparator1";
            toolStripSeparator1.Size = new System.Drawing.Size(6, 24);
            // 
            // labfiltr
            // 
            labfiltr.Name = "labfiltr";
            labfiltr.Size = new System.Drawing.Size(35, 21);
            labfiltr.Text = "Filtr:";
            // 
            // cmbfiltr
            // 
            cmbfiltr.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbfiltr.MaxDropDownItems = 24;
            cmbfiltr.Name = "cmbfiltr";
            cmbfiltr.Size = new System.Drawing.Size(130, 24);
            cmbfiltr.SelectedIndexChanged += new EventHandler(cmbfiltr_SelectedIndexChanged);
            // 
            // cmbznak
            // 
            cmbznak.DisplayStyle = ToolStripItemDisplayStyle.Text;
            cmbznak.DropDownItems.AddRange(new ToolStripItem[] { zmbznakrowna, cmbznakpodobna });
            cmbznak.Image = ((System.Drawing.Image)(resources.GetObject("cmbznak.Image")));
            cmbznak.ImageTransparentColor = System.Drawing.Color.Magenta;
            cmbznak.Name = "cmbznak";
            cmbznak.ShowDropDownArrow = false;
            cmbznak.Size = new System.Drawing.Size(21, 21);
            cmbznak.Text = "~";
            cmbznak.ToolTipText = "Rodzaj porównania";
            // 
            // zmbznakrowna
            // 
            zmbznakrowna.Name = "zmbznakrowna";
            zmbznakrowna.Size = new System.Drawing.Size(204, 22);
            zmbznakrowna.Text = "=  - równa od lewej";
            // 
            // cmbznakpodobna
            // 
            cmbznakpodobna.Name = "cmbznakpodobna";
            cmbznakpodobna.Size = new System.Drawing.Size(204, 22);
            cmbznakpodobna.Text = "~ - zawiera wyraz";
            // 
            // txtfiltr
            // 
            txtfiltr.MaxLength = 50;
            txtfiltr.Name = "txtfiltr";
            txtfiltr.Size = new System.Drawing.Size(120, 24);
            txtfiltr.KeyDown += new KeyEventHandler(txtfiltr_KeyDown);
            // 
            // butfiltruj
            // 
            butfiltruj.DisplayStyle = ToolStripItemDisplayStyle.Text;
            butfiltruj.ImageTransparentColor = System.Drawing.Color.Magenta;
            butfiltruj.Name = "butfiltruj";
            butfiltruj.Size = new System.Drawing.Size(60, 21);
            butfiltruj.Text = "Zastosuj";
            butfiltruj.Click += new EventHandler(butfiltruj_Click);
            // 
            // butKarZamknij
            // 
            butKarZamknij.Alignment = ToolStripItemAlignment.Right;
            butKarZamknij.Image = Properties.Resources.zamknij;
            butKarZamknij.ImageTransparentColor = System.Drawing.Color.Magenta;
            butKarZamknij.Name = "butKarZamknij";
            butKarZamknij.Size = new System.Drawing.Size(73, 21);
            butKarZamknij.Text = "Zamknij";
            butKarZamknij.TextImageRelation = TextImageRelation.TextBeforeImage;
            butKarZamknij.Click += new EventHandler(butKarZamknij_Click);
            // 
            // butKarUsun
            // 
            butKarUsun.Alignment = ToolStripItemAlignment.Right;
            butKarUsun.Image = Properties.Resources.usun;
            butKarUsun.ImageTransparentColor = System.Drawing.Color.Magenta;
            butKarUsun.Name = "butKarUsun";
            butKarUsun.Size = new System.Drawing.Size(56, 21);
            butKarUsun.Text = "Usuń";
            butKarUsun.Click += new EventHandler(butKarUsun_Click);
            // 
            // butKarEdycja
            // 
            butKarEdycja.Alignment = ToolStripItemAlignment.Right;
            butKarEdycja.Image = Properties.Resources.edycja;
            butKarEdycja.ImageTransparentColor = System.Drawing.Color.Magenta;
            butKarEdycja.Name = "butKarEdycja";
            butKarEdycja.Size = new System.Drawing.Size(65, 21);
            butKarEdycja.Text = "Edycja";
            butKarEdycja.Click += new EventHandler(butKarEdycja_Click);
            // 
            // butKarPodglad
            // 
            butKarPodglad.Alignment = ToolStripItemAlignment.Right;
            butKarPodglad.Image = Properties.Resources.podglad;
            butKarPodglad.ImageTransparentColor = System.Drawing.Color.Magenta;
            butKarPodglad.Name = "butKarPodglad";
            butKarPodglad.Size = new System.Drawing.Size(73, 21);
            butKarPodglad.Text = "Podgląd";
            butKarPodglad.Click += new EventHandler(butKarPodglad_Click);
            // 
            // butKarDrukuj
            // 
            butKarDrukuj.Alignment = ToolStripItemAlignment.Right;
            butKarDrukuj.Image = Properties.Resources.drukuj;
            butKarDrukuj.ImageTransparentColor = System.Drawing.Color.Magenta;
            butKarDrukuj.Name = "butKarDrukuj";
            butKarDrukuj.Size = new System.Drawing.Size(65, 21);
            butKarDrukuj.Text = "Drukuj";
            butKarDrukuj.Click += new EventHandler(butKarDrukuj_Click);
            // 
            // butKarNowy
            // 
            butKarNowy.Alignment = ToolStripItemAlignment.Right;
            butKarNowy.Image = Properties.Resources.dodaj;
            butKarNowy.ImageTransparentColor = System.Drawing.Color.Magenta;
            butKarNowy.Name = "butKarNowy";
            butKarNowy.Size = new System.Drawing.Size(119, 21);
            butKarNowy.Text = "Nowy dokument";
            butKarNowy.Click += new EventHandler(butKarNowy_Click);
            // 
            // splitKar
            // 
            splitKar.Dock = DockStyle.Fill;
            splitKar.Location = new System.Drawing.Point(0, 55);
            splitKar.Name = "splitKar";
            // 
            // splitKar.Panel1
            // 
            splitKar.Panel1.Controls.Add(gridKar);
            // 
            // splitKar.Panel2
            // 
            splitKar.Panel2.Controls.Add(splitDok);
            splitKar.Size = new System.Drawing.Size(1114, 502);
            splitKar.SplitterDistance = 172;
            splitKar.SplitterWidth = 6;
            splitKar.TabIndex = 72;
            splitKar.SplitterMoved += new SplitterEventHandler(splitKar_SplitterMoved);
            // 
            // gridKar
            // 
            gridKar.AllowUserToAddRows = false;
            gridKar.AllowUserToDeleteRows = false;
            gridKar.AllowUserToOrderColumns = true;
            gridKar.BackgroundColor = System.Drawing.SystemColors.Window;
            gridKar.BorderStyle = BorderStyle.None;
            gridKar.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            gridKar.ContextMenuStrip = mnuKartoteka;
            gridKar.Dock = DockStyle.Fill;
            gridKar.Location = new System.Drawing.Point(0, 0);
            gridKar.Name = "gridKar";
            gridKar.ReadOnly = true;
            gridKar.RowHeadersWidth = 25;
            gridKar.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            gridKar.Size = new System.Drawing.Size(172, 502);
            gridKar.TabIndex = 101;
            gridKar.VirtualMode = true;
            gridKar.RowEnter += new DataGridViewCellEventHandler(gridKar_RowEnter);
            gridKar.CellDoubleClick += new DataGridViewCellEventHandler(gridKar_CellDoubleClick);
            gridKar.ColumnHeaderMouseClick += new DataGridViewCellMouseEventHandler(gridKar_ColumnHeaderMouseClick);
            gridKar.CellMouseDown += new DataGridViewCellMouseEventHandler(gridKar_CellMouseDown);
            // 
            // mnuKartoteka
            // 
            mnuKartoteka.Items.AddRange(new ToolStripItem[] { mnuKarFakturuj, mnuKarSepF, mnuKarZaplacone, mnuKarSep0, mnuKarNowy, mnuKarPodglad, mnuKarEdycja, mnuKarUsun, mnuKarSep3, mnuKarDrukuj, mnuKarSep5, mnuKarKopiuj, mnuKarWklej, mnuKarSep1, mnuKarSuma, mnuKarSep2, mnuKarOdswierz, mnuKarSep4, mnuKarWyglad });
            mnuKartoteka.Name = "ContextMenuSEKOR";
            mnuKartoteka.Size = new System.Drawing.Size(241, 310);
            mnuKartoteka.Opening += new System.ComponentModel.CancelEventHandler(mnuKartoteka_Opening);
            // 
            // mnuKarFakturuj
            // 
            mnuKarFakturuj.Image = Properties.Resources.dalej;
            mnuKarFakturuj.Name = "mnuKarFakturuj";
            mnuKarFakturuj.Size = new System.Drawing.Size(240, 22);
            mnuKarFakturuj.Text = "Fakturuj";
            mnuKarFakturuj.Click += new EventHandler(mnuKarFakturuj_Click);
            // 
            // mnuKarSepF
            // 
            mnuKarSepF.Name = "mnuKarSepF";
            mnuKarSepF.Size = new System.Drawing.Size(237, 6);
            // 
            // mnuKarZaplacone
            // 
            mnuKarZaplacone.Image = Properties.Resources.zatwierdz;
            mnuKarZaplacone.Name = "mnuKarZaplacone";
            mnuKarZaplacone.Size = new System.Drawing.Size(240, 22);
            mnuKarZaplacone.Text = "Ustaw jako Zapłacone";
            mnuKarZaplacone.Click += new EventHandler(mnuKarZaplacone_Click);
            // 
            // mnuKarSep0
            // 
            mnuKarSep0.Name = "mnuKarSep0";
            mnuKarSep0.Size = new System.Drawing.Size(237, 6);
            // 
            // mnuKarNowy
            // 
            mnuKarNowy.Image = Properties.Resources.dodaj;
            mnuKarNowy.Name = "mnuKarNowy";
            mnuKarNowy.Size = new System.Drawing.Size(240, 22);
            mnuKarNowy.Text = "Nowy dokument";
            mnuKarNowy.Click += new EventHandler(mnuKarNowy_Click);
            // 
            // mnuKarPodglad
            // 
            mnuKarPodglad.Image = Properties.Resources.podglad;
            mnuKarPodglad.Name = "mnuKarPodglad";
            mnuKarPodglad.Size = new System.Drawing.Size(240, 22);
            mnuKarPodglad.Text = "Podgląd";
            mnuKarPodglad.Click += new EventHandler(mnuKarPodglad_Click);
            // 
            // mnuKarEdycja
            // 
            mnuKarEdycja.Image = Properties.Resources.edycja;
            mnuKarEdycja.Name = "mnuKarEdycja";
            mnuKarEdycja.Size = new System.Drawing.Size(240, 22);
            mnuKarEdycja.Text = "Edycja";
            mnuKarEdycja.Click += new EventHandler(mnuKarEdycja_Click);
            // 
            // mnuKarUsun
            // 
            mnuKarUsun.Image = Properties.Resources.usun;
            mnuKarUsun.Name = "mnuKarUsun";
            mnuKarUsun.Size = new System.Drawing.Size(240, 22);
            mnuKarUsun.Text = "Usuń";
            mnuKarUsun.Click += new EventHandler(mnuKarUsun_Click);
            // 
            // mnuKarSep3
            // 
            mnuKarSep3.Name = "mnuKarSep3";
            mnuKarSep3.Size = new System.Drawing.Size(237, 6);
            // 
            // mnuKarDrukuj
            // 
            mnuKarDrukuj.Image = Properties.Resources.drukuj;
            mnuKarDrukuj.Name = "mnuKarDrukuj";
            mnuKarDrukuj.Size = new System.Drawing.Size(240, 22);
            mnuKarDrukuj.Text = "Drukuj, wyślij...";
            mnuKarDrukuj.Click += new EventHandler(mnuKarDrukuj_Click);
            // 
            // mnuKarSep5
            // 
            mnuKarSep5.Name = "mnuKarSep5";
            mnuKarSep5.Size = new System.Drawing.Size(237, 6);
            // 
            // mnuKarKopiuj
            // 
            mnuKarKopiuj.Image = Properties.Resources.kopiuj;
            mnuKarKopiuj.Name = "mnuKarKopiuj";
            mnuKarKopiuj.Size = new System.Drawing.Size(240, 22);
            mnuKarKopiuj.Text = "Kopiuj";
            mnuKarKopiuj.Click += new EventHandler(mnuKarKopiuj_Click);
            // 
            // mnuKarWklej
            // 
            mnuKarWklej.Image = Properties.Resources.wklej;
            mnuKarWklej.Name = "mnuKarWklej";
            mnuKarWklej.Size = new System.Drawing.Size(240, 22);
            mnuKarWklej.Text = "Wklej";
            mnuKarWklej.Click += new EventHandler(mnuKarWklej_Click);
            // 
            // mnuKarSep1
            // 
            mnuKarSep1.Name = "mnuKarSep1";
            mnuKarSep1.Size = new System.Drawing.Size(237, 6);
            // 
            // mnuKarSuma
            // 
            mnuKarSuma.Image = Properties.Resources.suma;
            mnuKarSuma.Name = "mnuKarSuma";
            mnuKarSuma.Size = new System.Drawing.Size(240, 22);
            mnuKarSuma.Text = "Sumuj";
            mnuKarSuma.Click += new EventHandler(mnuKarSuma_Click);
            // 
            // mnuKarSep2
            // 
            mnuKarSep2.Name = "mnuKarSep2";
            mnuKarSep2.Size = new System.Drawing.Size(237, 6);
            // 
            // mnuKarOdswierz
            // 
            mnuKarOdswierz.Image = Properties.Resources.odswiez;
            mnuKarOdswierz.Name = "mnuKarOdswierz";
            mnuKarOdswierz.ShortcutKeys = Keys.F5;
            mnuKarOdswierz.Size = new System.Drawing.Size(240, 22);
            mnuKarOdswierz.Text = "Odśwież";
            mnuKarOdswierz.Click += new EventHandler(mnuKarOdswierz_Click);
            // 
            // mnuKarSep4
            // 
            mnuKarSep4.Name = "mnuKarSep4";
            mnuKarSep4.Size = new System.Drawing.Size(237, 6);
            // 
            // mnuKarWyglad
            // 
            mnuKarWyglad.Image = Properties.Resources.zapisz_wyglad;
            mnuKarWyglad.Name = "mnuKarWyglad";
            mnuKarWyglad.Size = new System.Drawing.Size(240, 22);
            mnuKarWyglad.Text = "Zapamiętaj wygląd okna...";
            mnuKarWyglad.Click += new EventHandler(mnuKarWyglad_Click);
            // 
            // splitDok
            // 
            splitDok.Dock = DockStyle.Fill;
            splitDok.FixedPanel = FixedPanel.Panel1;
            splitDok.Location = new System.Drawing.Point(0, 0);
            splitDok.Name = "splitDok";
            // 
            // splitDok.Panel1
            // 
            splitDok.Panel1.Controls.Add(tblDok);
            // 
            // splitDok.Panel2
            // 
            splitDok.Panel2.Controls.Add(tblSlo);
            splitDok.Size = new System.Drawing.Size(936, 502);
            splitDok.SplitterDistance = 500;
            splitDok.TabIndex = 0;
            splitDok.SplitterMoved += new SplitterEventHandler(splitDok_SplitterMoved);
            // 
            // tblDok
            // 
            tblDok.Controls.Add(tabDok);
            tblDok.Dock = DockStyle.Fill;
            tblDok.ItemSize = new System.Drawing.Size(89, 21);
            tblDok.Location = new System.Drawing.Point(0, 0);
            tblDok.Name = "tblDok";
            tblDok.SelectedIndex = 0;
            tblDok.Size = new System.Drawing.Size(500, 502);
            tblDok.TabIndex = 1;
            // 
            // tabDok
            // 
            tabDok.Controls.Add(tblPozycje);
            tabDok.Controls.Add(panWystawil);
            tabDok.Controls.Add(panPlanosc);
            tabDok.Controls.Add(panPrzyciski);
            tabDok.Controls.Add(panKontrahent);
            tabDok.Controls.Add(panDatasp);
            tabDok.Controls.Add(panDokument);
            tabDok.Location = new System.Drawing.Point(4, 25);
            tabDok.Name = "tabDok";
            tabDok.Padding = new System.Windows.Forms.Padding(10, 3, 10, 3);
            tabDok.Size = new System.Drawing.Size(492, 473);
            tabDok.TabIndex = 0;
            tabDok.Text = "Nowy dokument";
            tabDok.UseVisualStyleBackColor = true;
            // 
            // tblPozycje
            // 
            tblPozycje.Controls.Add(tabPozycje);
            tblPozycje.Controls.Add(tabKorekta);
            tblPozycje.Controls.Add(tabUwagi);
            tblPozycje.Controls.Add(tabNotatki);
            tblPozycje.Dock = DockStyle.Fill;
            tblPozycje.ItemSize = new System.Drawing.Size(105, 21);
            tblPozycje.Location = new System.Drawing.Point(10, 237);
            tblPozycje.Name = "tblPozycje";
            tblPozycje.SelectedIndex = 0;
            tblPozycje.Size = new System.Drawing.Size(472, 90);
            tblPozycje.TabIndex = 31;
            tblPozycje.SelectedIndexChanged += new EventHandler(tblPozycje_SelectedIndexChanged);
            // 
            // tabPozycje
            // 
            tabPozycje.AllowDrop = true;
            tabPozycje.Controls.Add(gridPozycje);
            tabPozycje.Location = new System.Drawing.Point(4, 25);
            tabPozycje.Name = "tabPozycje";
            tabPozycje.Padding = new System.Windows.Forms.Padding(3);
            tabPozycje.Size = new System.Drawing.Size(464, 61);
            tabPozycje.TabIndex = 0;
            tabPozycje.Text = "Pozycje dokumentu";
            tabPozycje.UseVisualStyleBackColor = true;
            tabPozycje.DragOver += new DragEventHandler(tabPozycje_DragOver);
            tabPozycje.DragDrop += new DragEventHandler(tabPozycje_DragDrop);
            // 
            // gridPozycje
            // 
            gridPozycje.AllowDrop = true;
            gridPozycje.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            gridPozycje.BorderStyle = BorderStyle.None;
            gridPozycje.Columns.AddRange(new DataGridViewColumn[] { colPozLp, colPozNazwa, colPozIlosc, colPozJm, colPozCenanet, colPozCenabr, colPozStVAT, colPozNetto, colPozVAT, colPozBrutto, colPozUkryj });
            gridPozycje.Dock = DockStyle.Fill;
            gridPozycje.EditMode = DataGridViewEditMode.EditOnEnter;
            gridPozycje.Location = new System.Drawing.Point(3, 3);
            gridPozycje.MultiSelect = false;
            gridPozycje.Name = "gridPozycje";
            gridPozycje.RowHeadersVisible = false;
            gridPozycje.SelectionMode = DataGridViewSelectionMode.CellSelect;
            gridPozycje.ShowCellErrors = false;
            gridPozycje.ShowRowErrors = false;
            gridPozycje.Size = new System.Drawing.Size(458, 55);
            gridPozycje.TabIndex = 1;
            gridPozycje.CellValueChanged += new DataGridViewCellEventHandler(gridPozycje_CellValueChanged);
            gridPozycje.CellLeave += new DataGridViewCellEventHandler(gridPozycje_CellLeave);
            gridPozycje.Enter += new EventHandler(gridPozycje_Enter);
            gridPozycje.CellValidated += new DataGridViewCellEventHandler(gridPozycje_CellValidated);
            gridPozycje.CellMouseDown += new DataGridViewCellMouseEventHandler(gridPozycje_CellMouseDown);
            gridPozycje.Leave += new EventHandler(gridPozycje_Leave);
            gridPozycje.DragOver += new DragEventHandler(gridPozycje_DragOver);
            gridPozycje.RowLeave += new DataGridViewCellEventHandler(gridPozycje_RowLeave);
            gridPozycje.CellValidating += new DataGridViewCellValidatingEventHandler(gridPozycje_CellValidating);
            gridPozycje.RowsAdded += new DataGridViewRowsAddedEventHandler(gridPozycje_RowsAdded);
            gridPozycje.EditingControlShowing += new DataGridViewEditingControlShowingEventHandler(gridPozycje_EditingControlShowing);
            gridPozycje.CurrentCellDirtyStateChanged += new EventHandler(gridPozycje_CurrentCellDirtyStateChanged);
            gridPozycje.DataError += new DataGridViewDataErrorEventHandler(gridPozycje_DataError);
            gridPozycje.KeyDown += new KeyEventHandler(gridPozycje_KeyDown);
            gridPozycje.CellEnter += new DataGridViewCellEventHandler(gridPozycje_CellEnter);
            gridPozycje.DragDrop += new DragEventHandler(gridPozycje_DragDrop);
            // 
            // colPozLp
            // 
            pozLpStyle.Alignment = DataGridViewContentAlignment.TopRight;
            pozLpStyle.BackColor = System.Drawing.SystemColors.ControlLight;
            colPozLp.DefaultCellStyle = pozLpStyle;
            colPozLp.HeaderText = "Lp.";
            colPozLp.Name = "colPozLp";
            colPozLp.ReadOnly = true;
            colPozLp.Width = 25;
            // 
            // colPozNazwa
            // 
            colPozNazwa.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            pozNazwaStyle.Alignment = DataGridViewContentAlignment.TopLeft;
            pozNazwaStyle.WrapMode = DataGridViewTriState.True;
            colPozNazwa.DefaultCellStyle = pozNazwaStyle;
            colPozNazwa.HeaderText = "Nazwa towaru, usługi";
            colPozNazwa.MaxInputLength = 1000;
            colPozNazwa.Name = "colPozNazwa";
            // 
            // colPozIlosc
            // 
            pozIloscStyle.Alignment = DataGridViewContentAlignment.TopRight;
            pozIloscStyle.Format = "N";
            colPozIlosc.DefaultCellStyle = pozIloscStyle;
            colPozIlosc.HeaderText = "Ilość";
            colPozIlosc.Name = "colPozIlosc";
            colPozIlosc.Width = 45;
            // 
            // colPozJm
            // 
            pozJmStyle.Alignment = DataGridViewContentAlignment.TopLeft;
            colPozJm.DefaultCellStyle = pozJmStyle;
            colPozJm.FlatStyle = FlatStyle.Flat;
            colPozJm.HeaderText = "J.m.";
            colPozJm.Name = "colPozJm";
            colPozJm.Width = 60;
            // 
            // colPozCenanet
            // 
            pozCenanetStyle.Alignment = DataGridViewContentAlignment.TopRight;
            pozCenanetStyle.Format = "N2";
            colPozCenanet.DefaultCellStyle = pozCenanetStyle;
            colPozCenanet.HeaderText = "Cena netto";
            colPozCenanet.Name = "colPozCenanet";
            colPozCenanet.Resizable = DataGridViewTriState.True;
            colPozCenanet.SortMode = DataGridViewColumnSortMode.NotSortable;
            colPozCenanet.Width = 65;
            // 
            // colPozCenabr
            // 
            pozCenabrStyle.Alignment = DataGridViewContentAlignment.TopRight;
            pozCenabrStyle.Format = "N2";
            colPozCenabr.DefaultCellStyle = pozCenabrStyle;
            colPozCenabr.HeaderText = "Cena brutto";
            colPozCenabr.Name = "colPozCenabr";
            colPozCenabr.Width = 70;
            // 
            // colPozStVAT
            // 
            pozStVatStyle.Alignment = DataGridViewContentAlignment.TopLeft;
            colPozStVAT.DefaultCellStyle = pozStVatStyle;
            colPozStVAT.FlatStyle = FlatStyle.Flat;
            colPozStVAT.HeaderText = "St.VAT";
            colPozStVAT.Name = "colPozStVAT";
            colPozStVAT.Width = 50;
            // 
            // colPozNetto
            // 
            pozNettoStyle.Alignment = DataGridViewContentAlignment.TopRight;
            pozNettoStyle.BackColor = System.Drawing.SystemColors.ControlLight;
            pozNettoStyle.ForeColor = System.Drawing.SystemColors.ControlText;
            pozNettoStyle.Format = "N2";
            colPozNetto.DefaultCellStyle = pozNettoStyle;
            colPozNetto.HeaderText = "Wart.netto";
            colPozNetto.Name = "colPozNetto";
            colPozNetto.ReadOnly = true;
            colPozNetto.Width = 70;
            // 
            // colPozVAT
            // 
            pozVatStyle.Alignment = DataGridViewContentAlignment.TopRight;
            pozVatStyle.BackColor = System.Drawing.SystemColors.ControlLight;
            pozVatStyle.ForeColor = System.Drawing.SystemColors.ControlText;
            pozVatStyle.Format = "N2";
            colPozVAT.DefaultCellStyle = pozVatStyle;
            colPozVAT.HeaderText = "Wart.VAT";
            colPozVAT.Name = "colPozVAT";
            colPozVAT.ReadOnly = true;
            colPozVAT.Visible = false;
            colPozVAT.Width = 70;
            // 
            // colPozBrutto
            // 
            pozBruttoStyle.Alignment = DataGridViewContentAlignment.TopRight;
            pozBruttoStyle.BackColor = System.Drawing.SystemColors.ControlLight;
            pozBruttoStyle.ForeColor = System.Drawing.SystemColors.ControlText;
            pozBruttoStyle.Format = "N2";
            colPozBrutto.DefaultCellStyle = pozBruttoStyle;
            colPozBrutto.HeaderText = "Wart.brutto";
            colPozBrutto.Name = "colPozBrutto";
            colPozBrutto.ReadOnly = true;
            colPozBrutto.Visible = false;
            colPozBrutto.Width = 80;
            // 
            // colPozUkryj
            // 
            colPozUkryj.HeaderText = "Ukryj";
            colPozUkryj.Name = "colPozUkryj";
            colPozUkryj.Visible = false;
            // 
            // tabKorekta
            // 
            tabKorekta.Controls.Add(gridKorekta);
            tabKorekta.Location = new System.Drawing.Point(4, 25);
            tabKorekta.Name = "tabKorekta";
            tabKorekta.Padding = new System.Windows.Forms.Padding(3);
            tabKorekta.Size = new System.Drawing.Size(464, 61);
            tabKorekta.TabIndex = 1;
            tabKorekta.Text = "Było przed korektą";
            tabKorekta.UseVisualStyleBackColor = true;
            tabKorekta.Enter += new EventHandler(tabKorekta_Enter);
            // 
            // gridKorekta
            // 
            gridKorekta.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            gridKorekta.BorderStyle = BorderStyle.None;
            gridKorekta.Columns.AddRange(new DataGridViewColumn[] { colKorLp, colKorNazwa, colKorIlosc, colKorJm, colKorCenanet, colKorCenabr, colKorStVAT, colKorNetto, colKorVAT, colKorBrutto, colKorUkryj });
            gridKorekta.Dock = DockStyle.Fill;
            gridKorekta.EditMode = DataGridViewEditMode.EditOnEnter;
            gridKorekta.Location = new System.Drawing.Point(3, 3);
            gridKorekta.MultiSelect = false;
            gridKorekta.Name = "gridKorekta";
            gridKorekta.RowHeadersVisible = false;
            gridKorekta.SelectionMode = DataGridViewSelectionMode.CellSelect;
            gridKorekta.ShowCellErrors = false;
            gridKorekta.ShowRowErrors = false;
            gridKorekta.Size = new System.Drawing.Size(458, 55);
            gridKorekta.TabIndex = 2;
            // 
            // colKorLp
            // 
            korLpStyle.Alignment = DataGridViewContentAlignment.TopRight;
            korLpStyle.BackColor = System.Drawing.SystemColors.ControlLight;
            colKorLp.DefaultCellStyle = korLpStyle;
            colKorLp.HeaderText = "Lp.";
            colKorLp.Name = "colKorLp";
            colKorLp.ReadOnly = true;
            colKorLp.Width = 25;
            // 
            // colKorNazwa
            // 
            colKorNazwa.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            korNazwaStyle.Alignment = DataGridViewContentAlignment.TopLeft;
            korNazwaStyle.WrapMode = DataGridViewTriState.True;
            colKorNazwa.DefaultCellStyle = korNazwaStyle;
            colKorNazwa.HeaderText = "Nazwa towaru, usługi";
            colKorNazwa.MaxInputLength = 1000;
            colKorNazwa.Name = "colKorNazwa";
            // 
            // colKorIlosc
            // 
            korIloscStyle.Alignment = DataGridViewContentAlignment.TopRight;
            korIloscStyle.Format = "N";
            colKorIlosc.DefaultCellStyle = korIloscStyle;
            colKorIlosc.HeaderText = "Ilość";
            colKorIlosc.Name = "colKorIlosc";
            colKorIlosc.Width = 45;
            // 
            // colKorJm
            // 
            korJmStyle.Alignment = DataGridViewContentAlignment.TopLeft;
            colKorJm.DefaultCellStyle = korJmStyle;
            colKorJm.HeaderText = "J.m.";
            colKorJm.Name = "colKorJm";
            colKorJm.Resizable = DataGridViewTriState.True;
            colKorJm.SortMode = DataGridViewColumnSortMode.NotSortable;
            colKorJm.Width = 60;
            // 
            // colKorCenanet
            // 
            korCenanetStyle.Alignment = DataGridViewContentAlignment.TopRight;
            korCenanetStyle.Format = "N2";
            colKorCenanet.DefaultCellStyle = korCenanetStyle;
            colKorCenanet.HeaderText = "Cena netto";
            colKorCenanet.Name = "colKorCenanet";
            colKorCenanet.Resizable = DataGridViewTriState.True;
            colKorCenanet.SortMode = DataGridViewColumnSortMode.NotSortable;
            colKorCenanet.Width = 65;
            // 
            // colKorCenabr
            // 
            korCenabrStyle.Alignment = DataGridViewContentAlignment.TopRight;
            korCenabrStyle.Format = "N2";
            colKorCenabr.DefaultCellStyle = korCenabrStyle;
            colKorCenabr.HeaderText = "Cena brutto";
            colKorCenabr.Name = "colKorCenabr";
            colKorCenabr.Width = 70;
            // 
            // colKorStVAT
            // 
            korStVatStyle.Alignment = DataGridViewContentAlignment.TopLeft;
            colKorStVAT.DefaultCellStyle = korStVatStyle;
            colKorStVAT.HeaderText = "St.VAT";
            colKorStVAT.Name = "colKorStVAT";
            colKorStVAT.Resizable = DataGridViewTriState.True;
            colKorStVAT.SortMode = DataGridViewColumnSortMode.NotSortable;
            colKorStVAT.Width = 50;
            // 
            // colKorNetto
            // 
            korNettoStyle.Alignment = DataGridViewContentAlignment.TopRight;
            korNettoStyle.BackColor = System.Drawing.SystemColors.ControlLight;
            korNettoStyle.ForeColor = System.Drawing.SystemColors.ControlText;
            korNettoStyle.Format = "N2";
            colKorNetto.DefaultCellStyle = korNettoStyle;
            colKorNetto.HeaderText = "Wart.netto";
            colKorNetto.Name = "colKorNetto";
            colKorNetto.ReadOnly = true;
            colKorNetto.Width = 70;
            // 
            // colKorVAT
            // 
            korVatStyle.Alignment = DataGridViewContentAlignment.TopRight;
            korVatStyle.BackColor = System.Drawing.SystemColors.ControlLight;
            korVatStyle.ForeColor = System.Drawing.SystemColors.ControlText;
            korVatStyle.Format = "N2";
            colKorVAT.DefaultCellStyle = korVatStyle;
            colKorVAT.HeaderText = "Wart.VAT";
            colKorVAT.Name = "colKorVAT";
            colKorVAT.ReadOnly = true;
            colKorVAT.Visible = false;
            colKorVAT.Width = 70;
            // 
            // colKorBrutto
            // 
            korBruttoStyle.Alignment = DataGridViewContentAlignment.TopRight;
            korBruttoStyle.BackColor = System.Drawing.SystemColors.ControlLight;
            korBruttoStyle.ForeColor = System.Drawing.SystemColors.ControlText;
            korBruttoStyle.Format = "N2";
            colKorBrutto.DefaultCellStyle = korBruttoStyle;
            colKorBrutto.HeaderText = "Wart.brutto";
            colKorBrutto.Name = "colKorBrutto";
            colKorBrutto.ReadOnly = true;
            colKorBrutto.Visible = false;
            colKorBrutto.Width = 80;
            // 
            // colKorUkryj
            // 
            colKorUkryj.HeaderText = "Ukryj";
            colKorUkryj.Name = "colKorUkryj";
            colKorUkryj.Visible = false;
            // 
            // tabUwagi
            // 
            tabUwagi.Controls.Add(txtuwagi);
            tabUwagi.Location = new System.Drawing.Point(4, 25);
            tabUwagi.Name = "tabUwagi";
            tabUwagi.Padding = new System.Windows.Forms.Padding(3);
            tabUwagi.Size = new System.Drawing.Size(464, 61);
            tabUwagi.TabIndex = 2;
            tabUwagi.Text = "Uwagi do dokumentu";
            tabUwagi.UseVisualStyleBackColor = true;
            // 
            // txtuwagi
            // 
            txtuwagi.Dock = DockStyle.Fill;
            txtuwagi.Location = new System.Drawing.Point(3, 3);
            txtuwagi.MaxLength = 1000;
            txtuwagi.Multiline = true;
            txtuwagi.Name = "txtuwagi";
            txtuwagi.Size = new System.Drawing.Size(458, 55);
            txtuwagi.TabIndex = 0;
            txtuwagi.TextChanged += new EventHandler(txtuwagi_TextChanged);
            // 
            // tabNotatki
            // 
            tabNotatki.Controls.Add(txtnotatki);
            tabNotatki.Controls.Add(labNotatki);
            tabNotatki.Location = new System.Drawing.Point(4, 25);
            tabNotatki.Name = "tabNotatki";
            tabNotatki.Padding = new System.Windows.Forms.Padding(3);
            tabNotatki.Size = new System.Drawing.Size(464, 61);
            tabNotatki.TabIndex = 3;
            tabNotatki.Text = "Notatki";
            tabNotatki.UseVisualStyleBackColor = true;
            // 
            // txtnotatki
            // 
            txtnotatki.Dock = DockStyle.Fill;
            txtnotatki.Location = new System.Drawing.Point(3, 3);
            txtnotatki.Multiline = true;
            txtnotatki.Name = "txtnotatki";
            txtnotatki.Size = new System.Drawing.Size(458, 42);
            txtnotatki.TabIndex = 1;
            txtnotatki.TextChanged += new EventHandler(txtnotatki_TextChanged);
            // 
            // labNotatki
            // 
            labNotatki.AutoSize = true;
            labNotatki.Dock = DockStyle.Bottom;
            labNotatki.Location = new System.Drawing.Point(3, 45);
            labNotatki.Name = "labNotatki";
            labNotatki.Size = new System.Drawing.Size(184, 13);
            labNotatki.TabIndex = 0;
            labNotatki.Text = "Notatki nie są drukowane na fakturze";
            // 
            // panWystawil
            // 
            panWystawil.Controls.Add(txtbrutto);
            panWystawil.Controls.Add(labbrutto);
            panWystawil.Controls.Add(txtvat);
            panWystawil.Controls.Add(labvat);
            panWystawil.Controls.Add(txtnetto);
            panWystawil.Controls.Add(labnetto);
            panWystawil.Controls.Add(txtwystawil);
            panWystawil.Controls.Add(labuwagi);
            panWystawil.Dock = DockStyle.Bottom;
            panWystawil.Location = new System.Drawing.Point(10, 327);
            panWystawil.Name = "panWystawil";
            panWystawil.Size = new System.Drawing.Size(472, 50);
            panWystawil.TabIndex = 40;
            panWystawil.Resize += new EventHandler(panWystawil_Resize);
            // 
            // txtbrutto
            // 
            txtbrutto.Location = new System.Drawing.Point(379, 24);
            txtbrutto.MaxLength = 20;
            txtbrutto.Name = "txtbrutto";
            txtbrutto.ReadOnly = true;
            txtbrutto.Size = new System.Drawing.Size(91, 20);
            txtbrutto.TabIndex = 85;
            txtbrutto.TextAlign = HorizontalAlignment.Right;
            // 
            // labbrutto
            // 
            labbrutto.AutoSize = true;
            labbrutto.Location = new System.Drawing.Point(376, 8);
            labbrutto.Name = "labbrutto";
            labbrutto.Size = new System.Drawing.Size(71, 13);
            labbrutto.TabIndex = 84;
            labbrutto.Text = "Razem Brutto";
            // 
            // txtvat
            // 
            txtvat.Location = new System.Drawing.Point(281, 24);
            txtvat.MaxLength = 20;
            txtvat.Name = "txtvat";
            txtvat.ReadOnly = true;
            txtvat.Size = new System.Drawing.Size(92, 20);
            txtvat.TabIndex = 83;
            txtvat.TextAlign = HorizontalAlignment.Right;
            // 
            // labvat
            // 
            labvat.AutoSize = true;
            labvat.Location = new System.Drawing.Point(278, 8);
            labvat.Name = "labvat";
            labvat.Size = new System.Drawing.Size(64, 13);
            labvat.TabIndex = 82;
            labvat.Text = "Razem VAT";
            // 
            // txtnetto
            // 
            txtnetto.Location = new System.Drawing.Point(183, 24);
            txtnetto.MaxLength = 20;
            txtnetto.Name = "txtnetto";
            txtnetto.ReadOnly = true;
            txtnetto.Size = new System.Drawing.Size(91, 20);
            txtnetto.TabIndex = 81;
            txtnetto.TextAlign = HorizontalAlignment.Right;
            // 
            // labnetto
            // 
            labnetto.AutoSize = true;
            labnetto.Location = new System.Drawing.Point(180, 8);
            labnetto.Name = "labnetto";
            labnetto.Size = new System.Drawing.Size(67, 13);
            labnetto.TabIndex = 35;
            labnetto.Text = "Razem netto";
            // 
            // txtwystawil
            // 
            txtwystawil.Location = new System.Drawing.Point(0, 24);
            txtwystawil.MaxLength = 30;
            txtwystawil.Name = "txtwystawil";
            txtwystawil.Size = new System.Drawing.Size(177, 20);
            txtwystawil.TabIndex = 34;
            // 
            // labuwagi
            // 
            labuwagi.AutoSize = true;
            labuwagi.Location = new System.Drawing.Point(-3, 8);
            labuwagi.Name = "labuwagi";
            labuwagi.Size = new System.Drawing.Size(51, 13);
            labuwagi.TabIndex = 33;
            labuwagi.Text = "Wystawił";
            // 
            // panPlanosc
            // 
            panPlanosc.AllowDrop = true;
            panPlanosc.Controls.Add(txtzaplacono);
            panPlanosc.Controls.Add(cmbplat_termin);
            panPlanosc.Controls.Add(cmbplat_dni);
            panPlanosc.Controls.Add(cmbplat_forma);
            panPlanosc.Controls.Add(labplat_termin);
            panPlanosc.Controls.Add(labplat_dni);
            panPlanosc.Controls.Add(labplat_forma);
            panPlanosc.Controls.Add(cbzaplacono);
            panPlanosc.Dock = DockStyle.Bottom;
            panPlanosc.Location = new System.Drawing.Point(10, 377);
            panPlanosc.Name = "panPlanosc";
            panPlanosc.Size = new System.Drawing.Size(472, 50);
            panPlanosc.TabIndex = 50;
            panPlanosc.DragOver += new DragEventHandler(panPlanosc_DragOver);
            panPlanosc.Click += new EventHandler(panPlanosc_Click);
            panPlanosc.DragDrop += new DragEventHandler(panPlanosc_DragDrop);
            panPlanosc.Resize += new EventHandler(panPlanosc_Resize);
            // 
            // txtzaplacono
            // 
            txtzaplacono.Location = new System.Drawing.Point(379, 21);
            txtzaplacono.MaxLength = 20;
            txtzaplacono.Name = "txtzaplacono";
            txtzaplacono.Size = new System.Drawing.Size(91, 20);
            txtzaplacono.TabIndex = 43;
            txtzaplacono.TextAlign = HorizontalAlignment.Right;
            txtzaplacono.Leave += new EventHandler(txtzaplacono_Leave);
            txtzaplacono.KeyPress += new KeyPressEventHandler(txtzaplacono_KeyPress);
            // 
            // cmbplat_termin
            // 
            cmbplat_termin.FormattingEnabled = true;
            cmbplat_termin.Items.AddRange(new object[] { "[data]", "od daty otrzymania dokumentu", "od daty wykonania usługi" });
            cmbplat_termin.Location = new System.Drawing.Point(183, 21);
            cmbplat_termin.MaxLength = 50;
            cmbplat_termin.Name = "cmbplat_termin";
            cmbplat_termin.Size = new System.Drawing.Size(190, 21);
            cmbplat_termin.TabIndex = 41;
            cmbplat_termin.SelectedIndexChanged += new EventHandler(cmbplat_termin_SelectedIndexChanged);
            cmbplat_termin.Enter += new EventHandler(cmbplat_termin_Enter);
            // 
            // cmbplat_dni
            // 
            cmbplat_dni.FormattingEnabled = true;
            cmbplat_dni.Items.AddRange(new object[] { "7", "14", "21", "30", "45", "60", "90" });
            cmbplat_dni.Location = new System.Drawing.Point(131, 22);
            cmbplat_dni.MaxLength = 3;
            cmbplat_dni.Name = "cmbplat_dni";
            cmbplat_dni.Size = new System.Drawing.Size(46, 21);
            cmbplat_dni.TabIndex = 39;
            cmbplat_dni.SelectedIndexChanged += new EventHandler(cmbplat_dni_SelectedIndexChanged);
            cmbplat_dni.Enter += new EventHandler(cmbplat_dni_Enter);
            cmbplat_dni.TextChanged += new EventHandler(cmbplat_dni_TextChanged);
            // 
            // cmbplat_forma
            // 
            cmbplat_forma.FormattingEnabled = true;
            cmbplat_forma.Items.AddRange(new object[] { "Zapłacono gotówką", "Płatne przelewem", "Płatne gotówką" });
            cmbplat_forma.Location = new System.Drawing.Point(0, 22);
            cmbplat_forma.MaxLength = 20;
            cmbplat_forma.Name = "cmbplat_forma";
            cmbplat_forma.Size = new System.Drawing.Size(125, 21);
            cmbplat_forma.TabIndex = 37;
            cmbplat_forma.Enter += new EventHandler(cmbplat_forma_Enter);
            // 
            // labplat_termin
            // 
            labplat_termin.AutoSize = true;
            labplat_termin.Location = new System.Drawing.Point(180, 6);
            labplat_termin.Name = "labplat_termin";
            labplat_termin.Size = new System.Drawing.Size(141, 13);
            labplat_termin.TabIndex = 40;
            labplat_termin.Text = "Określenie terminu płatności";
            // 
            // labplat_dni
            // 
            labplat_dni.AutoSize = true;
            labplat_dni.Location = new System.Drawing.Point(128, 6);
            labplat_dni.Name = "labplat_dni";
            labplat_dni.Size = new System.Drawing.Size(23, 13);
            labplat_dni.TabIndex = 36;
            labplat_dni.Text = "Dni";
            // 
            // labplat_forma
            // 
            labplat_forma.AutoSize = true;
            labplat_forma.Location = new System.Drawing.Point(-4, 6);
            labplat_forma.Name = "labplat_forma";
            labplat_forma.Size = new System.Drawing.Size(83, 13);
            labplat_forma.TabIndex = 36;
            labplat_forma.Text = "Forma płatności";
            // 
            // cbzaplacono
            // 
            cbzaplacono.AutoSize = true;
            cbzaplacono.Location = new System.Drawing.Point(379, 5);
            cbzaplacono.Name = "cbzaplacono";
            cbzaplacono.Size = new System.Drawing.Size(79, 17);
            cbzaplacono.TabIndex = 42;
            cbzaplacono.Text = "Zapłacono";
            cbzaplacono.UseVisualStyleBackColor = true;
            cbzaplacono.CheckedChanged += new EventHandler(cbzaplacono_CheckedChanged);
            // 
            // panPrzyciski
            // 
            panPrzyciski.Controls.Add(butAnuluj);
            panPrzyciski.Controls.Add(butZapisz);
            panPrzyciski.Dock = DockStyle.Bottom;
            panPrzyciski.Location = new System.Drawing.Point(10, 427);
            panPrzyciski.Name = "panPrzyciski";
            panPrzyciski.Size = new System.Drawing.Size(472, 43);
            panPrzyciski.TabIndex = 60;
            panPrzyciski.Click += new EventHandler(panPrzyciski_Click);
            // 
            // butAnuluj
            // 
            butAnuluj.Location = new System.Drawing.Point(81, 11);
            butAnuluj.Name = "butAnuluj";
            butAnuluj.Size = new System.Drawing.Size(75, 23);
            butAnuluj.TabIndex = 62;
            butAnuluj.Text = "Anuluj";
            butAnuluj.UseVisualStyleBackColor = true;
            butAnuluj.Click += new EventHandler(butAnuluj_Click);
            // 
            // butZapisz
            // 
            butZapisz.Location = new System.Drawing.Point(0, 11);
            butZapisz.Name = "butZapisz";
            butZapisz.Size = new System.Drawing.Size(75, 23);
            butZapisz.TabIndex = 61;
            butZapisz.Text = "Zapisz";
            butZapisz.UseVisualStyleBackColor = true;
            butZapisz.Click += new EventHandler(butZapisz_Click);
            // 
            // panKontrahent
            // 
            panKontrahent.AllowDrop = true;
            panKontrahent.Controls.Add(labpodstawa);
            panKontrahent.Controls.Add(txtkon_nazwa);
            panKontrahent.Controls.Add(cmbkor_numer);
            panKontrahent.Controls.Add(labkor_numer);
            panKontrahent.Controls.Add(labkon_nazwa);
            panKontrahent.Controls.Add(labwydane);
            panKontrahent.Controls.Add(labkon_nip);
            panKontrahent.Controls.Add(txtwydane);
            panKontrahent.Controls.Add(txtkon_nip);
            panKontrahent.Controls.Add(txtpodstawa);
            panKontrahent.Controls.Add(labkon_kodpocz);
            panKontrahent.Controls.Add(labkon_adres);
            panKontrahent.Controls.Add(txtkon_kodpocz);
            panKontrahent.Controls.Add(labkon_miasto);
            panKontrahent.Controls.Add(txtkon_miasto);
            panKontrahent.Controls.Add(txtkon_adres);
            panKontrahent.Dock = DockStyle.Top;
            panKontrahent.Location = new System.Drawing.Point(10, 102);
            panKontrahent.Name = "panKontrahent";
            panKontrahent.Size = new System.Drawing.Size(472, 135);
            panKontrahent.TabIndex = 61;
            panKontrahent.DragOver += new DragEventHandler(panKontrahent_DragOver);
            panKontrahent.DragDrop += new DragEventHandler(panKontrahent_DragDrop);
            panKontrahent.Resize += new EventHandler(panKontrahent_Resize);
            // 
            // labpodstawa
            // 
            labpodstawa.AutoSize = true;
            labpodstawa.Location = new System.Drawing.Point(-3, 4);
            labpodstawa.Name = "labpodstawa";
            labpodstawa.Size = new System.Drawing.Size(114, 13);
            labpodstawa.TabIndex = 15;
            labpodstawa.Text = "Podstawa wystawienia";
            // 
            // txtkon_nazwa
            // 
            txtkon_nazwa.Location = new System.Drawing.Point(0, 65);
            txtkon_nazwa.MaxLength = 120;
            txtkon_nazwa.Name = "txtkon_nazwa";
            txtkon_nazwa.Size = new System.Drawing.Size(363, 20);
            txtkon_nazwa.TabIndex = 22;
            txtkon_nazwa.Enter += new EventHandler(txtkon_nazwa_Enter);
            // 
            // cmbkor_numer
            // 
            cmbkor_numer.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbkor_numer.FormattingEnabled = true;
            cmbkor_numer.Location = new System.Drawing.Point(0, 20);
            cmbkor_numer.MaxDropDownItems = 16;
            cmbkor_numer.Name = "cmbkor_numer";
            cmbkor_numer.Size = new System.Drawing.Size(131, 21);
            cmbkor_numer.TabIndex = 18;
            cmbkor_numer.SelectedIndexChanged += new EventHandler(cmbkor_numer_SelectedIndexChanged);
            // 
            // labkor_numer
            // 
            labkor_numer.AutoSize = true;
            labkor_numer.Location = new System.Drawing.Point(-3, 5);
            labkor_numer.Name = "labkor_numer";
            labkor_numer.Size = new System.Drawing.Size(147, 13);
            labkor_numer.TabIndex = 17;
            labkor_numer.Text = "Nr korygowanego dokumentu";
            // 
            // labkon_nazwa
            // 
            labkon_nazwa.AutoSize = true;
            labkon_nazwa.Location = new System.Drawing.Point(-3, 49);
            labkon_nazwa.Name = "labkon_nazwa";
            labkon_nazwa.Size = new System.Drawing.Size(100, 13);
            labkon_nazwa.TabIndex = 21;
            labkon_nazwa.Text = "Nazwa kontrahenta";
            // 
            // labwydane
            // 
            labwydane.AutoSize = true;
            labwydane.Location = new System.Drawing.Point(273, 5);
            labwydane.Name = "labwydane";
            labwydane.Size = new System.Drawing.Size(120, 13);
            labwydane.TabIndex = 19;
            labwydane.Text = "Wydane wg dokumentu";
            // 
            // labkon_nip
            // 
            labkon_nip.AutoSize = true;
            labkon_nip.Location = new System.Drawing.Point(366, 49);
            labkon_nip.Name = "labkon_nip";
            labkon_nip.Size = new System.Drawing.Size(25, 13);
            labkon_nip.TabIndex = 23;
            labkon_nip.Text = "NIP";
            // 
            // txtwydane
            // 
            txtwydane.Location = new System.Drawing.Point(276, 21);
            txtwydane.MaxLength = 100;
            txtwydane.Name = "txtwydane";
            txtwydane.Size = new System.Drawing.Size(194, 20);
            txtwydane.TabIndex = 20;
            // 
            // txtkon_nip
            // 
            txtkon_nip.Location = new System.Drawing.Point(369, 65);
            txtkon_nip.MaxLength = 20;
            txtkon_nip.Name = "txtkon_nip";
            txtkon_nip.Size = new System.Drawing.Size(101, 20);
            txtkon_nip.TabIndex = 24;
            txtkon_nip.Enter += new EventHandler(txtkon_nip_Enter);
            // 
            // txtpodstawa
            // 
            txtpodstawa.Location = new System.Drawing.Point(0, 21);
            txtpodstawa.MaxLength = 100;
            txtpodstawa.Name = "txtpodstawa";
            txtpodstawa.Size = new System.Drawing.Size(270, 20);
            txtpodstawa.TabIndex = 116;
            // 
            // labkon_kodpocz
            // 
            labkon_kodpocz.AutoSize = true;
            labkon_kodpocz.Location = new System.Drawing.Point(-3, 92);
            labkon_kodpocz.Name = "labkon_kodpocz";
            labkon_kodpocz.Size = new System.Drawing.Size(74, 13);
            labkon_kodpocz.TabIndex = 25;
            labkon_kodpocz.Text = "Kod pocztowy";
            // 
            // labkon_adres
            // 
            labkon_adres.AutoSize = true;
            labkon_adres.Location = new System.Drawing.Point(229, 92);
            labkon_adres.Name = "labkon_adres";
            labkon_adres.Size = new System.Drawing.Size(109, 13);
            labkon_adres.TabIndex = 29;
            labkon_adres.Text = "Adres (ulica, nr domu)";
            // 
            // txtkon_kodpocz
            // 
            txtkon_kodpocz.Location = new System.Drawing.Point(0, 108);
            txtkon_kodpocz.MaxLength = 10;
            txtkon_kodpocz.Name = "txtkon_kodpocz";
            txtkon_kodpocz.Size = new System.Drawing.Size(71, 20);
            txtkon_kodpocz.TabIndex = 26;
            txtkon_kodpocz.Enter += new EventHandler(txtkon_kodpocz_Enter);
            // 
            // labkon_miasto
            // 
            labkon_miasto.AutoSize = true;
            labkon_miasto.Location = new System.Drawing.Point(74, 92);
            labkon_miasto.Name = "labkon_miasto";
            labkon_miasto.Size = new System.Drawing.Size(68, 13);
            labkon_miasto.TabIndex = 27;
            labkon_miasto.Text = "Miejscowość";
            // 
            // txtkon_miasto
            // 
            txtkon_miasto.Location = new System.Drawing.Point(77, 108);
            txtkon_miasto.MaxLength = 30;
            txtkon_miasto.Name = "txtkon_miasto";
            txtkon_miasto.Size = new System.Drawing.Size(148, 20);
            txtkon_miasto.TabIndex = 28;
            txtkon_miasto.Enter += new EventHandler(txtkon_miasto_Enter);
            // 
            // txtkon_adres
            // 
            txtkon_adres.Location = new System.Drawing.Point(232, 108);
            txtkon_adres.MaxLength = 50;
            txtkon_adres.Name = "txtkon_adres";
            txtkon_adres.Size = new System.Drawing.Size(238, 20);
            txtkon_adres.TabIndex = 30;
            txtkon_adres.Enter += new EventHandler(txtkon_adres_Enter);
            // 
            // panDatasp
            // 
            panDatasp.Controls.Add(labdatasp);
            panDatasp.Controls.Add(labopissp);
            panDatasp.Controls.Add(labrodzajsp);
            panDatasp.Controls.Add(cmbrodzajsp);
            panDatasp.Controls.Add(txtdatasp);
            panDatasp.Controls.Add(cmbopissp);
            panDatasp.Dock = DockStyle.Top;
            panDatasp.Location = new System.Drawing.Point(10, 54);
            panDatasp.Name = "panDatasp";
            panDatasp.Size = new System.Drawing.Size(472, 48);
            panDatasp.TabIndex = 62;
            panDatasp.Visible = false;
            panDatasp.Resize += new EventHandler(panDatasp_Resize);
            // 
            // labdatasp
            // 
            labdatasp.AutoSize = true;
            labdatasp.Location = new System.Drawing.Point(366, 5);
            labdatasp.Name = "labdatasp";
            labdatasp.Size = new System.Drawing.Size(83, 13);
            labdatasp.TabIndex = 13;
            labdatasp.Text = "Data dokonania";
            // 
            // labopissp
            // 
            labopissp.AutoSize = true;
            labopissp.Location = new System.Drawing.Point(135, 5);
            labopissp.Name = "labopissp";
            labopissp.Size = new System.Drawing.Size(149, 13);
            labopissp.TabIndex = 11;
            labopissp.Text = "Data dokonania, zakończenia";
            // 
            // labrodzajsp
            // 
            labrodzajsp.AutoSize = true;
            labrodzajsp.Location = new System.Drawing.Point(-3, 5);
            labrodzajsp.Name = "labrodzajsp";
            labrodzajsp.Size = new System.Drawing.Size(90, 13);
            labrodzajsp.TabIndex = 9;
            labrodzajsp.Text = "Rodzaj sprzedaży";
            // 
            // cmbrodzajsp
            // 
            cmbrodzajsp.FormattingEnabled = true;
            cmbrodzajsp.Items.AddRange(new object[] { "metoda kasowa", "samofakturowanie", "odwrotne obciążenie", "procedura marży dla biur podróży", "procedura marży - towary używane", "procedura marży - dzieła sztuki", "procedura marży - przedmioty kolekcjonerskie i antyki", "VAT: Faktura WE uproszczona na mocy art. 135-138 ustawy o ptu", "VAT: Faktura WE uproszczona na mocy artykułu 141 dyrektywy 2006/112/WE" });
            cmbrodzajsp.Location = new System.Drawing.Point(-1, 21);
            cmbrodzajsp.Name = "cmbrodzajsp";
            cmbrodzajsp.Size = new System.Drawing.Size(131, 21);
            cmbrodzajsp.TabIndex = 10;
            // 
            // txtdatasp
            // 
            txtdatasp.Location = new System.Drawing.Point(369, 21);
            txtdatasp.Name = "txtdatasp";
            txtdatasp.Size = new System.Drawing.Size(101, 20);
            txtdatasp.TabIndex = 14;
            // 
            // cmbopissp
            // 
            cmbopissp.FormattingEnabled = true;
            cmbopissp.Items.AddRange(new object[] { "Data dostawy towarów", "Data zakończenia dostawy towarów", "Data wykonania usługi", "Miesiąc i rok sprzedaży", "Miesiąc i rok świadczenia usługi", "" });
            cmbopissp.Location = new System.Drawing.Point(138, 21);
            cmbopissp.Name = "cmbopissp";
            cmbopissp.Size = new System.Drawing.Size(226, 21);
            cmbopissp.TabIndex = 12;
            // 
            // panDokument
            // 
            panDokument.Controls.Add(cbrodzajsp);
            panDokument.Controls.Add(cbdatasp);
            panDokument.Controls.Add(txtdata);
            panDokument.Controls.Add(labdata);
            panDokument.Controls.Add(txtnumer);
            panDokument.Controls.Add(labnumer);
            panDokument.Controls.Add(cmbdokument);
            panDokument.Controls.Add(labdokument);
            panDokument.Dock = DockStyle.Top;
            panDokument.Location = new System.Drawing.Point(10, 3);
            panDokument.Name = "panDokument";
            panDokument.Size = new System.Drawing.Size(472, 51);
            panDokument.TabIndex = 0;
            panDokument.Click += new EventHandler(panDokument_Click);
            panDokument.Resize += new EventHandler(panDokument_Resize);
            // 
            // cbrodzajsp
            // 
            cbrodzajsp.AutoSize = true;
            cbrodzajsp.Location = new System.Drawing.Point(369, 28);
            cbrodzajsp.Name = "cbrodzajsp";
            cbrodzajsp.Size = new System.Drawing.Size(59, 17);
            cbrodzajsp.TabIndex = 7;
            cbrodzajsp.Text = "Rodzaj";
            cbrodzajsp.UseVisualStyleBackColor = true;
            cbrodzajsp.CheckedChanged += new EventHandler(cbrodzajsp_CheckedChanged);
            // 
            // cbdatasp
            // 
            cbdatasp.AutoSize = true;
            cbdatasp.Location = new System.Drawing.Point(430, 29);
            cbdatasp.Name = "cbdatasp";
            cbdatasp.Size = new System.Drawing.Size(49, 17);
            cbdatasp.TabIndex = 8;
            cbdatasp.Text = "Data";
            cbdatasp.UseVisualStyleBackColor = true;
            cbdatasp.CheckedChanged += new EventHandler(cbdatasp_CheckedChanged);
            // 
            // txtdata
            // 
            txtdata.Format = DateTimePickerFormat.Short;
            txtdata.Location = new System.Drawing.Point(267, 26);
            txtdata.Name = "txtdata";
            txtdata.Size = new System.Drawing.Size(96, 20);
            txtdata.TabIndex = 6;
            txtdata.ValueChanged += new EventHandler(txtdata_ValueChanged);
            // 
            // labdata
            // 
            labdata.AutoSize = true;
            labdata.Location = new System.Drawing.Point(264, 10);
            labdata.Name = "labdata";
            labdata.Size = new System.Drawing.Size(90, 13);
            labdata.TabIndex = 5;
            labdata.Text = "Data wystawienia";
            // 
            // txtnumer
            // 
            txtnumer.Location = new System.Drawing.Point(137, 26);
            txtnumer.Name = "txtnumer";
            txtnumer.Size = new System.Drawing.Size(124, 20);
            txtnumer.TabIndex = 4;
            // 
            // labnumer
            // 
            labnumer.AutoSize = true;
            labnumer.Location = new System.Drawing.Point(134, 10);
            labnumer.Name = "labnumer";
            labnumer.Size = new System.Drawing.Size(38, 13);
            labnumer.TabIndex = 3;
            labnumer.Text = "Numer";
            // 
            // cmbdokument
            // 
            cmbdokument.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbdokument.FormattingEnabled = true;
            cmbdokument.Location = new System.Drawing.Point(0, 26);
            cmbdokument.Name = "cmbdokument";
            cmbdokument.Size = new System.Drawing.Size(131, 21);
            cmbdokument.TabIndex = 2;
            cmbdokument.SelectedIndexChanged += new EventHandler(cmbdokument_SelectedIndexChanged);
            // 
            // labdokument
            // 
            labdokument.AutoSize = true;
            labdokument.Location = new System.Drawing.Point(-3, 10);
            labdokument.Name = "labdokument";
            labdokument.Size = new System.Drawing.Size(96, 13);
            labdokument.TabIndex = 1;
            labdokument.Text = "Nazwa dokumentu";
            // 
            // tblSlo
            // 
            tblSlo.Controls.Add(tabKon);
            tblSlo.Controls.Add(tabPro);
            tblSlo.Controls.Add(tabPlat);
            tblSlo.Dock = DockStyle.Fill;
            tblSlo.ItemSize = new System.Drawing.Size(69, 21);
            tblSlo.Location = new System.Drawing.Point(0, 0);
            tblSlo.Name = "tblSlo";
            tblSlo.SelectedIndex = 0;
            tblSlo.Size = new System.Drawing.Size(432, 502);
            tblSlo.TabIndex = 0;
            // 
            // tabKon
            // 
            tabKon.Controls.Add(gridKon);
            tabKon.Controls.Add(toolKon);
            tabKon.Location = new System.Drawing.Point(4, 25);
            tabKon.Name = "tabKon";
            tabKon.Padding = new System.Windows.Forms.Padding(3);
            tabKon.Size = new System.Drawing.Size(424, 473);
            tabKon.TabIndex = 0;
            tabKon.Text = "Kontrahenci";
            tabKon.UseVisualStyleBackColor = true;
            // 
            // gridKon
            // 
            gridKon.AllowUserToAddRows = false;
            gridKon.AllowUserToDeleteRows = false;
            gridKon.AllowUserToOrderColumns = true;
            gridKon.BackgroundColor = System.Drawing.SystemColors.Window;
            gridKon.BorderStyle = BorderStyle.None;
            gridKon.ContextMenuStrip = mnuSlownik;
            gridKon.Dock = DockStyle.Fill;
            gridKon.Location = new System.Drawing.Point(3, 28);
            gridKon.MultiSelect = false;
            gridKon.Name = "gridKon";
            gridKon.RowHeadersWidth = 25;
            gridKon.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            gridKon.Size = new System.Drawing.Size(418, 442);
            gridKon.TabIndex = 102;
            gridKon.CellValueChanged += new DataGridViewCellEventHandler(gridKon_CellValueChanged);
            gridKon.MouseDown += new MouseEventHandler(gridKon_MouseDown);
            gridKon.CellDoubleClick += new DataGridViewCellEventHandler(gridKon_CellDoubleClick);
            gridKon.MouseMove += new MouseEventHandler(gridKon_MouseMove);
            // 
            // mnuSlownik
            // 
            mnuSlownik.Items.AddRange(new ToolStripItem[] { mnuSloUkryj, toolStripMenuItem9, mnuSloFiltrowane, mnuSloWszystkie, toolStripMenuItem10, mnuSloOdswiez });
            mnuSlownik.Name = "mnuSlownik";
            mnuSlownik.Size = new System.Drawing.Size(184, 104);
            mnuSlownik.Opening += new System.ComponentModel.CancelEventHandler(mnuSlownik_Opening);
            // 
            // mnuSloUkryj
            // 
            mnuSloUkryj.Image = Properties.Resources.ukryj;
            mnuSloUkryj.Name = "mnuSloUkryj";
            mnuSloUkryj.Size = new System.Drawing.Size(183, 22);
            mnuSloUkryj.Text = "Ukryj";
            mnuSloUkryj.Click += new EventHandler(mnuSloUkryj_Click);
            // 
            // toolStripMenuItem9
            // 
            toolStripMenuItem9.Name = "toolStripMenuItem9";
            toolStripMenuItem9.Size = new System.Drawing.Size(180, 6);
            // 
            // mnuSloFiltrowane
            // 
            mnuSloFiltrowane.Image = Properties.Resources.filtr;
            mnuSloFiltrowane.Name = "mnuSloFiltrowane";
            mnuSloFiltrowane.Size = new System.Drawing.Size(183, 22);
            mnuSloFiltrowane.Text = "Pokaż filtrowane";
            mnuSloFiltrowane.Click += new EventHandler(mnuSloFiltrowane_Click);
            // 
            // mnuSloWszystkie
            // 
            mnuSloWszystkie.Image = Properties.Resources.wszystkie;
            mnuSloWszystkie.Name = "mnuSloWszystkie";
            mnuSloWszystkie.Size = new System.Drawing.Size(183, 22);
            mnuSloWszystkie.Text = "Pokaż wszystkie";
            mnuSloWszystkie.Click += new EventHandler(mnuSloWszystkie_Click);
            // 
            // toolStripMenuItem10
            // 
            toolStripMenuItem10.Name = "toolStripMenuItem10";
            toolStripMenuItem10.Size = new System.Drawing.Size(180, 6);
            // 
            // mnuSloOdswiez
            // 
            mnuSloOdswiez.Image = Properties.Resources.odswiez;
            mnuSloOdswiez.Name = "mnuSloOdswiez";
            mnuSloOdswiez.Size = new System.Drawing.Size(183, 22);
            mnuSloOdswiez.Text = "Odśwież";
            mnuSloOdswiez.Click += new EventHandler(mnuSloOdswiez_Click);
            // 
            // toolKon
            // 
            toolKon.Items.AddRange(new ToolStripItem[] { toolStripLabel1, cmbfiltrkon, toolStripDropDownButton1, txtfiltrkon, butfiltrkon });
            toolKon.Location = new System.Drawing.Point(3, 3);
            toolKon.Name = "toolKon";
            toolKon.RenderMode = ToolStripRenderMode.System;
            toolKon.Size = new System.Drawing.Size(418, 25);
            toolKon.TabIndex = 0;
            toolKon.Text = "toolKon";
            // 
            // toolStripLabel1
            // 
            toolStripLabel1.Name = "toolStripLabel1";
            toolStripLabel1.Size = new System.Drawing.Size(62, 22);
            toolStripLabel1.Text = "Kolumna:";
            // 
            // cmbfiltrkon
            // 
            cmbfiltrkon.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbfiltrkon.FlatStyle = FlatStyle.Standard;
            cmbfiltrkon.MaxDropDownItems = 24;
            cmbfiltrkon.Name = "cmbfiltrkon";
            cmbfiltrkon.Size = new System.Drawing.Size(100, 25);
            // 
            // toolStripDropDownButton1
            // 
            toolStripDropDownButton1.DisplayStyle = ToolStripItemDisplayStyle.Text;
            toolStripDropDownButton1.DropDownItems.AddRange(new ToolStripItem[] { toolStripMenuItem1, toolStripMenuItem2 });
            toolStripDropDownButton1.Enabled = false;
            toolStripDropDownButton1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripDropDownButton1.Image")));
            toolStripDropDownButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            toolStripDropDownButton1.Name = "toolStripDropDownButton1";
            toolStripDropDownButton1.ShowDropDownArrow = false;
            toolStripDropDownButton1.Size = new System.Drawing.Size(21, 22);
            toolStripDropDownButton1.Text = "~";
            toolStripDropDownButton1.ToolTipText = "Rodzaj porównania";
            // 
            // toolStripMenuItem1
            // 
            toolStripMenuItem1.Name = "toolStripMenuItem1";
            toolStripMenuItem1.Size = new System.Drawing.Size(205, 22);
            toolStripMenuItem1.Text = "=  - równa od jewej";
            // 
            // toolStripMenuItem2
            // 
            toolStripMenuItem2.Name = "toolStripMenuItem2";
            toolStripMenuItem2.Size = new System.Drawing.Size(205, 22);
            toolStripMenuItem2.Text = "~ - zawiera wyraz";
            // 
            // txtfiltrkon
            // 
            txtfiltrkon.Name = "txtfiltrkon";
            txtfiltrkon.Size = new System.Drawing.Size(100, 25);
            txtfiltrkon.KeyDown += new KeyEventHandler(txtfiltrkon_KeyDown);
            // 
            // butfiltrkon
            // 
            butfiltrkon.DisplayStyle = ToolStripItemDisplayStyle.Text;
            butfiltrkon.ImageTransparentColor = System.Drawing.Color.Magenta;
            butfiltrkon.Name = "butfiltrkon";
            butfiltrkon.Size = new System.Drawing.Size(45, 22);
            butfiltrkon.Text = "Filtruj";
            butfiltrkon.Click += new EventHandler(butfiltrkon_Click);
            // 
            // tabPro
            // 
            tabPro.Controls.Add(gridPro);
            tabPro.Controls.Add(tooPro);
            tabPro.Location = new System.Drawing.Point(4, 25);
            tabPro.Name = "tabPro";
            tabPro.Padding = new System.Windows.Forms.Padding(3);
            tabPro.Size = new System.Drawing.Size(424, 473);
            tabPro.TabIndex = 1;
            tabPro.Text = "Produkty (towary, usługi)";
            tabPro.UseVisualStyleBackColor = true;
            // 
            // gridPro
            // 
            gridPro.AllowUserToAddRows = false;
            gridPro.AllowUserToDeleteRows = false;
            gridPro.AllowUserToOrderColumns = true;
            gridPro.BackgroundColor = System.Drawing.SystemColors.Window;
            gridPro.BorderStyle = BorderStyle.None;
            gridPro.ContextMenuStrip = mnuSlownik;
            gridPro.Dock = DockStyle.Fill;
            gridPro.Location = new System.Drawing.Point(3, 28);
            gridPro.MultiSelect = false;
            gridPro.Name = "gridPro";
            gridPro.RowHeadersWidth = 25;
            gridPro.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            gridPro.Size = new System.Drawing.Size(418, 442);
            gridPro.TabIndex = 104;
            gridPro.CellValueChanged += new DataGridViewCellEventHandler(gridPro_CellValueChanged);
            gridPro.MouseDown += new MouseEventHandler(gridPro_MouseDown);
            gridPro.CellDoubleClick += new DataGridViewCellEventHandler(gridPro_CellDoubleClick);
            gridPro.MouseMove += new MouseEventHandler(gridPro_MouseMove);
            // 
            // tooPro
            // 
            tooPro.Items.AddRange(new ToolStripItem[] { toolStripLabel2, cmbfiltrpro, toolStripDropDownButton2, txtfiltrpro, butfiltrpro });
            tooPro.Location = new System.Drawing.Point(3, 3);
            tooPro.Name = "tooPro";
            tooPro.RenderMode = ToolStripRenderMode.System;
            tooPro.Size = new System.Drawing.Size(418, 25);
            tooPro.TabIndex = 103;
            tooPro.Text = "toolPro";
            // 
            // toolStripLabel2
            // 
            toolStripLabel2.Name = "toolStripLabel2";
            toolStripLabel2.Size = new System.Drawing.Size(62, 22);
            toolStripLabel2.Text = "Kolumna:";
            // 
            // cmbfiltrpro
            // 
            cmbfiltrpro.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbfiltrpro.FlatStyle = FlatStyle.Standard;
            cmbfiltrpro.MaxDropDownItems = 24;
            cmbfiltrpro.Name = "cmbfiltrpro";
            cmbfiltrpro.Size = new System.Drawing.Size(100, 25);
            // 
            // toolStripDropDownButton2
            // 
            toolStripDropDownButton2.DisplayStyle = ToolStripItemDisplayStyle.Text;
            toolStripDropDownButton2.DropDownItems.AddRange(new ToolStripItem[] { toolStripMenuItem3, toolStripMenuItem4 });
            toolStripDropDownButton2.Enabled = false;
            toolStripDropDownButton2.Image = ((System.Drawing.Image)(resources.GetObject("toolStripDropDownButton2.Image")));
            toolStripDropDownButton2.ImageTransparentColor = System.Drawing.Color.Magenta;
            toolStripDropDownButton2.Name = "toolStripDropDownButton2";
            toolStripDropDownButton2.ShowDropDownArrow = false;
            toolStripDropDownButton2.Size = new System.Drawing.Size(21, 22);
            toolStripDropDownButton2.Text = "~";
            toolStripDropDownButton2.ToolTipText = "Rodzaj porównania";
            // 
            // toolStripMenuItem3
            // 
            toolStripMenuItem3.Name = "toolStripMenuItem3";
            toolStripMenuItem3.Size = new System.Drawing.Size(205, 22);
            toolStripMenuItem3.Text = "=  - równa od jewej";
            // 
            // toolStripMenuItem4
            // 
            toolStripMenuItem4.Name = "toolStripMenuItem4";
            toolStripMenuItem4.Size = new System.Drawing.Size(205, 22);
            toolStripMenuItem4.Text = "~ - zawiera wyraz";
            // 
            // txtfiltrpro
            // 
            txtfiltrpro.Name = "txtfiltrpro";
            txtfiltrpro.Size = new System.Drawing.Size(100, 25);
            txtfiltrpro.KeyDown += new KeyEventHandler(txtfiltrpro_KeyDown);
            // 
            // butfiltrpro
            // 
            butfiltrpro.DisplayStyle = ToolStripItemDisplayStyle.Text;
            butfiltrpro.ImageTransparentColor = System.Drawing.Color.Magenta;
            butfiltrpro.Name = "butfiltrpro";
            butfiltrpro.Size = new System.Drawing.Size(45, 22);
            butfiltrpro.Text = "Filtruj";
            butfiltrpro.Click += new EventHandler(butfiltrpro_Click);
            // 
            // tabPlat
            // 
            tabPlat.Controls.Add(gridPla);
            tabPlat.Controls.Add(toolPlat);
            tabPlat.Location = new System.Drawing.Point(4, 25);
            tabPlat.Name = "tabPlat";
            tabPlat.Padding = new System.Windows.Forms.Padding(3);
            tabPlat.Size = new System.Drawing.Size(424, 473);
            tabPlat.TabIndex = 2;
            tabPlat.Text = "Forma płatności";
            tabPlat.UseVisualStyleBackColor = true;
            // 
            // gridPla
            // 
            gridPla.AllowUserToAddRows = false;
            gridPla.AllowUserToDeleteRows = false;
            gridPla.AllowUserToOrderColumns = true;
            gridPla.BackgroundColor = System.Drawing.SystemColors.Window;
            gridPla.BorderStyle = BorderStyle.None;
            gridPla.ContextMenuStrip = mnuSlownik;
            gridPla.Dock = DockStyle.Fill;
            gridPla.Location = new System.Drawing.Point(3, 28);
            gridPla.MultiSelect = false;
            gridPla.Name = "gridPla";
            gridPla.RowHeadersWidth = 25;
            gridPla.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            gridPla.Size = new System.Drawing.Size(418, 442);
            gridPla.TabIndex = 105;
            gridPla.CellValueChanged += new DataGridViewCellEventHandler(gridPla_CellValueChanged);
            gridPla.MouseDown += new MouseEventHandler(gridPla_MouseDown);
            gridPla.CellDoubleClick += new DataGridViewCellEventHandler(gridPla_CellDoubleClick);
            gridPla.MouseMove += new MouseEventHandler(gridPla_MouseMove);
            // 
            // toolPlat
            // 
            toolPlat.Items.AddRange(new ToolStripItem[] { toolStripLabel3, cmbfiltrpla, toolStripDropDownButton3, txtfiltrpla, butfiltrpla });
            toolPlat.Location = new System.Drawing.Point(3, 3);
            toolPlat.Name = "toolPlat";
            toolPlat.RenderMode = ToolStripRenderMode.System;
            toolPlat.Size = new System.Drawing.Size(418, 25);
            toolPlat.TabIndex = 104;
            toolPlat.Text = "toolPro";
            // 
            // toolStripLabel3
            // 
            toolStripLabel3.Name = "toolStripLabel3";
            toolStripLabel3.Size = new System.Drawing.Size(62, 22);
            toolStripLabel3.Text = "Kolumna:";
            // 
            // cmbfiltrpla
            // 
            cmbfiltrpla.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbfiltrpla.FlatStyle = FlatStyle.Standard;
            cmbfiltrpla.MaxDropDownItems = 24;
            cmbfiltrpla.Name = "cmbfiltrpla";
            cmbfiltrpla.Size = new System.Drawing.Size(100, 25);
            // 
            // toolStripDropDownButton3
            // 
            toolStripDropDownButton3.DisplayStyle = ToolStripItemDisplayStyle.Text;
            toolStripDropDownButton3.DropDownItems.AddRange(new ToolStripItem[] { toolStripMenuItem6, toolStripMenuItem7 });
            toolStripDropDownButton3.Enabled = false;
            toolStripDropDownButton3.Image = ((System.Drawing.Image)(resources.GetObject("toolStripDropDownButton3.Image")));
            toolStripDropDownButton3.ImageTransparentColor = System.Drawing.Color.Magenta;
            toolStripDropDownButton3.Name = "toolStripDropDownButton3";
            toolStripDropDownButton3.ShowDropDownArrow = false;
            toolStripDropDownButton3.Size = new System.Drawing.Size(21, 22);
            toolStripDropDownButton3.Text = "~";
            toolStripDropDownButton3.ToolTipText = "Rodzaj porównania";
            // 
            // toolStripMenuItem6
            // 
            toolStripMenuItem6.Name = "toolStripMenuItem6";
            toolStripMenuItem6.Size = new System.Drawing.Size(205, 22);
            toolStripMenuItem6.Text = "=  - równa od jewej";
            // 
            // toolStripMenuItem7
            // 
            toolStripMenuItem7.Name = "toolStripMenuItem7";
            toolStripMenuItem7.Size = new System.Drawing.Size(205, 22);
            toolStripMenuItem7.Text = "~ - zawiera wyraz";
            // 
            // txtfiltrpla
            // 
            txtfiltrpla.Name = "txtfiltrpla";
            txtfiltrpla.Size = new System.Drawing.Size(100, 25);
            txtfiltrpla.KeyDown += new KeyEventHandler(txtfiltrpla_KeyDown);
            // 
            // butfiltrpla
            // 
            butfiltrpla.DisplayStyle = ToolStripItemDisplayStyle.Text;
            butfiltrpla.ImageTransparentColor = System.Drawing.Color.Magenta;
            butfiltrpla.Name = "butfiltrpla";
            butfiltrpla.Size = new System.Drawing.Size(45, 22);
            butfiltrpla.Text = "Filtruj";
            butfiltrpla.Click += new EventHandler(butfiltrpla_Click);
            // 
            // statMenu
            // 
            statMenu.Items.AddRange(new ToolStripItem[] { statText });
            statMenu.Location = new System.Drawing.Point(0, 557);
            statMenu.Name = "statMenu";
            statMenu.Size = new System.Drawing.Size(1114, 22);
            statMenu.TabIndex = 73;
            statMenu.Text = "statusStrip1";
            // 
            // statText
            // 
            statText.Name = "statText";
            statText.Size = new System.Drawing.Size(155, 17);
            statText.Text = "Łączenie z bazą danych...";
            // 
            // menuPozycje
            // 
            menuPozycje.Items.AddRange(new ToolStripItem[] { mnuPozWstaw, mnuPozUsun, toolStripMenuItem8, mnuPozWyzej, mnuPozNizej });
            menuPozycje.Name = "menuPozycje";
            menuPozycje.Size = new System.Drawing.Size(172, 98);
            menuPozycje.Opening += new System.ComponentModel.CancelEventHandler(menuPozycje_Opening);
            // 
            // mnuPozWstaw
            // 
            mnuPozWstaw.Image = Properties.Resources.wstaw;
            mnuPozWstaw.Name = "mnuPozWstaw";
            mnuPozWstaw.Size = new System.Drawing.Size(171, 22);
            mnuPozWstaw.Text = "Wstaw wiersz";
            mnuPozWstaw.Click += new EventHandler(mnuPozWstaw_Click);
            // 
            // mnuPozUsun
            // 
            mnuPozUsun.Image = Properties.Resources.usun;
            mnuPozUsun.Name = "mnuPozUsun";
            mnuPozUsun.Size = new System.Drawing.Size(171, 22);
            mnuPozUsun.Text = "Usuń wiersz";
            mnuPozUsun.Click += new EventHandler(mnuPozUsun_Click);
            // 
            // toolStripMenuItem8
            // 
            toolStripMenuItem8.Name = "toolStripMenuItem8";
            toolStripMenuItem8.Size = new System.Drawing.Size(168, 6);
            // 
            // mnuPozWyzej
            // 
            mnuPozWyzej.Image = Properties.Resources.gora;
            mnuPozWyzej.Name = "mnuPozWyzej";
            mnuPozWyzej.Size = new System.Drawing.Size(171, 22);
            mnuPozWyzej.Text = "Przesuń wyżej";
            mnuPozWyzej.Click += new EventHandler(mnuPozWyzej_Click);
            // 
            // mnuPozNizej
            // 
            mnuPozNizej.Image = Properties.Resources.dol;
            mnuPozNizej.Name = "mnuPozNizej";
            mnuPozNizej.Size = new System.Drawing.Size(171, 22);
            mnuPozNizej.Text = "Przesuń niżej";
            mnuPozNizej.Click += new EventHandler(mnuPozNizej_Click);
            // 
            // karDOKUM
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(1114, 579);
            Controls.Add(splitKar);
            Controls.Add(toolMenu);
            Controls.Add(mnuGorne);
            Controls.Add(statMenu);
            Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            Name = "karDOKUM";
            Text = "DragOn Faktury 12";
            Load += new EventHandler(karDOKUM_Load);
            Shown += new EventHandler(karDOKUM_Shown);
            FormClosing += new FormClosingEventHandler(karDOKUM_FormClosing);
            mnuGorne.ResumeLayout(false);
            mnuGorne.PerformLayout();
            toolMenu.ResumeLayout(false);
            toolMenu.PerformLayout();
            splitKar.Panel1.ResumeLayout(false);
            splitKar.Panel2.ResumeLayout(false);
            splitKar.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(gridKar)).EndInit();
            mnuKartoteka.ResumeLayout(false);
            splitDok.Panel1.ResumeLayout(false);
            splitDok.Panel2.ResumeLayout(false);
            splitDok.ResumeLayout(false);
            tblDok.ResumeLayout(false);
            tabDok.ResumeLayout(false);
            tblPozycje.ResumeLayout(false);
            tabPozycje.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(gridPozycje)).EndInit();
            tabKorekta.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(gridKorekta)).EndInit();
            tabUwagi.ResumeLayout(false);
            tabUwagi.PerformLayout();
            tabNotatki.ResumeLayout(false);
            tabNotatki.PerformLayout();
            panWystawil.ResumeLayout(false);
            panWystawil.PerformLayout();
            panPlanosc.ResumeLayout(false);
            panPlanosc.PerformLayout();
            panPrzyciski.ResumeLayout(false);
            panKontrahent.ResumeLayout(false);
            panKontrahent.PerformLayout();
            panDatasp.ResumeLayout(false);
            panDatasp.PerformLayout();
            panDokument.ResumeLayout(false);
            panDokument.PerformLayout();
            tblSlo.ResumeLayout(false);
            tabKon.ResumeLayout(false);
            tabKon.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(gridKon)).EndInit();
            mnuSlownik.ResumeLayout(false);
            toolKon.ResumeLayout(false);
            toolKon.PerformLayout();
            tabPro.ResumeLayout(false);
            tabPro.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(gridPro)).EndInit();
            tooPro.ResumeLayout(false);
            tooPro.PerformLayout();
            tabPlat.ResumeLayout(false);
            tabPlat.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(gridPla)).EndInit();
            toolPlat.ResumeLayout(false);
            toolPlat.PerformLayout();
            statMenu.ResumeLayout(false);
            statMenu.PerformLayout();
            menuPozycje.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.MenuStrip mnuGorne;
        private System.Windows.Forms.ToolStripMenuItem mnuBaza;
        private System.Windows.Forms.ToolStripMenuItem mnuBazaOtworz;
        private System.Windows.Forms.ToolStripMenuItem mnuBazaNowa;
        private System.Windows.Forms.ToolStripSeparator mnuBazaSep1;
        private System.Windows.Forms.ToolStripMenuItem mnuBazaWlas;
        private System.Windows.Forms.ToolStripSeparator mnuBazaSep2;
        private System.Windows.Forms.ToolStripMenuItem mnuBazaDrukuj;
        private System.Windows.Forms.ToolStripSeparator mnuBazaSep3;
        private System.Windows.Forms.ToolStripMenuItem mnuBazaZamknij;
        private System.Windows.Forms.ToolStripMenuItem mnuEdycja;
        private System.Windows.Forms.ToolStripMenuItem undoToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem redoToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripMenuItem cutToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem copyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem pasteToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripMenuItem selectAllToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mnuNarzedzia;
        private System.Windows.Forms.ToolStripMenuItem mnuNarzParProg;
        private System.Windows.Forms.ToolStripMenuItem mnuNarzParBaza;
        private System.Windows.Forms.ToolStripSeparator mnuNarzSep1;
        private System.Windows.Forms.ToolStripMenuItem mnuNarzedziaAktualizacje;
        private System.Windows.Forms.ToolStripMenuItem mnuPomoc;
        private System.Windows.Forms.ToolStripMenuItem menuPomocSpis;
        private System.Windows.Forms.ToolStripSeparator menuPomocSep1;
        private System.Windows.Forms.ToolStripMenuItem menuPomocPodrecznik;
        private System.Windows.Forms.ToolStripSeparator menuPomocSep2;
        private System.Windows.Forms.ToolStripMenuItem menuPomocPytanie;
        private System.Windows.Forms.ToolStripSeparator menuPomocSep4;
        private System.Windows.Forms.ToolStripMenuItem menuPomocLicencja;
        private System.Windows.Forms.ToolStripMenuItem menuPomocProgram;
        private System.Windows.Forms.ToolStrip toolMenu;
        private System.Windows.Forms.ToolStripLabel labRejestr;
        private System.Windows.Forms.ToolStripComboBox cmbrejestr;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripLabel labfiltr;
        private System.Windows.Forms.ToolStripComboBox cmbfiltr;
        private System.Windows.Forms.ToolStripDropDownButton cmbznak;
        private System.Windows.Forms.ToolStripMenuItem zmbznakrowna;
        private System.Windows.Forms.ToolStripMenuItem cmbznakpodobna;
        private System.Windows.Forms.ToolStripTextBox txtfiltr;
        private System.Windows.Forms.ToolStripButton butfiltruj;
        private System.Windows.Forms.ToolStripButton butKarZamknij;
        private System.Windows.Forms.ToolStripButton butKarUsun;
        private System.Windows.Forms.ToolStripButton butKarEdycja;
        private System.Windows.Forms.ToolStripButton butKarPodglad;
        private System.Windows.Forms.ToolStripButton butKarDrukuj;
        private System.Windows.Forms.ToolStripButton butKarNowy;
        private System.Windows.Forms.SplitContainer splitKar;
        private System.Windows.Forms.DataGridView gridKar;
        private System.Windows.Forms.ContextMenuStrip mnuKartoteka;
        private System.Windows.Forms.ToolStripMenuItem mnuKarFakturuj;
        private System.Windows.Forms.ToolStripSeparator mnuKarSepF;
        private System.Windows.Forms.ToolStripMenuItem mnuKarZaplacone;
        private System.Windows.Forms.ToolStripSeparator mnuKarSep0;
        private System.Windows.Forms.ToolStripMenuItem mnuKarNowy;
        private System.Windows.Forms.ToolStripMenuItem mnuKarPodglad;
        private System.Windows.Forms.ToolStripMenuItem mnuKarEdycja;
        private System.Windows.Forms.ToolStripMenuItem mnuKarUsun;
        private System.Windows.Forms.ToolStripSeparator mnuKarSep3;
        private System.Windows.Forms.ToolStripMenuItem mnuKarDrukuj;
        private System.Windows.Forms.ToolStripSeparator mnuKarSep5;
        private System.Windows.Forms.ToolStripMenuItem mnuKarKopiuj;
        private System.Windows.Forms.ToolStripMenuItem mnuKarWklej;
        private System.Windows.Forms.ToolStripSeparator mnuKarSep1;
        private System.Windows.Forms.ToolStripMenuItem mnuKarSuma;
        private System.Windows.Forms.ToolStripSeparator mnuKarSep2;
        private System.Windows.Forms.ToolStripMenuItem mnuKarOdswierz;
        private System.Windows.Forms.ToolStripSeparator mnuKarSep4;
        private System.Windows.Forms.ToolStripMenuItem mnuKarWyglad;
        private System.Windows.Forms.SplitContainer splitDok;
        private System.Windows.Forms.TabControl tblDok;
        private System.Windows.Forms.TabPage tabDok;
        private System.Windows.Forms.TabControl tblPozycje;
        private System.Windows.Forms.TabPage tabPozycje;
        private System.Windows.Forms.DataGridView gridPozycje;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPozLp;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPozNazwa;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPozIlosc;
        private System.Windows.Forms.DataGridViewComboBoxColumn colPozJm;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPozCenanet;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPozCenabr;
        private System.Windows.Forms.DataGridViewComboBoxColumn colPozStVAT;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPozNetto;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPozVAT;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPozBrutto;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colPozUkryj;
        private System.Windows.Forms.TabPage tabKorekta;
        private System.Windows.Forms.DataGridView gridKorekta;
        private System.Windows.Forms.DataGridViewTextBoxColumn colKorLp;
        private System.Windows.Forms.DataGridViewTextBoxColumn colKorNazwa;
        private System.Windows.Forms.DataGridViewTextBoxColumn colKorIlosc;
        private System.Windows.Forms.DataGridViewTextBoxColumn colKorJm;
        private System.Windows.Forms.DataGridViewTextBoxColumn colKorCenanet;
        private System.Windows.Forms.DataGridViewTextBoxColumn colKorCenabr;
        private System.Windows.Forms.DataGridViewTextBoxColumn colKorStVAT;
        private System.Windows.Forms.DataGridViewTextBoxColumn colKorNetto;
        private System.Windows.Forms.DataGridViewTextBoxColumn colKorVAT;
        private System.Windows.Forms.DataGridViewTextBoxColumn colKorBrutto;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colKorUkryj;
        private System.Windows.Forms.TabPage tabUwagi;
        private System.Windows.Forms.TextBox txtuwagi;
        private System.Windows.Forms.TabPage tabNotatki;
        private System.Windows.Forms.TextBox txtnotatki;
        private System.Windows.Forms.Label labNotatki;
        private System.Windows.Forms.Panel panWystawil;
        private System.Windows.Forms.TextBox txtbrutto;
        private System.Windows.Forms.Label labbrutto;
        private System.Windows.Forms.TextBox txtvat;
        private System.Windows.Forms.Label labvat;
        private System.Windows.Forms.TextBox txtnetto;
        private System.Windows.Forms.Label labnetto;
        private System.Windows.Forms.TextBox txtwystawil;
        private System.Windows.Forms.Label labuwagi;
        private System.Windows.Forms.Panel panPlanosc;
        private System.Windows.Forms.TextBox txtzaplacono;
        private System.Windows.Forms.ComboBox cmbplat_termin;
        private System.Windows.Forms.ComboBox cmbplat_dni;
        private System.Windows.Forms.ComboBox cmbplat_forma;
        private System.Windows.Forms.Label labplat_termin;
        private System.Windows.Forms.Label labplat_dni;
        private System.Windows.Forms.Label labplat_forma;
        private System.Windows.Forms.CheckBox cbzaplacono;
        private System.Windows.Forms.Panel panPrzyciski;
        private System.Windows.Forms.Button butAnuluj;
        private System.Windows.Forms.Button butZapisz;
        private System.Windows.Forms.Panel panKontrahent;
        private System.Windows.Forms.Label labpodstawa;
        private System.Windows.Forms.TextBox txtkon_nazwa;
        private System.Windows.Forms.ComboBox cmbkor_numer;
        private System.Windows.Forms.Label labkor_numer;
        private System.Windows.Forms.Label labkon_nazwa;
        private System.Windows.Forms.Label labwydane;
        private System.Windows.Forms.Label labkon_nip;
        private System.Windows.Forms.TextBox txtwydane;
        private System.Windows.Forms.TextBox txtkon_nip;
        private System.Windows.Forms.TextBox txtpodstawa;
        private System.Windows.Forms.Label labkon_kodpocz;
        private System.Windows.Forms.Label labkon_adres;
        private System.Windows.Forms.TextBox txtkon_kodpocz;
        private System.Windows.Forms.Label labkon_miasto;
        private System.Windows.Forms.TextBox txtkon_miasto;
        private System.Windows.Forms.TextBox txtkon_adres;
        private System.Windows.Forms.Panel panDatasp;
        private System.Windows.Forms.Label labdatasp;
        private System.Windows.Forms.Label labopissp;
        private System.Windows.Forms.Label labrodzajsp;
        private System.Windows.Forms.ComboBox cmbrodzajsp;
        private System.Windows.Forms.TextBox txtdatasp;
        private System.Windows.Forms.ComboBox cmbopissp;
        private System.Windows.Forms.Panel panDokument;
        private System.Windows.Forms.CheckBox cbrodzajsp;
        private System.Windows.Forms.CheckBox cbdatasp;
        private System.Windows.Forms.DateTimePicker txtdata;
        private System.Windows.Forms.Label labdata;
        private System.Windows.Forms.TextBox txtnumer;
        private System.Windows.Forms.Label labnumer;
        private System.Windows.Forms.ComboBox cmbdokument;
        private System.Windows.Forms.Label labdokument;
        private System.Windows.Forms.TabControl tblSlo;
        private System.Windows.Forms.TabPage tabKon;
        private System.Windows.Forms.DataGridView gridKon;
        private System.Windows.Forms.ContextMenuStrip mnuSlownik;
        private System.Windows.Forms.ToolStripMenuItem mnuSloUkryj;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem9;
        private System.Windows.Forms.ToolStripMenuItem mnuSloFiltrowane;
        private System.Windows.Forms.ToolStripMenuItem mnuSloWszystkie;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem10;
        private System.Windows.Forms.ToolStripMenuItem mnuSloOdswiez;
        private System.Windows.Forms.ToolStrip toolKon;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.ToolStripComboBox cmbfiltrkon;
        private System.Windows.Forms.ToolStripDropDownButton toolStripDropDownButton1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2;
        private System.Windows.Forms.ToolStripTextBox txtfiltrkon;
        private System.Windows.Forms.ToolStripButton butfiltrkon;
        private System.Windows.Forms.TabPage tabPro;
        private System.Windows.Forms.DataGridView gridPro;
        private System.Windows.Forms.ToolStrip tooPro;
        private System.Windows.Forms.ToolStripLabel toolStripLabel2;
        private System.Windows.Forms.ToolStripComboBox cmbfiltrpro;
        private System.Windows.Forms.ToolStripDropDownButton toolStripDropDownButton2;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem4;
        private System.Windows.Forms.ToolStripTextBox txtfiltrpro;
        private System.Windows.Forms.ToolStripButton butfiltrpro;
        private System.Windows.Forms.TabPage tabPlat;
        private System.Windows.Forms.DataGridView gridPla;
        private System.Windows.Forms.ToolStrip toolPlat;
        private System.Windows.Forms.ToolStripLabel toolStripLabel3;
        private System.Windows.Forms.ToolStripComboBox cmbfiltrpla;
        private System.Windows.Forms.ToolStripDropDownButton toolStripDropDownButton3;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem6;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem7;
        private System.Windows.Forms.ToolStripTextBox txtfiltrpla;
        private System.Windows.Forms.ToolStripButton butfiltrpla;
        private System.Windows.Forms.StatusStrip statMenu;
        private System.Windows.Forms.ToolStripStatusLabel statText;
        private System.Windows.Forms.ContextMenuStrip menuPozycje;
        private System.Windows.Forms.ToolStripMenuItem mnuPozWstaw;
        private System.Windows.Forms.ToolStripMenuItem mnuPozUsun;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem8;
        private System.Windows.Forms.ToolStripMenuItem mnuPozWyzej;
        private System.Windows.Forms.ToolStripMenuItem mnuPozNizej;
    }
}
