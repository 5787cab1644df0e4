/*
 * Main window of a cake bazaar manager with three tabs for orders, cakes and guests; each tab
 * shows a read-only grid filled from DBAssistent and the selected record's details beside it. Each
 * tab runs the same loop: a refresh method rebinds the grid, filtered or not, puts back the
 * remembered current ID and sets CurrentCell. The grid's SelectionChanged handler then loads that
 * record and fills or clears the detail controls. The three akt…ID fields are the shared state: 0
 * means the first row, -1 the last row, any other value a record ID to look up. Cakes and guests
 * are edited in modal dialogs that get this form and the DBAssistent; orders are edited in place,
 * checked by komplexePlausisBestellungen and written through updateBestellung. On the order tab
 * the quantity is held within the cake's stock, and the total is recomputed whenever the cake or
 * the quantity changes.
 */
namespace KuchenBasar {
  using System;
  using System.Collections.Generic;
  using System.ComponentModel;
  using System.Drawing;
  using System.Windows.Forms;

  public partial class FormMain : Form, IKuchenBasar
  {
    /// <summary>
    /// Builds the controls, then fills all three tabs through the same refresh path that later user
    /// actions use.
    /// </summary>
    public FormMain()
    {
      // Created before the try block and before any refresh, because every refresh and select
      // handler reads data through this instance.
      this.dbAssistent = new DBAssistent();

      try
      {
        // Must run before the IDs are set and the grids are filled, since the refresh methods read
        // the filter check boxes and write to the grids it creates.
        InitializeComponent();

        // With every ID at 0, the first refresh of each grid selects its first row.
        this.aktGaesteID = 0;
        this.aktKuchenID = 0;
        this.aktBestellungenID = 0;

        this.refreshGaesteDaten();
        this.refreshKuchenDaten();
        // Binds the order's combo boxes, which an empty order grid would leave unbound.
        this.selectBestellungenElement_Click(new object(), new EventArgs());
        this.refreshBestellungenDaten();
      }
      catch
      {
        //   verrichte Dispose() und wirf die Ausnahme erneut aus, damit sie von der obersten fangenden Fkt. geloggt wird
        base.Dispose(true);
        // A bare throw rethrows the same exception with its stack trace intact, after the form's
        // resources have been released.
        throw;
      }
    }
    // FormMain.FormMain


    public virtual int AktGaesteID
    {
      // Current guest ID as held by this form: 0 makes the next refresh select the first row, -1
      // the last row, any other value the row whose ID matches.
      get
      {
        int result = this.aktGaesteID;
        return result;
      }
      set
      {
        this.aktGaesteID = value;
      }
    }


    /// <summary>
    /// Current cake ID, with the same meaning of 0, -1 and a record ID as the guest ID; the
    /// new-cake path reads it back after the dialog closes.
    /// </summary>
    public virtual int AktKuchenID
    {
      get
      {
        int result = this.aktKuchenID;
        return result;
      }
      set
      {
        this.aktKuchenID = value;
      }
    }


    /// <summary>
    /// Current order ID; buttonBestellungenNeu_Click sets it through this property to -1 so the
    /// refresh selects the last row.
    /// </summary>
    public virtual int AktBestellungenID
    {
      get
      {
        int result = this.aktBestellungenID;
        return result;
      }
      set
      {
        this.aktBestellungenID = value;
      }
    }

    // FormMain

    #region private members

    private int aktGaesteID;

    /// <summary>
    /// Overwritten by selectKuchenElement_Click whenever the cake grid's selection changes, so code
    /// that needs a particular value sets it again after any rebind.
    /// </summary>
    private int aktKuchenID;

    /// <summary>
    /// Overwritten by selectBestellungenElement_Click on each selection change;
    /// refreshBestellungenDaten saves and puts back its value around the rebind.
    /// </summary>
    private int aktBestellungenID;

    /// <summary>
    /// The one data access object of the form, handed to each dialog opened from here and closed in
    /// FormMain_FormClosing.
    /// </summary>
    public DBAssistent dbAssistent;

    private TabControl tabControl1;
    private TabPage tabPageGaeste;
    private SplitContainer splitContainerGaeste;
    private DataGridView dataGridViewGaeste;
    private TextBox textBoxGaesteName;
    private TextBox textBoxGaesteVorname;
    private TextBox textBoxGaesteKurzName;
    private TextBox textBoxGaesteEinrichtung;
    private TextBox textBoxGaesteTelefon;
    private TextBox textBoxGaesteBestellungen;
    private Label labelGaesteName;
    private Label labelGaesteVorname;
    private Label labelGaesteKurzName;
    private Label labelGaesteEinrichtung;
    private Label labelGaesteTelefon;
    private Label labelGaesteBestellungen;
    private TextBox textBoxGaesteFiltern;
    private CheckBox checkBoxGaesteFiltern;
    private Label labelGaesteFiltern;
    private Button buttonGaesteAendern;
    private Button buttonGaesteNeu;
    private Button buttonGaesteLoeschen;
    private TabPage tabPageKuchen;
    private SplitContainer splitContainerKuchen;
    private DataGridView dataGridViewKuchen;
    private TextBox textBoxKuchenAnbieter;
    private TextBox textBoxKuchenSorte;
    private TextBox textBoxKuchenBeschreibung;
    private TextBox textBoxKuchenAnzahl;
    private TextBox textBoxKuchenAbgabedatum;
    private TextBox textBoxKuchenDiabetikergeeignet;
    private TextBox textBoxKuchenKurzName;
    private TextBox textBoxKuchenPreis;
    private TextBox textBoxKuchenBestellt;
    private Label labelKuchenAnbieter;
    private Label labelKuchenSorte;
    private Label labelKuchenBeschreibung;
    private Label labelKuchenAnzahl;
    private Label labelKuchenAbgabedatum;
    private Label labelKuchenDiabetikergeeignet;
    private Label labelKuchenKurzName;
    private Label labelKuchenPreis;
    private Label labelKuchenBestellt;
    private TextBox textBoxKuchenFiltern;
    private CheckBox checkBoxKuchenFiltern;
    private Label labelKuchenFilter;
    private Button buttonKuchenNeu;
    private Button buttonKuchenLoeschen;
    private Button buttonKuchenAendern;
    private TabPage tabPageBestellungen;
    private SplitContainer splitContainerBestellungen;
    private DataGridView dataGridViewBestellungen;
    private ComboBox comboBoxBestellungenKuchenID;
    private ComboBox comboBoxBestellungenGaesteID;
    private DateTimePicker dateTimePickerBestellungenDatum;
    private NumericUpDown numericUpDownBestellungenMenge;
    private NumericUpDown numericUpDownBestellungenPreis;
    private CheckBox checkBoxBestellungenBezahlt;
    private CheckBox checkBoxBestellungenGeliefert;
    private Label labelBestellungenGaesteID;
    private Label labelBestellungenKuchenID;
    private Label labelBestellungenMenge;
    private Label labelBestellungenDatum;
    private Label labelBestellungenPreis;
    private CheckBox checkBoxBestellungenFiltern;
    private TextBox textBoxBestellungenFiltern;
    private Label labelBestellungenFiltern;
    private Button buttonBestellungenNeu;
    private Button buttonBestellungenLoeschen;
    private Button buttonBestellungenSpeichern;
    private MenuStrip menuStrip1;
    private ToolStripMenuItem dateiToolStripMenuItem;
    private ToolStripMenuItem listeToolStripMenuItem;
    private ToolStripMenuItem beendenToolStripMenuItem;
    private ToolStripMenuItem infoToolStripMenuItem;
    private System.ComponentModel.IContainer components;
    #endregion

    #region class construction code

    /// <summary>
    /// Releases the component container during disposal; it skips the call when no container
    /// exists.
    /// </summary>
    private void freigebenKomponenten()
    {
      if (this.components != null)
      {
        this.components.Dispose();
      }
    }

    /// <summary>
    /// Lays out the three tabs, each a SplitContainer with a read-only, full-row-select grid in
    /// Panel1 and detail controls and buttons in Panel2. Tabs are added in the order orders, cakes,
    /// guests, which gives the indices 0, 1 and 2 that tabControl1_SelectedIndexChanged switches
    /// on. The Ändern, Löschen and Speichern buttons and the filter text boxes start disabled until
    /// a row is selected or filtering is turned on. The order date picker uses a custom format with
    /// a comma, which buttonBestellungenSpeichern_Click strips before parsing.
    /// </summary>
    private void InitializeComponent()
    {
      this.tabControl1 = new TabControl();
      this.tabPageGaeste = new TabPage();
      this.splitContainerGaeste = new SplitContainer();
      this.dataGridViewGaeste = new DataGridView();
      this.textBoxGaesteBestellungen = new TextBox();
      this.labelGaesteBestellungen = new Label();
      this.textBoxGaesteFiltern = new TextBox();
      this.checkBoxGaesteFiltern = new CheckBox();
      this.labelGaesteFiltern = new Label();
      this.textBoxGaesteName = new TextBox();
      this.textBoxGaesteVorname = new TextBox();
      this.textBoxGaesteKurzName = new TextBox();
      this.textBoxGaesteEinrichtung = new TextBox();
      this.textBoxGaesteTelefon = new TextBox();
      this.labelGaesteName = new Label();
      this.labelGaesteVorname = new Label();
      this.labelGaesteKurzName = new Label();
      this.labelGaesteEinrichtung = new Label();
      this.labelGaesteTelefon = new Label();
      this.buttonGaesteNeu = new Button();
      this.buttonGaesteLoeschen = new Button();
      this.buttonGaesteAendern = new Button();
      this.menuStrip1 = new MenuStrip();
      this.dateiToolStripMenuItem = new ToolStripMenuItem();
      this.listeToolStripMenuItem = new ToolStripMenuItem();
      this.beendenToolStripMenuItem = new ToolStripMenuItem();
      this.infoToolStripMenuItem = new ToolStripMenuItem();
      this.tabPageBestellungen = new TabPage();
      this.splitContainerBestellungen = new SplitContainer();
      this.dataGridViewBestellungen = new DataGridView();
      this.numericUpDownBestellungenPreis = new NumericUpDown();
      this.labelBestellungenPreis = new Label();
      this.checkBoxBestellungenGeliefert = new CheckBox();
      this.checkBoxBestellungenBezahlt = new CheckBox();
      this.comboBoxBestellungenKuchenID = new ComboBox();
      this.comboBoxBestellungenGaesteID = new ComboBox();
      this.checkBoxBestellungenFiltern = new CheckBox();
      this.labelBestellungenMenge = new Label();
      this.labelBestellungenDatum = new Label();
      this.dateTimePickerBestellungenDatum = new DateTimePicker();
      this.numericUpDownBestellungenMenge = new NumericUpDown();
      this.textBoxBestellungenFiltern = new TextBox();
      this.labelBestellungenFiltern = new Label();
      this.labelBestellungenGaesteID = new Label();
      this.labelBestellungenKuchenID = new Label();
      this.buttonBestellungenNeu = new Button();
      this.buttonBestellungenLoeschen = new Button();
      this.buttonBestellungenSpeichern = new Button();
      this.tabPageKuchen = new TabPage();
      this.splitContainerKuchen = new SplitContainer();
      this.dataGridViewKuchen = new DataGridView();
      this.labelKuchenBestellt = new Label();
      this.textBoxKuchenBestellt = new TextBox();
      this.labelKuchenPreis = new Label();
      this.textBoxKuchenPreis = new TextBox();
      this.labelKuchenKurzName = new Label();
      this.textBoxKuchenKurzName = new TextBox();
      this.textBoxKuchenDiabetikergeeignet = new TextBox();
      this.labelKuchenDiabetikergeeignet = new Label();
      this.textBoxKuchenAnzahl = new TextBox();
      this.textBoxKuchenAbgabedatum = new TextBox();
      this.checkBoxKuchenFiltern = new CheckBox();
      this.labelKuchenAnzahl = new Label();
      this.labelKuchenAbgabedatum = new Label();
      this.textBoxKuchenFiltern = new TextBox();
      this.labelKuchenFilter = new Label();
      this.textBoxKuchenAnbieter = new TextBox();
      this.textBoxKuchenSorte = new TextBox();
      this.textBoxKuchenBeschreibung = new TextBox();
      this.labelKuchenAnbieter = new Label();
      this.labelKuchenSorte = new Label();
      this.labelKuchenBeschreibung = new Label();
      this.buttonKuchenNeu = new Button();
      this.buttonKuchenLoeschen = new Button();
      this.buttonKuchenAendern = new Button();
      ((System.ComponentModel.ISupportInitialize)(this.splitContainerGaeste)).BeginInit();
      this.splitContainerGaeste.Panel1.SuspendLayout();
      this.splitContainerGaeste.Panel2.SuspendLayout();
      this.splitContainerGaeste.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.dataGridViewGaeste)).BeginInit();
      this.menuStrip1.SuspendLayout();
      this.tabControl1.SuspendLayout();
      this.tabPageBestellungen.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.splitContainerBestellungen)).BeginInit();
      this.splitContainerBestellungen.Panel1.SuspendLayout();
      this.splitContainerBestellungen.Panel2.SuspendLayout();
      this.splitContainerBestellungen.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.dataGridViewBestellungen)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.numericUpDownBestellungenPreis)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.numericUpDownBestellungenMenge)).BeginInit();
      this.tabPageKuchen.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.splitContainerKuchen)).BeginInit();
      this.splitContainerKuchen.Panel1.SuspendLayout();
      this.splitContainerKuchen.Panel2.SuspendLayout();
      this.splitContainerKuchen.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.dataGridViewKuchen)).BeginInit();
      this.tabPageGaeste.SuspendLayout();
      this.SuspendLayout();
      // splitContainerGaeste
      this.splitContainerGaeste.Dock = DockStyle.Fill;
      this.splitContainerGaeste.Location = new Point(3, 3);
      this.splitContainerGaeste.Name = "splitContainerGaeste";
      // splitContainerGaeste.Panel1
      this.splitContainerGaeste.Panel1.Controls.Add(this.dataGridViewGaeste);
      // splitContainerGaeste.Panel2
      this.splitContainerGaeste.Panel2.Controls.Add(this.textBoxGaesteBestellungen);
      this.splitContainerGaeste.Panel2.Controls.Add(this.labelGaesteBestellungen);
      this.splitContainerGaeste.Panel2.Controls.Add(this.textBoxGaesteFiltern);
      this.splitContainerGaeste.Panel2.Controls.Add(this.checkBoxGaesteFiltern);
      this.splitContainerGaeste.Panel2.Controls.Add(this.labelGaesteFiltern);
      this.splitContainerGaeste.Panel2.Controls.Add(this.textBoxGaesteName);
      this.splitContainerGaeste.Panel2.Controls.Add(this.textBoxGaesteVorname);
      this.splitContainerGaeste.Panel2.Controls.Add(this.textBoxGaesteKurzName);
      this.splitContainerGaeste.Panel2.Controls.Add(this.textBoxGaesteEinrichtung);
      this.splitContainerGaeste.Panel2.Controls.Add(this.textBoxGaesteTelefon);
      this.splitContainerGaeste.Panel2.Controls.Add(this.labelGaesteName);
      this.splitContainerGaeste.Panel2.Controls.Add(this.labelGaesteVorname);
      this.splitContainerGaeste.Panel2.Controls.Add(this.labelGaesteKurzName);
      this.splitContainerGaeste.Panel2.Controls.Add(this.labelGaesteEinrichtung);
      this.splitContainerGaeste.Panel2.Controls.Add(this.labelGaesteTelefon);
      this.splitContainerGaeste.Panel2.Controls.Add(this.buttonGaesteNeu);
      this.splitContainerGaeste.Panel2.Controls.Add(this.buttonGaesteLoeschen);
      this.splitContainerGaeste.Panel2.Controls.Add(this.buttonGaesteAendern);
      this.splitContainerGaeste.Size = new Size(1206, 474);
      this.splitContainerGaeste.SplitterDistance = 651;
      this.splitContainerGaeste.TabIndex = 0;
      // dataGridViewGaeste
      this.dataGridViewGaeste.AllowUserToAddRows = false;
      this.dataGridViewGaeste.AllowUserToDeleteRows = false;
      this.dataGridViewGaeste.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
      this.dataGridViewGaeste.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
      this.dataGridViewGaeste.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
      this.dataGridViewGaeste.Dock = DockStyle.Fill;
      this.dataGridViewGaeste.Location = new Point(0, 0);
      this.dataGridViewGaeste.MultiSelect = false;
      this.dataGridViewGaeste.Name = "dataGridViewGaeste";
      this.dataGridViewGaeste.ReadOnly = true;
      this.dataGridViewGaeste.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
      this.dataGridViewGaeste.Size = new Size(651, 474);
      this.dataGridViewGaeste.TabIndex = 0;
      this.dataGridViewGaeste.SelectionChanged += new EventHandler(this.selectGaesteElement_Click);
      // textBoxGaesteBestellungen
      this.textBoxGaesteBestellungen.BackColor = SystemColors.Window;
      this.textBoxGaesteBestellungen.Location = new Point(192, 282);
      this.textBoxGaesteBestellungen.Name = "textBoxGaesteBestellungen";
      this.textBoxGaesteBestellungen.ReadOnly = true;
      this.textBoxGaesteBestellungen.Size = new Size(238, 20);
      this.textBoxGaesteBestellungen.TabIndex = 17;
      // labelGaesteBestellungen
      this.labelGaesteBestellungen.AutoSize = true;
      this.labelGaesteBestellungen.Location = new Point(84, 289);
      this.labelGaesteBestellungen.Name = "labelGaesteBestellungen";
      this.labelGaesteBestellungen.Size = new Size(68, 13);
      this.labelGaesteBestellungen.TabIndex = 16;
      this.labelGaesteBestellungen.Text = "Bestellungen";
      // textBoxGaesteFiltern
      this.textBoxGaesteFiltern.Enabled = false;
      this.textBoxGaesteFiltern.Location = new Point(240, 339);
      this.textBoxGaesteFiltern.Name = "textBoxGaesteFiltern";
      this.textBoxGaesteFiltern.Size = new Size(190, 20);
      this.textBoxGaesteFiltern.TabIndex = 15;
      this.textBoxGaesteFiltern.TextChanged += new EventHandler(this.textBoxGaesteFiltern_TextChanged);
      // checkBoxGaesteFiltern
      this.checkBoxGaesteFiltern.AutoSize = true;
      this.checkBoxGaesteFiltern.Location = new Point(87, 348);
      this.checkBoxGaesteFiltern.Name = "checkBoxGaesteFiltern";
      this.checkBoxGaesteFiltern.Size = new Size(54, 17);
      this.checkBoxGaesteFiltern.TabIndex = 14;
      this.checkBoxGaesteFiltern.Text = "Filtern";
      this.checkBoxGaesteFiltern.UseVisualStyleBackColor = true;
      this.checkBoxGaesteFiltern.CheckedChanged += new EventHandler(this.checkBoxGaesteFiltern_CheckedChanged);
      // labelGaesteFiltern
      this.labelGaesteFiltern.AutoSize = true;
      this.labelGaesteFiltern.Location = new Point(174, 349);
      this.labelGaesteFiltern.Name = "labelGaesteFiltern";
      this.labelGaesteFiltern.Size = new Size(31, 13);
      this.labelGaesteFiltern.TabIndex = 13;
      this.labelGaesteFiltern.Text = "nach";
      // textBoxGaesteName
      this.textBoxGaesteName.BackColor = SystemColors.Window;
      this.textBoxGaesteName.Location = new Point(192, 33);
      this.textBoxGaesteName.Name = "textBoxGaesteName";
      this.textBoxGaesteName.ReadOnly = true;
      this.textBoxGaesteName.Size = new Size(238, 20);
      this.textBoxGaesteName.TabIndex = 2;
      // textBoxGaesteVorname
      this.textBoxGaesteVorname.BackColor = SystemColors.Window;
      this.textBoxGaesteVorname.Location = new Point(192, 75);
      this.textBoxGaesteVorname.Name = "textBoxGaesteVorname";
      this.textBoxGaesteVorname.ReadOnly = true;
      this.textBoxGaesteVorname.Size = new Size(238, 20);
      this.textBoxGaesteVorname.TabIndex = 3;
      // textBoxGaesteKurzName
      this.textBoxGaesteKurzName.BackColor = SystemColors.Window;
      this.textBoxGaesteKurzName.Location = new Point(192, 127);
      this.textBoxGaesteKurzName.Name = "textBoxGaesteKurzName";
      this.textBoxGaesteKurzName.ReadOnly = true;
      this.textBoxGaesteKurzName.Size = new Size(238, 20);
      this.textBoxGaesteKurzName.TabIndex = 4;
      // textBoxGaesteEinrichtung
      this.textBoxGaesteEinrichtung.BackColor = SystemColors.Window;
      this.textBoxGaesteEinrichtung.Location = new Point(192, 183);
      this.textBoxGaesteEinrichtung.Name = "textBoxGaesteEinrichtung";
      this.textBoxGaesteEinrichtung.ReadOnly = true;
      this.textBoxGaesteEinrichtung.Size = new Size(238, 20);
      this.textBoxGaesteEinrichtung.TabIndex = 5;
      // textBoxGaesteTelefon
      this.textBoxGaesteTelefon.BackColor = SystemColors.Window;
      this.textBoxGaesteTelefon.Location = new Point(192, 231);
      this.textBoxGaesteTelefon.Name = "textBoxGaesteTelefon";
      this.textBoxGaesteTelefon.ReadOnly = true;
      this.textBoxGaesteTelefon.Size = new Size(238, 20);
      this.textBoxGaesteTelefon.TabIndex = 6;
      // labelGaesteName
      this.labelGaesteName.AutoSize = true;
      this.labelGaesteName.Location = new Point(106, 40);
      this.labelGaesteName.Name = "labelGaesteName";
      this.labelGaesteName.Size = new Size(35, 13);
      this.labelGaesteName.TabIndex = 0;
      this.labelGaesteName.Text = "Name";
      // labelGaesteVorname
      this.labelGaesteVorname.AutoSize = true;
      this.labelGaesteVorname.Location = new Point(92, 82);
      this.labelGaesteVorname.Name = "labelGaesteVorname";
      this.labelGaesteVorname.Size = new Size(49, 13);
      this.labelGaesteVorname.TabIndex = 0;
      this.labelGaesteVorname.Text = "Vorname";
      // labelGaesteKurzName
      this.labelGaesteKurzName.AutoSize = true;
      this.labelGaesteKurzName.Location = new Point(92, 130);
      this.labelGaesteKurzName.Name = "labelGaesteKurzName";
      this.labelGaesteKurzName.Size = new Size(54, 13);
      this.labelGaesteKurzName.TabIndex = 0;
      this.labelGaesteKurzName.Text = "Kurzname";
      // labelGaesteEinrichtung
      this.labelGaesteEinrichtung.AutoSize = true;
      this.labelGaesteEinrichtung.Location = new Point(86, 186);
      this.labelGaesteEinrichtung.Name = "labelGaesteEinrichtung";
      this.labelGaesteEinrichtung.Size = new Size(60, 13);
      this.labelGaesteEinrichtung.TabIndex = 0;
      this.labelGaesteEinrichtung.Text = "Einrichtung";
      // labelGaesteTelefon
      this.labelGaesteTelefon.AutoSize = true;
      this.labelGaesteTelefon.Location = new Point(98, 234);
      this.labelGaesteTelefon.Name = "labelGaesteTelefon";
      this.labelGaesteTelefon.Size = new Size(43, 13);
      this.labelGaesteTelefon.TabIndex = 0;
      this.labelGaesteTelefon.Text = "Telefon";
      // buttonGaesteNeu
      this.buttonGaesteNeu.Location = new Point(341, 389);
      this.buttonGaesteNeu.Name = "buttonGaesteNeu";
      this.buttonGaesteNeu.Size = new Size(89, 48);
      this.buttonGaesteNeu.TabIndex = 12;
      this.buttonGaesteNeu.Text = "Neu";
      this.buttonGaesteNeu.UseVisualStyleBackColor = true;
      this.buttonGaesteNeu.Click += new EventHandler(this.buttonGaesteNeu_Click);
      // buttonGaesteLoeschen
      this.buttonGaesteLoeschen.Enabled = false;
      this.buttonGaesteLoeschen.Location = new Point(207, 389);
      this.buttonGaesteLoeschen.Name = "buttonGaesteLoeschen";
      this.buttonGaesteLoeschen.Size = new Size(89, 48);
      this.buttonGaesteLoeschen.TabIndex = 11;
      this.buttonGaesteLoeschen.Text = "Löschen";
      this.buttonGaesteLoeschen.UseVisualStyleBackColor = true;
      this.buttonGaesteLoeschen.Click += new EventHandler(this.buttonGaesteLoeschen_Click);
      // buttonGaesteAendern
      this.buttonGaesteAendern.Enabled = false;
      this.buttonGaesteAendern.Location = new Point(65, 389);
      this.buttonGaesteAendern.Name = "buttonGaesteAendern";
      this.buttonGaesteAendern.Size = new Size(89, 48);
      this.buttonGaesteAendern.TabIndex = 10;
      this.buttonGaesteAendern.Text = "Ändern";
      this.buttonGaesteAendern.UseVisualStyleBackColor = true;
      this.buttonGaesteAendern.Click += new EventHandler(this.buttonGaesteAendern_Click);
      // menuStrip1
      this.menuStrip1.Items.AddRange(new ToolStripItem[] {
        this.dateiToolStripMenuItem,
        this.infoToolStripMenuItem});
      this.menuStrip1.Location = new Point(0, 0);
      this.menuStrip1.Name = "menuStrip1";
      this.menuStrip1.Size = new Size(1220, 24);
      this.menuStrip1.TabIndex = 0;
      this.menuStrip1.Text = "menuStrip1";
      // dateiToolStripMenuItem
      this.dateiToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
        this.listeToolStripMenuItem,
        this.beendenToolStripMenuItem});
      this.dateiToolStripMenuItem.Name = "dateiToolStripMenuItem";
      this.dateiToolStripMenuItem.Size = new Size(46, 20);
      this.dateiToolStripMenuItem.Text = "Datei";
      // listeToolStripMenuItem
      this.listeToolStripMenuItem.Name = "listeToolStripMenuItem";
      this.listeToolStripMenuItem.Size = new Size(120, 22);
      this.listeToolStripMenuItem.Text = "Liste";
      this.listeToolStripMenuItem.Click += new EventHandler(this.listeToolStripMenuItem_Click);
      // beendenToolStripMenuItem
      this.beendenToolStripMenuItem.Name = "beendenToolStripMenuItem";
      this.beendenToolStripMenuItem.Size = new Size(120, 22);
      this.beendenToolStripMenuItem.Text = "Beenden";
      this.beendenToolStripMenuItem.Click += new EventHandler(this.beendenToolStripMenuItem_Click);
      // infoToolStripMenuItem
      this.infoToolStripMenuItem.Name = "infoToolStripMenuItem";
      this.infoToolStripMenuItem.Size = new Size(40, 20);
      this.infoToolStripMenuItem.Text = "Info";
      this.infoToolStripMenuItem.Click += new EventHandler(this.infoToolStripMenuItem_Click);
      // tabControl1
      this.tabControl1.Controls.Add(this.tabPageBestellungen);
      this.tabControl1.Controls.Add(this.tabPageKuchen);
      this.tabControl1.Controls.Add(this.tabPageGaeste);
      this.tabControl1.Dock = DockStyle.Fill;
      this.tabControl1.Location = new Point(0, 24);
      this.tabControl1.Name = "tabControl1";
      this.tabControl1.SelectedIndex = 0;
      this.tabControl1.Size = new Size(1220, 506);
      this.tabControl1.TabIndex = 0;
      this.tabControl1.SelectedIndexChanged += new EventHandler(this.tabControl1_SelectedIndexChanged);
      // tabPageBestellungen
      this.tabPageBestellungen.Controls.Add(this.splitContainerBestellungen);
      this.tabPageBestellungen.Location = new Point(4, 22);
      this.tabPageBestellungen.Name = "tabPageBestellungen";
      this.tabPageBestellungen.Padding = new Padding(3);
      this.tabPageBestellungen.Size = new Size(1212, 480);
      this.tabPageBestellungen.TabIndex = 1;
      this.tabPageBestellungen.Text = "Bestellungen";
      this.tabPageBestellungen.UseVisualStyleBackColor = true;
      // splitContainerBestellungen
      this.splitContainerBestellungen.Dock = DockStyle.Fill;
      this.splitContainerBestellungen.Location = new Point(3, 3);
      this.splitContainerBestellungen.Name = "splitContainerBestellungen";
      // splitContainerBestellungen.Panel1
      this.splitContainerBestellungen.Panel1.Controls.Add(this.dataGridViewBestellungen);
      // splitContainerBestellungen.Panel2
      this.splitContainerBestellungen.Panel2.Controls.Add(this.numericUpDownBestellungenPreis);
      this.splitContainerBestellungen.Panel2.Controls.Add(this.labelBestellungenPreis);
      this.splitContainerBestellungen.Panel2.Controls.Add(this.checkBoxBestellungenGeliefert);
      this.splitContainerBestellungen.Panel2.Controls.Add(this.checkBoxBestellungenBezahlt);
      this.splitContainerBestellungen.Panel2.Controls.Add(this.comboBoxBestellungenKuchenID);
      this.splitContainerBestellungen.Panel2.Controls.Add(this.comboBoxBestellungenGaesteID);
      this.splitContainerBestellungen.Panel2.Controls.Add(this.checkBoxBestellungenFiltern);
      this.splitContainerBestellungen.Panel2.Controls.Add(this.labelBestellungenMenge);
      this.splitContainerBestellungen.Panel2.Controls.Add(this.labelBestellungenDatum);
      this.splitContainerBestellungen.Panel2.Controls.Add(this.dateTimePickerBestellungenDatum);
      this.splitContainerBestellungen.Panel2.Controls.Add(this.numericUpDownBestellungenMenge);
      this.splitContainerBestellungen.Panel2.Controls.Add(this.textBoxBestellungenFiltern);
      this.splitContainerBestellungen.Panel2.Controls.Add(this.labelBestellungenFiltern);
      this.splitContainerBestellungen.Panel2.Controls.Add(this.labelBestellungenGaesteID);
      this.splitContainerBestellungen.Panel2.Controls.Add(this.labelBestellungenKuchenID);
      this.splitContainerBestellungen.Panel2.Controls.Add(this.buttonBestellungenNeu);
      this.splitContainerBestellungen.Panel2.Controls.Add(this.buttonBestellungenLoeschen);
      this.splitContainerBestellungen.Panel2.Controls.Add(this.buttonBestellungenSpeichern);
      this.splitContainerBestellungen.Size = new Size(1206, 474);
      this.splitContainerBestellungen.SplitterDistance = 648;
      this.splitContainerBestellungen.TabIndex = 1;
      // dataGridViewBestellungen
      this.dataGridViewBestellungen.AllowUserToAddRows = false;
      this.dataGridViewBestellungen.AllowUserToDeleteRows = false;
      this.dataGridViewBestellungen.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
      this.dataGridViewBestellungen.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
      this.dataGridViewBestellungen.Dock = DockStyle.Fill;
      this.dataGridViewBestellungen.Location = new Point(0, 0);
      this.dataGridViewBestellungen.Name = "dataGridViewBestellungen";
      this.dataGridViewBestellungen.ReadOnly = true;
      this.dataGridViewBestellungen.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
      this.dataGridViewBestellungen.Size = new Size(648, 474);
      this.dataGridViewBestellungen.TabIndex = 0;
      this.dataGridViewBestellungen.SelectionChanged += new EventHandler(this.selectBestellungenElement_Click);
      // numericUpDownBestellungenPreis
      this.numericUpDownBestellungenPreis.DecimalPlaces = 2;
      this.numericUpDownBestellungenPreis.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
      this.numericUpDownBestellungenPreis.Location = new Point(192, 231);
      this.numericUpDownBestellungenPreis.Maximum = new decimal(new int[] { 1000000000, 0, 0, 0 });
      this.numericUpDownBestellungenPreis.Name = "numericUpDownBestellungenPreis";
      this.numericUpDownBestellungenPreis.Size = new Size(238, 20);
      this.numericUpDownBestellungenPreis.TabIndex = 25;
      // labelBestellungenPreis
      this.labelBestellungenPreis.AutoSize = true;
      this.labelBestellungenPreis.Location = new Point(127, 238);
      this.labelBestellungenPreis.Name = "labelBestellungenPreis";
      this.labelBestellungenPreis.Size = new Size(30, 13);
      this.labelBestellungenPreis.TabIndex = 24;
      this.labelBestellungenPreis.Text = "Preis";
      // checkBoxBestellungenGeliefert
      this.checkBoxBestellungenGeliefert.AutoSize = true;
      this.checkBoxBestellungenGeliefert.Location = new Point(298, 280);
      this.checkBoxBestellungenGeliefert.Name = "checkBoxBestellungenGeliefert";
      this.checkBoxBestellungenGeliefert.Size = new Size(65, 17);
      this.checkBoxBestellungenGeliefert.TabIndex = 23;
      this.checkBoxBestellungenGeliefert.Text = "Geliefert";
      this.checkBoxBestellungenGeliefert.UseVisualStyleBackColor = true;
      // checkBoxBestellungenBezahlt
      this.checkBoxBestellungenBezahlt.AutoSize = true;
      this.checkBoxBestellungenBezahlt.Location = new Point(192, 280);
      this.checkBoxBestellungenBezahlt.Name = "checkBoxBestellungenBezahlt";
      this.checkBoxBestellungenBezahlt.Size = new Size(61, 17);
      this.checkBoxBestellungenBezahlt.TabIndex = 6;
      this.checkBoxBestellungenBezahlt.Text = "Bezahlt";
      this.checkBoxBestellungenBezahlt.UseVisualStyleBackColor = true;
      // comboBoxBestellungenKuchenID
      this.comboBoxBestellungenKuchenID.FormattingEnabled = true;
      this.comboBoxBestellungenKuchenID.Location = new Point(192, 92);
      this.comboBoxBestellungenKuchenID.Name = "comboBoxBestellungenKuchenID";
      this.comboBoxBestellungenKuchenID.Size = new Size(238, 21);
      this.comboBoxBestellungenKuchenID.TabIndex = 3;
      this.comboBoxBestellungenKuchenID.SelectedIndexChanged += new EventHandler(this.comboBoxBestellungenKuchenID_SelectedIndexChanged);
      // comboBoxBestellungenGaesteID
      this.comboBoxBestellungenGaesteID.FormattingEnabled = true;
      this.comboBoxBestellungenGaesteID.Location = new Point(192, 42);
      this.comboBoxBestellungenGaesteID.Name = "comboBoxBestellungenGaesteID";
      this.comboBoxBestellungenGaesteID.Size = new Size(238, 21);
      this.comboBoxBestellungenGaesteID.TabIndex = 2;
      // checkBoxBestellungenFiltern
      this.checkBoxBestellungenFiltern.AutoSize = true;
      this.checkBoxBestellungenFiltern.Location = new Point(58, 328);
      this.checkBoxBestellungenFiltern.Name = "checkBoxBestellungenFiltern";
      this.checkBoxBestellungenFiltern.Size = new Size(54, 17);
      this.checkBoxBestellungenFiltern.TabIndex = 21;
      this.checkBoxBestellungenFiltern.Text = "Filtern";
      this.checkBoxBestellungenFiltern.UseVisualStyleBackColor = true;
      this.checkBoxBestellungenFiltern.CheckedChanged += new EventHandler(this.checkBoxBestellungenFiltern_CheckedChanged);
      // labelBestellungenMenge
      this.labelBestellungenMenge.AutoSize = true;
      this.labelBestellungenMenge.Location = new Point(117, 197);
      this.labelBestellungenMenge.Name = "labelBestellungenMenge";
      this.labelBestellungenMenge.Size = new Size(40, 13);
      this.labelBestellungenMenge.TabIndex = 0;
      this.labelBestellungenMenge.Text = "Menge";
      // labelBestellungenDatum
      this.labelBestellungenDatum.AutoSize = true;
      this.labelBestellungenDatum.Location = new Point(90, 146);
      this.labelBestellungenDatum.Name = "labelBestellungenDatum";
      this.labelBestellungenDatum.Size = new Size(67, 13);
      this.labelBestellungenDatum.TabIndex = 0;
      this.labelBestellungenDatum.Text = "Bestelldatum";
      // dateTimePickerBestellungenDatum
      this.dateTimePickerBestellungenDatum.DropDownAlign = LeftRightAlignment.Right;
      this.dateTimePickerBestellungenDatum.CustomFormat = "dd.MMM.yyyy, HH:mm:ss";
      this.dateTimePickerBestellungenDatum.Format = DateTimePickerFormat.Custom;
      this.dateTimePickerBestellungenDatum.Location = new Point(192, 139);
      this.dateTimePickerBestellungenDatum.Name = "dateTimePickerBestellungenDatum";
      this.dateTimePickerBestellungenDatum.Size = new Size(238, 20);
      this.dateTimePickerBestellungenDatum.TabIndex = 4;
      // numericUpDownBestellungenMenge
      this.numericUpDownBestellungenMenge.Location = new Point(192, 190);
      this.numericUpDownBestellungenMenge.Name = "numericUpDownBestellungenMenge";
      this.numericUpDownBestellungenMenge.Size = new Size(238, 20);
      this.numericUpDownBestellungenMenge.TabIndex = 5;
      this.numericUpDownBestellungenMenge.ValueChanged += new EventHandler(this.numericUpDownBestellungenMenge_ValueChanged);
      // textBoxBestellungenFiltern
      this.textBoxBestellungenFiltern.Enabled = false;
      this.textBoxBestellungenFiltern.Location = new Point(233, 325);
      this.textBoxBestellungenFiltern.Name = "textBoxBestellungenFiltern";
      this.textBoxBestellungenFiltern.Size = new Size(197, 20);
      this.textBoxBestellungenFiltern.TabIndex = 22;
      this.textBoxBestellungenFiltern.TextChanged += new EventHandler(this.textBoxBestellungenFiltern_TextChanged);
      // labelBestellungenFiltern
      this.labelBestellungenFiltern.AutoSize = true;
      this.labelBestellungenFiltern.Location = new Point(171, 332);
      this.labelBestellungenFiltern.Name = "labelBestellungenFiltern";
      this.labelBestellungenFiltern.Size = new Size(31, 13);
      this.labelBestellungenFiltern.TabIndex = 0;
      this.labelBestellungenFiltern.Text = "nach";
      // labelBestellungenGaesteID
      this.labelBestellungenGaesteID.AutoSize = true;
      this.labelBestellungenGaesteID.Location = new Point(118, 50);
      this.labelBestellungenGaesteID.Name = "labelBestellungenGaesteID";
      this.labelBestellungenGaesteID.Size = new Size(29, 13);
      this.labelBestellungenGaesteID.TabIndex = 0;
      this.labelBestellungenGaesteID.Text = "Gast";
      // labelBestellungenKuchenID
      this.labelBestellungenKuchenID.AutoSize = true;
      this.labelBestellungenKuchenID.Location = new Point(103, 100);
      this.labelBestellungenKuchenID.Name = "labelBestellungenKuchenID";
      this.labelBestellungenKuchenID.Size = new Size(44, 13);
      this.labelBestellungenKuchenID.TabIndex = 0;
      this.labelBestellungenKuchenID.Text = "Kuchen";
      // buttonBestellungenNeu
      this.buttonBestellungenNeu.Location = new Point(341, 389);
      this.buttonBestellungenNeu.Name = "buttonBestellungenNeu";
      this.buttonBestellungenNeu.Size = new Size(89, 48);
      this.buttonBestellungenNeu.TabIndex = 12;
      this.buttonBestellungenNeu.Text = "Neu";
      this.buttonBestellungenNeu.UseVisualStyleBackColor = true;
      this.buttonBestellungenNeu.Click += new EventHandler(this.buttonBestellungenNeu_Click);
      // buttonBestellungenLoeschen
      this.buttonBestellungenLoeschen.Enabled = false;
      this.buttonBestellungenLoeschen.Location = new Point(202, 389);
      this.buttonBestellungenLoeschen.Name = "buttonBestellungenLoeschen";
      this.buttonBestellungenLoeschen.Size = new Size(89, 48);
      this.buttonBestellungenLoeschen.TabIndex = 11;
      this.buttonBestellungenLoeschen.Text = "Löschen";
      this.buttonBestellungenLoeschen.UseVisualStyleBackColor = true;
      this.buttonBestellungenLoeschen.Click += new EventHandler(this.buttonBestellungenLoeschen_Click);
      // buttonBestellungenSpeichern
      this.buttonBestellungenSpeichern.Enabled = false;
      this.buttonBestellungenSpeichern.Location = new Point(58, 389);
      this.buttonBestellungenSpeichern.Name = "buttonBestellungenSpeichern";
      this.buttonBestellungenSpeichern.Size = new Size(89, 48);
      this.buttonBestellungenSpeichern.TabIndex = 10;
      this.buttonBestellungenSpeichern.Text = "Speichern";
      this.buttonBestellungenSpeichern.UseVisualStyleBackColor = true;
      this.buttonBestellungenSpeichern.Click += new EventHandler(this.buttonBestellungenSpeichern_Click);
      // tabPageKuchen
      this.tabPageKuchen.Controls.Add(this.splitContainerKuchen);
      this.tabPageKuchen.Location = new Point(4, 22);
      this.tabPageKuchen.Name = "tabPageKuchen";
      this.tabPageKuchen.Padding = new Padding(3);
      this.tabPageKuchen.Size = new Size(1212, 480);
      this.tabPageKuchen.TabIndex = 0;
      this.tabPageKuchen.Text = "Kuchen";
      this.tabPageKuchen.UseVisualStyleBackColor = true;
      // splitContainerKuchen
      this.splitContainerKuchen.Dock = DockStyle.Fill;
      this.splitContainerKuchen.Location = new Point(3, 3);
      this.splitContainerKuchen.Name = "splitContainerKuchen";
      // splitContainerKuchen.Panel1
      this.splitContainerKuchen.Panel1.Controls.Add(this.dataGridViewKuchen);
      // splitContainerKuchen.Panel2
      this.splitContainerKuchen.Panel2.Controls.Add(this.labelKuchenBestellt);
      this.splitContainerKuchen.Panel2.Controls.Add(this.textBoxKuchenBestellt);
      this.splitContainerKuchen.Panel2.Controls.Add(this.labelKuchenPreis);
      this.splitContainerKuchen.Panel2.Controls.Add(this.textBoxKuchenPreis);
      this.splitContainerKuchen.Panel2.Controls.Add(this.labelKuchenKurzName);
      this.splitContainerKuchen.Panel2.Controls.Add(this.textBoxKuchenKurzName);
      this.splitContainerKuchen.Panel2.Controls.Add(this.textBoxKuchenDiabetikergeeignet);
      this.splitContainerKuchen.Panel2.Controls.Add(this.labelKuchenDiabetikergeeignet);
      this.splitContainerKuchen.Panel2.Controls.Add(this.textBoxKuchenAnzahl);
      this.splitContainerKuchen.Panel2.Controls.Add(this.textBoxKuchenAbgabedatum);
      this.splitContainerKuchen.Panel2.Controls.Add(this.checkBoxKuchenFiltern);
      this.splitContainerKuchen.Panel2.Controls.Add(this.labelKuchenAnzahl);
      this.splitContainerKuchen.Panel2.Controls.Add(this.labelKuchenAbgabedatum);
      this.splitContainerKuchen.Panel2.Controls.Add(this.textBoxKuchenFiltern);
      this.splitContainerKuchen.Panel2.Controls.Add(this.labelKuchenFilter);
      this.splitContainerKuchen.Panel2.Controls.Add(this.textBoxKuchenAnbieter);
      this.splitContainerKuchen.Panel2.Controls.Add(this.textBoxKuchenSorte);
      this.splitContainerKuchen.Panel2.Controls.Add(this.textBoxKuchenBeschreibung);
      this.splitContainerKuchen.Panel2.Controls.Add(this.labelKuchenAnbieter);
      this.splitContainerKuchen.Panel2.Controls.Add(this.labelKuchenSorte);
      this.splitContainerKuchen.Panel2.Controls.Add(this.labelKuchenBeschreibung);
      this.splitContainerKuchen.Panel2.Controls.Add(this.buttonKuchenNeu);
      this.splitContainerKuchen.Panel2.Controls.Add(this.buttonKuchenLoeschen);
      this.splitContainerKuchen.Panel2.Controls.Add(this.buttonKuchenAendern);
      this.splitContainerKuchen.Size = new Size(1206, 474);
      this.splitContainerKuchen.SplitterDistance = 648;
      this.splitContainerKuchen.TabIndex = 0;
      // dataGridViewKuchen
      this.dataGridViewKuchen.AllowUserToAddRows = false;
      this.dataGridViewKuchen.AllowUserToDeleteRows = false;
      this.dataGridViewKuchen.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
      this.dataGridViewKuchen.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
      this.dataGridViewKuchen.Dock = DockStyle.Fill;
      this.dataGridViewKuchen.Location = new Point(0, 0);
      this.dataGridViewKuchen.Name = "dataGridViewKuchen";
      this.dataGridViewKuchen.ReadOnly = true;
      this.dataGridViewKuchen.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
      this.dataGridViewKuchen.Size = new Size(648, 474);
      this.dataGridViewKuchen.TabIndex = 0;
      this.dataGridViewKuchen.SelectionChanged += new EventHandler(this.selectKuchenElement_Click);
      // labelKuchenBestellt
      this.labelKuchenBestellt.AutoSize = true;
      this.labelKuchenBestellt.Location = new Point(52, 240);
      this.labelKuchenBestellt.Name = "labelKuchenBestellt";
      this.labelKuchenBestellt.Size = new Size(97, 13);
      this.labelKuchenBestellt.TabIndex = 33;
      this.labelKuchenBestellt.Text = "Bereits Abgegeben";
      // textBoxKuchenBestellt
      this.textBoxKuchenBestellt.BackColor = SystemColors.Window;
      this.textBoxKuchenBestellt.Location = new Point(192, 233);
      this.textBoxKuchenBestellt.Name = "textBoxKuchenBestellt";
      this.textBoxKuchenBestellt.ReadOnly = true;
      this.textBoxKuchenBestellt.Size = new Size(238, 20);
      this.textBoxKuchenBestellt.TabIndex = 32;
      // labelKuchenPreis
      this.labelKuchenPreis.AutoSize = true;
      this.labelKuchenPreis.Location = new Point(119, 269);
      this.labelKuchenPreis.Name = "labelKuchenPreis";
      this.labelKuchenPreis.Size = new Size(30, 13);
      this.labelKuchenPreis.TabIndex = 31;
      this.labelKuchenPreis.Text = "Preis";
      // textBoxKuchenPreis
      this.textBoxKuchenPreis.BackColor = SystemColors.Window;
      this.textBoxKuchenPreis.Location = new Point(192, 262);
      this.textBoxKuchenPreis.Name = "textBoxKuchenPreis";
      this.textBoxKuchenPreis.ReadOnly = true;
      this.textBoxKuchenPreis.Size = new Size(238, 20);
      this.textBoxKuchenPreis.TabIndex = 30;
      // labelKuchenKurzName
      this.labelKuchenKurzName.AutoSize = true;
      this.labelKuchenKurzName.Location = new Point(95, 98);
      this.labelKuchenKurzName.Name = "labelKuchenKurzName";
      this.labelKuchenKurzName.Size = new Size(54, 13);
      this.labelKuchenKurzName.TabIndex = 28;
      this.labelKuchenKurzName.Text = "Kurzname";
      // textBoxKuchenKurzName
      this.textBoxKuchenKurzName.BackColor = SystemColors.Window;
      this.textBoxKuchenKurzName.Location = new Point(192, 91);
      this.textBoxKuchenKurzName.Name = "textBoxKuchenKurzName";
      this.textBoxKuchenKurzName.ReadOnly = true;
      this.textBoxKuchenKurzName.Size = new Size(238, 20);
      this.textBoxKuchenKurzName.TabIndex = 27;
      // textBoxKuchenDiabetikergeeignet
      this.textBoxKuchenDiabetikergeeignet.BackColor = SystemColors.Window;
      this.textBoxKuchenDiabetikergeeignet.Location = new Point(192, 294);
      this.textBoxKuchenDiabetikergeeignet.Name = "textBoxKuchenDiabetikergeeignet";
      this.textBoxKuchenDiabetikergeeignet.ReadOnly = true;
      this.textBoxKuchenDiabetikergeeignet.Size = new Size(238, 20);
      this.textBoxKuchenDiabetikergeeignet.TabIndex = 26;
      // labelKuchenDiabetikergeeignet
      this.labelKuchenDiabetikergeeignet.AutoSize = true;
      this.labelKuchenDiabetikergeeignet.Location = new Point(33, 301);
      this.labelKuchenDiabetikergeeignet.Name = "labelKuchenDiabetikergeeignet";
      this.labelKuchenDiabetikergeeignet.Size = new Size(117, 13);
      this.labelKuchenDiabetikergeeignet.TabIndex = 25;
      this.labelKuchenDiabetikergeeignet.Text = "Für Diabetiker geeignet";
      // textBoxKuchenAnzahl
      this.textBoxKuchenAnzahl.BackColor = SystemColors.Window;
      this.textBoxKuchenAnzahl.Location = new Point(192, 196);
      this.textBoxKuchenAnzahl.Name = "textBoxKuchenAnzahl";
      this.textBoxKuchenAnzahl.ReadOnly = true;
      this.textBoxKuchenAnzahl.Size = new Size(238, 20);
      this.textBoxKuchenAnzahl.TabIndex = 23;
      // textBoxKuchenAbgabedatum
      this.textBoxKuchenAbgabedatum.BackColor = SystemColors.Window;
      this.textBoxKuchenAbgabedatum.Location = new Point(192, 158);
      this.textBoxKuchenAbgabedatum.Name = "textBoxKuchenAbgabedatum";
      this.textBoxKuchenAbgabedatum.ReadOnly = true;
      this.textBoxKuchenAbgabedatum.Size = new Size(238, 20);
      this.textBoxKuchenAbgabedatum.TabIndex = 22;
      // checkBoxKuchenFiltern
      this.checkBoxKuchenFiltern.AutoSize = true;
      this.checkBoxKuchenFiltern.Location = new Point(83, 339);
      this.checkBoxKuchenFiltern.Name = "checkBoxKuchenFiltern";
      this.checkBoxKuchenFiltern.Size = new Size(54, 17);
      this.checkBoxKuchenFiltern.TabIndex = 21;
      this.checkBoxKuchenFiltern.Text = "Filtern";
      this.checkBoxKuchenFiltern.UseVisualStyleBackColor = true;
      this.checkBoxKuchenFiltern.CheckedChanged += new EventHandler(this.checkBoxKuchenFiltern_CheckedChanged);
      // labelKuchenAnzahl
      this.labelKuchenAnzahl.AutoSize = true;
      this.labelKuchenAnzahl.Location = new Point(68, 203);
      this.labelKuchenAnzahl.Name = "labelKuchenAnzahl";
      this.labelKuchenAnzahl.Size = new Size(82, 13);
      this.labelKuchenAnzahl.TabIndex = 20;
      this.labelKuchenAnzahl.Text = "Noch Verfügbar";
      // labelKuchenAbgabedatum
      this.labelKuchenAbgabedatum.AutoSize = true;
      this.labelKuchenAbgabedatum.Location = new Point(77, 165);
      this.labelKuchenAbgabedatum.Name = "labelKuchenAbgabedatum";
      this.labelKuchenAbgabedatum.Size = new Size(73, 13);
      this.labelKuchenAbgabedatum.TabIndex = 19;
      this.labelKuchenAbgabedatum.Text = "Abgabedatum";
      // textBoxKuchenFiltern
      this.textBoxKuchenFiltern.Enabled = false;
      this.textBoxKuchenFiltern.Location = new Point(233, 332);
      this.textBoxKuchenFiltern.Name = "textBoxKuchenFiltern";
      this.textBoxKuchenFiltern.Size = new Size(197, 20);
      this.textBoxKuchenFiltern.TabIndex = 16;
      this.textBoxKuchenFiltern.TextChanged += new EventHandler(this.textBoxKuchenFiltern_TextChanged);
      // labelKuchenFilter
      this.labelKuchenFilter.AutoSize = true;
      this.labelKuchenFilter.Location = new Point(172, 339);
      this.labelKuchenFilter.Name = "labelKuchenFilter";
      this.labelKuchenFilter.Size = new Size(31, 13);
      this.labelKuchenFilter.TabIndex = 14;
      this.labelKuchenFilter.Text = "nach";
      // textBoxKuchenAnbieter
      this.textBoxKuchenAnbieter.BackColor = SystemColors.Window;
      this.textBoxKuchenAnbieter.Location = new Point(192, 26);
      this.textBoxKuchenAnbieter.Name = "textBoxKuchenAnbieter";
      this.textBoxKuchenAnbieter.ReadOnly = true;
      this.textBoxKuchenAnbieter.Size = new Size(238, 20);
      this.textBoxKuchenAnbieter.TabIndex = 2;
      // textBoxKuchenSorte
      this.textBoxKuchenSorte.BackColor = SystemColors.Window;
      this.textBoxKuchenSorte.Location = new Point(192, 61);
      this.textBoxKuchenSorte.Name = "textBoxKuchenSorte";
      this.textBoxKuchenSorte.ReadOnly = true;
      this.textBoxKuchenSorte.Size = new Size(238, 20);
      this.textBoxKuchenSorte.TabIndex = 3;
      // textBoxKuchenBeschreibung
      this.textBoxKuchenBeschreibung.BackColor = SystemColors.Window;
      this.textBoxKuchenBeschreibung.Location = new Point(192, 126);
      this.textBoxKuchenBeschreibung.Name = "textBoxKuchenBeschreibung";
      this.textBoxKuchenBeschreibung.ReadOnly = true;
      this.textBoxKuchenBeschreibung.Size = new Size(238, 20);
      this.textBoxKuchenBeschreibung.TabIndex = 4;
      // labelKuchenAnbieter
      this.labelKuchenAnbieter.AutoSize = true;
      this.labelKuchenAnbieter.Location = new Point(103, 33);
      this.labelKuchenAnbieter.Name = "labelKuchenAnbieter";
      this.labelKuchenAnbieter.Size = new Size(46, 13);
      this.labelKuchenAnbieter.TabIndex = 0;
      this.labelKuchenAnbieter.Text = "Anbieter";
      // labelKuchenSorte
      this.labelKuchenSorte.AutoSize = true;
      this.labelKuchenSorte.Location = new Point(117, 68);
      this.labelKuchenSorte.Name = "labelKuchenSorte";
      this.labelKuchenSorte.Size = new Size(32, 13);
      this.labelKuchenSorte.TabIndex = 0;
      this.labelKuchenSorte.Text = "Sorte";
      // labelKuchenBeschreibung
      this.labelKuchenBeschreibung.AutoSize = true;
      this.labelKuchenBeschreibung.Location = new Point(77, 133);
      this.labelKuchenBeschreibung.Name = "labelKuchenBeschreibung";
      this.labelKuchenBeschreibung.Size = new Size(72, 13);
      this.labelKuchenBeschreibung.TabIndex = 0;
      this.labelKuchenBeschreibung.Text = "Beschreibung";
      // buttonKuchenNeu
      this.buttonKuchenNeu.Location = new Point(341, 389);
      this.buttonKuchenNeu.Name = "buttonKuchenNeu";
      this.buttonKuchenNeu.Size = new Size(89, 48);
      this.buttonKuchenNeu.TabIndex = 12;
      this.buttonKuchenNeu.Text = "Neu";
      this.buttonKuchenNeu.UseVisualStyleBackColor = true;
      this.buttonKuchenNeu.Click += new EventHandler(this.buttonKuchenNeu_Click);
      // buttonKuchenLoeschen
      this.buttonKuchenLoeschen.Enabled = false;
      this.buttonKuchenLoeschen.Location = new Point(202, 389);
      this.buttonKuchenLoeschen.Name = "buttonKuchenLoeschen";
      this.buttonKuchenLoeschen.Size = new Size(89, 48);
      this.buttonKuchenLoeschen.TabIndex = 11;
      this.buttonKuchenLoeschen.Text = "Löschen";
      this.buttonKuchenLoeschen.UseVisualStyleBackColor = true;
      this.buttonKuchenLoeschen.Click += new EventHandler(this.buttonKuchenLoeschen_Click);
      // buttonKuchenAendern
      this.buttonKuchenAendern.Enabled = false;
      this.buttonKuchenAendern.Location = new Point(58, 389);
      this.buttonKuchenAendern.Name = "buttonKuchenAendern";
      this.buttonKuchenAendern.Size = new Size(89, 48);
      this.buttonKuchenAendern.TabIndex = 10;
      this.buttonKuchenAendern.Text = "Ändern";
      this.buttonKuchenAendern.UseVisualStyleBackColor = true;
      this.buttonKuchenAendern.Click += new EventHandler(this.buttonKuchenAendern_Click);
      // tabPageGaeste
      this.tabPageGaeste.Controls.Add(this.splitContainerGaeste);
      this.tabPageGaeste.Location = new Point(4, 22);
      this.tabPageGaeste.Name = "tabPageGaeste";
      this.tabPageGaeste.Padding = new Padding(3);
      this.tabPageGaeste.Size = new Size(1212, 480);
      this.tabPageGaeste.TabIndex = 0;
      this.tabPageGaeste.Text = "Gäste";
      this.tabPageGaeste.UseVisualStyleBackColor = true;
      // FormMain
      this.AutoScaleDimensions = new SizeF(6F, 13F);
      this.AutoScaleMode = AutoScaleMode.Font;
      this.BackColor = SystemColors.Window;
      this.BackgroundImageLayout = ImageLayout.None;
      this.ClientSize = new Size(1220, 530);
      this.Controls.Add(this.tabControl1);
      this.Controls.Add(this.menuStrip1);
      this.MainMenuStrip = this.menuStrip1;
      this.Name = "FormMain";
      this.Text = "Kuchen Basar";
      this.FormClosing += new FormClosingEventHandler(this.FormMain_FormClosing);
      this.splitContainerGaeste.Panel1.ResumeLayout(false);
      this.splitContainerGaeste.Panel2.ResumeLayout(false);
      this.splitContainerGaeste.Panel2.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.splitContainerGaeste)).EndInit();
      this.splitContainerGaeste.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.dataGridViewGaeste)).EndInit();
      this.menuStrip1.ResumeLayout(false);
      this.menuStrip1.PerformLayout();
      this.tabControl1.ResumeLayout(false);
      this.tabPageBestellungen.ResumeLayout(false);
      this.splitContainerBestellungen.Panel1.ResumeLayout(false);
      this.splitContainerBestellungen.Panel2.ResumeLayout(false);
      this.splitContainerBestellungen.Panel2.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.splitContainerBestellungen)).EndInit();
      this.splitContainerBestellungen.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.dataGridViewBestellungen)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.numericUpDownBestellungenPreis)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.numericUpDownBestellungenMenge)).EndInit();
      this.tabPageKuchen.ResumeLayout(false);
      this.splitContainerKuchen.Panel1.ResumeLayout(false);
      this.splitContainerKuchen.Panel2.ResumeLayout(false);
      this.splitContainerKuchen.Panel2.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.splitContainerKuchen)).EndInit();
      this.splitContainerKuchen.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.dataGridViewKuchen)).EndInit();
      this.tabPageGaeste.ResumeLayout(false);
      this.ResumeLayout(false);
      this.PerformLayout();
    }
    // FormMain

    #endregion

    #region private methods

    private int bestimmeDataGridViewZeile(DataGridView aktDataGridView, int aktID)
    {
      // Maps a remembered ID to a grid row index. Example with row IDs 3, 7 and 9: ID 7 gives row
      // 1, ID -1 gives row 2 (the last), and ID 0 or an ID that is not found, such as 5, gives row
      // 0.
      if (aktID == 0)
      {
        return 0;
      }
      else
      {
        int mRows = aktDataGridView.Rows.Count;

        if (aktID < 0)
        {
          // A negative ID stands for a record just added, which is expected in the last row; on an
          // empty grid this returns -1, so callers check RowCount before using the result.
          return mRows - 1;
        }
        else
        {
          object cValue = null;
          for (int nRow = 0; nRow < mRows; nRow++)
          {
            // Each grid needs a column named "ID"; the refresh methods hide it but keep it in the
            // grid for this lookup.
            cValue = aktDataGridView.Rows[nRow].Cells["ID"].Value;
            if (cValue != null)
            {
              if (Convert.ToInt32(cValue.ToString()) == aktID)
              {
                return nRow;
              }
            }
          }
          // Falls back to the first row when the ID is not among the rows, for example after a
          // filter has hidden that record.
          return 0;
        }
      }
    }
    // FormMain.bestimmeDataGridViewZeile


    private int bestimmeDataGridViewIndex(DataGridView aktDataGridView)
    {
      // Reads the ID of the first selected row; there must be at least one selected row, because
      // SelectedRows[0] is read without a check.
      object cSelectedElement = null;
      int aktID = 0;
      cSelectedElement = aktDataGridView.SelectedRows[0].Cells["ID"].Value;
      // An empty ID cell leaves the result at 0, which later refreshes treat as "select the first
      // row".
      if (cSelectedElement != null)
      {
        aktID = Convert.ToInt32(cSelectedElement.ToString());
      }

      int result = aktID;
      return result;
    }
    // FormMain.bestimmeDataGridViewIndex


    private void refreshBestellungenDaten()
    {
      string Filtern = null;

      int currentBestellungenZeile;

      // The ID is saved before rebinding because a new DataSource can raise SelectionChanged,
      // whose handler overwrites aktBestellungenID with the ID of the grid's first row.
      int aktIndex = this.aktBestellungenID;
      // When the filter box is ticked, the text box content is passed to DBAssistent, and its
      // result replaces the whole grid content.
      if (this.checkBoxBestellungenFiltern.Checked)
      {
        Filtern = this.textBoxBestellungenFiltern.Text;
        this.dataGridViewBestellungen.DataSource = this.dbAssistent.getBestellungenTabelle(Filtern);
      }
      else
      {
        this.dataGridViewBestellungen.DataSource = this.dbAssistent.getBestellungenTabelle();
      }
      // Hidden from the user but kept, because bestimmeDataGridViewZeile and
      // bestimmeDataGridViewIndex read it by name.
      this.dataGridViewBestellungen.Columns["ID"].Visible = false;
      this.aktBestellungenID = aktIndex;
      currentBestellungenZeile = this.bestimmeDataGridViewZeile(this.dataGridViewBestellungen, this.aktBestellungenID);
      if (this.dataGridViewBestellungen.RowCount > 0)
      {
        // Setting CurrentCell selects the full row and raises SelectionChanged, so
        // selectBestellungenElement_Click fills the detail controls for that row; Cells[1] needs
        // the grid to have at least two columns.
        this.dataGridViewBestellungen.CurrentCell = this.dataGridViewBestellungen.Rows[currentBestellungenZeile].Cells[1];
      }
      else
      {
        // With no rows there is no selection event to clear the details, so they are reset and
        // locked here.
        this.schliessenBestellungenBoxen();
      }
    }
    // FormMain.refreshBestellungenDaten


    private void oeffnenBestellungenBoxen()
    {
      // Unlocks editing once a real order is loaded; Speichern and Löschen rely on a selected row,
      // and they are only enabled here.
      this.comboBoxBestellungenGaesteID.Enabled = true;
      this.comboBoxBestellungenKuchenID.Enabled = true;
      this.numericUpDownBestellungenMenge.ReadOnly = false;
      this.numericUpDownBestellungenPreis.ReadOnly = false;
      this.dateTimePickerBestellungenDatum.Enabled = true;
      this.checkBoxBestellungenBezahlt.Enabled = true;
      this.checkBoxBestellungenGeliefert.Enabled = true;
      this.buttonBestellungenSpeichern.Enabled = true;
      this.buttonBestellungenLoeschen.Enabled = true;
    }
    // FormMain.oeffnenBestellungenBoxen


    private void schliessenBestellungenBoxen()
    {
      int bIndex;
      decimal bMenge;

      decimal bPreis;

      DateTime bDatum;

      // Index 0 is the value that komplexePlausisBestellungen rejects, so a locked form never
      // holds a guest or cake that would pass; the combo boxes must already be bound, or setting
      // index 0 fails.
      this.comboBoxBestellungenGaesteID.SelectedIndex = 0;
      this.comboBoxBestellungenKuchenID.SelectedIndex = 0;
      bIndex = 0;
      bMenge = Convert.ToDecimal(bIndex);
      // Setting the quantity can fire numericUpDownBestellungenMenge_ValueChanged, which writes a
      // computed total; the next steps then set the total to 0 after it.
      this.numericUpDownBestellungenMenge.Value = bMenge;
      bPreis = Convert.ToDecimal(bIndex);
      this.numericUpDownBestellungenPreis.Value = bPreis;
      // A fixed date is shown as a neutral value while no order is selected.
      bDatum = new DateTime(2000, 1, 1);
      this.dateTimePickerBestellungenDatum.Value = bDatum;
      this.checkBoxBestellungenBezahlt.Checked = false;
      this.checkBoxBestellungenGeliefert.Checked = false;
      // Locking comes after the values are reset, so the cleared values are what stays visible.
      this.comboBoxBestellungenGaesteID.Enabled = false;
      this.comboBoxBestellungenKuchenID.Enabled = false;
      this.numericUpDownBestellungenMenge.ReadOnly = true;
      this.numericUpDownBestellungenPreis.ReadOnly = true;
      this.dateTimePickerBestellungenDatum.Enabled = false;
      this.checkBoxBestellungenBezahlt.Enabled = false;
      this.checkBoxBestellungenGeliefert.Enabled = false;
      this.buttonBestellungenSpeichern.Enabled = false;
      this.buttonBestellungenLoeschen.Enabled = false;
    }
    // FormMain.schliessenBestellungenBoxen


    private void selectBestellungenElement_Click(object sender, EventArgs e)
    {
      // Runs on every change of the order grid's selection, and is also called directly from the
      // constructor and on tab switches to bring the combo box lists up to date.
      Bestellung bestellung = null;

      // The combo boxes are bound before anything is selected, because schliessenBestellungenBoxen
      // sets their index 0. A rebuilt list is the same List object, cleared and filled again, so
      // each binding takes a copy; bound to the same object, the combo box would keep the position
      // it had in the old list.
      if (this.dbAssistent.changedGaesteList())
      {
        this.comboBoxBestellungenGaesteID.DataSource = new List<string>(this.dbAssistent.getGaesteList());
      }
      if (this.dbAssistent.changedKuchenList())
      {
        this.comboBoxBestellungenKuchenID.DataSource = new List<string>(this.dbAssistent.getKuchenList());
      }
      // SelectionChanged also fires while the grid is being rebound or emptied; with nothing
      // selected the details are left as they are.
      if (this.dataGridViewBestellungen.SelectedRows.Count > 0)
      {
        this.aktBestellungenID = this.bestimmeDataGridViewIndex(this.dataGridViewBestellungen);
        bestellung = this.dbAssistent.getBestellung(this.aktBestellungenID);
        // DBAssistent translates the stored guest ID into the combo box position, and
        // buttonBestellungenSpeichern_Click translates it back with IdFromIndexGaeste.
        this.comboBoxBestellungenGaesteID.SelectedIndex = this.dbAssistent.IndexFromIdGaeste(bestellung.GaesteId);
        // Changing the cake fires its handler, which limits Menge to the stock of that cake.
        this.comboBoxBestellungenKuchenID.SelectedIndex = this.dbAssistent.IndexFromIdKuchen(bestellung.KuchenId);
        // The stored date goes into Value directly; only saving goes through the picker's text.
        this.dateTimePickerBestellungenDatum.Value = Convert.ToDateTime(bestellung.Bestelldatum);
        // Maximum is set to the stored quantity first so that Value can take it. The maximum is
        // then the stock plus this order's quantity.
        decimal bMenge = Convert.ToDecimal(bestellung.Menge);
        this.numericUpDownBestellungenMenge.Maximum = bMenge;
        this.numericUpDownBestellungenMenge.Value = bMenge;
        // With isKuchenWechsel false the current quantity is added to the stock. Example: stock 4
        // and stored quantity 3 give a Maximum of 7, and the value stays at 3.
        this.setzeBestellungenMenge(bestellung.KuchenId, false);
        // The stored total is shown, not the one the quantity handler computed.
        this.numericUpDownBestellungenPreis.Value = Convert.ToDecimal(bestellung.Gesamtpreis);
        this.checkBoxBestellungenBezahlt.Checked = bestellung.Bezahlt;
        this.checkBoxBestellungenGeliefert.Checked = bestellung.Geliefert;
        // Editing is unlocked only after every field holds the loaded order, so no half-filled
        // state can be saved.
        this.oeffnenBestellungenBoxen();
      }
    }
    // FormMain.selectBestellungenElement_Click


    private bool komplexePlausisBestellungen()
    {
      // Checks run in a fixed order: guest, cake, quantity, stock, price. The first one that fails
      // shows its message and returns false, and the caller saves nothing.
      int aktIndex = 0;

      // Index 0 counts as no choice, the same entry the locked form shows.
      if (this.comboBoxBestellungenGaesteID.SelectedIndex <= 0)
      {
        MessageBox.Show("kein gültiger Gast");
        return false;
      }
      else
      {
        if (this.comboBoxBestellungenKuchenID.SelectedIndex <= 0)
        {
          MessageBox.Show("kein gültiger Kuchen");
          return false;
        }
        else
        {
          decimal bMenge = (decimal)aktIndex;
          // A quantity of exactly 0 is rejected; aktIndex is 0 at this point, so bMenge is 0.
          if (this.numericUpDownBestellungenMenge.Value == bMenge)
          {
            MessageBox.Show("Menge darf nicht 0 sein");
            return false;
          }
          else
          {
            decimal bMax = this.numericUpDownBestellungenMenge.Maximum;
            // Maximum is the limit setzeBestellungenMenge derived from the stock, so the message
            // shows that limit as the number of pieces still available.
            if (this.numericUpDownBestellungenMenge.Value > bMax)
            {
              decimal bvorrat = this.numericUpDownBestellungenMenge.Maximum;
              MessageBox.Show("Es sind nur noch " + bvorrat + " Stücke da");
              return false;
            }
            else
            {
              // Any total below 0.1 is rejected, not only 0.00; for example 0.05 fails this check.
              if (Convert.ToDouble(this.numericUpDownBestellungenPreis.Value) < 0.1)
              {
                MessageBox.Show("Preis darf nicht 0.00 sein");
                return false;
              }
              else
              {
                return true;
              }
            }
          }
        }
      }
    }
    // FormMain.komplexePlausisBestellungen


    private void setzeBestellungenMenge(int kuchenID, bool isKuchenWechsel)
    {
      // Sets the quantity's upper bound from the cake's stock and cuts the current quantity down
      // to it.
      int aktMengeIndex;
      int aktKuchenVorrat;
      int maxMenge;

      aktKuchenVorrat = this.dbAssistent.getVorratKuchen(kuchenID);

      aktMengeIndex = Convert.ToInt32(this.numericUpDownBestellungenMenge.Value);
      maxMenge = aktKuchenVorrat;
      // On a cake change the old quantity belongs to another cake, so only the new cake's stock
      // counts. Example: stock 2 and quantity 5 give Maximum 2 and value 2.
      if (!isKuchenWechsel) // nur aufsummieren wenn kein Kuchenwechsel
      {
        maxMenge = aktKuchenVorrat + aktMengeIndex;
      }
      if (aktMengeIndex > maxMenge)
      {
        aktMengeIndex = maxMenge;
      }
      decimal bMax = Convert.ToDecimal(maxMenge);
      // Maximum is set before Value, so the new value is always within the range when it is
      // assigned.
      this.numericUpDownBestellungenMenge.Maximum = bMax;
      decimal bMengeAlt = Convert.ToDecimal(aktMengeIndex);
      // Assigning the value can fire numericUpDownBestellungenMenge_ValueChanged, which recomputes
      // the total.
      this.numericUpDownBestellungenMenge.Value = bMengeAlt;
    }
    // FormMain.setzeBestellungenMenge


    private void comboBoxBestellungenKuchenID_SelectedIndexChanged(object sender, EventArgs e)
    {
      // Index 0 is the no-choice entry, so it changes neither quantity nor price.
      if (this.comboBoxBestellungenKuchenID.SelectedIndex > 0)
      {
        int aktKuchenID;
        int aktMengeIndex;
        double preis;
        decimal aktGesamtpreis;
        int comboindex = this.comboBoxBestellungenKuchenID.SelectedIndex;

        aktKuchenID = this.dbAssistent.IdFromIndexKuchen(comboindex);
        // Passing true means the stock of the newly chosen cake alone limits the quantity.
        this.setzeBestellungenMenge(aktKuchenID, true); // Kuchenwechsel
        preis = this.dbAssistent.getPreisKuchen(aktKuchenID);

        aktMengeIndex = Convert.ToInt32(this.numericUpDownBestellungenMenge.Value);
        // Total = quantity times unit price, computed in double and then converted to decimal.
        // Example: 3 pieces at 2.5 give 7.5.
        aktGesamtpreis = Convert.ToDecimal(aktMengeIndex * preis);
        this.numericUpDownBestellungenPreis.Value = aktGesamtpreis;
      }
    }
    // FormMain.comboBoxBestellungenKuchenID_SelectedIndexChanged


    private void numericUpDownBestellungenMenge_ValueChanged(object sender, EventArgs e)
    {
      int aktKuchenID;
      int aktMenge;
      double preis;
      decimal aktGesamtpreis;
      // Recomputes the total on every quantity change, including changes made by the code itself;
      // whatever the combo box shows at that moment is mapped to a cake ID.
      int comboindex = this.comboBoxBestellungenKuchenID.SelectedIndex;
      aktKuchenID = this.dbAssistent.IdFromIndexKuchen(comboindex);

      aktMenge = Convert.ToInt32(this.numericUpDownBestellungenMenge.Value);
      preis = this.dbAssistent.getPreisKuchen(aktKuchenID);

      aktGesamtpreis = Convert.ToDecimal(aktMenge * preis);
      this.numericUpDownBestellungenPreis.Value = aktGesamtpreis;
    }
    // FormMain.numericUpDownBestellungenMenge_ValueChanged


    private void buttonBestellungenSpeichern_Click(object sender, EventArgs e)
    {
      Bestellung bestellung = null;
      string datumsFehler = null;

      // Nothing is written unless every check passes.
      if (this.komplexePlausisBestellungen() == false)
      {
        return;
      }
      // The order to update is the one selected in the grid; the button is only enabled once a row
      // is selected.
      this.aktBestellungenID = this.bestimmeDataGridViewIndex(this.dataGridViewBestellungen);

      bestellung = this.dbAssistent.getBestellung(this.aktBestellungenID);

      int aktKuchenID, aktGaestID, overflowCheckSum, aktMenge;
      int comboindex = this.comboBoxBestellungenKuchenID.SelectedIndex;
      aktKuchenID = this.dbAssistent.IdFromIndexKuchen(comboindex);
      // The cake ID and quantity are read before they are overwritten, and are passed to
      // updateBestellung together with the changed order.
      overflowCheckSum = bestellung.KuchenId;
      aktMenge = bestellung.Menge;

      bestellung.KuchenId = aktKuchenID;
      comboindex = this.comboBoxBestellungenGaesteID.SelectedIndex;
      aktGaestID = this.dbAssistent.IdFromIndexGaeste(comboindex);
      bestellung.GaesteId = aktGaestID;
      datumsFehler = this.dateTimePickerBestellungenDatum.Text;
      // The custom picker format puts a comma between the date and the time; it becomes a space so
      // that Convert.ToDateTime, using the current culture, can parse the text.
      datumsFehler = datumsFehler.Replace(',', ' ');
      DateTime dt = Convert.ToDateTime(datumsFehler);
      bestellung.Bestelldatum = dt;
      decimal mengeIndex = this.numericUpDownBestellungenMenge.Value;
      bestellung.Menge = Convert.ToInt32(mengeIndex);
      decimal bGesamtpreis = this.numericUpDownBestellungenPreis.Value;
      bestellung.Gesamtpreis = Convert.ToDouble(bGesamtpreis);
      bestellung.Bezahlt = this.checkBoxBestellungenBezahlt.Checked;
      bestellung.Geliefert = this.checkBoxBestellungenGeliefert.Checked;
      this.dbAssistent.updateBestellung(bestellung, overflowCheckSum, aktMenge);
      // The refresh keeps the saved order selected, because aktBestellungenID still holds its ID.
      this.refreshBestellungenDaten();
    }
    // FormMain.buttonBestellungenSpeichern_Click


    private void buttonBestellungenLoeschen_Click(object sender, EventArgs e)
    {
      // Deletes the order in the selected row; the button is only enabled while a row is selected.
      this.aktBestellungenID = this.bestimmeDataGridViewIndex(this.dataGridViewBestellungen);
      this.dbAssistent.deleteBestellung(this.aktBestellungenID);
      // Resetting to 0 makes the refresh select the first row, since the deleted ID no longer
      // exists.
      this.aktBestellungenID = 0;
      this.refreshBestellungenDaten();
    }
    // FormMain.buttonBestellungenLoeschen_Click


    private void buttonBestellungenNeu_Click(object sender, EventArgs e)
    {
      Bestellung bestellung = null;
      DateTime datum = DateTime.Now;

      // A blank order with ID -1, no guest, no cake, quantity 0 and the current time is stored
      // first; the user then fills it in and saves it.
      bestellung = new Bestellung(-1, 0, 0, datum, 0, 0d, false, false);
      this.aktBestellungenID = this.dbAssistent.insertBestellung(bestellung);
      // Unchecking fires CheckedChanged when the box was ticked, which resets the ID and
      // refreshes, so the new row can be seen without a filter.
      this.checkBoxBestellungenFiltern.Checked = false;
      // -1 makes the following refresh select the grid's last row, where the new order is expected
      // to be; the ID that insertBestellung returned is replaced here.
      this.AktBestellungenID = -1;
      this.refreshBestellungenDaten();
    }
    // FormMain.buttonBestellungenNeu_Click


    private void checkBoxBestellungenFiltern_CheckedChanged(object sender, EventArgs e)
    {
      // The remembered row may not survive the new filter state, so selection restarts at the
      // first row.
      this.aktBestellungenID = 0;
      if (this.checkBoxBestellungenFiltern.Checked)
      {
        this.textBoxBestellungenFiltern.Enabled = true;
      }
      else
      {
        this.textBoxBestellungenFiltern.Enabled = false;
      }
      this.refreshBestellungenDaten();
    }
    // FormMain.checkBoxBestellungenFiltern_CheckedChanged


    private void textBoxBestellungenFiltern_TextChanged(object sender, EventArgs e)
    {
      this.aktBestellungenID = 0;
      // Clearing the text turns filtering off; that fires CheckedChanged and a refresh, and the
      // refresh below then runs again.
      if (this.textBoxBestellungenFiltern.Text.Length == 0)
      {
        this.checkBoxBestellungenFiltern.Checked = false;
      }
      this.refreshBestellungenDaten();
    }
    // FormMain.textBoxBestellungenFiltern_TextChanged


    private void refreshKuchenDaten()
    {
      string Filtern = null;

      int currentKuchenZeile;

      // Saved and put back around the rebind, because SelectionChanged during the rebind lets
      // selectKuchenElement_Click overwrite aktKuchenID.
      int aktIndex = this.aktKuchenID;
      if (this.checkBoxKuchenFiltern.Checked)
      {
        Filtern = this.textBoxKuchenFiltern.Text;
        this.dataGridViewKuchen.DataSource = this.dbAssistent.getKuchenTabelle(Filtern);
      }
      else
      {
        this.dataGridViewKuchen.DataSource = this.dbAssistent.getKuchenTabelle();
      }
      this.dataGridViewKuchen.Columns["ID"].Visible = false;
      this.aktKuchenID = aktIndex;
      currentKuchenZeile = this.bestimmeDataGridViewZeile(this.dataGridViewKuchen, this.aktKuchenID);
      if (this.dataGridViewKuchen.RowCount > 0)
      {
        // Selecting the row through CurrentCell raises SelectionChanged, which fills the cake
        // details.
        this.dataGridViewKuchen.CurrentCell = this.dataGridViewKuchen.Rows[currentKuchenZeile].Cells[1];
      }
      else
      {
        this.schliessenKuchenBoxen();
      }
    }
    // FormMain.refreshKuchenDaten


    private void oeffnenKuchenBoxen()
    {
      // Only the buttons are toggled; the cake detail boxes are read-only, and cakes are changed
      // through the KuchenWerte dialog.
      this.buttonKuchenAendern.Enabled = true;
      this.buttonKuchenLoeschen.Enabled = true;
    }
    // FormMain.oeffnenKuchenBoxen


    private void schliessenKuchenBoxen()
    {
      // Clears every detail box so no values of a cake that no longer exists stay visible.
      this.textBoxKuchenAnbieter.Clear();
      this.textBoxKuchenSorte.Clear();
      this.textBoxKuchenKurzName.Clear();
      this.textBoxKuchenBeschreibung.Clear();
      this.textBoxKuchenAbgabedatum.Clear();
      this.textBoxKuchenAnzahl.Clear();
      this.textBoxKuchenPreis.Clear();
      this.textBoxKuchenBestellt.Clear();
      this.textBoxKuchenDiabetikergeeignet.Clear();
      this.buttonKuchenAendern.Enabled = false;
      this.buttonKuchenLoeschen.Enabled = false;
    }
    // FormMain.schliessenKuchenBoxen


    private void selectKuchenElement_Click(object sender, EventArgs e)
    {
      Kuchen kuchen = null;

      // As for the guests: SelectionChanged also fires while the grid is rebound or emptied.
      if (this.dataGridViewKuchen.SelectedRows.Count > 0)
      {
        this.aktKuchenID = this.bestimmeDataGridViewIndex(this.dataGridViewKuchen);
        // getKuchen can return null; the text boxes then keep their earlier content, but the
        // buttons are still enabled.
        kuchen = this.dbAssistent.getKuchen(this.aktKuchenID);
        if (kuchen != null)
        {
          this.textBoxKuchenAnbieter.Text = kuchen.Anbieter;
          // The variety text comes from a separate DBAssistent lookup by cake ID, not from the
          // Kuchen object.
          this.textBoxKuchenSorte.Text = this.dbAssistent.getSorte(this.aktKuchenID);
          this.textBoxKuchenKurzName.Text = kuchen.Kurzkuchen;
          this.textBoxKuchenBeschreibung.Text = kuchen.Beschreibung;
          this.textBoxKuchenAbgabedatum.Text = Convert.ToString(kuchen.Abgabedatum);
          this.textBoxKuchenAnzahl.Text = Convert.ToString(kuchen.Anzahl);
          this.textBoxKuchenPreis.Text = Convert.ToString(kuchen.Preis);
          // The total already ordered comes from a separate DBAssistent query for this cake ID.
          this.textBoxKuchenBestellt.Text = Convert.ToString(this.dbAssistent.getKuchenBestellungenGesamt(this.aktKuchenID));
          this.textBoxKuchenDiabetikergeeignet.Text = Convert.ToString(kuchen.Diabetikergeeignet);
        }
        this.oeffnenKuchenBoxen();
      }
    }
    // FormMain.selectKuchenElement_Click


    private void buttonKuchenAendern_Click(object sender, EventArgs e)
    {
      KuchenWerte kuchenWerte = null;

      // The ID is set before the dialog is created; the dialog gets this form and the shared
      // DBAssistent.
      this.aktKuchenID = this.bestimmeDataGridViewIndex(this.dataGridViewKuchen);
      kuchenWerte = new KuchenWerte(this, dbAssistent);
      kuchenWerte.ShowDialog();
      kuchenWerte.Dispose();
      // Reloads the grid after the dialog closes, keeping the edited cake selected through
      // aktKuchenID.
      this.refreshKuchenDaten();
    }
    // FormMain.buttonKuchenAendern_Click


    private void buttonKuchenLoeschen_Click(object sender, EventArgs e)
    {
      this.aktKuchenID = this.bestimmeDataGridViewIndex(this.dataGridViewKuchen);
      // After the delete the cake grid is reloaded from the first row, and so is the order grid.
      this.dbAssistent.deleteKuchen(this.aktKuchenID);
      this.aktKuchenID = 0;
      this.refreshKuchenDaten();
      // The order grid is reloaded as well, from its first row.
      this.aktBestellungenID = 0;
      this.refreshBestellungenDaten();
    }
    // FormMain.buttonKuchenLoeschen_Click


    private void buttonKuchenNeu_Click(object sender, EventArgs e)
    {
      KuchenWerte kuchenWerte = null;

      // -1 is set before the dialog opens; if the dialog leaves it unchanged, the refresh selects
      // the last row.
      this.aktKuchenID = -1;
      kuchenWerte = new KuchenWerte(this, dbAssistent);
      kuchenWerte.ShowDialog();
      kuchenWerte.Dispose();
      // Unchecking fires CheckedChanged, which resets the ID to 0 and refreshes, so the ID that
      // the dialog left is set again before the last refresh.
      int neueKuchenID = this.aktKuchenID;
      this.checkBoxKuchenFiltern.Checked = false;
      this.aktKuchenID = neueKuchenID;
      this.refreshKuchenDaten();
    }
    // FormMain.buttonKuchenNeu_Click


    private void checkBoxKuchenFiltern_CheckedChanged(object sender, EventArgs e)
    {
      // Same scheme as for orders: reset to the first row, enable the text box only while
      // filtering, then reload.
      this.aktKuchenID = 0;
      if (this.checkBoxKuchenFiltern.Checked)
      {
        this.textBoxKuchenFiltern.Enabled = true;
      }
      else
      {
        this.textBoxKuchenFiltern.Enabled = false;
      }
      this.refreshKuchenDaten();
    }
    // FormMain.checkBoxKuchenFiltern_CheckedChanged


    private void textBoxKuchenFiltern_TextChanged(object sender, EventArgs e)
    {
      // Empty text turns the filter off, which refreshes through CheckedChanged before this
      // refresh runs.
      this.aktKuchenID = 0;
      if (this.textBoxKuchenFiltern.Text.Length == 0)
      {
        this.checkBoxKuchenFiltern.Checked = false;
      }
      this.refreshKuchenDaten();
    }
    // FormMain.textBoxKuchenFiltern_TextChanged


    private void refreshGaesteDaten()
    {
      string Filtern = null;

      int currentGaesteZeile;

      // Saved and put back around the rebind, for the same reason as for cakes and orders.
      int aktIndex = this.aktGaesteID;
      if (this.checkBoxGaesteFiltern.Checked)
      {
        Filtern = this.textBoxGaesteFiltern.Text;
        this.dataGridViewGaeste.DataSource = this.dbAssistent.getGaesteTabelle(Filtern);
      }
      else
      {
        this.dataGridViewGaeste.DataSource = this.dbAssistent.getGaesteTabelle();
      }
      this.dataGridViewGaeste.Columns["ID"].Visible = false;
      this.aktGaesteID = aktIndex;
      currentGaesteZeile = this.bestimmeDataGridViewZeile(this.dataGridViewGaeste, this.aktGaesteID);
      if (this.dataGridViewGaeste.RowCount > 0)
      {
        // Selecting a row here makes selectGaesteElement_Click fill the guest details.
        this.dataGridViewGaeste.CurrentCell = this.dataGridViewGaeste.Rows[currentGaesteZeile].Cells[1];
      }
      else
      {
        this.schliessenGaesteBoxen();
      }
    }
    // FormMain.refreshGaesteDaten


    private void oeffnenGaesteBoxen()
    {
      // As for cakes, the detail boxes stay read-only and only the dialog buttons are toggled.
      this.buttonGaesteAendern.Enabled = true;
      this.buttonGaesteLoeschen.Enabled = true;
    }
    // FormMain.oeffnenGaesteBoxen


    private void schliessenGaesteBoxen()
    {
      // The order-count box is not cleared here and keeps its last value.
      this.textBoxGaesteName.Clear();
      this.textBoxGaesteVorname.Clear();
      this.textBoxGaesteKurzName.Clear();
      this.textBoxGaesteTelefon.Clear();
      this.textBoxGaesteEinrichtung.Clear();
      this.buttonGaesteAendern.Enabled = false;
      this.buttonGaesteLoeschen.Enabled = false;
    }
    // FormMain.schliessenGaesteBoxen


    private void selectGaesteElement_Click(object sender, EventArgs e)
    {
      Gast gast = null;

      if (this.dataGridViewGaeste.SelectedRows.Count > 0)
      {
        // SelectedRows is checked first because SelectionChanged also fires while the grid is
        // rebound or emptied.
        this.aktGaesteID = this.bestimmeDataGridViewIndex(this.dataGridViewGaeste);
        gast = this.dbAssistent.getGaeste(this.aktGaesteID);
        if (gast != null)
        {
          this.textBoxGaesteName.Text = gast.Gastname;
          this.textBoxGaesteVorname.Text = gast.Vorname;
          this.textBoxGaesteKurzName.Text = gast.Kurzname;
          // The institution text comes from a separate DBAssistent lookup by guest ID.
          this.textBoxGaesteEinrichtung.Text = this.dbAssistent.getEinrichtung(this.aktGaesteID);
          this.textBoxGaesteTelefon.Text = gast.Telefon;
          // Reads the ID through the public property, which returns the same field set two lines
          // above.
          this.textBoxGaesteBestellungen.Text = Convert.ToString(this.dbAssistent.getGaesteBestellungenGesamt(this.AktGaesteID));
        }
        this.oeffnenGaesteBoxen();
      }
    }
    // FormMain.selectGaesteElement_Click


    private void buttonGaesteAendern_Click(object sender, EventArgs e)
    {
      GaesteWerte gaesteWerte = null;

      // Sets the ID before the dialog is created; the dialog gets this form and the shared
      // DBAssistent.
      this.aktGaesteID = this.bestimmeDataGridViewIndex(this.dataGridViewGaeste);
      gaesteWerte = new GaesteWerte(this, dbAssistent);
      gaesteWerte.ShowDialog();
      gaesteWerte.Dispose();
      this.refreshGaesteDaten();
    }
    // FormMain.buttonGaesteAendern_Click


    private void buttonGaesteLoeschen_Click(object sender, EventArgs e)
    {
      this.aktGaesteID = this.bestimmeDataGridViewIndex(this.dataGridViewGaeste);
      // Deletes the selected guest, reloads the guest grid from its first row, and reloads the
      // order grid too.
      this.dbAssistent.deleteGaeste(this.aktGaesteID);
      this.aktGaesteID = 0;
      this.refreshGaesteDaten();
      this.aktBestellungenID = 0;
      this.refreshBestellungenDaten();
    }
    // FormMain.buttonGaesteLoeschen_Click


    private void buttonGaesteNeu_Click(object sender, EventArgs e)
    {
      GaesteWerte gaesteWerte = null;

      // -1 before the dialog opens means the last row is selected afterwards unless the dialog
      // sets another ID.
      this.aktGaesteID = -1;
      gaesteWerte = new GaesteWerte(this, dbAssistent);
      gaesteWerte.ShowDialog();
      gaesteWerte.Dispose();
      // As for the cakes: unchecking the filter resets the ID, so the dialog's ID is set again.
      int neueGaesteID = this.aktGaesteID;
      this.checkBoxGaesteFiltern.Checked = false;
      this.aktGaesteID = neueGaesteID;
      this.refreshGaesteDaten();
    }
    // FormMain.buttonGaesteNeu_Click


    private void checkBoxGaesteFiltern_CheckedChanged(object sender, EventArgs e)
    {
      // Resets the guest selection to the first row and enables the filter text only while the box
      // is ticked.
      this.aktGaesteID = 0;
      if (this.checkBoxGaesteFiltern.Checked)
      {
        this.textBoxGaesteFiltern.Enabled = true;
      }
      else
      {
        this.textBoxGaesteFiltern.Enabled = false;
      }
      this.refreshGaesteDaten();
    }
    // FormMain.checkBoxGaesteFiltern_CheckedChanged


    private void textBoxGaesteFiltern_TextChanged(object sender, EventArgs e)
    {
      // Empty text turns the filter off, so an empty filter is never sent to getGaesteTabelle.
      this.aktGaesteID = 0;
      if (this.textBoxGaesteFiltern.Text.Length == 0)
      {
        this.checkBoxGaesteFiltern.Checked = false;
      }
      this.refreshGaesteDaten();
    }
    // FormMain.textBoxGaesteFiltern_TextChanged


    private void beendenToolStripMenuItem_Click(object sender, EventArgs e)
    {
      // Ends the message loop; the database is closed in FormMain_FormClosing.
      Application.Exit();
    }
    // FormMain.beendenToolStripMenuItem_Click


    private void listeToolStripMenuItem_Click(object sender, EventArgs e)
    {
      KuchenBasarListe listeWerte = null;

      // Opens the list dialog modally with this form and the shared DBAssistent, and disposes it
      // once it closes.
      listeWerte = new KuchenBasarListe(this, dbAssistent);
      listeWerte.ShowDialog();
      listeWerte.Dispose();
    }
    // FormMain.listeToolStripMenuItem_Click


    private void FormMain_FormClosing(object sender, FormClosingEventArgs e)
    {
      // The database is closed whenever the main form closes.
      this.dbAssistent.closeDataBase();
    }
    // FormMain.FormMain_FormClosing


    private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
    {
      // Indices follow the order in which InitializeComponent adds the tabs: 0 orders, 1 cakes, 2
      // guests. Each case runs the select handler first and then refreshes, so data changed on
      // another tab shows up.
      switch (this.tabControl1.SelectedIndex)
      {
        case 0:
          // Bestellungen
          this.selectBestellungenElement_Click(new object(), new EventArgs());
          this.refreshBestellungenDaten();
          break;
        case 1:
          // Kuchen
          this.selectKuchenElement_Click(new object(), new EventArgs());
          this.refreshKuchenDaten();
          break;
        case 2:
          // Gäste
          this.selectGaesteElement_Click(new object(), new EventArgs());
          this.refreshGaesteDaten();
          break;
      }
    }
    // FormMain.tabControl1_SelectedIndexChanged


    private void infoToolStripMenuItem_Click(object sender, EventArgs e)
    {
      // Shows a fixed info text in a message box.
      MessageBox.Show("Kuchen Basar\n\nAbschlußprojekt für den C++ Visual .NET Kurs\n\nMax Beispiel, Musterakademie Musterstadt\n\n24.11.-05.12.2014");
    }
    // FormMain.infoToolStripMenuItem_Click

    #endregion

    #region protected methods

    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
    protected override void Dispose(bool disposing)
    {
      // With disposing true the component container is released first, and the finally block makes
      // sure the base form is disposed even if that throws.
      if (disposing)
      {
        try
        {
          this.freigebenKomponenten();
        }
        finally
        {
          base.Dispose(true);
        }
      }
      else
      {
        // Called from a finalizer, only the base class cleans up; the managed components are not
        // touched.
        base.Dispose(false);
      }
    }

    #endregion
  }
}
