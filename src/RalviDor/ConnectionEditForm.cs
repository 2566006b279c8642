/*
 * Edits one backup project: the dialog gathers connection settings, a monthly, weekly or daily
 * schedule and notification options across three tabs, then writes them through DatabaseHelper.
 * When it is opened with a positive row id, Load reads that row from backup_list and fills the
 * controls. The save button validates the fields, turns the schedule into a type letter, a day
 * list, a start time and an interval, then inserts or updates the row and stores the result of
 * BackupSchedule.NextTime. The connection test runs on a background thread and keeps a connected
 * RemoteClient in _Client, which the file grid then uses to browse and pick the remote directory.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

/// <summary>
/// Month and week check boxes are looked up by name with Controls.Find, so the numeric suffixes in
/// monthDayCheckBox1..31 and weekDayCheckBox1..7 are part of the stored schedule format. Renaming
/// them silently breaks both loading and saving.
/// </summary>
public sealed class ConnectionEditForm : Form
{
    private IContainer components;
    private TabControl tabControl1;
    private TabPage tabPage1;
    private TabPage tabPage3;
    private TabPage tabPage2;
    private DataGridView dataGridView1;
    private GroupBox groupBox4;
    private Button button5;
    private TextBox portTextBox;
    private Label portLabel;
    private TextBox passwordTextBox;
    private Label passwordLabel;
    private TextBox userNameTextBox;
    private Label userNameLabel;
    private TextBox hostTextBox;
    private Label hostLabel;
    private TextBox localPathTextBox;
    private Label localPathLabel;
    private TextBox remotePathTextBox;
    private Label remotePathLabel;
    private TextBox projectNameTextBox;
    private Label projectNameLabel;
    private Button browseButton;
    private ToolTip toolTip1;
    private Label currentDirLabel;
    private DataGridViewImageColumn Type;
    private DataGridViewTextBoxColumn FileName;
    /// <summary>
    /// Hidden grid column whose value the double-click handler parses to tell folder rows and the
    /// parent row apart; RefreshFileList fills it as the third cell of every row.
    /// </summary>
    private DataGridViewTextBoxColumn oFileName;
    private Label statusLabel;
    private Button refreshButton;
    private GroupBox localGroupBox;
    private GroupBox monthGroupBox;
    private CheckBox monthDayCheckBox10;
    private CheckBox monthDayCheckBox9;
    private CheckBox monthDayCheckBox8;
    private CheckBox monthDayCheckBox7;
    private CheckBox monthDayCheckBox6;
    private CheckBox monthDayCheckBox5;
    private CheckBox monthDayCheckBox4;
    private CheckBox monthDayCheckBox3;
    private CheckBox monthDayCheckBox2;
    private CheckBox monthDayCheckBox1;
    private RadioButton monthlyRadioButton;
    private GroupBox dailyGroupBox;
    private Label intervalSecondLabel;
    private NumericUpDown intervalSecondUpDown;
    private Label intervalMinuteLabel;
    private NumericUpDown intervalMinuteUpDown;
    private Label intervalHourLabel;
    private NumericUpDown intervalHourUpDown;
    private RadioButton intervalRadioButton;
    private RadioButton fixedTimeRadioButton;
    private Label dailyMinuteLabel;
    private NumericUpDown dailyMinuteUpDown;
    private Label dailyHourLabel;
    private NumericUpDown dailyHourUpDown;
    private RadioButton dailyRadioButton;
    private GroupBox weekGroupBox;
    private Label weekMinuteLabel;
    private NumericUpDown weekMinuteUpDown;
    private Label weekHourLabel;
    private NumericUpDown weekHourUpDown;
    private Label weekStartLabel;
    private CheckBox weekDayCheckBox7;
    private CheckBox weekDayCheckBox6;
    private CheckBox weekDayCheckBox5;
    private CheckBox weekDayCheckBox4;
    private CheckBox weekDayCheckBox3;
    private CheckBox weekDayCheckBox2;
    private CheckBox weekDayCheckBox1;
    private RadioButton weeklyRadioButton;
    private Label monthMinuteLabel;
    private NumericUpDown monthMinuteUpDown;
    private Label monthHourLabel;
    private NumericUpDown monthHourUpDown;
    private Label monthStartLabel;
    private CheckBox monthDayCheckBox31;
    private CheckBox monthDayCheckBox30;
    private CheckBox monthDayCheckBox29;
    private CheckBox monthDayCheckBox28;
    private CheckBox monthDayCheckBox27;
    private CheckBox monthDayCheckBox26;
    private CheckBox monthDayCheckBox25;
    private CheckBox monthDayCheckBox24;
    private CheckBox monthDayCheckBox23;
    private CheckBox monthDayCheckBox22;
    private CheckBox monthDayCheckBox21;
    private CheckBox monthDayCheckBox20;
    private CheckBox monthDayCheckBox19;
    private CheckBox monthDayCheckBox18;
    private CheckBox monthDayCheckBox17;
    private CheckBox monthDayCheckBox16;
    private CheckBox monthDayCheckBox15;
    private CheckBox monthDayCheckBox14;
    private CheckBox monthDayCheckBox13;
    private CheckBox monthDayCheckBox12;
    private CheckBox monthDayCheckBox11;
    private GroupBox groupBox20;
    private Label label32;
    private TextBox textBox7;
    private RadioButton radioButton8;
    private RadioButton radioButton9;
    private TextBox textBox9;
    private RadioButton radioButton6;
    private RadioButton radioButton7;
    private GroupBox groupBox7;
    private Label label5;
    private Label label4;
    private CheckBox checkBox10;
    private CheckBox checkBox9;
    private CheckBox checkBox8;
    private Button button2;
    private Panel intervalPanel;
    private Panel fixedTimePanel;
    private Panel panel1;
    private Panel panel3;
    private Panel panel2;
    private CheckBox checkBox13;
    private NumericUpDown numericUpDown1;
    private NumericUpDown numericUpDown2;
    /// <summary>
    /// Row id of the project being edited; 0 from the parameterless constructor means a new
    /// project, and after an insert it is replaced by the id read back from the database.
    /// </summary>
    private int _Id;
    /// <summary>
    /// Connected client from the last successful connection test; it stays null until a test
    /// succeeds, and while it is null the refresh and double-click handlers do nothing.
    /// </summary>
    private RemoteClient _Client;
    /// <summary>
    /// Caption for the save button, applied in Load; the editing constructor swaps it for a
    /// different resource string.
    /// </summary>
    private string _SaveText = StringResources.Get(518062460);

    public ConnectionEditForm()
    {
        InitializeComponent();
    }

    /// <summary>
    /// The id is stored before InitializeComponent, and Load later uses it to decide between
    /// filling the form from an existing row and leaving the defaults.
    /// </summary>
    public ConnectionEditForm(int _RowId)
    {
        _Id = _RowId;
        _SaveText = StringResources.Get(518062413);
        InitializeComponent();
    }

    protected override void Dispose(bool disposing)
    {
        // Releases only the designer container's components, which include the tool tip; controls
        // are disposed by the base Form.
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
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConnectionEditForm));
        this.tabControl1 = new System.Windows.Forms.TabControl();
        this.tabPage1 = new System.Windows.Forms.TabPage();
        this.localGroupBox = new System.Windows.Forms.GroupBox();
        this.localPathLabel = new System.Windows.Forms.Label();
        this.localPathTextBox = new System.Windows.Forms.TextBox();
        this.browseButton = new System.Windows.Forms.Button();
        this.refreshButton = new System.Windows.Forms.Button();
        this.currentDirLabel = new System.Windows.Forms.Label();
        this.dataGridView1 = new System.Windows.Forms.DataGridView();
        this.Type = new System.Windows.Forms.DataGridViewImageColumn();
        this.FileName = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.oFileName = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.groupBox4 = new System.Windows.Forms.GroupBox();
        this.statusLabel = new System.Windows.Forms.Label();
        this.button5 = new System.Windows.Forms.Button();
        this.portTextBox = new System.Windows.Forms.TextBox();
        this.portLabel = new System.Windows.Forms.Label();
        this.passwordTextBox = new System.Windows.Forms.TextBox();
        this.passwordLabel = new System.Windows.Forms.Label();
        this.userNameTextBox = new System.Windows.Forms.TextBox();
        this.remotePathTextBox = new System.Windows.Forms.TextBox();
        this.userNameLabel = new System.Windows.Forms.Label();
        this.remotePathLabel = new System.Windows.Forms.Label();
        this.hostTextBox = new System.Windows.Forms.TextBox();
        this.hostLabel = new System.Windows.Forms.Label();
        this.projectNameTextBox = new System.Windows.Forms.TextBox();
        this.projectNameLabel = new System.Windows.Forms.Label();
        this.tabPage2 = new System.Windows.Forms.TabPage();
        this.dailyGroupBox = new System.Windows.Forms.GroupBox();
        this.intervalPanel = new System.Windows.Forms.Panel();
        this.intervalHourUpDown = new System.Windows.Forms.NumericUpDown();
        this.intervalSecondLabel = new System.Windows.Forms.Label();
        this.intervalHourLabel = new System.Windows.Forms.Label();
        this.intervalSecondUpDown = new System.Windows.Forms.NumericUpDown();
        this.intervalMinuteUpDown = new System.Windows.Forms.NumericUpDown();
        this.intervalMinuteLabel = new System.Windows.Forms.Label();
        this.fixedTimePanel = new System.Windows.Forms.Panel();
        this.dailyMinuteUpDown = new System.Windows.Forms.NumericUpDown();
        this.dailyHourUpDown = new System.Windows.Forms.NumericUpDown();
        this.dailyHourLabel = new System.Windows.Forms.Label();
        this.dailyMinuteLabel = new System.Windows.Forms.Label();
        this.intervalRadioButton = new System.Windows.Forms.RadioButton();
        this.fixedTimeRadioButton = new System.Windows.Forms.RadioButton();
        this.dailyRadioButton = new System.Windows.Forms.RadioButton();
        this.weekGroupBox = new System.Windows.Forms.GroupBox();
        this.weekMinuteLabel = new System.Windows.Forms.Label();
        this.weekMinuteUpDown = new System.Windows.Forms.NumericUpDown();
        this.weekHourLabel = new System.Windows.Forms.Label();
        this.weekHourUpDown = new System.Windows.Forms.NumericUpDown();
        this.weekStartLabel = new System.Windows.Forms.Label();
        this.weekDayCheckBox7 = new System.Windows.Forms.CheckBox();
        this.weekDayCheckBox6 = new System.Windows.Forms.CheckBox();
        this.weekDayCheckBox5 = new System.Windows.Forms.CheckBox();
        this.weekDayCheckBox4 = new System.Windows.Forms.CheckBox();
        this.weekDayCheckBox3 = new System.Windows.Forms.CheckBox();
        this.weekDayCheckBox2 = new System.Windows.Forms.CheckBox();
        this.weekDayCheckBox1 = new System.Windows.Forms.CheckBox();
        this.weeklyRadioButton = new System.Windows.Forms.RadioButton();
        this.monthGroupBox = new System.Windows.Forms.GroupBox();
        this.monthMinuteLabel = new System.Windows.Forms.Label();
        this.monthMinuteUpDown = new System.Windows.Forms.NumericUpDown();
        this.monthHourLabel = new System.Windows.Forms.Label();
        this.monthHourUpDown = new System.Windows.Forms.NumericUpDown();
        this.monthStartLabel = new System.Windows.Forms.Label();
        this.monthDayCheckBox31 = new System.Windows.Forms.CheckBox();
        this.monthDayCheckBox30 = new System.Windows.Forms.CheckBox();
        this.monthDayCheckBox29 = new System.Windows.Forms.CheckBox();
        this.monthDayCheckBox28 = new System.Windows.Forms.CheckBox();
        this.monthDayCheckBox27 = new System.Windows.Forms.CheckBox();
        this.monthDayCheckBox26 = new System.Windows.Forms.CheckBox();
        this.monthDayCheckBox25 = new System.Windows.Forms.CheckBox();
        this.monthDayCheckBox24 = new System.Windows.Forms.CheckBox();
        this.monthDayCheckBox23 = new System.Windows.Forms.CheckBox();
        this.monthDayCheckBox22 = new System.Windows.Forms.CheckBox();
        this.monthDayCheckBox21 = new System.Windows.Forms.CheckBox();
        this.monthDayCheckBox20 = new System.Windows.Forms.CheckBox();
        this.monthDayCheckBox19 = new System.Windows.Forms.CheckBox();
        this.monthDayCheckBox18 = new System.Windows.Forms.CheckBox();
        this.monthDayCheckBox17 = new System.Windows.Forms.CheckBox();
        this.monthDayCheckBox16 = new System.Windows.Forms.CheckBox();
        this.monthDayCheckBox15 = new System.Windows.Forms.CheckBox();
        this.monthDayCheckBox14 = new System.Windows.Forms.CheckBox();
        this.monthDayCheckBox13 = new System.Windows.Forms.CheckBox();
        this.monthDayCheckBox12 = new System.Windows.Forms.CheckBox();
        this.monthDayCheckBox11 = new System.Windows.Forms.CheckBox();
        this.monthDayCheckBox10 = new System.Windows.Forms.CheckBox();
        this.monthDayCheckBox9 = new System.Windows.Forms.CheckBox();
        this.monthDayCheckBox8 = new System.Windows.Forms.CheckBox();
        this.monthDayCheckBox7 = new System.Windows.Forms.CheckBox();
        this.monthDayCheckBox6 = new System.Windows.Forms.CheckBox();
        this.monthDayCheckBox5 = new System.Windows.Forms.CheckBox();
        this.monthDayCheckBox4 = new System.Windows.Forms.CheckBox();
        this.monthDayCheckBox3 = new System.Windows.Forms.CheckBox();
        this.monthDayCheckBox2 = new System.Windows.Forms.CheckBox();
        this.monthDayCheckBox1 = new System.Windows.Forms.CheckBox();
        this.monthlyRadioButton = new System.Windows.Forms.RadioButton();
        this.tabPage3 = new System.Windows.Forms.TabPage();
        this.groupBox20 = new System.Windows.Forms.GroupBox();
        this.panel3 = new System.Windows.Forms.Panel();
        this.radioButton9 = new System.Windows.Forms.RadioButton();
        this.radioButton8 = new System.Windows.Forms.RadioButton();
        this.panel2 = new System.Windows.Forms.Panel();
        this.radioButton7 = new System.Windows.Forms.RadioButton();
        this.radioButton6 = new System.Windows.Forms.RadioButton();
        this.label32 = new System.Windows.Forms.Label();
        this.textBox7 = new System.Windows.Forms.TextBox();
        this.textBox9 = new System.Windows.Forms.TextBox();
        this.groupBox7 = new System.Windows.Forms.GroupBox();
        this.checkBox13 = new System.Windows.Forms.CheckBox();
        this.panel1 = new System.Windows.Forms.Panel();
        this.numericUpDown1 = new System.Windows.Forms.NumericUpDown();
        this.numericUpDown2 = new System.Windows.Forms.NumericUpDown();
        this.label5 = new System.Windows.Forms.Label();
        this.label4 = new System.Windows.Forms.Label();
        this.checkBox10 = new System.Windows.Forms.CheckBox();
        this.checkBox9 = new System.Windows.Forms.CheckBox();
        this.checkBox8 = new System.Windows.Forms.CheckBox();
        this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
        this.button2 = new System.Windows.Forms.Button();
        this.tabControl1.SuspendLayout();
        this.tabPage1.SuspendLayout();
        this.localGroupBox.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
        this.groupBox4.SuspendLayout();
        this.tabPage2.SuspendLayout();
        this.dailyGroupBox.SuspendLayout();
        this.intervalPanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.intervalHourUpDown)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.intervalSecondUpDown)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.intervalMinuteUpDown)).BeginInit();
        this.fixedTimePanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.dailyMinuteUpDown)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.dailyHourUpDown)).BeginInit();
        this.weekGroupBox.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.weekMinuteUpDown)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.weekHourUpDown)).BeginInit();
        this.monthGroupBox.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.monthMinuteUpDown)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.monthHourUpDown)).BeginInit();
        this.tabPage3.SuspendLayout();
        this.groupBox20.SuspendLayout();
        this.panel3.SuspendLayout();
        this.panel2.SuspendLayout();
        this.groupBox7.SuspendLayout();
        this.panel1.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.numericUpDown2)).BeginInit();
        this.SuspendLayout();
        // 
        // tabControl1
        // 
        this.tabControl1.Controls.Add(this.tabPage1);
        this.tabControl1.Controls.Add(this.tabPage2);
        this.tabControl1.Controls.Add(this.tabPage3);
        this.tabControl1.Location = new System.Drawing.Point(5, 6);
        this.tabControl1.Name = "tabControl1";
        this.tabControl1.SelectedIndex = 0;
        this.tabControl1.Size = new System.Drawing.Size(676, 412);
        this.tabControl1.TabIndex = 0;
        // 
        // tabPage1
        // 
        this.tabPage1.Controls.Add(this.localGroupBox);
        this.tabPage1.Controls.Add(this.refreshButton);
        this.tabPage1.Controls.Add(this.currentDirLabel);
        this.tabPage1.Controls.Add(this.dataGridView1);
        this.tabPage1.Controls.Add(this.groupBox4);
        this.tabPage1.Controls.Add(this.projectNameTextBox);
        this.tabPage1.Controls.Add(this.projectNameLabel);
        this.tabPage1.Location = new System.Drawing.Point(4, 22);
        this.tabPage1.Name = "tabPage1";
        this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
        this.tabPage1.Size = new System.Drawing.Size(668, 386);
        this.tabPage1.TabIndex = 0;
        this.tabPage1.Text = "Base Setting";
        this.tabPage1.UseVisualStyleBackColor = true;
        // 
        // localGroupBox
        // 
        this.localGroupBox.Controls.Add(this.localPathLabel);
        this.localGroupBox.Controls.Add(this.localPathTextBox);
        this.localGroupBox.Controls.Add(this.browseButton);
        this.localGroupBox.Location = new System.Drawing.Point(11, 297);
        this.localGroupBox.Name = "localGroupBox";
        this.localGroupBox.Size = new System.Drawing.Size(358, 61);
        this.localGroupBox.TabIndex = 11;
        this.localGroupBox.TabStop = false;
        this.localGroupBox.Text = StringResources.Get(518062366);
        // 
        // localPathLabel
        // 
        this.localPathLabel.AutoSize = true;
        this.localPathLabel.Location = new System.Drawing.Point(6, 25);
        this.localPathLabel.Name = "localPathLabel";
        this.localPathLabel.Size = new System.Drawing.Size(101, 12);
        this.localPathLabel.TabIndex = 4;
        this.localPathLabel.Text = StringResources.Get(518062575);
        // 
        // localPathTextBox
        // 
        this.localPathTextBox.Location = new System.Drawing.Point(111, 22);
        this.localPathTextBox.Name = "localPathTextBox";
        this.localPathTextBox.Size = new System.Drawing.Size(194, 21);
        this.localPathTextBox.TabIndex = 5;
        // 
        // browseButton
        // 
        this.browseButton.Location = new System.Drawing.Point(311, 20);
        this.browseButton.Name = "browseButton";
        this.browseButton.Size = new System.Drawing.Size(41, 23);
        this.browseButton.TabIndex = 8;
        this.browseButton.Text = StringResources.Get(518062500);
        this.browseButton.UseVisualStyleBackColor = true;
        this.browseButton.Click += new System.EventHandler(this.browseButton_Click);
        // 
        // refreshButton
        // 
        this.refreshButton.Location = new System.Drawing.Point(621, 34);
        this.refreshButton.Name = "refreshButton";
        this.refreshButton.Size = new System.Drawing.Size(41, 23);
        this.refreshButton.TabIndex = 10;
        this.refreshButton.Text = "刷新";
        this.toolTip1.SetToolTip(this.refreshButton, "刷新");
        this.refreshButton.UseVisualStyleBackColor = true;
        this.refreshButton.Click += new System.EventHandler(this.refreshButton_Click);
        // 
        // currentDirLabel
        // 
        this.currentDirLabel.AutoSize = true;
        this.currentDirLabel.Cursor = System.Windows.Forms.Cursors.Hand;
        this.currentDirLabel.Location = new System.Drawing.Point(384, 43);
        this.currentDirLabel.Name = "currentDirLabel";
        this.currentDirLabel.Size = new System.Drawing.Size(23, 12);
        this.currentDirLabel.TabIndex = 9;
        this.currentDirLabel.Text = "增加";
        this.toolTip1.SetToolTip(this.currentDirLabel, "增加文件或文件夹");
        this.currentDirLabel.Click += new System.EventHandler(this.currentDirLabel_Click);
        // 
        // dataGridView1
        // 
        this.dataGridView1.AllowUserToAddRows = false;
        this.dataGridView1.AllowUserToDeleteRows = false;
        this.dataGridView1.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
        this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
        this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
        this.Type,
        this.FileName,
        this.oFileName});
        this.dataGridView1.Location = new System.Drawing.Point(381, 63);
        this.dataGridView1.Name = "dataGridView1";
        this.dataGridView1.ReadOnly = true;
        this.dataGridView1.RowHeadersWidth = 10;
        this.dataGridView1.RowTemplate.Height = 23;
        this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
        this.dataGridView1.Size = new System.Drawing.Size(281, 295);
        this.dataGridView1.TabIndex = 7;
        this.dataGridView1.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellDoubleClick);
        // 
        // Type
        // 
        this.Type.HeaderText = "";
        this.Type.Name = "Type";
        this.Type.ReadOnly = true;
        this.Type.Resizable = System.Windows.Forms.DataGridViewTriState.True;
        this.Type.Width = 30;
        // 
        // FileName
        // 
        this.FileName.HeaderText = "文件名";
        this.FileName.Name = "FileName";
        this.FileName.ReadOnly = true;
        this.FileName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
        this.FileName.Width = 215;
        // 
        // oFileName
        // 
        this.oFileName.HeaderText = "Column1";
        this.oFileName.Name = "oFileName";
        this.oFileName.ReadOnly = true;
        this.oFileName.Visible = false;
        // 
        // groupBox4
        // 
        this.groupBox4.Controls.Add(this.statusLabel);
        this.groupBox4.Controls.Add(this.button5);
        this.groupBox4.Controls.Add(this.portTextBox);
        this.groupBox4.Controls.Add(this.portLabel);
        this.groupBox4.Controls.Add(this.passwordTextBox);
        this.groupBox4.Controls.Add(this.passwordLabel);
        this.groupBox4.Controls.Add(this.userNameTextBox);
        this.groupBox4.Controls.Add(this.remotePathTextBox);
        this.groupBox4.Controls.Add(this.userNameLabel);
        this.groupBox4.Controls.Add(this.remotePathLabel);
        this.groupBox4.Controls.Add(this.hostTextBox);
        this.groupBox4.Controls.Add(this.hostLabel);
        this.groupBox4.Location = new System.Drawing.Point(11, 56);
        this.groupBox4.Name = "groupBox4";
        this.groupBox4.Size = new System.Drawing.Size(358, 217);
        this.groupBox4.TabIndex = 6;
        this.groupBox4.TabStop = false;
        this.groupBox4.Text = "SSH特别设定";
        // 
        // statusLabel
        // 
        this.statusLabel.AutoSize = true;
        this.statusLabel.Location = new System.Drawing.Point(201, 186);
        this.statusLabel.Name = "statusLabel";
        this.statusLabel.Size = new System.Drawing.Size(29, 12);
        this.statusLabel.TabIndex = 15;
        this.statusLabel.Text = StringResources.Get(518062802);
        // 
        // button5
        // 
        this.button5.Location = new System.Drawing.Point(103, 181);
        this.button5.Name = "button5";
        this.button5.Size = new System.Drawing.Size(84, 23);
        this.button5.TabIndex = 14;
        this.button5.Text = "测试连接";
        this.button5.UseVisualStyleBackColor = true;
        this.button5.Click += new System.EventHandler(this.button5_Click);
        // 
        // portTextBox
        // 
        this.portTextBox.Location = new System.Drawing.Point(103, 115);
        this.portTextBox.Name = "portTextBox";
        this.portTextBox.Size = new System.Drawing.Size(68, 21);
        this.portTextBox.TabIndex = 13;
        this.portTextBox.Text = StringResources.Get(518062728);
        // 
        // portLabel
        // 
        this.portLabel.AutoSize = true;
        this.portLabel.Location = new System.Drawing.Point(56, 118);
        this.portLabel.Name = "portLabel";
        this.portLabel.Size = new System.Drawing.Size(41, 12);
        this.portLabel.TabIndex = 12;
        this.portLabel.Text = "端口号";
        // 
        // passwordTextBox
        // 
        this.passwordTextBox.Location = new System.Drawing.Point(103, 85);
        this.passwordTextBox.Name = "passwordTextBox";
        this.passwordTextBox.Size = new System.Drawing.Size(207, 21);
        this.passwordTextBox.TabIndex = 11;
        // 
        // passwordLabel
        // 
        this.passwordLabel.AutoSize = true;
        this.passwordLabel.Location = new System.Drawing.Point(56, 88);
        this.passwordLabel.Name = "passwordLabel";
        this.passwordLabel.Size = new System.Drawing.Size(41, 12);
        this.passwordLabel.TabIndex = 10;
        this.passwordLabel.Text = "SSH口令 ：";
        // 
        // userNameTextBox
        // 
        this.userNameTextBox.Location = new System.Drawing.Point(103, 54);
        this.userNameTextBox.Name = "userNameTextBox";
        this.userNameTextBox.Size = new System.Drawing.Size(207, 21);
        this.userNameTextBox.TabIndex = 9;
        // 
        // remotePathTextBox
        // 
        this.remotePathTextBox.Location = new System.Drawing.Point(103, 145);
        this.remotePathTextBox.Name = "remotePathTextBox";
        this.remotePathTextBox.Size = new System.Drawing.Size(207, 21);
        this.remotePathTextBox.TabIndex = 3;
        this.remotePathTextBox.Text = "/EquipmentBackup/";
        // 
        // userNameLabel
        // 
        this.userNameLabel.AutoSize = true;
        this.userNameLabel.Location = new System.Drawing.Point(44, 57);
        this.userNameLabel.Name = "userNameLabel";
        this.userNameLabel.Size = new System.Drawing.Size(53, 12);
        this.userNameLabel.TabIndex = 8;
        this.userNameLabel.Text = "用户名";
        // 
        // remotePathLabel
        // 
        this.remotePathLabel.AutoSize = true;
        this.remotePathLabel.Location = new System.Drawing.Point(14, 148);
        this.remotePathLabel.Name = "remotePathLabel";
        this.remotePathLabel.Size = new System.Drawing.Size(83, 12);
        this.remotePathLabel.TabIndex = 2;
        this.remotePathLabel.Text = "备份文件路径：";
        // 
        // hostTextBox
        // 
        this.hostTextBox.Location = new System.Drawing.Point(103, 23);
        this.hostTextBox.Name = "hostTextBox";
        this.hostTextBox.Size = new System.Drawing.Size(207, 21);
        this.hostTextBox.TabIndex = 7;
        this.toolTip1.SetToolTip(this.hostTextBox, StringResources.Get(518063101));
        this.hostTextBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.hostTextBox_KeyUp);
        // 
        // hostLabel
        // 
        this.hostLabel.AutoSize = true;
        this.hostLabel.Location = new System.Drawing.Point(38, 26);
        this.hostLabel.Name = "hostLabel";
        this.hostLabel.Size = new System.Drawing.Size(59, 12);
        this.hostLabel.TabIndex = 6;
        this.hostLabel.Text = "目标IP：";
        // 
        // projectNameTextBox
        // 
        this.projectNameTextBox.Location = new System.Drawing.Point(81, 14);
        this.projectNameTextBox.Name = "projectNameTextBox";
        this.projectNameTextBox.Size = new System.Drawing.Size(288, 21);
        this.projectNameTextBox.TabIndex = 1;
        // 
        // projectNameLabel
        // 
        this.projectNameLabel.AutoSize = true;
        this.projectNameLabel.Location = new System.Drawing.Point(12, 17);
        this.projectNameLabel.Name = "projectNameLabel";
        this.projectNameLabel.Size = new System.Drawing.Size(65, 12);
        this.projectNameLabel.TabIndex = 0;
        this.projectNameLabel.Text = "Project Name";
        // 
        // tabPage2
        // 
        this.tabPage2.Controls.Add(this.dailyGroupBox);
        this.tabPage2.Controls.Add(this.dailyRadioButton);
        this.tabPage2.Controls.Add(this.weekGroupBox);
        this.tabPage2.Controls.Add(this.weeklyRadioButton);
        this.tabPage2.Controls.Add(this.monthGroupBox);
        this.tabPage2.Controls.Add(this.monthlyRadioButton);
        this.tabPage2.Location = new System.Drawing.Point(4, 22);
        this.tabPage2.Name = "tabPage2";
        this.tabPage2.Size = new System.Drawing.Size(668, 386);
        this.tabPage2.TabIndex = 2;
        this.tabPage2.Text = "Timed tasks";
        this.tabPage2.UseVisualStyleBackColor = true;
        // 
        // dailyGroupBox
        // 
        this.dailyGroupBox.Controls.Add(this.intervalPanel);
        this.dailyGroupBox.Controls.Add(this.fixedTimePanel);
        this.dailyGroupBox.Controls.Add(this.intervalRadioButton);
        this.dailyGroupBox.Controls.Add(this.fixedTimeRadioButton);
        this.dailyGroupBox.Location = new System.Drawing.Point(14, 314);
        this.dailyGroupBox.Name = "dailyGroupBox";
        this.dailyGroupBox.Size = new System.Drawing.Size(640, 62);
        this.dailyGroupBox.TabIndex = 38;
        this.dailyGroupBox.TabStop = false;
        // 
        // intervalPanel
        // 
        this.intervalPanel.Controls.Add(this.intervalHourUpDown);
        this.intervalPanel.Controls.Add(this.intervalSecondLabel);
        this.intervalPanel.Controls.Add(this.intervalHourLabel);
        this.intervalPanel.Controls.Add(this.intervalSecondUpDown);
        this.intervalPanel.Controls.Add(this.intervalMinuteUpDown);
        this.intervalPanel.Controls.Add(this.intervalMinuteLabel);
        this.intervalPanel.Location = new System.Drawing.Point(402, 19);
        this.intervalPanel.Name = "intervalPanel";
        this.intervalPanel.Size = new System.Drawing.Size(219, 28);
        this.intervalPanel.TabIndex = 36;
        // 
        // intervalHourUpDown
        // 
        this.intervalHourUpDown.Location = new System.Drawing.Point(3, 3);
        this.intervalHourUpDown.Maximum = new decimal(new int[] {
        23,
        0,
        0,
        0});
        this.intervalHourUpDown.Name = "intervalHourUpDown";
        this.intervalHourUpDown.Size = new System.Drawing.Size(34, 21);
        this.intervalHourUpDown.TabIndex = 38;
        // 
        // intervalSecondLabel
        // 
        this.intervalSecondLabel.AutoSize = true;
        this.intervalSecondLabel.Location = new System.Drawing.Point(185, 8);
        this.intervalSecondLabel.Name = "intervalSecondLabel";
        this.intervalSecondLabel.Size = new System.Drawing.Size(17, 12);
        this.intervalSecondLabel.TabIndex = 43;
        this.intervalSecondLabel.Text = "：";
        // 
        // intervalHourLabel
        // 
        this.intervalHourLabel.AutoSize = true;
        this.intervalHourLabel.Location = new System.Drawing.Point(43, 8);
        this.intervalHourLabel.Name = "intervalHourLabel";
        this.intervalHourLabel.Size = new System.Drawing.Size(17, 12);
        this.intervalHourLabel.TabIndex = 39;
        this.intervalHourLabel.Text = "：";
        // 
        // intervalSecondUpDown
        // 
        this.intervalSecondUpDown.Location = new System.Drawing.Point(145, 3);
        this.intervalSecondUpDown.Maximum = new decimal(new int[] {
        59,
        0,
        0,
        0});
        this.intervalSecondUpDown.Name = "intervalSecondUpDown";
        this.intervalSecondUpDown.Size = new System.Drawing.Size(34, 21);
        this.intervalSecondUpDown.TabIndex = 42;
        // 
        // intervalMinuteUpDown
        // 
        this.intervalMinuteUpDown.Location = new System.Drawing.Point(74, 3);
        this.intervalMinuteUpDown.Maximum = new decimal(new int[] {
        59,
        0,
        0,
        0});
        this.intervalMinuteUpDown.Name = "intervalMinuteUpDown";
        this.intervalMinuteUpDown.Size = new System.Drawing.Size(34, 21);
        this.intervalMinuteUpDown.TabIndex = 40;
        // 
        // intervalMinuteLabel
        // 
        this.intervalMinuteLabel.AutoSize = true;
        this.intervalMinuteLabel.Location = new System.Drawing.Point(114, 8);
        this.intervalMinuteLabel.Name = "intervalMinuteLabel";
        this.intervalMinuteLabel.Size = new System.Drawing.Size(17, 12);
        this.intervalMinuteLabel.TabIndex = 41;
        this.intervalMinuteLabel.Text = "：";
        // 
        // fixedTimePanel
        // 
        this.fixedTimePanel.Controls.Add(this.dailyMinuteUpDown);
        this.fixedTimePanel.Controls.Add(this.dailyHourUpDown);
        this.fixedTimePanel.Controls.Add(this.dailyHourLabel);
        this.fixedTimePanel.Controls.Add(this.dailyMinuteLabel);
        this.fixedTimePanel.Location = new System.Drawing.Point(110, 19);
        this.fixedTimePanel.Name = "fixedTimePanel";
        this.fixedTimePanel.Size = new System.Drawing.Size(147, 28);
        this.fixedTimePanel.TabIndex = 36;
        // 
        // dailyMinuteUpDown
        // 
        this.dailyMinuteUpDown.Location = new System.Drawing.Point(75, 3);
        this.dailyMinuteUpDown.Maximum = new decimal(new int[] {
        59,
        0,
        0,
        0});
        this.dailyMinuteUpDown.Name = "dailyMinuteUpDown";
        this.dailyMinuteUpDown.Size = new System.Drawing.Size(34, 21);
        this.dailyMinuteUpDown.TabIndex = 34;
        // 
        // dailyHourUpDown
        // 
        this.dailyHourUpDown.Location = new System.Drawing.Point(4, 3);
        this.dailyHourUpDown.Maximum = new decimal(new int[] {
        23,
        0,
        0,
        0});
        this.dailyHourUpDown.Name = "dailyHourUpDown";
        this.dailyHourUpDown.Size = new System.Drawing.Size(34, 21);
        this.dailyHourUpDown.TabIndex = 32;
        // 
        // dailyHourLabel
        // 
        this.dailyHourLabel.AutoSize = true;
        this.dailyHourLabel.Location = new System.Drawing.Point(44, 8);
        this.dailyHourLabel.Name = "dailyHourLabel";
        this.dailyHourLabel.Size = new System.Drawing.Size(17, 12);
        this.dailyHourLabel.TabIndex = 33;
        this.dailyHourLabel.Text = "：";
        // 
        // dailyMinuteLabel
        // 
        this.dailyMinuteLabel.AutoSize = true;
        this.dailyMinuteLabel.Location = new System.Drawing.Point(115, 8);
        this.dailyMinuteLabel.Name = "dailyMinuteLabel";
        this.dailyMinuteLabel.Size = new System.Drawing.Size(17, 12);
        this.dailyMinuteLabel.TabIndex = 35;
        this.dailyMinuteLabel.Text = "：";
        // 
        // intervalRadioButton
        // 
        this.intervalRadioButton.AutoSize = true;
        this.intervalRadioButton.Location = new System.Drawing.Point(323, 26);
        this.intervalRadioButton.Name = "intervalRadioButton";
        this.intervalRadioButton.Size = new System.Drawing.Size(83, 16);
        this.intervalRadioButton.TabIndex = 37;
        this.intervalRadioButton.Text = "每天-按固定间隔值：";
        this.intervalRadioButton.UseVisualStyleBackColor = true;
        this.intervalRadioButton.CheckedChanged += new System.EventHandler(this.dailyModeRadioButton_CheckedChanged);
        // 
        // fixedTimeRadioButton
        // 
        this.fixedTimeRadioButton.AutoSize = true;
        this.fixedTimeRadioButton.Checked = true;
        this.fixedTimeRadioButton.Location = new System.Drawing.Point(30, 24);
        this.fixedTimeRadioButton.Name = "fixedTimeRadioButton";
        this.fixedTimeRadioButton.Size = new System.Drawing.Size(83, 16);
        this.fixedTimeRadioButton.TabIndex = 36;
        this.fixedTimeRadioButton.TabStop = true;
        this.fixedTimeRadioButton.Text = "每天-无间隔";
        this.fixedTimeRadioButton.UseVisualStyleBackColor = true;
        this.fixedTimeRadioButton.CheckedChanged += new System.EventHandler(this.dailyModeRadioButton_CheckedChanged);
        // 
        // dailyRadioButton
        // 
        this.dailyRadioButton.AutoSize = true;
        this.dailyRadioButton.Location = new System.Drawing.Point(14, 298);
        this.dailyRadioButton.Name = "dailyRadioButton";
        this.dailyRadioButton.Size = new System.Drawing.Size(47, 16);
        this.dailyRadioButton.TabIndex = 37;
        this.dailyRadioButton.Text = "每天";
        this.dailyRadioButton.UseVisualStyleBackColor = true;
        this.dailyRadioButton.CheckedChanged += new System.EventHandler(this.scheduleRadioButton_CheckedChanged);
        // 
        // weekGroupBox
        // 
        this.weekGroupBox.Controls.Add(this.weekMinuteLabel);
        this.weekGroupBox.Controls.Add(this.weekMinuteUpDown);
        this.weekGroupBox.Controls.Add(this.weekHourLabel);
        this.weekGroupBox.Controls.Add(this.weekHourUpDown);
        this.weekGroupBox.Controls.Add(this.weekStartLabel);
        this.weekGroupBox.Controls.Add(this.weekDayCheckBox7);
        this.weekGroupBox.Controls.Add(this.weekDayCheckBox6);
        this.weekGroupBox.Controls.Add(this.weekDayCheckBox5);
        this.weekGroupBox.Controls.Add(this.weekDayCheckBox4);
        this.weekGroupBox.Controls.Add(this.weekDayCheckBox3);
        this.weekGroupBox.Controls.Add(this.weekDayCheckBox2);
        this.weekGroupBox.Controls.Add(this.weekDayCheckBox1);
        this.weekGroupBox.Location = new System.Drawing.Point(14, 191);
        this.weekGroupBox.Name = "weekGroupBox";
        this.weekGroupBox.Size = new System.Drawing.Size(640, 92);
        this.weekGroupBox.TabIndex = 36;
        this.weekGroupBox.TabStop = false;
        // 
        // weekMinuteLabel
        // 
        this.weekMinuteLabel.AutoSize = true;
        this.weekMinuteLabel.Location = new System.Drawing.Point(179, 60);
        this.weekMinuteLabel.Name = "weekMinuteLabel";
        this.weekMinuteLabel.Size = new System.Drawing.Size(17, 12);
        this.weekMinuteLabel.TabIndex = 35;
        this.weekMinuteLabel.Text = "：";
        // 
        // weekMinuteUpDown
        // 
        this.weekMinuteUpDown.Location = new System.Drawing.Point(139, 55);
        this.weekMinuteUpDown.Maximum = new decimal(new int[] {
        59,
        0,
        0,
        0});
        this.weekMinuteUpDown.Name = "weekMinuteUpDown";
        this.weekMinuteUpDown.Size = new System.Drawing.Size(34, 21);
        this.weekMinuteUpDown.TabIndex = 34;
        // 
        // weekHourLabel
        // 
        this.weekHourLabel.AutoSize = true;
        this.weekHourLabel.Location = new System.Drawing.Point(108, 60);
        this.weekHourLabel.Name = "weekHourLabel";
        this.weekHourLabel.Size = new System.Drawing.Size(17, 12);
        this.weekHourLabel.TabIndex = 33;
        this.weekHourLabel.Text = "：";
        // 
        // weekHourUpDown
        // 
        this.weekHourUpDown.Location = new System.Drawing.Point(68, 55);
        this.weekHourUpDown.Maximum = new decimal(new int[] {
        23,
        0,
        0,
        0});
        this.weekHourUpDown.Name = "weekHourUpDown";
        this.weekHourUpDown.Size = new System.Drawing.Size(34, 21);
        this.weekHourUpDown.TabIndex = 32;
        // 
        // weekStartLabel
        // 
        this.weekStartLabel.AutoSize = true;
        this.weekStartLabel.Location = new System.Drawing.Point(25, 60);
        this.weekStartLabel.Name = "weekStartLabel";
        this.weekStartLabel.Size = new System.Drawing.Size(41, 12);
        this.weekStartLabel.TabIndex = 31;
        this.weekStartLabel.Text = "开始于";
        // 
        // weekDayCheckBox7
        // 
        this.weekDayCheckBox7.AutoSize = true;
        this.weekDayCheckBox7.Location = new System.Drawing.Point(466, 26);
        this.weekDayCheckBox7.Name = "weekDayCheckBox7";
        this.weekDayCheckBox7.Size = new System.Drawing.Size(60, 16);
        this.weekDayCheckBox7.TabIndex = 6;
        this.weekDayCheckBox7.Text = "Saturday";
        this.weekDayCheckBox7.UseVisualStyleBackColor = true;
        // 
        // weekDayCheckBox6
        // 
        this.weekDayCheckBox6.AutoSize = true;
        this.weekDayCheckBox6.Location = new System.Drawing.Point(391, 26);
        this.weekDayCheckBox6.Name = "weekDayCheckBox6";
        this.weekDayCheckBox6.Size = new System.Drawing.Size(60, 16);
        this.weekDayCheckBox6.TabIndex = 5;
        this.weekDayCheckBox6.Text = "Friday";
        this.weekDayCheckBox6.UseVisualStyleBackColor = true;
        // 
        // weekDayCheckBox5
        // 
        this.weekDayCheckBox5.AutoSize = true;
        this.weekDayCheckBox5.Location = new System.Drawing.Point(316, 26);
        this.weekDayCheckBox5.Name = "weekDayCheckBox5";
        this.weekDayCheckBox5.Size = new System.Drawing.Size(60, 16);
        this.weekDayCheckBox5.TabIndex = 4;
        this.weekDayCheckBox5.Text = "Thrsday";
        this.weekDayCheckBox5.UseVisualStyleBackColor = true;
        // 
        // weekDayCheckBox4
        // 
        this.weekDayCheckBox4.AutoSize = true;
        this.weekDayCheckBox4.Location = new System.Drawing.Point(244, 26);
        this.weekDayCheckBox4.Name = "weekDayCheckBox4";
        this.weekDayCheckBox4.Size = new System.Drawing.Size(60, 16);
        this.weekDayCheckBox4.TabIndex = 3;
        this.weekDayCheckBox4.Text = "Wendsday";
        this.weekDayCheckBox4.UseVisualStyleBackColor = true;
        // 
        // weekDayCheckBox3
        // 
        this.weekDayCheckBox3.AutoSize = true;
        this.weekDayCheckBox3.Location = new System.Drawing.Point(172, 26);
        this.weekDayCheckBox3.Name = "weekDayCheckBox3";
        this.weekDayCheckBox3.Size = new System.Drawing.Size(60, 16);
        this.weekDayCheckBox3.TabIndex = 2;
        this.weekDayCheckBox3.Text = "Tuesday";
        this.weekDayCheckBox3.UseVisualStyleBackColor = true;
        // 
        // weekDayCheckBox2
        // 
        this.weekDayCheckBox2.AutoSize = true;
        this.weekDayCheckBox2.Location = new System.Drawing.Point(100, 26);
        this.weekDayCheckBox2.Name = "weekDayCheckBox2";
        this.weekDayCheckBox2.Size = new System.Drawing.Size(60, 16);
        this.weekDayCheckBox2.TabIndex = 1;
        this.weekDayCheckBox2.Text = "Monday";
        this.weekDayCheckBox2.UseVisualStyleBackColor = true;
        // 
        // weekDayCheckBox1
        // 
        this.weekDayCheckBox1.AutoSize = true;
        this.weekDayCheckBox1.Location = new System.Drawing.Point(27, 26);
        this.weekDayCheckBox1.Name = "weekDayCheckBox1";
        this.weekDayCheckBox1.Size = new System.Drawing.Size(60, 16);
        this.weekDayCheckBox1.TabIndex = 0;
        this.weekDayCheckBox1.Text = "Sunday";
        this.weekDayCheckBox1.UseVisualStyleBackColor = true;
        // 
        // weeklyRadioButton
        // 
        this.weeklyRadioButton.AutoSize = true;
        this.weeklyRadioButton.Location = new System.Drawing.Point(14, 175);
        this.weeklyRadioButton.Name = "weeklyRadioButton";
        this.weeklyRadioButton.Size = new System.Drawing.Size(47, 16);
        this.weeklyRadioButton.TabIndex = 2;
        this.weeklyRadioButton.Text = "每周";
        this.weeklyRadioButton.UseVisualStyleBackColor = true;
        this.weeklyRadioButton.CheckedChanged += new System.EventHandler(this.scheduleRadioButton_CheckedChanged);
        // 
        // monthGroupBox
        // 
        this.monthGroupBox.Controls.Add(this.monthMinuteLabel);
        this.monthGroupBox.Controls.Add(this.monthMinuteUpDown);
        this.monthGroupBox.Controls.Add(this.monthHourLabel);
        this.monthGroupBox.Controls.Add(this.monthHourUpDown);
        this.monthGroupBox.Controls.Add(this.monthStartLabel);
        this.monthGroupBox.Controls.Add(this.monthDayCheckBox31);
        this.monthGroupBox.Controls.Add(this.monthDayCheckBox30);
        this.monthGroupBox.Controls.Add(this.monthDayCheckBox29);
        this.monthGroupBox.Controls.Add(this.monthDayCheckBox28);
        this.monthGroupBox.Controls.Add(this.monthDayCheckBox27);
        this.monthGroupBox.Controls.Add(this.monthDayCheckBox26);
        this.monthGroupBox.Controls.Add(this.monthDayCheckBox25);
        this.monthGroupBox.Controls.Add(this.monthDayCheckBox24);
        this.monthGroupBox.Controls.Add(this.monthDayCheckBox23);
        this.monthGroupBox.Controls.Add(this.monthDayCheckBox22);
        this.monthGroupBox.Controls.Add(this.monthDayCheckBox21);
        this.monthGroupBox.Controls.Add(this.monthDayCheckBox20);
        this.monthGroupBox.Controls.Add(this.monthDayCheckBox19);
        this.monthGroupBox.Controls.Add(this.monthDayCheckBox18);
        this.monthGroupBox.Controls.Add(this.monthDayCheckBox17);
        this.monthGroupBox.Controls.Add(this.monthDayCheckBox16);
        this.monthGroupBox.Controls.Add(this.monthDayCheckBox15);
        this.monthGroupBox.Controls.Add(this.monthDayCheckBox14);
        this.monthGroupBox.Controls.Add(this.monthDayCheckBox13);
        this.monthGroupBox.Controls.Add(this.monthDayCheckBox12);
        this.monthGroupBox.Controls.Add(this.monthDayCheckBox11);
        this.monthGroupBox.Controls.Add(this.monthDayCheckBox10);
        this.monthGroupBox.Controls.Add(this.monthDayCheckBox9);
        this.monthGroupBox.Controls.Add(this.monthDayCheckBox8);
        this.monthGroupBox.Controls.Add(this.monthDayCheckBox7);
        this.monthGroupBox.Controls.Add(this.monthDayCheckBox6);
        this.monthGroupBox.Controls.Add(this.monthDayCheckBox5);
        this.monthGroupBox.Controls.Add(this.monthDayCheckBox4);
        this.monthGroupBox.Controls.Add(this.monthDayCheckBox3);
        this.monthGroupBox.Controls.Add(this.monthDayCheckBox2);
        this.monthGroupBox.Controls.Add(this.monthDayCheckBox1);
        this.monthGroupBox.Location = new System.Drawing.Point(14, 25);
        this.monthGroupBox.Name = "monthGroupBox";
        this.monthGroupBox.Size = new System.Drawing.Size(640, 137);
        this.monthGroupBox.TabIndex = 1;
        this.monthGroupBox.TabStop = false;
        // 
        // monthMinuteLabel
        // 
        this.monthMinuteLabel.AutoSize = true;
        this.monthMinuteLabel.Location = new System.Drawing.Point(240, 107);
        this.monthMinuteLabel.Name = "monthMinuteLabel";
        this.monthMinuteLabel.Size = new System.Drawing.Size(17, 12);
        this.monthMinuteLabel.TabIndex = 35;
        this.monthMinuteLabel.Text = "：";
        // 
        // monthMinuteUpDown
        // 
        this.monthMinuteUpDown.Location = new System.Drawing.Point(200, 102);
        this.monthMinuteUpDown.Maximum = new decimal(new int[] {
        59,
        0,
        0,
        0});
        this.monthMinuteUpDown.Name = "monthMinuteUpDown";
        this.monthMinuteUpDown.Size = new System.Drawing.Size(34, 21);
        this.monthMinuteUpDown.TabIndex = 34;
        // 
        // monthHourLabel
        // 
        this.monthHourLabel.AutoSize = true;
        this.monthHourLabel.Location = new System.Drawing.Point(169, 107);
        this.monthHourLabel.Name = "monthHourLabel";
        this.monthHourLabel.Size = new System.Drawing.Size(17, 12);
        this.monthHourLabel.TabIndex = 33;
        this.monthHourLabel.Text = "：";
        // 
        // monthHourUpDown
        // 
        this.monthHourUpDown.Location = new System.Drawing.Point(129, 102);
        this.monthHourUpDown.Maximum = new decimal(new int[] {
        23,
        0,
        0,
        0});
        this.monthHourUpDown.Name = "monthHourUpDown";
        this.monthHourUpDown.Size = new System.Drawing.Size(34, 21);
        this.monthHourUpDown.TabIndex = 32;
        // 
        // monthStartLabel
        // 
        this.monthStartLabel.AutoSize = true;
        this.monthStartLabel.Location = new System.Drawing.Point(86, 107);
        this.monthStartLabel.Name = "monthStartLabel";
        this.monthStartLabel.Size = new System.Drawing.Size(41, 12);
        this.monthStartLabel.TabIndex = 31;
        this.monthStartLabel.Text = "开始于";
        // 
        // monthDayCheckBox31
        // 
        this.monthDayCheckBox31.AutoSize = true;
        this.monthDayCheckBox31.Location = new System.Drawing.Point(27, 103);
        this.monthDayCheckBox31.Name = "monthDayCheckBox31";
        this.monthDayCheckBox31.Size = new System.Drawing.Size(36, 16);
        this.monthDayCheckBox31.TabIndex = 30;
        this.monthDayCheckBox31.Text = "31日";
        this.monthDayCheckBox31.UseVisualStyleBackColor = true;
        // 
        // monthDayCheckBox30
        // 
        this.monthDayCheckBox30.AutoSize = true;
        this.monthDayCheckBox30.Location = new System.Drawing.Point(557, 77);
        this.monthDayCheckBox30.Name = "monthDayCheckBox30";
        this.monthDayCheckBox30.Size = new System.Drawing.Size(36, 16);
        this.monthDayCheckBox30.TabIndex = 29;
        this.monthDayCheckBox30.Text = "30日";
        this.monthDayCheckBox30.UseVisualStyleBackColor = true;
        // 
        // monthDayCheckBox29
        // 
        this.monthDayCheckBox29.AutoSize = true;
        this.monthDayCheckBox29.Location = new System.Drawing.Point(499, 77);
        this.monthDayCheckBox29.Name = "monthDayCheckBox29";
        this.monthDayCheckBox29.Size = new System.Drawing.Size(36, 16);
        this.monthDayCheckBox29.TabIndex = 28;
        this.monthDayCheckBox29.Text = "29日";
        this.monthDayCheckBox29.UseVisualStyleBackColor = true;
        // 
        // monthDayCheckBox28
        // 
        this.monthDayCheckBox28.AutoSize = true;
        this.monthDayCheckBox28.Location = new System.Drawing.Point(439, 77);
        this.monthDayCheckBox28.Name = "monthDayCheckBox28";
        this.monthDayCheckBox28.Size = new System.Drawing.Size(36, 16);
        this.monthDayCheckBox28.TabIndex = 27;
        this.monthDayCheckBox28.Text = "28日";
        this.monthDayCheckBox28.UseVisualStyleBackColor = true;
        // 
        // monthDayCheckBox27
        // 
        this.monthDayCheckBox27.AutoSize = true;
        this.monthDayCheckBox27.Location = new System.Drawing.Point(379, 77);
        this.monthDayCheckBox27.Name = "monthDayCheckBox27";
        this.monthDayCheckBox27.Size = new System.Drawing.Size(36, 16);
        this.monthDayCheckBox27.TabIndex = 26;
        this.monthDayCheckBox27.Text = "27日";
        this.monthDayCheckBox27.UseVisualStyleBackColor = true;
        // 
        // monthDayCheckBox26
        // 
        this.monthDayCheckBox26.AutoSize = true;
        this.monthDayCheckBox26.Location = new System.Drawing.Point(317, 77);
        this.monthDayCheckBox26.Name = "monthDayCheckBox26";
        this.monthDayCheckBox26.Size = new System.Drawing.Size(36, 16);
        this.monthDayCheckBox26.TabIndex = 25;
        this.monthDayCheckBox26.Text = "26日";
        this.monthDayCheckBox26.UseVisualStyleBackColor = true;
        // 
        // monthDayCheckBox25
        // 
        this.monthDayCheckBox25.AutoSize = true;
        this.monthDayCheckBox25.Location = new System.Drawing.Point(256, 77);
        this.monthDayCheckBox25.Name = "monthDayCheckBox25";
        this.monthDayCheckBox25.Size = new System.Drawing.Size(36, 16);
        this.monthDayCheckBox25.TabIndex = 24;
        this.monthDayCheckBox25.Text = "25日";
        this.monthDayCheckBox25.UseVisualStyleBackColor = true;
        // 
        // monthDayCheckBox24
        // 
        this.monthDayCheckBox24.AutoSize = true;
        this.monthDayCheckBox24.Location = new System.Drawing.Point(200, 77);
        this.monthDayCheckBox24.Name = "monthDayCheckBox24";
        this.monthDayCheckBox24.Size = new System.Drawing.Size(36, 16);
        this.monthDayCheckBox24.TabIndex = 23;
        this.monthDayCheckBox24.Text = "24日";
        this.monthDayCheckBox24.UseVisualStyleBackColor = true;
        // 
        // monthDayCheckBox23
        // 
        this.monthDayCheckBox23.AutoSize = true;
        this.monthDayCheckBox23.Location = new System.Drawing.Point(143, 77);
        this.monthDayCheckBox23.Name = "monthDayCheckBox23";
        this.monthDayCheckBox23.Size = new System.Drawing.Size(36, 16);
        this.monthDayCheckBox23.TabIndex = 22;
        this.monthDayCheckBox23.Text = "23日";
        this.monthDayCheckBox23.UseVisualStyleBackColor = true;
        // 
        // monthDayCheckBox22
        // 
        this.monthDayCheckBox22.AutoSize = true;
        this.monthDayCheckBox22.Location = new System.Drawing.Point(86, 77);
        this.monthDayCheckBox22.Name = "monthDayCheckBox22";
        this.monthDayCheckBox22.Size = new System.Drawing.Size(36, 16);
        this.monthDayCheckBox22.TabIndex = 21;
        this.monthDayCheckBox22.Text = "22日";
        this.monthDayCheckBox22.UseVisualStyleBackColor = true;
        // 
        // monthDayCheckBox21
        // 
        this.monthDayCheckBox21.AutoSize = true;
        this.monthDayCheckBox21.Location = new System.Drawing.Point(27, 77);
        this.monthDayCheckBox21.Name = "monthDayCheckBox21";
        this.monthDayCheckBox21.Size = new System.Drawing.Size(36, 16);
        this.monthDayCheckBox21.TabIndex = 20;
        this.monthDayCheckBox21.Text = StringResources.Get(518062728);
        this.monthDayCheckBox21.UseVisualStyleBackColor = true;
        // 
        // monthDayCheckBox20
        // 
        this.monthDayCheckBox20.AutoSize = true;
        this.monthDayCheckBox20.Location = new System.Drawing.Point(557, 51);
        this.monthDayCheckBox20.Name = "monthDayCheckBox20";
        this.monthDayCheckBox20.Size = new System.Drawing.Size(36, 16);
        this.monthDayCheckBox20.TabIndex = 19;
        this.monthDayCheckBox20.Text = "20日";
        this.monthDayCheckBox20.UseVisualStyleBackColor = true;
        // 
        // monthDayCheckBox19
        // 
        this.monthDayCheckBox19.AutoSize = true;
        this.monthDayCheckBox19.Location = new System.Drawing.Point(499, 51);
        this.monthDayCheckBox19.Name = "monthDayCheckBox19";
        this.monthDayCheckBox19.Size = new System.Drawing.Size(36, 16);
        this.monthDayCheckBox19.TabIndex = 18;
        this.monthDayCheckBox19.Text = "19日";
        this.monthDayCheckBox19.UseVisualStyleBackColor = true;
        // 
        // monthDayCheckBox18
        // 
        this.monthDayCheckBox18.AutoSize = true;
        this.monthDayCheckBox18.Location = new System.Drawing.Point(439, 51);
        this.monthDayCheckBox18.Name = "monthDayCheckBox18";
        this.monthDayCheckBox18.Size = new System.Drawing.Size(36, 16);
        this.monthDayCheckBox18.TabIndex = 17;
        this.monthDayCheckBox18.Text = "18日";
        this.monthDayCheckBox18.UseVisualStyleBackColor = true;
        // 
        // monthDayCheckBox17
        // 
        this.monthDayCheckBox17.AutoSize = true;
        this.monthDayCheckBox17.Location = new System.Drawing.Point(379, 51);
        this.monthDayCheckBox17.Name = "monthDayCheckBox17";
        this.monthDayCheckBox17.Size = new System.Drawing.Size(36, 16);
        this.monthDayCheckBox17.TabIndex = 16;
        this.monthDayCheckBox17.Text = "17日";
        this.monthDayCheckBox17.UseVisualStyleBackColor = true;
        // 
        // monthDayCheckBox16
        // 
        this.monthDayCheckBox16.AutoSize = true;
        this.monthDayCheckBox16.Location = new System.Drawing.Point(317, 51);
        this.monthDayCheckBox16.Name = "monthDayCheckBox16";
        this.monthDayCheckBox16.Size = new System.Drawing.Size(36, 16);
        this.monthDayCheckBox16.TabIndex = 15;
        this.monthDayCheckBox16.Text = "16日";
        this.monthDayCheckBox16.UseVisualStyleBackColor = true;
        // 
        // monthDayCheckBox15
        // 
        this.monthDayCheckBox15.AutoSize = true;
        this.monthDayCheckBox15.Location = new System.Drawing.Point(256, 51);
        this.monthDayCheckBox15.Name = "monthDayCheckBox15";
        this.monthDayCheckBox15.Size = new System.Drawing.Size(36, 16);
        this.monthDayCheckBox15.TabIndex = 14;
        this.monthDayCheckBox15.Text = "15日";
        this.monthDayCheckBox15.UseVisualStyleBackColor = true;
        // 
        // monthDayCheckBox14
        // 
        this.monthDayCheckBox14.AutoSize = true;
        this.monthDayCheckBox14.Location = new System.Drawing.Point(200, 51);
        this.monthDayCheckBox14.Name = "monthDayCheckBox14";
        this.monthDayCheckBox14.Size = new System.Drawing.Size(36, 16);
        this.monthDayCheckBox14.TabIndex = 13;
        this.monthDayCheckBox14.Text = "14日";
        this.monthDayCheckBox14.UseVisualStyleBackColor = true;
        // 
        // monthDayCheckBox13
        // 
        this.monthDayCheckBox13.AutoSize = true;
        this.monthDayCheckBox13.Location = new System.Drawing.Point(143, 51);
        this.monthDayCheckBox13.Name = "monthDayCheckBox13";
        this.monthDayCheckBox13.Size = new System.Drawing.Size(36, 16);
        this.monthDayCheckBox13.TabIndex = 12;
        this.monthDayCheckBox13.Text = "13日";
        this.monthDayCheckBox13.UseVisualStyleBackColor = true;
        // 
        // monthDayCheckBox12
        // 
        this.monthDayCheckBox12.AutoSize = true;
        this.monthDayCheckBox12.Location = new System.Drawing.Point(86, 51);
        this.monthDayCheckBox12.Name = "monthDayCheckBox12";
        this.monthDayCheckBox12.Size = new System.Drawing.Size(36, 16);
        this.monthDayCheckBox12.TabIndex = 11;
        this.monthDayCheckBox12.Text = "12日";
        this.monthDayCheckBox12.UseVisualStyleBackColor = true;
        // 
        // monthDayCheckBox11
        // 
        this.monthDayCheckBox11.AutoSize = true;
        this.monthDayCheckBox11.Location = new System.Drawing.Point(27, 51);
        this.monthDayCheckBox11.Name = "monthDayCheckBox11";
        this.monthDayCheckBox11.Size = new System.Drawing.Size(36, 16);
        this.monthDayCheckBox11.TabIndex = 10;
        this.monthDayCheckBox11.Text = "11日";
        this.monthDayCheckBox11.UseVisualStyleBackColor = true;
        // 
        // monthDayCheckBox10
        // 
        this.monthDayCheckBox10.AutoSize = true;
        this.monthDayCheckBox10.Location = new System.Drawing.Point(557, 26);
        this.monthDayCheckBox10.Name = "monthDayCheckBox10";
        this.monthDayCheckBox10.Size = new System.Drawing.Size(36, 16);
        this.monthDayCheckBox10.TabIndex = 9;
        this.monthDayCheckBox10.Text = "10日";
        this.monthDayCheckBox10.UseVisualStyleBackColor = true;
        // 
        // monthDayCheckBox9
        // 
        this.monthDayCheckBox9.AutoSize = true;
        this.monthDayCheckBox9.Location = new System.Drawing.Point(499, 26);
        this.monthDayCheckBox9.Name = "monthDayCheckBox9";
        this.monthDayCheckBox9.Size = new System.Drawing.Size(30, 16);
        this.monthDayCheckBox9.TabIndex = 8;
        this.monthDayCheckBox9.Text = StringResources.Get(518064376);
        this.monthDayCheckBox9.UseVisualStyleBackColor = true;
        // 
        // monthDayCheckBox8
        // 
        this.monthDayCheckBox8.AutoSize = true;
        this.monthDayCheckBox8.Location = new System.Drawing.Point(439, 26);
        this.monthDayCheckBox8.Name = "monthDayCheckBox8";
        this.monthDayCheckBox8.Size = new System.Drawing.Size(30, 16);
        this.monthDayCheckBox8.TabIndex = 7;
        this.monthDayCheckBox8.Text = "8日";
        this.monthDayCheckBox8.UseVisualStyleBackColor = true;
        // 
        // monthDayCheckBox7
        // 
        this.monthDayCheckBox7.AutoSize = true;
        this.monthDayCheckBox7.Location = new System.Drawing.Point(379, 26);
        this.monthDayCheckBox7.Name = "monthDayCheckBox7";
        this.monthDayCheckBox7.Size = new System.Drawing.Size(30, 16);
        this.monthDayCheckBox7.TabIndex = 6;
        this.monthDayCheckBox7.Text = "7日";
        this.monthDayCheckBox7.UseVisualStyleBackColor = true;
        // 
        // monthDayCheckBox6
        // 
        this.monthDayCheckBox6.AutoSize = true;
        this.monthDayCheckBox6.Location = new System.Drawing.Point(317, 26);
        this.monthDayCheckBox6.Name = "monthDayCheckBox6";
        this.monthDayCheckBox6.Size = new System.Drawing.Size(30, 16);
        this.monthDayCheckBox6.TabIndex = 5;
        this.monthDayCheckBox6.Text = "6日";
        this.monthDayCheckBox6.UseVisualStyleBackColor = true;
        // 
        // monthDayCheckBox5
        // 
        this.monthDayCheckBox5.AutoSize = true;
        this.monthDayCheckBox5.Location = new System.Drawing.Point(256, 26);
        this.monthDayCheckBox5.Name = "monthDayCheckBox5";
        this.monthDayCheckBox5.Size = new System.Drawing.Size(30, 16);
        this.monthDayCheckBox5.TabIndex = 4;
        this.monthDayCheckBox5.Text = "5日";
        this.monthDayCheckBox5.UseVisualStyleBackColor = true;
        // 
        // monthDayCheckBox4
        // 
        this.monthDayCheckBox4.AutoSize = true;
        this.monthDayCheckBox4.Location = new System.Drawing.Point(200, 26);
        this.monthDayCheckBox4.Name = "monthDayCheckBox4";
        this.monthDayCheckBox4.Size = new System.Drawing.Size(30, 16);
        this.monthDayCheckBox4.TabIndex = 3;
        this.monthDayCheckBox4.Text = "4日";
        this.monthDayCheckBox4.UseVisualStyleBackColor = true;
        // 
        // monthDayCheckBox3
        // 
        this.monthDayCheckBox3.AutoSize = true;
        this.monthDayCheckBox3.Location = new System.Drawing.Point(143, 26);
        this.monthDayCheckBox3.Name = "monthDayCheckBox3";
        this.monthDayCheckBox3.Size = new System.Drawing.Size(30, 16);
        this.monthDayCheckBox3.TabIndex = 2;
        this.monthDayCheckBox3.Text = "3日";
        this.monthDayCheckBox3.UseVisualStyleBackColor = true;
        // 
        // monthDayCheckBox2
        // 
        this.monthDayCheckBox2.AutoSize = true;
        this.monthDayCheckBox2.Location = new System.Drawing.Point(86, 26);
        this.monthDayCheckBox2.Name = "monthDayCheckBox2";
        this.monthDayCheckBox2.Size = new System.Drawing.Size(30, 16);
        this.monthDayCheckBox2.TabIndex = 1;
        this.monthDayCheckBox2.Text = StringResources.Get(518074887);
        this.monthDayCheckBox2.UseVisualStyleBackColor = true;
        // 
        // monthDayCheckBox1
        // 
        this.monthDayCheckBox1.AutoSize = true;
        this.monthDayCheckBox1.Location = new System.Drawing.Point(27, 26);
        this.monthDayCheckBox1.Name = "monthDayCheckBox1";
        this.monthDayCheckBox1.Size = new System.Drawing.Size(30, 16);
        this.monthDayCheckBox1.TabIndex = 0;
        this.monthDayCheckBox1.Text = StringResources.Get(518069609);
        this.monthDayCheckBox1.UseVisualStyleBackColor = true;
        // 
        // monthlyRadioButton
        // 
        this.monthlyRadioButton.AutoSize = true;
        this.monthlyRadioButton.Checked = true;
        this.monthlyRadioButton.Location = new System.Drawing.Point(14, 10);
        this.monthlyRadioButton.Name = "monthlyRadioButton";
        this.monthlyRadioButton.Size = new System.Drawing.Size(47, 16);
        this.monthlyRadioButton.TabIndex = 0;
        this.monthlyRadioButton.TabStop = true;
        this.monthlyRadioButton.Text = "每月";
        this.monthlyRadioButton.UseVisualStyleBackColor = true;
        this.monthlyRadioButton.CheckedChanged += new System.EventHandler(this.scheduleRadioButton_CheckedChanged);
        // 
        // tabPage3
        // 
        this.tabPage3.Controls.Add(this.groupBox20);
        this.tabPage3.Controls.Add(this.groupBox7);
        this.tabPage3.Location = new System.Drawing.Point(4, 22);
        this.tabPage3.Name = "tabPage3";
        this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
        this.tabPage3.Size = new System.Drawing.Size(668, 386);
        this.tabPage3.TabIndex = 1;
        this.tabPage3.Text = "Email notification";
        this.tabPage3.UseVisualStyleBackColor = true;
        // 
        // groupBox20
        // 
        this.groupBox20.Controls.Add(this.panel3);
        this.groupBox20.Controls.Add(this.panel2);
        this.groupBox20.Controls.Add(this.label32);
        this.groupBox20.Controls.Add(this.textBox7);
        this.groupBox20.Controls.Add(this.textBox9);
        this.groupBox20.Location = new System.Drawing.Point(15, 143);
        this.groupBox20.Name = "groupBox20";
        this.groupBox20.Size = new System.Drawing.Size(636, 235);
        this.groupBox20.TabIndex = 1;
        this.groupBox20.TabStop = false;
        this.groupBox20.Text = "要发送的模板";
        // 
        // panel3
        // 
        this.panel3.Controls.Add(this.radioButton9);
        this.panel3.Controls.Add(this.radioButton8);
        this.panel3.Location = new System.Drawing.Point(343, 20);
        this.panel3.Name = "panel3";
        this.panel3.Size = new System.Drawing.Size(194, 24);
        this.panel3.TabIndex = 8;
        // 
        // radioButton9
        // 
        this.radioButton9.AutoSize = true;
        this.radioButton9.Location = new System.Drawing.Point(3, 3);
        this.radioButton9.Name = "radioButton9";
        this.radioButton9.Size = new System.Drawing.Size(83, 16);
        this.radioButton9.TabIndex = 3;
        this.radioButton9.Text = StringResources.Get(518064631);
        this.radioButton9.UseVisualStyleBackColor = true;
        // 
        // radioButton8
        // 
        this.radioButton8.AutoSize = true;
        this.radioButton8.Checked = true;
        this.radioButton8.Location = new System.Drawing.Point(106, 3);
        this.radioButton8.Name = "radioButton8";
        this.radioButton8.Size = new System.Drawing.Size(83, 16);
        this.radioButton8.TabIndex = 4;
        this.radioButton8.TabStop = true;
        this.radioButton8.Text = StringResources.Get(518064598);
        this.radioButton8.UseVisualStyleBackColor = true;
        // 
        // panel2
        // 
        this.panel2.Controls.Add(this.radioButton7);
        this.panel2.Controls.Add(this.radioButton6);
        this.panel2.Location = new System.Drawing.Point(17, 20);
        this.panel2.Name = "panel2";
        this.panel2.Size = new System.Drawing.Size(199, 25);
        this.panel2.TabIndex = 7;
        // 
        // radioButton7
        // 
        this.radioButton7.AutoSize = true;
        this.radioButton7.Location = new System.Drawing.Point(3, 4);
        this.radioButton7.Name = "radioButton7";
        this.radioButton7.Size = new System.Drawing.Size(83, 16);
        this.radioButton7.TabIndex = 0;
        this.radioButton7.Text = StringResources.Get(518064566);
        this.radioButton7.UseVisualStyleBackColor = true;
        // 
        // radioButton6
        // 
        this.radioButton6.AutoSize = true;
        this.radioButton6.Checked = true;
        this.radioButton6.Location = new System.Drawing.Point(106, 4);
        this.radioButton6.Name = "radioButton6";
        this.radioButton6.Size = new System.Drawing.Size(83, 16);
        this.radioButton6.TabIndex = 1;
        this.radioButton6.TabStop = true;
        this.radioButton6.Text = StringResources.Get(518064534);
        this.radioButton6.UseVisualStyleBackColor = true;
        // 
        // label32
        // 
        this.label32.AutoSize = true;
        this.label32.Location = new System.Drawing.Point(17, 208);
        this.label32.Name = "label32";
        this.label32.Size = new System.Drawing.Size(587, 12);
        this.label32.TabIndex = 6;
        this.label32.Text = "变量（仅在作业有效）：\r\n{ip}IP　目标IP　如192.168.2\r\n{succ}成功\r\n{name}Bak name　作业名\r\n";
        // 
        // textBox7
        // 
        this.textBox7.Location = new System.Drawing.Point(343, 47);
        this.textBox7.Multiline = true;
        this.textBox7.Name = "textBox7";
        this.textBox7.ScrollBars = System.Windows.Forms.ScrollBars.Both;
        this.textBox7.Size = new System.Drawing.Size(275, 149);
        this.textBox7.TabIndex = 5;
        // 
        // textBox9
        // 
        this.textBox9.Location = new System.Drawing.Point(17, 47);
        this.textBox9.Multiline = true;
        this.textBox9.Name = "textBox9";
        this.textBox9.ScrollBars = System.Windows.Forms.ScrollBars.Both;
        this.textBox9.Size = new System.Drawing.Size(275, 149);
        this.textBox9.TabIndex = 2;
        // 
        // groupBox7
        // 
        this.groupBox7.Controls.Add(this.checkBox13);
        this.groupBox7.Controls.Add(this.panel1);
        this.groupBox7.Controls.Add(this.checkBox10);
        this.groupBox7.Controls.Add(this.checkBox9);
        this.groupBox7.Controls.Add(this.checkBox8);
        this.groupBox7.Location = new System.Drawing.Point(15, 15);
        this.groupBox7.Name = "groupBox7";
        this.groupBox7.Size = new System.Drawing.Size(636, 111);
        this.groupBox7.TabIndex = 0;
        this.groupBox7.TabStop = false;
        this.groupBox7.Text = "Base Setting";
        // 
        // checkBox13
        // 
        this.checkBox13.AutoSize = true;
        this.checkBox13.Location = new System.Drawing.Point(297, 26);
        this.checkBox13.Name = "checkBox13";
        this.checkBox13.Size = new System.Drawing.Size(144, 16);
        this.checkBox13.TabIndex = 9;
        this.checkBox13.Text = StringResources.Get(518064806);
        this.checkBox13.UseVisualStyleBackColor = true;
        // 
        // panel1
        // 
        this.panel1.Controls.Add(this.numericUpDown1);
        this.panel1.Controls.Add(this.numericUpDown2);
        this.panel1.Controls.Add(this.label5);
        this.panel1.Controls.Add(this.label4);
        this.panel1.Location = new System.Drawing.Point(166, 71);
        this.panel1.Name = "panel1";
        this.panel1.Size = new System.Drawing.Size(284, 27);
        this.panel1.TabIndex = 7;
        this.panel1.Visible = false;
        // 
        // numericUpDown1
        // 
        this.numericUpDown1.Location = new System.Drawing.Point(156, 3);
        this.numericUpDown1.Maximum = new decimal(new int[] {
        100000000,
        0,
        0,
        0});
        this.numericUpDown1.Name = "numericUpDown1";
        this.numericUpDown1.Size = new System.Drawing.Size(86, 21);
        this.numericUpDown1.TabIndex = 8;
        // 
        // numericUpDown2
        // 
        this.numericUpDown2.Location = new System.Drawing.Point(3, 3);
        this.numericUpDown2.Maximum = new decimal(new int[] {
        100000000,
        0,
        0,
        0});
        this.numericUpDown2.Name = "numericUpDown2";
        this.numericUpDown2.Size = new System.Drawing.Size(86, 21);
        this.numericUpDown2.TabIndex = 7;
        // 
        // label5
        // 
        this.label5.AutoSize = true;
        this.label5.Location = new System.Drawing.Point(248, 7);
        this.label5.Name = "label5";
        this.label5.Size = new System.Drawing.Size(17, 12);
        this.label5.TabIndex = 6;
        this.label5.Text = StringResources.Get(518065019);
        // 
        // label4
        // 
        this.label4.AutoSize = true;
        this.label4.Location = new System.Drawing.Point(95, 7);
        this.label4.Name = "label4";
        this.label4.Size = new System.Drawing.Size(47, 12);
        this.label4.TabIndex = 4;
        this.label4.Text = StringResources.Get(518064980);
        // 
        // checkBox10
        // 
        this.checkBox10.AutoSize = true;
        this.checkBox10.Location = new System.Drawing.Point(17, 79);
        this.checkBox10.Name = "checkBox10";
        this.checkBox10.Size = new System.Drawing.Size(156, 16);
        this.checkBox10.TabIndex = 2;
        this.checkBox10.Text = StringResources.Get(518064956);
        this.checkBox10.UseVisualStyleBackColor = true;
        this.checkBox10.CheckedChanged += new System.EventHandler(this.checkBox10_CheckedChanged);
        // 
        // checkBox9
        // 
        this.checkBox9.AutoSize = true;
        this.checkBox9.Checked = true;
        this.checkBox9.CheckState = System.Windows.Forms.CheckState.Checked;
        this.checkBox9.Location = new System.Drawing.Point(17, 52);
        this.checkBox9.Name = "checkBox9";
        this.checkBox9.Size = new System.Drawing.Size(132, 16);
        this.checkBox9.TabIndex = 1;
        this.checkBox9.Text = StringResources.Get(518065131);
        this.checkBox9.UseVisualStyleBackColor = true;
        // 
        // checkBox8
        // 
        this.checkBox8.AutoSize = true;
        this.checkBox8.Checked = true;
        this.checkBox8.CheckState = System.Windows.Forms.CheckState.Checked;
        this.checkBox8.Location = new System.Drawing.Point(17, 26);
        this.checkBox8.Name = "checkBox8";
        this.checkBox8.Size = new System.Drawing.Size(132, 16);
        this.checkBox8.TabIndex = 0;
        this.checkBox8.Text = StringResources.Get(518065119);
        this.checkBox8.UseVisualStyleBackColor = true;
        // 
        // button2
        // 
        this.button2.Location = new System.Drawing.Point(280, 426);
        this.button2.Name = "button2";
        this.button2.Size = new System.Drawing.Size(98, 29);
        this.button2.TabIndex = 1;
        this.button2.Text = StringResources.Get(518062460);
        this.button2.UseVisualStyleBackColor = true;
        this.button2.Click += new System.EventHandler(this.button2_Click);
        // 
        // ConnectionEditForm
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(684, 462);
        this.Controls.Add(this.button2);
        this.Controls.Add(this.tabControl1);
        this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
        this.Name = "AddPro";
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        this.Text = "添加项目";
        this.Load += new System.EventHandler(this.ConnectionEditForm_Load);
        this.tabControl1.ResumeLayout(false);
        this.tabPage1.ResumeLayout(false);
        this.tabPage1.PerformLayout();
        this.localGroupBox.ResumeLayout(false);
        this.localGroupBox.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
        this.groupBox4.ResumeLayout(false);
        this.groupBox4.PerformLayout();
        this.tabPage2.ResumeLayout(false);
        this.tabPage2.PerformLayout();
        this.dailyGroupBox.ResumeLayout(false);
        this.dailyGroupBox.PerformLayout();
        this.intervalPanel.ResumeLayout(false);
        this.intervalPanel.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.intervalHourUpDown)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.intervalSecondUpDown)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.intervalMinuteUpDown)).EndInit();
        this.fixedTimePanel.ResumeLayout(false);
        this.fixedTimePanel.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.dailyMinuteUpDown)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.dailyHourUpDown)).EndInit();
        this.weekGroupBox.ResumeLayout(false);
        this.weekGroupBox.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.weekMinuteUpDown)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.weekHourUpDown)).EndInit();
        this.monthGroupBox.ResumeLayout(false);
        this.monthGroupBox.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.monthMinuteUpDown)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.monthHourUpDown)).EndInit();
        this.tabPage3.ResumeLayout(false);
        this.groupBox20.ResumeLayout(false);
        this.groupBox20.PerformLayout();
        this.panel3.ResumeLayout(false);
        this.panel3.PerformLayout();
        this.panel2.ResumeLayout(false);
        this.panel2.PerformLayout();
        this.groupBox7.ResumeLayout(false);
        this.groupBox7.PerformLayout();
        this.panel1.ResumeLayout(false);
        this.panel1.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.numericUpDown2)).EndInit();
        this.ResumeLayout(false);

    }

    #endregion

    private void ConnectionEditForm_Load(object sender, EventArgs e)
    {
        this.Text = "添加项目 RalviDor " + SingleInstanceGuard.AppTitle;
        button2.Text = _SaveText;
        // Any id of 0 or below skips loading entirely, so the form keeps its designer defaults,
        // such as the monthly schedule and the fixed-time daily option.
        if (_Id > 0)
        {
            DatabaseHelper _SqliteData = new DatabaseHelper();
            DataRow _dr = _SqliteData.QueryFirstRow("select * from backup_list where id=" + _Id);
            // A missing row, for example one deleted after the list was shown, closes the dialog
            // before any field is touched.
            if (_dr == null)
            {
                MessageBox.Show("此项目已经不存在了！");
                this.Close();
                return;
            }
            projectNameTextBox.Text = _dr["name"].ToString();
            hostTextBox.Text = _dr["server"].ToString();
            userNameTextBox.Text = _dr["username"].ToString();
            passwordTextBox.Text = _dr["password"].ToString();
            portTextBox.Text = _dr["port"].ToString();
            remotePathTextBox.Text = _dr["remote_path"].ToString();
            localPathTextBox.Text = _dr[StringResources.Get(518072102)].ToString();

            string _Interval = _dr["schedule_type"].ToString();
            // The appended colon means a value without one still yields a second part for the
            // minute, so the indexing below has something to read. For example, "08:30" gives hour
            // 8 and minute 30.
            string[] _Begin = TextUtils.SplitText(_dr["schedule_begin"] + ":", ":");
            if (_Interval == "M")
            {
                monthlyRadioButton.Checked = true;
                // The schedule column holds comma-separated day numbers. Each number is appended
                // to the check box name, so "1,15" ticks monthDayCheckBox1 and monthDayCheckBox15.
                string[] _DayArry = TextUtils.SplitText(_dr["schedule"].ToString(), ",");
                foreach (string _d in _DayArry)
                {
                    // Controls.Find returns an empty array for a name with no match, such as an
                    // empty or out-of-range entry, and indexing it throws. That exception is
                    // swallowed so a bad entry only skips one day.
                    try
                    {
                        ((CheckBox)this.Controls.Find("monthDayCheckBox" + _d, true)[0]).Checked = true;
                    }
                    catch (System.Exception) { }
                }
                monthHourUpDown.Value = TextUtils.ToIntOrZero(_Begin[0]);
                monthMinuteUpDown.Value = TextUtils.ToIntOrZero(_Begin[1]);
            }
            else if (_Interval == "W")
            {
                weeklyRadioButton.Checked = true;
                string[] _DayArry = TextUtils.SplitText(_dr["schedule"].ToString(), ",");
                foreach (string _d in _DayArry)
                {
                    // Weekdays are stored from 0 but the boxes are numbered from 1, so a stored 0
                    // ticks weekDayCheckBox1 (Sunday) and a stored 6 ticks weekDayCheckBox7. The
                    // save handler applies the reverse shift.
                    try
                    {
                        ((CheckBox)this.Controls.Find("weekDayCheckBox" + (TextUtils.ToIntOrZero(_d) + 1), true)[0]).Checked = true;
                    }
                    catch (System.Exception) { }
                }
                weekHourUpDown.Value = TextUtils.ToIntOrZero(_Begin[0]);
                weekMinuteUpDown.Value = TextUtils.ToIntOrZero(_Begin[1]);
            }
            else if (_Interval == "D")
            {
                dailyRadioButton.Checked = true;
                // When schedule_other matches this resource string, the daily schedule is restored
                // as a repeating interval; any other value falls back to the fixed daily time.
                if (_dr["schedule_other"].ToString() == StringResources.Get(518074887))
                {
                    intervalRadioButton.Checked = true;
                    // schedule_once holds the interval in whole minutes. For example, 135 gives 2
                    // hours and 15 minutes. Seconds are always shown as 0 because the saved value
                    // carries none.
                    intervalHourUpDown.Value = TextUtils.ToIntOrZero(_dr["schedule_once"].ToString()) / 60;
                    intervalMinuteUpDown.Value = TextUtils.ToIntOrZero(_dr["schedule_once"].ToString()) % 60;
                    intervalSecondUpDown.Value = 0;
                }
                else
                {
                    fixedTimeRadioButton.Checked = true;
                    dailyHourUpDown.Value = TextUtils.ToIntOrZero(_Begin[0]);
                    dailyMinuteUpDown.Value = TextUtils.ToIntOrZero(_Begin[1]);
                }
            }
            // These option flags are stored as 1 or 0, and only an exact 1 ticks the box; an empty
            // or non-numeric value reads as 0 and leaves it unticked.
            checkBox8.Checked = (TextUtils.ToIntOrZero(_dr["overwrite"].ToString()) == 1);
            checkBox9.Checked = (TextUtils.ToIntOrZero(_dr["replace_exist"].ToString()) == 1);
            checkBox10.Checked = (TextUtils.ToIntOrZero(_dr["size_limit"].ToString()) == 1);
            checkBox13.Checked = (TextUtils.ToIntOrZero(_dr[StringResources.Get(518070053)].ToString()) == 1);
            // The two range limits are written through Text rather than Value, and the save
            // handler reads them back the same way with ToIntOrZero.
            numericUpDown2.Text = _dr[StringResources.Get(518069030)].ToString();
            numericUpDown1.Text = _dr[StringResources.Get(518069043)].ToString();
            // folder_mode is saved as 1 for radioButton7 and 2 otherwise; on load, any value other
            // than 1 selects radioButton6.
            if (TextUtils.ToIntOrZero(_dr["folder_mode"].ToString()) == 1)
            {
                radioButton7.Checked = true;
            }
            else
            {
                radioButton6.Checked = true;
            }
            textBox9.Text = _dr["folder_list"].ToString();
            if (TextUtils.ToIntOrZero(_dr[StringResources.Get(518069239)].ToString()) == 1)
            {
                radioButton9.Checked = true;
            }
            else
            {
                radioButton8.Checked = true;
            }
            textBox7.Text = _dr["file_list"].ToString();
        }
        // These run for both new and existing projects, so the enabled group boxes, panels and
        // range panel match the radio and check states just loaded.
        UpdateScheduleMode();
        UpdateDailyMode();
        UpdateRangeVisibility();
    }

    private void browseButton_Click(object sender, EventArgs e)
    {
        FolderBrowserDialog _Dialog = new FolderBrowserDialog();
        if (_Dialog.ShowDialog() == DialogResult.OK)
        {
            localPathTextBox.Text = _Dialog.SelectedPath;
        }
    }

    private void hostTextBox_KeyUp(object sender, KeyEventArgs e)
    {
        // Handles a full connection string pasted or typed into the host box. It needs the same
        // scheme prefix used to build connection URIs, the host/port separator somewhere after the
        // first six characters, and a second separator resource. Otherwise the text is left as
        // typed.
        if (hostTextBox.Text.IndexOf(StringResources.Get(518072004)) != -1 && hostTextBox.Text.Substring(6).IndexOf(StringResources.Get(518074959)) != -1 && hostTextBox.Text.IndexOf(StringResources.Get(518075819)) != -1)
        {
            // The first six characters are dropped as the prefix. What remains is read as user,
            // separator, password, second separator, host and optional separator plus port.
            string _Address = hostTextBox.Text.Substring(6);
            string _Host, _User, _Password;
            string _Port = StringResources.Get(518062728);
            // When the first host/port separator comes after the last occurrence of the second
            // separator, no password separator is present. One is inserted just before that last
            // occurrence, which gives an empty password.
            if (_Address.IndexOf(StringResources.Get(518074959)) > _Address.LastIndexOf(StringResources.Get(518075819)))
            {
                _Address = _Address.Insert(_Address.LastIndexOf(StringResources.Get(518075819)), StringResources.Get(518074959));
            }
            // The user runs up to the first separator, the password runs from there up to the last
            // occurrence of the second separator, and the host is everything after it. A further
            // separator inside the host splits off the port; otherwise the default port resource
            // is used.
            _User = _Address.Substring(0, _Address.IndexOf(StringResources.Get(518074959)));
            _Password = _Address.Substring(_Address.IndexOf(StringResources.Get(518074959)) + 1, _Address.LastIndexOf(StringResources.Get(518075819)) - _Address.IndexOf(StringResources.Get(518074959)) - 1);
            _Host = _Address.Substring(_Address.LastIndexOf(StringResources.Get(518075819)) + 1);
            if (_Host.IndexOf(StringResources.Get(518074959)) != -1)
            {
                string[] _Parts = TextUtils.SplitText(_Host, StringResources.Get(518074959));
                _Host = _Parts[0];
                _Port = _Parts[1];
            }
            // Overwriting hostTextBox leaves only the host, so the next key press no longer
            // matches the condition above and the parse does not repeat.
            hostTextBox.Text = _Host;
            userNameTextBox.Text = _User;
            passwordTextBox.Text = _Password;
            portTextBox.Text = _Port;
        }
    }

    private void button5_Click(object sender, EventArgs e)
    {
        // Only checks that the four connection fields are not empty; the remote path is not
        // required here because TestConnection falls back to a fixed directory.
        if (hostTextBox.Text == string.Empty)
        {
            MessageBox.Show(StringResources.Get(518065193));
            hostTextBox.Focus();
            return;
        }
        if (userNameTextBox.Text == string.Empty)
        {
            MessageBox.Show(StringResources.Get(518065168));
            userNameTextBox.Focus();
            return;
        }
        if (passwordTextBox.Text == string.Empty)
        {
            MessageBox.Show(StringResources.Get(518065403));
            passwordTextBox.Focus();
            return;
        }
        if (portTextBox.Text == string.Empty)
        {
            MessageBox.Show(StringResources.Get(518065368));
            portTextBox.Focus();
            return;
        }
        // The status label is reset before the thread starts. TestConnection reports its result
        // back onto this label through InvokeIfOpen.
        statusLabel.Text = "正在测试";
        statusLabel.ForeColor = Color.Black;
        Thread _Thread = new Thread(new ThreadStart(TestConnection));
        // As a background thread, a connection attempt that is still running does not keep the
        // process alive after the application exits.
        _Thread.IsBackground = true;
        _Thread.Start();
    }

    private void RefreshFileList()
    {
        // Without a connection from a successful test there is nothing to list, so the refresh
        // button is silently ignored.
        if (_Client == null)
        {
            return;
        }
        dataGridView1.Controls.Clear();
        dataGridView1.Rows.Clear();
        currentDirLabel.Text = _Client.GetCurrentDirectory();
        // Navigating the grid also rewrites the remote path field, so browsing to a folder selects
        // it as the backup target.
        remotePathTextBox.Text = _Client.GetCurrentDirectory();
        // The parent-directory row is always first. Every row adds three cells in the column order
        // Type, FileName, oFileName, so the third cell is the value the double-click handler
        // reads.
        DataGridViewRow _UpRow = new DataGridViewRow();
        DataGridViewImageCell _UpImage = new DataGridViewImageCell();
        _UpImage.Value = ImageResources.ParentFolder();
        _UpRow.Cells.Add(_UpImage);
        DataGridViewTextBoxCell _UpName = new DataGridViewTextBoxCell();
        _UpName.Value = StringResources.Get(518065306);
        _UpRow.Cells.Add(_UpName);
        DataGridViewTextBoxCell _UpType = new DataGridViewTextBoxCell();
        _UpType.Value = StringResources.Get(518064376);
        _UpRow.Cells.Add(_UpType);
        dataGridView1.Rows.Add(_UpRow);

        // The listing URI is built from the scheme prefix, the current host and port text, and the
        // client's encoded current directory. Editing the host or port boxes after testing
        // therefore changes where the listing is fetched from.
        FileEntry[] _Entries = _Client.ListDirectory(new Uri(StringResources.Get(518072004) + hostTextBox.Text + StringResources.Get(518074959) + portTextBox.Text + _Client.EncodePath(_Client.GetCurrentDirectory())));
        FileEntry[] _Directories = _Client.GetDirectories(_Entries);
        FileEntry[] _Files = _Client.GetFiles(_Entries);
        // Directories are added before files, so folders come right after the parent row. Only
        // folder rows get a tool tip on the name cell.
        foreach (FileEntry _Dir in _Directories)
        {
            DataGridViewRow _Row = new DataGridViewRow();
            DataGridViewImageCell _Image = new DataGridViewImageCell();
            _Image.Value = ImageResources.Folder();
            _Row.Cells.Add(_Image);
            DataGridViewTextBoxCell _Name = new DataGridViewTextBoxCell();
            _Name.Value = _Dir.Name;
            _Name.ToolTipText = StringResources.Get(518065513);
            _Row.Cells.Add(_Name);
            DataGridViewTextBoxCell _Type = new DataGridViewTextBoxCell();
            _Type.Value = StringResources.Get(518069609);
            _Row.Cells.Add(_Type);
            dataGridView1.Rows.Add(_Row);
        }
        foreach (FileEntry _File in _Files)
        {
            DataGridViewRow _Row = new DataGridViewRow();
            DataGridViewImageCell _Image = new DataGridViewImageCell();
            _Image.Value = ImageResources.File();
            _Row.Cells.Add(_Image);
            DataGridViewTextBoxCell _Name = new DataGridViewTextBoxCell();
            _Name.Value = _File.Name;
            _Row.Cells.Add(_Name);
            DataGridViewTextBoxCell _Type = new DataGridViewTextBoxCell();
            _Type.Value = StringResources.Get(518074649);
            _Row.Cells.Add(_Type);
            dataGridView1.Rows.Add(_Row);
        }
    }

    private void dataGridView1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
    {
        if (_Client == null)
        {
            return;
        }
        // The row comes from CurrentRow, not from the event arguments, so it is the selected row
        // at the time of the double-click.
        int _Index = dataGridView1.CurrentRow.Index;
        // A hidden value parsing as 1 marks a folder. The client changes into it by name and the
        // grid is rebuilt; a failure only shows a message and keeps the current listing.
        if (TextUtils.ToIntOrZero(dataGridView1.Rows[_Index].Cells["oFileName"].Value.ToString()) == 1)
        {
            if (_Client.ChangeDirectory(dataGridView1.Rows[_Index].Cells["FileName"].Value.ToString()))
            {
                RefreshFileList();
                return;
            }
            MessageBox.Show(StringResources.Get(518065476));
            return;
        }
        // A value parsing as 9 marks the parent row. File rows match neither value and are
        // ignored.
        if (TextUtils.ToIntOrZero(dataGridView1.Rows[_Index].Cells["oFileName"].Value.ToString()) == 9)
        {
            // Going up is refused at the same directory that TestConnection falls back to, which
            // keeps browsing inside that tree. The comparison is exact, so a trailing slash
            // matters.
            if (currentDirLabel.Text == "/EquipmentBackup/")
            {
                MessageBox.Show(StringResources.Get(518065453));
                return;
            }
            if (_Client.GoUp())
            {
                RefreshFileList();
                return;
            }
            MessageBox.Show(StringResources.Get(518065410));
        }
    }

    private void refreshButton_Click(object sender, EventArgs e)
    {
        RefreshFileList();
    }

    /// <summary>
    /// Clicking the directory label copies the directory being browsed into the remote path field.
    /// </summary>
    private void currentDirLabel_Click(object sender, EventArgs e)
    {
        remotePathTextBox.Text = currentDirLabel.Text;
    }

    private void scheduleRadioButton_CheckedChanged(object sender, EventArgs e)
    {
        UpdateScheduleMode();
    }

    /// <summary>
    /// Exactly one schedule group box is enabled, chosen by the first checked radio button in the
    /// order monthly, weekly, daily; if none is checked the enabled states are left unchanged.
    /// </summary>
    private void UpdateScheduleMode()
    {
        if (monthlyRadioButton.Checked)
        {
            weeklyRadioButton.Checked = false;
            dailyRadioButton.Checked = false;
            monthGroupBox.Enabled = true;
            weekGroupBox.Enabled = false;
            dailyGroupBox.Enabled = false;
            return;
        }
        if (weeklyRadioButton.Checked)
        {
            monthlyRadioButton.Checked = false;
            dailyRadioButton.Checked = false;
            monthGroupBox.Enabled = false;
            weekGroupBox.Enabled = true;
            dailyGroupBox.Enabled = false;
            return;
        }
        if (dailyRadioButton.Checked)
        {
            monthlyRadioButton.Checked = false;
            weeklyRadioButton.Checked = false;
            monthGroupBox.Enabled = false;
            weekGroupBox.Enabled = false;
            dailyGroupBox.Enabled = true;
        }
    }

    private void dailyModeRadioButton_CheckedChanged(object sender, EventArgs e)
    {
        UpdateDailyMode();
    }

    /// <summary>
    /// Within the daily option, enables the panel for either a fixed time of day or a repeating
    /// interval, so only one set of spinners can be edited.
    /// </summary>
    private void UpdateDailyMode()
    {
        if (fixedTimeRadioButton.Checked)
        {
            intervalRadioButton.Checked = false;
            fixedTimePanel.Enabled = true;
            intervalPanel.Enabled = false;
            return;
        }
        if (intervalRadioButton.Checked)
        {
            fixedTimeRadioButton.Checked = false;
            fixedTimePanel.Enabled = false;
            intervalPanel.Enabled = true;
        }
    }

    private void checkBox10_CheckedChanged(object sender, EventArgs e)
    {
        UpdateRangeVisibility();
    }

    /// <summary>
    /// The range panel is shown only while checkBox10 is ticked; Load also calls this so a stored
    /// flag of 1 reveals the stored limits.
    /// </summary>
    private void UpdateRangeVisibility()
    {
        if (checkBox10.Checked)
        {
            panel1.Visible = true;
            return;
        }
        panel1.Visible = false;
    }

    private void button2_Click(object sender, EventArgs e)
    {
        // Fields are validated in screen order, and each failure focuses the offending control and
        // aborts before anything is written.
        if (projectNameTextBox.Text == string.Empty)
        {
            MessageBox.Show(StringResources.Get(518065641));
            projectNameTextBox.Focus();
            return;
        }
        if (hostTextBox.Text == string.Empty)
        {
            MessageBox.Show(StringResources.Get(518065604));
            hostTextBox.Focus();
            return;
        }
        if (userNameTextBox.Text == string.Empty)
        {
            MessageBox.Show(StringResources.Get(518065629));
            userNameTextBox.Focus();
            return;
        }
        if (passwordTextBox.Text == string.Empty)
        {
            MessageBox.Show(StringResources.Get(518065578));
            passwordTextBox.Focus();
            return;
        }
        if (portTextBox.Text == string.Empty)
        {
            MessageBox.Show(StringResources.Get(518065593));
            portTextBox.Focus();
            return;
        }
        if (remotePathTextBox.Text == string.Empty)
        {
            MessageBox.Show(StringResources.Get(518065544));
            remotePathTextBox.Focus();
            return;
        }
        if (localPathTextBox.Text == string.Empty)
        {
            MessageBox.Show(StringResources.Get(518065771));
            localPathTextBox.Focus();
            return;
        }
        // The local path is normalised to end with the separator resource, and the text box is
        // updated so the stored value and the visible value match.
        if (!localPathTextBox.Text.EndsWith(StringResources.Get(518075135)))
        {
            localPathTextBox.Text += StringResources.Get(518075135);
        }
        string _Days = string.Empty;
        string _Interval = string.Empty;
        // Schedule defaults; for monthly and weekly the interval stays 0, and for daily the day
        // list stays empty.
        int _Mode = 1;
        int _Hour = 0;
        int _Minute = 0;
        int _IntervalValue = 0;
        if (monthlyRadioButton.Checked)
        {
            int _Count = 0;
            for (int i = 1; i <= 31; i++)
            {
                // Collects ticked days as a leading-comma list, for example days 1 and 15 give
                // ",1,15". At least one day is required.
                if (((CheckBox)this.Controls.Find("monthDayCheckBox" + i, true)[0]).Checked)
                {
                    _Count++;
                    _Days = _Days + "," + i;
                }
            }
            if (_Count == 0)
            {
                MessageBox.Show(StringResources.Get(518065742));
                return;
            }
            _Interval = "M";
            _Hour = (int)monthHourUpDown.Value;
            _Minute = (int)monthMinuteUpDown.Value;
        }
        else if (weeklyRadioButton.Checked)
        {
            int _Count = 0;
            for (int i = 1; i <= 7; i++)
            {
                if (((CheckBox)this.Controls.Find("weekDayCheckBox" + i, true)[0]).Checked)
                {
                    _Count++;
                    // Weekdays are saved from 0, so ticking Sunday (box 1) and Monday (box 2)
                    // gives ",0,1".
                    _Days = _Days + "," + (i - 1);
                }
            }
            if (_Count == 0)
            {
                MessageBox.Show(StringResources.Get(518065707));
                return;
            }
            _Interval = "W";
            _Hour = (int)weekHourUpDown.Value;
            _Minute = (int)weekMinuteUpDown.Value;
        }
        else if (dailyRadioButton.Checked)
        {
            // An interval of all zeros is rejected only in interval mode; a fixed daily time of
            // 00:00 is valid.
            if (intervalRadioButton.Checked && intervalHourUpDown.Value == 0 && intervalMinuteUpDown.Value == 0 && intervalSecondUpDown.Value == 0)
            {
                MessageBox.Show(StringResources.Get(518065684));
                return;
            }
            _Interval = "D";
            if (intervalRadioButton.Checked)
            {
                // In interval mode the start time is the moment of saving, and the interval is
                // kept in whole minutes with any seconds rounded up by one minute. For example, 1
                // h 30 min 20 s gives 91, and 0 h 0 min 5 s gives 1.
                _Hour = DateTime.Now.Hour;
                _Minute = DateTime.Now.Minute;
                _IntervalValue = (int)(intervalHourUpDown.Value * 60 + intervalMinuteUpDown.Value) + (intervalSecondUpDown.Value > 0 ? 1 : 0);
            }
            else
            {
                _Hour = (int)dailyHourUpDown.Value;
                _Minute = (int)dailyMinuteUpDown.Value;
            }
        }
        // Strips the leading comma, turning ",1,15" into "1,15"; an empty list from the daily
        // option is left empty.
        if (_Days.Length >= 2)
        {
            _Days = _Days.Substring(1);
        }
        // The mode is set from the interval radio button alone, whichever schedule type is
        // selected.
        if (intervalRadioButton.Checked)
        {
            _Mode = 2;
        }
        // numericUpDown1 must be at least numericUpDown2. This is checked even when the range
        // panel is hidden, and a failure aborts the save.
        if (numericUpDown1.Value < numericUpDown2.Value)
        {
            MessageBox.Show(StringResources.Get(518065915));
            return;
        }
        Hashtable _Values = new Hashtable();
        // The entry under the third key here is only a placeholder; after the row is saved it is
        // overwritten with the next run time from BackupSchedule.NextTime.
        _Values[StringResources.Get(518068907)] = TextUtils.GetCurrentDateText();
        _Values[StringResources.Get(518068922)] = StringResources.Get(518065792);
        _Values[StringResources.Get(518072426)] = StringResources.Get(518065792);
        _Values["name"] = projectNameTextBox.Text;
        _Values["server"] = hostTextBox.Text;
        _Values["username"] = userNameTextBox.Text;
        _Values["password"] = passwordTextBox.Text;
        _Values["port"] = portTextBox.Text;
        _Values["remote_path"] = remotePathTextBox.Text;
        _Values[StringResources.Get(518072102)] = localPathTextBox.Text;
        _Values["schedule_type"] = _Interval;
        _Values["schedule"] = _Days;
        _Values["schedule_other"] = _Mode;
        // The start time is stored zero-padded as "HH:mm", for example 8 and 5 become "08:05",
        // which Load splits back on the colon.
        _Values["schedule_begin"] = _Hour.ToString("00") + ":" + _Minute.ToString("00");
        _Values["schedule_once"] = _IntervalValue;
        _Values["overwrite"] = (checkBox8.Checked ? 1 : 0);
        _Values[StringResources.Get(518070053)] = (checkBox13.Checked ? 1 : 0);
        _Values["replace_exist"] = (checkBox9.Checked ? 1 : 0);
        _Values["size_limit"] = (checkBox10.Checked ? 1 : 0);
        _Values[StringResources.Get(518069030)] = TextUtils.ToIntOrZero(numericUpDown2.Text);
        _Values[StringResources.Get(518069043)] = TextUtils.ToIntOrZero(numericUpDown1.Text);
        // Folder and file filter modes are saved as 1 or 2, while Load treats anything except 1 as
        // the second option.
        _Values["folder_mode"] = (radioButton7.Checked ? 1 : 2);
        _Values["folder_list"] = textBox9.Text;
        _Values[StringResources.Get(518069239)] = (radioButton9.Checked ? 1 : 2);
        _Values["file_list"] = textBox7.Text;
        DatabaseHelper _SqliteData = new DatabaseHelper();
        if (_Id > 0)
        {
            // An existing row is updated by id and the dialog result becomes Yes; a failed update
            // keeps the dialog open and skips the schedule update below.
            if (_SqliteData.UpdateRow(StringResources.Get(518072440), _Values, StringResources.Get(518072406) + _Id))
            {
                MessageBox.Show(StringResources.Get(518065819));
                DialogResult = DialogResult.Yes;
            }
            else
            {
                MessageBox.Show(StringResources.Get(518066026));
                return;
            }
        }
        else
        {
            // New rows get one extra date column that the update branch never writes, and the
            // dialog result becomes OK rather than Yes.
            _Values[StringResources.Get(518068953)] = TextUtils.GetCurrentDateText();
            _SqliteData.AddRow(StringResources.Get(518072440), _Values);
            MessageBox.Show(StringResources.Get(518065953));
            DialogResult = DialogResult.OK;
            // The id is read back after the insert so that the next-run-time update below has a
            // row id to use.
            _Id = _SqliteData.GetIntField(StringResources.Get(518072440), StringResources.Get(518068799));
        }
        Hashtable _IdValues = new Hashtable();
        // Runs only after the project row has been written, and writes the value returned for this
        // id into the same column that was given a placeholder above.
        _IdValues[StringResources.Get(518072426)] = BackupSchedule.NextTime(_Id);
        _SqliteData.UpdateRow(StringResources.Get(518072440), _IdValues, StringResources.Get(518072406) + _Id);
        Close();
    }

    /// <summary>
    /// Runs on the background thread started by the test button and tries two remote paths in turn:
    /// the one typed by the user, then the fixed backup directory.
    /// </summary>
    private void TestConnection()
    {
        // 控件与 _Client 只在界面线程上读写，本线程只做连接
        RemoteClient _Test = null;
        // Invoke is synchronous, so the client built inside the delegate is already assigned to
        // _Test when the worker reads it on the next line. A malformed URI leaves _Test null,
        // which counts as a failed attempt.
        InvokeIfOpen((MethodInvoker)delegate
        {
            _Client = null;
            try
            {
                _Test = new RemoteClient(new Uri(StringResources.Get(518072004) + hostTextBox.Text + StringResources.Get(518074959) + portTextBox.Text + remotePathTextBox.Text), userNameTextBox.Text, passwordTextBox.Text);
            }
            catch (UriFormatException) { }
        });
        // Connect runs on the worker thread, so a slow or unreachable host does not freeze the
        // dialog.
        if (_Test != null && _Test.Connect())
        {
            InvokeIfOpen((MethodInvoker)delegate
            {
                _Client = _Test;
                statusLabel.Text = StringResources.Get(518065968);
                statusLabel.ForeColor = Color.Green;
            });
        }
        else
        {
            InvokeIfOpen((MethodInvoker)delegate
            {
                _Test = null;
                try
                {
                    // Second attempt with the fixed backup directory and the same credentials; on
                    // success the remote path field is rewritten to that directory and a message
                    // box reports the change.
                    _Test = new RemoteClient(new Uri(StringResources.Get(518072004) + hostTextBox.Text + StringResources.Get(518074959) + portTextBox.Text + "/EquipmentBackup/"), userNameTextBox.Text, passwordTextBox.Text);
                }
                catch (UriFormatException) { }
            });
            if (_Test != null && _Test.Connect())
            {
                InvokeIfOpen((MethodInvoker)delegate
                {
                    _Client = _Test;
                    remotePathTextBox.Text = "/EquipmentBackup/";
                    statusLabel.Text = StringResources.Get(518065968);
                    statusLabel.ForeColor = Color.Green;
                    MessageBox.Show(StringResources.Get(518065935));
                });
            }
            else
            {
                InvokeIfOpen((MethodInvoker)delegate
                {
                    statusLabel.Text = StringResources.Get(518066116);
                    statusLabel.ForeColor = Color.Red;
                    _Client = null;
                });
                // On total failure the method returns here, so the file list is reloaded only
                // after one of the two attempts has connected.
                return;
            }
        }
        // The file list is rebuilt on the UI thread because RefreshFileList reads _Client and
        // writes to the grid and text boxes.
        InvokeIfOpen(new ReloadCallback(ReloadFileList));
    }

    // 在界面线程上执行；测试未结束时对话框已关闭则不再执行
    private void InvokeIfOpen(Delegate action)
    {
        // Once the dialog's window handle is gone, Invoke could not marshal the call, so the
        // update is skipped.
        if (IsHandleCreated)
        {
            this.Invoke(action);
        }
    }

    /// <summary>
    /// Gives the worker thread a parameterless method to pass to Invoke through the ReloadCallback
    /// delegate.
    /// </summary>
    private void ReloadFileList()
    {
        RefreshFileList();
    }

    private delegate void ReloadCallback();
}
