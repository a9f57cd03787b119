/*
 * Runs the main window of a booking program whose tabs read and write a SQL Server database
 * through stored procedures and DBManager datasets. Calendar clicks fill lists of rented and free
 * vogne for one date. The SpecialReservation tab gathers kunde fields and chosen vogne;
 * GemButton_Click saves the kunde and GemSUUdlejning then writes one udlejning per chosen vogn,
 * while the SletReservation tab finds udlejninger and deletes them by number. Overview and price
 * tabs hand list building to a Logic instance kept in the shared logic field, and FaneValgt limits
 * that rebuild to the moment a tab is newly selected. A one-second timer polls Idle and, like
 * every logout path, hides the form, shows LoginForm3 and stops itself.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
using HovedOpgave.Main;
using HovedOpgave.DB;
using HovedOpgave.GUI;
using System.Diagnostics;
using System.Drawing.Printing;
using SortOrder = System.Windows.Forms.SortOrder;


namespace HovedOpgave
{
    /// <summary>
    /// Form1 klassen, som indeholder ANTI Timeout
    /// og en række ListViews.
    /// Indeholder kontekstmenustrips og collections.
    /// Indeholder timers, menuboxe, og mange funktioner, som
    /// kalder procedures på databasen.
    /// </summary>
	public class Form1 : System.Windows.Forms.Form
	{
        /// <summary>
        /// Initialisering af control og dets
        /// indhold.
        /// </summary>
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.TabPage tabPage5;
        private System.Windows.Forms.TabPage tabPage6;
        private System.Windows.Forms.TabPage tabPage7;
        private System.Windows.Forms.MonthCalendar monthCalendar1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.ListView listView3;
        private System.Windows.Forms.TabPage tabPage8;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox SletResUdlejningsnr;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox SletResNavn;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button button4;
        private System.Windows.Forms.TextBox SletResTlf;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.TextBox textBox8;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.ColumnHeader columnHeader21;
        private System.Windows.Forms.ColumnHeader columnHeader22;
        private System.Windows.Forms.GroupBox groupBox8;
        private System.Windows.Forms.ColumnHeader columnHeader30;
        private System.Windows.Forms.ColumnHeader columnHeader31;
        private System.Windows.Forms.ColumnHeader columnHeader32;
        private System.Windows.Forms.GroupBox Betalinger;
        private System.Windows.Forms.ColumnHeader columnHeader23;
        private System.Windows.Forms.ColumnHeader columnHeader24;
        private System.Windows.Forms.GroupBox groupBox9;
        private System.Windows.Forms.ListView listView8;
        private System.Windows.Forms.Button AnullerButton;
        private System.Windows.Forms.GroupBox groupBox10;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.TextBox SUPrisPrVogn;
        private System.Windows.Forms.ListView listView9;
        private System.Windows.Forms.TextBox SUAntalVogne;
        private System.Windows.Forms.ComboBox SUGas;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.TextBox SUDiverse;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label label57;
        private System.Windows.Forms.GroupBox groupBox11;
        private System.Windows.Forms.Label label63;
        private System.Windows.Forms.Label label62;
        private System.Windows.Forms.TextBox SUcvr;
        private System.Windows.Forms.TextBox SUKPerson;
        private System.Windows.Forms.TextBox SUNavn;
        private System.Windows.Forms.Label label59;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.TextBox SUland;
        private System.Windows.Forms.Label label64;
        private System.Windows.Forms.TextBox SUPnr;
        private System.Windows.Forms.Label label65;
        private System.Windows.Forms.TextBox SUTelefon;
        private System.Windows.Forms.Label label58;
        private System.Windows.Forms.TextBox SUby;
        private System.Windows.Forms.Label label60;
        private System.Windows.Forms.Label label61;
        private System.Windows.Forms.TextBox SUadr;
        private System.Windows.Forms.TextBox SUFax;
        private System.Windows.Forms.Button button12;
        private System.Windows.Forms.Button GemButton;
        private ExtendedDateTimePicker SUSlutDato;
        private ExtendedDateTimePicker SUStartDato;
        private System.Windows.Forms.GroupBox groupBox12;
        private System.Windows.Forms.GroupBox groupBox14;
        private System.Windows.Forms.GroupBox groupBox13;
        private System.Windows.Forms.GroupBox groupBox15;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label67;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox SUemail;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.TextBox SUAntalDage;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.ColumnHeader columnHeader6;
        private System.Windows.Forms.ColumnHeader columnHeader34;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.ColumnHeader columnHeader35;
        private System.Windows.Forms.ColumnHeader columnHeader36;
        private System.Windows.Forms.ColumnHeader columnHeader37;
        /// <summary>
        /// The constructor assigns a new NotifyIcon to this field after InitializeComponent has
        /// run, and the tray menu, icon image and double-click handler are attached to that later
        /// instance.
        /// </summary>
        public System.Windows.Forms.NotifyIcon notifyIcon1;
        private System.Windows.Forms.ErrorProvider errorProvider1;
        private System.Windows.Forms.TextBox SUAntalUger;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.MonthCalendar monthCalendar2;
        private System.Drawing.Printing.PrintDocument printDocument;
        private System.Windows.Forms.PrintDialog printDialog;
        private System.Windows.Forms.GroupBox groupBox18;
        private System.Windows.Forms.Button button5;
        private System.Windows.Forms.ListView listView7;
        private System.Windows.Forms.ContextMenuStrip vogneStrip;
        private System.Windows.Forms.ToolStripMenuItem sletStrip;
        private System.Windows.Forms.ToolStripMenuItem opretNyStrip;
        private System.Windows.Forms.ContextMenuStrip betalingStrip;
        private System.Windows.Forms.ToolStripMenuItem betalItem;
        private System.Windows.Forms.ContextMenuStrip udlejningsPrisStrip;
        private System.Windows.Forms.ToolStripMenuItem UdlejningAendrePriserItem;
        private System.Windows.Forms.ContextMenuStrip gasPrisStrip;
        private System.Windows.Forms.ToolStripMenuItem gasAendrePriserItem;
        private System.Windows.Forms.ToolStripMenuItem gasTilføjNyItem;
        private System.Windows.Forms.ToolStripMenuItem gasSletItem;
        private System.Windows.Forms.ContextMenuStrip kundeStrip;
        private System.Windows.Forms.ToolStripMenuItem opretKundeItem;
        private System.Windows.Forms.ToolStripMenuItem sletKundeItem;
        public System.Windows.Forms.ListView gasPrisView;
        public System.Windows.Forms.ListView udlejningPrisView;
        public System.Windows.Forms.ListView betalingView;
        public System.Windows.Forms.ListView kunderView;
        public System.Windows.Forms.ListView VogneView;
        /// <summary>
        /// Exposes the usual ListView members (Columns, Items, Sorting, ListViewItemSorter) plus an
        /// ItemHover event whose arguments give the row, the column and whether the text under the
        /// pointer is visible; listView1_ItemHover consumes it.
        /// </summary>
        internal HovedOpgave.GUI.ListViewItemHover listView1;
        internal System.Windows.Forms.ListView listView2;
        private System.Windows.Forms.ToolStripMenuItem sogStripMenuItem;
        private System.Windows.Forms.LinkLabel linkLabel1;
        private System.Windows.Forms.ToolStripMenuItem sogKundeStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem sogBetalStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip2;
        private System.Windows.Forms.ToolStripMenuItem sogUdlejningerStripMenuItem1;
        public System.Windows.Forms.ListView listView12;
        /// <summary>
        /// Most handlers assign a fresh Logic before using it; betalingStrip_Click and
        /// gasPrisStrip_Click use whatever instance the field holds, which tabPage2_Enter and
        /// tabPage1_Enter assign when the tabs holding those lists are selected.
        /// </summary>
        private Logic logic;
        /// <summary>
        /// Tray menu built in the constructor with four items (Exit, Maximize, Minimize, Log Ud)
        /// and attached to notifyIcon1.ContextMenu.
        /// </summary>
        private System.Windows.Forms.ContextMenu contextMenu1;
        /// <summary>
        /// Right-click menu of listView8; listView8_MouseClick replaces it and refills it with the
        /// Slet and Fortelt? items.
        /// </summary>
        private System.Windows.Forms.ContextMenu contextMenu2;
        /// <summary>
        /// Anti-timeout timer: started in the constructor and by StartLoginTimer, stopped by
        /// menuItem4_Click, LogUd_Click and timer_Tick when the idle limit is passed.
        /// </summary>
        private System.Windows.Forms.Timer timer;
        private HovedOpgave.GUI.UdlejningsForm udlejning;
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Idle counter fed and read once per timer tick; timer_Tick compares its IdleInt value
        /// with the logout limit.
        /// </summary>
        private Idle idle = new Idle();
        /// <summary>
        /// Instance taken from DBManager.Instance() at construction; supplies connection strings
        /// and the SetUdlejningBetalt, SletGas and SletKunde calls, while several list builders
        /// call DBManager.Instance() again directly.
        /// </summary>
        private DBManager db = DBManager.Instance();
        /// <summary>
        /// Index of the last column clicked in any list, shared by every ColumnClick handler; -1
        /// means no column yet, so the first click anywhere sorts ascending.
        /// </summary>
        private int sortColumn = -1;
        /// <summary>
        /// Number of double-clicks that reached the add branch of listView9_MouseDoubleClick; zero
        /// means listView8 has no columns yet, so the first addition creates them. It is never
        /// reset, which matches listView8 keeping its columns once created.
        /// </summary>
        private int count = 0;

        /// <summary>
        /// components holds the notify icon, tooltip, error provider and context strips created
        /// with it in InitializeComponent, so disposing it releases them together with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // disposing is false on the finalizer path, where managed members must not be touched;
            // components is null only if InitializeComponent never ran.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates every layout control, then sets properties and wires events between
        /// SuspendLayout and ResumeLayout, so layout is deferred until the end. tabControl1
        /// receives seven pages in this order: Kalender/Reservation, SpecialReservation,
        /// SletReservation, Statistik, Oversigter, Priser, Hjælp; its Deselecting and
        /// SelectedIndexChanged events feed FaneValgt and OpstilLister. kundeStrip, vogneStrip and
        /// gasPrisStrip attach through ContextMenuStrip, while betalingStrip, udlejningsPrisStrip
        /// and contextMenuStrip2 are opened by code on right-click. Components given
        /// this.components are released in Dispose.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.notifyIcon1 = new System.Windows.Forms.NotifyIcon(this.components);
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage7 = new System.Windows.Forms.TabPage();
            this.groupBox14 = new System.Windows.Forms.GroupBox();
            this.listView2 = new System.Windows.Forms.ListView();
            this.groupBox13 = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.groupBox12 = new System.Windows.Forms.GroupBox();
            this.label21 = new System.Windows.Forms.Label();
            this.monthCalendar1 = new System.Windows.Forms.MonthCalendar();
            this.label1 = new System.Windows.Forms.Label();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.monthCalendar2 = new System.Windows.Forms.MonthCalendar();
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.listView8 = new System.Windows.Forms.ListView();
            this.AnullerButton = new System.Windows.Forms.Button();
            this.groupBox10 = new System.Windows.Forms.GroupBox();
            this.label31 = new System.Windows.Forms.Label();
            this.SUAntalUger = new System.Windows.Forms.TextBox();
            this.label28 = new System.Windows.Forms.Label();
            this.SUAntalDage = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.SUPrisPrVogn = new System.Windows.Forms.TextBox();
            this.listView9 = new System.Windows.Forms.ListView();
            this.SUAntalVogne = new System.Windows.Forms.TextBox();
            this.SUGas = new System.Windows.Forms.ComboBox();
            this.label24 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.SUDiverse = new System.Windows.Forms.TextBox();
            this.label26 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.label57 = new System.Windows.Forms.Label();
            this.groupBox11 = new System.Windows.Forms.GroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this.SUemail = new System.Windows.Forms.TextBox();
            this.label63 = new System.Windows.Forms.Label();
            this.label62 = new System.Windows.Forms.Label();
            this.SUcvr = new System.Windows.Forms.TextBox();
            this.SUKPerson = new System.Windows.Forms.TextBox();
            this.SUNavn = new System.Windows.Forms.TextBox();
            this.label59 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.SUland = new System.Windows.Forms.TextBox();
            this.label64 = new System.Windows.Forms.Label();
            this.SUPnr = new System.Windows.Forms.TextBox();
            this.label65 = new System.Windows.Forms.Label();
            this.SUTelefon = new System.Windows.Forms.TextBox();
            this.label58 = new System.Windows.Forms.Label();
            this.SUby = new System.Windows.Forms.TextBox();
            this.label60 = new System.Windows.Forms.Label();
            this.label61 = new System.Windows.Forms.Label();
            this.SUadr = new System.Windows.Forms.TextBox();
            this.SUFax = new System.Windows.Forms.TextBox();
            this.button12 = new System.Windows.Forms.Button();
            this.GemButton = new System.Windows.Forms.Button();
            this.tabPage8 = new System.Windows.Forms.TabPage();
            this.label67 = new System.Windows.Forms.Label();
            this.listView12 = new System.Windows.Forms.ListView();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.SletResNavn = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.button4 = new System.Windows.Forms.Button();
            this.SletResTlf = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.SletResUdlejningsnr = new System.Windows.Forms.TextBox();
            this.button3 = new System.Windows.Forms.Button();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.groupBox18 = new System.Windows.Forms.GroupBox();
            this.button5 = new System.Windows.Forms.Button();
            this.listView7 = new System.Windows.Forms.ListView();
            this.groupBox15 = new System.Windows.Forms.GroupBox();
            this.listView3 = new System.Windows.Forms.ListView();
            this.label20 = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.kunderView = new System.Windows.Forms.ListView();
            this.columnHeader21 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader22 = new System.Windows.Forms.ColumnHeader();
            this.kundeStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.opretKundeItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sletKundeItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sogKundeStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.VogneView = new System.Windows.Forms.ListView();
            this.columnHeader30 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader31 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader32 = new System.Windows.Forms.ColumnHeader();
            this.vogneStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.sletStrip = new System.Windows.Forms.ToolStripMenuItem();
            this.opretNyStrip = new System.Windows.Forms.ToolStripMenuItem();
            this.sogStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.Betalinger = new System.Windows.Forms.GroupBox();
            this.betalingView = new System.Windows.Forms.ListView();
            this.columnHeader23 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader24 = new System.Windows.Forms.ColumnHeader();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.gasPrisView = new System.Windows.Forms.ListView();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader34 = new System.Windows.Forms.ColumnHeader();
            this.gasPrisStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.gasAendrePriserItem = new System.Windows.Forms.ToolStripMenuItem();
            this.gasTilføjNyItem = new System.Windows.Forms.ToolStripMenuItem();
            this.gasSletItem = new System.Windows.Forms.ToolStripMenuItem();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.udlejningPrisView = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.tabPage6 = new System.Windows.Forms.TabPage();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.textBox8 = new System.Windows.Forms.TextBox();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.printDocument = new System.Drawing.Printing.PrintDocument();
            this.printDialog = new System.Windows.Forms.PrintDialog();
            this.betalingStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.betalItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sogBetalStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.udlejningsPrisStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.UdlejningAendrePriserItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip2 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.sogUdlejningerStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.listView1 = new HovedOpgave.GUI.ListViewItemHover();
            this.columnHeader35 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader36 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader37 = new System.Windows.Forms.ColumnHeader();
            this.SUSlutDato = new ExtendedDateTimePicker();
            this.SUStartDato = new ExtendedDateTimePicker();
            this.tabControl1.SuspendLayout();
            this.tabPage7.SuspendLayout();
            this.groupBox14.SuspendLayout();
            this.groupBox13.SuspendLayout();
            this.groupBox12.SuspendLayout();
            this.tabPage5.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.groupBox9.SuspendLayout();
            this.groupBox10.SuspendLayout();
            this.groupBox11.SuspendLayout();
            this.tabPage8.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.groupBox18.SuspendLayout();
            this.groupBox15.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.kundeStrip.SuspendLayout();
            this.groupBox8.SuspendLayout();
            this.vogneStrip.SuspendLayout();
            this.Betalinger.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.gasPrisStrip.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.tabPage6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.betalingStrip.SuspendLayout();
            this.udlejningsPrisStrip.SuspendLayout();
            this.contextMenuStrip2.SuspendLayout();
            this.SuspendLayout();
            // 
            // notifyIcon1
            // 
            this.notifyIcon1.ContextMenuStrip = this.contextMenuStrip1;
            this.notifyIcon1.Text = "notifyIcon1";
            this.notifyIcon1.Visible = true;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(61, 4);
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl1.CausesValidation = false;
            this.tabControl1.Controls.Add(this.tabPage7);
            this.tabControl1.Controls.Add(this.tabPage5);
            this.tabControl1.Controls.Add(this.tabPage8);
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage6);
            this.tabControl1.Location = new System.Drawing.Point(1, 24);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(781, 650);
            this.tabControl1.TabIndex = 1;
            this.tabControl1.Deselecting += new System.Windows.Forms.TabControlCancelEventHandler(this.tabControl1_Deselecting);
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // tabPage7
            // 
            this.tabPage7.BackColor = System.Drawing.Color.GhostWhite;
            this.tabPage7.Controls.Add(this.groupBox14);
            this.tabPage7.Controls.Add(this.groupBox13);
            this.tabPage7.Controls.Add(this.groupBox12);
            this.tabPage7.Controls.Add(this.label1);
            this.tabPage7.Location = new System.Drawing.Point(4, 22);
            this.tabPage7.Name = "tabPage7";
            this.tabPage7.Size = new System.Drawing.Size(773, 624);
            this.tabPage7.TabIndex = 6;
            this.tabPage7.Text = "Kalender/Reservation";
            this.tabPage7.UseVisualStyleBackColor = true;
            // 
            // groupBox14
            // 
            this.groupBox14.Controls.Add(this.listView2);
            this.groupBox14.Location = new System.Drawing.Point(10, 250);
            this.groupBox14.Name = "groupBox14";
            this.groupBox14.Size = new System.Drawing.Size(742, 341);
            this.groupBox14.TabIndex = 15;
            this.groupBox14.TabStop = false;
            this.groupBox14.Text = "Trin3";
            // 
            // listView2
            // 
            this.listView2.FullRowSelect = true;
            this.listView2.Location = new System.Drawing.Point(6, 19);
            this.listView2.Name = "listView2";
            this.listView2.Size = new System.Drawing.Size(730, 312);
            this.listView2.TabIndex = 7;
            this.listView2.UseCompatibleStateImageBehavior = false;
            this.listView2.View = System.Windows.Forms.View.Details;
            this.listView2.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.listView2_MouseDoubleClick);
            this.listView2.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.listView2_ColumnClick);
            // 
            // groupBox13
            // 
            this.groupBox13.Controls.Add(this.listView1);
            this.groupBox13.Controls.Add(this.label2);
            this.groupBox13.Location = new System.Drawing.Point(339, 11);
            this.groupBox13.Name = "groupBox13";
            this.groupBox13.Size = new System.Drawing.Size(413, 226);
            this.groupBox13.TabIndex = 14;
            this.groupBox13.TabStop = false;
            this.groupBox13.Text = "Trin2";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 17);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(75, 13);
            this.label2.TabIndex = 9;
            this.label2.Text = "Ledige vogne:";
            // 
            // groupBox12
            // 
            this.groupBox12.Controls.Add(this.label21);
            this.groupBox12.Controls.Add(this.monthCalendar1);
            this.groupBox12.Location = new System.Drawing.Point(13, 11);
            this.groupBox12.Name = "groupBox12";
            this.groupBox12.Size = new System.Drawing.Size(307, 210);
            this.groupBox12.TabIndex = 13;
            this.groupBox12.TabStop = false;
            this.groupBox12.Text = "Trin 1";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(7, 20);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(59, 13);
            this.label21.TabIndex = 5;
            this.label21.Text = "Vælg dato:";
            // 
            // monthCalendar1
            // 
            this.monthCalendar1.Location = new System.Drawing.Point(35, 37);
            this.monthCalendar1.Name = "monthCalendar1";
            this.monthCalendar1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F); // Mono tegner ingen dage ved 8,25 pt
            this.monthCalendar1.ShowWeekNumbers = true;
            this.monthCalendar1.TabIndex = 4;
            this.monthCalendar1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.monthCalendar1_MouseDown);
            this.monthCalendar1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.monthCalendar1_KeyPress);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(7, 224);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(43, 13);
            this.label1.TabIndex = 8;
            this.label1.Text = "Udlejet:";
            // 
            // tabPage5
            // 
            this.tabPage5.BackColor = System.Drawing.Color.GhostWhite;
            this.tabPage5.CausesValidation = false;
            this.tabPage5.Controls.Add(this.groupBox6);
            this.tabPage5.Controls.Add(this.groupBox9);
            this.tabPage5.Controls.Add(this.AnullerButton);
            this.tabPage5.Controls.Add(this.groupBox10);
            this.tabPage5.Controls.Add(this.groupBox11);
            this.tabPage5.Controls.Add(this.GemButton);
            this.tabPage5.Location = new System.Drawing.Point(4, 22);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage5.Size = new System.Drawing.Size(773, 624);
            this.tabPage5.TabIndex = 4;
            this.tabPage5.Text = "SpecialReservation";
            this.tabPage5.UseVisualStyleBackColor = true;
            this.tabPage5.Enter += new System.EventHandler(this.tabPage5_Enter);
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.monthCalendar2);
            this.groupBox6.Location = new System.Drawing.Point(17, 16);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(300, 204);
            this.groupBox6.TabIndex = 36;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "Vælg dato:";
            // 
            // monthCalendar2
            // 
            this.monthCalendar2.Location = new System.Drawing.Point(27, 25);
            this.monthCalendar2.Name = "monthCalendar2";
            this.monthCalendar2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F); // Mono tegner ingen dage ved 8,25 pt
            this.monthCalendar2.ShowWeekNumbers = true;
            this.monthCalendar2.TabIndex = 0;
            this.monthCalendar2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.monthCalendar2_MouseDown);
            // 
            // groupBox9
            // 
            this.groupBox9.Controls.Add(this.listView8);
            this.groupBox9.Location = new System.Drawing.Point(325, 297);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Size = new System.Drawing.Size(442, 215);
            this.groupBox9.TabIndex = 35;
            this.groupBox9.TabStop = false;
            this.groupBox9.Text = "Valgte vogne";
            // 
            // listView8
            // 
            this.listView8.FullRowSelect = true;
            this.listView8.Location = new System.Drawing.Point(10, 18);
            this.listView8.Name = "listView8";
            this.listView8.Size = new System.Drawing.Size(422, 190);
            this.listView8.TabIndex = 17;
            this.listView8.UseCompatibleStateImageBehavior = false;
            this.listView8.View = System.Windows.Forms.View.Details;
            this.listView8.MouseClick += new System.Windows.Forms.MouseEventHandler(this.listView8_MouseClick);
            this.listView8.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.listView8_ColumnClick);
            // 
            // AnullerButton
            // 
            this.AnullerButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.AnullerButton.Location = new System.Drawing.Point(162, 560);
            this.AnullerButton.Name = "AnullerButton";
            this.AnullerButton.Size = new System.Drawing.Size(75, 23);
            this.AnullerButton.TabIndex = 61;
            this.AnullerButton.Text = "Annuller";
            this.AnullerButton.UseVisualStyleBackColor = true;
            this.AnullerButton.Click += new System.EventHandler(this.AnullerButton_Click);
            // 
            // groupBox10
            // 
            this.groupBox10.Controls.Add(this.label31);
            this.groupBox10.Controls.Add(this.SUAntalUger);
            this.groupBox10.Controls.Add(this.label28);
            this.groupBox10.Controls.Add(this.SUAntalDage);
            this.groupBox10.Controls.Add(this.label17);
            this.groupBox10.Controls.Add(this.SUSlutDato);
            this.groupBox10.Controls.Add(this.SUStartDato);
            this.groupBox10.Controls.Add(this.label23);
            this.groupBox10.Controls.Add(this.SUPrisPrVogn);
            this.groupBox10.Controls.Add(this.listView9);
            this.groupBox10.Controls.Add(this.SUAntalVogne);
            this.groupBox10.Controls.Add(this.SUGas);
            this.groupBox10.Controls.Add(this.label24);
            this.groupBox10.Controls.Add(this.label25);
            this.groupBox10.Controls.Add(this.SUDiverse);
            this.groupBox10.Controls.Add(this.label26);
            this.groupBox10.Controls.Add(this.label27);
            this.groupBox10.Controls.Add(this.label57);
            this.groupBox10.Location = new System.Drawing.Point(325, 16);
            this.groupBox10.Name = "groupBox10";
            this.groupBox10.Size = new System.Drawing.Size(442, 258);
            this.groupBox10.TabIndex = 33;
            this.groupBox10.TabStop = false;
            this.groupBox10.Text = "Udlejnings Oplysninger";
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(6, 127);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(58, 13);
            this.label31.TabIndex = 34;
            this.label31.Text = "Antal dage";
            // 
            // SUAntalUger
            // 
            this.SUAntalUger.Location = new System.Drawing.Point(77, 98);
            this.SUAntalUger.Name = "SUAntalUger";
            this.SUAntalUger.ReadOnly = true;
            this.SUAntalUger.Size = new System.Drawing.Size(160, 20);
            this.SUAntalUger.TabIndex = 21;
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(5, 101);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(55, 13);
            this.label28.TabIndex = 31;
            this.label28.Text = "Antal uger";
            // 
            // SUAntalDage
            // 
            this.SUAntalDage.Location = new System.Drawing.Point(77, 124);
            this.SUAntalDage.Name = "SUAntalDage";
            this.SUAntalDage.ReadOnly = true;
            this.SUAntalDage.Size = new System.Drawing.Size(160, 20);
            this.SUAntalDage.TabIndex = 22;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(243, 18);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(75, 13);
            this.label17.TabIndex = 30;
            this.label17.Text = "Ledige vogne:";
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(6, 151);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(66, 13);
            this.label23.TabIndex = 27;
            this.label23.Text = "Pris pr. vogn";
            // 
            // SUPrisPrVogn
            // 
            this.SUPrisPrVogn.Location = new System.Drawing.Point(77, 148);
            this.SUPrisPrVogn.Name = "SUPrisPrVogn";
            this.SUPrisPrVogn.Size = new System.Drawing.Size(160, 20);
            this.SUPrisPrVogn.TabIndex = 14;
            // 
            // listView9
            // 
            this.listView9.FullRowSelect = true;
            this.listView9.Location = new System.Drawing.Point(243, 34);
            this.listView9.Name = "listView9";
            this.listView9.Size = new System.Drawing.Size(193, 213);
            this.listView9.TabIndex = 11;
            this.listView9.UseCompatibleStateImageBehavior = false;
            this.listView9.View = System.Windows.Forms.View.Details;
            this.listView9.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.listView9_MouseDoubleClick);
            this.listView9.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.listView9_ColumnClick);
            this.listView9.MouseHover += new System.EventHandler(this.listView9_MouseHover);
            // 
            // SUAntalVogne
            // 
            this.SUAntalVogne.Location = new System.Drawing.Point(77, 19);
            this.SUAntalVogne.Name = "SUAntalVogne";
            this.SUAntalVogne.ReadOnly = true;
            this.SUAntalVogne.Size = new System.Drawing.Size(160, 20);
            this.SUAntalVogne.TabIndex = 20;
            // 
            // SUGas
            // 
            this.SUGas.FormattingEnabled = true;
            this.SUGas.Location = new System.Drawing.Point(77, 173);
            this.SUGas.Name = "SUGas";
            this.SUGas.Size = new System.Drawing.Size(160, 21);
            this.SUGas.TabIndex = 15;
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(6, 22);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(65, 13);
            this.label24.TabIndex = 1;
            this.label24.Text = "Antal Vogne";
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(5, 204);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(43, 13);
            this.label25.TabIndex = 12;
            this.label25.Text = "Diverse";
            // 
            // SUDiverse
            // 
            this.SUDiverse.Location = new System.Drawing.Point(77, 201);
            this.SUDiverse.Name = "SUDiverse";
            this.SUDiverse.Size = new System.Drawing.Size(160, 20);
            this.SUDiverse.TabIndex = 16;
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(6, 176);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(26, 13);
            this.label26.TabIndex = 11;
            this.label26.Text = "Gas";
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(6, 73);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(46, 13);
            this.label27.TabIndex = 10;
            this.label27.Text = "Slutdato";
            // 
            // label57
            // 
            this.label57.AutoSize = true;
            this.label57.Location = new System.Drawing.Point(6, 48);
            this.label57.Name = "label57";
            this.label57.Size = new System.Drawing.Size(50, 13);
            this.label57.TabIndex = 9;
            this.label57.Text = "Startdato";
            // 
            // groupBox11
            // 
            this.groupBox11.Controls.Add(this.label3);
            this.groupBox11.Controls.Add(this.SUemail);
            this.groupBox11.Controls.Add(this.label63);
            this.groupBox11.Controls.Add(this.label62);
            this.groupBox11.Controls.Add(this.SUcvr);
            this.groupBox11.Controls.Add(this.SUKPerson);
            this.groupBox11.Controls.Add(this.SUNavn);
            this.groupBox11.Controls.Add(this.label59);
            this.groupBox11.Controls.Add(this.label22);
            this.groupBox11.Controls.Add(this.SUland);
            this.groupBox11.Controls.Add(this.label64);
            this.groupBox11.Controls.Add(this.SUPnr);
            this.groupBox11.Controls.Add(this.label65);
            this.groupBox11.Controls.Add(this.SUTelefon);
            this.groupBox11.Controls.Add(this.label58);
            this.groupBox11.Controls.Add(this.SUby);
            this.groupBox11.Controls.Add(this.label60);
            this.groupBox11.Controls.Add(this.label61);
            this.groupBox11.Controls.Add(this.SUadr);
            this.groupBox11.Controls.Add(this.SUFax);
            this.groupBox11.Controls.Add(this.button12);
            this.groupBox11.Location = new System.Drawing.Point(5, 226);
            this.groupBox11.Name = "groupBox11";
            this.groupBox11.Size = new System.Drawing.Size(312, 285);
            this.groupBox11.TabIndex = 32;
            this.groupBox11.TabStop = false;
            this.groupBox11.Text = "Kunde Oplysninger";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(9, 260);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(32, 13);
            this.label3.TabIndex = 25;
            this.label3.Text = "Email";
            // 
            // SUemail
            // 
            this.SUemail.Location = new System.Drawing.Point(88, 254);
            this.SUemail.Name = "SUemail";
            this.SUemail.Size = new System.Drawing.Size(144, 20);
            this.SUemail.TabIndex = 10;
            // 
            // label63
            // 
            this.label63.AutoSize = true;
            this.label63.Location = new System.Drawing.Point(6, 48);
            this.label63.Name = "label63";
            this.label63.Size = new System.Drawing.Size(24, 13);
            this.label63.TabIndex = 23;
            this.label63.Text = "Fax";
            // 
            // label62
            // 
            this.label62.AutoSize = true;
            this.label62.Location = new System.Drawing.Point(6, 126);
            this.label62.Name = "label62";
            this.label62.Size = new System.Drawing.Size(29, 13);
            this.label62.TabIndex = 22;
            this.label62.Text = "CVR";
            // 
            // SUcvr
            // 
            this.SUcvr.Location = new System.Drawing.Point(88, 123);
            this.SUcvr.Name = "SUcvr";
            this.SUcvr.Size = new System.Drawing.Size(144, 20);
            this.SUcvr.TabIndex = 5;
            // 
            // SUKPerson
            // 
            this.SUKPerson.Location = new System.Drawing.Point(88, 97);
            this.SUKPerson.Name = "SUKPerson";
            this.SUKPerson.Size = new System.Drawing.Size(144, 20);
            this.SUKPerson.TabIndex = 4;
            // 
            // SUNavn
            // 
            this.SUNavn.Location = new System.Drawing.Point(88, 71);
            this.SUNavn.Name = "SUNavn";
            this.SUNavn.Size = new System.Drawing.Size(144, 20);
            this.SUNavn.TabIndex = 3;
            // 
            // label59
            // 
            this.label59.AutoSize = true;
            this.label59.Location = new System.Drawing.Point(6, 100);
            this.label59.Name = "label59";
            this.label59.Size = new System.Drawing.Size(76, 13);
            this.label59.TabIndex = 17;
            this.label59.Text = "Kontaktperson";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(6, 22);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(43, 13);
            this.label22.TabIndex = 1;
            this.label22.Text = "Telefon";
            // 
            // SUland
            // 
            this.SUland.Location = new System.Drawing.Point(88, 227);
            this.SUland.Name = "SUland";
            this.SUland.Size = new System.Drawing.Size(144, 20);
            this.SUland.TabIndex = 9;
            // 
            // label64
            // 
            this.label64.AutoSize = true;
            this.label64.Location = new System.Drawing.Point(8, 230);
            this.label64.Name = "label64";
            this.label64.Size = new System.Drawing.Size(31, 13);
            this.label64.TabIndex = 12;
            this.label64.Text = "Land";
            // 
            // SUPnr
            // 
            this.SUPnr.Location = new System.Drawing.Point(88, 175);
            this.SUPnr.Name = "SUPnr";
            this.SUPnr.Size = new System.Drawing.Size(144, 20);
            this.SUPnr.TabIndex = 7;
            this.SUPnr.KeyUp += new System.Windows.Forms.KeyEventHandler(this.SUPnr_KeyUp);
            // 
            // label65
            // 
            this.label65.AutoSize = true;
            this.label65.Location = new System.Drawing.Point(6, 204);
            this.label65.Name = "label65";
            this.label65.Size = new System.Drawing.Size(19, 13);
            this.label65.TabIndex = 11;
            this.label65.Text = "By";
            // 
            // SUTelefon
            // 
            this.SUTelefon.Location = new System.Drawing.Point(88, 19);
            this.SUTelefon.Name = "SUTelefon";
            this.SUTelefon.Size = new System.Drawing.Size(144, 20);
            this.SUTelefon.TabIndex = 1;
            // 
            // label58
            // 
            this.label58.AutoSize = true;
            this.label58.Location = new System.Drawing.Point(6, 178);
            this.label58.Name = "label58";
            this.label58.Size = new System.Drawing.Size(42, 13);
            this.label58.TabIndex = 10;
            this.label58.Text = "Post Nr";
            // 
            // SUby
            // 
            this.SUby.Location = new System.Drawing.Point(88, 201);
            this.SUby.Name = "SUby";
            this.SUby.Size = new System.Drawing.Size(144, 20);
            this.SUby.TabIndex = 8;
            // 
            // label60
            // 
            this.label60.AutoSize = true;
            this.label60.Location = new System.Drawing.Point(6, 74);
            this.label60.Name = "label60";
            this.label60.Size = new System.Drawing.Size(33, 13);
            this.label60.TabIndex = 3;
            this.label60.Text = "Navn";
            // 
            // label61
            // 
            this.label61.AutoSize = true;
            this.label61.Location = new System.Drawing.Point(6, 151);
            this.label61.Name = "label61";
            this.label61.Size = new System.Drawing.Size(45, 13);
            this.label61.TabIndex = 9;
            this.label61.Text = "Adresse";
            // 
            // SUadr
            // 
            this.SUadr.Location = new System.Drawing.Point(88, 149);
            this.SUadr.Name = "SUadr";
            this.SUadr.Size = new System.Drawing.Size(144, 20);
            this.SUadr.TabIndex = 6;
            // 
            // SUFax
            // 
            this.SUFax.Location = new System.Drawing.Point(88, 45);
            this.SUFax.Name = "SUFax";
            this.SUFax.Size = new System.Drawing.Size(144, 20);
            this.SUFax.TabIndex = 2;
            // 
            // button12
            // 
            this.button12.Location = new System.Drawing.Point(238, 17);
            this.button12.Name = "button12";
            this.button12.Size = new System.Drawing.Size(63, 23);
            this.button12.TabIndex = 2;
            this.button12.Text = "Søg";
            this.button12.UseVisualStyleBackColor = true;
            this.button12.Click += new System.EventHandler(this.button12_Click);
            // 
            // GemButton
            // 
            this.GemButton.Location = new System.Drawing.Point(16, 560);
            this.GemButton.Name = "GemButton";
            this.GemButton.Size = new System.Drawing.Size(75, 23);
            this.GemButton.TabIndex = 60;
            this.GemButton.Text = "Gem";
            this.GemButton.UseVisualStyleBackColor = true;
            this.GemButton.Click += new System.EventHandler(this.GemButton_Click);
            // 
            // tabPage8
            // 
            this.tabPage8.BackColor = System.Drawing.Color.GhostWhite;
            this.tabPage8.Controls.Add(this.label67);
            this.tabPage8.Controls.Add(this.listView12);
            this.tabPage8.Controls.Add(this.groupBox1);
            this.tabPage8.Controls.Add(this.label4);
            this.tabPage8.Controls.Add(this.SletResUdlejningsnr);
            this.tabPage8.Controls.Add(this.button3);
            this.tabPage8.Location = new System.Drawing.Point(4, 22);
            this.tabPage8.Name = "tabPage8";
            this.tabPage8.Size = new System.Drawing.Size(773, 624);
            this.tabPage8.TabIndex = 7;
            this.tabPage8.Text = "SletReservation";
            this.tabPage8.UseVisualStyleBackColor = true;
            // 
            // label67
            // 
            this.label67.AutoSize = true;
            this.label67.Location = new System.Drawing.Point(85, 189);
            this.label67.Name = "label67";
            this.label67.Size = new System.Drawing.Size(84, 13);
            this.label67.TabIndex = 200;
            this.label67.Text = "Vis Reservation:";
            // 
            // listView12
            // 
            this.listView12.FullRowSelect = true;
            this.listView12.Location = new System.Drawing.Point(88, 205);
            this.listView12.Name = "listView12";
            this.listView12.Size = new System.Drawing.Size(579, 319);
            this.listView12.TabIndex = 200;
            this.listView12.UseCompatibleStateImageBehavior = false;
            this.listView12.View = System.Windows.Forms.View.Details;
            this.listView12.MouseClick += new System.Windows.Forms.MouseEventHandler(this.listView12_MouseClick);
            this.listView12.DoubleClick += new System.EventHandler(this.listView12_DoubleClick);
            this.listView12.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.listView12_ColumnClick);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.SletResNavn);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.button4);
            this.groupBox1.Controls.Add(this.SletResTlf);
            this.groupBox1.Location = new System.Drawing.Point(88, 45);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(415, 131);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Find kunde";
            // 
            // SletResNavn
            // 
            this.SletResNavn.Location = new System.Drawing.Point(108, 67);
            this.SletResNavn.Name = "SletResNavn";
            this.SletResNavn.Size = new System.Drawing.Size(230, 20);
            this.SletResNavn.TabIndex = 1;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(35, 67);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(33, 13);
            this.label6.TabIndex = 200;
            this.label6.Text = "Navn";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(32, 40);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(19, 13);
            this.label5.TabIndex = 200;
            this.label5.Text = "Tlf";
            // 
            // button4
            // 
            this.button4.Location = new System.Drawing.Point(263, 102);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(75, 23);
            this.button4.TabIndex = 2;
            this.button4.Text = "Søg";
            this.button4.UseVisualStyleBackColor = true;
            this.button4.Click += new System.EventHandler(this.button4_Click);
            // 
            // SletResTlf
            // 
            this.SletResTlf.Location = new System.Drawing.Point(108, 37);
            this.SletResTlf.Name = "SletResTlf";
            this.SletResTlf.Size = new System.Drawing.Size(230, 20);
            this.SletResTlf.TabIndex = 0;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(358, 544);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(68, 13);
            this.label4.TabIndex = 200;
            this.label4.Text = "Udlejningsnr.";
            // 
            // SletResUdlejningsnr
            // 
            this.SletResUdlejningsnr.Location = new System.Drawing.Point(437, 537);
            this.SletResUdlejningsnr.Name = "SletResUdlejningsnr";
            this.SletResUdlejningsnr.Size = new System.Drawing.Size(230, 20);
            this.SletResUdlejningsnr.TabIndex = 3;
            // 
            // button3
            // 
            this.button3.Location = new System.Drawing.Point(565, 577);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(102, 23);
            this.button3.TabIndex = 4;
            this.button3.Text = "SletReservation";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // tabPage4
            // 
            this.tabPage4.BackColor = System.Drawing.Color.GhostWhite;
            this.tabPage4.Controls.Add(this.groupBox18);
            this.tabPage4.Controls.Add(this.groupBox15);
            this.tabPage4.Location = new System.Drawing.Point(4, 22);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Size = new System.Drawing.Size(773, 624);
            this.tabPage4.TabIndex = 3;
            this.tabPage4.Text = "Statistik";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // groupBox18
            // 
            this.groupBox18.Controls.Add(this.button5);
            this.groupBox18.Controls.Add(this.listView7);
            this.groupBox18.Location = new System.Drawing.Point(388, 3);
            this.groupBox18.Name = "groupBox18";
            this.groupBox18.Size = new System.Drawing.Size(382, 612);
            this.groupBox18.TabIndex = 4;
            this.groupBox18.TabStop = false;
            this.groupBox18.Text = "Kunde Statistik";
            // 
            // button5
            // 
            this.button5.Location = new System.Drawing.Point(7, 18);
            this.button5.Name = "button5";
            this.button5.Size = new System.Drawing.Size(123, 23);
            this.button5.TabIndex = 1;
            this.button5.Text = "Vis statistik for kunder";
            this.button5.UseVisualStyleBackColor = true;
            this.button5.Click += new System.EventHandler(this.button5_Click);
            // 
            // listView7
            // 
            this.listView7.FullRowSelect = true;
            this.listView7.Location = new System.Drawing.Point(7, 47);
            this.listView7.Name = "listView7";
            this.listView7.Size = new System.Drawing.Size(369, 559);
            this.listView7.TabIndex = 0;
            this.listView7.UseCompatibleStateImageBehavior = false;
            this.listView7.View = System.Windows.Forms.View.Details;
            this.listView7.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.listView7_ColumnClick);
            // 
            // groupBox15
            // 
            this.groupBox15.Controls.Add(this.listView3);
            this.groupBox15.Controls.Add(this.label20);
            this.groupBox15.Controls.Add(this.button1);
            this.groupBox15.Location = new System.Drawing.Point(7, 3);
            this.groupBox15.Name = "groupBox15";
            this.groupBox15.Size = new System.Drawing.Size(374, 612);
            this.groupBox15.TabIndex = 3;
            this.groupBox15.TabStop = false;
            this.groupBox15.Text = "Vogne Statistik";
            // 
            // listView3
            // 
            this.listView3.FullRowSelect = true;
            this.listView3.Location = new System.Drawing.Point(6, 47);
            this.listView3.Name = "listView3";
            this.listView3.Size = new System.Drawing.Size(364, 559);
            this.listView3.TabIndex = 0;
            this.listView3.UseCompatibleStateImageBehavior = false;
            this.listView3.View = System.Windows.Forms.View.Details;
            this.listView3.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.listView3_ColumnClick);
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(128, 29);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(242, 13);
            this.label20.TabIndex = 2;
            this.label20.Text = "Klik på en bestem kolonne for at sortere alfabetisk";
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(6, 19);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(116, 23);
            this.button1.TabIndex = 1;
            this.button1.Text = "Vis statistik for vogne";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // tabPage2
            // 
            this.tabPage2.BackColor = System.Drawing.Color.GhostWhite;
            this.tabPage2.CausesValidation = false;
            this.tabPage2.Controls.Add(this.groupBox3);
            this.tabPage2.Controls.Add(this.groupBox8);
            this.tabPage2.Controls.Add(this.Betalinger);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(773, 624);
            this.tabPage2.TabIndex = 8;
            this.tabPage2.Text = "Oversigter";
            this.tabPage2.UseVisualStyleBackColor = true;
            this.tabPage2.Enter += new System.EventHandler(this.tabPage2_Enter);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.kunderView);
            this.groupBox3.Location = new System.Drawing.Point(513, 6);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(250, 609);
            this.groupBox3.TabIndex = 38;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Kunder";
            // 
            // kunderView
            // 
            this.kunderView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader21,
            this.columnHeader22});
            this.kunderView.ContextMenuStrip = this.kundeStrip;
            this.kunderView.FullRowSelect = true;
            this.kunderView.Location = new System.Drawing.Point(6, 16);
            this.kunderView.Name = "kunderView";
            this.kunderView.Size = new System.Drawing.Size(238, 587);
            this.kunderView.TabIndex = 1;
            this.kunderView.UseCompatibleStateImageBehavior = false;
            this.kunderView.View = System.Windows.Forms.View.Details;
            this.kunderView.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.kunderView_MouseDoubleClick);
            this.kunderView.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.kunderView_ColumnClick);
            // 
            // columnHeader21
            // 
            this.columnHeader21.Text = "Kundenr.";
            this.columnHeader21.Width = 59;
            // 
            // columnHeader22
            // 
            this.columnHeader22.Text = "Navn";
            this.columnHeader22.Width = 137;
            // 
            // kundeStrip
            // 
            this.kundeStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.opretKundeItem,
            this.sletKundeItem,
            this.sogKundeStripMenuItem});
            this.kundeStrip.Name = "KundeStrip";
            this.kundeStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.kundeStrip.Size = new System.Drawing.Size(142, 70);
            this.kundeStrip.Click += new System.EventHandler(this.kundeStrip_Click);
            // 
            // opretKundeItem
            // 
            this.opretKundeItem.Name = "opretKundeItem";
            this.opretKundeItem.Size = new System.Drawing.Size(141, 22);
            this.opretKundeItem.Text = "Opret Kunde";
            // 
            // sletKundeItem
            // 
            this.sletKundeItem.Name = "sletKundeItem";
            this.sletKundeItem.Size = new System.Drawing.Size(141, 22);
            this.sletKundeItem.Text = "Slet Kunde";
            // 
            // sogKundeStripMenuItem
            // 
            this.sogKundeStripMenuItem.Name = "sogKundeStripMenuItem";
            this.sogKundeStripMenuItem.Size = new System.Drawing.Size(141, 22);
            this.sogKundeStripMenuItem.Text = "Søg Kunde";
            // 
            // groupBox8
            // 
            this.groupBox8.Controls.Add(this.VogneView);
            this.groupBox8.Location = new System.Drawing.Point(230, 6);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(277, 609);
            this.groupBox8.TabIndex = 37;
            this.groupBox8.TabStop = false;
            this.groupBox8.Text = "Vogne";
            // 
            // VogneView
            // 
            this.VogneView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader30,
            this.columnHeader31,
            this.columnHeader32});
            this.VogneView.ContextMenuStrip = this.vogneStrip;
            this.VogneView.FullRowSelect = true;
            this.VogneView.Location = new System.Drawing.Point(6, 16);
            this.VogneView.Name = "VogneView";
            this.VogneView.Size = new System.Drawing.Size(265, 587);
            this.VogneView.TabIndex = 1;
            this.VogneView.UseCompatibleStateImageBehavior = false;
            this.VogneView.View = System.Windows.Forms.View.Details;
            this.VogneView.MouseClick += new System.Windows.Forms.MouseEventHandler(this.VogneView_MouseClick);
            this.VogneView.DoubleClick += new System.EventHandler(this.VogneView_DoubleClick);
            this.VogneView.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.VogneView_ColumnClick);
            this.VogneView.MouseMove += new System.Windows.Forms.MouseEventHandler(this.VogneView_MouseMove);
            this.VogneView.MouseHover += new System.EventHandler(this.VogneView_MouseHover);
            // 
            // columnHeader30
            // 
            this.columnHeader30.Text = "Vognnr.";
            this.columnHeader30.Width = 53;
            // 
            // columnHeader31
            // 
            this.columnHeader31.Text = "Type";
            this.columnHeader31.Width = 93;
            // 
            // columnHeader32
            // 
            this.columnHeader32.Text = "Alder";
            this.columnHeader32.Width = 57;
            // 
            // vogneStrip
            // 
            this.vogneStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.sletStrip,
            this.opretNyStrip,
            this.sogStripMenuItem});
            this.vogneStrip.Name = "vogneStrip";
            this.vogneStrip.Size = new System.Drawing.Size(151, 70);
            this.vogneStrip.MouseClick += new System.Windows.Forms.MouseEventHandler(this.vogneStrip_MouseClick);
            // 
            // sletStrip
            // 
            this.sletStrip.Name = "sletStrip";
            this.sletStrip.Size = new System.Drawing.Size(150, 22);
            this.sletStrip.Text = "Slet vogn";
            // 
            // opretNyStrip
            // 
            this.opretNyStrip.Name = "opretNyStrip";
            this.opretNyStrip.Size = new System.Drawing.Size(150, 22);
            this.opretNyStrip.Text = "Opret ny vogn";
            // 
            // sogStripMenuItem
            // 
            this.sogStripMenuItem.Name = "sogStripMenuItem";
            this.sogStripMenuItem.Size = new System.Drawing.Size(150, 22);
            this.sogStripMenuItem.Text = "Søg Vogne";
            // 
            // Betalinger
            // 
            this.Betalinger.Controls.Add(this.betalingView);
            this.Betalinger.Location = new System.Drawing.Point(1, 6);
            this.Betalinger.Name = "Betalinger";
            this.Betalinger.Size = new System.Drawing.Size(223, 609);
            this.Betalinger.TabIndex = 36;
            this.Betalinger.TabStop = false;
            this.Betalinger.Text = "Betalinger";
            // 
            // betalingView
            // 
            this.betalingView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader23,
            this.columnHeader24});
            this.betalingView.FullRowSelect = true;
            this.betalingView.Location = new System.Drawing.Point(6, 16);
            this.betalingView.Name = "betalingView";
            this.betalingView.Size = new System.Drawing.Size(211, 587);
            this.betalingView.TabIndex = 0;
            this.betalingView.UseCompatibleStateImageBehavior = false;
            this.betalingView.View = System.Windows.Forms.View.Details;
            this.betalingView.MouseClick += new System.Windows.Forms.MouseEventHandler(this.betalingView_MouseClick);
            this.betalingView.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.betalingView_ColumnClick);
            // 
            // columnHeader23
            // 
            this.columnHeader23.Text = "Udl. nr.";
            this.columnHeader23.Width = 56;
            // 
            // columnHeader24
            // 
            this.columnHeader24.Text = "Kunde";
            this.columnHeader24.Width = 114;
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.Color.GhostWhite;
            this.tabPage1.Controls.Add(this.groupBox5);
            this.tabPage1.Controls.Add(this.groupBox4);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Size = new System.Drawing.Size(773, 624);
            this.tabPage1.TabIndex = 10;
            this.tabPage1.Text = "Priser";
            this.tabPage1.UseVisualStyleBackColor = true;
            this.tabPage1.Enter += new System.EventHandler(this.tabPage1_Enter);
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.gasPrisView);
            this.groupBox5.Location = new System.Drawing.Point(26, 317);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(692, 298);
            this.groupBox5.TabIndex = 38;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Gas";
            // 
            // gasPrisView
            // 
            this.gasPrisView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader6,
            this.columnHeader34});
            this.gasPrisView.ContextMenuStrip = this.gasPrisStrip;
            this.gasPrisView.FullRowSelect = true;
            this.gasPrisView.Location = new System.Drawing.Point(12, 19);
            this.gasPrisView.Name = "gasPrisView";
            this.gasPrisView.Size = new System.Drawing.Size(674, 273);
            this.gasPrisView.TabIndex = 1;
            this.gasPrisView.UseCompatibleStateImageBehavior = false;
            this.gasPrisView.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "Kg";
            this.columnHeader6.Width = 123;
            // 
            // columnHeader34
            // 
            this.columnHeader34.Text = "Pris";
            this.columnHeader34.Width = 164;
            // 
            // gasPrisStrip
            // 
            this.gasPrisStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.gasAendrePriserItem,
            this.gasTilføjNyItem,
            this.gasSletItem});
            this.gasPrisStrip.Name = "gasPrisStrip";
            this.gasPrisStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.gasPrisStrip.Size = new System.Drawing.Size(131, 70);
            this.gasPrisStrip.Click += new System.EventHandler(this.gasPrisStrip_Click);
            // 
            // gasAendrePriserItem
            // 
            this.gasAendrePriserItem.Name = "gasAendrePriserItem";
            this.gasAendrePriserItem.Size = new System.Drawing.Size(130, 22);
            this.gasAendrePriserItem.Text = "Ændre Pris";
            // 
            // gasTilføjNyItem
            // 
            this.gasTilføjNyItem.Name = "gasTilføjNyItem";
            this.gasTilføjNyItem.Size = new System.Drawing.Size(130, 22);
            this.gasTilføjNyItem.Text = "Tilføj Ny";
            // 
            // gasSletItem
            // 
            this.gasSletItem.Name = "gasSletItem";
            this.gasSletItem.Size = new System.Drawing.Size(130, 22);
            this.gasSletItem.Text = "Slet";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.udlejningPrisView);
            this.groupBox4.Location = new System.Drawing.Point(26, 3);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(698, 308);
            this.groupBox4.TabIndex = 37;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Udlejninger";
            // 
            // udlejningPrisView
            // 
            this.udlejningPrisView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader5});
            this.udlejningPrisView.FullRowSelect = true;
            this.udlejningPrisView.Location = new System.Drawing.Point(12, 19);
            this.udlejningPrisView.Name = "udlejningPrisView";
            this.udlejningPrisView.Size = new System.Drawing.Size(680, 283);
            this.udlejningPrisView.TabIndex = 1;
            this.udlejningPrisView.UseCompatibleStateImageBehavior = false;
            this.udlejningPrisView.View = System.Windows.Forms.View.Details;
            this.udlejningPrisView.MouseClick += new System.Windows.Forms.MouseEventHandler(this.udlejningPrisView_MouseClick);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Måned";
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Campingvogn pr uge";
            this.columnHeader2.Width = 125;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Campingvogn pr dag";
            this.columnHeader3.Width = 114;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "Teltvogn pr uge";
            this.columnHeader4.Width = 106;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "Teltvogn pr dag";
            this.columnHeader5.Width = 101;
            // 
            // tabPage6
            // 
            this.tabPage6.Controls.Add(this.linkLabel1);
            this.tabPage6.Controls.Add(this.textBox8);
            this.tabPage6.Location = new System.Drawing.Point(4, 22);
            this.tabPage6.Name = "tabPage6";
            this.tabPage6.Size = new System.Drawing.Size(773, 624);
            this.tabPage6.TabIndex = 5;
            this.tabPage6.Text = "Hjælp";
            this.tabPage6.UseVisualStyleBackColor = true;
            // 
            // linkLabel1
            // 
            this.linkLabel1.AutoSize = true;
            this.linkLabel1.Location = new System.Drawing.Point(19, 118);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new System.Drawing.Size(86, 13);
            this.linkLabel1.TabIndex = 1;
            this.linkLabel1.TabStop = true;
            this.linkLabel1.Text = "Kontakt/Support";
            this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            // 
            // textBox8
            // 
            this.textBox8.Location = new System.Drawing.Point(7, 3);
            this.textBox8.Multiline = true;
            this.textBox8.Name = "textBox8";
            this.textBox8.ReadOnly = true;
            this.textBox8.Size = new System.Drawing.Size(761, 484);
            this.textBox8.TabIndex = 0;
            // 
            // menuStrip1
            // 
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(785, 24);
            this.menuStrip1.TabIndex = 2;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // printDialog
            // 
            this.printDialog.UseEXDialog = true;
            // 
            // betalingStrip
            // 
            this.betalingStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.betalItem,
            this.sogBetalStripMenuItem});
            this.betalingStrip.Name = "BetalingStrip";
            this.betalingStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.betalingStrip.Size = new System.Drawing.Size(101, 48);
            this.betalingStrip.Click += new System.EventHandler(this.betalingStrip_Click);
            // 
            // betalItem
            // 
            this.betalItem.Name = "betalItem";
            this.betalItem.Size = new System.Drawing.Size(100, 22);
            this.betalItem.Text = "Betal";
            // 
            // sogBetalStripMenuItem
            // 
            this.sogBetalStripMenuItem.Name = "sogBetalStripMenuItem";
            this.sogBetalStripMenuItem.Size = new System.Drawing.Size(100, 22);
            this.sogBetalStripMenuItem.Text = "Søg";
            // 
            // udlejningsPrisStrip
            // 
            this.udlejningsPrisStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.UdlejningAendrePriserItem});
            this.udlejningsPrisStrip.Name = "contextMenuStrip1";
            this.udlejningsPrisStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.udlejningsPrisStrip.Size = new System.Drawing.Size(141, 26);
            this.udlejningsPrisStrip.MouseClick += new System.Windows.Forms.MouseEventHandler(this.udlejningsPrisStrip_MouseClick);
            this.udlejningsPrisStrip.Click += new System.EventHandler(this.udlejningsPrisStrip_Click);
            // 
            // UdlejningAendrePriserItem
            // 
            this.UdlejningAendrePriserItem.Name = "UdlejningAendrePriserItem";
            this.UdlejningAendrePriserItem.Size = new System.Drawing.Size(140, 22);
            this.UdlejningAendrePriserItem.Text = "Ændre Priser";
            // 
            // contextMenuStrip2
            // 
            this.contextMenuStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.sogUdlejningerStripMenuItem1});
            this.contextMenuStrip2.Name = "contextMenuStrip2";
            this.contextMenuStrip2.Size = new System.Drawing.Size(95, 26);
            this.contextMenuStrip2.MouseClick += new System.Windows.Forms.MouseEventHandler(this.contextMenuStrip2_MouseClick);
            // 
            // sogUdlejningerStripMenuItem1
            // 
            this.sogUdlejningerStripMenuItem1.Name = "sogUdlejningerStripMenuItem1";
            this.sogUdlejningerStripMenuItem1.Size = new System.Drawing.Size(94, 22);
            this.sogUdlejningerStripMenuItem1.Text = "Søg";
            // 
            // listView1
            // 
            this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader35,
            this.columnHeader36,
            this.columnHeader37});
            this.listView1.FullRowSelect = true;
            this.listView1.Location = new System.Drawing.Point(9, 33);
            this.listView1.Name = "listView1";
            this.listView1.Size = new System.Drawing.Size(398, 187);
            this.listView1.TabIndex = 10;
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.View = System.Windows.Forms.View.Details;
            this.listView1.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.listView1_MouseDoubleClick_1);
            this.listView1.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.listView1_ColumnClick_1);
            this.listView1.ItemHover += new HovedOpgave.GUI.ListViewItemHover.ItemHoverEventHandler(this.listView1_ItemHover);
            this.listView1.MouseLeave += new System.EventHandler(this.listView1_MouseLeave_1);
            // 
            // columnHeader35
            // 
            this.columnHeader35.Text = "Vogn";
            this.columnHeader35.Width = 141;
            // 
            // columnHeader36
            // 
            this.columnHeader36.Text = "Vognnr";
            this.columnHeader36.Width = 118;
            // 
            // columnHeader37
            // 
            this.columnHeader37.Text = "Antal";
            this.columnHeader37.Width = 77;
            // 
            // SUSlutDato
            // 
            this.SUSlutDato.Location = new System.Drawing.Point(77, 71);
            this.SUSlutDato.Name = "SUSlutDato";
            this.SUSlutDato.ShowWeekNumbers = true;
            this.SUSlutDato.Size = new System.Drawing.Size(160, 20);
            this.SUSlutDato.TabIndex = 13;
            this.SUSlutDato.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.SUSlutDato_KeyPress);
            this.SUSlutDato.CloseUp += new System.EventHandler(this.SUSlutDato_CloseUp);
            // 
            // SUStartDato
            // 
            this.SUStartDato.Location = new System.Drawing.Point(77, 43);
            this.SUStartDato.Name = "SUStartDato";
            this.SUStartDato.ShowWeekNumbers = true;
            this.SUStartDato.Size = new System.Drawing.Size(160, 20);
            this.SUStartDato.TabIndex = 12;
            this.SUStartDato.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.SUStartDato_KeyPress);
            this.SUStartDato.CloseUp += new System.EventHandler(this.SUStartDato_CloseUp);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(785, 673);
            this.Controls.Add(this.menuStrip1);
            this.Controls.Add(this.tabControl1);
            this.MainMenuStrip = this.menuStrip1;
            this.MaximizeBox = false;
            this.Name = "Form1";
            this.Text = "Nordlys Software Co.";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            this.tabControl1.ResumeLayout(false);
            this.tabPage7.ResumeLayout(false);
            this.tabPage7.PerformLayout();
            this.groupBox14.ResumeLayout(false);
            this.groupBox13.ResumeLayout(false);
            this.groupBox13.PerformLayout();
            this.groupBox12.ResumeLayout(false);
            this.groupBox12.PerformLayout();
            this.tabPage5.ResumeLayout(false);
            this.groupBox6.ResumeLayout(false);
            this.groupBox9.ResumeLayout(false);
            this.groupBox10.ResumeLayout(false);
            this.groupBox10.PerformLayout();
            this.groupBox11.ResumeLayout(false);
            this.groupBox11.PerformLayout();
            this.tabPage8.ResumeLayout(false);
            this.tabPage8.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tabPage4.ResumeLayout(false);
            this.groupBox18.ResumeLayout(false);
            this.groupBox15.ResumeLayout(false);
            this.groupBox15.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.kundeStrip.ResumeLayout(false);
            this.groupBox8.ResumeLayout(false);
            this.vogneStrip.ResumeLayout(false);
            this.Betalinger.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            this.gasPrisStrip.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.tabPage6.ResumeLayout(false);
            this.tabPage6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.betalingStrip.ResumeLayout(false);
            this.udlejningsPrisStrip.ResumeLayout(false);
            this.contextMenuStrip2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Builds the layout, centres the window, then adds runtime parts: a tray icon with a
        /// four-item ContextMenu, the Menu and Kvittering entries of menuStrip1, the help text and
        /// the anti-timeout timer. Icon and menu images load from the application's base directory,
        /// so icon.ico, img.png and exit.jpg must sit next to the executable or construction
        /// throws.
        /// </summary>
        public Form1()
        {
            // Must run first: every control touched below, including menuStrip1, textBox8 and
            // kunderView, is created there.
            InitializeComponent();
            CenterToScreen();
            kunderView.Items.Add("test");

            // Overwrites the field with a new NotifyIcon; everything set on notifyIcon1 from here
            // on, and in the logout and exit handlers, applies to this instance.
            notifyIcon1 = new NotifyIcon();
            // AppDomain.CurrentDomain.BaseDirectory ends with a directory separator, so the file
            // name is appended directly.
            notifyIcon1.Icon = new Icon(AppDomain.CurrentDomain.BaseDirectory + "icon.ico");
            notifyIcon1.Visible = true;
            notifyIcon1.Text = "double click";
            notifyIcon1.MouseDoubleClick += new MouseEventHandler(notifyIcon1_MouseDoubleClick);

            contextMenu1 = new ContextMenu();
            contextMenu2 = new ContextMenu();

            MenuItem menuItem1 = new MenuItem("E&xit");
            MenuItem menuItem2 = new MenuItem("Maximize");
            MenuItem menuItem3 = new MenuItem("Minimize");
            MenuItem menuItem4 = new MenuItem("Log Ud");
            

            // contextmenu
            //Contextmenu med knapperne luk , maximerpogram, minimer program, log ud
            contextMenu1.MenuItems.AddRange(new MenuItem[] { menuItem1, menuItem2, menuItem3, menuItem4 });            
            notifyIcon1.ContextMenu = contextMenu1;
            menuItem1.Click += new System.EventHandler(menuItem1_Click);
            menuItem2.Click += new System.EventHandler(menuItem2_Click);
            menuItem3.Click += new System.EventHandler(menuItem3_Click);
            menuItem4.Click += new System.EventHandler(menuItem4_Click);
            // Read-only multiline text shown on the Hjælp tab; \r\n gives the line breaks inside
            // the TextBox.
            textBox8.Text = "Hvis du oplever fejl eller mangler i programmet så fortæl os om det.\r\nVi vil rette disse så hurtigt vi kan og ligge ny version af programmet tilgængeligt for dig.\r\nHilsen udviklingsteamet Nordlys Software.";

            // The & marks the following letter as the keyboard mnemonic, so Alt+M opens this menu;
            // the same applies to the items below.
            ToolStripMenuItem information = new ToolStripMenuItem("&Menu");
            menuStrip1.Items.Add(information);

            // Opens ConnectionstringLogin through Connectionstring_Click; the image is loaded from
            // the base directory like the tray icon.
            ToolStripMenuItem item1 = new ToolStripMenuItem("&Connectionstring", new Bitmap(AppDomain.CurrentDomain.BaseDirectory + "img.png"));
            item1.Click += new System.EventHandler(Connectionstring_Click);
            information.DropDownItems.Add(item1);

            ToolStripMenuItem item2 = new ToolStripMenuItem("&Log Ud");
            item2.Click += new System.EventHandler(LogUd_Click);
            information.DropDownItems.Add(item2);

            ToolStripMenuItem item3 = new ToolStripMenuItem("&Luk", new Bitmap(AppDomain.CurrentDomain.BaseDirectory + "exit.jpg"));
            item3.Click += new System.EventHandler(Luk_Click);
            information.DropDownItems.Add(item3);

            ToolStripMenuItem information1Menu = new ToolStripMenuItem("&Kvittering");
            menuStrip1.Items.Add(information1Menu);

            // Opens the Kvittering window through PrintKvittering_Click; the GemButton_Click
            // receipt prompt opens the same form.
            ToolStripMenuItem item21 = new ToolStripMenuItem("&Print Kvittering");
            information1Menu.DropDownItems.Add(item21);
            item21.Click += new System.EventHandler(PrintKvittering_Click);
            
            //STARTER TIMER til Anti Timeout
            timer = new System.Windows.Forms.Timer();
            // Interval in milliseconds, so timer_Tick advances and checks the Idle counter once
            // per second.
            timer.Interval = 1000;
            timer.Tick += new EventHandler(timer_Tick);
            // Started at construction; each logout path stops it and StartLoginTimer starts it
            // again.
            timer.Start();

        }
        /// <summary>
        /// Logud funktioner, som enten sker via menuitems
        /// controls eller timeout.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menuItem4_Click(object sender, EventArgs e)
        {
            // Same steps as LogUd_Click and the timeout branch of timer_Tick: hide the form
            // instead of closing it, so the form object and its field values stay in memory; hide
            // the tray icon; show a new LoginForm3; stop the timer.
            this.Hide();
            notifyIcon1.Visible = false;
            LoginForm3 lf1 = new LoginForm3();
            lf1.Show();
            timer.Stop();
        }
        /// <summary>
        /// Menu-strip twin of the tray menu's Log Ud item, with identical steps.
        /// </summary>
        private void LogUd_Click(object sender, EventArgs e)
        {
            this.Hide();
            notifyIcon1.Visible = false;
            LoginForm3 lf1 = new LoginForm3();
            lf1.Show();
            timer.Stop();
        }

        /// <summary>
        /// Centres the Kvittering window over this form. Example: Left 100, Width 800 and a receipt
        /// width of 400 give 100 + (400 − 200) = 300; the same formula is applied vertically with
        /// Top and Height. Integer division drops half-pixels.
        /// </summary>
        private void PrintKvittering_Click(object sender, EventArgs e)
        {
            PrintProjectHopg.Kvittering kvitteringspint = new PrintProjectHopg.Kvittering();
            kvitteringspint.Location = new Point(this.Left + ((this.Width / 2) - (kvitteringspint.Width / 2)),
                                                 this.Top + ((this.Height / 2) - (kvitteringspint.Height / 2)));
            kvitteringspint.Show();

        }

        /// <summary>
        /// Each tick first advances Idle with the timer's own sender and arguments, then reads its
        /// count; above 2400 the form logs out exactly as LogUd_Click does. Example: a count of
        /// 2400 keeps the session, 2401 logs out.
        /// </summary>
        private void timer_Tick(object sender, EventArgs e)
        {
            idle.tmrIdle_Tick(sender, e);
            int i = idle.IdleInt();

            if (i > 2400)
            {
                this.Hide();
                notifyIcon1.Visible = false;
                LoginForm3 lf1 = new LoginForm3();
                lf1.Show();

                timer.Stop();
            }

        }

        /// <summary>
        /// Restarts the idle check that every logout path stops; it does not reset the Idle counter
        /// itself.
        /// </summary>
        public void StartLoginTimer()
        {
            timer.Start();

        }

        /// <summary>
        /// Only Yes exits. The tray icon is hidden before ExitThread ends the message loop of the
        /// UI thread.
        /// </summary>
        private void Luk_Click(object sender, EventArgs e)
        {
            string caption = "Luk programmet ?";
            string messageBoxTitle = "Afslut";
            MessageBoxButtons buttons = MessageBoxButtons.YesNo;
            DialogResult result;
          
            result = MessageBox.Show(caption, messageBoxTitle, buttons);
            if (result == DialogResult.Yes)
            {
                notifyIcon1.Visible = false;
                Application.ExitThread();
            }
        }
        /// <summary>
        /// Show opens ConnectionstringLogin modelessly, so this form stays usable while it is open.
        /// </summary>
        private void Connectionstring_Click(object sender, EventArgs e)
        {
            ConnectionstringLogin STform = new ConnectionstringLogin();
            STform.Show();
        }

        /// <summary>
        /// Minimizing and then hiding takes the window off the screen; menuItem2_Click and a tray
        /// double-click bring it back with Show plus the Normal state.
        /// </summary>
        private void menuItem3_Click(object sender, EventArgs e)
        {
            WindowState = FormWindowState.Minimized;
            this.Hide();
        }

        private void menuItem2_Click(object sender, EventArgs e)
        {
            Show();
            WindowState = FormWindowState.Normal;
            
        }

        /// <summary>
        /// Tray Exit: closes without the confirmation that Luk_Click asks for.
        /// </summary>
        private void menuItem1_Click(object sender, EventArgs e)
        {
            notifyIcon1.Visible = false;
            Application.ExitThread();
            
        }

        /// <summary>
        /// Restores a window hidden by the tray Minimize item or by the Yes answer in
        /// Form1_FormClosing.
        /// </summary>
        private void notifyIcon1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            Show();
            WindowState = FormWindowState.Normal;
        }

        /// <summary>
        /// Intercepts every close of the form and asks, through a MessageBoxEx dialog, whether to
        /// hide to the tray instead of closing.
        /// </summary>
        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            Utils.MessageBoxExLib.MessageBoxEx message = Utils.MessageBoxExLib.MessageBoxExManager.CreateMessageBox("Test2");
            message.Caption = "Question";
            message.Text = "Minimized to systemtray?";
            

            Utils.MessageBoxExLib.MessageBoxExButton b1 = new Utils.MessageBoxExLib.MessageBoxExButton();
            b1.Text ="Yes";
            b1.Value ="Yes";
            b1.HelpText = "Save the data";

            Utils.MessageBoxExLib.MessageBoxExButton b2 = new Utils.MessageBoxExLib.MessageBoxExButton();
            b2.Text = "No";
            b2.Value = "No";
            b2.HelpText = "Do not save the data";
            
            message.AddButton(b1);
            message.AddButton(b2);
            

            message.Icon = Utils.MessageBoxExLib.MessageBoxExIcon.Information;
            message.SaveResponseText = "Don't ask me again";
            message.AllowSaveResponse = true;
            message.Font = new System.Drawing.Font("Tahoma", 8);
            // res is compared below against the Value strings "Yes" and "No" set on b1 and b2.
            string res = message.Show();

            try
            {
                // Yes cancels the close and hides the form, leaving the process running behind the
                // tray icon; No ends the message loop; any other string lets the close proceed. A
                // null res makes Equals throw, and the catch then ends the message loop.
                if (res.Equals("Yes"))
                {
                    e.Cancel = true;
                    WindowState = FormWindowState.Minimized;
                    this.Hide();
                }

                else if (res.Equals("No"))
                {
                    Application.ExitThread();
                    notifyIcon1.Visible = false;
                }

            }
            catch
            {
                Application.ExitThread();
            }
        }

        /// <summary>
        /// Keyboard twin of monthCalendar1_MouseDown with the same body, refreshing listView2 and
        /// listView1 for the calendar's current selection.
        /// </summary>
        private void monthCalendar1_KeyPress(object sender, KeyPressEventArgs e)
        {
            listView1.Clear();
            listView2.Clear();
            listView2.Columns.Add("Kundenr", 110, HorizontalAlignment.Left);
            listView2.Columns.Add("Kundenavn", 110, HorizontalAlignment.Left);
            listView2.Columns.Add("Vognnr", 50, HorizontalAlignment.Left);
            listView2.Columns.Add("Vogn", 120, HorizontalAlignment.Left);
            listView2.Columns.Add("Startdato", 100, HorizontalAlignment.Left);
            listView2.Columns.Add("Slutdato", 80, HorizontalAlignment.Left);

            System.Data.DataSet dataSet = DBManager.Instance().UdlejetView();

            foreach (System.Data.DataTable datatable in dataSet.Tables)
            {
                for (int i = 0; i < datatable.Rows.Count; i++)
                {
                    System.Data.DataRow row = datatable.Rows[i];

                    if (!(row.RowState == System.Data.DataRowState.Deleted))
                    {
                        ListViewItem lstViewItem = new ListViewItem(row["kundenr"].ToString());
                        lstViewItem.SubItems.Add(row["kundenavn"].ToString());
                        lstViewItem.SubItems.Add(row["vognnr"].ToString());
                        lstViewItem.SubItems.Add(row["vogn"].ToString());
                        lstViewItem.SubItems.Add(row["startdato"].ToString());
                        lstViewItem.SubItems.Add(row["slutdato"].ToString());

                        DateTime d = monthCalendar1.SelectionStart;
                        d = d.Date;
                        string dato = d.ToString();

                        string a = row["startdato"].ToString();
                        DateTime a1 = DateTime.Parse(a);

                        string b = row["slutdato"].ToString();
                        DateTime b1 = DateTime.Parse(b);

                        if (a1 <= DateTime.Parse(dato) && DateTime.Parse(dato) <= b1)
                            listView2.Items.Add(lstViewItem);

                    }
                }

            }
            listView1.Columns.Add("Vogn", 180, HorizontalAlignment.Left);
            listView1.Columns.Add("Vognnr", 90, HorizontalAlignment.Left);
            listView1.Columns.Add("Antal Personer", 100, HorizontalAlignment.Left);

            System.Data.DataSet dataSet2 = DBManager.Instance().HentAlleVogne();

            foreach (System.Data.DataTable datatable in dataSet2.Tables)
            {
                for (int i = 0; i < datatable.Rows.Count; i++)
                {
                    System.Data.DataRow row = datatable.Rows[i];

                    if (!(row.RowState == System.Data.DataRowState.Deleted))
                    {
                        ListViewItem lstViewItem = new ListViewItem(row["vogn"].ToString());
                        lstViewItem.SubItems.Add(row["vognnr"].ToString());
                        lstViewItem.SubItems.Add(row["antalpersoner"].ToString());

                        bool b = false;
                        foreach (var item in listView2.Items.OfType<ListViewItem>())
                        {
                            if (item.SubItems[2].Text == lstViewItem.SubItems[1].Text)
                            {
                                b = true;
                                break;
                            }
                        }

                        if (!b)
                        {
                            listView1.Items.Add(lstViewItem);
                        }
                    }
                }

            }
        }
        /// <summary>
        /// monthCalendar1_MouseDown som anvender datasets
        /// til at hente informationer ind fra databasen til
        /// visning i listview(er). Denne function definere display settings på listview.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void monthCalendar1_MouseDown(object sender, MouseEventArgs e)
        {
            // ListView.Clear removes columns as well as items, which is why both lists get their
            // columns added again below.
            listView1.Clear();
            listView2.Clear();
            listView2.Columns.Add("Kundenr", 110, HorizontalAlignment.Left);
            listView2.Columns.Add("Kundenavn", 110, HorizontalAlignment.Left);
            listView2.Columns.Add("Vognnr", 50, HorizontalAlignment.Left);
            listView2.Columns.Add("Vogn", 120, HorizontalAlignment.Left);
            listView2.Columns.Add("Startdato", 100, HorizontalAlignment.Left);
            listView2.Columns.Add("Slutdato", 80, HorizontalAlignment.Left);

            // Each UdlejetView row carries kunde, vogn and the rental period; only rows whose
            // period covers the selected date reach listView2.
            System.Data.DataSet dataSet = DBManager.Instance().UdlejetView();

            foreach (System.Data.DataTable datatable in dataSet.Tables)
            {
                for (int i = 0; i < datatable.Rows.Count; i++)
                {
                    System.Data.DataRow row = datatable.Rows[i];

                    // Rows in the Deleted state are skipped, because reading their fields would
                    // throw.
                    if (!(row.RowState == System.Data.DataRowState.Deleted))
                    {
                        ListViewItem lstViewItem = new ListViewItem(row["kundenr"].ToString());
                        lstViewItem.SubItems.Add(row["kundenavn"].ToString());
                        lstViewItem.SubItems.Add(row["vognnr"].ToString());
                        lstViewItem.SubItems.Add(row["vogn"].ToString());
                        lstViewItem.SubItems.Add(row["startdato"].ToString());
                        lstViewItem.SubItems.Add(row["slutdato"].ToString());

                        // SelectionStart is cut to its date, and the ToString/Parse round trip
                        // within one culture keeps that midnight value, so the check below
                        // compares whole days.
                        DateTime d = monthCalendar1.SelectionStart;
                        d = d.Date;
                        string dato = d.ToString();

                        string a = row["startdato"].ToString();
                        DateTime a1 = DateTime.Parse(a);

                        string b = row["slutdato"].ToString();
                        DateTime b1 = DateTime.Parse(b);

                        // Inclusive at both ends. Example: a period from day 5 to day 9 matches a
                        // click on day 9 but not on day 10. A startdato carrying a time after
                        // midnight does not match its own first day, since the selected date is
                        // midnight.
                        if (a1 <= DateTime.Parse(dato) && DateTime.Parse(dato) <= b1)
                            listView2.Items.Add(lstViewItem);

                    }
                }

            }
            listView1.Columns.Add("Vogn", 180, HorizontalAlignment.Left);
            listView1.Columns.Add("Vognnr", 90, HorizontalAlignment.Left);
            listView1.Columns.Add("Antal Personer", 100, HorizontalAlignment.Left);

            // HentAlleVogne lists every vogn; a vogn reaches listView1 only if its vognnr matches
            // no Vognnr column (index 2) of the rows just placed in listView2, so listView1 ends
            // up holding the vogne free on that date.
            System.Data.DataSet dataSet2 = DBManager.Instance().HentAlleVogne();

            foreach (System.Data.DataTable datatable in dataSet2.Tables)
            {
                for (int i = 0; i < datatable.Rows.Count; i++)
                {
                    System.Data.DataRow row = datatable.Rows[i];

                    if (!(row.RowState == System.Data.DataRowState.Deleted))
                    {  
                        ListViewItem lstViewItem = new ListViewItem(row["vogn"].ToString());
                        lstViewItem.SubItems.Add(row["vognnr"].ToString());
                        lstViewItem.SubItems.Add(row["antalpersoner"].ToString());

                        bool b = false;
                        // Linear scan per vogn, so the work grows with the number of vogne times
                        // the number of rented rows.
                        foreach (var item in listView2.Items.OfType<ListViewItem>())
                        {
                            if (item.SubItems[2].Text == lstViewItem.SubItems[1].Text)
                            {
                                b = true;
                                break;
                            }
                        }

                        if (!b)
                        {
                            listView1.Items.Add(lstViewItem);
                        }
                    }
                }
            }

        }

        /// <summary>
        /// A new Logic fills the kunde details and rebuilds its view only when a row is selected;
        /// with nothing selected the double-click does nothing else.
        /// </summary>
        private void kunderView_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            logic = new Logic();
            if (kunderView.SelectedItems.Count > 0)
            {
                logic.UdfyldKunde();
                logic.BuildKuKundeview();
            }
            
        }

        /// <summary>
        /// All four date handlers recount through dagTæller: CloseUp covers choosing from the
        /// drop-down, KeyPress covers typing.
        /// </summary>
        private void SUStartDato_CloseUp(object sender, EventArgs e)
        {
            dagTæller();
        }

        private void SUSlutDato_CloseUp(object sender, EventArgs e)
        {
            dagTæller();
        }

        private void SUStartDato_KeyPress(object sender, KeyPressEventArgs e)
        {
            dagTæller();
        }

        private void SUSlutDato_KeyPress(object sender, KeyPressEventArgs e)
        {
            dagTæller();
        }
        /// <summary>
        /// Fills SUAntalDage and SUAntalUger from the two pickers and flags SUAntalDage when the
        /// period runs backwards.
        /// </summary>
        private void dagTæller()
        {
            errorProvider1.Clear();
            DateTime dateTime1 = this.SUSlutDato.Value.Date;
            DateTime dateTime2 = this.SUStartDato.Value.Date;
            // Only the date parts are subtracted, so the result is a whole number of days
            // regardless of the pickers' time of day.
            TimeSpan t = dateTime1 - dateTime2;

            SUAntalDage.Text = t.Days.ToString();

            // Casting to double before dividing keeps the fraction; integer division would turn 10
            // / 7 into 1.
            double uger = (double)t.Days / 7;

            // Example: 10 days give 1.428…, rounded to 1.4; where the culture's decimal separator
            // is a comma the text "1,4" contains "," and is shown as " ca.  1,4". 14 days give
            // exactly 2 and are shown as "2". Under a culture using "." the ca. prefix never
            // appears.
            if (Math.Round(uger, 1).ToString().Contains(","))
                    SUAntalUger.Text = " ca.  " + (Math.Round(uger, 1)).ToString();
                else
                    SUAntalUger.Text = (Math.Round(uger, 1)).ToString();
            // Example: an end 3 days before the start gives −3 days and " ca.  -0,4" weeks, and
            // the error icon appears next to SUAntalDage.
            if(t.Days < 0)
            {
                errorProvider1.SetError(SUAntalDage, "Startdatoen overskrider slutdatoen!");
            }
        }
         /// <summary>
        /// GemButton, som er ansvarlig for at oprette kunder
        /// og udlejningen i databasen.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void GemButton_Click(object sender, EventArgs e)
        {
            // Validation order: an empty price only flags the price box; with a price but
            // SUAntalVogne empty, a message box; only otherwise does saving start. SUAntalVogne is
            // read-only and set from listView8's item count, so it is empty until a vogn has been
            // chosen or after Annuller.
            errorProvider1.Clear();

            if (SUPrisPrVogn.Text == "")
                errorProvider1.SetError(SUPrisPrVogn, "skal udfyldes");
            else if (SUAntalVogne.Text == "")
            {
                MessageBox.Show("Du har ikke valgt nogen vogne");
            }
            else
            {

                // New connection for this attempt; each branch below closes it before moving on.
                System.Data.SqlClient.SqlConnection con = new System.Data.SqlClient.SqlConnection(db.ConnectionStringAsString());
                try
                {
                    System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand("spAddKunde", con);
                    cmd.CommandType = System.Data.CommandType.StoredProcedure;
                    // The TelefonNr text goes into an Int parameter, and the conversion happens
                    // when the command runs, so a non-numeric phone ends in the FormatException
                    // handler below.
                    cmd.Parameters.Add("@TelefonNr", System.Data.SqlDbType.Int).Value = SUTelefon.Text;
                    cmd.Parameters.Add("@Navn", System.Data.SqlDbType.VarChar).Value = SUNavn.Text;
                    cmd.Parameters.Add("@Adresse", System.Data.SqlDbType.VarChar).Value = SUadr.Text;
                    cmd.Parameters.Add("@PostNr", System.Data.SqlDbType.VarChar).Value = SUPnr.Text;
                    cmd.Parameters.Add("@ByNavn", System.Data.SqlDbType.VarChar).Value = SUby.Text;
                    cmd.Parameters.Add("@Land", System.Data.SqlDbType.VarChar).Value = SUland.Text;
                    cmd.Parameters.Add("@EMail", System.Data.SqlDbType.VarChar).Value = SUemail.Text;
                    // An empty Fax becomes "0" so the Int parameter always receives a number.
                    cmd.Parameters.Add("@Fax", System.Data.SqlDbType.Int).Value = SUFax.Text == "" ? "0" : SUFax.Text;
                    cmd.Parameters.Add("@cvr", System.Data.SqlDbType.VarChar).Value = SUcvr.Text;
                    cmd.Parameters.Add("@Kontaktperson", System.Data.SqlDbType.VarChar).Value = SUKPerson.Text;

                    con.Open();
                    cmd.ExecuteNonQuery();
                    con.Close();
                }
                catch (FormatException)
                {
                    con.Close();
                    System.Windows.Forms.MessageBox.Show("Nogle felter er ikke udfyldt!");
                }
                catch (System.Data.SqlClient.SqlException)
                {
                    con.Close();
                    string caption = SUNavn.Text + " Vil blive gemt\nVil du fortsætte ?";
                    string messageBoxTitle = "Gem Kunde";
                    MessageBoxButtons buttons = MessageBoxButtons.YesNo;
                    DialogResult result;
                    result = MessageBox.Show(caption, messageBoxTitle, buttons);
                    if (result == DialogResult.Yes)
                    {
                        try
                        {
                            con = new System.Data.SqlClient.SqlConnection(db.ConnectionStringAsString());
                            System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand("spUpdateKunde", con);
                            cmd.CommandType = System.Data.CommandType.StoredProcedure;
                            cmd.Parameters.Add("@TelefonNr", System.Data.SqlDbType.Int).Value = SUTelefon.Text;
                            cmd.Parameters.Add("@Navn", System.Data.SqlDbType.VarChar).Value = SUNavn.Text;
                            cmd.Parameters.Add("@Adresse", System.Data.SqlDbType.VarChar).Value = SUadr.Text;
                            cmd.Parameters.Add("@PostNr", System.Data.SqlDbType.VarChar).Value = SUPnr.Text;
                            cmd.Parameters.Add("@EMail", System.Data.SqlDbType.VarChar).Value = SUemail.Text;
                            // In the update Fax is sent as VarChar, so an empty Fax is passed as
                            // an empty string rather than "0".
                            cmd.Parameters.Add("@Fax", System.Data.SqlDbType.VarChar).Value = SUFax.Text;
                            cmd.Parameters.Add("@cvr", System.Data.SqlDbType.VarChar).Value = SUcvr.Text;
                            cmd.Parameters.Add("@Kontaktperson", System.Data.SqlDbType.VarChar).Value = SUKPerson.Text;

                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();

                        }
                        catch (Exception c)
                        {
                            // Exact type checks: a subclass of either exception, or any other
                            // exception, is caught without a message.
                            if (c.GetType() == typeof(FormatException))
                                System.Windows.Forms.MessageBox.Show("Nogle felter er ikke udfyldt!");
                            if (c.GetType() == typeof(System.Data.SqlClient.SqlException))
                                System.Windows.Forms.MessageBox.Show("Telefonnummeret findes i forvejen!");
                        }
                    }
                }
                // Runs after the kunde step whatever its outcome, writing the udlejning rows with
                // the phone currently in SUTelefon.
                GemSUUdlejning();
                string caption1 = "ønsker du at udskrive en kvittering?";
                string messageBoxTitle1 = "Opret Kvittering";
                MessageBoxButtons buttons1 = MessageBoxButtons.YesNo;
                DialogResult result1;
                result1 = MessageBox.Show(caption1, messageBoxTitle1, buttons1);
                // Kvittering opens modelessly; saving is already finished at this point.
                if (result1 == DialogResult.Yes)
                {
                    PrintProjectHopg.Kvittering PrintForm = new PrintProjectHopg.Kvittering();
                    PrintForm.Show();
                }
            }
        }

        /// <summary>
        /// Writes one spOpretUdlejning call per row of listView8, each tying that vogn to the phone
        /// in SUTelefon, the chosen gas, the picker period, Diverse, the start month and the
        /// special price per vogn. Afterwards it empties listView8 and rebuilds listView9 so the
        /// new udlejninger are reflected.
        /// </summary>
        private void GemSUUdlejning()
        {

           try
                {
               System.Data.SqlClient.SqlConnection con;
               System.Data.SqlClient.SqlCommand cmd;

                foreach (ListViewItem item in listView8.Items)
                {

                // A new connection per row, opened and closed around its single call.
                con = new System.Data.SqlClient.SqlConnection(db.ConnectionStringAsString());
                cmd = new System.Data.SqlClient.SqlCommand("spOpretUdlejning", con);
                cmd.CommandType = System.Data.CommandType.StoredProcedure;
                // Column 1 of listView8 is Vognnr; column 3 holds the "0"/"1" Fortelt flag set by
                // Fortelt_Click.
                cmd.Parameters.Add("@VognId", System.Data.SqlDbType.VarChar).Value = item.SubItems[1].Text;
                cmd.Parameters.Add("@TelefonNr", System.Data.SqlDbType.VarChar).Value = SUTelefon.Text;
                cmd.Parameters.Add("@GasKg", System.Data.SqlDbType.VarChar).Value = SUGas.Text;
                // The picker Text strings go into DateTime parameters and are converted when the
                // command runs.
                cmd.Parameters.Add("@LejeperiodeStart", System.Data.SqlDbType.DateTime).Value = SUStartDato.Text;
                cmd.Parameters.Add("@LejeperiodeSlut", System.Data.SqlDbType.DateTime).Value = SUSlutDato.Text;
                cmd.Parameters.Add("@Diverse", System.Data.SqlDbType.VarChar).Value = SUDiverse.Text;
                // Month of the start date as text, 1 to 12; a period that runs into the next month
                // still uses the start month.
                cmd.Parameters.Add("@MånedId", System.Data.SqlDbType.VarChar).Value = SUStartDato.Value.Month.ToString();
                // Price text goes into a Money parameter and is converted when the command runs,
                // so the same SUPrisPrVogn value is applied to every chosen vogn.
                cmd.Parameters.Add("@SpecialPris", System.Data.SqlDbType.Money).Value = SUPrisPrVogn.Text;
                // Booking timestamp; SmallDateTime keeps it to the minute.
                cmd.Parameters.Add("@Dato", System.Data.SqlDbType.SmallDateTime).Value = DateTime.Now;
                cmd.Parameters.Add("@Fortelt", System.Data.SqlDbType.TinyInt).Value = int.Parse(item.SubItems[3].Text);
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();
                // Pauses 100 ms after each insert on the UI thread, so saving n vogne takes at
                // least n × 100 ms, during which the window does not repaint.
                System.Threading.Thread.Sleep(100);
                }
            }
            catch (SqlException sqlEx)
            {
                // On a SqlException the rows already inserted stay in the database, listView8
                // keeps all its rows and the success message is skipped.
                MessageBox.Show(sqlEx.ToString());
                return;
            }

            // Fjerner vogne fra listView8
            foreach (ListViewItem item in listView8.Items.OfType<ListViewItem>().ToArray())
                listView8.Items.Remove(item);
            // LedigeVogne is read again so listView9 reflects the udlejninger just written.
            VisVogneISPReservation();
            MessageBox.Show("Reservation udført...");
        }

        /// <summary>
        /// Runs the same search twice. Each pass fills listView12 from UdlejningerView using the
        /// phone and name boxes, then looks the kunde up by phone, or by name when the phone box is
        /// empty, and writes the other field back. Example: with only a phone typed, pass one keeps
        /// every row, because an empty name is contained in any string; the lookup then fills the
        /// name, and pass two filters by phone or by that name.
        /// </summary>
        private void button4_Click(object sender, EventArgs e)
        {
            //Tømmer listView12, opretter De forskellige kolonner og starter en runde med queries til at hente udlejningerne.
            listView12.Clear();
            listView12.Columns.Add("UdlejningId", 80, HorizontalAlignment.Left);
            listView12.Columns.Add("Navn", 50, HorizontalAlignment.Left);
            listView12.Columns.Add("TelefonNr", 100, HorizontalAlignment.Left);
            listView12.Columns.Add("Dato", 100, HorizontalAlignment.Left);
            listView12.Columns.Add("LejeperiodeStart", 100, HorizontalAlignment.Left);
            listView12.Columns.Add("LejeperiodeSlut", 100, HorizontalAlignment.Left);

            System.Data.DataSet dataSet = DBManager.Instance().UdlejningerView();

            //Her hentes alle udlejningerne, og alle rows tilføjes ind i de forskellige kolonner.
            foreach (System.Data.DataTable datatable in dataSet.Tables)
            {
                for (int i = 0; i < datatable.Rows.Count; i++)
                {
                    System.Data.DataRow row = datatable.Rows[i];

                    if (!(row.RowState == System.Data.DataRowState.Deleted))
                    {
                        ListViewItem lstViewItem = new ListViewItem(row["udlejningid"].ToString());
                        lstViewItem.SubItems.Add(row["navn"].ToString());
                        lstViewItem.SubItems.Add(row["telefonnr"].ToString());
                        lstViewItem.SubItems.Add(row["dato"].ToString());
                        lstViewItem.SubItems.Add(row["lejeperiodestart"].ToString());
                        lstViewItem.SubItems.Add(row["lejeperiodeslut"].ToString());
                        // A row is kept when its phone equals SletResTlf exactly or its name
                        // contains SletResNavn as a case-sensitive substring.
                        if (row["telefonNr"].ToString().Equals(SletResTlf.Text))
                            listView12.Items.Add(lstViewItem);

                                else if (row["navn"].ToString().Contains(SletResNavn.Text))
                            listView12.Items.Add(lstViewItem);
                    }
                }
            }
            
            // Phone takes priority over name, and only one lookup runs per pass.
            if (!SletResTlf.Text.Equals(""))
            {
                SqlConnection con = new SqlConnection(db.ConnectionStringAsString());
                SqlCommand cmd = new SqlCommand("spVisKundeUdlejninger", con);
                cmd.CommandType = System.Data.CommandType.StoredProcedure;
                cmd.Parameters.Add("@TelefonNr", System.Data.SqlDbType.Int).Value = SletResTlf.Text;

                if (con.State == System.Data.ConnectionState.Closed)
                    con.Open();

                SqlDataReader reader = cmd.ExecuteReader();
                // When several rows come back, the last row's Navn is the one left in the box.
                while (reader.Read())
                {
                    SletResNavn.Text = reader["Navn"].ToString();
                }
                // HasRows still reports whether the query returned any row after all rows have
                // been read, so it works after the loop.
                if (!reader.HasRows)
                    MessageBox.Show("Kunden findes ikke i databasen!");

                con.Close();
            }
             else if (!SletResNavn.Text.Equals(""))
            {
                SqlConnection con = new SqlConnection(db.ConnectionStringAsString());
                SqlCommand cmd = new SqlCommand("spVisKundeUdlejningerNavn", con);
                cmd.CommandType = System.Data.CommandType.StoredProcedure;
                cmd.Parameters.Add("@Navn", System.Data.SqlDbType.VarChar).Value = SletResNavn.Text;

                if (con.State == System.Data.ConnectionState.Closed)
                    con.Open();

                SqlDataReader reader = cmd.ExecuteReader();
                while (reader.Read())
                {
                    SletResTlf.Text = reader["TelefonNr"].ToString();
                }
                if (!reader.HasRows)
                    MessageBox.Show("Kunden findes ikke i databasen!\nEller fulde navn er ikke indtastet.");

                con.Close();
            }


            // Second pass: the same rebuild, now with both boxes possibly filled in by the lookups
            // above.
            listView12.Clear();
            listView12.Columns.Add("UdlejningId", 80, HorizontalAlignment.Left);
            listView12.Columns.Add("Navn", 50, HorizontalAlignment.Left);
            listView12.Columns.Add("TelefonNr", 100, HorizontalAlignment.Left);
            listView12.Columns.Add("Dato", 100, HorizontalAlignment.Left);
            listView12.Columns.Add("LejeperiodeStart", 100, HorizontalAlignment.Left);
            listView12.Columns.Add("LejeperiodeSlut", 100, HorizontalAlignment.Left);

            System.Data.DataSet dataSet1 = DBManager.Instance().UdlejningerView();

            foreach (System.Data.DataTable datatable in dataSet1.Tables)
            {
                for (int i = 0; i < datatable.Rows.Count; i++)
                {
                    System.Data.DataRow row = datatable.Rows[i];

                    if (!(row.RowState == System.Data.DataRowState.Deleted))
                    {
                        ListViewItem lstViewItem = new ListViewItem(row["udlejningid"].ToString());
                        lstViewItem.SubItems.Add(row["navn"].ToString());
                        lstViewItem.SubItems.Add(row["telefonnr"].ToString());
                        lstViewItem.SubItems.Add(row["dato"].ToString());
                        lstViewItem.SubItems.Add(row["lejeperiodestart"].ToString());
                        lstViewItem.SubItems.Add(row["lejeperiodeslut"].ToString());
                        if (row["telefonNr"].ToString().Equals(SletResTlf.Text))
                            listView12.Items.Add(lstViewItem);

                        else if (row["navn"].ToString().Contains(SletResNavn.Text))
                            listView12.Items.Add(lstViewItem);
                    }
                }
            }

            // Same lookup as the first pass, run against the possibly updated boxes.
            if (!SletResTlf.Text.Equals(""))
            {
                SqlConnection con = new SqlConnection(db.ConnectionStringAsString());
                SqlCommand cmd = new SqlCommand("spVisKundeUdlejninger", con);
                cmd.CommandType = System.Data.CommandType.StoredProcedure;
                cmd.Parameters.Add("@TelefonNr", System.Data.SqlDbType.Int).Value = SletResTlf.Text;

                if (con.State == System.Data.ConnectionState.Closed)
                    con.Open();

                SqlDataReader reader = cmd.ExecuteReader();
                while (reader.Read())
                {
                    SletResNavn.Text = reader["Navn"].ToString();
                }
                if (!reader.HasRows)
                    MessageBox.Show("Kunden findes ikke i databasen!");

                con.Close();
            }
            else if (!SletResNavn.Text.Equals(""))
            {
                SqlConnection con = new SqlConnection(db.ConnectionStringAsString());
                SqlCommand cmd = new SqlCommand("spVisKundeUdlejningerNavn", con);
                cmd.CommandType = System.Data.CommandType.StoredProcedure;
                cmd.Parameters.Add("@Navn", System.Data.SqlDbType.VarChar).Value = SletResNavn.Text;

                if (con.State == System.Data.ConnectionState.Closed)
                    con.Open();

                SqlDataReader reader = cmd.ExecuteReader();
                while (reader.Read())
                {
                    SletResTlf.Text = reader["TelefonNr"].ToString();
                }
                if (!reader.HasRows)
                    MessageBox.Show("Kunden findes ikke i databasen!\nEller fulde navn er ikke indtastet.");

                con.Close();
            }
           
        }
        /// <summary>
        /// button med kald til procedure til at slette udlejninger.
        /// Behandler alle enkeltvise nr.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button3_Click(object sender, EventArgs e)
        {
            // Example: "12;15;" deletes udlejning 12 and then 15; "12;x" deletes 12, then
            // int.Parse("x") throws, the loop stops, the message appears and the text box keeps
            // its text.
            System.Collections.ArrayList arraylist = new System.Collections.ArrayList();
            string slet = SletResUdlejningsnr.Text;

            // Empty pieces from a trailing or doubled ";" are skipped rather than parsed.
            foreach (string s in slet.Split(';'))
                if (s != "")
                    arraylist.Add(s);

            try
            {
                foreach (string s in arraylist)
                {
                    // One connection and one spSletUdlejning call per id; deletes that already ran
                    // are not undone by a later failure.
                    System.Data.SqlClient.SqlConnection con = new System.Data.SqlClient.SqlConnection(db.ConnectionStringAsString());
                    System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand("spSletUdlejning", con);
                    cmd.CommandType = System.Data.CommandType.StoredProcedure;
                    // int.Parse runs before the call, so a non-number stops the loop at that
                    // element before anything is sent for it.
                    cmd.Parameters.Add("@Udlejningid", System.Data.SqlDbType.Int).Value = int.Parse(s);

                    if (con.State == System.Data.ConnectionState.Closed)
                        con.Open();

                    cmd.ExecuteNonQuery();
                    con.Close();
                }
                SletResUdlejningsnr.Text = "";
            }
            catch (FormatException)
            {
                MessageBox.Show("Udlejningsnr. skal være tal adskilt af ;");
            }
            // Re-runs the search whatever happened above, so listView12 shows what remains.
            button4_Click(sender, e);
        }
        /// <summary>
        /// listView1_ItemHover, som viser en tooltip
        /// med teksten under musen, hvis teksten
        /// er synlig i listview.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void listView1_ItemHover(object sender, HovedOpgave.GUI.ListViewItemHover.ItemHoverEventArgs e)
        {
            #region ItemText Not Visible
            // e.Item and e.SubItem index the row and column under the pointer; when that text is
            // not shown, the tooltip is cleared instead of set.
            if (e.ItemTextInVisible)
            {
                toolTip1.SetToolTip(listView1, string.Empty);
            }

            else
            {
                string strVogn = listView1.Items[e.Item].SubItems[e.SubItem].Text;
                toolTip1.SetToolTip(listView1, "Dobbelt klik valgte trailer f.eks\n" + strVogn);
            }
            #endregion
        }

        /// <summary>
        /// The toggle compares with sortColumn, which every list shares. Example: clicking column 0
        /// of listView1 sorts ascending; clicking it again flips to descending; a following click
        /// on column 0 of another list also takes the else branch, where that list's own Sorting
        /// decides, and a list whose Sorting is not Ascending moves to Ascending.
        /// </summary>
        private void listView1_ColumnClick_1(object sender, ColumnClickEventArgs e)
        {
            if (e.Column != sortColumn)
            {
                // Set the sort column to the new column.
                sortColumn = e.Column;
                // Set the sort order to ascending by default.
                listView1.Sorting = SortOrder.Ascending;
            }
            else
            {

                if (listView1.Sorting == SortOrder.Ascending)
                    listView1.Sorting = SortOrder.Descending;
                else
                    listView1.Sorting = SortOrder.Ascending;
            }

            // A new Sortering comparer is built per click from the column index and the direction
            // just chosen.
            listView1.ListViewItemSorter = new Main.Sortering(e.Column, listView1.Sorting);
            // Call the sort method to manually sort.
            listView1.Sort();
        }

        /// <summary>
        /// Clears the tooltip when the pointer leaves, so text set by listView1_ItemHover does not
        /// stay on the list.
        /// </summary>
        private void listView1_MouseLeave_1(object sender, EventArgs e)
        {
            toolTip1.SetToolTip(listView1, "");
        }
        /// <summary>
        /// listView1_MouseDoubleClick, som tager spHentVogn
        /// og UdlejForm og sender den valgte vogn til Udlejning formen.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void listView1_MouseDoubleClick_1(object sender, MouseEventArgs e)
        {
            // Opens a new UdlejningsForm, then calls spHentVogn with Vognnr (column 1) of the
            // first selected row; the Type of the last returned row lands in its label27, OUVogn
            // gets the same vognnr, and the form's OUStartDato_ValueChanged_1 handler is called
            // directly so it runs with the vogn filled in.
            HovedOpgave.GUI.UdlejningsForm udlejningsform = new HovedOpgave.GUI.UdlejningsForm();
            udlejningsform.Show();

            System.Data.SqlClient.SqlConnection con = new System.Data.SqlClient.SqlConnection(db.ConnectionStringAsString());
            System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand("spHentVogn", con);
            cmd.CommandType = System.Data.CommandType.StoredProcedure;
            cmd.Parameters.Add("@VognId", System.Data.SqlDbType.VarChar).Value = listView1.SelectedItems[0].SubItems[1].Text;

            if (con.State == System.Data.ConnectionState.Closed)
                con.Open();

            System.Data.SqlClient.SqlDataReader reader = cmd.ExecuteReader();
            while (reader.Read())
            {
                udlejningsform.label27.Text = reader["Type"].ToString();
            }
            if (!reader.HasRows)
                MessageBox.Show("Kunden findes ikke i databasen!\nEller fulde navn er ikke indtastet.");

            con.Close();

            try
            {
                if (listView1.SelectedItems.Count > 0)
                    udlejningsform.OUVogn.Text = listView1.SelectedItems[0].SubItems[1].Text;
            }
            catch
            {
            }
            udlejningsform.OUStartDato_ValueChanged_1(sender, e);
        }

        /// <summary>
        /// Rebuilds VogneView from DBManager's VogneView dataset; Clear drops the three columns set
        /// up in InitializeComponent, which is why they are added again here with new widths.
        /// </summary>
        public void VisVogne()
        {
            VogneView.Clear();

            VogneView.Columns.Add("Vognnr", 50, HorizontalAlignment.Left);
            VogneView.Columns.Add("Type", 125, HorizontalAlignment.Left);
            VogneView.Columns.Add("Alder", 50, HorizontalAlignment.Left);
            
            System.Data.DataSet dataSet = DBManager.Instance().VogneView();

            foreach (System.Data.DataTable datatable in dataSet.Tables)
            {
                for (int i = 0; i < datatable.Rows.Count; i++)
                {
                    System.Data.DataRow row = datatable.Rows[i];

                    if (!(row.RowState == System.Data.DataRowState.Deleted))
                    {
                        ListViewItem lstViewItem = new ListViewItem(row["Vognnr"].ToString());
                        lstViewItem.SubItems.Add(row["Type"].ToString());
                        lstViewItem.SubItems.Add(row["Alder"].ToString());

                        VogneView.Items.Add(lstViewItem);
                    }
                }
            }
        }

        private void HentKunde()
        {
            System.Data.SqlClient.SqlConnection con = new System.Data.SqlClient.SqlConnection(db.ConnectionStringAsString());
            System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand("spVisKunde", con);
            cmd.CommandType = System.Data.CommandType.StoredProcedure;
            cmd.Parameters.Add("@TelefonNr", System.Data.SqlDbType.Int).Value = listView2.SelectedItems[0].SubItems[0].Text;

            con.Open();
            System.Data.SqlClient.SqlDataReader reader = cmd.ExecuteReader();
            while (reader.Read())
            {
                udlejning.OUTelefon.Text = reader["TelefonNr"].ToString();
                udlejning.OUNavn.Text = reader["Navn"].ToString();
                udlejning.OUAdresse.Text = reader["Adresse"].ToString();
                udlejning.OUPostNr.Text = reader["PostNr"].ToString();
                udlejning.OUBy.Text = reader["ByNavn"].ToString();
                udlejning.OULand.Text = reader["Land"].ToString();
                udlejning.OUEmail.Text = reader["EMail"].ToString();
            }
            con.Close();
        }

        /// <summary>
        /// Only left double-clicks act: a new UdlejningsForm is shown and a new Logic runs its
        /// HentKunde.
        /// </summary>
        private void listView2_MouseDoubleClick(object sender, MouseEventArgs e)
        {

            if (e.Button == MouseButtons.Left)
            {
                HovedOpgave.GUI.UdlejningsForm udlejningsform = new HovedOpgave.GUI.UdlejningsForm();
                udlejningsform.Show();
                logic = new Logic();
                logic.HentKunde();
            }
        }

        /// <summary>
        /// The FaneValgt guard makes repeated Enter events on an already selected tab return early;
        /// on a fresh selection the three lists of the Oversigter tab are rebuilt through one new
        /// Logic.
        /// </summary>
        private void tabPage2_Enter(object sender, EventArgs e)
        {
            if (!FaneValgt(tabPage2))
                return;
            logic = new Logic();
            logic.VisVogne();
            logic.BuildBetalingView();
            logic.VisKunder();
        }

        private void VogneView_MouseHover(object sender, EventArgs e)
        {
            toolTip1.SetToolTip(VogneView, "Dobbelt klik");
        }

        /// <summary>
        /// Empty handler still subscribed in InitializeComponent; removing the method also requires
        /// removing that VogneView.MouseMove subscription, or the build fails.
        /// </summary>
        private void VogneView_MouseMove(object sender, MouseEventArgs e)
        {
        }

        /// <summary>
        /// Looks a kunde up by the phone in SUTelefon and fills the other kunde boxes from
        /// spVisKunde; with no match the boxes keep their text and a message is shown.
        /// </summary>
        private void button12_Click(object sender, EventArgs e)
        {
            errorProvider1.Clear();
            SqlConnection con = new SqlConnection(db.ConnectionStringAsString());
            try
            {
                SqlCommand cmd = new SqlCommand("spVisKunde", con);
                cmd.CommandType = System.Data.CommandType.StoredProcedure;
                cmd.Parameters.Add("@TelefonNr", System.Data.SqlDbType.Int).Value = SUTelefon.Text;

                con.Open();
                SqlDataReader reader = cmd.ExecuteReader();
                while (reader.Read())
                {
                    SUNavn.Text = reader["Navn"].ToString();
                    SUadr.Text = reader["Adresse"].ToString();
                    SUPnr.Text = reader["PostNr"].ToString();
                    SUby.Text = reader["ByNavn"].ToString();
                    SUland.Text = reader["Land"].ToString();
                    SUemail.Text = reader["EMail"].ToString();
                    SUFax.Text = reader["Fax"].ToString();
                    SUcvr.Text = reader["Cvr"].ToString();
                    SUKPerson.Text = reader["KontaktPerson"].ToString();
                }
                // HasRows after the read loop still tells whether any row was returned.
                if (!reader.HasRows)
                    MessageBox.Show("Kunden findes ikke i databasen!");

                con.Close();
            }
            catch
            {
                // Any failure, such as a non-numeric phone in the Int parameter or an unreachable
                // database, ends here with only the phone box flagged.
                con.Close();
                errorProvider1.SetError(SUTelefon, "Ikke korrekt telefonnummer!");
            }
        }
        /// <summary>
        /// Fills listView9 with LedigeVogne in three columns (Vogn, Vognnr, AntalPersoner).
        /// monthCalendar2_MouseDown gives the same list a five-column layout instead, which is why
        /// listView9_MouseDoubleClick reads the person count from the last column.
        /// </summary>
        public void VisVogneISPReservation()
        {
            //Vis kun ledigevogne

            listView9.Clear();

            listView9.Columns.Add("Vogn", 130, HorizontalAlignment.Left);
            listView9.Columns.Add("Vognnr", 125, HorizontalAlignment.Left);
            listView9.Columns.Add("AntalPersoner", 50, HorizontalAlignment.Left);

            System.Data.DataSet dataSet = DBManager.Instance().LedigeVogne();


            foreach (System.Data.DataTable datatable in dataSet.Tables)
            {
                for (int i = 0; i < datatable.Rows.Count; i++)
                {
                    System.Data.DataRow row = datatable.Rows[i];

                    if (!(row.RowState == System.Data.DataRowState.Deleted))
                    {
                        ListViewItem lstViewItem = new ListViewItem(row["Vogn"].ToString());
                        lstViewItem.SubItems.Add(row["Vognnr"].ToString());
                        lstViewItem.SubItems.Add(row["Antalpersoner"].ToString());

                        listView9.Items.Add(lstViewItem);
                    }
                }
            }

        }

        /// <summary>
        /// Resets the SpecialReservation form: text boxes are emptied, both pickers get the current
        /// date and time through their Text, listView8 loses its items but keeps its columns, and
        /// listView9 is rebuilt. count is left as it is, matching the columns that remain.
        /// </summary>
        private void AnullerButton_Click(object sender, EventArgs e)
        {
            SUTelefon.Text = "";
            SUFax.Text = "";
            SUNavn.Text = "";
            SUKPerson.Text = "";
            SUcvr.Text = "";
            SUadr.Text = "";
            SUPnr.Text = "";
            SUby.Text = "";
            SUland.Text = "";
            SUemail.Text = ""; 
            SUAntalVogne.Text = "";
            SUStartDato.Text = DateTime.Now.ToString();
            SUSlutDato.Text = DateTime.Now.ToString();
            SUAntalUger.Text = "";
            SUAntalDage.Text = "";
            SUPrisPrVogn.Text = "";
            SUGas.Text = "";
            SUDiverse.Text = "";

            foreach (ListViewItem item in listView8.Items.OfType<ListViewItem>().ToArray())
                listView8.Items.Remove(item);

            VisVogneISPReservation();
        }

        /// <summary>
        /// Copies the double-clicked vogn into listView8 unless it is marked as rented or is
        /// already there.
        /// </summary>
        private void listView9_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Only rows added as rented by monthCalendar2_MouseDown are LightPink; setting an
            // item's BackColor sets its first subitem's colour, which is what is read here.
            if (listView9.SelectedItems[0].SubItems[0].BackColor.Name != "LightPink")
            {
                // First addition ever: listView8 starts without columns, so its four columns are
                // created before the first row goes in.
                if (count == 0)
                {
                    listView8.Columns.Add("Vogn", 130, HorizontalAlignment.Left);
                    listView8.Columns.Add("Vognnr", 125, HorizontalAlignment.Left);
                    listView8.Columns.Add("AntalPersoner", 50, HorizontalAlignment.Left);
                    listView8.Columns.Add("Fortelt?", 50, HorizontalAlignment.Left);


                    //Tilføjer Valgt vogn til listView8
                    ListViewItem n;
                    n = new ListViewItem(listView9.SelectedItems[0].SubItems[0].Text);
                    n.SubItems.Add(listView9.SelectedItems[0].SubItems[1].Text);
                    // The last subitem is the person count in both listView9 layouts: index 2
                    // after VisVogneISPReservation, index 4 after monthCalendar2_MouseDown.
                    n.SubItems.Add(listView9.SelectedItems[0].SubItems[listView9.SelectedItems[0].SubItems.Count - 1].Text);
                    // Fortelt defaults to "0"; Fortelt_Click switches it to "1", and
                    // GemSUUdlejning parses it as a number.
                    n.SubItems.Add("0");
                    listView8.Items.Add(n);

                    SUAntalVogne.Text = listView8.Items.Count.ToString();
                    count++;
                }
                else if (count > 0)
                {
                    ListViewItem n = new ListViewItem(listView9.SelectedItems[0].SubItems[0].Text);
                    n.SubItems.Add(listView9.SelectedItems[0].SubItems[1].Text);
                    n.SubItems.Add(listView9.SelectedItems[0].SubItems[listView9.SelectedItems[0].SubItems.Count - 1].Text);
                    n.SubItems.Add("0");
                    // Duplicates are detected by Vognnr (column 1), so two vogne with the same
                    // name but different numbers can both be chosen.
                    bool b = false;
                    foreach (var item in listView8.Items.OfType<ListViewItem>())
                    {
                        if (n.SubItems[1].Text == item.SubItems[1].Text)
                        {
                            MessageBox.Show(item.Text + " er allerede valgt");
                            b = true;
                            break;
                        }
                    }
                    if (!b)
                    {
                        listView8.Items.Add(n);
                    }

                    // SUAntalVogne mirrors the item count, which GemButton_Click checks before
                    // saving.
                    SUAntalVogne.Text = listView8.Items.Count.ToString();
                    count++;
                }
            }
            else
                MessageBox.Show("Vognen er allerede udlejet");
        }

        private void listView9_MouseHover(object sender, EventArgs e)
        {
            toolTip1.SetToolTip(listView9, "Dobbelt klik for at vælge");
        }

        private void listView8_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
                contextMenu2 = new ContextMenu();
            {

                MenuItem menuItem1 = new MenuItem("Slet");
                MenuItem menuItem2 = new MenuItem("Fortelt?");


                // The two items are rebuilt on every click, and each new MenuItem gets its own
                // Click subscriptions, so a menu item never carries more than one handler for each
                // event.
                contextMenu2.MenuItems.Clear();
                contextMenu2.MenuItems.AddRange(new MenuItem[] { menuItem1, menuItem2 });
                listView8.ContextMenu = contextMenu2;
                menuItem1.Click += new System.EventHandler(Slet_Click);
                menuItem2.Click += new System.EventHandler(Fortelt_Click);

            }
        }

        private void Fortelt_Click(object sender, EventArgs e)
        {
            foreach (ListViewItem item in listView8.SelectedItems)
                item.SubItems[3].Text = "1";
        }

        /// <summary>
        /// Removal goes over a ToArray copy, so deleting rows does not disturb the enumeration of
        /// the selection; the count box is updated afterwards.
        /// </summary>
        private void Slet_Click(object sender, EventArgs e)
        {
            foreach (ListViewItem item in listView8.SelectedItems.OfType<ListViewItem>().ToArray())
                listView8.Items.Remove(item);
            SUAntalVogne.Text = listView8.Items.Count.ToString();

        }

        /// <summary>
        /// Queries spVisPostnummer on every key release in the postcode box and fills By and Land
        /// from the result; with no match both boxes keep their text. Empty or non-numeric text
        /// makes the Int parameter fail with a FormatException when the command runs; only that
        /// exception is caught here, after the connection has been opened, which is why the catch
        /// closes it.
        /// </summary>
        private void SUPnr_KeyUp(object sender, KeyEventArgs e)
        {
            SqlConnection con = new SqlConnection(db.ConnectionStringAsString());
            try
            {

                SqlCommand cmd = new SqlCommand("spVisPostnummer", con);
                cmd.CommandType = System.Data.CommandType.StoredProcedure;
                cmd.Parameters.Add("@PostNr", System.Data.SqlDbType.Int).Value = SUPnr.Text;

                con.Open();
                SqlDataReader reader = cmd.ExecuteReader();
                while (reader.Read())
                {
                    SUby.Text = reader["ByNavn"].ToString();
                    SUland.Text = reader["Land"].ToString();

                }

                con.Close();
            }
            catch (FormatException)
            {
                con.Close();
            }
        }

        // Mono rejser en fanes Enter igen, hver gang fokus flytter inde i fanen eller vender tilbage fra et andet vindue;
        // .NET kun når fokus kommer ind i fanen udefra. Fanernes lister bygges derfor kun, når fanen lige er valgt.
        private TabPage valgtFane;

        /// <summary>
        /// Returns true only when fane differs from the tab recorded last, and records it. Example:
        /// the first Enter on tabPage2 returns true; further Enter events while it stays selected
        /// return false until tabControl1_Deselecting clears the record.
        /// </summary>
        private bool FaneValgt(TabPage fane)
        {
            bool ny = valgtFane != fane;
            valgtFane = fane;
            return ny;
        }

        private void tabControl1_Deselecting(object sender, TabControlCancelEventArgs e)
        {
            // Clearing the record on leaving makes the next Enter of any tab, including the same
            // one, count as a new selection.
            valgtFane = null;
        }

        // Mono rejser Enter, før fanen er vist, og en liste, der bygges forfra dér, får sine kolonneoverskrifter dækket af rækkerne.
        // Listerne stilles derfor op igen, når fanen er vist.
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedTab is the page just shown, so only that page's lists are touched.
            OpstilLister(tabControl1.SelectedTab);
        }

        /// <summary>
        /// Depth-first over every control under forælder; each ListView found gets an empty
        /// BeginUpdate/EndUpdate pair, and EndUpdate makes the list redraw with its current columns
        /// and rows.
        /// </summary>
        private void OpstilLister(Control forælder)
        {
            foreach (Control control in forælder.Controls)
            {
                ListView liste = control as ListView;
                if (liste != null)
                {
                    liste.BeginUpdate();
                    liste.EndUpdate();
                }
                OpstilLister(control);
            }
        }

        /// <summary>
        /// On a new selection of the SpecialReservation tab: free vogne are reloaded, earlier
        /// choices in listView8 are removed, and the gas drop-down is refilled from spHentAlleGas.
        /// </summary>
        private void tabPage5_Enter(object sender, EventArgs e)
        {
            if (!FaneValgt(tabPage5))
                return;
            VisVogneISPReservation();
            foreach (ListViewItem item in listView8.Items.OfType<ListViewItem>().ToArray())
                listView8.Items.Remove(item);
            SUGas.Items.Clear();
            SqlConnection con = new SqlConnection(db.ConnectionStringAsString());
            // The command keeps the default CommandType.Text, so the procedure name is sent as the
            // batch text.
            SqlCommand cmd = new SqlCommand("spHentAlleGas", con);

            con.Open();
            SqlDataReader reader = cmd.ExecuteReader();
            while (reader.Read())
            {
                SUGas.Items.Add(reader["GasKg"].ToString());
            }
            con.Close();
        }

        /// <summary>
        /// Rebuilds listView9 for the date picked in monthCalendar2: rented vogne first, coloured
        /// LightPink and with their period, then all other vogne. The pink colour is what
        /// listView9_MouseDoubleClick uses to refuse a choice.
        /// </summary>
        private void monthCalendar2_MouseDown(object sender, MouseEventArgs e)
        {
            listView9.Clear();
            listView9.Columns.Add("Vogn", 130, HorizontalAlignment.Left);
            listView9.Columns.Add("Vognnr", 80, HorizontalAlignment.Left);
            listView9.Columns.Add("Startdato", 75, HorizontalAlignment.Left); 
            listView9.Columns.Add("Slutdato", 75, HorizontalAlignment.Left);            
            listView9.Columns.Add("Antal Personer", 50, HorizontalAlignment.Left);
            System.Collections.ArrayList udlejede = new System.Collections.ArrayList();
            System.Data.DataSet dataSet = DBManager.Instance().UdlejetView();

            foreach (System.Data.DataTable datatable in dataSet.Tables)
            {
                for (int i = 0; i < datatable.Rows.Count; i++)
                {
                    System.Data.DataRow row = datatable.Rows[i];

                    // Deleted rows are skipped, since their fields cannot be read.
                    if (!(row.RowState == System.Data.DataRowState.Deleted))
                    {
                        ListViewItem lstViewItem = new ListViewItem(row["vogn"].ToString());
                        lstViewItem.SubItems.Add(row["vognnr"].ToString());
                        lstViewItem.SubItems.Add(row["startdato"].ToString());
                        lstViewItem.SubItems.Add(row["slutdato"].ToString());

                        DateTime d = monthCalendar2.SelectionStart;
                        d = d.Date;
                        string dato = d.ToString();

                        string a = row["startdato"].ToString();
                        DateTime a1 = DateTime.Parse(a);

                        string b = row["slutdato"].ToString();
                        DateTime b1 = DateTime.Parse(b);

                        // Inclusive date check at day precision, as in monthCalendar1_MouseDown.
                        if (a1 <= DateTime.Parse(dato) && DateTime.Parse(dato) <= b1)
                        {
                            udlejede.Add(lstViewItem);
                            listView9.Items.Add(lstViewItem);
                            // Colours every row added so far; since only rented rows are in the
                            // list at this stage, only they turn pink.
                            foreach (ListViewItem item in listView9.Items)
                                item.BackColor = Color.LightPink;
                        }

                    }
                }
            }

            System.Data.DataSet dataSet2 = DBManager.Instance().HentAlleVogne();

            foreach (System.Data.DataTable datatable in dataSet2.Tables)
            {
                for (int i = 0; i < datatable.Rows.Count; i++)
                {
                    System.Data.DataRow row = datatable.Rows[i];

                    if (!(row.RowState == System.Data.DataRowState.Deleted))
                    {
                        ListViewItem lstViewItem = new ListViewItem(row["vogn"].ToString());
                        lstViewItem.SubItems.Add(row["vognnr"].ToString());
                        // "0" placeholders fill the Startdato and Slutdato columns, so the person
                        // count of free vogne lands in the fifth column like the rented rows'
                        // layout.
                        lstViewItem.SubItems.Add("0");
                        lstViewItem.SubItems.Add("0");
                        lstViewItem.SubItems.Add(row["antalpersoner"].ToString());

                        bool b = false;
                        // A vogn counts as rented when its Vognnr (column 1) matches any rented
                        // row, and it is then not added a second time.
                        foreach (ListViewItem item in udlejede)
                        {
                            if (item.SubItems[1].Text == lstViewItem.SubItems[1].Text)
                            {
                                b = true;
                                break;
                            }
                        }
                        if (!b)
                        {
                            listView9.Items.Add(lstViewItem);
                        }
                    }
                }
            }

        }

        /// <summary>
        /// Rebuilds listView3 from VisVogneStatistik with one row per dataset row: Vognnr, Type,
        /// AntalUdlejninger and VognType.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            listView3.Clear();

            listView3.Columns.Add("Vognnr", 50, HorizontalAlignment.Left);
            listView3.Columns.Add("Type", 125, HorizontalAlignment.Left);
            listView3.Columns.Add("Antal Udlejninger", 100, HorizontalAlignment.Left);
            listView3.Columns.Add("Vogn Type", 100, HorizontalAlignment.Left);

            System.Data.DataSet dataSet = DBManager.Instance().VisVogneStatistik();

            foreach (System.Data.DataTable datatable in dataSet.Tables)
            {
                for (int i = 0; i < datatable.Rows.Count; i++)
                {
                    System.Data.DataRow row = datatable.Rows[i];

                    if (!(row.RowState == System.Data.DataRowState.Deleted))
                    {
                        ListViewItem lstViewItem = new ListViewItem(row["Vognnr"].ToString());
                        lstViewItem.SubItems.Add(row["Type"].ToString());
                        lstViewItem.SubItems.Add(row["AntalUdlejninger"].ToString());
                        lstViewItem.SubItems.Add(row["VognType"].ToString());

                        listView3.Items.Add(lstViewItem);
                    }
                }
            }
        }

        /// <summary>
        /// Same toggle and shared sortColumn as listView1_ColumnClick_1, applied to listView3.
        /// </summary>
        private void listView3_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            if (e.Column != sortColumn)
            {
                // Set the sort column to the new column.
                sortColumn = e.Column;
                // Set the sort order to ascending by default.
                listView3.Sorting = SortOrder.Ascending;
            }
            else
            {

                if (listView3.Sorting == SortOrder.Ascending)
                    listView3.Sorting = SortOrder.Descending;
                else
                    listView3.Sorting = SortOrder.Ascending;
            }

            listView3.ListViewItemSorter = new Main.Sortering(e.Column, listView3.Sorting);
            // Call the sort method to manually sort.
            listView3.Sort();
        }

        /// <summary>
        /// Rebuilds listView7 from VisKundeStatistik with Navn and AntalUdlejninger per row.
        /// </summary>
        private void button5_Click(object sender, EventArgs e)
        {
            listView7.Clear();

            listView7.Columns.Add("Navn", 130, HorizontalAlignment.Left);
            listView7.Columns.Add("Antal Udlejninger", 100, HorizontalAlignment.Left);


            System.Data.DataSet dataSet = DBManager.Instance().VisKundeStatistik();

            foreach (System.Data.DataTable datatable in dataSet.Tables)
            {
                for (int i = 0; i < datatable.Rows.Count; i++)
                {
                    System.Data.DataRow row = datatable.Rows[i];

                    if (!(row.RowState == System.Data.DataRowState.Deleted))
                    {
                        ListViewItem lstViewItem = new ListViewItem(row["Navn"].ToString());
                        lstViewItem.SubItems.Add(row["AntalUdlejninger"].ToString());

                        listView7.Items.Add(lstViewItem);
                    }
                }
            }
        }

        /// <summary>
        /// Same toggle and shared sortColumn as listView1_ColumnClick_1, applied to listView7.
        /// </summary>
        private void listView7_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            if (e.Column != sortColumn)
            {
                // Set the sort column to the new column.
                sortColumn = e.Column;
                // Set the sort order to ascending by default.
                listView7.Sorting = SortOrder.Ascending;
            }
            else
            {

                if (listView7.Sorting == SortOrder.Ascending)
                    listView7.Sorting = SortOrder.Descending;
                else
                    listView7.Sorting = SortOrder.Ascending;
            }

            listView7.ListViewItemSorter = new Main.Sortering(e.Column, listView7.Sorting);
            // Call the sort method to manually sort.
            listView7.Sort();
        }
        /// <summary>
        /// Every udlejning id appended to SletResUdlejningsnr by double-click, stored with its
        /// trailing ";", so the same id is not appended twice.
        /// </summary>
        List<string> listen = new List<string>();
        /// <summary>
        /// Example: with "7;" already in the box, double-clicking the row with id 12 appends "12;"
        /// giving "7;12;"; a second double-click on that row is ignored because "12;" is in listen.
        /// </summary>
        private void listView12_DoubleClick(object sender, EventArgs e)
        {
            bool b = false;
            foreach (var r in listen)
            {
                if (r == (listView12.SelectedItems[0].SubItems[0].Text + ";"))
                    {
                        b = true;
                        break;
                    }
            }
            if (!b)
            {
            SletResUdlejningsnr.AppendText(listView12.SelectedItems[0].SubItems[0].Text + ";");
            listen.Add(listView12.SelectedItems[0].SubItems[0].Text + ";");
            }
        }

        /// <summary>
        /// Only the right button opens betalingStrip, at the pointer position relative to
        /// betalingView.
        /// </summary>
        private void betalingView_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
                betalingStrip.Show(betalingView, e.X, e.Y);
        }

        /// <summary>
        /// Selected is true for the item under the pointer when the strip is clicked, so only the
        /// chosen action runs. Betal marks the udlejning paid through db and rebuilds the list
        /// through the Logic held in the field; Søg opens a SogForm told, by name, to search
        /// betalingView.
        /// </summary>
        private void betalingStrip_Click(object sender, EventArgs e)
        {
            if (betalItem.Selected)
            {
                db.SetUdlejningBetalt();
                logic.BuildBetalingView();
            }

            if (sogBetalStripMenuItem.Selected)
            {
                HovedOpgave.GUI.SogForm frmSøg = new HovedOpgave.GUI.SogForm();
                frmSøg.Show();
                frmSøg.GetList("betalingView");
            }
        }

        /// <summary>
        /// On a new selection of the Priser tab, one new Logic rebuilds both price lists;
        /// gasPrisStrip_Click later reuses this instance to refresh the gas list.
        /// </summary>
        private void tabPage1_Enter(object sender, EventArgs e)
        {
            if (!FaneValgt(tabPage1))
                return;
            logic = new Logic();
            logic.BuildUdlejningPrisView();
            logic.BuildGasPrisView();

        }

        /// <summary>
        /// With Ændre Priser chosen and a row selected, UdlejningsPris is shown and gets the row's
        /// five columns: month, then the four prices in the same order as the list's columns.
        /// Without a selection the new window is created but never shown.
        /// </summary>
        private void udlejningsPrisStrip_Click(object sender, EventArgs e)
        {
            HovedOpgave.GUI.UdlejningsPris UVindue = new HovedOpgave.GUI.UdlejningsPris();
            if (UdlejningAendrePriserItem.Selected && udlejningPrisView.SelectedItems.Count > 0)
            {
                UVindue.Show();
                UVindue.udlPrisMånedBox.Text = udlejningPrisView.SelectedItems[0].SubItems[0].Text;
                UVindue.udlPrisCVprUgeBox.Text = udlejningPrisView.SelectedItems[0].SubItems[1].Text;
                UVindue.udlPrisCVprDagBox.Text = udlejningPrisView.SelectedItems[0].SubItems[2].Text;
                UVindue.udlPrisTeltPrUgeBox.Text = udlejningPrisView.SelectedItems[0].SubItems[3].Text;
                UVindue.udlPrisTeltPrDagBox.Text = udlejningPrisView.SelectedItems[0].SubItems[4].Text;
                
                
            }
        }

        /// <summary>
        /// Ændre Pris opens GasPris filled from the selected row with the kg box read-only, so only
        /// the price changes. Slet asks for confirmation, deletes through db and refreshes the
        /// list. Any click that is not Slet reaches the final else, which is how Tilføj Ny opens an
        /// empty GasPris window.
        /// </summary>
        private void gasPrisStrip_Click(object sender, EventArgs e)
        {
            HovedOpgave.GUI.GasPris GP = new HovedOpgave.GUI.GasPris();
            
            if (gasAendrePriserItem.Selected)
            {
                if (gasPrisView.SelectedItems.Count > 0)
                {
                    GP.Show();
                    GP.gasKgTextBox.Text = gasPrisView.SelectedItems[0].SubItems[0].Text;
                    GP.gasPrisTextBox.Text = gasPrisView.SelectedItems[0].SubItems[1].Text;
                }
                GP.gasKgTextBox.ReadOnly = true;
            }

            if (gasSletItem.Selected)
            {
                if (gasPrisView.SelectedItems.Count == 0)
                    return;
                string caption = "Er du sikker på at du vil slette gas " + gasPrisView.SelectedItems[0].SubItems[0].Text + " kg ?";
                string messageBoxTitle = "Slet Gas";
                MessageBoxButtons buttons = MessageBoxButtons.YesNo;
                DialogResult result;
                result = MessageBox.Show(caption, messageBoxTitle, buttons);
                if (result == DialogResult.Yes)
                {
                    db.SletGas();
                    logic.BuildGasPrisView();
                }
            }
            else
            {
                GP.Show(); 
            }
        }

        private void udlejningsPrisStrip_MouseClick(object sender, MouseEventArgs e)
        {
            // Shows the price strip at the click position, interpreted relative to
            // udlejningPrisView.
            if (e.Button == MouseButtons.Right)
            udlejningsPrisStrip.Show(udlejningPrisView, e.X, e.Y);
        }
        /// <summary>
        /// Dobbelt klik på vogne controllen og danner Vogn formen.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void VogneView_DoubleClick(object sender, EventArgs e)
         {

            // The Vogn window is shown on every double-click; it is filled through
            // Logic.UdfyldVogne only when a row is selected.
            HovedOpgave.GUI.Vogn vogn = new Vogn();
            vogn.Show();
            logic = new Logic();
            if (VogneView.SelectedItems.Count > 0)
            {
                logic.UdfyldVogne();
            }
        }
        // kontekst menu klik på vogne control, som afrgøre hvilken
         //menuitem, er blevet klikket på (opret, slet, søg)
        private void VogneView_MouseClick(object sender, MouseEventArgs e)
        {
            // Runs the same Selected checks as vogneStrip_MouseClick when the list itself is
            // clicked.
            logic = new Logic();
            if (opretNyStrip.Selected)
            {
                Vogn vogn = new Vogn();
                vogn.Show();
            }
            if (sletStrip.Selected)
            {
                logic.SletVogn();
                logic.VisVogne();
            }

            if (sogStripMenuItem.Selected) 
            {
                HovedOpgave.GUI.SogForm frmSøg = new HovedOpgave.GUI.SogForm();
                frmSøg.Show();
                frmSøg.GetList("VogneView");
            }
        }
        /// <summary>
        /// kontekst menu klik på vogne control, som afrgøre hvilken
        /// menuitem, er blevet klikket på (opret, slet, søg)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void vogneStrip_MouseClick(object sender, MouseEventArgs e)
        {
            // Selected is true for the item under the pointer when the strip is clicked, so only
            // the chosen action runs; after SletVogn the list is rebuilt through VisVogne on the
            // same Logic.
            logic = new Logic();
            if (opretNyStrip.Selected)
            {
                Vogn vogn = new Vogn();
                vogn.Show();
            }
            if (sletStrip.Selected)
            {
                logic.SletVogn();
                logic.VisVogne();
                
            }

            if (sogStripMenuItem.Selected) 
            {
                HovedOpgave.GUI.SogForm frmSøg = new HovedOpgave.GUI.SogForm();
                frmSøg.Show();
                frmSøg.GetList("VogneView");
            }
        }

        private void udlejningPrisView_MouseClick(object sender, MouseEventArgs e)
        {
            // Only the right button opens the price strip, positioned relative to the list.
            if (e.Button == MouseButtons.Right)
                udlejningsPrisStrip.Show(udlejningPrisView, e.X, e.Y);
        }
        
        /// <summary>
        /// Dispatches on whichever kundeStrip item is under the pointer. Slet asks for confirmation
        /// with the name of the first selected kunde, or with the count when several are selected,
        /// then deletes through db and reloads the list; Opret opens a Kunde window; Søg opens a
        /// SogForm for kunderView.
        /// </summary>
        private void kundeStrip_Click(object sender, EventArgs e)
        {
            logic = new Logic();
            if (sletKundeItem.Selected && kunderView.SelectedItems.Count > 0) 
            {
                string c = "Er du sikker på at du vil slette Kunden " + kunderView.SelectedItems[0].SubItems[1].Text + " ?";
                string c2 = "Er du sikker på at du vil slette " + kunderView.SelectedItems.Count + " kunder ?";
                string titel = "Slet Kunde";
                MessageBoxButtons knapper = MessageBoxButtons.YesNo;
                DialogResult result;
                if (kunderView.SelectedItems.Count == 1)
                {
                    result = MessageBox.Show(c, titel, knapper);
                }
                else
                    result = MessageBox.Show(c2, titel, knapper);

                if (result == DialogResult.Yes)
                {
                    db.SletKunde();
                    // Pauses 100 ms on the UI thread before the list is reloaded.
                    System.Threading.Thread.Sleep(100);
                    logic.VisKunder();
                }
            }
            if (opretKundeItem.Selected)
            {
                HovedOpgave.GUI.Kunde kndForm = new HovedOpgave.GUI.Kunde();
                kndForm.Show();
            }

            if (sogKundeStripMenuItem.Selected) //kunder
            {
                HovedOpgave.GUI.SogForm frmSøg = new HovedOpgave.GUI.SogForm();
                frmSøg.Show();
                frmSøg.GetList("kunderView");
            }
        }

        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Only a Win32Exception from the first attempt leads to the second call; an exception
            // from the second call is not caught here.
            try { Process.Start("http://www.nordlys-software.example/Kontakt.aspx"); }
            catch (Win32Exception) { Process.Start("xdg-open", "http://www.nordlys-software.example/Kontakt.aspx"); } // Mono 6.8 giver ikke selv adressen til xdg-open
        }

        private void listView12_MouseClick(object sender, MouseEventArgs e)
        {
            // Only the right button opens contextMenuStrip2, at the pointer position relative to
            // listView12.
            if (e.Button == MouseButtons.Right)
                contextMenuStrip2.Show(listView12, e.X, e.Y);
        }

        /// <summary>
        /// The strip's single Søg item opens a SogForm told, by name, to search udlejningerView.
        /// </summary>
        private void contextMenuStrip2_MouseClick(object sender, MouseEventArgs e)
        {
            //udlejninger
            if (sogUdlejningerStripMenuItem1.Selected)
            {
            HovedOpgave.GUI.SogForm frmSøg = new HovedOpgave.GUI.SogForm();
                frmSøg.Show();
                frmSøg.GetList("udlejningerView");
            }
        }      

        /// <summary>
        /// Same toggle and shared sortColumn as listView1_ColumnClick_1, applied to listView9.
        /// </summary>
        private void listView9_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            if (e.Column != sortColumn)
            {
                // Set the sort column to the new column.
                sortColumn = e.Column;
                // Set the sort order to ascending by default.
                listView9.Sorting = SortOrder.Ascending;
            }
            else
            {
                // Determine what the last sort order was and change it.
                if (listView9.Sorting == SortOrder.Ascending)
                    listView9.Sorting = SortOrder.Descending;
                else
                    listView9.Sorting = SortOrder.Ascending;
            }

            listView9.ListViewItemSorter = new Main.Sortering(e.Column, listView9.Sorting);
            // Call the sort method to manually sort.
            listView9.Sort();
        }

        /// <summary>
        /// Same toggle and shared sortColumn as listView1_ColumnClick_1, applied to listView8.
        /// </summary>
        private void listView8_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            if (e.Column != sortColumn)
            {
                // Set the sort column to the new column.
                sortColumn = e.Column;
                // Set the sort order to ascending by default.
                listView8.Sorting = SortOrder.Ascending;
            }
            else
            {
                // Determine what the last sort order was and change it.
                if (listView8.Sorting == SortOrder.Ascending)
                    listView8.Sorting = SortOrder.Descending;
                else
                    listView8.Sorting = SortOrder.Ascending;
            }

            listView8.ListViewItemSorter = new Main.Sortering(e.Column, listView8.Sorting);
            // Call the sort method to manually sort.
            listView8.Sort();
        }

        /// <summary>
        /// Same toggle and shared sortColumn as listView1_ColumnClick_1, applied to listView2.
        /// </summary>
        private void listView2_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            if (e.Column != sortColumn)
            {
                // Set the sort column to the new column.
                sortColumn = e.Column;
                // Set the sort order to ascending by default.
                listView2.Sorting = SortOrder.Ascending;
            }
            else
            {
                // Determine what the last sort order was and change it.
                if (listView2.Sorting == SortOrder.Ascending)
                    listView2.Sorting = SortOrder.Descending;
                else
                    listView2.Sorting = SortOrder.Ascending;
            }

            listView2.ListViewItemSorter = new Main.Sortering(e.Column, listView2.Sorting);
            // Call the sort method to manually sort.
            listView2.Sort();
        }

        /// <summary>
        /// Same toggle and shared sortColumn as listView1_ColumnClick_1, applied to listView12.
        /// </summary>
        private void listView12_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            if (e.Column != sortColumn)
            {
                // Set the sort column to the new column.
                sortColumn = e.Column;
                // Set the sort order to ascending by default.
                listView12.Sorting = SortOrder.Ascending;
            }
            else
            {
                // Determine what the last sort order was and change it.
                if (listView12.Sorting == SortOrder.Ascending)
                    listView12.Sorting = SortOrder.Descending;
                else
                    listView12.Sorting = SortOrder.Ascending;
            }

            listView12.ListViewItemSorter = new Main.Sortering(e.Column, listView12.Sorting);
            // Call the sort method to manually sort.
            listView12.Sort();
        }

        /// <summary>
        /// Same toggle and shared sortColumn as listView1_ColumnClick_1, applied to betalingView.
        /// </summary>
        private void betalingView_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            if (e.Column != sortColumn)
            {
                // Set the sort column to the new column.
                sortColumn = e.Column;
                // Set the sort order to ascending by default.
                betalingView.Sorting = SortOrder.Ascending;
            }
            else
            {
                // Determine what the last sort order was and change it.
                if (betalingView.Sorting == SortOrder.Ascending)
                    betalingView.Sorting = SortOrder.Descending;
                else
                    betalingView.Sorting = SortOrder.Ascending;
            }

            betalingView.ListViewItemSorter = new Main.Sortering(e.Column, betalingView.Sorting);
            // Call the sort method to manually sort.
            betalingView.Sort();
        }

        /// <summary>
        /// Same toggle and shared sortColumn as listView1_ColumnClick_1, applied to VogneView.
        /// </summary>
        private void VogneView_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            if (e.Column != sortColumn)
            {
                // Set the sort column to the new column.
                sortColumn = e.Column;
                // Set the sort order to ascending by default.
                VogneView.Sorting = SortOrder.Ascending;
            }
            else
            {
                // Determine what the last sort order was and change it.
                if (VogneView.Sorting == SortOrder.Ascending)
                    VogneView.Sorting = SortOrder.Descending;
                else
                    VogneView.Sorting = SortOrder.Ascending;
            }

            VogneView.ListViewItemSorter = new Main.Sortering(e.Column, VogneView.Sorting);
            // Call the sort method to manually sort.
            VogneView.Sort();
        }

        /// <summary>
        /// Same toggle and shared sortColumn as listView1_ColumnClick_1, applied to kunderView.
        /// </summary>
        private void kunderView_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            if (e.Column != sortColumn)
            {
                // Set the sort column to the new column.
                sortColumn = e.Column;
                // Set the sort order to ascending by default.
                kunderView.Sorting = SortOrder.Ascending;
            }
            else
            {
                // Determine what the last sort order was and change it.
                if (kunderView.Sorting == SortOrder.Ascending)
                    kunderView.Sorting = SortOrder.Descending;
                else
                    kunderView.Sorting = SortOrder.Ascending;
            }

            kunderView.ListViewItemSorter = new Main.Sortering(e.Column, kunderView.Sorting);
            // Call the sort method to manually sort.
            kunderView.Sort();
        }
    }

}
