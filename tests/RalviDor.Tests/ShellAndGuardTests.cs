using System;
using System.Diagnostics;
using System.IO;
using System.Runtime.Serialization;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using Xunit;

// Links through the desktop shell (stand-ins stubs/xdg-open, stubs/explorer.exe) and the single-copy guard.
public class ShellAndGuardTests
{
    // tests/RalviDor.Tests/bin/CONFIG/net48/ -> the program's bin/CONFIG/net48/ and stubs/
    private static readonly string Here = AppDomain.CurrentDomain.BaseDirectory;
    private static readonly string Stubs = ProgramFolder.Stubs;
    private static readonly string Bin = Path.GetFullPath(Path.Combine(Here, "../../../../../bin", new DirectoryInfo(Here).Parent.Name, "net48"));

    [Fact]
    public void ShareLinksAndTheLogFolderReachTheDesktopShell()
    {
        string dir = ProgramFolder.Fresh();
        string log = Path.Combine(dir, "shell.log");
        string oldPath = Environment.GetEnvironmentVariable("PATH");
        Environment.SetEnvironmentVariable("PATH", Stubs + ":" + oldPath);
        Environment.SetEnvironmentVariable("RALVIDOR_SHELL_LOG", log);
        try
        {
            MainForm form = (MainForm)FormatterServices.GetUninitializedObject(typeof(MainForm));
            GC.SuppressFinalize(form);
            ProgramFolder.Call(form, "picturebox_Click", new PictureBox { Name = "picturebox2" }, EventArgs.Empty);
            WaitForLines(log, 1);
            ProgramFolder.Call(form, "picturebox_Click", new PictureBox { Name = "picturebox5" }, EventArgs.Empty); // mail
            WaitForLines(log, 2);
            ProgramFolder.Call(form, "lbl_fb_Click", form, EventArgs.Empty); // the log folder
            string[] lines = WaitForLines(log, 3);

            // the program's address url-encoded (lower-case hex, as HttpUtility)
            string site = Regex.Replace(Uri.EscapeDataString(SingleInstanceGuard.BoardUrl), "%[0-9A-F]{2}", m => m.Value.ToLowerInvariant());
            string title = SingleInstanceGuard.AppTitle + " v" + SingleInstanceGuard.VersionText + " " + site;
            Assert.StartsWith("xdg-open https://share1.example/share?u=" + site + "&t=" + title + "&d=", lines[0]);
            Assert.Equal("xdg-open mailto:?subject=" + title + "&body=", lines[1]);
            Assert.Equal("explorer.exe " + dir + "\\log", lines[2]);
        }
        finally
        {
            Environment.SetEnvironmentVariable("PATH", oldPath);
            Environment.SetEnvironmentVariable("RALVIDOR_SHELL_LOG", null);
        }
    }

    private static string[] WaitForLines(string log, int count)
    {
        for (int i = 0; i < 100 && (!File.Exists(log) || File.ReadAllLines(log).Length < count); i++)
            Thread.Sleep(100);
        string[] lines = File.ReadAllLines(log);
        Assert.Equal(count, lines.Length);
        return lines;
    }

    // SystemUtils: a page's links resolved against the page's address, and the unpacker's start.
    [Fact]
    public void ShortLinksResolveAndNoLinkCountsZero()
    {
        Assert.Equal("http://x.com/page.htm", SystemUtils.ResolveRelativePath("page.htm", "x.com"));
        Assert.Equal("http://x.com/d/a.htm", SystemUtils.ResolveRelativePath("a.htm", "http://x.com/d/"));
        Assert.Equal("http://x.com/d/a/", SystemUtils.ResolveRelativePath("a", "http://x.com/d/"));
        Assert.Equal("http://x.com/d/ab/", SystemUtils.ResolveRelativePath("ab", "http://x.com/d/"));
        Assert.Equal("http://x.com/d/.a", SystemUtils.ResolveRelativePath(".a", "http://x.com/d/"));
        Assert.Equal("http://x.com/d/a", SystemUtils.ResolveRelativePath("../a", "http://x.com/d/e/"));
        Assert.Equal("0", SystemUtils.ParseMatchesTable("href", "no links here", "http://x.com/")[0, 0]);
    }

    [Fact]
    public void UnpackingWithoutWinRarReturnsFalse()
    {
        string dir = ProgramFolder.Fresh();
        Assert.False(new SystemUtils().RunExternalTool(Path.Combine(dir, "out"), dir, "a.rar", ""));
    }

    private static Process Run(string file, string args, string display)
    {
        ProcessStartInfo info = new ProcessStartInfo(file, args);
        info.UseShellExecute = false;
        info.RedirectStandardOutput = true;
        info.WorkingDirectory = Environment.CurrentDirectory;
        info.EnvironmentVariables["PATH"] = Stubs + ":" + info.EnvironmentVariables["PATH"];
        info.EnvironmentVariables["MONO_IOMAP"] = "all";
        info.EnvironmentVariables["RALVIDOR_SHELL_LOG"] = Path.Combine(Environment.CurrentDirectory, "shell.log");
        if (display != null)
            info.EnvironmentVariables["DISPLAY"] = display;
        return Process.Start(info);
    }

    [Fact]
    public void ASecondCopyFindsTheRunningCopySaysSoAndExits()
    {
        string dir = ProgramFolder.Fresh();
        string program = Path.Combine(Bin, "RalviDor");
        string exe = "\"" + Path.Combine(Bin, "RalviDor.exe") + "\"";
        Process first = null, second = null, xvfb = null;
        try
        {
            first = Run(program, exe, null);
            Thread.Sleep(3000);
            Assert.False(first.HasExited);
            Assert.Equal("RalviDor", Process.GetProcessById(first.Id).ProcessName);
            // started from another folder (dir), it keeps its database in its own folder
            Assert.False(File.Exists(Path.Combine(dir, "RalviDor.db")));
            Assert.True(File.Exists(Path.Combine(Bin, "RalviDor.db")));

            // The second copy gets a display of its own, so the only OK button there is its message box's.
            xvfb = Run("Xvfb", "-displayfd 1 -screen 0 1024x768x24", null);
            string display = ":" + xvfb.StandardOutput.ReadLine();
            second = Run(program, exe, display);
            bool clicked = false;
            for (int i = 0; i < 120 && !second.HasExited; i++)
            {
                Process search = Run("xdotool", "search --onlyvisible --name ^OK$", display);
                string window = search.StandardOutput.ReadLine();
                search.WaitForExit();
                if (window != null)
                {
                    Run("xdotool", "mousemove --window " + window + " 5 5 click 1", display).WaitForExit();
                    clicked = true;
                }
                Thread.Sleep(500);
            }
            Assert.True(clicked, "no message box");
            Assert.True(second.WaitForExit(10000), "the second copy did not exit");
            Assert.Equal(0, second.ExitCode);
            Assert.False(first.HasExited, "the first copy stopped");
        }
        finally
        {
            foreach (Process p in new[] { second, first, xvfb })
                if (p != null && !p.HasExited)
                    p.Kill();
        }
    }
}
