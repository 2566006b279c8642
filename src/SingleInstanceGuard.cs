/*
 * Keeps the program to one running copy. Main first calls IsAlreadyRunning, which looks for
 * another process with the same executable name or a main window titled AppTitle. On a match it
 * brings that copy's window forward, and Main returns without opening a form. If the other process
 * reports no main window handle, EnumWindows passes each top-level window to CheckWindowTitle,
 * which looks for WindowTitleSignature in the title. Otherwise Main sets the working folder and
 * runs MainForm with any arguments.
 */
using System;
using System.IO;
using System.Diagnostics;
using System.Windows.Forms;
using System.Runtime.InteropServices;
internal static class SingleInstanceGuard
{
    public static string AppTitle = StringResources.gs(518071514);
    public static string ProductTag = StringResources.gs(518066131);
    public static string DownloadUrl = StringResources.gs(518066062);
    public static string BoardUrl = StringResources.gs(518090854);
    public static string VersionText = StringResources.gs(518090816);
    public static string EmptyText = string.Empty;
    public static Int32 BuildNumber = 20150906;
    /// <summary>
    /// Static fields initialize in textual order, so this line must stay below AppTitle,
    /// VersionText, BuildNumber and ProductTag, or those would still be null here.
    /// </summary>
    public static string WindowTitleSignature = SingleInstanceGuard.AppTitle + StringResources.gs(518067243) + SingleInstanceGuard.VersionText + StringResources.gs(518074951) + SingleInstanceGuard.BuildNumber + StringResources.gs(518074951) + SingleInstanceGuard.ProductTag;
    public static string StatusText = StringResources.gs(518090837);
    public static string ErrorText = StringResources.gs(518090801);
    public static string WarningText = StringResources.gs(518090987);
    public static string HintText = StringResources.gs(518090913);
    public static string TooltipText = StringResources.gs(518091080);
    public static string PendingName = string.Empty;
    public static string PendingValue = string.Empty;
    public static string PendingKey = string.Empty;
    public static string PendingPath = string.Empty;
    public static string PendingMessage = string.Empty;
    public static string PendingCaption = string.Empty;
    public static string PendingArgs = string.Empty;
    public static string PendingTarget = string.Empty;
    public static int RetryCount = 0;
    public static int SelectedIndex = -1;
    public static MainForm MainForm = null;
    [DllImport("User32.dll")]
    private static extern bool ShowWindowAsync(IntPtr hWnd, int cmdShow);
  
    [DllImport("User32.dll")]      
    private static extern bool SetForegroundWindow(IntPtr hWnd);     
    
    [DllImport("user32.dll")]
   public static extern IntPtr EnumWindows(WindowEnumCallback proc, int i);           
   public delegate bool WindowEnumCallback(IntPtr wnd, int i);           
    [DllImport("user32.dll")]
   public static extern int GetWindowText(IntPtr wnd, System.Text.StringBuilder str, int i); 

    [STAThread]
    private static void Main(string[] args)
    {
        if (SingleInstanceGuard.IsAlreadyRunning())
        {
            return;
        }
        // 資料庫、bat.bat 與記錄都在程式資料夾（目前資料夾）：從其他資料夾啟動時也用程式資料夾
        Environment.CurrentDirectory = Application.StartupPath;
        // Both calls must run before the first form is created, so they come ahead of the MainForm
        // construction.
        Application.EnableVisualStyles();
        Application.SetCompatibleTextRenderingDefault(false);
        // Non-empty args go whole to MainForm(args); either way the form is kept in the static
        // MainForm field while Application.Run blocks until it closes.
        if (args.Length == 0)
        {
            SingleInstanceGuard.MainForm = new MainForm();
            Application.Run(SingleInstanceGuard.MainForm);
            return;
        }
        SingleInstanceGuard.MainForm = new MainForm(args);
        Application.Run(SingleInstanceGuard.MainForm);
    }
    /// <summary>
    /// Kills the first process whose upper-cased name matches the executable name prepared as in
    /// IsAlreadyRunning; any exception is swallowed.
    /// </summary>
    private static void KillExistingInstance()
    {
        
        try
        {
            string exeName = Path.GetFileName(Application.ExecutablePath);
            exeName = exeName.ToUpper().Replace(StringResources.gs(518091249), string.Empty);
            Process[] processes = Process.GetProcesses();
            for (Int32 index = 0; index < processes.Length; index++)
            {
                if (processes[index].ProcessName.ToUpper() == exeName)
                {
                MessageBox.Show(processes[index].ProcessName.ToUpper());
                    processes[index].Kill();break;
                }
            }
        }
        catch (Exception)
        {
        }
        
    }
    
    private static bool IsAlreadyRunning()
    {
        string app = Path.GetFileName(Application.ExecutablePath);
        // Both names are upper-cased, so the comparison ignores case.
        app =app.ToUpper().Replace(StringResources.gs(518091249),string.Empty);
        Process[] pros = Process.GetProcesses();
        Int32 curPid = System.Diagnostics.Process.GetCurrentProcess().Id;
        for (Int32 i = 0; i < pros.Length; i++)
        {
            // Skipping the current process id keeps this copy from matching itself.
            if (pros[i].Id != curPid)
            {
                if (pros[i].ProcessName.ToUpper() == app || pros[i].MainWindowTitle == SingleInstanceGuard.AppTitle)
                {
                    MessageBox.Show(SingleInstanceGuard.AppTitle + StringResources.gs(518091206));
                    WindowEnumCallback ewp;
                    // A zero handle means the other copy reports no main window, so the window is
                    // searched for by title instead.
                    if (pros[i].MainWindowHandle.ToInt32() == 0)
                    {
                        ewp = new WindowEnumCallback(CheckWindowTitle);
                        EnumWindows(ewp, 0);
                    }
                    else
                    {
                        // 1 is SW_SHOWNORMAL, which restores a minimized window before it is
                        // brought to the front.
                        ShowWindowAsync(pros[i].MainWindowHandle, 1);
                        SetForegroundWindow(pros[i].MainWindowHandle);
                    }
                    return true;

                }

            }
        }
        return false;
    }
     

    public static bool CheckWindowTitle(IntPtr wnd, int i)
    {
        // With a capacity of 100, GetWindowText copies at most 99 characters, so a signature
        // beyond that point in a long title is not found.
        System.Text.StringBuilder buf = new System.Text.StringBuilder(100);
        GetWindowText(wnd, buf, buf.Capacity);
        if(buf.ToString().IndexOf(SingleInstanceGuard.WindowTitleSignature) != -1)
        {
            ShowWindowAsync(wnd,1);
            SetForegroundWindow(wnd);
            // Returning false stops EnumWindows at the first matching window; true moves on to the
            // next.
            return false;
        }
        return true;
    }
}
