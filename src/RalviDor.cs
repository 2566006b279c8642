/*
 * Hosts the main window of a scheduled FTP backup tool. It lists backup jobs from the backup_list
 * table in a grid and finds the entry whose next run time is earliest. When that time has arrived
 * it starts a background download; otherwise it arms a one-shot timer. DownloadFiles walks the
 * remote tree, filtering each file and folder by the row's settings, and logs each step through
 * printLog. Grid rows and arl_backup_list are parallel by index, so every add, delete, update and
 * reload touches both. Start-up also checks the host table for version and registration data and
 * can slide the window to a screen edge.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;
using System.Windows.Forms;

public sealed partial class MainForm : Form
{
	/// <summary>
	/// 設計工具所需的變數。
	/// </summary>
	private System.ComponentModel.IContainer components;
	private System.Windows.Forms.Label lbl_reminder;
	private System.Windows.Forms.Label check_update;
	private System.Windows.Forms.WebBrowser webBrowser9;
	private System.Windows.Forms.PictureBox pib_new;
	private System.Windows.Forms.Label llb_download;
	private System.Windows.Forms.Label llb_board;
	private System.Windows.Forms.Label lbl_devicename;
	private System.Windows.Forms.Label lbl_devicemodel;
	private System.Windows.Forms.ToolTip toolTip1;
	private System.Windows.Forms.Timer timer1;
	private System.Windows.Forms.NotifyIcon ntf_icon;
	private System.Windows.Forms.ContextMenuStrip ctm_icon;
	private System.Windows.Forms.ToolStripMenuItem show_form;
	private System.Windows.Forms.ToolStripMenuItem hide_form;
	private System.Windows.Forms.ToolStripMenuItem exit;
	private System.Windows.Forms.Label lbl_home;
	private System.Windows.Forms.WebBrowser webBrowser3;
	private System.Windows.Forms.WebBrowser wbt_URL;
	private System.Windows.Forms.WebBrowser webBrowser2;
	private System.Windows.Forms.DataGridView dgw_backup_list;
	private System.Windows.Forms.GroupBox groupBox1;
	private System.Windows.Forms.TextBox txt_log;
	private System.Windows.Forms.MenuStrip menuStrip1;
	private System.Windows.Forms.ToolStripMenuItem add;
	private System.Windows.Forms.ToolStripMenuItem edit;
	private System.Windows.Forms.ToolStripMenuItem del;
	private System.Windows.Forms.ToolStripMenuItem copy;
	private System.Windows.Forms.ToolStripMenuItem runonebackup;
	private System.Windows.Forms.ToolStripMenuItem stopbackup;
	private System.Windows.Forms.ToolStripMenuItem startupsetting;
	private System.Windows.Forms.ToolStripMenuItem about;
	private System.Windows.Forms.ToolStripMenuItem others;
	private System.Windows.Forms.ToolStripMenuItem exitform;
	private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
	private System.Windows.Forms.ToolStripMenuItem add_one;
	private System.Windows.Forms.ToolStripMenuItem edit_one;
	private System.Windows.Forms.ToolStripMenuItem del_one;
	private System.Windows.Forms.ToolStripMenuItem copy_one;
	private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
	private System.Windows.Forms.ToolStripMenuItem runonebackup_one;
	private System.Windows.Forms.ToolStripMenuItem stop_one;
	private System.Windows.Forms.DataGridViewTextBoxColumn col_id;
	private System.Windows.Forms.DataGridViewTextBoxColumn col_path;
	private System.Windows.Forms.DataGridViewTextBoxColumn col_removal;
	private System.Windows.Forms.DataGridViewTextBoxColumn col_schedule;
	private System.Windows.Forms.DataGridViewTextBoxColumn col_status;
	private System.Windows.Forms.DataGridViewTextBoxColumn col_last_backup_time;
	private System.Windows.Forms.DataGridViewTextBoxColumn col_next_backup_time;
	private System.Windows.Forms.DataGridViewTextBoxColumn col_next_backup_time_int;
	private System.Windows.Forms.ProgressBar pgbBar;
	private System.Windows.Forms.Label lbl_scheduler_enable;
	private System.Windows.Forms.Label lbl_status;
	private System.Windows.Forms.Panel pnl_scheduler;
	private System.Windows.Forms.PictureBox img_info;
	private System.Windows.Forms.PictureBox picturebox6;
	private System.Windows.Forms.PictureBox picturebox5;
	private System.Windows.Forms.PictureBox picturebox4;
	private System.Windows.Forms.PictureBox picturebox3;
	private System.Windows.Forms.PictureBox picturebox2;
	private System.Windows.Forms.Label lbl_share;
	private System.Windows.Forms.PictureBox picturebox1;
	private System.Windows.Forms.Label lbl_fb;
	/// <summary>
	/// The first command-line argument, if any; MainForm_Load only tests whether it is null, to
	/// decide on an autostart to the tray.
	/// </summary>
	private string str_start_arg;
	/// <summary>
	/// Counts files seen by DownloadFiles, including skipped ones, and is printed after "#" in each
	/// per-file log line.
	/// </summary>
	private int int_file_count;
	private int int_total_file;
	/// <summary>
	/// Guard flag for getNextschedule. While it is true, further scheduling requests only re-arm
	/// the timer for an hour instead of starting a second backup.
	/// </summary>
	private bool bol_running;
	/// <summary>
	/// Set by the stop command. DownloadFiles checks it before each file and each subfolder and
	/// returns early when it is set.
	/// </summary>
	private bool bol_stop;
	/// <summary>
	/// True only inside show_form_Click while Show() runs, so MainForm_Resize does not re-hide a
	/// window that is being restored.
	/// </summary>
	private bool bol_restoring;
	/// <summary>
	/// Today's date as yyyy-MM-dd. checkLicense can move it forward to a later server-supplied
	/// date, and checkVersion compares stored dates against it.
	/// </summary>
	private string str_last_date = TextUtils.FormatDateNow("yyyy-MM-dd");
	/// <summary>
	/// Holds the next_time string for each grid row at the same index; getNextschedule scans it to
	/// find the earliest due entry.
	/// </summary>
	ArrayList arl_backup_list = new ArrayList();
	/// <summary>
	/// Row indices, stored as strings, that getNextschedule skips when it looks for the next entry.
	/// </summary>
	ArrayList arl_bol_next_backup = new ArrayList();
	/// <summary>
	/// One-shot timer (AutoReset is off) that wakes getNextschedule when the earliest entry is due,
	/// or hourly while a backup is still running.
	/// </summary>
	System.Timers.Timer scheduleTimer = new System.Timers.Timer();
	/// <summary>
	/// Repeating 200 ms timer that drives edgeTimer_Elapsed, which tucks the window against a
	/// screen edge once the mouse has left it.
	/// </summary>
	System.Timers.Timer edgeTimer = new System.Timers.Timer();
	[SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
	public MainForm()
	{
		// checkNew runs before any control exists, so it may touch only the database and the file
		// system, not the form.
		checkNew();
		InitializeComponent();
	}
	[SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
	public MainForm(string[] args)
	{
		checkNew();
		// Only the first argument is kept; any others are ignored.
		if (args.Length > 0)
			str_start_arg = args[0];
		InitializeComponent();
	}
	/// <summary>
	/// 清除任何使用中的資源。
	/// </summary>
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
	#region Windows 表單設計工具產生的程式碼
	/// <summary>
	/// Menu item Name values built here double as the command keys matched in runCommand. The grid
	/// column order here must match the order in which createRow adds its cells.
	/// </summary>
	private void InitializeComponent()
	{
		this.components = new System.ComponentModel.Container();
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
		System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
		System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
		System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
		System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
		System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
		System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
		this.lbl_reminder = new System.Windows.Forms.Label();
		this.check_update = new System.Windows.Forms.Label();
		this.webBrowser9 = new System.Windows.Forms.WebBrowser();
		this.pib_new = new System.Windows.Forms.PictureBox();
		this.llb_download = new System.Windows.Forms.Label();
		this.llb_board = new System.Windows.Forms.Label();
		this.lbl_devicename = new System.Windows.Forms.Label();
		this.lbl_devicemodel = new System.Windows.Forms.Label();
		this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
		this.timer1 = new System.Windows.Forms.Timer(this.components);
		this.ntf_icon = new System.Windows.Forms.NotifyIcon(this.components);
		this.ctm_icon = new System.Windows.Forms.ContextMenuStrip(this.components);
		this.show_form = new System.Windows.Forms.ToolStripMenuItem();
		this.hide_form = new System.Windows.Forms.ToolStripMenuItem();
		this.exit = new System.Windows.Forms.ToolStripMenuItem();
		this.lbl_home = new System.Windows.Forms.Label();
		this.wbt_URL = new System.Windows.Forms.WebBrowser();
		this.webBrowser2 = new System.Windows.Forms.WebBrowser();
		this.webBrowser3 = new System.Windows.Forms.WebBrowser();
		this.dgw_backup_list = new System.Windows.Forms.DataGridView();
		this.col_id = new System.Windows.Forms.DataGridViewTextBoxColumn();
		this.col_path = new System.Windows.Forms.DataGridViewTextBoxColumn();
		this.col_removal = new System.Windows.Forms.DataGridViewTextBoxColumn();
		this.col_schedule = new System.Windows.Forms.DataGridViewTextBoxColumn();
		this.col_status = new System.Windows.Forms.DataGridViewTextBoxColumn();
		this.col_last_backup_time = new System.Windows.Forms.DataGridViewTextBoxColumn();
		this.col_next_backup_time = new System.Windows.Forms.DataGridViewTextBoxColumn();
		this.col_next_backup_time_int = new System.Windows.Forms.DataGridViewTextBoxColumn();
		this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
		this.runonebackup_one = new System.Windows.Forms.ToolStripMenuItem();
		this.stop_one = new System.Windows.Forms.ToolStripMenuItem();
		this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
		this.add_one = new System.Windows.Forms.ToolStripMenuItem();
		this.edit_one = new System.Windows.Forms.ToolStripMenuItem();
		this.del_one = new System.Windows.Forms.ToolStripMenuItem();
		this.copy_one = new System.Windows.Forms.ToolStripMenuItem();
		this.groupBox1 = new System.Windows.Forms.GroupBox();
		this.lbl_status = new System.Windows.Forms.Label();
		this.lbl_scheduler_enable = new System.Windows.Forms.Label();
		this.pgbBar = new System.Windows.Forms.ProgressBar();
		this.txt_log = new System.Windows.Forms.TextBox();
		this.menuStrip1 = new System.Windows.Forms.MenuStrip();
		this.add = new System.Windows.Forms.ToolStripMenuItem();
		this.edit = new System.Windows.Forms.ToolStripMenuItem();
		this.del = new System.Windows.Forms.ToolStripMenuItem();
		this.copy = new System.Windows.Forms.ToolStripMenuItem();
		this.runonebackup = new System.Windows.Forms.ToolStripMenuItem();
		this.stopbackup = new System.Windows.Forms.ToolStripMenuItem();
		this.startupsetting = new System.Windows.Forms.ToolStripMenuItem();
		this.about = new System.Windows.Forms.ToolStripMenuItem();
		this.others = new System.Windows.Forms.ToolStripMenuItem();
		this.exitform = new System.Windows.Forms.ToolStripMenuItem();
		this.pnl_scheduler = new System.Windows.Forms.Panel();
		this.img_info = new System.Windows.Forms.PictureBox();
		this.picturebox6 = new System.Windows.Forms.PictureBox();
		this.picturebox5 = new System.Windows.Forms.PictureBox();
		this.picturebox4 = new System.Windows.Forms.PictureBox();
		this.picturebox3 = new System.Windows.Forms.PictureBox();
		this.picturebox2 = new System.Windows.Forms.PictureBox();
		this.lbl_share = new System.Windows.Forms.Label();
		this.picturebox1 = new System.Windows.Forms.PictureBox();
		this.lbl_fb = new System.Windows.Forms.Label();
		((System.ComponentModel.ISupportInitialize)(this.pib_new)).BeginInit();
		this.ctm_icon.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.dgw_backup_list)).BeginInit();
		this.contextMenuStrip1.SuspendLayout();
		this.groupBox1.SuspendLayout();
		this.menuStrip1.SuspendLayout();
		this.pnl_scheduler.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.img_info)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.picturebox6)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.picturebox5)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.picturebox4)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.picturebox3)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.picturebox2)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.picturebox1)).BeginInit();
		this.SuspendLayout();
		// 
		// lbl_reminder
		// 
		this.lbl_reminder.AutoSize = true;
		this.lbl_reminder.Cursor = System.Windows.Forms.Cursors.Hand;
		this.lbl_reminder.ForeColor = System.Drawing.Color.Red;
		this.lbl_reminder.Location = new System.Drawing.Point(60, 494);
		this.lbl_reminder.Name = "lbl_reminder";
		this.lbl_reminder.Size = new System.Drawing.Size(197, 12);
		this.lbl_reminder.TabIndex = 117;
		this.lbl_reminder.Text = "*有新版本程式以提供下載...";
		this.lbl_reminder.Visible = false;
		this.lbl_reminder.Click += new System.EventHandler(this.lbl_reminder_Click);
		// 
		// check_update
		// 
		this.check_update.AutoSize = true;
		this.check_update.Font = new System.Drawing.Font("PMingLiU", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
		this.check_update.Location = new System.Drawing.Point(5, 494);
		this.check_update.Name = "check_update";
		this.check_update.Size = new System.Drawing.Size(57, 12);
		this.check_update.TabIndex = 116;
		this.check_update.Text = "檢查更新";
		this.check_update.Visible = false;
		// 
		// webBrowser9
		// 
		this.webBrowser9.Location = new System.Drawing.Point(484, 492);
		this.webBrowser9.MinimumSize = new System.Drawing.Size(20, 20);
		this.webBrowser9.Name = "webBrowser9";
		this.webBrowser9.Size = new System.Drawing.Size(20, 20);
		this.webBrowser9.TabIndex = 123;
		this.webBrowser9.Url = new System.Uri("", System.UriKind.Relative);
		this.webBrowser9.Visible = false;
		// 
		// pib_new
		// 
		this.pib_new.Cursor = System.Windows.Forms.Cursors.Hand;
		this.pib_new.Image = ImageResources.NewVersion();
		this.pib_new.Location = new System.Drawing.Point(741, 468);
		this.pib_new.Name = "pib_new";
		this.pib_new.Size = new System.Drawing.Size(71, 28);
		this.pib_new.TabIndex = 120;
		this.pib_new.TabStop = false;
		this.pib_new.Visible = false;
		this.pib_new.Click += new System.EventHandler(this.pib_new_Click);
		// 
		// llb_download
		// 
		this.llb_download.AutoSize = true;
		this.llb_download.Cursor = System.Windows.Forms.Cursors.Hand;
		this.llb_download.Font = new System.Drawing.Font("PMingLiU", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
		this.llb_download.Location = new System.Drawing.Point(337, 494);
		this.llb_download.Name = "llb_download";
		this.llb_download.Size = new System.Drawing.Size(57, 12);
		this.llb_download.TabIndex = 122;
		this.llb_download.Text = "最新下載";
		this.llb_download.Click += new System.EventHandler(this.llb_download_Click);
		// 
		// llb_board
		// 
		this.llb_board.AutoSize = true;
		this.llb_board.Cursor = System.Windows.Forms.Cursors.Hand;
		this.llb_board.Font = new System.Drawing.Font("PMingLiU", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
		this.llb_board.Location = new System.Drawing.Point(427, 494);
		this.llb_board.Name = "llb_board";
		this.llb_board.Size = new System.Drawing.Size(57, 12);
		this.llb_board.TabIndex = 121;
		this.llb_board.Text = "公告欄";
		this.llb_board.Click += new System.EventHandler(this.llb_board_Click);
		// 
		// lbl_devicename
		// 
		this.lbl_devicename.AutoSize = true;
		this.lbl_devicename.Cursor = System.Windows.Forms.Cursors.Hand;
		this.lbl_devicename.ForeColor = System.Drawing.Color.DarkRed;
		this.lbl_devicename.Location = new System.Drawing.Point(740, 496);
		this.lbl_devicename.Name = "lbl_devicename";
		this.lbl_devicename.Size = new System.Drawing.Size(89, 12);
		this.lbl_devicename.TabIndex = 119;
		this.lbl_devicename.Text = "RalviDor";
		this.lbl_devicename.Click += new System.EventHandler(this.lbl_devicename_Click);
		// 
		// lbl_devicemodel
		// 
		this.lbl_devicemodel.AutoSize = true;
		this.lbl_devicemodel.Location = new System.Drawing.Point(675, 496);
		this.lbl_devicemodel.Name = "lbl_devicemodel";
		this.lbl_devicemodel.Size = new System.Drawing.Size(65, 12);
		this.lbl_devicemodel.TabIndex = 118;
		this.lbl_devicemodel.Text = "device_info";
		// 
		// ntf_icon
		// 
		this.ntf_icon.ContextMenuStrip = this.ctm_icon;
		this.ntf_icon.Icon = ((System.Drawing.Icon)(resources.GetObject("ntf_icon.Icon")));
		this.ntf_icon.Visible = true;
		this.ntf_icon.DoubleClick += new System.EventHandler(this.ntf_icon_DoubleClick);
		this.ntf_icon.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ntf_icon_MouseClick);
		// 
		// ctm_icon
		// 
		this.ctm_icon.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
		this.show_form,
		this.hide_form,
		this.exit});
		this.ctm_icon.Name = "ctm_icon";
		this.ctm_icon.Size = new System.Drawing.Size(101, 70);
		// 
		// show_form
		// 
		this.show_form.Name = "show_form";
		this.show_form.Size = new System.Drawing.Size(100, 22);
		this.show_form.Text = "顯示介面";
		this.show_form.Click += new System.EventHandler(this.show_form_Click);
		// 
		// hide_form
		// 
		this.hide_form.Name = "hide_form";
		this.hide_form.Size = new System.Drawing.Size(100, 22);
		this.hide_form.Text = "隱藏介面";
		this.hide_form.Click += new System.EventHandler(this.hide_form_Click);
		// 
		// exit
		// 
		this.exit.Name = "exit";
		this.exit.Size = new System.Drawing.Size(100, 22);
		this.exit.Text = "結束程式";
		this.exit.Click += new System.EventHandler(this.exit_Click);
		// 
		// lbl_home
		// 
		this.lbl_home.Location = new System.Drawing.Point(0, 0);
		this.lbl_home.Name = "lbl_home";
		this.lbl_home.Size = new System.Drawing.Size(100, 23);
		this.lbl_home.TabIndex = 128;
		// 
		// wbt_URL
		// 
		this.wbt_URL.Location = new System.Drawing.Point(0, 0);
		this.wbt_URL.Name = "wbt_URL";
		this.wbt_URL.Size = new System.Drawing.Size(250, 250);
		this.wbt_URL.TabIndex = 0;
		// 
		// webBrowser2
		// 
		this.webBrowser2.Location = new System.Drawing.Point(0, 0);
		this.webBrowser2.Name = "webBrowser2";
		this.webBrowser2.Size = new System.Drawing.Size(250, 250);
		this.webBrowser2.TabIndex = 0;
		// 
		// webBrowser3
		// 
		this.webBrowser3.AllowWebBrowserDrop = false;
		this.webBrowser3.IsWebBrowserContextMenuEnabled = false;
		this.webBrowser3.Location = new System.Drawing.Point(6, 28);
		this.webBrowser3.MinimumSize = new System.Drawing.Size(20, 20);
		this.webBrowser3.Name = "webBrowser3";
		this.webBrowser3.ScrollBarsEnabled = false;
		this.webBrowser3.Size = new System.Drawing.Size(823, 90);
		this.webBrowser3.TabIndex = 127;
		this.webBrowser3.Url = new System.Uri("file:///", System.UriKind.Absolute);
		this.webBrowser3.WebBrowserShortcutsEnabled = false;
		this.webBrowser3.DocumentCompleted += new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(this.webBrowser3_DocumentCompleted);
		// 
		// dgw_backup_list
		// 
		this.dgw_backup_list.AllowUserToAddRows = false;
		this.dgw_backup_list.AllowUserToDeleteRows = false;
		this.dgw_backup_list.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
		dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
		dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
		dataGridViewCellStyle1.Font = new System.Drawing.Font("PMingLiU", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
		dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
		dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
		dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
		dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
		this.dgw_backup_list.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
		this.dgw_backup_list.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
		this.dgw_backup_list.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
		this.col_id,
		this.col_path,
		this.col_removal,
		this.col_schedule,
		this.col_status,
		this.col_last_backup_time,
		this.col_next_backup_time,
		this.col_next_backup_time_int});
		this.dgw_backup_list.ContextMenuStrip = this.contextMenuStrip1;
		dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
		dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
		dataGridViewCellStyle2.Font = new System.Drawing.Font("PMingLiU", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
		dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
		dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
		dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
		dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
		this.dgw_backup_list.DefaultCellStyle = dataGridViewCellStyle2;
		this.dgw_backup_list.Location = new System.Drawing.Point(6, 124);
		this.dgw_backup_list.Name = "dgw_backup_list";
		this.dgw_backup_list.ReadOnly = true;
		this.dgw_backup_list.RowHeadersWidth = 15;
		this.dgw_backup_list.RowTemplate.Height = 23;
		this.dgw_backup_list.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
		this.dgw_backup_list.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
		this.dgw_backup_list.Size = new System.Drawing.Size(823, 223);
		this.dgw_backup_list.TabIndex = 129;
		this.dgw_backup_list.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgw_backup_list_CellDoubleClick);
		this.dgw_backup_list.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgw_backup_list_CellMouseDown);
		// 
		// col_id
		// 
		this.col_id.HeaderText = "col_id";
		this.col_id.Name = "col_id";
		this.col_id.ReadOnly = true;
		this.col_id.Visible = false;
		// 
		// col_path
		// 
		this.col_path.HeaderText = "名稱";
		this.col_path.Name = "col_path";
		this.col_path.ReadOnly = true;
		this.col_path.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
		this.col_path.Width = 139;
		// 
		// col_removal
		// 
		this.col_removal.HeaderText = "備份來源";
		this.col_removal.Name = "col_removal";
		this.col_removal.ReadOnly = true;
		this.col_removal.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
		// 
		// col_schedule
		// 
		this.col_schedule.HeaderText = "備份目錄";
		this.col_schedule.Name = "col_schedule";
		this.col_schedule.ReadOnly = true;
		this.col_schedule.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
		this.col_schedule.Width = 150;
		// 
		// col_status
		// 
		dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
		this.col_status.DefaultCellStyle = dataGridViewCellStyle3;
		this.col_status.HeaderText = "狀態";
		this.col_status.Name = "col_status";
		this.col_status.ReadOnly = true;
		this.col_status.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
		this.col_status.Width = 90;
		// 
		// col_last_backup_time
		// 
		dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
		this.col_last_backup_time.DefaultCellStyle = dataGridViewCellStyle4;
		this.col_last_backup_time.HeaderText = "上次備份";
		this.col_last_backup_time.Name = "col_last_backup_time";
		this.col_last_backup_time.ReadOnly = true;
		this.col_last_backup_time.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
		this.col_last_backup_time.Width = 90;
		// 
		// col_next_backup_time
		// 
		dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
		this.col_next_backup_time.DefaultCellStyle = dataGridViewCellStyle5;
		this.col_next_backup_time.HeaderText = "下次備份";
		this.col_next_backup_time.Name = "col_next_backup_time";
		this.col_next_backup_time.ReadOnly = true;
		this.col_next_backup_time.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
		this.col_next_backup_time.Width = 90;
		// 
		// col_next_backup_time_int
		// 
		dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
		dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
		this.col_next_backup_time_int.DefaultCellStyle = dataGridViewCellStyle6;
		this.col_next_backup_time_int.HeaderText = "下次備份時間";
		this.col_next_backup_time_int.Name = "col_next_backup_time_int";
		this.col_next_backup_time_int.ReadOnly = true;
		this.col_next_backup_time_int.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
		this.col_next_backup_time_int.Width = 130;
		// 
		// contextMenuStrip1
		// 
		this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
		this.runonebackup_one,
		this.stop_one,
		this.toolStripMenuItem1,
		this.add_one,
		this.edit_one,
		this.del_one,
		this.copy_one});
		this.contextMenuStrip1.Name = "contextMenuStrip1";
		this.contextMenuStrip1.Size = new System.Drawing.Size(125, 142);
		this.contextMenuStrip1.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.contextMenuStrip1_ItemClicked);
		// 
		// runonebackup_one
		// 
		this.runonebackup_one.Image = ImageResources.Run();
		this.runonebackup_one.Name = "runonebackup_one";
		this.runonebackup_one.Size = new System.Drawing.Size(124, 22);
		this.runonebackup_one.Text = "執行一次備份(&F5)";
		// 
		// stop_one
		// 
		this.stop_one.Image = ImageResources.Stop();
		this.stop_one.Name = "stop_one";
		this.stop_one.Size = new System.Drawing.Size(124, 22);
		this.stop_one.Text = "停止";
		// 
		// toolStripMenuItem1
		// 
		this.toolStripMenuItem1.Name = "toolStripMenuItem1";
		this.toolStripMenuItem1.Size = new System.Drawing.Size(121, 6);
		// 
		// add_one
		// 
		this.add_one.Image = ImageResources.Add();
		this.add_one.Name = "add_one";
		this.add_one.Size = new System.Drawing.Size(124, 22);
		this.add_one.Text = "新增";
		this.add_one.Visible = false;
		// 
		// edit_one
		// 
		this.edit_one.Image = ImageResources.Edit();
		this.edit_one.Name = "edit_one";
		this.edit_one.Size = new System.Drawing.Size(124, 22);
		this.edit_one.Text = "編輯(&F2)";
		// 
		// del_one
		// 
		this.del_one.Image = ImageResources.Delete();
		this.del_one.Name = "del_one";
		this.del_one.Size = new System.Drawing.Size(124, 22);
		this.del_one.Text = "刪除(&Del)";
		// 
		// copy_one
		// 
		this.copy_one.Image = ImageResources.Copy();
		this.copy_one.Name = "copy_one";
		this.copy_one.Size = new System.Drawing.Size(124, 22);
		this.copy_one.Text = "複製";
		// 
		// groupBox1
		// 
		this.groupBox1.Controls.Add(this.lbl_fb);
		this.groupBox1.Controls.Add(this.lbl_status);
		this.groupBox1.Controls.Add(this.lbl_scheduler_enable);
		this.groupBox1.Controls.Add(this.pgbBar);
		this.groupBox1.Controls.Add(this.txt_log);
		this.groupBox1.Location = new System.Drawing.Point(6, 353);
		this.groupBox1.Name = "groupBox1";
		this.groupBox1.Size = new System.Drawing.Size(823, 133);
		this.groupBox1.TabIndex = 130;
		this.groupBox1.TabStop = false;
		this.groupBox1.Text = "訊息區";
		// 
		// lbl_status
		// 
		this.lbl_status.AutoSize = true;
		this.lbl_status.Location = new System.Drawing.Point(662, 1);
		this.lbl_status.Name = "lbl_status";
		this.lbl_status.Size = new System.Drawing.Size(83, 12);
		this.lbl_status.TabIndex = 3;
		this.lbl_status.Text = "正在等待執行...";
		this.lbl_status.Visible = false;
		// 
		// lbl_scheduler_enable
		// 
		this.lbl_scheduler_enable.AutoSize = true;
		this.lbl_scheduler_enable.Location = new System.Drawing.Point(165, 0);
		this.lbl_scheduler_enable.Name = "lbl_scheduler_enable";
		this.lbl_scheduler_enable.Size = new System.Drawing.Size(137, 12);
		this.lbl_scheduler_enable.TabIndex = 2;
		this.lbl_scheduler_enable.Text = "此清單啟動了定時備份功能";
		// 
		// pgbBar
		// 
		this.pgbBar.Location = new System.Drawing.Point(573, 0);
		this.pgbBar.Name = "pgbBar";
		this.pgbBar.Size = new System.Drawing.Size(83, 15);
		this.pgbBar.TabIndex = 1;
		this.pgbBar.Visible = false;
		// 
		// txt_log
		// 
		this.txt_log.Location = new System.Drawing.Point(6, 20);
		this.txt_log.Multiline = true;
		this.txt_log.Name = "txt_log";
		this.txt_log.ReadOnly = true;
		this.txt_log.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
		this.txt_log.Size = new System.Drawing.Size(811, 107);
		this.txt_log.TabIndex = 0;
		// 
		// menuStrip1
		// 
		this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
		this.add,
		this.edit,
		this.del,
		this.copy,
		this.runonebackup,
		this.stopbackup,
		this.startupsetting,
		this.about,
		this.others,
		this.exitform});
		this.menuStrip1.Location = new System.Drawing.Point(0, 0);
		this.menuStrip1.Name = "menuStrip1";
		this.menuStrip1.Size = new System.Drawing.Size(834, 25);
		this.menuStrip1.TabIndex = 131;
		this.menuStrip1.Text = "menuStrip1";
		// 
		// add
		// 
		this.add.Image = ImageResources.Add();
		this.add.Name = "add";
		this.add.Size = new System.Drawing.Size(84, 21);
		this.add.Text = "新增";
		this.add.Click += new System.EventHandler(this.toolstriptitem_Click);
		// 
		// edit
		// 
		this.edit.Image = ImageResources.Edit();
		this.edit.Name = "edit";
		this.edit.Size = new System.Drawing.Size(84, 21);
		this.edit.Text = "編輯(&F2)";
		this.edit.Click += new System.EventHandler(this.toolstriptitem_Click);
		// 
		// del
		// 
		this.del.Image = ImageResources.Delete();
		this.del.Name = "del";
		this.del.Size = new System.Drawing.Size(84, 21);
		this.del.Text = "刪除(&Del)";
		this.del.Click += new System.EventHandler(this.toolstriptitem_Click);
		// 
		// copy
		// 
		this.copy.Image = ImageResources.Copy();
		this.copy.Name = "copy";
		this.copy.Size = new System.Drawing.Size(84, 21);
		this.copy.Text = "複製";
		this.copy.Click += new System.EventHandler(this.toolstriptitem_Click);
		// 
		// runonebackup
		// 
		this.runonebackup.Image = ImageResources.Run();
		this.runonebackup.Name = "runonebackup";
		this.runonebackup.ShowShortcutKeys = false;
		this.runonebackup.Size = new System.Drawing.Size(84, 21);
		this.runonebackup.Text = "執行一次備份(&F5)";
		this.runonebackup.Click += new System.EventHandler(this.toolstriptitem_Click);
		// 
		// stopbackup
		// 
		this.stopbackup.Image = ImageResources.Stop();
		this.stopbackup.Name = "stopbackup";
		this.stopbackup.Size = new System.Drawing.Size(84, 21);
		this.stopbackup.Text = "停止";
		this.stopbackup.Click += new System.EventHandler(this.toolstriptitem_Click);
		// 
		// startupsetting
		// 
		this.startupsetting.Image = ImageResources.Config();
		this.startupsetting.Name = "startupsetting";
		this.startupsetting.Size = new System.Drawing.Size(84, 21);
		this.startupsetting.Text = "設定";
		this.startupsetting.Click += new System.EventHandler(this.toolstriptitem_Click);
		// 
		// about
		// 
		this.about.Image = ImageResources.About();
		this.about.Name = "about";
		this.about.Size = new System.Drawing.Size(60, 21);
		this.about.Text = "關於";
		this.about.Click += new System.EventHandler(this.toolstriptitem_Click);
		// 
		// others
		// 
		this.others.Image = ImageResources.Others();
		this.others.Name = "others";
		this.others.Size = new System.Drawing.Size(60, 21);
		this.others.Text = "其他";
		this.others.Visible = false;
		this.others.Click += new System.EventHandler(this.toolstriptitem_Click);
		// 
		// exitform
		// 
		this.exitform.Image = ImageResources.Exit();
		this.exitform.Name = "exitform";
		this.exitform.Size = new System.Drawing.Size(60, 21);
		this.exitform.Text = "結束程式";
		this.exitform.Click += new System.EventHandler(this.toolstriptitem_Click);
		// 
		// pnl_scheduler
		// 
		this.pnl_scheduler.Controls.Add(this.img_info);
		this.pnl_scheduler.Controls.Add(this.picturebox6);
		this.pnl_scheduler.Controls.Add(this.picturebox5);
		this.pnl_scheduler.Controls.Add(this.picturebox4);
		this.pnl_scheduler.Controls.Add(this.picturebox3);
		this.pnl_scheduler.Controls.Add(this.picturebox2);
		this.pnl_scheduler.Controls.Add(this.lbl_share);
		this.pnl_scheduler.Location = new System.Drawing.Point(6, 488);
		this.pnl_scheduler.Name = "pnl_scheduler";
		this.pnl_scheduler.Size = new System.Drawing.Size(207, 23);
		this.pnl_scheduler.TabIndex = 132;
		// 
		// img_info
		// 
		this.img_info.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
		this.img_info.Cursor = System.Windows.Forms.Cursors.Hand;
		this.img_info.Image = ImageResources.Info();
		this.img_info.Location = new System.Drawing.Point(58, 2);
		this.img_info.Name = "img_info";
		this.img_info.Size = new System.Drawing.Size(19, 19);
		this.img_info.TabIndex = 7;
		this.img_info.TabStop = false;
		this.img_info.MouseLeave += new System.EventHandler(this.pictureBox_MouseLeave);
		this.img_info.MouseMove += new System.Windows.Forms.MouseEventHandler(this.img_info_MouseMove);
		// 
		// picturebox6
		// 
		this.picturebox6.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
		this.picturebox6.Cursor = System.Windows.Forms.Cursors.Hand;
		this.picturebox6.Image = ImageResources.Share4();
		this.picturebox6.Location = new System.Drawing.Point(183, 2);
		this.picturebox6.Name = "picturebox6";
		this.picturebox6.Size = new System.Drawing.Size(19, 19);
		this.picturebox6.TabIndex = 5;
		this.picturebox6.TabStop = false;
		this.picturebox6.Click += new System.EventHandler(this.picturebox_Click);
		// 
		// picturebox5
		// 
		this.picturebox5.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
		this.picturebox5.Cursor = System.Windows.Forms.Cursors.Hand;
		this.picturebox5.Image = ImageResources.ShareMail();
		this.picturebox5.Location = new System.Drawing.Point(158, 2);
		this.picturebox5.Name = "picturebox5";
		this.picturebox5.Size = new System.Drawing.Size(19, 19);
		this.picturebox5.TabIndex = 6;
		this.picturebox5.TabStop = false;
		this.picturebox5.Click += new System.EventHandler(this.picturebox_Click);
		// 
		// picturebox4
		// 
		this.picturebox4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
		this.picturebox4.Cursor = System.Windows.Forms.Cursors.Hand;
		this.picturebox4.Image = ImageResources.Share3();
		this.picturebox4.Location = new System.Drawing.Point(133, 2);
		this.picturebox4.Name = "picturebox4";
		this.picturebox4.Size = new System.Drawing.Size(19, 19);
		this.picturebox4.TabIndex = 3;
		this.picturebox4.TabStop = false;
		this.picturebox4.Click += new System.EventHandler(this.picturebox_Click);
		// 
		// picturebox3
		// 
		this.picturebox3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
		this.picturebox3.Cursor = System.Windows.Forms.Cursors.Hand;
		this.picturebox3.Image = ImageResources.Share2();
		this.picturebox3.Location = new System.Drawing.Point(108, 2);
		this.picturebox3.Name = "picturebox3";
		this.picturebox3.Size = new System.Drawing.Size(19, 19);
		this.picturebox3.TabIndex = 2;
		this.picturebox3.TabStop = false;
		this.picturebox3.Click += new System.EventHandler(this.picturebox_Click);
		// 
		// picturebox2
		// 
		this.picturebox2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
		this.picturebox2.Cursor = System.Windows.Forms.Cursors.Hand;
		this.picturebox2.Image = ImageResources.Share1();
		this.picturebox2.Location = new System.Drawing.Point(83, 2);
		this.picturebox2.Name = "picturebox2";
		this.picturebox2.Size = new System.Drawing.Size(19, 19);
		this.picturebox2.TabIndex = 1;
		this.picturebox2.TabStop = false;
		this.picturebox2.Click += new System.EventHandler(this.picturebox_Click);
		// 
		// lbl_share
		// 
		this.lbl_share.AutoSize = true;
		this.lbl_share.Font = new System.Drawing.Font("PMingLiU", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
		this.lbl_share.Location = new System.Drawing.Point(4, 5);
		this.lbl_share.Name = "lbl_share";
		this.lbl_share.Size = new System.Drawing.Size(57, 12);
		this.lbl_share.TabIndex = 0;
		this.lbl_share.Text = "分享:";
		// 
		// picturebox1
		// 
		this.picturebox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
		this.picturebox1.Image = ImageResources.Help();
		this.picturebox1.Location = new System.Drawing.Point(62, 200);
		this.picturebox1.Name = "picturebox1";
		this.picturebox1.Size = new System.Drawing.Size(234, 285);
		this.picturebox1.TabIndex = 4;
		this.picturebox1.TabStop = false;
		this.picturebox1.Visible = false;
		// 
		// lbl_fb
		// 
		this.lbl_fb.AutoSize = true;
		this.lbl_fb.Cursor = System.Windows.Forms.Cursors.Hand;
		this.lbl_fb.ForeColor = System.Drawing.Color.Firebrick;
		this.lbl_fb.Location = new System.Drawing.Point(66, 1);
		this.lbl_fb.Name = "lbl_fb";
		this.lbl_fb.Size = new System.Drawing.Size(65, 12);
		this.lbl_fb.TabIndex = 4;
		this.lbl_fb.Text = "預計(第n輪)";
		this.toolTip1.SetToolTip(this.lbl_fb, "點擊開啟DalnoNex所在資料夾");
		this.lbl_fb.Click += new System.EventHandler(this.lbl_fb_Click);
		// 
		// MainForm
		// 
		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.ClientSize = new System.Drawing.Size(834, 512);
		this.Controls.Add(this.pib_new);
		this.Controls.Add(this.picturebox1);
		this.Controls.Add(this.groupBox1);
		this.Controls.Add(this.pnl_scheduler);
		this.Controls.Add(this.menuStrip1);
		this.Controls.Add(this.dgw_backup_list);
		this.Controls.Add(this.webBrowser3);
		this.Controls.Add(this.lbl_home);
		this.Controls.Add(this.lbl_devicemodel);
		this.Controls.Add(this.webBrowser9);
		this.Controls.Add(this.llb_download);
		this.Controls.Add(this.llb_board);
		this.Controls.Add(this.lbl_devicename);
		this.Controls.Add(this.lbl_reminder);
		this.Controls.Add(this.check_update);
		this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
		this.MainMenuStrip = this.menuStrip1;
		this.MaximizeBox = false;
		this.Name = "RalviDor";
		this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
		this.Text = "ftp整批備份小工具";
		this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
		this.Load += new System.EventHandler(this.MainForm_Load);
		this.MouseEnter += new System.EventHandler(this.MainForm_MouseEnter);
		this.MouseLeave += new System.EventHandler(this.MainForm_MouseLeave);
		this.Resize += new System.EventHandler(this.MainForm_Resize);
		((System.ComponentModel.ISupportInitialize)(this.pib_new)).EndInit();
		this.ctm_icon.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)(this.dgw_backup_list)).EndInit();
		this.contextMenuStrip1.ResumeLayout(false);
		this.groupBox1.ResumeLayout(false);
		this.groupBox1.PerformLayout();
		this.menuStrip1.ResumeLayout(false);
		this.menuStrip1.PerformLayout();
		this.pnl_scheduler.ResumeLayout(false);
		this.pnl_scheduler.PerformLayout();
		((System.ComponentModel.ISupportInitialize)(this.img_info)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.picturebox6)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.picturebox5)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.picturebox4)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.picturebox3)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.picturebox2)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.picturebox1)).EndInit();
		this.ResumeLayout(false);
		this.PerformLayout();
	}
	#endregion
	private void MainForm_Load(object sender, System.EventArgs e)
	{
		Control.CheckForIllegalCrossThreadCalls = false;
		// Autostart needs both a command-line argument and autostart=1 in the host row. In that
		// case the splash is skipped and the window goes straight to the tray.
		bool bol_run = false;
		DatabaseHelper db = new DatabaseHelper();
		DataRow dr_host = db.QueryFirstRow(@"SELECT * FROM host ");
		if (str_start_arg != null && TextUtils.ToIntOrZero(dr_host["autostart"].ToString()) == 1)
		{
			bol_run = true;
		}
		// The splash stays up only while checkVersion and the status URL load run, and is hidden
		// again before the timers are set up.
		SplashForm splash = new SplashForm();
		if (!bol_run)
		{
			this.Hide();
			splash.Show();
		}
		this.Text = SingleInstanceGuard.WindowTitleSignature;
		ntf_icon.Text = SingleInstanceGuard.AppTitle;
		checkVersion();
		// Loads into the hidden webBrowser9 a status URL built from StatusText plus the version
		// text and build number.
		webBrowser9.Url = new System.Uri(SingleInstanceGuard.StatusText + "program/rjr.php?file=chvid&devicename=" + SingleInstanceGuard.VersionText + "&version=" + SingleInstanceGuard.BuildNumber);
		if (!bol_run)
			splash.Hide();
		// Both timers use this form as SynchronizingObject, so their Elapsed handlers run on the
		// UI thread and may touch controls directly.
		scheduleTimer.AutoReset = false;
		scheduleTimer.SynchronizingObject = this;
		edgeTimer.SynchronizingObject = this;
		scheduleTimer.Elapsed += new System.Timers.ElapsedEventHandler(scheduleTimer_Elapsed);
		edgeTimer.AutoReset = true;
		edgeTimer.Elapsed += new System.Timers.ElapsedEventHandler(edgeTimer_Elapsed);
		edgeTimer.Interval = 200;
		LoadEntries();
		if (bol_run)
		{
			// 視窗顯示完成後再縮到系統托盤（Mono 在 Load 中變更 ShowInTaskbar 會卡住）
			// 先重建視窗再最小化，由 MainForm_Resize 隱藏（X11 在視窗管理器最小化前隱藏會留下空白視窗）
			BeginInvoke((MethodInvoker)delegate
			{
				ShowInTaskbar = false;
				WindowState = FormWindowState.Minimized;
			});
			return;
		}
		// On the first interactive start (first_run is 0) the startup settings dialog is shown
		// once, and the flag is then stored as 1.
		if (TextUtils.ToIntOrZero(dr_host["first_run"].ToString()) == 0)
		{
			StartupSettingsForm form_setting = new StartupSettingsForm();
			form_setting.ShowDialog();
			db.ExecuteNonQuery(@"UPDATE host SET first_run=1");
		}
	}
	private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
	{
		// The confirmation appears only when the window is not minimized. Closing from the tray
		// while minimized therefore exits without asking.
		if (WindowState != FormWindowState.Minimized)
		{
			if (MessageBox.Show("確定要關閉「RalviDor」程式?", "問題", MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.No)
			{
				e.Cancel = true;
			}
		}
	}
	protected override void WndProc(ref Message m)
	{
		// WM_QUERYENDSESSION is answered with 1 here without base handling, so a logoff or
		// shutdown is allowed to go ahead.
		const int WM_QUERYENDSESSION = 0x0011;
		if (m.Msg == WM_QUERYENDSESSION)
		{
			m.Result = (System.IntPtr)(1);
			return;
		}
		base.WndProc(ref m);
	}
	private void checkNew()
	{
		// When updatetmp.exe exists and the stored version is below BuildNumber, the stored
		// version is raised to BuildNumber, and any database error is ignored. When it does not
		// exist, bat.bat is copied to that name and the host row gets version=0 and
		// installupdate=1.
		if (File.Exists(System.Environment.CurrentDirectory + @"\updatetmp.exe"))
		{
			DatabaseHelper db = new DatabaseHelper();
			DataRow dr_host = db.QueryFirstRow(@"SELECT * FROM host ");
			int host_version = Convert.ToInt32(dr_host["version"]);
			if (host_version < SingleInstanceGuard.BuildNumber)
			{
				try { db.ExecuteNonQuery(@"UPDATE host SET version=" + SingleInstanceGuard.BuildNumber); }
				catch { }
			}
		}
		else
		{
			File.Copy(System.Environment.CurrentDirectory + @"\bat.bat", System.Environment.CurrentDirectory + @"\updatetmp.exe", true);
			DatabaseHelper db = new DatabaseHelper();
			db.ExecuteNonQuery(@"UPDATE host SET version=0");
			db.ExecuteNonQuery(@"UPDATE host SET installupdate=1");
		}
	}
	/// <summary>
	/// Loads the registration fields of the host row into SingleInstanceGuard statics and then
	/// decides the registered state. It sets SelectedIndex, PendingValue and PendingName, and the
	/// reminder label text. It is run again after the license dialog returns OK.
	/// </summary>
	private void checkLicense()
	{
		DatabaseHelper db = new DatabaseHelper();
		DataRow dr_host = db.QueryFirstRow(@"SELECT * FROM host ");
		SingleInstanceGuard.PendingKey = dr_host["reg_name"].ToString();
		SingleInstanceGuard.PendingPath = dr_host["reg_mail"].ToString();
		SingleInstanceGuard.PendingMessage = dr_host["reg_phone"].ToString();
		SingleInstanceGuard.PendingCaption = dr_host["reg_expire"].ToString();
		SingleInstanceGuard.PendingArgs = dr_host["reg_company"].ToString();
		string serial = dr_host["serial"].ToString();
		int serial_type = TextUtils.ToIntOrZero(dr_host["serial_type"].ToString());
		// The serial is passed through hc, and the result is written back to the host row only
		// when it differs from the stored serial.
		string serial_fixed = TextHelpers.LicenseCrypto.hc(serial);
		if (serial_fixed != serial)
		{
			db.ExecuteNonQuery(@"UPDATE host SET serial=" + db.QuoteString(serial_fixed));
		}
		// A code is derived from the serial type and serial. Only when the hc check over that code
		// and the registration fields passes is the server contacted.
		string code = TextHelpers.LicenseCrypto.hc(serial_type, serial);
		if (TextHelpers.LicenseCrypto.hc(code, SingleInstanceGuard.PendingKey, SingleInstanceGuard.PendingPath, SingleInstanceGuard.PendingMessage, SingleInstanceGuard.PendingCaption, SingleInstanceGuard.PendingArgs))
		{
			string post = "sn=" + code + "&mail=" + SingleInstanceGuard.PendingPath + "&ver=" + SingleInstanceGuard.VersionText + "&build=" + SingleInstanceGuard.BuildNumber + "&date=" + SingleInstanceGuard.PendingTarget;
			string result = TextUtils.UploadString(SingleInstanceGuard.ErrorText, post);
			// A reply containing RETRY causes the same post to be sent once more to the second
			// endpoint, WarningText.
			if (result.IndexOf("RETRY") != -1)
			{
				result = TextUtils.UploadString(SingleInstanceGuard.WarningText, post);
			}
			// The reply is passed through he and then URL-decoded as UTF-8 before the DENY and
			// PASS markers are searched for.
			result = System.Web.HttpUtility.UrlDecode(TextHelpers.LicenseCrypto.he(result), System.Text.Encoding.GetEncoding("utf-8"));
			if (result.IndexOf("DENY") != -1)
			{
				SingleInstanceGuard.SelectedIndex = 1;
				SingleInstanceGuard.PendingValue = "0";
				SingleInstanceGuard.PendingName = "0";
			}
			else if (result.IndexOf("PASS") != -1)
			{
				SingleInstanceGuard.SelectedIndex = 1;
				SingleInstanceGuard.PendingValue = "1";
				// Seven pipes are appended so parts[6] always exists. A bare "PASS" reply splits
				// into eight items, with parts[6] empty.
				string[] parts = TextUtils.SplitText(result + "|||||||", "|");
				if (TextUtils.IsDateTime(parts[6]))
				{
					SingleInstanceGuard.PendingTarget = parts[6];
					// A server date later than today's str_last_date replaces both PendingTarget
					// and str_last_date, so the expiry check that follows uses the server date.
					if (TextUtils.DateDiffFromStrings("d", SingleInstanceGuard.PendingTarget, str_last_date) > 0)
					{
						str_last_date = SingleInstanceGuard.PendingTarget;
					}
				}
				else if (TextUtils.IsDateTime(SingleInstanceGuard.PendingTarget) && TextUtils.DateDiffFromStrings("d", SingleInstanceGuard.PendingTarget, str_last_date) > 0)
				{
					str_last_date = SingleInstanceGuard.PendingTarget;
				}
				// Registration counts as current while reg_expire is not before str_last_date.
				// That case sets PendingName to "1" and turns the reminder label blue.
				if (TextUtils.DateDiffFromStrings("d", SingleInstanceGuard.PendingCaption, str_last_date) >= 0)
				{
					SingleInstanceGuard.PendingName = "1";
					lbl_reminder.Text = SingleInstanceGuard.PendingKey + "【" + SingleInstanceGuard.PendingArgs + "】";
					lbl_reminder.ForeColor = System.Drawing.Color.Blue;
				}
				else
				{
					SingleInstanceGuard.PendingName = "0";
					lbl_reminder.Text = SingleInstanceGuard.PendingKey + "【" + SingleInstanceGuard.PendingArgs + "】";
				}
			}
			else
			{
				SingleInstanceGuard.SelectedIndex = 0;
				SingleInstanceGuard.PendingValue = "0";
				SingleInstanceGuard.PendingName = "0";
			}
		}
		else
		{
			SingleInstanceGuard.PendingValue = "0";
			SingleInstanceGuard.PendingName = "0";
		}
		// Every path that leaves PendingValue at "0" adds the unregistered mark to the title.
		if (SingleInstanceGuard.PendingValue == "0")
		{
			this.Text = this.Text + " [未註冊]";
		}
	}
	private void lbl_reminder_Click(object sender, System.EventArgs e)
	{
		LicenseForm form_license = new LicenseForm(SingleInstanceGuard.PendingName);
		// The license dialog is opened with PendingName. The license is checked again only when
		// the dialog closes with OK.
		if (form_license.ShowDialog() == System.Windows.Forms.DialogResult.OK)
		{
			checkLicense();
		}
	}
	private void llb_board_Click(object sender, System.EventArgs e)
	{
		DesktopShell.Start(SingleInstanceGuard.BoardUrl);
	}
	private void llb_download_Click(object sender, System.EventArgs e)
	{
		DesktopShell.Start(SingleInstanceGuard.DownloadUrl);
	}
	/// <summary>
	/// Fills the product label and decides whether to show the new-version picture. It also sets
	/// PendingTarget, the date later sent with the license post, and falls back to today when that
	/// date is still empty.
	/// </summary>
	private void checkVersion()
	{
		toolTip1.SetToolTip(lbl_devicename, "點擊前往下載最新版本");
		toolTip1.SetToolTip(pib_new, "點擊前往下載最新版本");
		DatabaseHelper db = new DatabaseHelper();
		DataRow dr = db.QueryFirstRow(@"SELECT * FROM host ");
		if (dr != null)
		{
			lbl_devicename.Text = dr["program_name"].ToString();
			string expire = dr["expire_date"].ToString().Replace("'", string.Empty);
			// The online version file is fetched only when the stored check_date differs from
			// today. On the same day, the values cached in the host row are used instead.
			if (TextUtils.DateDiffFromStrings("d", str_last_date, dr["check_date"].ToString()) != 0)
			{
				string info = TextUtils.DownloadString(SingleInstanceGuard.StatusText + "program/version.txt", "UTF-8");
				if (info.IndexOf("[VERSION]") != -1)
				{
					string[] parts = Regex.Split(info, "\r\n", RegexOptions.IgnoreCase);
					if (TextUtils.IsDateTime(parts[3]))
					{
						expire = parts[3];
					}
					else if (TextUtils.IsDateTime(expire))
					{
						// A stored expiry date later than today is pulled back to today. One that
						// is today or earlier is kept.
						if (TextUtils.DateDiffFromStrings("d", str_last_date, expire) >= 1)
						{
							expire = str_last_date;
						}
					}
					else
					{
						expire = str_last_date;
					}
					SingleInstanceGuard.PendingTarget = expire;
					// The host row, including check_date, is rewritten only when the fetched
					// version number is above the stored new_version. The picture appears only if
					// that number also exceeds this build.
					if (TextUtils.ToIntOrZero(parts[2]) > TextUtils.ToIntOrZero(dr["new_version"].ToString()))
					{
						db.ExecuteNonQuery(@"UPDATE host SET program_name=" + db.QuoteString(parts[1]) + ",new_version=" + db.QuoteString(parts[2]) + ",check_date=" + db.QuoteString(str_last_date) + ",expire_date=" + db.QuoteString(expire));
						lbl_devicename.Text = parts[1];
						if (TextUtils.ToIntOrZero(parts[2]) > SingleInstanceGuard.BuildNumber)
						{
							pib_new.Visible = true;
						}
					}
				}
			}
			else
			{
				// Same-day path: the picture is shown whenever the cached new_version is above the
				// recorded version.
				if (TextUtils.ToIntOrZero(dr["new_version"].ToString()) > TextUtils.ToIntOrZero(dr["version"].ToString()))
				{
					pib_new.Visible = true;
				}
				if (TextUtils.IsDateTime(expire) && TextUtils.DateDiffFromStrings("d", expire, str_last_date) > 0)
				{
					SingleInstanceGuard.PendingTarget = expire;
				}
			}
		}
		if (SingleInstanceGuard.PendingTarget == string.Empty)
		{
			SingleInstanceGuard.PendingTarget = str_last_date;
		}
	}
	private void lbl_devicename_Click(object sender, System.EventArgs e)
	{
		DesktopShell.Start("https://software.example/ftpbackup/");
	}
	private void pib_new_Click(object sender, System.EventArgs e)
	{
		DesktopShell.Start("https://software.example/ftpbackup/");
	}
	/// <summary>
	/// Does nothing while the mouse is inside the window's bounds. Otherwise, if the window touches
	/// the right, left or top edge (checked in that order), it slides the window off-screen so a
	/// 10-pixel strip stays visible.
	/// </summary>
	private void edgeTimer_Elapsed(object source, System.Timers.ElapsedEventArgs e)
	{
		int screenwidth;
		System.Drawing.Point point = Control.MousePosition;
		int y = point.Y;
		int x = Control.MousePosition.X;
		screenwidth = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Width;
		int formleft = this.Left;
		int formtop = this.Top;
		if (x >= formleft && x <= this.Width + formleft
				&& y >= formtop && y <= this.Top + this.Height)
		{
			return;
		}
		// A minimized or maximized window is never tucked; the timer is switched off instead.
		if (WindowState != FormWindowState.Normal)
		{
			edgeTimer.Enabled = false;
			return;
		}
		if (formleft + this.Width >= screenwidth)
		{
			this.Top = this.Top;
			// Example: with a 1920-pixel working area the left edge becomes 1910, leaving 10
			// pixels on screen.
			this.Left = screenwidth - 10;
			return;
		}
		if (formleft <= 0)
		{
			this.Top = this.Top;
			// Example: an 834-pixel-wide window gets Left = -824, so its last 10 pixels stay
			// visible.
			this.Left = 10 - this.Width;
			return;
		}
		if (formtop <= 0)
		{
			this.Left = this.Left;
			this.Top = 10 - this.Height;
			return;
		}
		if (this.Left == screenwidth - 10 || this.Left == 10 - this.Width || this.Top == 10 - this.Height)
		{
			edgeTimer.Enabled = false;
		}
	}
	private void MainForm_MouseLeave(object sender, System.EventArgs e)
	{
		edgeTimer.Enabled = true;
	}
	/// <summary>
	/// Undoes a tuck when the mouse reaches the visible strip. The window snaps back flush to
	/// whichever edge it was pushed past, and the edge timer stops.
	/// </summary>
	private void MainForm_MouseEnter(object sender, System.EventArgs e)
	{
		int screenwidth = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Width;
		if (this.Left < 0)
		{
			this.Left = 0;
			this.Top = this.Top;
			edgeTimer.Enabled = false;
		}
		else if (this.Left >= screenwidth - this.Width)
		{
			this.Left = screenwidth - this.Width;
			this.Top = this.Top;
			edgeTimer.Enabled = false;
		}
		else if (this.Top <= 0)
		{
			this.Left = this.Left;
			this.Top = 0;
			edgeTimer.Enabled = false;
		}
	}
	private void MainForm_Resize(object sender, EventArgs e)
	{
		// Minimizing by any route ends here, where the window is hidden to the tray. bol_restoring
		// stops this while show_form_Click is restoring it.
		if (WindowState == FormWindowState.Minimized && !bol_restoring)
		{
			ShowInTaskbar = false;
			this.Hide();
		}
	}
	/// <summary>
	/// 最小化到系統托盤，點擊可以還原
	/// </summary>
	private void ntf_icon_MouseClick(object sender, MouseEventArgs e)
	{
		if (e.Button == MouseButtons.Left)
		{
			// Mono 重建視窗（ShowInTaskbar）後，隱藏的表單會讀到 Normal，故一併看 Visible
			if (WindowState == FormWindowState.Normal && Visible)
			{
				WindowState = FormWindowState.Minimized;
			}
			else
			{
				// Also restores a window that reports Normal but is hidden.
				if (WindowState == FormWindowState.Minimized || !Visible)
				{
					show_form_Click(sender, e);
				}
			}
		}
	}
	private void ntf_icon_DoubleClick(object sender, System.EventArgs e)
	{
	}
	private void show_form_Click(object sender, System.EventArgs e)
	{
		// Mono 在 Show() 時仍以最小化狀態觸發 Resize，還原期間不可再隱藏
		bol_restoring = true;
		Show();
		bol_restoring = false;
		WindowState = FormWindowState.Normal;
		Activate();
	}
	private void hide_form_Click(object sender, System.EventArgs e)
	{
		// 最小化後由 MainForm_Resize 隱藏（X11 上先隱藏再最小化，還原時只剩黑框）
		WindowState = FormWindowState.Minimized;
	}
	private void exit_Click(object sender, System.EventArgs e)
	{
		// The tray icon is hidden before closing. Close still runs MainForm_FormClosing, which
		// asks for confirmation only when the window is not minimized.
		ntf_icon.Visible = false;
		this.Close();
		Dispose();
		Application.Exit();
	}
	private void picturebox_Click(object sender, System.EventArgs e)
	{
		// The title shared with every target holds the app title, the version and the URL-encoded
		// board address. The sender's control name picks the share target; an unmatched name opens
		// the download page.
		string qname = SingleInstanceGuard.AppTitle + " v" + SingleInstanceGuard.VersionText + " " + TextUtils.UrlEncodeWith(SingleInstanceGuard.BoardUrl, "UTF-8");
		string qtext = "FTP 排程備份工具";
		string qlink;
		switch (((System.Windows.Forms.PictureBox)sender).Name)
		{
			case "picturebox2":
				qlink = "https://share1.example/share?u=" + TextUtils.UrlEncodeWith(SingleInstanceGuard.BoardUrl, "UTF-8")
					+ "&t=" + qname + "&d=" + TextUtils.UrlEncodeWith(qtext, "UTF-8");
				break;
			case "picturebox3":
				qlink = "https://share2.example/post?url=" + TextUtils.UrlEncodeWith(SingleInstanceGuard.BoardUrl, "UTF-8")
					+ "&t=" + qname + "&desc=" + TextUtils.UrlEncodeWith(qtext, "UTF-8");
				break;
			case "picturebox4":
				qlink = "https://share3.example/add?url=" + TextUtils.UrlEncodeWith(SingleInstanceGuard.BoardUrl, "UTF-8")
					+ "&t=" + qname + "&src=app";
				break;
			case "picturebox6":
				qlink = "https://share4.example/submit?link=" + TextUtils.UrlEncodeWith(SingleInstanceGuard.BoardUrl, "UTF-8")
					+ "&title=" + qname + "&src=app";
				break;
			case "picturebox5":
				qlink = "mailto:?subject=" + qname + "&body=";
				break;
			default:
				qlink = SingleInstanceGuard.DownloadUrl;
				break;
		}
		DesktopShell.Start(qlink);
	}
	private void img_info_MouseMove(object sender, MouseEventArgs e)
	{
		picturebox1.Visible = true;
	}
	private void pictureBox_MouseLeave(object sender, System.EventArgs e)
	{
		picturebox1.Visible = false;
	}
	/// <summary>
	/// If the loaded page lacks the header marker, it is replaced with a logo page. That
	/// replacement raises this event again, finds the marker and stops, so the replacement happens
	/// only once per outside load.
	/// </summary>
	private void webBrowser3_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
	{
		if (webBrowser3.DocumentText.IndexOf("class='header'") == -1)
		{
			webBrowser3.DocumentText = "<html><body style='margin:0px;padding:0px;background-color:#262b43;'><div class='header'><img src='"
				+ System.Environment.CurrentDirectory + @"\img\logo.gif'></div></body></html>";
		}
	}
	private void toolstriptitem_Click(object sender, System.EventArgs e)
	{
		// The menu bar and the grid's context menu both send their item Name, so "edit" and
		// "edit_one" reach the same case.
		runCommand(((System.Windows.Forms.ToolStripMenuItem)sender).Name);
	}
	private void contextMenuStrip1_ItemClicked(object sender, System.Windows.Forms.ToolStripItemClickedEventArgs e)
	{
		runCommand(e.ClickedItem.Name);
	}
	/// <summary>
	/// Dispatches menu commands by item name. Commands that touch a job act on the grid's
	/// CurrentRow and keep the database, the grid and arl_backup_list in step; unknown names do
	/// nothing.
	/// </summary>
	private void runCommand(string name)
	{
		DatabaseHelper db = new DatabaseHelper();
		int rindex, id;
		switch (name)
		{
			case "add":
			case "add_one":
				ConnectionEditForm form_add = new ConnectionEditForm();
				if (form_add.ShowDialog() != System.Windows.Forms.DialogResult.OK)
					return;
				add_backup_list_from_table(db.GetIntField("backup_list", "id"));
				return;
			case "edit":
			case "edit_one":
				editSelected();
				return;
			case "del":
			case "del_one":
				if (dgw_backup_list.CurrentRow == null)
					return;
				rindex = dgw_backup_list.CurrentRow.Index;
				id = TextUtils.ToIntOrZero(dgw_backup_list.Rows[rindex].Cells["col_id"].Value.ToString());
				if (MessageBox.Show("確定要刪除 \"" + dgw_backup_list.Rows[rindex].Cells["col_path"].Value.ToString() + "\" 備份排程嗎?", "刪除", MessageBoxButtons.YesNo) != System.Windows.Forms.DialogResult.Yes)
					return;
				db.ExecuteNonQuery(@"DELETE FROM backup_list WHERE id=" + id);
				// The grid row and the arl_backup_list entry are removed at the same index, which
				// keeps the two lists aligned.
				dgw_backup_list.Rows.RemoveAt(rindex);
				arl_backup_list.RemoveAt(rindex);
				return;
			case "copy":
			case "copy_one":
				if (dgw_backup_list.CurrentRow == null)
					return;
				rindex = dgw_backup_list.CurrentRow.Index;
				id = TextUtils.ToIntOrZero(dgw_backup_list.Rows[rindex].Cells["col_id"].Value.ToString());
				// The copy re-reads the job from the database rather than the grid, so every
				// stored setting is duplicated, and " - 複製" is appended to its name.
				DataRow dr = db.QueryFirstRow(@"SELECT * FROM backup_list WHERE id=" + id);
				if (dr == null)
					return;
				Hashtable ht = new Hashtable();
				ht["create_time"] = TextUtils.GetCurrentDateText();
				ht["update_time"] = TextUtils.GetCurrentDateText();
				ht["backup_time"] = dr["backup_time"];
				ht["next_time"] = dr["next_time"];
				ht["name"] = dr["name"] + " - 複製";
				ht["server"] = dr["server"];
				ht["port"] = dr["port"];
				ht["username"] = dr["username"];
				ht["password"] = dr["password"];
				ht["remote_path"] = dr["remote_path"];
				ht["local_path"] = dr["local_path"];
				ht["schedule_type"] = dr["schedule_type"];
				ht["schedule"] = dr["schedule"];
				ht["schedule_other"] = dr["schedule_other"];
				ht["schedule_begin"] = dr["schedule_begin"];
				ht["schedule_end"] = dr["schedule_end"];
				ht["schedule_once"] = dr["schedule_once"];
				ht["sub_folder"] = dr["sub_folder"];
				ht["overwrite"] = dr["overwrite"];
				ht["replace_exist"] = dr["replace_exist"];
				ht["size_limit"] = dr["size_limit"];
				ht["size_min"] = dr["size_min"];
				ht["size_max"] = dr["size_max"];
				ht["folder_mode"] = dr["folder_mode"];
				ht["folder_list"] = dr["folder_list"];
				ht["file_mode"] = dr["file_mode"];
				ht["file_list"] = dr["file_list"];
				// The new row is shown using the id returned by GetIntField. A failed insert shows
				// a message and leaves the grid unchanged.
				if (db.AddRow("backup_list", ht))
				{
					add_backup_list_from_table(db.GetIntField("backup_list", "id"));
					return;
				}
				MessageBox.Show("複製失敗");
				return;
			case "runonebackup":
			case "runonebackup_one":
				// When a backup is already running, the message is shown but the job is still
				// queued below; getNextschedule then only re-arms the hourly timer.
				if (bol_running)
				{
					MessageBox.Show("正在處理備份資料，完成後將立即執行此項目");
				}
				bol_stop = false;
				if (dgw_backup_list.CurrentRow == null)
					return;
				rindex = dgw_backup_list.CurrentRow.Index;
				// Setting the entry to a date long past makes it the earliest and already due.
				// getNextschedule picks it and starts it at once if nothing else is running.
				arl_backup_list[rindex] = "2000-01-01 00:00:00";
				getNextschedule();
				return;
			case "stopbackup":
			case "stop_one":
				if (!bol_running)
				{
					MessageBox.Show("目前沒有正在執行的備份");
					return;
				}
				if (MessageBox.Show("確定要停止目前的備份?", "問題", MessageBoxButtons.YesNo) != System.Windows.Forms.DialogResult.Yes)
					return;
				// Only raises the flag; the worker stops at the next file or folder check in
				// DownloadFiles.
				bol_stop = true;
				return;
			case "startupsetting":
				StartupSettingsForm form_startup = new StartupSettingsForm();
				form_startup.ShowDialog();
				return;
			case "about":
				AboutForm form_about = new AboutForm();
				form_about.ShowDialog();
				return;
			case "others":
				return;
			case "exitform":
				Close();
				return;
		}
	}
	/// <summary>
	/// Rebuilds the grid and arl_backup_list from all rows of backup_list in id order, then
	/// schedules the earliest entry.
	/// </summary>
	public void LoadEntries()
	{
		dgw_backup_list.Controls.Clear();
		dgw_backup_list.Rows.Clear();
		DatabaseHelper db = new DatabaseHelper();
		DataTable dt = db.QueryFirstTable(@"SELECT * FROM backup_list ORDER BY id");
		if (dt != null)
		{
			// The list is cleared together with the rows it mirrors, so grid index i and list
			// index i describe the same job.
			arl_backup_list.Clear();
			foreach (DataRow row in dt.Rows)
			{
				dgw_backup_list.Rows.Add(createRow(row));
				arl_backup_list.Add(row["next_time"].ToString());
			}
			getNextschedule();
		}
	}
	private void add_backup_list_from_table(int id)
	{
		DatabaseHelper db = new DatabaseHelper();
		DataRow row = db.QueryFirstRow(@"SELECT * FROM backup_list WHERE id=" + id);
		if (row != null)
		{
			dgw_backup_list.Rows.Add(createRow(row));
			arl_backup_list.Add(row["next_time"].ToString());
			getNextschedule();
		}
		dgw_backup_list.Focus();
		// Focuses the grid and sends Ctrl+End so the newly appended last row is selected.
		SendKeys.Send("^{END}");
	}
	/// <summary>
	/// Refreshes one grid row in place after an edit, along with its arl_backup_list entry, then
	/// reschedules. The status and last-backup cells are left as they were.
	/// </summary>
	private void upd_backup_list_from_table(int id, int rindex)
	{
		DatabaseHelper db = new DatabaseHelper();
		DataRow row = db.QueryFirstRow(@"SELECT * FROM backup_list WHERE id=" + id);
		if (row != null)
		{
			string schedule = scheduleText(row);
			dgw_backup_list.Rows[rindex].Cells["col_path"].Value = row["name"];
			dgw_backup_list.Rows[rindex].Cells["col_removal"].Value = row["remote_path"];
			dgw_backup_list.Rows[rindex].Cells["col_schedule"].Value = row["local_path"];
			dgw_backup_list.Rows[rindex].Cells["col_next_backup_time"].Value = nextTimeText(row);
			dgw_backup_list.Rows[rindex].Cells["col_next_backup_time_int"].Value = schedule;
			arl_backup_list[rindex] = row["next_time"].ToString();
			getNextschedule();
		}
	}
	/// <summary>
	/// Cells are added in column order: id, name, remote path, local path, a "checking" status,
	/// last backup time, next-time text, then schedule text.
	/// </summary>
	private DataGridViewRow createRow(DataRow row)
	{
		string schedule = scheduleText(row);
		DataGridViewRow dr1 = new DataGridViewRow();
		addCell(dr1, row["id"]);
		addCell(dr1, row["name"]);
		addCell(dr1, row["remote_path"]);
		addCell(dr1, row["local_path"]);
		addCell(dr1, "檢查中");
		addCell(dr1, row["backup_time"]);
		addCell(dr1, nextTimeText(row));
		addCell(dr1, schedule);
		return dr1;
	}
	private void addCell(DataGridViewRow dr1, object value)
	{
		DataGridViewTextBoxCell cell = new DataGridViewTextBoxCell();
		cell.Value = value;
		dr1.Cells.Add(cell);
	}
	private string scheduleText(DataRow row)
	{
		return formatSchedule(row["schedule_type"].ToString(), row["schedule_other"].ToString(), row["schedule"].ToString(), row["schedule_begin"].ToString(), row["schedule_end"].ToString(), row["schedule_once"].ToString());
	}
	private string nextTimeText(DataRow row)
	{
		// Shows the stored next_time, then a line with the minutes from now to that time formatted
		// by formatRemaining.
		return row["next_time"] + "\r\n" + formatRemaining(TextUtils.DateDiffFromStrings("n", row["next_time"].ToString(), TextUtils.GetCurrentDateText()));
	}
	private void dgw_backup_list_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
	{
		// A right-click on a data cell first moves the selection to that row, so the context
		// menu's commands act on the row under the cursor. Header clicks report index -1 and are
		// ignored.
		if (e.Button == MouseButtons.Right && e.RowIndex != -1 && e.ColumnIndex != -1)
		{
			if (dgw_backup_list.CurrentCell != null)
			{
				dgw_backup_list.CurrentCell.Selected = false;
			}
			dgw_backup_list.Rows[e.RowIndex].Selected = true;
			dgw_backup_list.CurrentCell = dgw_backup_list.Rows[e.RowIndex].Cells[e.ColumnIndex];
		}
	}
	private void dgw_backup_list_CellDoubleClick(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
	{
		editSelected();
	}
	private void editSelected()
	{
		if (dgw_backup_list.CurrentRow == null)
			return;
		int rindex = dgw_backup_list.CurrentRow.Index;
		int id = TextUtils.ToIntOrZero(dgw_backup_list.Rows[rindex].Cells["col_id"].Value.ToString());
		ConnectionEditForm form_edit = new ConnectionEditForm(id);
		// The edit dialog's Yes result, not OK, triggers the row refresh.
		if (form_edit.ShowDialog() == System.Windows.Forms.DialogResult.Yes)
		{
			upd_backup_list_from_table(id, rindex);
		}
	}
	/**
	 * 將排程設定轉成顯示用的文字
	 * type: M-每月 W-每週 D-每天
	 * */
	private string formatSchedule(string type, string mode, string days, string str_begin, string str_end, string str_interval)
	{
		// Unknown types return an empty string. Example: type M, days "1,15", begin 08:00, end
		// 18:00 gives "M 1,15日 08:00~18:00".
		string str_task = string.Empty;
		switch (type)
		{
			case "M":
				str_task = type + " " + days + "日 " + str_begin + "~" + str_end;
				break;
			case "W":
				// Weekday codes 0 to 6 in the comma list become day names through getday_replace.
				// "1,3" becomes 星期一,星期三, and unknown codes pass through unchanged.
				string[] weekdays = TextUtils.SplitText(days, ",");
				for (int i = 0; i < weekdays.Length; i++)
				{
					weekdays[i] = getday_replace(weekdays[i]);
				}
				str_task = type + " " + string.Join(",", weekdays) + " " + str_begin + "~" + str_end;
				break;
			case "D":
				// Mode "2" is the interval form. With begin 08:00, end 18:00 and interval 30 it
				// reads "D 08:00 至 18:00 每 30 分鐘".
				if (mode == "2")
				{
					str_task = type + " " + str_begin + " 至 " + str_end + " 每 " + str_interval + " 分鐘";
				}
				else
				{
					str_task = type + " " + str_begin + "~" + str_end;
				}
				break;
		}
		return str_task;
	}
	/**
	 * 轉換星期
	 * */
	private string getday_replace(string d_string2)
	{
		switch (d_string2)
		{
			case "0":
				return "星期天";
			case "1":
				return "星期一";
			case "2":
				return "星期二";
			case "3":
				return "星期三";
			case "4":
				return "星期四";
			case "5":
				return "星期五";
			case "6":
				return "星期六";
			default:
				return d_string2;
		}
	}
	/// <summary>
	/// Picks the largest unit and truncates. 3000 minutes gives 2 days (3000/1440), 90 minutes
	/// gives 1 hour, 45 stays 45 minutes, and any negative value shows as expired.
	/// </summary>
	private string formatRemaining(int minutes)
	{
		if (minutes < 0)
		{
			return "(已過期)";
		}
		if (minutes >= 1440)
		{
			return "(" + (minutes / 1440) + "天後)";
		}
		if (minutes >= 60)
		{
			return "(" + (minutes / 60) + "小時後)";
		}
		return "(" + minutes + "分鐘後)";
	}
	/** @brief getNextschedule 找出最近要備份的項目
	 * 時間已到就開始備份，否則設定計時器等待
	 * */
	private void getNextschedule()
	{
		// With a backup already running, the request is deferred by one hour instead of being
		// dropped.
		if (bol_running)
		{
			scheduleTimer.Interval = 3600000;
			scheduleTimer.Enabled = true;
			return;
		}
		// The flag is set before the scan and cleared again on every path that does not start a
		// backup.
		bol_running = true;
		DateTime dt_empty = DateTime.Parse("1900-01-01");
		DateTime dt_next = dt_empty;
		DateTime dt_item;
		int next_index = 0;
		for (int i = 0; i < arl_backup_list.Count; i++)
		{
			// Entries whose text does not parse as a date are never chosen, nor are indices listed
			// in arl_bol_next_backup. 1900-01-01 marks that nothing has been found yet.
			if (DateTime.TryParse(arl_backup_list[i].ToString(), out dt_item) && !arl_bol_next_backup.Contains(i.ToString()))
			{
				if (dt_next == dt_empty)
				{
					dt_next = dt_item;
					next_index = i;
				}
				else if (TextUtils.DateDiffFromStrings("s", dt_item.ToString(), dt_next.ToString()) < 0)
				{
					dt_next = dt_item;
					next_index = i;
				}
			}
		}
		if (dt_next == dt_empty)
		{
			bol_running = false;
			return;
		}
		DatabaseHelper db = new DatabaseHelper();
		// The grid row at the same index supplies the id, which relies on the grid and
		// arl_backup_list staying aligned.
		int id = TextUtils.ToIntOrZero(dgw_backup_list.Rows[next_index].Cells["col_id"].Value.ToString());
		DataRow row = db.QueryFirstRow(@"SELECT * FROM backup_list WHERE id=" + id);
		// A result of zero or less means the chosen time has arrived, which the zero-or-less
		// branch treats as due to start now.
		int seconds = TextUtils.DateDiffFromStrings("s", dt_next.ToString(), TextUtils.GetCurrentDateText());
		if (seconds <= 0)
		{
			if (row != null)
			{
				startBackup(row, next_index, id);
				return;
			}
			bol_running = false;
			printLog("[" + TextUtils.GetCurrentDateText() + "] 找不到編號 " + id + " 的備份設定\r\n");
			return;
		}
		// When the chosen time is still in the future, the job name and start time are shown and
		// the timer is armed for the remaining seconds.
		bol_running = false;
		if (row != null)
		{
			lbl_scheduler_enable.Text = "【" + row["name"] + "】 將於 " + dt_next + " 開始備份";
		}
		// Example: 90 seconds left gives 90000 ms. The cap at int.MaxValue (about 24.8 days) keeps
		// the interval in a range the timer accepts.
		scheduleTimer.Interval = Math.Min(seconds * 1000.0, int.MaxValue);
		scheduleTimer.Enabled = true;
	}
	/// <summary>
	/// Packs the job row, grid index, id and this form into a DownloadState. Its Run method then
	/// executes on a background thread, which leaves bol_running set.
	/// </summary>
	private void startBackup(DataRow row, int index, int id)
	{
		DownloadState state = new DownloadState();
		state.Row = row;
		state.Index = index;
		state.Id = id;
		state.Form = this;
		lbl_scheduler_enable.Text = "[" + TextUtils.GetCurrentDateText() + "] " + state.Row["name"] + " 備份中...";
		System.Threading.Thread thread = new System.Threading.Thread(new System.Threading.ThreadStart(state.Run));
		thread.IsBackground = true;
		thread.Start();
	}
	/// <summary>
	/// Processes one remote directory and recurses into subfolders when sub_folder is 1, with level
	/// passed through unchanged. Local folders are created as needed. Each file is skipped,
	/// resumed, replaced or downloaded according to the row's settings, and the stored modified
	/// time is stamped onto each finished file.
	/// </summary>
	public void DownloadFiles(string remote_url, string local_path, ref RemoteClient client, ref DataRow row, int level)
	{
		FileEntry[] entries = client.ListDirectory(new System.Uri(remote_url));
		FileEntry[] folders = client.GetDirectories(entries);
		FileEntry[] files = client.GetFiles(entries);
		printLog(logHead(row) + "讀取 " + remote_url + "，資料夾 " + folders.Length + " 個，檔案 " + files.Length + " 個\r\n");
		if (!Directory.Exists(local_path))
		{
			Directory.CreateDirectory(local_path);
		}
		// The job's root local path is removed to give a relative path for the logs. A local path
		// made of the root followed by a/b/ is logged as a/b/.
		string sub_path = local_path.Replace(row["local_path"].ToString(), string.Empty);
		foreach (FileEntry file in files)
		{
			if (bol_stop)
				return;
			// The counter goes up before any filtering, so skipped files are numbered too.
			int_file_count++;
			// Names that are empty, made only of dots and spaces, or containing a path separator
			// are skipped, which keeps downloads inside local_path.
			if (!isPlainName(file.Name))
			{
				logFile(row, " 略過 ", sub_path + file.Name, " (名稱無效)\r\n");
				continue;
			}
			// The name with symbols fixed goes into the remote URL only. Local file names use the
			// raw name.
			string remote_name = TextUtils.FixSymbols(file.Name);
			if (File.Exists(local_path + file.Name))
			{
				FileInfo info = new FileInfo(local_path + file.Name);
				// An empty local file is deleted and falls through to a fresh download.
				if (info.Length == 0L)
				{
					File.Delete(local_path + file.Name);
				}
				else
				{
					int remote_size = client.GetFileSize(file.Name);
					// A resume is tried when this time comparison returns zero or more and the
					// remote file is larger than the local one. Whether it succeeds or fails, the
					// file then moves on.
					if (TextUtils.DateDiffByInterval("s", info.LastWriteTime, file.Modified) >= 0 && remote_size > info.Length)
					{
						logFile(row, " 續傳 ", sub_path + file.Name, "\r\n");
						if (client.ResumeDownload(file.Name, local_path, file.Name))
						{
							File.SetLastWriteTime(local_path + file.Name, file.Modified);
							logFile(row, " 續傳完成 ", sub_path + file.Name, "\r\n");
							continue;
						}
						logFile(row, " 續傳失敗 ", sub_path + file.Name, "\r\n");
						continue;
					}
					// A local file whose write time and size both match the remote entry is
					// skipped as identical.
					if (info.LastWriteTime == file.Modified && remote_size == info.Length)
					{
						logFile(row, " 略過 ", sub_path + file.Name, " (檔案相同)\r\n");
						continue;
					}
					// Any other existing file is deleted only when replace_exist is 1; otherwise
					// it is kept and skipped.
					if (TextUtils.ToIntOrZero(row["replace_exist"].ToString()) == 1)
					{
						File.Delete(local_path + file.Name);
					}
					else
					{
						logFile(row, " 略過 ", sub_path + file.Name, " (檔案已存在)\r\n");
						continue;
					}
					if (TextUtils.ToIntOrZero(row["overwrite"].ToString()) == 1 && info.LastWriteTime != file.Modified)
					{
						File.Delete(local_path + file.Name);
					}
				}
			}
			if (TextUtils.ToIntOrZero(row["size_limit"].ToString()) == 1)
			{
				// The size is in whole KB by integer division, so 5000 bytes counts as 4. The min
				// and max bounds are inclusive.
				int size_kb = client.GetFileSize(new System.Uri(remote_url + remote_name)) / 1024;
				int size_min = TextUtils.ToIntOrZero(row["size_min"].ToString());
				int size_max = TextUtils.ToIntOrZero(row["size_max"].ToString());
				if (size_kb < size_min || size_kb > size_max)
				{
					logFile(row, " 略過 ", sub_path + file.Name, " (大小 " + size_kb + " KB，限制 " + size_min + " ~ " + size_max + " KB)\r\n");
					continue;
				}
			}
			string file_list = row["file_list"].ToString();
			// The name list takes effect only when its text is longer than 3 characters. Entries
			// are CRLF-separated and must match the file name exactly, including case. file_mode 1
			// treats the list as the only names allowed; any other mode treats it as names to
			// exclude.
			if (file_list.Length > 3)
			{
				string[] names = file_list.Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
				if (names.Length >= 1)
				{
					bool listed = Array.IndexOf(names, file.Name) >= 0;
					if (TextUtils.ToIntOrZero(row["file_mode"].ToString()) == 1)
					{
						if (!listed)
						{
							logFile(row, " 略過 ", sub_path + file.Name, " (不在指定清單)\r\n");
							continue;
						}
					}
					else if (listed)
					{
						logFile(row, " 略過 ", sub_path + file.Name, " (在排除清單)\r\n");
						continue;
					}
				}
			}
			logFile(row, " 下載 ", sub_path + file.Name, "\r\n");
			// Success stamps the remote modified time onto the local file, which lets the
			// same-file and resume checks work on the next run.
			if (client.Download(new System.Uri(remote_url + remote_name), local_path, file.Name))
			{
				File.SetLastWriteTime(local_path + file.Name, file.Modified);
				logFile(row, " 下載完成 ", sub_path + file.Name, "\r\n");
			}
			else
			{
				logFile(row, " 下載失敗 ", sub_path + file.Name, "\r\n");
			}
		}
		// folder_list and folder_mode filter subfolders the same way file_list and file_mode
		// filter files.
		if (TextUtils.ToIntOrZero(row["sub_folder"].ToString()) == 1)
		{
			foreach (FileEntry folder in folders)
			{
				if (bol_stop)
					return;
				if (!isPlainName(folder.Name))
				{
					logFile(row, " 略過資料夾 ", sub_path + folder.Name, " (名稱無效)\r\n");
					continue;
				}
				string folder_list = row["folder_list"].ToString();
				if (folder_list.Length > 3)
				{
					string[] names = folder_list.Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
					if (names.Length >= 1)
					{
						bool listed = Array.IndexOf(names, folder.Name) >= 0;
						if (TextUtils.ToIntOrZero(row["folder_mode"].ToString()) == 1)
						{
							if (!listed)
							{
								logFile(row, " 略過資料夾 ", sub_path + folder.Name, " (不在指定清單)\r\n");
								continue;
							}
						}
						else if (listed)
						{
							logFile(row, " 略過資料夾 ", sub_path + folder.Name, " (在排除清單)\r\n");
							continue;
						}
					}
				}
				printLog(logHead(row) + "進入資料夾 " + remote_url + folder.Name + "\r\n");
				// Recurses with the symbol-fixed folder name plus "/" on the remote URL and the
				// raw name plus "/" on the local path.
				DownloadFiles(remote_url + TextUtils.FixSymbols(folder.Name) + "/", local_path + folder.Name + "/", ref client, ref row, level);
			}
			return;
		}
		printLog(logHead(row) + "不處理子資料夾\r\n");
	}
	private static bool isPlainName(string name)
	{
		// Rejects null or empty names and names that are only dots or spaces, such as "." or "..".
		if (string.IsNullOrEmpty(name) || name.Trim('.', ' ').Length == 0)
			return false;
		try
		{
			// A name that contains a directory part fails this check, because GetFileName("a/b")
			// returns "b". Invalid path characters that make GetFileName throw also return false.
			return Path.GetFileName(name) == name;
		}
		catch (ArgumentException)
		{
			return false;
		}
	}
	private string logHead(DataRow row)
	{
		return "[" + TextUtils.GetCurrentDateText() + "] " + row["name"] + " ";
	}
	/// <summary>
	/// Builds a per-file log line from the timestamp and job name, the running file number after
	/// "#", the action, the relative path and the trailing note.
	/// </summary>
	private void logFile(DataRow row, string action, string path, string tail)
	{
		printLog(logHead(row) + "#" + int_file_count + action + path + tail);
	}
	private void scheduleTimer_Elapsed(object source, System.Timers.ElapsedEventArgs e)
	{
		// The timer is switched off before rescheduling, so getNextschedule decides whether and
		// when it runs again.
		scheduleTimer.Enabled = false;
		getNextschedule();
	}
	private void printLog(string items)
	{
		// Calls from the backup thread are re-run on the UI thread through Invoke and then return.
		if (txt_log.InvokeRequired)
		{
			// 備份執行緒的記錄交給介面執行緒寫入（Mono 的控制項不能跨執行緒更新）
			txt_log.Invoke(new WorkerDelegate(delegate { printLog(items); }));
			return;
		}
		// Newest entries go on top of the on-screen log.
		txt_log.Text = items + txt_log.Text;
		// The daily file path is relative to the current directory. The first write of the day
		// creates the file, and later writes append to it.
		string path = @"log\" + TextUtils.FormatDateNow("yyyy-MM-dd") + ".txt";
		if (File.Exists(path))
		{
			FileHelper.AppendText(items, path);
			return;
		}
		FileHelper.WriteText(items, path);
	}
	private void lbl_fb_Click(object sender, EventArgs e)
	{
		DesktopShell.Start("explorer.exe", System.Environment.CurrentDirectory + @"\log");
	}
	private sealed partial class DownloadState
	{
		/// <summary>
		/// Values handed from startBackup to the worker thread: the owning form, the job's database
		/// row, its grid index and its id.
		/// </summary>
		public MainForm Form;
		public DataRow Row;
		public int Index;
		public int Id;
		public DownloadState()
		{
		}
	}
	/// <summary>
	/// Parameterless delegate that printLog uses to marshal itself onto the UI thread.
	/// </summary>
	private delegate void WorkerDelegate();
}
