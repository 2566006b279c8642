using System;
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

// The settings dialog (設定): start at logon and the desktop shortcut, clicked as a user clicks them.
public class StartupSettingsFormTests
{
    private readonly string dir = ProgramFolder.Fresh(); // a fresh RalviDor.db is made here

    private static void Click(StartupSettingsForm form, string handler)
    {
        ProgramFolder.Call(form, handler, form, EventArgs.Empty);
    }

    private static string Autostart()
    {
        return new DatabaseHelper().QueryFirstRow("SELECT autostart FROM host")["autostart"].ToString();
    }

    private static ShortcutFile Read(string path)
    {
        return new ShortcutFile(path); // opens the shortcut file that is there
    }

    // The current folder (dir) is not the program's: the links still point at the program and its folder.
    private static void AssertPointsAtTheProgram(ShortcutFile made)
    {
        Assert.Equal(Application.ExecutablePath, made.GetPath());
        Assert.Equal(Application.StartupPath, made.GetWorkingDirectory());
    }

    [Fact]
    public void TickingLogonMakesTheStartupShortcutAndUntickingRemovesIt()
    {
        // Under Mono SpecialFolder.Programs is "" and there is no startup folder: the link lands in the current folder.
        string link = Path.Combine(dir, SingleInstanceGuard.AppTitle + ".lnk");
        string runKey = StringResources.Get(518094633);
        using (StartupSettingsForm form = new StartupSettingsForm())
        {
            CheckBox box = (CheckBox)form.Controls["chkIsLogon"];
            box.Checked = true;
            Click(form, "chkIsLogon_Click");

            ShortcutFile made = Read(link);
            AssertPointsAtTheProgram(made);
            Assert.Equal("启动", made.GetArguments());
            Assert.Equal(SingleInstanceGuard.AppTitle, made.GetDescription());
            Assert.Equal("1", Autostart());
            ((CheckBox)form.Controls["chkIsService"]).Checked = true;
            using (StartupSettingsForm again = new StartupSettingsForm())
            {
                again.Show(); // opened again, it shows both boxes as they were left
                Assert.True(((CheckBox)again.Controls["chkIsLogon"]).Checked && ((CheckBox)again.Controls["chkIsService"]).Checked);
            }

            using (RegistryKey run = Registry.LocalMachine.CreateSubKey(runKey))
                run.SetValue(SingleInstanceGuard.AppTitle, "old entry");
            box.Checked = false;
            Click(form, "chkIsLogon_Click");

            Assert.False(File.Exists(link));
            Assert.Equal("0", Autostart());
            using (RegistryKey run = Registry.LocalMachine.OpenSubKey(runKey))
                Assert.Null(run.GetValue(SingleInstanceGuard.AppTitle));
        }
    }

    [Fact]
    public void DesktopButtonMakesTheDesktopShortcutAndSaysSo()
    {
        string desktop = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
        bool madeDesktop = !Directory.Exists(desktop);
        Directory.CreateDirectory(desktop);
        string link = desktop + "\\" + SingleInstanceGuard.AppTitle + ".lnk"; // as the form names it (MONO_IOMAP=all maps the \)
        MessageBoxes.Clear();
        try
        {
            using (StartupSettingsForm form = new StartupSettingsForm())
                Click(form, "btnAutoLinktm_Click");
            Assert.Equal("创建成功！", MessageBoxes.All());
            ShortcutFile made = Read(link);
            AssertPointsAtTheProgram(made);
            Assert.Equal(SingleInstanceGuard.AppTitle, made.GetDescription());
        }
        finally
        {
            File.Delete(link);
            if (madeDesktop && Directory.GetFileSystemEntries(desktop).Length == 0) Directory.Delete(desktop);
        }
    }
}
