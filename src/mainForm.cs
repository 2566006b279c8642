/*
 * Main window of an FTP backup scheduler that keeps a grid of backup jobs read through
 * InfoLibrary, works out which job is due next, and downloads remote directories into local
 * folders. Startup runs Init, which creates or upgrades the data file, before the designer layout
 * is built; the Load handler then sets up the web header and footer, checks for a new version,
 * arms two timers and fills the job grid. jobTimes holds one run time per grid row in the same
 * order, and isTimer scans it to start the earliest due job on a background thread or arm timer1
 * for the wait. The job thread logs through WriteLog, which moves work back to the UI thread, and
 * it stops early when isStop is set from the menu.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Timers;
using System.Web;
using System.Windows.Forms;

namespace RalviDor
{
	public sealed partial class mainForm : System.Windows.Forms.Form
	{
		//声明全局变量
		private bool    isOpen=true;
        /// <summary>
        /// Date text for "today", formatted by Common.FormatNow; InitInfo may move it forward to a
        /// later server date, and CheckVersion compares stored check dates against it.
        /// </summary>
        private string nowDate = Common.FormatNow(Strings.Get(629956251));

		/// <summary>
		/// Scheduled run time for each grid row, kept as text, where index i always belongs to
		/// dataGridView row i; every add, delete, copy and reload updates this list alongside the
		/// grid.
		/// </summary>
		private ArrayList   jobTimes = new ArrayList();
		/// <summary>
		/// Row indexes, stored as strings, that isTimer leaves out when picking the next job;
		/// "execute now" takes a row back out, and InitJobTable clears the list.
		/// </summary>
		private ArrayList       jobSkips = new ArrayList();
		/// <summary>
		/// One-shot scheduler timer: isTimer sets its interval to the wait until the next job, and
		/// its Elapsed handler CheckUpdata runs isTimer again.
		/// </summary>
		System.Timers.Timer     timer1 = new System.Timers.Timer();
		/// <summary>
		/// Repeating 200 ms poll that drives the slide-to-edge auto-hide in InfoBackgound_Elapsed;
		/// it is started on MouseLeave and stopped once the form is docked or entered.
		/// </summary>
		System.Timers.Timer     timer2 = new System.Timers.Timer();

		/// <summary>
		/// First command-line argument, if any; mainForm_Load uses its presence to decide whether
		/// the form can start hidden.
		/// </summary>
		private string configFileName;

		// 备份文件相关
        private int    bkCounter=0;
        /// <summary>
        /// Running totals for backups, added to by DownloadDirectory as each file is downloaded,
        /// resumed, skipped or failed; the lengths are byte sums taken from the remote FtpFile
        /// sizes.
        /// </summary>
        private int    bkSuccessfulCounter=0;
        private long    bkSuccessfulLength=0;
        private int    bkFailedCounter=0;
        private int    bkSkippedCounter=0;
        private long    bkSkippedLength=0;
        private int    bkDirCounter=0;

        /// <summary>
        /// True while isTimer is choosing a job or a job has been started; while it is set, isTimer
        /// only re-arms timer1 for an hour and returns.
        /// </summary>
        private bool isRunning;
        /// <summary>
        /// Set by the Stop command and cleared by Execute Now; DownloadDirectory checks it before
        /// each file and each subdirectory and returns when it is true.
        /// </summary>
        private bool isStop;

		private IContainer components;
		private Label label1;
		private Label label2;
        private WebBrowser ListenIP;
		private PictureBox Logo;
		private Label ver;
        private Label ver1;
		private Label Fupdate;
		private Label Fdownland;
        private ToolTip tip;
		private System.Windows.Forms.Timer InfoBackgound;
        private NotifyIcon notifyIcon;
        private ContextMenuStrip contextMenuStrip;
		private ToolStripMenuItem    trayShow;
		private ToolStripMenuItem    trayHide;
		private ToolStripMenuItem    trayExit;
        private Label reVerInfo;

        private WebBrowser dataGridHeader;
        private WebBrowser dataGridFooter;
        private WebBrowser dataGridLoading;

        private DataGridView dataGridView;
        private GroupBox groupBoxInfo;
        private TextBox textBoxInfo;
        private MenuStrip menuStrip;
        private ToolStripMenuItem addJobToolStripMenuItem;
        private ToolStripMenuItem editJobToolStripMenuItem;
        private ToolStripMenuItem delJobToolStripMenuItem;
        private ToolStripMenuItem copyJobToolStripMenuItem;
        private ToolStripMenuItem executeNowToolStripMenuItem;
        private ToolStripMenuItem stopToolStipMenuItem;
        private ToolStripMenuItem configToolStripMenuItem;
        private ToolStripMenuItem aboutToolStripMenuItem;
        private ToolStripMenuItem refreshToolStripMenuItem;
        private ToolStripMenuItem exitToolStripMenuItem;
        private ContextMenuStrip jobContextMenu;
        private ToolStripMenuItem addJobContextMenuItem;
        private ToolStripMenuItem editJobContextMenuItem;
        private ToolStripMenuItem delJobContextMenuItem;
        private ToolStripMenuItem copyJobContextMenuItem;
        private ToolStripSeparator toolStripSeparator;
        private ToolStripMenuItem executeNowContextMenuItem;
        private ToolStripMenuItem stopContextMenuItem;
        private ProgressBar statusProgressBar;
        private Label txtLabel1;
        private Label txtLabel3;
        private Label ftpStatus;

        private DataGridViewTextBoxColumn dataGridColumnId;
        private DataGridViewTextBoxColumn dataGridColumnNo;
        private DataGridViewTextBoxColumn dataGridColumnJob;
        private DataGridViewTextBoxColumn dataGridColumnSource;
        private DataGridViewTextBoxColumn dataGridColumnLocal;
        private DataGridViewTextBoxColumn dataGridColumnState;
        private DataGridViewTextBoxColumn dataGridColumnLastTime;
        private DataGridViewTextBoxColumn dataGridColumnNextTime;
        private DataGridViewTextBoxColumn dataGridColumnRemarks;

        /// <summary>
        /// Parameterless delegate that WriteLog uses to send its own call to the UI thread through
        /// Invoke.
        /// </summary>
        private delegate void UpdateHandler();

        #region mainForm

        /// <summary>
        /// Init must run before InitializeComponent so that the data file exists and is current
        /// before anything else reads it.
        /// </summary>
        public mainForm()
        {
            this.Init();
            this.InitializeComponent();
        }

        /// <summary>
        /// Only args[0] is kept; further arguments are ignored, and an empty array leaves
        /// configFileName null.
        /// </summary>
        public mainForm(string[] args)
        {
            this.Init();
            if (0 != args.Length)
            {
                configFileName = args[0];
            }
            this.InitializeComponent();
        }

        private void mainForm_Load(object sender, EventArgs e)
        {
            // Turns off the cross-thread check for the whole Form class, so controls touched from
            // timer callbacks or the job thread do not throw.
            mainForm.CheckForIllegalCrossThreadCalls = false;

            // isShow is true only when the form was started with a command-line argument and the
            // stored flag equals 1; in that case the form goes straight to the tray instead of
            // opening normally.
            bool isShow = false;
            InfoLibrary infoLibrary = new InfoLibrary();
            // 判断是否需要显示本窗口
            DataRow row = infoLibrary.Get(Strings.Get(629948659));
            // Both conditions are needed: with no argument the window always opens normally,
            // whatever the stored flag says.
            if (null != configFileName
                && 1 == Common.ParseInt(row[Strings.Get(629948581)].ToString()))
            {
                isShow = true;
            }
            // Wnd is shown while startup runs, covering the network work done by the header pages
            // and CheckVersion, and is hidden again after CheckVersion returns.
            Wnd wnd = new Wnd();
            if (!isShow)
            {
                this.Hide();
                wnd.Show();
            }
            // 配置与启动信息
            this.Text = Language.mainFormText;
            notifyIcon.Text = Language.mainFormNotifyIconText;
            // The local IP and a value read out of a local file between two markers are appended
            // to the query strings of both the header and footer page URLs.
            string ip = Common.GetLocalIPAddress();
            string pic = Strings.Get(629949256);
            string reRalvidorPath = string.Empty;
            // If the file is missing, reRalvidorPath stays empty and the URLs still get built with
            // an empty value.
            if (File.Exists(pic))
            {
                reRalvidorPath = Common.GetBetween(FileHelper.ReadText(pic), Strings.Get(629949279), Strings.Get(629949288), false, false);
            }

            // Setting Url starts the page load; dataGridHeader_DocumentCompleted then checks what
            // came back.
            dataGridHeader.Url = new Uri(Language.homeUrl + Strings.Get(629949304)
                                            + Language.Name
                                            + Strings.Get(629949192) + Language.Version.ToString()
                                            + Strings.Get(629949190) + reRalvidorPath
                                            + Strings.Get(629949212) + ip
                                          );
            dataGridFooter.Url = new Uri(Language.homeUrl + Strings.Get(629949226)
                                            + Language.Name
                                            + Strings.Get(629949192) + Language.Version.ToString()
                                            + Strings.Get(629949190) + reRalvidorPath
                                            + Strings.Get(629949212) + ip
                                          );

            // CheckVersion runs before the timers are set up, so Language.lastCheckDate is filled
            // before anything that depends on it.
            this.CheckVersion();
            if (!isShow)
            {
                wnd.Hide();
            }
            // timer1 fires once per arming; with SynchronizingObject set to this form, both timers
            // raise Elapsed on the UI thread, so their handlers can touch controls directly.
            timer1.AutoReset = false;
            timer1.SynchronizingObject = this;
            timer2.SynchronizingObject = this;
            // A fresh form has no handlers yet, so each timer gets exactly one subscription here;
            // a second Load would add duplicates.
            timer1.Elapsed += new ElapsedEventHandler(CheckUpdata);
            timer2.AutoReset = true;
            timer2.Elapsed += new ElapsedEventHandler(InfoBackgound_Elapsed);
            timer2.Interval = 200;

            this.InitJobTable();
            // InitJobTable has already scheduled the next job, so hiding the form does not stop
            // any backups; it only removes the window from view and from the taskbar.
            if (isShow)
            {
                this.WindowState = FormWindowState.Minimized;
                this.Hide();
                this.ShowInTaskbar = false;
            }
            else
            {
                // 显示设置向导
                if (0 == Common.ParseInt(row[Strings.Get(629949242)].ToString()))
                {
                    // The setup wizard opens modally and blocks the end of Load until it closes;
                    // it only appears on a normal startup when the stored flag is 0.
                    WizardForm01 wizardForm = new WizardForm01();
                    wizardForm.ShowDialog();
                }
            }

        }

        /// <summary>
        /// A minimized (tray) window closes without asking; otherwise answering No cancels the
        /// close, which also stops the exit menu command.
        /// </summary>
        private void mainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // TrayExit_Click and the exit command both reach this check, so whether the prompt
            // appears depends on the window state at that moment.
            if (WindowState != FormWindowState.Minimized)
            {
                if (MessageBox.Show(Strings.Get(629949385), Strings.Get(629949404), MessageBoxButtons.YesNo) == DialogResult.No)
                {
                    e.Cancel = true;
                }
            }
        }
        #endregion

        /// <summary>
        /// 系统关机或注销时直接允许结束
        /// </summary>
        /// <param name="m"></param>
        protected override void WndProc(ref Message m)
        {
            // 0x0011 is the Windows WM_QUERYENDSESSION message; replying 1 agrees to logoff or
            // shutdown, and because base.WndProc is not called for it, the yes/no prompt in
            // FormClosing cannot hold the session open.
            if (m.Msg == 0x0011)
            {
                m.Result = new IntPtr(1);
            }
            else
                base.WndProc(ref m);
        }

        #region InitInfo 初始化系统配置
        /// <summary>
        /// Makes sure the data file exists and matches this build: it copies a template file over
        /// when the file is missing, or runs an update statement carrying Language.Version when the
        /// stored version is older.
        /// </summary>
        private void Init()
		{
			
            // Paths are built from Environment.CurrentDirectory, so the result depends on the
            // working directory the program was started in, not on where the executable is.
            if (File.Exists(Environment.CurrentDirectory + Strings.Get(629949411)))
            {
                InfoLibrary infoLibrary = new InfoLibrary();
                DataRow row = infoLibrary.Get(Strings.Get(629949427));
                int dataDbVersion = Convert.ToInt32(row[Strings.Get(629949356)]);
                // Example: if the stored version is 10 and Language.Version is 12, the update
                // statement runs once and saves 12, so the next start skips it.
                if (dataDbVersion < Language.Version)
                {
                    try
                    {
                        // Any failure of the version update is swallowed, so startup continues on
                        // the older data.
                        infoLibrary.Set(Strings.Get(629949003) + Language.Version.ToString() + Strings.Get(629955062));
                    }
                    catch 
                    { 
                    }
                }
            }
            else
            {
                // The third argument, true, overwrites any existing target; the template is copied
                // first, and only then is the initial statement run against the new file.
                File.Copy(Environment.CurrentDirectory + Strings.Get(629949051), Environment.CurrentDirectory + Strings.Get(629949411), true);
                InfoLibrary infoLibrary = new InfoLibrary();
                infoLibrary.Set(Strings.Get(629948937));
            }
		}

        /// <summary>
        /// Loads the registration fields into Language, has them checked by Crypto.Verify and then
        /// by a server reply, and from the result sets regState, regLevel, the label text and the
        /// title suffix. In the shown code it runs only after RegisterForm returns OK.
        /// </summary>
        private void InitInfo()
        {
            InfoLibrary infoLibrary = new InfoLibrary();
            DataRow row = infoLibrary.Get(Strings.Get(629949090));

            Language.regUser = row[Strings.Get(629951748)].ToString();
            Language.regMachine = row[Strings.Get(629951786)].ToString();
            Language.regMail = row[Strings.Get(629951780)].ToString();
            Language.regExpire = row[Strings.Get(629951945)].ToString();
            Language.regType = row[Strings.Get(629951960)].ToString();
            string otP = row[Strings.Get(629951983)].ToString();
            int codeKey = Common.ParseInt(row[Strings.Get(629951993)].ToString());
            // Crypto.Upgrade may give back a re-encoded form of the stored value; when it differs,
            // the new form is written back, but the decrypt below still uses the value that was
            // read.
            string msg = Crypto.Upgrade(otP);
            if (msg != otP)
            {
                infoLibrary.Set(Strings.Get(629951880) + infoLibrary.SqlEncode(msg) + Strings.Get(629951916));
            }
            // Only a password that passes Crypto.Verify against all five registration fields is
            // ever sent to the server; otherwise the else branch sets both state and level to the
            // same fallback value.
            string passWord = Crypto.Decrypt(codeKey, otP);
            if (Crypto.Verify(passWord, Language.regUser, Language.regMachine, Language.regMail, Language.regExpire, Language.regType))
            {
                string postData = Strings.Get(629951927) + passWord + Strings.Get(629951552) + Language.regMachine + Strings.Get(629951571) + Language.Name + Strings.Get(629951599) + Language.Version.ToString() + Strings.Get(629951615) + Language.lastCheckDate;
                // The same post is sent to urlBack02 when the first reply contains the marker
                // string, so the second address is used as a fallback.
                string url = Common.PostData(Language.urlBack01, postData);
                if (url.IndexOf(Strings.Get(629956017)) != -1)
                {
                    url = Common.PostData(Language.urlBack02, postData);
                }
                // The reply is base64-decoded and then URL-decoded with the named encoding before
                // any marker is searched for.
                url = HttpUtility.UrlDecode(Crypto.Base64Decode(url), Encoding.GetEncoding(Strings.Get(629956076)));
                // Three outcomes: the first marker, the second marker (which also parses dates out
                // of the reply), or neither; all paths except the expired one end in
                // LoadFtpConfig.
                if (url.IndexOf(Strings.Get(629951502)) != -1)
                {
                    Language.getInfoResult = 1;
                    Language.regState = Strings.Get(629951513);
                    Language.regLevel = Strings.Get(629951513);
                    this.LoadFtpConfig();
                }
                else if (url.IndexOf(Strings.Get(629951509)) != -1)
                {
                    Language.getInfoResult = 1;
                    Language.regState = Strings.Get(629951525);
                    // A fixed tail is appended before splitting, and the seventh field (ss[6]) is
                    // used as the server's check date when it parses as a date.
                    string[] ss = Common.Split(url + Strings.Get(629951536), Strings.Get(629956423));
                    if (Common.IsDate(ss[6]))
                    {
                        Language.lastCheckDate = ss[6];
                        // nowDate is only ever moved forward: when the check date is later than
                        // nowDate it replaces it, so a machine clock set back cannot make an
                        // expired registration look valid.
                        if (Common.DateDiff(Strings.Get(629956151), Language.lastCheckDate, nowDate) > 0)
                        {
                            nowDate = Language.lastCheckDate;
                        }
                    }
                    else if (Common.IsDate(Language.lastCheckDate)
                        && Common.DateDiff(Strings.Get(629956151), Language.lastCheckDate, nowDate) > 0)
                    {
                        nowDate = Language.lastCheckDate;
                    }

                    // Compares regExpire with the possibly advanced nowDate; in the first branch
                    // the label turns blue and LoadFtpConfig is not called.
                    if (Common.DateDiff(Strings.Get(629956151), Language.regExpire, nowDate) >= 0)
                    {
                        Language.regLevel = Strings.Get(629951525);
                        label1.Text = Language.regUser + Strings.Get(629951683) + Language.regType + Strings.Get(629951706);
                        label1.ForeColor = Color.Blue;
                    }
                    else
                    {
                        Language.regLevel = Strings.Get(629951513);
                        label1.Text = Language.regUser + Strings.Get(629951683) + Language.regType + Strings.Get(629951706);
                        this.LoadFtpConfig();
                    }
                }
                else
                {
                    Language.getInfoResult = 0;
                    Language.regState = Strings.Get(629951513);
                    Language.regLevel = Strings.Get(629951513);
                    this.LoadFtpConfig();
                }
            }
            else
            {
                Language.regState = Strings.Get(629951513);
                Language.regLevel = Strings.Get(629951513);
                this.LoadFtpConfig();
            }
            // Appends a suffix to the window title whenever regState ended up as the fallback
            // value.
            if (Language.regState == Strings.Get(629951513))
            {
                this.Text = this.Text + Strings.Get(629951697);
            }
        }

        private void LoadFtpConfig()
        {
        }

        /// <summary>
        /// timer1 Elapsed handler; it disables the timer first so a pending tick cannot re-enter,
        /// then lets isTimer pick and arm the next job.
        /// </summary>
        private void CheckUpdata(object source, ElapsedEventArgs e)
        {
            timer1.Enabled = false;
            this.isTimer();
        }

        #endregion

        /// <summary>
        /// Runs after each page load in the header browser and replaces the page with local content
        /// when the loaded document lacks the expected marker text.
        /// </summary>
        private void dataGridHeader_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            // Skips empty URLs and one specific URL so that the local content written below does
            // not trigger a second replacement when its own load completes.
            if (string.IsNullOrWhiteSpace(dataGridHeader.Url.ToString()) || dataGridHeader.Url.ToString() == Strings.Get(629951618))
            {
                Console.WriteLine(Strings.Get(629951632));
                return;
            }
            Console.WriteLine(Strings.Get(629952355) + dataGridHeader.Url.ToString());
            // Setting DocumentText starts a new load, so this handler runs again for the
            // replacement page.
            if (dataGridHeader.DocumentText.IndexOf(Strings.Get(629952292)) == -1)
            {
                dataGridHeader.DocumentText = Strings.Get(629952457) + Environment.CurrentDirectory + Strings.Get(629950744);
            }
        }

        /// <summary>
        /// Handles link clicks in the header page that would open a new window: the popup is always
        /// cancelled and the link opens in the system's default handler instead.
        /// </summary>
        private void dataGridHeader_NewWindow(object sender, CancelEventArgs e)
        {
            e.Cancel = true;
            try
            {
                string href = dataGridHeader.Document.ActiveElement.GetAttribute(Strings.Get(629950925));
                // 只打开网页地址，不启动页面指向的本地程序或文件
                Uri link;
                // Only absolute http or https links are passed to Process.Start; file paths, other
                // schemes and relative links are dropped, so the page cannot start local programs.
                if (Uri.TryCreate(href, UriKind.Absolute, out link) && (link.Scheme == Uri.UriSchemeHttp || link.Scheme == Uri.UriSchemeHttps))
                {
                    Process.Start(href);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(Strings.Get(629950938) + ex.Message);
            }
        }

		//注册信息
		private void label1_Click(object sender, EventArgs e)
		{
            // Passing the current regLevel lets the dialog open in that state; only an OK result
            // re-runs InitInfo and refreshes the title and label.
            RegisterForm registerForm = new RegisterForm(Language.regLevel);
            if (registerForm.ShowDialog() == DialogResult.OK)
            {
                InitInfo();
            }
		}

		private void FdownlandShow(object sender, EventArgs e)
		{
			Process.Start(Language.urlDownLand);
		}

		private void FupdateShow(object sender, EventArgs e)
		{
			Process.Start(Language.urlUpdate);
		}

		//显示版本信息
		private void CheckVersion()
		{
            // Fills the version label from the stored version row and, when the stored check date
            // differs from nowDate, fetches the remote version page; it may show the new-version
            // Logo and always leaves Language.lastCheckDate set.
            this.tip.SetToolTip(this.ver, Strings.Get(629962031));
            this.tip.SetToolTip(this.Logo, Strings.Get(629962031));
            InfoLibrary infoLibrary = new InfoLibrary();
            DataRow row = infoLibrary.Get(Strings.Get(629962038));
            if (row != null)
            {
                ver.Text = row[Strings.Get(629962192)].ToString();
                string lastDate = row[Strings.Get(629962212)].ToString().Replace(Strings.Get(629962121), string.Empty);

                // The remote page is fetched only when the stored check date differs from nowDate,
                // which limits version checks to one per date value.
                if (Common.DateDiff(Strings.Get(629956151), nowDate, row[Strings.Get(629962138)].ToString()) != 0)
                {
                    string getteurl = Common.GetHtml(Language.homeUrl + Strings.Get(629962156), Strings.Get(629956048));

                    // Nothing from the reply is used unless it contains the marker, so a failed or
                    // empty fetch leaves the stored values as they were.
                    if (getteurl.IndexOf(Strings.Get(629962174)) != -1)
                    {
                        string[] arrayGettrUrl = new string[3];
                        // The reply is split on the same separator string used elsewhere; field 1
                        // is taken as the version text, field 2 as the version number and field 3
                        // as a date.
                        arrayGettrUrl = System.Text.RegularExpressions.Regex.Split(getteurl, Strings.Get(629954964), RegexOptions.IgnoreCase);
                        // Date choice: the remote date when valid; otherwise the stored date,
                        // pulled back to nowDate when it lies one or more units ahead; otherwise
                        // nowDate.
                        if (Common.IsDate(arrayGettrUrl[3]))
                        {
                            lastDate = arrayGettrUrl[3];
                        }
                        else if (Common.IsDate(lastDate))
                        {
                            if (Common.DateDiff(Strings.Get(629956151), nowDate, lastDate) >= 1)
                            {
                                lastDate = nowDate;
                            }
                        }
                        else
                        {
                            lastDate = nowDate;
                        }
                        // Set before the version comparison so InitInfo can send it even when no
                        // newer version is found.
                        Language.lastCheckDate = lastDate;
                        // The row is rewritten only when the remote number beats the stored one;
                        // for example remote 15 over stored 14 saves 15, the text, nowDate and
                        // lastDate.
                        if (Common.ParseInt(arrayGettrUrl[2]) > Common.ParseInt(row[Strings.Get(629961803)].ToString()))
                        {
                            infoLibrary.Set(Strings.Get(629961811) + infoLibrary.SqlEncode(arrayGettrUrl[1]) + Strings.Get(629961737) + infoLibrary.SqlEncode(arrayGettrUrl[2]) + Strings.Get(629961751) + nowDate + Strings.Get(629961790) + infoLibrary.SqlEncode(lastDate) + Strings.Get(629953177));
                            ver.Text = arrayGettrUrl[1].ToString();
                            // The Logo appears only when the remote number is also above the
                            // version of the running build, not merely above the stored number.
                            if (Common.ParseInt(arrayGettrUrl[2]) > Language.Version)
                            {
                                Logo.Visible = true;
                            }
                        }
                    }
                }
                else
                {
                    // Without a fetch, the Logo appears when the stored remote number is above the
                    // stored data version written by Init.
                    if (Common.ParseInt(row[Strings.Get(629961803)].ToString()) > Common.ParseInt(row[Strings.Get(629949356)].ToString()))
                    {
                        Logo.Visible = true;
                    }
                    // Takes the stored date only when it is later than nowDate; otherwise
                    // lastCheckDate keeps its earlier value or falls through to the default below.
                    if (Common.IsDate(lastDate) && Common.DateDiff(Strings.Get(629956151), lastDate, nowDate) > 0)
                    {
                        Language.lastCheckDate = lastDate;
                    }
                }
            }
            // Ensures lastCheckDate is never left empty, because InitInfo and the date comparisons
            // depend on it.
            if (Language.lastCheckDate == string.Empty)
            {
                Language.lastCheckDate = nowDate;
            }
		}

		private void ver_Click(object sender, EventArgs e)
		{
			Process.Start(Language.urlDownLand);
		}

		private void Logo_Click(object sender, EventArgs e)
		{
			Process.Start(Language.urlDownLand);
		}

        /// <summary>
        /// 最小化时隐藏任务栏图标
        /// </summary>
        private void GeneralEvent(object sender, EventArgs e)
        {
            // Resize handler: once the form is minimized it drops its taskbar button and hides, so
            // it is reachable only from the tray icon.
            if (WindowState == FormWindowState.Minimized)
            {
                this.ShowInTaskbar = false;
                this.Hide();
            }

        }

        /// <summary>
        /// Tray icon single click: with the left button it toggles between hidden/minimized and
        /// shown/normal; right clicks are left to the tray context menu.
        /// </summary>
        private void RalviDor_MouseDown(object sender, MouseEventArgs e)
		{
			if(e.Button == MouseButtons.Left)  
			{
				if(WindowState == FormWindowState.Normal)
				{
                    this.Hide();
					WindowState = FormWindowState.Minimized;
				}
				else
                    if (WindowState == FormWindowState.Minimized)
					{
						Show();
						WindowState = FormWindowState.Normal;
						Activate();
					}
			}
        }
        /// <summary>
        /// 双击托盘
        /// </summary>
        private void CtrlTray_DoubleClick(object sender, EventArgs e)
		{
          
        }
        /// <summary>
        /// 显示mainForm 窗体
        /// </summary>
        private void TrayShow_Click(object sender, EventArgs e)
		{
			Show();
			WindowState = FormWindowState.Normal;
            Activate();
        }
        /// <summary>
        /// state 最小化，窗口自动隐藏
        /// </summary>
        private void TrayHide_Click(object sender, EventArgs e)
		{
			this.Hide();
            WindowState = FormWindowState.Minimized;
        }
        /// <summary>
        /// 托盘 exit
        /// </summary>
        private void TrayExit_Click(object sender, EventArgs e)
		{
			// The icon is hidden first so it does not stay in the tray; Close still goes through
			// FormClosing, which asks for confirmation when the window is not minimized.
			notifyIcon.Visible = false ;	
			this.Close();
			this.Dispose();
			Application.Exit();
		}

        #region
        /// <summary>
        /// 自动划入隐藏
        /// </summary>
        private void InfoBackgound_Elapsed(object source, ElapsedEventArgs e)
        {
            // Runs every 200 ms from timer2 and slides the window so that only 10 pixels stay on
            // screen once the pointer is outside it and the window touches an edge of the primary
            // screen's working area.
            if (isOpen)
            {
                int y = Control.MousePosition.Y;
                int x = Control.MousePosition.X;
                int vWidth = Screen.PrimaryScreen.WorkingArea.Width;
                int left = this.Left;
                int top = this.Top;
                // While the pointer is inside the window rectangle (edges included), nothing
                // changes and the timer keeps polling.
                if (x >= left
                    && x <= this.Width + left
                    && y >= top
                    && y <= this.Top + this.Height
                    )
                {
                }
                else
                {
                    // A minimized or maximized window is never slid; the poll just stops.
                    if (this.WindowState != FormWindowState.Normal)
                    {
                        this.timer2.Stop();
                    }
                    else
                    {
                        // Edge order is right, then left, then top. Example: with a 1920-pixel
                        // working area and a window 1070 wide at Left 900, 900+1070 ≥ 1920, so
                        // Left becomes 1910 and 10 pixels stay visible.
                        if (left + this.Width >= vWidth)
                        {
                            this.Top = this.Top;
                            this.Left = vWidth - 10;
                        }

                        else if (left <= 0)
                        {
                            this.Top = this.Top;
                            this.Left = 10 - this.Width;
                        }
                        else if (top <= 0)
                        {
                            this.Left = this.Left;
                            this.Top = 10 - this.Height;
                        }
                        else if (this.Left == vWidth - 10
                            || this.Left == 10 - this.Width
                            || this.Top == 10 - this.Height
                            )
                        {
                            // Stops polling when no edge test matched and the window already sits
                            // at one of the three docked positions.
                            this.timer2.Stop();
                        }
                    }
                }
            }
        }
        /// <summary>
        /// 鼠标离开OTftpBakcup界面，自动划出该界面
        /// </summary>
        private void RalviDor_MouseLeave(object sender, EventArgs e)
        {
            // Starts the slide poll whenever the pointer leaves the form.
            if (isOpen)
            {
                this.timer2.Start();
            }
        }
        /// <summary>
        /// 鼠标进入RalviDor界面，OTftpBakcup界面自动划入
        /// </summary>
        private void OTftpBackcup_MouseEnter(object sender, EventArgs e)
        {
            // Brings a docked window fully back on screen as the pointer enters it: off the left
            // edge it returns to 0, past the right edge to width minus window width, and above the
            // top to 0; each case stops the poll.
            if (isOpen)
            {
                int vWidth = Screen.PrimaryScreen.WorkingArea.Width;
                // Example: a window docked left at 10 − 1070 = −1060 has Left < 0 and is moved
                // back to 0.
                if (this.Left < 0)
                {
                    this.Left = 0;
                    this.Top = this.Top;
                    this.timer2.Stop();
                }

                else if (this.Left > vWidth - this.Width)
                {
                    this.Left = vWidth - this.Width;
                    this.Top = this.Top;
                    this.timer2.Stop();
                }
                else if (this.Top <= 0)
                {
                    this.Left = this.Left;
                    this.Top = 0;
                    this.timer2.Stop();
                }
            }
        }
        #endregion

        #region menu

        private void MenuItem_Click(object sender, EventArgs e)
        {
            // Main-menu items are told apart by their Name, which DoCommand compares against
            // command names.
            this.DoCommand(((ToolStripMenuItem)sender).Name);
        }

        private void jobContextMenu_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            this.DoCommand(e.ClickedItem.Name);
        }

        /// <summary>
        /// 菜单命令
        /// </summary>
        private void DoCommand(string name)
        {
            // Each command has two accepted names, one for the main-menu item and one for the
            // matching context-menu item; a name that matches none does nothing.
            InfoLibrary infoLibrary = new InfoLibrary();
            // The new job is the row with the highest id, as returned by GetMaxId, and it is
            // appended to the grid only when JobForm returns OK.
            if (name == Strings.Get(629950947) || name == Strings.Get(629950965))
            {
                // 添加任务
                JobForm jobForm = new JobForm();
                if (jobForm.ShowDialog() == DialogResult.OK)
                {
                    // Adding a job appends one grid row and one jobTimes entry, keeping both lists
                    // the same length.
                    this.JobTableAddJobTable(infoLibrary.GetMaxId(Strings.Get(629948458), Strings.Get(629951328)));
                }
            }
            else if (name == Strings.Get(629950879) || name == Strings.Get(629950881))
            {
                this.editJob();
            }
            else if (name == Strings.Get(629950539) || name == Strings.Get(629950557))
            {
                this.delJob(infoLibrary);
            }
            else if (name == Strings.Get(629950567) || name == Strings.Get(629950472))
            {
                this.copyJob(infoLibrary);
            }
            else if (name == Strings.Get(629950481) || name == Strings.Get(629950522))
            {
                // 立即开始
                if (isRunning)
                {
                    // The message is only a notice; the code below still runs and re-arms the
                    // schedule even while a job is running.
                    MessageBox.Show(Strings.Get(629951219));
                }
                // Clearing isStop lets a job that was stopped earlier run to completion next time.
                isStop = false;
                if (dataGridView.CurrentRow == null)
                {
                    return;
                }
                int rowIndex = dataGridView.CurrentRow.Index;
                // Overwrites this row's entry in jobTimes and takes the row out of jobSkips, so
                // isTimer will consider it on this call.
                jobTimes[rowIndex] = Strings.Get(629951158);
                if (jobSkips.Contains(rowIndex.ToString()))
                {
                    jobSkips.Remove(rowIndex.ToString());
                }
                // If a job is already running, isTimer only re-arms timer1 for an hour, and the
                // changed entry is picked up on a later pass.
                this.isTimer();
            }
            else if (name == Strings.Get(629950659) || name == Strings.Get(629950676))
            {
                // 停止
                if (!isRunning)
                {
                    MessageBox.Show(Strings.Get(629962073));
                }
                else if (MessageBox.Show(Strings.Get(629962102), Strings.Get(629949404), MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    // Only sets the flag; the running job notices it at its next file or folder
                    // check in DownloadDirectory, so the current transfer finishes first.
                    isStop = true;
                }
            }
            else if (name == Strings.Get(629950717))
            {
                this.InitJobTable();
            }
            else if (name == Strings.Get(629950596))
            {
                Editconfig editconfig = new Editconfig();
                editconfig.ShowDialog();
            }
            else if (name == Strings.Get(629950638))
            {
                About about = new About();
                about.ShowDialog();
            }
            else if (name == Strings.Get(629951327))
            {
                this.Close();
            }
        }

        /// <summary>
        /// 删除任务
        /// </summary>
		private void delJob(InfoLibrary infoLibrary)
		{
			// Deletes the selected job after the user confirms; the confirmation text shows the
			// job's name from the job column.
			if (dataGridView.CurrentRow == null)
			{
				return;
			}
			int irow = dataGridView.CurrentRow.Index;
            // The job id comes from the hidden id column, not from the row position, so a
            // renumbered grid still deletes the right record.
            int jobId = Common.ParseInt(dataGridView.Rows[irow].Cells[Strings.Get(629951356)].Value.ToString());
			string remarks = dataGridView.Rows[irow].Cells[Strings.Get(629951250)].Value.ToString();
			if (MessageBox.Show(Strings.Get(629951247) + remarks + Strings.Get(629951278), Strings.Get(629951269), MessageBoxButtons.YesNo) != DialogResult.Yes)
			{
				return;
			}

            // The record is deleted first; then the grid row and its jobTimes entry are removed at
            // the same index so the two lists stay aligned.
            infoLibrary.Set(Strings.Get(629951284) + jobId.ToString());

            // Rows below move up one place, but the No column keeps its old numbers until
            // InitJobTable runs again.
            dataGridView.Rows.RemoveAt(irow);
            jobTimes.RemoveAt(irow);
		}

        /// <summary>
        /// 复制任务
        /// </summary>
        private void copyJob(InfoLibrary infoLibrary)
        {
            // Duplicates the selected job's record: the fields listed below are copied, two are
            // set to the current time, and the name gets a fixed suffix appended.
            if (dataGridView.CurrentRow == null)
            {
                return;
            }
            int irow = dataGridView.CurrentRow.Index;
            int jobId = Common.ParseInt(dataGridView.Rows[irow].Cells[Strings.Get(629951356)].Value.ToString());
            // The record is read fresh from InfoLibrary, so settings that are not shown in the
            // grid are copied as well; a missing record makes the copy do nothing.
            DataRow Job = infoLibrary.Get(Strings.Get(629953551) + jobId.ToString());
            if (null == Job)
            {
                return;
            }
            Hashtable values = new Hashtable();
            // Both of these fields get the time of the copy, not the original's values.
            values[Strings.Get(629951457)] = Common.NowTime();
            values[Strings.Get(629951475)] = Common.NowTime();
            values[Strings.Get(629948534)] = Job[Strings.Get(629948534)];
            values[Strings.Get(629948420)] = Job[Strings.Get(629948420)];
            // The copy's name is the original name with a suffix appended, so the two can be told
            // apart in the grid.
            values[Strings.Get(629949968)] = Job[Strings.Get(629949968)] + Strings.Get(629951362);
            values[Strings.Get(629950000)] = Job[Strings.Get(629950000)];
            values[Strings.Get(629950106)] = Job[Strings.Get(629950106)];
            values[Strings.Get(629950125)] = Job[Strings.Get(629950125)];
            values[Strings.Get(629950203)] = Job[Strings.Get(629950203)];
            values[Strings.Get(629950090)] = Job[Strings.Get(629950090)];
            values[Strings.Get(629948775)] = Job[Strings.Get(629948775)];
            values[Strings.Get(629953785)] = Job[Strings.Get(629953785)];
            values[Strings.Get(629953710)] = Job[Strings.Get(629953710)];
            values[Strings.Get(629954304)] = Job[Strings.Get(629954304)];
            values[Strings.Get(629953741)] = Job[Strings.Get(629953741)];
            values[Strings.Get(629953747)] = Job[Strings.Get(629953747)];
            values[Strings.Get(629954339)] = Job[Strings.Get(629954339)];
            values[Strings.Get(629951389)] = Job[Strings.Get(629951389)];
            values[Strings.Get(629951399)] = Job[Strings.Get(629951399)];
            values[Strings.Get(629951048)] = Job[Strings.Get(629951048)];
            values[Strings.Get(629951056)] = Job[Strings.Get(629951056)];
            values[Strings.Get(629951077)] = Job[Strings.Get(629951077)];
            values[Strings.Get(629950986)] = Job[Strings.Get(629950986)];
            values[Strings.Get(629951005)] = Job[Strings.Get(629951005)];
            values[Strings.Get(629951009)] = Job[Strings.Get(629951009)];
            values[Strings.Get(629951179)] = Job[Strings.Get(629951179)];
            // On success the new record is found as the highest id and appended through
            // JobTableAddJobTable, which also re-runs the scheduler; on failure only a message is
            // shown.
            if (infoLibrary.Insert(Strings.Get(629948458), values))
            {
                this.JobTableAddJobTable(infoLibrary.GetMaxId(Strings.Get(629948458), Strings.Get(629951328)));
            }
            else
            {
                MessageBox.Show(Strings.Get(629951198));
            }
        }

        #endregion

        #region jobTable

        //增添视图列 <<
        public void InitJobTable()
        {
            // Rebuilds the grid from every job record and then runs isTimer; the row order here
            // sets the order of jobTimes.
            int counter = 0;
            dataGridView.Controls.Clear();
            dataGridView.Rows.Clear();

            InfoLibrary infoLibrary = new InfoLibrary();
            // If Gets returns null, the grid stays empty, jobTimes and jobSkips are not cleared,
            // and isTimer is not called.
            DataTable myDataTable = infoLibrary.Gets(Strings.Get(629961927));
            if (null != myDataTable)
            {
                // Both lists are cleared only once records are known to exist, then rebuilt one
                // entry per row.
                jobTimes.Clear();
                jobSkips.Clear();
                foreach (DataRow Job in myDataTable.Rows)
                {
                    counter++;

                    string StatusMsg = this.GetStatus(Job[Strings.Get(629953785)].ToString(), Job[Strings.Get(629954304)].ToString(), Job[Strings.Get(629953710)].ToString(), Job[Strings.Get(629953741)].ToString(), Job[Strings.Get(629953747)].ToString(), Job[Strings.Get(629954339)].ToString());

                    DataGridViewRow row = new DataGridViewRow();
                    DataGridViewTextBoxCell cell1 = new DataGridViewTextBoxCell();
                    cell1.Value = Job[Strings.Get(629951328)];
                    row.Cells.Add(cell1);

                    DataGridViewTextBoxCell cell2 = new DataGridViewTextBoxCell();
                    // No column: counter is 1-based, so the third job shows 3.
                    cell2.Value = counter;
                    row.Cells.Add(cell2);

                    DataGridViewTextBoxCell cell3 = new DataGridViewTextBoxCell();
                    cell3.Value = Job[Strings.Get(629949968)];
                    row.Cells.Add(cell3);

                    DataGridViewTextBoxCell cell4 = new DataGridViewTextBoxCell();
                    cell4.Value = Job[Strings.Get(629950090)];
                    row.Cells.Add(cell4);

                    DataGridViewTextBoxCell cell5 = new DataGridViewTextBoxCell();
                    cell5.Value = Job[Strings.Get(629948775)];
                    row.Cells.Add(cell5);

                    DataGridViewTextBoxCell cell6 = new DataGridViewTextBoxCell();
                    // The state column starts with the same fixed text for every job.
                    cell6.Value = Strings.Get(629961972);
                    row.Cells.Add(cell6);
                    
                    DataGridViewTextBoxCell cell7 = new DataGridViewTextBoxCell();
                    cell7.Value = Job[Strings.Get(629948534)];
                    row.Cells.Add(cell7);

                    DataGridViewTextBoxCell cell8 = new DataGridViewTextBoxCell();
                    // Next-run column: the stored time, a separator, then the remaining time in
                    // minutes from StringTrans, for example "…" plus a two-hour remaining label
                    // when 130 minutes are left.
                    cell8.Value = Job[Strings.Get(629948420)] + Strings.Get(629954964) + this.StringTrans(Common.DateDiff(Strings.Get(629956346), Job[Strings.Get(629948420)].ToString(), Common.NowTime()));
                    row.Cells.Add(cell8);

                    DataGridViewTextBoxCell cell9 = new DataGridViewTextBoxCell();
                    cell9.Value = StatusMsg;
                    row.Cells.Add(cell9);

                    dataGridView.Rows.Add(row);
                    // Added after the grid row so that index i in jobTimes matches grid row i.
                    jobTimes.Add(Job[Strings.Get(629948420)].ToString());
                }
               
                // The scheduler is re-run against the fresh list, which also re-arms timer1.
                this.isTimer();
            }
        }

        /// <summary>
        /// 插入视图
        /// </summary>
        private void JobTableAddJobTable(int jobid)
		{
            InfoLibrary infoLibrary = new InfoLibrary();
            // Appends one grid row for a job read by id, in the same nine-cell layout as
            // InitJobTable, then re-runs the scheduler.
            DataRow Job = infoLibrary.Get(Strings.Get(629953551) + jobid.ToString());
            if (null != Job)
            {
                string Status = this.GetStatus(Job[Strings.Get(629953785)].ToString(), Job[Strings.Get(629954304)].ToString(), Job[Strings.Get(629953710)].ToString(), Job[Strings.Get(629953741)].ToString(), Job[Strings.Get(629953747)].ToString(), Job[Strings.Get(629954339)].ToString());

                DataGridViewRow row = new DataGridViewRow();
                DataGridViewTextBoxCell cell1 = new DataGridViewTextBoxCell();
                cell1.Value = Job[Strings.Get(629951328)];
                row.Cells.Add(cell1);

                DataGridViewTextBoxCell cell2 = new DataGridViewTextBoxCell();
                // The No cell gets a fixed text here instead of a running number; InitJobTable
                // numbers rows again on the next reload.
                cell2.Value = Strings.Get(629961857);
                row.Cells.Add(cell2);

                DataGridViewTextBoxCell cell3 = new DataGridViewTextBoxCell();
                cell3.Value = Job[Strings.Get(629949968)];
                row.Cells.Add(cell3);

                DataGridViewTextBoxCell cell4 = new DataGridViewTextBoxCell();
                cell4.Value = Job[Strings.Get(629950090)];
                row.Cells.Add(cell4);

                DataGridViewTextBoxCell cell5 = new DataGridViewTextBoxCell();
                cell5.Value = Job[Strings.Get(629948775)];
                row.Cells.Add(cell5);

                DataGridViewTextBoxCell cell6 = new DataGridViewTextBoxCell();
                cell6.Value = Strings.Get(629961972);
                row.Cells.Add(cell6);

                DataGridViewTextBoxCell cell7 = new DataGridViewTextBoxCell();
                cell7.Value = Job[Strings.Get(629948534)];
                row.Cells.Add(cell7);

                DataGridViewTextBoxCell cell8 = new DataGridViewTextBoxCell();
                cell8.Value = Job[Strings.Get(629948420)] + Strings.Get(629954964) + this.StringTrans(Common.DateDiff(Strings.Get(629956346), Job[Strings.Get(629948420)].ToString(), Common.NowTime()));
                row.Cells.Add(cell8);

                DataGridViewTextBoxCell cell9 = new DataGridViewTextBoxCell();
                cell9.Value = Status;
                row.Cells.Add(cell9);

                dataGridView.Rows.Add(row);

                // Appended at the end, matching the new grid row added at the end.
                jobTimes.Add(Job[Strings.Get(629948420)].ToString());
                this.isTimer();
            }

            // The grid receives focus and a key string through SendKeys, which goes to whichever
            // control has focus at that moment.
            dataGridView.Focus();
            SendKeys.Send(Strings.Get(629961886));
        }
        /// <summary>
        /// 更新表格
        /// </summary>
        /// <param name="jobid"></param>
        /// <param name="nowIndex"></param>
        private void UpdateTrace(int jobid, int nowIndex)
        {
            // Refreshes an edited job's cells in place by column name and replaces its jobTimes
            // entry, then reschedules.
            InfoLibrary infoLibrary = new InfoLibrary();
            DataRow Job = infoLibrary.Get(Strings.Get(629953551) + jobid.ToString());
            if (null != Job)
            {
                string Status = this.GetStatus(Job[Strings.Get(629953785)].ToString(), Job[Strings.Get(629954304)].ToString(), Job[Strings.Get(629953710)].ToString(), Job[Strings.Get(629953741)].ToString(), Job[Strings.Get(629953747)].ToString(), Job[Strings.Get(629954339)].ToString());

                // Columns are looked up by Name, which is set in InitializeComponent; the No, id
                // and last-time cells are left unchanged.
                dataGridView.Rows[nowIndex].Cells[Strings.Get(629951250)].Value = Job[Strings.Get(629949968)];
                dataGridView.Rows[nowIndex].Cells[Strings.Get(629961891)].Value = Job[Strings.Get(629950090)];
                dataGridView.Rows[nowIndex].Cells[Strings.Get(629961907)].Value = Job[Strings.Get(629948775)];
                dataGridView.Rows[nowIndex].Cells[Strings.Get(629948517)].Value = Job[Strings.Get(629948420)] + Strings.Get(629954964) + this.StringTrans(Common.DateDiff(Strings.Get(629956346), Job[Strings.Get(629948420)].ToString(), Common.NowTime()));
                dataGridView.Rows[nowIndex].Cells[Strings.Get(629962575)].Value = Status;

                // Same index as the grid row, so the edited run time replaces the old one.
                jobTimes[nowIndex] = Job[Strings.Get(629948420)].ToString();
                this.isTimer();
            } 
        }

        /// <summary>
        /// contextMenuStrip 右键
        /// </summary>
        private void datagridview_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {

            // Right-click selects the row under the pointer so that context-menu commands, which
            // read CurrentRow, act on that row.
            if (e.Button == MouseButtons.Right)
            {
                // An index of −1 means a header cell; those clicks leave the selection as it was.
                if (e.RowIndex != -1 && e.ColumnIndex != -1)
                {
                    if (dataGridView.CurrentCell != null)
                        dataGridView.CurrentCell.Selected = false;

                    // Setting CurrentCell is what moves CurrentRow; selecting the row alone would
                    // not.
                    dataGridView.Rows[e.RowIndex].Selected = true;
                    dataGridView.CurrentCell = dataGridView.Rows[e.RowIndex].Cells[e.ColumnIndex];

                }
            }
        }

        /// <summary>
        /// 双击表格，编辑任务
        /// </summary>
        private void datagridview_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            this.editJob();
        }
        /// <summary>
        /// 编辑任务
        /// </summary>
		private void editJob() 
		{
			if (dataGridView.CurrentRow == null)
			{
				return;
			}
			int irow = dataGridView.CurrentRow.Index;
            // Reads the job id from the hidden id column of the current row.
            int jobid = Common.ParseInt(dataGridView.Rows[irow].Cells[Strings.Get(629951356)].Value.ToString());
			JobForm f = new JobForm(jobid);
			// The grid row is refreshed only when JobForm returns Yes; the add command checks for
			// OK instead.
			if (f.ShowDialog() == DialogResult.Yes)
			{
				UpdateTrace(jobid,irow);
			}

		}
       /// <summary>
        /// 任务计划说明
        /// </summary>
		private string GetStatus(string mode, string option, string days, string startTime, string endTime, string interval)
		{
			// Builds the human-readable schedule text for one of three modes; any other mode
			// returns an empty string.
			string statusMsg = string.Empty;
            if (mode == Strings.Get(629953679))
            {
                statusMsg = mode + Strings.Get(629954411) + days + Strings.Get(629962589) + startTime + Strings.Get(629954403) + endTime;
            }
            else if (mode == Strings.Get(629953668))
            {
                // The weekly days field is split, each code is turned into a name by GetWeekName,
                // and the names are joined with the same separator.
                string[] dayList = Common.Split(days, Strings.Get(629953714));
                for (int i = 0; i < dayList.Length; i++)
                {
                    dayList[i] = this.GetWeekName(dayList[i]);
                }
                statusMsg = mode + Strings.Get(629954411) + string.Join(Strings.Get(629953714), dayList) + Strings.Get(629954411) + startTime + Strings.Get(629954403) + endTime;
            }
            else if (mode == Strings.Get(629953681))
            {
                // In the third mode only one option value adds the start–end range and the
                // interval; any other option shows just the range.
                if (option == Strings.Get(629954347))
                {
                    statusMsg = mode + Strings.Get(629962602) + startTime + Strings.Get(629962597) + endTime + Strings.Get(629962620) + interval + Strings.Get(629962507);
                }
                else
                {
                    statusMsg = mode + Strings.Get(629954411) + startTime + Strings.Get(629954403) + endTime;
                }
            }
			// Every branch that matches starts with mode itself, so the text begins with the mode
			// value as stored.
			return statusMsg;
		}

        /// <summary>
        /// 星期名称
        /// </summary>
        private string GetWeekName(string day)
        {
            // Maps seven fixed day codes to names; any other value is returned unchanged, so
            // unknown codes still show up in the status text.
            if (day == Strings.Get(629962498))
            {
                return Strings.Get(629962546);
            }
            if (day == Strings.Get(629954347))
            {
                return Strings.Get(629962701);
            }
            if (day == Strings.Get(629962522))
            {
                return Strings.Get(629962712);
            }
            if (day == Strings.Get(629962514))
            {
                return Strings.Get(629962731);
            }
            if (day == Strings.Get(629962538))
            {
                return Strings.Get(629962726);
            }
            if (day == Strings.Get(629962530))
            {
                return Strings.Get(629962737);
            }
            if (day == Strings.Get(629962554))
            {
                return Strings.Get(629962636);
            }
            // Fallback for an unmatched code.
            return day;
        }

        /// <summary>
        /// 剩余时间（分钟）显示
        /// </summary>
        private string StringTrans(int minutes)
        {
            // Formats a minute count in its largest whole unit, rounding down: 3000 gives 2 (3000
            // / 1440) days, 130 gives 2 hours, 45 gives 45 minutes; negatives get a fixed text.
            if (minutes < 0)
            {
                return Strings.Get(629962655);
            }
            // 1440 minutes is one day; integer division drops the remainder.
            if (minutes >= 1440)
            {
                return Strings.Get(629956431) + (minutes / 1440).ToString() + Strings.Get(629962668);
            }
            if (minutes >= 60)
            {
                return Strings.Get(629956431) + (minutes / 60).ToString() + Strings.Get(629962687);
            }
            return Strings.Get(629956431) + minutes.ToString() + Strings.Get(629962312);
        }

        /// <summary>
        /// 计划下一个任务
        /// </summary>
        private void isTimer()
        {
            // While isRunning is true, no second job is started; timer1 is re-armed for 3,600,000
            // ms (one hour) so scheduling is tried again later.
            if (isRunning)
            {
                timer1.Interval = 3600000;
                timer1.Enabled = true;
                return;
            }

            // Set before scanning so that calls arriving from timer1 or menu actions during the
            // pick take the early-return path above.
            isRunning = true;
            // minTime is a fixed marker value; nextTime equal to minTime means no job has been
            // chosen yet.
            DateTime minTime = DateTime.Parse(Strings.Get(629962331));
            DateTime nextTime = minTime;
            DateTime jobTime;
            int nextIndex = 0;
            for (int i = 0; i < jobTimes.Count; i++)
            {
                // Entries that do not parse as a date and rows listed in jobSkips are ignored;
                // among the rest, the one the DateDiff comparison ranks as earliest wins, and on a
                // tie the lower row index is kept.
                if (DateTime.TryParse(jobTimes[i].ToString(), out jobTime) && !jobSkips.Contains(i.ToString()))
                {
                    if (nextTime == minTime)
                    {
                        nextTime = jobTime;
                        nextIndex = i;
                    }
                    else if (Common.DateDiff(Strings.Get(629962337), jobTime.ToString(), nextTime.ToString()) < 0)
                    {
                        // Example: with times 10:00 at row 0 and 09:00 at row 2, row 2 replaces
                        // row 0 when the comparison result is negative.
                        nextTime = jobTime;
                        nextIndex = i;
                    }
                }
            }

            // No usable time means nothing to schedule: isRunning is cleared and timer1 is left
            // unarmed.
            if (nextTime == minTime)
            {
                isRunning = false;
                return;
            }

            InfoLibrary infoLibrary = new InfoLibrary();
            // nextIndex is a grid row index, which is valid only while jobTimes and the grid rows
            // stay aligned.
            int jobId = Common.ParseInt(dataGridView.Rows[nextIndex].Cells[Strings.Get(629951356)].Value.ToString());
            DataRow Job = infoLibrary.Get(Strings.Get(629953551) + jobId.ToString());
            // A result of zero or less starts the job now; a positive result is the wait in
            // seconds before it is due.
            int seconds = Common.DateDiff(Strings.Get(629962337), nextTime.ToString(), Common.NowTime());
            if (seconds <= 0)
            {
                if (null != Job)
                {
                    this.StartJob(Job, nextIndex, jobId);
                }
                else
                {
                    // If the record has gone from the data file, the run is logged as failed and
                    // isRunning is cleared, but this call arms no timer.
                    isRunning = false;
                    this.WriteLog(Strings.Get(629949955) + Common.NowTime() + Strings.Get(629962361) + jobId.ToString() + Strings.Get(629962358));
                }
                return;
            }

            // The job is not due yet: isRunning is cleared, the status label names the upcoming
            // job, and timer1 waits for it.
            isRunning = false;
            if (null != Job)
            {
                txtLabel1.Text = Strings.Get(629951683) + Job[Strings.Get(629949968)] + Strings.Get(629962281) + nextTime.ToString() + Strings.Get(629962302);
            }
            // The seconds are multiplied as a double so the product cannot overflow int, and the
            // result is capped at int.MaxValue ms (about 24.8 days); for example 90 seconds gives
            // 90,000 ms.
            timer1.Interval = Math.Min(seconds * 1000.0, int.MaxValue);
            timer1.Enabled = true;
        }

        /// <summary>
        /// 后台执行任务
        /// </summary>
        private void StartJob(DataRow Job, int rowIndex, int jobId)
        {
            // Runs the job on a new background thread, which does not keep the process alive at
            // exit; isRunning stays set from isTimer during this.
            txtLabel1.Text = Strings.Get(629949955) + Common.NowTime() + Strings.Get(629949979) + Job[Strings.Get(629949968)] + Strings.Get(629962445);
            // The lambda captures Job, rowIndex and jobId for the thread.
            Thread doJob = new Thread(() => this.RunJob(Job, rowIndex, jobId));
            doJob.IsBackground = true;
            doJob.Start();
        }

        /// <summary>
        /// 下载远程目录
        /// </summary>
        public void DownloadDirectory(string remoteUrl, string localDir, ref FtpClient ftp, ref DataRow Job, int level)
        {
            // Downloads one remote folder: it lists the folder once, splits the entries into
            // folders and files, handles every file through the overwrite, size and name rules,
            // then recurses into subfolders when the job allows.
            FtpFile[] list = ftp.ListDirectory(new Uri(remoteUrl));
            FtpFile[] dirs = ftp.GetDirectories(list);
            FtpFile[] files = ftp.GetFiles(list);
            this.WriteLog(Strings.Get(629949955) + Common.NowTime() + Strings.Get(629949979) + Job[Strings.Get(629949968)]
                + Strings.Get(629949985) + remoteUrl
                + Strings.Get(629962452) + dirs.Length.ToString()
                + Strings.Get(629962491) + files.Length.ToString()
                + Strings.Get(629962484));
            if (!Directory.Exists(localDir))
            {
                Directory.CreateDirectory(localDir);
            }
            // Removing the job's local root from localDir gives the path shown in log lines, for
            // example root D:\bk\ and localDir D:\bk\a\b\ give a\b\.
            string relativeDir = localDir.Replace(Job[Strings.Get(629948775)].ToString(), string.Empty);

            foreach (FtpFile file in files)
            {
                // Checked before each file, so a stop leaves the rest of this folder and all its
                // subfolders untouched.
                if (isStop)
                {
                    return;
                }
                bkCounter++;
                string fileUrl = Common.UrlEncode(file.Name);
                string fileInfoText = relativeDir + file.Name + Strings.Get(629962429) + Common.FormatSize(file.Size);
                // 服务器给出的名称不得带路径，文件只写入备份目录之内
                if (file.Name.IndexOfAny(new char[] { '/', '\\' }) != -1 || file.Name.Trim('.', ' ').Length == 0)
                {
                    // Names with a slash or backslash, or made only of dots and spaces (such as
                    // ".."), are skipped and counted as skipped, so nothing is written outside
                    // localDir.
                    this.WriteLog(this.JobLogHead(Job) + bkCounter.ToString() + Strings.Get(629960969) + fileInfoText + " (名称无效)" + Strings.Get(629962420));
                    bkSkippedCounter++;
                    continue;
                }

                // An existing local copy is either deleted and downloaded again, resumed, or
                // skipped, depending on its length and timestamps.
                if (File.Exists(localDir + file.Name))
                {
                    FileInfo localFile = new FileInfo(localDir + file.Name);
                    // A zero-length local file is deleted and then falls through to the normal
                    // filters and download below.
                    if (localFile.Length == 0L)
                    {
                        File.Delete(localDir + file.Name);
                    }
                    else
                    {
                        // The remote size is asked for separately by name here rather than taken
                        // from the listing.
                        int remoteSize = ftp.GetFileSize(file.Name);
                        // Resume is used only when the DateDiff test between the local write time
                        // and the remote time passes and the remote file is larger than the
                        // partial local one.
                        if (Common.DateDiff(Strings.Get(629962337), localFile.LastWriteTime, file.Modified) >= 0 && remoteSize > localFile.Length)
                        {
                            // 断点续传
                            this.WriteLog(this.JobLogHead(Job) + bkCounter.ToString() + Strings.Get(629962390) + fileInfoText + Strings.Get(629962420));
                            if (ftp.ResumeDownload(file.Name, localDir, file.Name))
                            {
                                // The local write time is set to the remote modified time after
                                // each download, so a later run can find an exact timestamp match.
                                File.SetLastWriteTime(localDir + file.Name, file.Modified);
                                this.WriteLog(this.JobLogHead(Job) + bkCounter.ToString() + Strings.Get(629961031) + fileInfoText + Strings.Get(629962420));
                                bkSuccessfulCounter++;
                                bkSuccessfulLength += file.Size;
                            }
                            else
                            {
                                this.WriteLog(this.JobLogHead(Job) + bkCounter.ToString() + Strings.Get(629961068) + fileInfoText + Strings.Get(629962420));
                                bkFailedCounter++;
                            }
                            continue;
                        }
                        // Same timestamp and same size means the file is up to date; it is skipped
                        // and its size is added to the skipped totals.
                        if (localFile.LastWriteTime == file.Modified && remoteSize == localFile.Length)
                        {
                            this.WriteLog(this.JobLogHead(Job) + bkCounter.ToString() + Strings.Get(629960969) + fileInfoText + Strings.Get(629960990));
                            bkSkippedCounter++;
                            bkSkippedLength += file.Size;
                            continue;
                        }
                        // When this job flag is 1, the changed local file is deleted and
                        // downloaded again; otherwise the local copy is kept and the remote file
                        // is skipped.
                        if (Common.ParseInt(Job[Strings.Get(629961153)].ToString()) == 1)
                        {
                            File.Delete(localDir + file.Name);
                        }
                        else
                        {
                            this.WriteLog(this.JobLogHead(Job) + bkCounter.ToString() + Strings.Get(629960969) + fileInfoText + Strings.Get(629961193));
                            bkSkippedCounter++;
                            bkSkippedLength += file.Size;
                            continue;
                        }
                        // Reached only after the deletion above, so with the flag set the file is
                        // already gone when this runs.
                        if (Common.ParseInt(Job[Strings.Get(629951399)].ToString()) == 1 && localFile.LastWriteTime != file.Modified)
                        {
                            File.Delete(localDir + file.Name);
                        }
                    }
                }

                // 文件大小过滤
                if (Common.ParseInt(Job[Strings.Get(629951048)].ToString()) == 1)
                {
                    // Size filter in whole kilobytes with integer division: 1536 bytes gives 1 KB;
                    // a file is kept only if min ≤ size ≤ max.
                    int sizeKb = ftp.GetFileSize(new Uri(remoteUrl + fileUrl)) / 1024;
                    int minKb = Common.ParseInt(Job[Strings.Get(629951056)].ToString());
                    int maxKb = Common.ParseInt(Job[Strings.Get(629951077)].ToString());
                    // Both bounds are inclusive; with min 10 and max 100, a 10 KB file is
                    // downloaded and a 101 KB file is skipped.
                    if (sizeKb < minKb || sizeKb > maxKb)
                    {
                        this.WriteLog(this.JobLogHead(Job) + bkCounter.ToString() + Strings.Get(629960969) + relativeDir + file.Name
                            + Strings.Get(629961114) + sizeKb.ToString()
                            + Strings.Get(629961133) + minKb.ToString()
                            + Strings.Get(629961148) + maxKb.ToString()
                            + Strings.Get(629960778));
                        bkSkippedCounter++;
                        bkSkippedLength += file.Size;
                        continue;
                    }
                }

                // 文件名过滤
                string fileFilter = Job[Strings.Get(629951179)].ToString();
                // Filter text of three characters or fewer turns name filtering off.
                if (fileFilter.Length > 3)
                {
                    // Entries are split on the same separator used elsewhere; empty entries are
                    // dropped.
                    string[] names = fileFilter.Split(new string[] { Strings.Get(629954964) }, StringSplitOptions.RemoveEmptyEntries);
                    if (names.Length >= 1)
                    {
                        // Matching is an exact, case-sensitive comparison of the whole name, with
                        // no wildcards.
                        bool listed = Array.IndexOf(names, file.Name) != -1;
                        // Flag 1 makes the list an include list, where unlisted files are skipped;
                        // any other value makes it an exclude list, where listed files are
                        // skipped.
                        if (Common.ParseInt(Job[Strings.Get(629951009)].ToString()) == 1)
                        {
                            if (!listed)
                            {
                                this.WriteLog(this.JobLogHead(Job) + bkCounter.ToString() + Strings.Get(629960969) + fileInfoText + Strings.Get(629960797));
                                bkSkippedCounter++;
                                bkSkippedLength += file.Size;
                                continue;
                            }
                        }
                        else if (listed)
                        {
                            this.WriteLog(this.JobLogHead(Job) + bkCounter.ToString() + Strings.Get(629960969) + fileInfoText + Strings.Get(629960818));
                            bkSkippedCounter++;
                            bkSkippedLength += file.Size;
                            continue;
                        }
                    }
                }

                // Files that pass every rule are downloaded, and the result is counted as a
                // success with its bytes or as a failure.
                this.WriteLog(this.JobLogHead(Job) + bkCounter.ToString() + Strings.Get(629960721) + fileInfoText + Strings.Get(629962420));
                if (ftp.Download(new Uri(remoteUrl + fileUrl), localDir, file.Name))
                {
                    // Stamping the remote time onto the new file is what allows the
                    // timestamp-and-size skip on the next run.
                    File.SetLastWriteTime(localDir + file.Name, file.Modified);
                    this.WriteLog(this.JobLogHead(Job) + bkCounter.ToString() + Strings.Get(629960742) + fileInfoText + Strings.Get(629962420));
                    bkSuccessfulCounter++;
                    bkSuccessfulLength += file.Size;
                }
                else
                {
                    this.WriteLog(this.JobLogHead(Job) + bkCounter.ToString() + Strings.Get(629960907) + fileInfoText + Strings.Get(629962420));
                    bkFailedCounter++;
                }
            }

            // Subfolders are visited only when this job flag equals 1; otherwise the method logs
            // and returns after the files.
            if (Common.ParseInt(Job[Strings.Get(629951389)].ToString()) != 1)
            {
                this.WriteLog(Strings.Get(629949955) + Common.NowTime() + Strings.Get(629949979) + Job[Strings.Get(629949968)] + Strings.Get(629961551));
                return;
            }

            // 子目录
            foreach (FtpFile dir in dirs)
            {
                // Same stop check as for files, checked before each subfolder.
                if (isStop)
                {
                    return;
                }
                // Folder names get the same path-character and dots-only check as files before
                // they are joined to localDir.
                if (dir.Name.IndexOfAny(new char[] { '/', '\\' }) != -1 || dir.Name.Trim('.', ' ').Length == 0)
                {
                    this.WriteLog(this.JobLogHead(Job) + bkCounter.ToString() + Strings.Get(629960920) + relativeDir + dir.Name + " (名称无效)" + Strings.Get(629962420));
                    continue;
                }
                string dirFilter = Job[Strings.Get(629951005)].ToString();
                // Folder filtering follows the same rules as file names: off at three characters
                // or fewer, exact match, and a flag choosing include or exclude.
                if (dirFilter.Length > 3)
                {
                    string[] names = dirFilter.Split(new string[] { Strings.Get(629954964) }, StringSplitOptions.RemoveEmptyEntries);
                    if (names.Length >= 1)
                    {
                        bool listed = Array.IndexOf(names, dir.Name) != -1;
                        if (Common.ParseInt(Job[Strings.Get(629950986)].ToString()) == 1)
                        {
                            if (!listed)
                            {
                                this.WriteLog(this.JobLogHead(Job) + bkCounter.ToString() + Strings.Get(629960920) + relativeDir + dir.Name + Strings.Get(629960941));
                                continue;
                            }
                        }
                        else if (listed)
                        {
                            this.WriteLog(this.JobLogHead(Job) + bkCounter.ToString() + Strings.Get(629960920) + relativeDir + dir.Name + Strings.Get(629960844));
                            continue;
                        }
                    }
                }
                this.WriteLog(Strings.Get(629949955) + Common.NowTime() + Strings.Get(629949979) + Job[Strings.Get(629949968)] + Strings.Get(629960877) + remoteUrl + dir.Name + Strings.Get(629960882));
                // The remote part is URL-encoded while the local part uses the raw name; both get
                // the separator appended so that later names join correctly. level is passed on
                // unchanged.
                this.DownloadDirectory(remoteUrl + Common.UrlEncode(dir.Name) + Strings.Get(629954455), localDir + dir.Name + Strings.Get(629954455), ref ftp, ref Job, level);
            }
        }

        /// <summary>
        /// Shared log prefix: a fixed lead, the current time, the job name and a closing text;
        /// callers append the counter and message.
        /// </summary>
        private string JobLogHead(DataRow Job)
        {
            return Strings.Get(629949955) + Common.NowTime() + Strings.Get(629949979) + Job[Strings.Get(629949968)] + Strings.Get(629962393);
        }

        /// <summary>
        /// 写日志
        /// </summary>
        private void WriteLog(string msg)
        {
            // Calls from the job thread are sent to the UI thread with Invoke, which waits until
            // the UI thread has written the line, so log order is kept.
            if (textBoxInfo.InvokeRequired)
            {
                // 后台任务线程的日志交给界面线程写入
                textBoxInfo.Invoke(new UpdateHandler(delegate { this.WriteLog(msg); }));
                return;
            }
            // New lines are put in front, so the newest entry is always at the top of the text
            // box.
            textBoxInfo.Text = msg + textBoxInfo.Text;
            // The log file name includes today's date through FormatNow, so each day gets its own
            // file; it is appended to when it exists and created otherwise.
            string logFile = Strings.Get(629961598) + Common.FormatNow(Strings.Get(629956251)) + Strings.Get(629961483);
            if (File.Exists(logFile))
            {
                FileHelper.AppendText(msg, logFile);
            }
            else
            {
                FileHelper.WriteText(msg, logFile);
            }
        }

        /// <summary>
        /// Opens a program named by a Strings.Get value, passing a path under the current directory
        /// as its argument.
        /// </summary>
        private void ftpStatus_Click(object sender, EventArgs e)
        {
            Process.Start(Strings.Get(629961472), Environment.CurrentDirectory + Strings.Get(629961493));
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: it creates every control and wires the events used above, such as
        /// MouseEnter and MouseLeave for the edge slide, Resize for tray hiding, the tray icon's
        /// MouseClick, the menu clicks into DoCommand, and the grid's Name values that the cell
        /// lookups depend on.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(mainForm));
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle6 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle7 = new DataGridViewCellStyle();
            this.label1 = new Label();
            this.label2 = new Label();
            this.dataGridFooter = new WebBrowser();
            this.Logo = new PictureBox();
            this.Fupdate = new Label();
            this.Fdownland = new Label();
            this.ver = new Label();
            this.ver1 = new Label();
            this.tip = new ToolTip(this.components);
            this.ftpStatus = new Label();
            this.InfoBackgound = new System.Windows.Forms.Timer(this.components);
            this.notifyIcon = new NotifyIcon(this.components);
            this.contextMenuStrip = new ContextMenuStrip(this.components);
            this.trayShow = new ToolStripMenuItem();
            this.trayHide = new ToolStripMenuItem();
            this.trayExit = new ToolStripMenuItem();
            this.reVerInfo = new Label();
            this.ListenIP = new WebBrowser();
            this.dataGridLoading = new WebBrowser();
            this.dataGridHeader = new WebBrowser();
            this.dataGridView = new DataGridView();
            this.dataGridColumnId = new DataGridViewTextBoxColumn();
            this.dataGridColumnNo = new DataGridViewTextBoxColumn();
            this.dataGridColumnJob = new DataGridViewTextBoxColumn();
            this.dataGridColumnSource = new DataGridViewTextBoxColumn();
            this.dataGridColumnLocal = new DataGridViewTextBoxColumn();
            this.dataGridColumnState = new DataGridViewTextBoxColumn();
            this.dataGridColumnLastTime = new DataGridViewTextBoxColumn();
            this.dataGridColumnNextTime = new DataGridViewTextBoxColumn();
            this.dataGridColumnRemarks = new DataGridViewTextBoxColumn();
            this.jobContextMenu = new ContextMenuStrip(this.components);
            this.executeNowContextMenuItem = new ToolStripMenuItem();
            this.stopContextMenuItem = new ToolStripMenuItem();
            this.toolStripSeparator = new ToolStripSeparator();
            this.addJobContextMenuItem = new ToolStripMenuItem();
            this.editJobContextMenuItem = new ToolStripMenuItem();
            this.delJobContextMenuItem = new ToolStripMenuItem();
            this.copyJobContextMenuItem = new ToolStripMenuItem();
            this.groupBoxInfo = new GroupBox();
            this.txtLabel3 = new Label();
            this.txtLabel1 = new Label();
            this.statusProgressBar = new ProgressBar();
            this.textBoxInfo = new TextBox();
            this.menuStrip = new MenuStrip();
            this.addJobToolStripMenuItem = new ToolStripMenuItem();
            this.editJobToolStripMenuItem = new ToolStripMenuItem();
            this.delJobToolStripMenuItem = new ToolStripMenuItem();
            this.copyJobToolStripMenuItem = new ToolStripMenuItem();
            this.executeNowToolStripMenuItem = new ToolStripMenuItem();
            this.stopToolStipMenuItem = new ToolStripMenuItem();
            this.refreshToolStripMenuItem = new ToolStripMenuItem();
            this.configToolStripMenuItem = new ToolStripMenuItem();
            this.aboutToolStripMenuItem = new ToolStripMenuItem();
            this.exitToolStripMenuItem = new ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.Logo)).BeginInit();
            this.contextMenuStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).BeginInit();
            this.jobContextMenu.SuspendLayout();
            this.groupBoxInfo.SuspendLayout();
            this.menuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Cursor = Cursors.Hand;
            this.label1.ForeColor = Color.Red;
            this.label1.Location = new Point(60, 492);
            this.label1.Name = Strings.Get(629961506);
            this.label1.Size = new Size(197, 12);
            this.label1.TabIndex = 117;
            this.label1.Text = Strings.Get(629961521);
            this.label1.Visible = false;
            this.label1.Click += new EventHandler(this.label1_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new Font(Strings.Get(629949647), 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.label2.Location = new Point(5, 492);
            this.label2.Name = Strings.Get(629950360);
            this.label2.Size = new Size(57, 12);
            this.label2.TabIndex = 116;
            this.label2.Text = Strings.Get(629961706);
            this.label2.Visible = false;
            // 
            // dataGridFooter
            // 
            this.dataGridFooter.Location = new Point(580, 490);
            this.dataGridFooter.MinimumSize = new Size(20, 20);
            this.dataGridFooter.Name = Strings.Get(629961723);
            this.dataGridFooter.Size = new Size(20, 20);
            this.dataGridFooter.TabIndex = 123;
            this.dataGridFooter.Url = new Uri(string.Empty, UriKind.Relative);
            this.dataGridFooter.Visible = false;
            // 
            // Logo
            // 
            this.Logo.Cursor = Cursors.Hand;
            this.Logo.Image = Images.NewVersion();
            this.Logo.Location = new Point(976, 466);
            this.Logo.Name = Strings.Get(629961610);
            this.Logo.Size = new Size(71, 28);
            this.Logo.TabIndex = 120;
            this.Logo.TabStop = false;
            this.Logo.Visible = false;
            this.Logo.Click += new EventHandler(this.Logo_Click);
            // 
            // Fupdate
            // 
            this.Fupdate.AutoSize = true;
            this.Fupdate.Cursor = Cursors.Hand;
            this.Fupdate.Font = new Font(Strings.Get(629949647), 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.Fupdate.Location = new Point(433, 492);
            this.Fupdate.Name = Strings.Get(629961626);
            this.Fupdate.Size = new Size(57, 12);
            this.Fupdate.TabIndex = 122;
            this.Fupdate.Text = Strings.Get(629961621);
            this.Fupdate.Click += new EventHandler(this.FupdateShow);
            // 
            // Fdownland
            // 
            this.Fdownland.AutoSize = true;
            this.Fdownland.Cursor = Cursors.Hand;
            this.Fdownland.Font = new Font(Strings.Get(629949647), 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.Fdownland.Location = new Point(523, 492);
            this.Fdownland.Name = Strings.Get(629961638);
            this.Fdownland.Size = new Size(57, 12);
            this.Fdownland.TabIndex = 121;
            this.Fdownland.Text = Strings.Get(629961654);
            this.Fdownland.Click += new EventHandler(this.FdownlandShow);
            // 
            // ver
            // 
            this.ver.AutoSize = true;
            this.ver.Cursor = Cursors.Hand;
            this.ver.ForeColor = Color.DarkRed;
            this.ver.Location = new Point(975, 494);
            this.ver.Name = Strings.Get(629961287);
            this.ver.Size = new Size(89, 12);
            this.ver.TabIndex = 119;
            this.ver.Text = Strings.Get(629961303);
            this.ver.Click += new EventHandler(this.ver_Click);
            // 
            // ver1
            // 
            this.ver1.AutoSize = true;
            this.ver1.Location = new Point(910, 494);
            this.ver1.Name = Strings.Get(629961338);
            this.ver1.Size = new Size(65, 12);
            this.ver1.TabIndex = 118;
            this.ver1.Text = Strings.Get(629961333);
            // 
            // ftpStatus
            // 
            this.ftpStatus.AutoSize = true;
            this.ftpStatus.Cursor = Cursors.Hand;
            this.ftpStatus.ForeColor = Color.Firebrick;
            this.ftpStatus.Location = new Point(66, 1);
            this.ftpStatus.Name = Strings.Get(629961220);
            this.ftpStatus.Size = new Size(65, 12);
            this.ftpStatus.TabIndex = 4;
            this.ftpStatus.Text = Strings.Get(629961239);
            this.tip.SetToolTip(this.ftpStatus, Strings.Get(629961252));
            this.ftpStatus.Click += new EventHandler(this.ftpStatus_Click);
            // 
            // notifyIcon
            // 
            this.notifyIcon.ContextMenuStrip = this.contextMenuStrip;
            this.notifyIcon.Icon = ((Icon)(resources.GetObject(Strings.Get(629961421))));
            this.notifyIcon.Visible = true;
            this.notifyIcon.DoubleClick += new EventHandler(this.CtrlTray_DoubleClick);
            this.notifyIcon.MouseClick += new MouseEventHandler(this.RalviDor_MouseDown);
            // 
            // contextMenuStrip
            // 
            this.contextMenuStrip.Items.AddRange(new ToolStripItem[] {
            this.trayShow,
            this.trayHide,
            this.trayExit});
            this.contextMenuStrip.Name = Strings.Get(629961429);
            this.contextMenuStrip.Size = new Size(101, 70);
            // 
            // trayShow
            // 
            this.trayShow.Name = Strings.Get(629961466);
            this.trayShow.Size = new Size(100, 22);
            this.trayShow.Text = Strings.Get(629961359);
            this.trayShow.Click += new EventHandler(this.TrayShow_Click);
            // 
            // trayHide
            // 
            this.trayHide.Name = Strings.Get(629961348);
            this.trayHide.Size = new Size(100, 22);
            this.trayHide.Text = Strings.Get(629961391);
            this.trayHide.Click += new EventHandler(this.TrayHide_Click);
            // 
            // trayExit
            // 
            this.trayExit.Name = Strings.Get(629961380);
            this.trayExit.Size = new Size(100, 22);
            this.trayExit.Text = Strings.Get(629964105);
            this.trayExit.Click += new EventHandler(this.TrayExit_Click);
            // 
            // reVerInfo
            // 
            this.reVerInfo.Location = new Point(0, 0);
            this.reVerInfo.Name = Strings.Get(629964102);
            this.reVerInfo.Size = new Size(100, 23);
            this.reVerInfo.TabIndex = 128;
            // 
            // ListenIP
            // 
            this.ListenIP.Location = new Point(0, 0);
            this.ListenIP.Name = Strings.Get(629964119);
            this.ListenIP.Size = new Size(250, 250);
            this.ListenIP.TabIndex = 0;
            // 
            // dataGridLoading
            // 
            this.dataGridLoading.Location = new Point(0, 0);
            this.dataGridLoading.Name = Strings.Get(629964134);
            this.dataGridLoading.Size = new Size(250, 250);
            this.dataGridLoading.TabIndex = 0;
            // 
            // dataGridHeader
            // 
            this.dataGridHeader.AllowWebBrowserDrop = false;
            this.dataGridHeader.IsWebBrowserContextMenuEnabled = false;
            this.dataGridHeader.Location = new Point(2, 28);
            this.dataGridHeader.MinimumSize = new Size(20, 20);
            this.dataGridHeader.Name = Strings.Get(629964150);
            this.dataGridHeader.ScrollBarsEnabled = false;
            this.dataGridHeader.Size = new Size(1068, 90);
            this.dataGridHeader.TabIndex = 127;
            this.dataGridHeader.Url = new Uri(string.Empty, UriKind.Relative);
            this.dataGridHeader.WebBrowserShortcutsEnabled = false;
            this.dataGridHeader.DocumentCompleted += new WebBrowserDocumentCompletedEventHandler(this.dataGridHeader_DocumentCompleted);
            this.dataGridHeader.NewWindow += new CancelEventHandler(this.dataGridHeader_NewWindow);
            // 
            // dataGridView
            // 
            this.dataGridView.AllowUserToAddRows = false;
            this.dataGridView.AllowUserToDeleteRows = false;
            this.dataGridView.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = SystemColors.Control;
            dataGridViewCellStyle1.Font = new Font(Strings.Get(629949647), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.True;
            this.dataGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView.Columns.AddRange(new DataGridViewColumn[] {
            this.dataGridColumnId,
            this.dataGridColumnNo,
            this.dataGridColumnJob,
            this.dataGridColumnSource,
            this.dataGridColumnLocal,
            this.dataGridColumnState,
            this.dataGridColumnLastTime,
            this.dataGridColumnNextTime,
            this.dataGridColumnRemarks});
            this.dataGridView.ContextMenuStrip = this.jobContextMenu;
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = SystemColors.Window;
            dataGridViewCellStyle2.Font = new Font(Strings.Get(629949647), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.True;
            this.dataGridView.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridView.Location = new Point(0, 124);
            this.dataGridView.Name = Strings.Get(629964038);
            this.dataGridView.ReadOnly = true;
            this.dataGridView.RowHeadersWidth = 15;
            this.dataGridView.RowTemplate.Height = 23;
            this.dataGridView.ScrollBars = ScrollBars.Vertical;
            this.dataGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView.Size = new Size(1070, 223);
            this.dataGridView.TabIndex = 129;
            this.dataGridView.CellDoubleClick += new DataGridViewCellEventHandler(this.datagridview_CellDoubleClick);
            this.dataGridView.CellMouseDown += new DataGridViewCellMouseEventHandler(this.datagridview_CellMouseDown);
            // 
            // dataGridColumnId
            // 
            this.dataGridColumnId.HeaderText = Strings.Get(629964048);
            this.dataGridColumnId.Name = Strings.Get(629951356);
            this.dataGridColumnId.ReadOnly = true;
            this.dataGridColumnId.Visible = false;
            // 
            // dataGridColumnNo
            // 
            dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.dataGridColumnNo.DefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridColumnNo.HeaderText = Strings.Get(629964079);
            this.dataGridColumnNo.Name = Strings.Get(629964068);
            this.dataGridColumnNo.ReadOnly = true;
            this.dataGridColumnNo.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.dataGridColumnNo.Width = 40;
            // 
            // dataGridColumnJob
            // 
            this.dataGridColumnJob.HeaderText = Strings.Get(629964086);
            this.dataGridColumnJob.Name = Strings.Get(629951250);
            this.dataGridColumnJob.ReadOnly = true;
            this.dataGridColumnJob.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.dataGridColumnJob.Width = 150;
            // 
            // dataGridColumnSource
            // 
            this.dataGridColumnSource.HeaderText = Strings.Get(629964231);
            this.dataGridColumnSource.Name = Strings.Get(629961891);
            this.dataGridColumnSource.ReadOnly = true;
            this.dataGridColumnSource.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.dataGridColumnSource.Width = 130;
            // 
            // dataGridColumnLocal
            // 
            this.dataGridColumnLocal.HeaderText = Strings.Get(629964264);
            this.dataGridColumnLocal.Name = Strings.Get(629961907);
            this.dataGridColumnLocal.ReadOnly = true;
            this.dataGridColumnLocal.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.dataGridColumnLocal.Width = 170;
            // 
            // dataGridColumnState
            // 
            dataGridViewCellStyle4.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.dataGridColumnState.DefaultCellStyle = dataGridViewCellStyle4;
            this.dataGridColumnState.HeaderText = Strings.Get(629964273);
            this.dataGridColumnState.Name = Strings.Get(629950056);
            this.dataGridColumnState.ReadOnly = true;
            this.dataGridColumnState.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.dataGridColumnState.Width = 120;
            // 
            // dataGridColumnLastTime
            // 
            dataGridViewCellStyle5.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.dataGridColumnLastTime.DefaultCellStyle = dataGridViewCellStyle5;
            this.dataGridColumnLastTime.HeaderText = Strings.Get(629964174);
            this.dataGridColumnLastTime.Name = Strings.Get(629948500);
            this.dataGridColumnLastTime.ReadOnly = true;
            this.dataGridColumnLastTime.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.dataGridColumnLastTime.Width = 130;
            // 
            // dataGridColumnNextTime
            // 
            dataGridViewCellStyle6.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.dataGridColumnNextTime.DefaultCellStyle = dataGridViewCellStyle6;
            this.dataGridColumnNextTime.HeaderText = Strings.Get(629964179);
            this.dataGridColumnNextTime.Name = Strings.Get(629948517);
            this.dataGridColumnNextTime.ReadOnly = true;
            this.dataGridColumnNextTime.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.dataGridColumnNextTime.Width = 130;
            // 
            // dataGridColumnRemarks
            // 
            dataGridViewCellStyle7.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle7.WrapMode = DataGridViewTriState.True;
            this.dataGridColumnRemarks.DefaultCellStyle = dataGridViewCellStyle7;
            this.dataGridColumnRemarks.HeaderText = Strings.Get(629964192);
            this.dataGridColumnRemarks.Name = Strings.Get(629962575);
            this.dataGridColumnRemarks.ReadOnly = true;
            this.dataGridColumnRemarks.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.dataGridColumnRemarks.Width = 160;
            // 
            // jobContextMenu
            // 
            this.jobContextMenu.Items.AddRange(new ToolStripItem[] {
            this.executeNowContextMenuItem,
            this.stopContextMenuItem,
            this.toolStripSeparator,
            this.addJobContextMenuItem,
            this.editJobContextMenuItem,
            this.delJobContextMenuItem,
            this.copyJobContextMenuItem});
            this.jobContextMenu.Name = Strings.Get(629964213);
            this.jobContextMenu.Size = new Size(125, 142);
            this.jobContextMenu.ItemClicked += new ToolStripItemClickedEventHandler(this.jobContextMenu_ItemClicked);
            // 
            // executeNowContextMenuItem
            // 
            this.executeNowContextMenuItem.Image = Images.Run();
            this.executeNowContextMenuItem.Name = Strings.Get(629950522);
            this.executeNowContextMenuItem.Size = new Size(124, 22);
            this.executeNowContextMenuItem.Text = Strings.Get(629963867);
            // 
            // stopContextMenuItem
            // 
            this.stopContextMenuItem.Image = Images.Stop();
            this.stopContextMenuItem.Name = Strings.Get(629950676);
            this.stopContextMenuItem.Size = new Size(124, 22);
            this.stopContextMenuItem.Text = Strings.Get(629963860);
            // 
            // toolStripSeparator
            // 
            this.toolStripSeparator.Name = Strings.Get(629963877);
            this.toolStripSeparator.Size = new Size(121, 6);
            // 
            // addJobContextMenuItem
            // 
            this.addJobContextMenuItem.Image = Images.Add();
            this.addJobContextMenuItem.Name = Strings.Get(629950965);
            this.addJobContextMenuItem.Size = new Size(124, 22);
            this.addJobContextMenuItem.Text = Strings.Get(629963779);
            this.addJobContextMenuItem.Visible = false;
            // 
            // editJobContextMenuItem
            // 
            this.editJobContextMenuItem.Image = Images.Edit();
            this.editJobContextMenuItem.Name = Strings.Get(629950881);
            this.editJobContextMenuItem.Size = new Size(124, 22);
            this.editJobContextMenuItem.Text = Strings.Get(629963804);
            // 
            // delJobContextMenuItem
            // 
            this.delJobContextMenuItem.Image = Images.Delete();
            this.delJobContextMenuItem.Name = Strings.Get(629950557);
            this.delJobContextMenuItem.Size = new Size(124, 22);
            this.delJobContextMenuItem.Text = Strings.Get(629963821);
            // 
            // copyJobContextMenuItem
            // 
            this.copyJobContextMenuItem.Image = Images.Copy();
            this.copyJobContextMenuItem.Name = Strings.Get(629950472);
            this.copyJobContextMenuItem.Size = new Size(124, 22);
            this.copyJobContextMenuItem.Text = Strings.Get(629963838);
            // 
            // groupBoxInfo
            // 
            this.groupBoxInfo.Controls.Add(this.ftpStatus);
            this.groupBoxInfo.Controls.Add(this.txtLabel3);
            this.groupBoxInfo.Controls.Add(this.txtLabel1);
            this.groupBoxInfo.Controls.Add(this.statusProgressBar);
            this.groupBoxInfo.Controls.Add(this.textBoxInfo);
            this.groupBoxInfo.Location = new Point(3, 353);
            this.groupBoxInfo.Name = Strings.Get(629963983);
            this.groupBoxInfo.Size = new Size(1064, 133);
            this.groupBoxInfo.TabIndex = 130;
            this.groupBoxInfo.TabStop = false;
            this.groupBoxInfo.Text = Strings.Get(629963999);
            // 
            // txtLabel3
            // 
            this.txtLabel3.AutoSize = true;
            this.txtLabel3.Location = new Point(866, 1);
            this.txtLabel3.Name = Strings.Get(629964008);
            this.txtLabel3.Size = new Size(83, 12);
            this.txtLabel3.TabIndex = 3;
            this.txtLabel3.Text = Strings.Get(629964028);
            // 
            // txtLabel1
            // 
            this.txtLabel1.AutoSize = true;
            this.txtLabel1.Location = new Point(183, 0);
            this.txtLabel1.Name = Strings.Get(629963904);
            this.txtLabel1.Size = new Size(137, 12);
            this.txtLabel1.TabIndex = 2;
            this.txtLabel1.Text = Strings.Get(629963926);
            // 
            // statusProgressBar
            // 
            this.statusProgressBar.Location = new Point(777, 0);
            this.statusProgressBar.Name = Strings.Get(629963953);
            this.statusProgressBar.Size = new Size(83, 15);
            this.statusProgressBar.TabIndex = 1;
            // 
            // textBoxInfo
            // 
            this.textBoxInfo.Location = new Point(4, 20);
            this.textBoxInfo.Multiline = true;
            this.textBoxInfo.Name = Strings.Get(629964635);
            this.textBoxInfo.ReadOnly = true;
            this.textBoxInfo.ScrollBars = ScrollBars.Vertical;
            this.textBoxInfo.Size = new Size(1057, 107);
            this.textBoxInfo.TabIndex = 0;
            // 
            // menuStrip
            // 
            this.menuStrip.Items.AddRange(new ToolStripItem[] {
            this.addJobToolStripMenuItem,
            this.editJobToolStripMenuItem,
            this.delJobToolStripMenuItem,
            this.copyJobToolStripMenuItem,
            this.executeNowToolStripMenuItem,
            this.stopToolStipMenuItem,
            this.refreshToolStripMenuItem,
            this.configToolStripMenuItem,
            this.aboutToolStripMenuItem,
            this.exitToolStripMenuItem});
            this.menuStrip.Location = new Point(0, 0);
            this.menuStrip.Name = Strings.Get(629964648);
            this.menuStrip.Size = new Size(1070, 25);
            this.menuStrip.TabIndex = 131;
            this.menuStrip.Text = Strings.Get(629964666);
            // 
            // addJobToolStripMenuItem
            // 
            this.addJobToolStripMenuItem.Image = Images.Add();
            this.addJobToolStripMenuItem.Name = Strings.Get(629950947);
            this.addJobToolStripMenuItem.Size = new Size(84, 21);
            this.addJobToolStripMenuItem.Text = Strings.Get(629963779);
            this.addJobToolStripMenuItem.Click += new EventHandler(this.MenuItem_Click);
            // 
            // editJobToolStripMenuItem
            // 
            this.editJobToolStripMenuItem.Image = Images.Edit();
            this.editJobToolStripMenuItem.Name = Strings.Get(629950879);
            this.editJobToolStripMenuItem.Size = new Size(84, 21);
            this.editJobToolStripMenuItem.Text = Strings.Get(629963804);
            this.editJobToolStripMenuItem.Click += new EventHandler(this.MenuItem_Click);
            // 
            // delJobToolStripMenuItem
            // 
            this.delJobToolStripMenuItem.Image = Images.Delete();
            this.delJobToolStripMenuItem.Name = Strings.Get(629950539);
            this.delJobToolStripMenuItem.Size = new Size(84, 21);
            this.delJobToolStripMenuItem.Text = Strings.Get(629963821);
            this.delJobToolStripMenuItem.Click += new EventHandler(this.MenuItem_Click);
            // 
            // copyJobToolStripMenuItem
            // 
            this.copyJobToolStripMenuItem.Image = Images.Copy();
            this.copyJobToolStripMenuItem.Name = Strings.Get(629950567);
            this.copyJobToolStripMenuItem.Size = new Size(84, 21);
            this.copyJobToolStripMenuItem.Text = Strings.Get(629963838);
            this.copyJobToolStripMenuItem.Click += new EventHandler(this.MenuItem_Click);
            // 
            // executeNowToolStripMenuItem
            // 
            this.executeNowToolStripMenuItem.Image = Images.Run();
            this.executeNowToolStripMenuItem.Name = Strings.Get(629950481);
            this.executeNowToolStripMenuItem.ShowShortcutKeys = false;
            this.executeNowToolStripMenuItem.Size = new Size(84, 21);
            this.executeNowToolStripMenuItem.Text = Strings.Get(629963867);
            this.executeNowToolStripMenuItem.Click += new EventHandler(this.MenuItem_Click);
            // 
            // stopToolStipMenuItem
            // 
            this.stopToolStipMenuItem.Image = Images.Stop();
            this.stopToolStipMenuItem.Name = Strings.Get(629950659);
            this.stopToolStipMenuItem.Size = new Size(84, 21);
            this.stopToolStipMenuItem.Text = Strings.Get(629963860);
            this.stopToolStipMenuItem.Click += new EventHandler(this.MenuItem_Click);
            // 
            // refreshToolStripMenuItem
            // 
            this.refreshToolStripMenuItem.Image = Images.Refresh();
            this.refreshToolStripMenuItem.Name = Strings.Get(629950717);
            this.refreshToolStripMenuItem.Size = new Size(84, 21);
            this.refreshToolStripMenuItem.Text = Strings.Get(629964553);
            this.refreshToolStripMenuItem.Click += new EventHandler(this.MenuItem_Click);
            // 
            // configToolStripMenuItem
            // 
            this.configToolStripMenuItem.Image = Images.Config();
            this.configToolStripMenuItem.Name = Strings.Get(629950596);
            this.configToolStripMenuItem.Size = new Size(84, 21);
            this.configToolStripMenuItem.Text = Strings.Get(629964570);
            this.configToolStripMenuItem.Click += new EventHandler(this.MenuItem_Click);
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Image = Images.About();
            this.aboutToolStripMenuItem.Name = Strings.Get(629950638);
            this.aboutToolStripMenuItem.Size = new Size(60, 21);
            this.aboutToolStripMenuItem.Text = Strings.Get(629950035);
            this.aboutToolStripMenuItem.Click += new EventHandler(this.MenuItem_Click);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Image = Images.Exit();
            this.exitToolStripMenuItem.Name = Strings.Get(629951327);
            this.exitToolStripMenuItem.Size = new Size(60, 21);
            this.exitToolStripMenuItem.Text = Strings.Get(629964105);
            this.exitToolStripMenuItem.Click += new EventHandler(this.MenuItem_Click);
            // 
            // mainForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1070, 512);
            this.Controls.Add(this.Logo);
            this.Controls.Add(this.groupBoxInfo);
            this.Controls.Add(this.menuStrip);
            this.Controls.Add(this.dataGridView);
            this.Controls.Add(this.dataGridHeader);
            this.Controls.Add(this.reVerInfo);
            this.Controls.Add(this.ver1);
            this.Controls.Add(this.dataGridFooter);
            this.Controls.Add(this.Fupdate);
            this.Controls.Add(this.Fdownland);
            this.Controls.Add(this.ver);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Icon = ((Icon)(resources.GetObject(Strings.Get(629950384))));
            this.MainMenuStrip = this.menuStrip;
            this.MaximizeBox = false;
            this.Name = Strings.Get(629964587);
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = Strings.Get(629949653);
            this.FormClosing += new FormClosingEventHandler(this.mainForm_FormClosing);
            this.Load += new EventHandler(this.mainForm_Load);
            this.MouseEnter += new EventHandler(this.OTftpBackcup_MouseEnter);
            this.MouseLeave += new EventHandler(this.RalviDor_MouseLeave);
            this.Resize += new EventHandler(this.GeneralEvent);
            ((System.ComponentModel.ISupportInitialize)(this.Logo)).EndInit();
            this.contextMenuStrip.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).EndInit();
            this.jobContextMenu.ResumeLayout(false);
            this.groupBoxInfo.ResumeLayout(false);
            this.groupBoxInfo.PerformLayout();
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
	}
}
