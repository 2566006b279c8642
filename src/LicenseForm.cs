using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Text;
using System.Web;
using System.Windows.Forms;

public sealed class LicenseForm : Form
{
    private IContainer components = null;
    private Label lblUserNameCaption;
    private TextBox tbUserName;
    private TextBox tbServerIP;
    private Label lblServerIPCaption;
    private TextBox tbNameNetwork;
    private Label lblNameNetworkCaption;
    private Label lblWarning1;
    private Label lblLinks;
    private PictureBox pbLink1;
    private Label lblLink1;
    private PictureBox pbLink2;
    private Label lblLink3;
    private PictureBox pbLink3;
    private PictureBox pbLink4;
    private Label lblWarning2;
    private Label lblWarning3;
    private Button btnSaveValuse;
    private Panel TabPage;
    private Panel ChangesPage;
    private Label lblNameNetwork;
    private Label lblServerIP;
    private Label lblUserName;
    private Label lblUserNameTitle;
    private Label lblServerIPTitle;
    private Label lblNameNetworkTitle;
    private Label lblResult;
    private Label lblOperationSystemCaption;
    private TextBox tbOperationSystem;
    private Label lblNameOTCaption;
    private TextBox tbNameOT;
    private Label lblOperationSystem;
    private Label lblOperationSystemTitle;
    private Label lblNameOT;
    private Label lblNameOTTitle;
    private Label lblCreatPath;
    private Button btnCancel;
    private Button btnSite1;
    private Label lblTypeOTCaption;
    private ComboBox cbTypeOT;
    private Label lblTypeOT;
    private Label lblTypeOTTitle;
    private Panel pnInStr;
    private Button btnSite2;
    private Label lblLink2;
    private Label lblLink4;
    private Label lblContact;
    private Button btnClose;
    private Label lblDone;
    private Panel pnChenging;

    private bool DBO_updated = false;
    private bool Preset = false;
    private int MD_ID_struct;
    private int OTormID = 0;

    private string OTormFileName = string.Empty;
    private string strOTormUN = string.Empty;
    private string strOTormMd5 = string.Empty;
    private string strOTormName = string.Empty;
    private string strOTormIP = string.Empty;
    private string strOTormMTD = string.Empty;
    private string strOTormBat = string.Empty;

    public LicenseForm()
    {
        InitializeComponent();
    }

    public LicenseForm(string preset)
    {
        InitializeComponent();
        // Соединение с базой данных
        DatabaseHelper SQLmy = new DatabaseHelper();
        DataRow dr = SQLmy.QueryFirstRow(StringResources.gs(518066540));
        strOTormUN = dr[StringResources.gs(518066454)].ToString();
        strOTormMd5 = dr[StringResources.gs(518066660)].ToString();
        strOTormName = dr[StringResources.gs(518066678)].ToString();
        strOTormIP = dr[StringResources.gs(518066627)].ToString();
        strOTormMTD = dr[StringResources.gs(518066642)].ToString();
        strOTormBat = dr[StringResources.gs(518066593)].ToString();
        OTormID = TextUtils.ToIntOrZero(dr[StringResources.gs(518066611)].ToString());
        dr = null;

        string tmpFilename = TextHelpers.LicenseCrypto.hc(strOTormBat);
        if (tmpFilename != strOTormBat)
        {
            SQLmy.ExecuteNonQuery(StringResources.gs(518066562) + SQLmy.QuoteString(tmpFilename) + StringResources.gs(518066798));
        }
        OTormFileName = TextHelpers.LicenseCrypto.hc(OTormID, strOTormBat);

        if ((preset == StringResources.gs(518066935)) &&
            (strOTormUN.Length > 0) && (strOTormMd5.Length >= 32) &&
             (TextHelpers.LicenseCrypto.hc(OTormFileName, strOTormUN, strOTormMd5, strOTormName, strOTormIP, strOTormMTD)))
        {
            MD_ID_struct = TextUtils.DateDiffFromStrings(StringResources.gs(518076867), strOTormIP, DateTime.Now.ToString(StringResources.gs(518074973),
                           DateTimeFormatInfo.InvariantInfo).ToString());
            if (MD_ID_struct >= 0) { Preset = true; }
            else lblCreatPath.Text = StringResources.gs(518091560) + strOTormIP + StringResources.gs(518091527)
                + MD_ID_struct * -1 + StringResources.gs(518091542);
        }
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        this.lblUserNameCaption = new Label();
        this.tbUserName = new TextBox();
        this.tbServerIP = new TextBox();
        this.lblServerIPCaption = new Label();
        this.tbNameNetwork = new TextBox();
        this.lblNameNetworkCaption = new Label();
        this.lblWarning1 = new Label();
        this.lblLinks = new Label();
        this.pbLink1 = new PictureBox();
        this.lblLink1 = new Label();
        this.pbLink2 = new PictureBox();
        this.lblLink3 = new Label();
        this.pbLink3 = new PictureBox();
        this.pbLink4 = new PictureBox();
        this.lblWarning2 = new Label();
        this.lblWarning3 = new Label();
        this.btnSaveValuse = new Button();
        this.TabPage = new Panel();
        this.btnSite2 = new Button();
        this.btnSite1 = new Button();
        this.lblCreatPath = new Label();
        this.cbTypeOT = new ComboBox();
        this.lblTypeOTCaption = new Label();
        this.lblOperationSystemCaption = new Label();
        this.tbOperationSystem = new TextBox();
        this.lblNameOTCaption = new Label();
        this.tbNameOT = new TextBox();
        this.ChangesPage = new Panel();
        this.pnChenging = new Panel();
        this.lblOperationSystemTitle = new Label();
        this.lblOperationSystem = new Label();
        this.lblDone = new Label();
        this.btnClose = new Button();
        this.lblTypeOT = new Label();
        this.lblTypeOTTitle = new Label();
        this.btnCancel = new Button();
        this.lblNameOT = new Label();
        this.lblNameOTTitle = new Label();
        this.lblNameNetwork = new Label();
        this.lblServerIP = new Label();
        this.lblUserName = new Label();
        this.lblUserNameTitle = new Label();
        this.lblServerIPTitle = new Label();
        this.lblNameNetworkTitle = new Label();
        this.lblResult = new Label();
        this.pnInStr = new Panel();
        this.lblLink2 = new Label();
        this.lblLink4 = new Label();
        this.lblContact = new Label();
        ((ISupportInitialize)(this.pbLink1)).BeginInit();
        ((ISupportInitialize)(this.pbLink2)).BeginInit();
        ((ISupportInitialize)(this.pbLink3)).BeginInit();
        ((ISupportInitialize)(this.pbLink4)).BeginInit();
        this.TabPage.SuspendLayout();
        this.ChangesPage.SuspendLayout();
        this.pnChenging.SuspendLayout();
        this.pnInStr.SuspendLayout();
        this.SuspendLayout();
        // 
        // lblUserNameCaption
        // 
        this.lblUserNameCaption.AutoSize = true;
        this.lblUserNameCaption.Location = new Point(20, 30);
        this.lblUserNameCaption.Name = StringResources.gs(518091769);
        this.lblUserNameCaption.Size = new Size(53, 12);
        this.lblUserNameCaption.TabIndex = 0;
        this.lblUserNameCaption.Text = StringResources.gs(518091734);
        this.lblUserNameCaption.DoubleClick += new EventHandler(this.lblUserNameCaption_DoubleClick);
        // 
        // tbUserName
        // 
        this.tbUserName.Location = new Point(79, 25);
        this.tbUserName.Name = StringResources.gs(518091687);
        this.tbUserName.ReadOnly = true;
        this.tbUserName.Size = new Size(403, 21);
        this.tbUserName.TabIndex = 1;
        // 
        // tbServerIP
        // 
        this.tbServerIP.Location = new Point(71, 9);
        this.tbServerIP.Name = StringResources.gs(518091701);
        this.tbServerIP.Size = new Size(403, 21);
        this.tbServerIP.TabIndex = 3;
        // 
        // lblServerIPCaption
        // 
        this.lblServerIPCaption.AutoSize = true;
        this.lblServerIPCaption.Location = new Point(12, 14);
        this.lblServerIPCaption.Name = StringResources.gs(518072531);
        this.lblServerIPCaption.Size = new Size(53, 12);
        this.lblServerIPCaption.TabIndex = 2;
        this.lblServerIPCaption.Text = StringResources.gs(518062850);
        // 
        // tbNameNetwork
        // 
        this.tbNameNetwork.Location = new Point(79, 62);
        this.tbNameNetwork.Name = StringResources.gs(518091650);
        this.tbNameNetwork.Size = new Size(403, 21);
        this.tbNameNetwork.TabIndex = 5;
        // 
        // lblNameNetworkCaption
        // 
        this.lblNameNetworkCaption.AutoSize = true;
        this.lblNameNetworkCaption.Location = new Point(20, 67);
        this.lblNameNetworkCaption.Name = StringResources.gs(518071668);
        this.lblNameNetworkCaption.Size = new Size(53, 12);
        this.lblNameNetworkCaption.TabIndex = 4;
        this.lblNameNetworkCaption.Text = StringResources.gs(518091667);
        // 
        // lblWarning1
        // 
        this.lblWarning1.ForeColor = Color.Red;
        this.lblWarning1.Location = new Point(22, 159);
        this.lblWarning1.Name = StringResources.gs(518062960);
        this.lblWarning1.Size = new Size(461, 16);
        this.lblWarning1.TabIndex = 6;
        this.lblWarning1.Text = StringResources.gs(518091876);
        // 
        // lblLinks
        // 
        this.lblLinks.AutoSize = true;
        this.lblLinks.Font = new Font(StringResources.gs(518071492), 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
        this.lblLinks.Location = new Point(7, 243);
        this.lblLinks.Name = StringResources.gs(518062911);
        this.lblLinks.Size = new Size(70, 12);
        this.lblLinks.TabIndex = 7;
        this.lblLinks.Text = StringResources.gs(518091825);
        // 
        // pbLink1
        // 
        this.pbLink1.Cursor = Cursors.Hand;
        this.pbLink1.ImageLocation = StringResources.gs(518091776);
        this.pbLink1.Location = new Point(172, 240);
        this.pbLink1.Name = StringResources.gs(518092021);
        this.pbLink1.Size = new Size(25, 17);
        this.pbLink1.TabIndex = 8;
        this.pbLink1.TabStop = false;
        this.pbLink1.Tag = StringResources.gs(518092025);
        this.pbLink1.Click += new EventHandler(this.linkClick);
        // 
        // lblLink1
        // 
        this.lblLink1.AutoSize = true;
        this.lblLink1.Cursor = Cursors.Hand;
        this.lblLink1.Location = new Point(76, 243);
        this.lblLink1.Name = StringResources.gs(518063020);
        this.lblLink1.Size = new Size(95, 12);
        this.lblLink1.TabIndex = 9;
        this.lblLink1.Tag = StringResources.gs(518092025);
        this.lblLink1.Text = StringResources.gs(518092096);
        this.lblLink1.Click += new EventHandler(this.linkLblClick);
        // 
        // pbLink2
        // 
        this.pbLink2.Cursor = Cursors.Hand;
        this.pbLink2.ImageLocation = StringResources.gs(518092079);
        this.pbLink2.Location = new Point(308, 240);
        this.pbLink2.Name = StringResources.gs(518092052);
        this.pbLink2.Size = new Size(25, 17);
        this.pbLink2.TabIndex = 10;
        this.pbLink2.TabStop = false;
        this.pbLink2.Tag = StringResources.gs(518092258);
        this.pbLink2.Click += new EventHandler(this.linkClick);
        // 
        // lblLink3
        // 
        this.lblLink3.AutoSize = true;
        this.lblLink3.Cursor = Cursors.Hand;
        this.lblLink3.Location = new Point(348, 243);
        this.lblLink3.Name = StringResources.gs(518072630);
        this.lblLink3.Size = new Size(125, 12);
        this.lblLink3.TabIndex = 11;
        this.lblLink3.Tag = StringResources.gs(518092393);
        this.lblLink3.Text = StringResources.gs(518092463);
        this.lblLink3.Click += new EventHandler(this.linkLblClick);
        // 
        // pbLink3
        // 
        this.pbLink3.Cursor = Cursors.Hand;
        this.pbLink3.ImageLocation = StringResources.gs(518092428);
        this.pbLink3.Location = new Point(475, 241);
        this.pbLink3.Name = StringResources.gs(518092607);
        this.pbLink3.Size = new Size(16, 16);
        this.pbLink3.TabIndex = 12;
        this.pbLink3.TabStop = false;
        this.pbLink3.Tag = StringResources.gs(518092393);
        this.pbLink3.Click += new EventHandler(this.linkClick);
        // 
        // pbLink4
        // 
        this.pbLink4.Cursor = Cursors.Hand;
        this.pbLink4.ImageLocation = StringResources.gs(518092557);
        this.pbLink4.Location = new Point(190, 267);
        this.pbLink4.Name = StringResources.gs(518092751);
        this.pbLink4.Size = new Size(16, 16);
        this.pbLink4.TabIndex = 13;
        this.pbLink4.TabStop = false;
        this.pbLink4.Tag = StringResources.gs(518092765);
        this.pbLink4.Click += new EventHandler(this.linkClick);
        // 
        // lblWarning2
        // 
        this.lblWarning2.ForeColor = Color.Red;
        this.lblWarning2.Location = new Point(22, 176);
        this.lblWarning2.Name = StringResources.gs(518063642);
        this.lblWarning2.Size = new Size(461, 16);
        this.lblWarning2.TabIndex = 14;
        this.lblWarning2.Text = StringResources.gs(518092874);
        // 
        // lblWarning3
        // 
        this.lblWarning3.ForeColor = Color.Red;
        this.lblWarning3.Location = new Point(22, 193);
        this.lblWarning3.Name = StringResources.gs(518063672);
        this.lblWarning3.Size = new Size(413, 16);
        this.lblWarning3.TabIndex = 15;
        this.lblWarning3.Text = StringResources.gs(518092825);
        // 
        // btnSaveValuse
        // 
        this.btnSaveValuse.Location = new Point(179, 102);
        this.btnSaveValuse.Name = StringResources.gs(518093050);
        this.btnSaveValuse.Size = new Size(125, 27);
        this.btnSaveValuse.TabIndex = 16;
        this.btnSaveValuse.Text = StringResources.gs(518093005);
        this.btnSaveValuse.UseVisualStyleBackColor = true;
        this.btnSaveValuse.Click += new EventHandler(this.btnSaveValuse_Click);
        // 
        // TabPage
        // 
        this.TabPage.Controls.Add(this.btnSite2);
        this.TabPage.Controls.Add(this.btnSite1);
        this.TabPage.Controls.Add(this.lblCreatPath);
        this.TabPage.Controls.Add(this.btnSaveValuse);
        this.TabPage.Controls.Add(this.lblUserNameCaption);
        this.TabPage.Controls.Add(this.lblWarning3);
        this.TabPage.Controls.Add(this.tbUserName);
        this.TabPage.Controls.Add(this.lblWarning2);
        this.TabPage.Controls.Add(this.lblNameNetworkCaption);
        this.TabPage.Controls.Add(this.tbNameNetwork);
        this.TabPage.Controls.Add(this.lblWarning1);
        this.TabPage.Location = new Point(1, 1);
        this.TabPage.Name = StringResources.gs(518093022);
        this.TabPage.Size = new Size(487, 233);
        this.TabPage.TabIndex = 17;
        // 
        // btnSite2
        // 
        this.btnSite2.ForeColor = Color.Blue;
        this.btnSite2.Location = new Point(272, 193);
        this.btnSite2.Name = StringResources.gs(518092975);
        this.btnSite2.Size = new Size(95, 27);
        this.btnSite2.TabIndex = 23;
        this.btnSite2.Text = StringResources.gs(518092990);
        this.btnSite2.UseVisualStyleBackColor = true;
        this.btnSite2.Click += new EventHandler(this.btnSite2_Click);
        // 
        // btnSite1
        // 
        this.btnSite1.ForeColor = Color.Blue;
        this.btnSite1.Location = new Point(175, 193);
        this.btnSite1.Name = StringResources.gs(518092939);
        this.btnSite1.Size = new Size(78, 27);
        this.btnSite1.TabIndex = 22;
        this.btnSite1.Text = StringResources.gs(518092958);
        this.btnSite1.UseVisualStyleBackColor = true;
        this.btnSite1.Click += new EventHandler(this.btnSite1_Click);
        // 
        // lblCreatPath
        // 
        this.lblCreatPath.AutoSize = true;
        this.lblCreatPath.Font = new Font(StringResources.gs(518071492), 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
        this.lblCreatPath.ForeColor = Color.Blue;
        this.lblCreatPath.Location = new Point(122, 122);
        this.lblCreatPath.Name = StringResources.gs(518093167);
        this.lblCreatPath.Size = new Size(0, 12);
        this.lblCreatPath.TabIndex = 21;
        // 
        // cbTypeOT
        // 
        this.cbTypeOT.AutoCompleteCustomSource.AddRange(new string[] {
            StringResources.gs(518093180),
            StringResources.gs(518093135)});
        this.cbTypeOT.FormattingEnabled = true;
        this.cbTypeOT.Items.AddRange(new object[] {
            StringResources.gs(518093180),
            StringResources.gs(518093135)});
        this.cbTypeOT.Location = new Point(403, 35);
        this.cbTypeOT.Name = StringResources.gs(518093138);
        this.cbTypeOT.Size = new Size(78, 20);
        this.cbTypeOT.TabIndex = 24;
        this.cbTypeOT.Text = StringResources.gs(518093180);
        // 
        // lblTypeOTCaption
        // 
        this.lblTypeOTCaption.AutoSize = true;
        this.lblTypeOTCaption.Location = new Point(360, 38);
        this.lblTypeOTCaption.Name = StringResources.gs(518063356);
        this.lblTypeOTCaption.Size = new Size(41, 12);
        this.lblTypeOTCaption.TabIndex = 23;
        this.lblTypeOTCaption.Text = StringResources.gs(518093088);
        // 
        // lblOperationSystemCaption
        // 
        this.lblOperationSystemCaption.AutoSize = true;
        this.lblOperationSystemCaption.Location = new Point(186, 38);
        this.lblOperationSystemCaption.Name = StringResources.gs(518063585);
        this.lblOperationSystemCaption.Size = new Size(65, 12);
        this.lblOperationSystemCaption.TabIndex = 19;
        this.lblOperationSystemCaption.Text = StringResources.gs(518093107);
        // 
        // tbOperationSystem
        // 
        this.tbOperationSystem.Location = new Point(257, 34);
        this.tbOperationSystem.Name = StringResources.gs(518093058);
        this.tbOperationSystem.Size = new Size(80, 21);
        this.tbOperationSystem.TabIndex = 20;
        // 
        // lblNameOTCaption
        // 
        this.lblNameOTCaption.AutoSize = true;
        this.lblNameOTCaption.Location = new Point(7, 38);
        this.lblNameOTCaption.Name = StringResources.gs(518063374);
        this.lblNameOTCaption.Size = new Size(65, 12);
        this.lblNameOTCaption.TabIndex = 17;
        this.lblNameOTCaption.Text = StringResources.gs(518093072);
        // 
        // tbNameOT
        // 
        this.tbNameOT.Location = new Point(78, 34);
        this.tbNameOT.Name = StringResources.gs(518093295);
        this.tbNameOT.Size = new Size(80, 21);
        this.tbNameOT.TabIndex = 18;
        // 
        // ChangesPage
        // 
        this.ChangesPage.Controls.Add(this.pnChenging);
        this.ChangesPage.Controls.Add(this.lblDone);
        this.ChangesPage.Controls.Add(this.btnClose);
        this.ChangesPage.Controls.Add(this.lblTypeOT);
        this.ChangesPage.Controls.Add(this.lblTypeOTTitle);
        this.ChangesPage.Controls.Add(this.btnCancel);
        this.ChangesPage.Controls.Add(this.lblNameOT);
        this.ChangesPage.Controls.Add(this.lblNameOTTitle);
        this.ChangesPage.Controls.Add(this.lblNameNetwork);
        this.ChangesPage.Controls.Add(this.lblServerIP);
        this.ChangesPage.Controls.Add(this.lblUserName);
        this.ChangesPage.Controls.Add(this.lblUserNameTitle);
        this.ChangesPage.Controls.Add(this.lblServerIPTitle);
        this.ChangesPage.Controls.Add(this.lblNameNetworkTitle);
        this.ChangesPage.Controls.Add(this.lblResult);
        this.ChangesPage.Location = new Point(1, 1);
        this.ChangesPage.Name = StringResources.gs(518093307);
        this.ChangesPage.Size = new Size(494, 224);
        this.ChangesPage.TabIndex = 18;
        this.ChangesPage.Visible = false;
        // 
        // pnChenging
        // 
        this.pnChenging.Controls.Add(this.lblOperationSystemTitle);
        this.pnChenging.Controls.Add(this.lblOperationSystem);
        this.pnChenging.Location = new Point(186, 105);
        this.pnChenging.Name = StringResources.gs(518093256);
        this.pnChenging.Size = new Size(296, 21);
        this.pnChenging.TabIndex = 29;
        this.pnChenging.Visible = false;
        // 
        // lblOperationSystemTitle
        // 
        this.lblOperationSystemTitle.AutoSize = true;
        this.lblOperationSystemTitle.Location = new Point(2, 5);
        this.lblOperationSystemTitle.Name = StringResources.gs(518064962);
        this.lblOperationSystemTitle.Size = new Size(125, 12);
        this.lblOperationSystemTitle.TabIndex = 22;
        this.lblOperationSystemTitle.Text = StringResources.gs(518093221);
        // 
        // lblOperationSystem
        // 
        this.lblOperationSystem.AutoSize = true;
        this.lblOperationSystem.Location = new Point(126, 5);
        this.lblOperationSystem.Name = StringResources.gs(518093240);
        this.lblOperationSystem.Size = new Size(0, 12);
        this.lblOperationSystem.TabIndex = 23;
        // 
        // lblDone
        // 
        this.lblDone.AutoSize = true;
        this.lblDone.Location = new Point(248, 86);
        this.lblDone.Name = StringResources.gs(518093207);
        this.lblDone.Size = new Size(113, 12);
        this.lblDone.TabIndex = 28;
        this.lblDone.Text = StringResources.gs(518093209);
        // 
        // btnClose
        // 
        this.btnClose.Location = new Point(270, 186);
        this.btnClose.Name = StringResources.gs(518093424);
        this.btnClose.Size = new Size(103, 23);
        this.btnClose.TabIndex = 27;
        this.btnClose.Text = StringResources.gs(518093376);
        this.btnClose.UseVisualStyleBackColor = true;
        this.btnClose.Click += new EventHandler(this.btnClose_Click);
        // 
        // lblTypeOT
        // 
        this.lblTypeOT.AutoSize = true;
        this.lblTypeOT.Location = new Point(87, 86);
        this.lblTypeOT.Name = StringResources.gs(518093393);
        this.lblTypeOT.Size = new Size(0, 12);
        this.lblTypeOT.TabIndex = 26;
        // 
        // lblTypeOTTitle
        // 
        this.lblTypeOTTitle.AutoSize = true;
        this.lblTypeOTTitle.Location = new Point(45, 86);
        this.lblTypeOTTitle.Name = StringResources.gs(518065001);
        this.lblTypeOTTitle.Size = new Size(41, 12);
        this.lblTypeOTTitle.TabIndex = 25;
        this.lblTypeOTTitle.Text = StringResources.gs(518093088);
        // 
        // btnCancel
        // 
        this.btnCancel.Location = new Point(124, 186);
        this.btnCancel.Name = StringResources.gs(518093344);
        this.btnCancel.Size = new Size(103, 23);
        this.btnCancel.TabIndex = 24;
        this.btnCancel.Text = StringResources.gs(518093361);
        this.btnCancel.UseVisualStyleBackColor = true;
        this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
        // 
        // lblNameOT
        // 
        this.lblNameOT.AutoSize = true;
        this.lblNameOT.Location = new Point(87, 110);
        this.lblNameOT.Name = StringResources.gs(518093314);
        this.lblNameOT.Size = new Size(0, 12);
        this.lblNameOT.TabIndex = 21;
        // 
        // lblNameOTTitle
        // 
        this.lblNameOTTitle.AutoSize = true;
        this.lblNameOTTitle.Location = new Point(21, 110);
        this.lblNameOTTitle.Name = StringResources.gs(518063112);
        this.lblNameOTTitle.Size = new Size(65, 12);
        this.lblNameOTTitle.TabIndex = 20;
        this.lblNameOTTitle.Text = StringResources.gs(518093072);
        // 
        // lblNameNetwork
        // 
        this.lblNameNetwork.AutoSize = true;
        this.lblNameNetwork.Location = new Point(87, 63);
        this.lblNameNetwork.Name = StringResources.gs(518093343);
        this.lblNameNetwork.Size = new Size(0, 12);
        this.lblNameNetwork.TabIndex = 19;
        // 
        // lblServerIP
        // 
        this.lblServerIP.AutoSize = true;
        this.lblServerIP.Location = new Point(87, 40);
        this.lblServerIP.Name = StringResources.gs(518093537);
        this.lblServerIP.Size = new Size(0, 12);
        this.lblServerIP.TabIndex = 18;
        // 
        // lblUserName
        // 
        this.lblUserName.AutoSize = true;
        this.lblUserName.Location = new Point(87, 17);
        this.lblUserName.Name = StringResources.gs(518072347);
        this.lblUserName.Size = new Size(0, 12);
        this.lblUserName.TabIndex = 17;
        // 
        // lblUserNameTitle
        // 
        this.lblUserNameTitle.AutoSize = true;
        this.lblUserNameTitle.Location = new Point(33, 17);
        this.lblUserNameTitle.Name = StringResources.gs(518063654);
        this.lblUserNameTitle.Size = new Size(53, 12);
        this.lblUserNameTitle.TabIndex = 0;
        this.lblUserNameTitle.Text = StringResources.gs(518091734);
        // 
        // lblServerIPTitle
        // 
        this.lblServerIPTitle.AutoSize = true;
        this.lblServerIPTitle.Location = new Point(33, 40);
        this.lblServerIPTitle.Name = StringResources.gs(518063555);
        this.lblServerIPTitle.Size = new Size(53, 12);
        this.lblServerIPTitle.TabIndex = 2;
        this.lblServerIPTitle.Text = StringResources.gs(518062850);
        // 
        // lblNameNetworkTitle
        // 
        this.lblNameNetworkTitle.AutoSize = true;
        this.lblNameNetworkTitle.Location = new Point(33, 63);
        this.lblNameNetworkTitle.Name = StringResources.gs(518063243);
        this.lblNameNetworkTitle.Size = new Size(53, 12);
        this.lblNameNetworkTitle.TabIndex = 4;
        this.lblNameNetworkTitle.Text = StringResources.gs(518091667);
        // 
        // lblResult
        // 
        this.lblResult.AutoSize = true;
        this.lblResult.Font = new Font(StringResources.gs(518093567), 15F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
        this.lblResult.ForeColor = Color.Red;
        this.lblResult.Location = new Point(40, 149);
        this.lblResult.Name = StringResources.gs(518063289);
        this.lblResult.Size = new Size(429, 20);
        this.lblResult.TabIndex = 6;
        this.lblResult.Text = StringResources.gs(518093526);
        // 
        // pnInStr
        // 
        this.pnInStr.Controls.Add(this.lblServerIPCaption);
        this.pnInStr.Controls.Add(this.cbTypeOT);
        this.pnInStr.Controls.Add(this.tbServerIP);
        this.pnInStr.Controls.Add(this.lblTypeOTCaption);
        this.pnInStr.Controls.Add(this.lblNameOTCaption);
        this.pnInStr.Controls.Add(this.tbNameOT);
        this.pnInStr.Controls.Add(this.tbOperationSystem);
        this.pnInStr.Controls.Add(this.lblOperationSystemCaption);
        this.pnInStr.Location = new Point(14, 170);
        this.pnInStr.Name = StringResources.gs(518073981);
        this.pnInStr.Size = new Size(483, 62);
        this.pnInStr.TabIndex = 25;
        this.pnInStr.Visible = false;
        // 
        // lblLink2
        // 
        this.lblLink2.AutoSize = true;
        this.lblLink2.Cursor = Cursors.Hand;
        this.lblLink2.Location = new Point(212, 243);
        this.lblLink2.Name = StringResources.gs(518063110);
        this.lblLink2.Size = new Size(95, 12);
        this.lblLink2.TabIndex = 26;
        this.lblLink2.Tag = StringResources.gs(518092258);
        this.lblLink2.Text = StringResources.gs(518093447);
        this.lblLink2.Click += new EventHandler(this.linkLblClick);
        // 
        // lblLink4
        // 
        this.lblLink4.AutoSize = true;
        this.lblLink4.Cursor = Cursors.Hand;
        this.lblLink4.Location = new Point(75, 269);
        this.lblLink4.Name = StringResources.gs(518064741);
        this.lblLink4.Size = new Size(113, 12);
        this.lblLink4.TabIndex = 27;
        this.lblLink4.Tag = StringResources.gs(518092765);
        this.lblLink4.Text = StringResources.gs(518093670);
        this.lblLink4.Click += new EventHandler(this.linkLblClick);
        // 
        // lblContact
        // 
        this.lblContact.AutoSize = true;
        this.lblContact.ForeColor = Color.Blue;
        this.lblContact.Location = new Point(238, 269);
        this.lblContact.Name = StringResources.gs(518093635);
        this.lblContact.Size = new Size(233, 12);
        this.lblContact.TabIndex = 28;
        this.lblContact.Text = StringResources.gs(518093653);
        // 
        // LicenseForm
        // 
        this.AutoScaleDimensions = new SizeF(6F, 12F);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.ClientSize = new Size(498, 297);
        this.Controls.Add(this.TabPage);
        this.Controls.Add(this.ChangesPage);
        this.Controls.Add(this.lblContact);
        this.Controls.Add(this.lblLink4);
        this.Controls.Add(this.lblLink2);
        this.Controls.Add(this.pbLink1);
        this.Controls.Add(this.pbLink4);
        this.Controls.Add(this.pbLink3);
        this.Controls.Add(this.lblLink3);
        this.Controls.Add(this.pbLink2);
        this.Controls.Add(this.lblLink1);
        this.Controls.Add(this.lblLinks);
        this.Controls.Add(this.pnInStr);
        this.MaximizeBox = false;
        this.MaximumSize = new Size(506, 331);
        this.MinimizeBox = false;
        this.MinimumSize = new Size(506, 331);
        this.Name = StringResources.gs(518093624);
        this.StartPosition = FormStartPosition.CenterScreen;
        this.Text = StringResources.gs(518093578);
        this.Load += new EventHandler(this.Form1_Load);
        this.FormClosing += new FormClosingEventHandler(this.Form1_FormClosing);
        ((ISupportInitialize)(this.pbLink1)).EndInit();
        ((ISupportInitialize)(this.pbLink2)).EndInit();
        ((ISupportInitialize)(this.pbLink3)).EndInit();
        ((ISupportInitialize)(this.pbLink4)).EndInit();
        this.TabPage.ResumeLayout(false);
        this.TabPage.PerformLayout();
        this.ChangesPage.ResumeLayout(false);
        this.ChangesPage.PerformLayout();
        this.pnChenging.ResumeLayout(false);
        this.pnChenging.PerformLayout();
        this.pnInStr.ResumeLayout(false);
        this.pnInStr.PerformLayout();
        this.ResumeLayout(false);
        this.PerformLayout();
    }

    private void Form1_Load(object sender, EventArgs e)
    {
        this.Text = StringResources.gs(518093593) + OTormID + StringResources.gs(518075386);
        tbUserName.Text = OTormFileName;
        tbServerIP.Text = strOTormUN;
        tbNameNetwork.Text = strOTormMd5;
        tbNameOT.Text = strOTormName;
        tbOperationSystem.Text = strOTormIP;
        cbTypeOT.Text = strOTormMTD;
        //-----------------
        if (Preset)
        {
            Config_Reload(OTormFileName, strOTormUN, strOTormMd5, strOTormName, strOTormIP, strOTormMTD);
        }
    }

    private void Form1_FormClosing(object sender, FormClosingEventArgs e)
    {
        if (DBO_updated) DialogResult = DialogResult.OK;
    }

    private void linkClick(object sender, EventArgs e)
    {
        DesktopShell.Start(((PictureBox)sender).Tag.ToString());
    }

    private void linkLblClick(object sender, EventArgs e)
    {
        DesktopShell.Start(((Label)sender).Tag.ToString());
    }

    private void btnSaveValuse_Click(object sender, EventArgs e)
    {
        if (tbNameNetwork.Text == string.Empty)
        {
            MessageBox.Show(StringResources.gs(518093812));
            tbNameNetwork.Focus();
            return;
        }

        string dataBAT = TextUtils.UploadString(StringResources.gs(518093773),
                         StringResources.gs(518066809) + OTormFileName + StringResources.gs(518066762) + tbNameNetwork.Text);
        if (dataBAT.IndexOf(StringResources.gs(518076994)) != -1)
        {
            dataBAT = TextUtils.UploadString(StringResources.gs(518093699),
                      StringResources.gs(518066809) + OTormFileName + StringResources.gs(518066762) + tbNameNetwork.Text);
        }
        string OTfile = HttpUtility.UrlDecode(TextHelpers.LicenseCrypto.he(dataBAT), Encoding.GetEncoding(StringResources.gs(518076853)));

        // Если прочитанный файл - ошибка
        if (OTfile.IndexOf(StringResources.gs(518066688)) != -1)
        {
            MessageBox.Show(OTfile.Replace(StringResources.gs(518066688), string.Empty));
            return;
        }
        // Если прочитанный файл - Ок
        else if (OTfile.IndexOf(StringResources.gs(518066919)) != -1)
        {
            string[] xFile = TextUtils.SplitText(OTfile.Replace(StringResources.gs(518066919), string.Empty), StringResources.gs(518077264));

            if (xFile.Length <= 4)
            {
                MessageBox.Show(StringResources.gs(518093893) + xFile.Length + StringResources.gs(518075386));
                return;
            }

            tbServerIP.Text = xFile[1];
            tbNameOT.Text = xFile[2];
            tbOperationSystem.Text = xFile[3];
            cbTypeOT.Text = xFile[4];
        }
        // Если файл не найден
        else
        {
            MessageBox.Show(StringResources.gs(518093914) + dataBAT.Replace(StringResources.gs(518093831), StringResources.gs(518093843))
                           .Replace(StringResources.gs(518094050), StringResources.gs(518094074)));
            return;
        }

        if (TextHelpers.LicenseCrypto.hc(OTormFileName, tbServerIP.Text, tbNameNetwork.Text, tbNameOT.Text, tbOperationSystem.Text, cbTypeOT.Text))
        {
            string dataBAT2 = TextUtils.UploadString(StringResources.gs(518094025),
                              StringResources.gs(518066809) + OTormFileName + StringResources.gs(518066762) + tbNameNetwork.Text);
            if (dataBAT2.IndexOf(StringResources.gs(518076994)) != -1)
            {
                dataBAT2 = TextUtils.UploadString(StringResources.gs(518093965),
                           StringResources.gs(518066809) + OTormFileName + StringResources.gs(518066762) + tbNameNetwork.Text);
            }
            string OTfile2 = HttpUtility.UrlDecode(TextHelpers.LicenseCrypto.he(dataBAT2), Encoding.GetEncoding(StringResources.gs(518076853)));

            // Если прочитанный файл - ошибка
            if (OTfile2.IndexOf(StringResources.gs(518066688)) != -1)
            {
                MessageBox.Show(OTfile2.Replace(StringResources.gs(518066688), string.Empty));
                return;
            }
            // Если прочитанный файл - Ок
            if (OTfile2.IndexOf(StringResources.gs(518066919)) != -1)
            {
                MD_ID_struct = TextUtils.DateDiffFromStrings(StringResources.gs(518076867), tbOperationSystem.Text, DateTime.Now.ToString(StringResources.gs(518074973),
                               DateTimeFormatInfo.InvariantInfo).ToString());

                DatabaseHelper myDB = new DatabaseHelper();

                Hashtable Caps = new Hashtable();
                Caps[StringResources.gs(518066454)] = tbServerIP.Text;
                Caps[StringResources.gs(518066660)] = tbNameNetwork.Text;
                Caps[StringResources.gs(518066678)] = tbNameOT.Text;
                Caps[StringResources.gs(518066627)] = tbOperationSystem.Text;
                Caps[StringResources.gs(518066642)] = cbTypeOT.Text;
                myDB.UpdateRow(StringResources.gs(518094157), Caps, StringResources.gs(518094173));

                Config_Reload(OTormFileName, tbServerIP.Text, tbNameNetwork.Text, tbNameOT.Text,
                              tbOperationSystem.Text, cbTypeOT.Text);
                DBO_updated = true;

                if (MD_ID_struct < 0)
                {
                    MessageBox.Show(StringResources.gs(518091560) + tbOperationSystem.Text + StringResources.gs(518091527)
                                    + MD_ID_struct * -1 + StringResources.gs(518094121));
                    return;
                }
            }
            // Если файл не найден
            else
            {
                MessageBox.Show(StringResources.gs(518094100) + dataBAT2.Replace(StringResources.gs(518093831), StringResources.gs(518093843))
                               .Replace(StringResources.gs(518094050), StringResources.gs(518094074)));
                return;
            }
        }
        else
        {
            MessageBox.Show(StringResources.gs(518094329));
        }
    }

    private void Config_Reload(string OTormFileName, string tbServerIP, string tbNameNetwork, string tbNameOT,
                               string tbOperationSystem, string cbTypeOT)
    {
        this.Text = StringResources.gs(518094296);
        //------------ Страница подтверждения -------
        TabPage.Visible = false;
        ChangesPage.Visible = true;

        string strIgnote = StringResources.gs(518094271) + MD_ID_struct.ToString() + StringResources.gs(518094210);
        if (tbOperationSystem == StringResources.gs(518094231))
        {
            strIgnote = StringResources.gs(518094438);
        }
        lblUserName.Text = OTormFileName;
        lblServerIP.Text = tbServerIP;
        lblNameNetwork.Text = tbNameNetwork;
        lblNameOT.Text = tbNameOT;
        lblOperationSystem.Text = tbOperationSystem + strIgnote;
        lblTypeOT.Text = cbTypeOT;
        //--------------
        pnChenging.Visible = false;
    }

    private void btnSite1_Click(object sender, EventArgs e)
    {
        DesktopShell.Start(StringResources.gs(518094451));
    }

    private void btnSite2_Click(object sender, EventArgs e)
    {
        DesktopShell.Start(StringResources.gs(518094430));
    }

    private void btnCancel_Click(object sender, EventArgs e)
    {
        TabPage.Visible = true;
        ChangesPage.Visible = false;
    }

    private void btnClose_Click(object sender, EventArgs e)
    {
        Close();
    }

    private void lblUserNameCaption_DoubleClick(object sender, EventArgs e)
    {
        DatabaseHelper SQLmy = new DatabaseHelper();
        DataRow dr = SQLmy.QueryFirstRow(StringResources.gs(518094342));
        OTormID = TextUtils.ToIntOrZero(dr[StringResources.gs(518066611)].ToString());
        dr = null;

        if (OTormID == 2) { OTormID = 1; }
        else OTormID = 2;

        this.Text = StringResources.gs(518093593) + OTormID + StringResources.gs(518075386);
        SQLmy.ExecuteNonQuery(StringResources.gs(518094575) + OTormID);
        MessageBox.Show(StringResources.gs(518094536) + OTormID + StringResources.gs(518094503));
        OTormFileName = TextHelpers.LicenseCrypto.hc(OTormID, strOTormBat);
        tbUserName.Text = OTormFileName;
    }
}
