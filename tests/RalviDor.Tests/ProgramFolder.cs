using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

// The program's forms share one display and one current folder: run the tests one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

/// <summary>A fresh program folder (bat.bat, a new database) as the current folder, and reflection on the program's private members.</summary>
internal static class ProgramFolder
{
    public static string Fresh()
    {
        string dir = Path.Combine(Path.GetTempPath(), "ralvidor-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(dir);
        File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "bat.bat"), Path.Combine(dir, "bat.bat"));
        Environment.CurrentDirectory = dir;
        return dir;
    }

    /// <summary>The repository's stubs/ folder (the test runs in tests/RalviDor.Tests/bin/CONFIG/net48/).</summary>
    public static readonly string Stubs = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../../stubs"));

    /// <summary>Starts a local server (its arguments take {0} for the port) on a free port of 127.0.0.1 and waits until it listens.</summary>
    public static Process StartServer(string program, string arguments, out int port)
    {
        TcpListener free = new TcpListener(IPAddress.Loopback, 0);
        free.Start();
        port = ((IPEndPoint)free.LocalEndpoint).Port;
        free.Stop();
        Process server = Process.Start(new ProcessStartInfo(program, string.Format(arguments, port))
        { UseShellExecute = false, RedirectStandardError = true, RedirectStandardOutput = true });
        server.BeginErrorReadLine();
        server.BeginOutputReadLine();
        for (int i = 0; i < 100; i++)
        {
            try
            {
                using (new TcpClient("127.0.0.1", port))
                    return server;
            }
            catch (SocketException)
            {
                Thread.Sleep(100);
            }
        }
        server.Kill();
        throw new Exception(program + " " + arguments + " did not start");
    }

    public static object Call(object target, string name, params object[] args)
    {
        Type type = target as Type ?? target.GetType();
        MethodInfo method = null;
        foreach (MethodInfo m in type.GetMethods(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static))
        {
            if (m.Name == name && m.GetParameters().Length == args.Length)
                method = m;
        }
        try
        {
            return method.Invoke(target is Type ? null : target, args);
        }
        catch (TargetInvocationException e)
        {
            throw e.InnerException;
        }
    }

    public static T Field<T>(object target, string name)
    {
        return (T)target.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(target);
    }

    /// <summary>Runs the program's window messages until done() holds or the seconds are up; returns done().</summary>
    public static bool Pump(Func<bool> done, int seconds)
    {
        for (int i = 0; i < seconds * 10 && !done(); i++)
        {
            Application.DoEvents();
            Thread.Sleep(100);
        }
        return done();
    }
}

/// <summary>Answers every message box the program shows (Yes, or Answer) and keeps its text.</summary>
internal static class MessageBoxes
{
    public static readonly List<string> Texts = new List<string>();
    public static DialogResult Answer = DialogResult.Yes;
    /// <summary>Runs on any other modal dialog the program opens (a job dialog, the settings...).</summary>
    public static Action<Form> OnDialog;

    static MessageBoxes()
    {
        Thread poller = new Thread(Poll);
        poller.IsBackground = true;
        poller.Start();
    }

    public static void Clear()
    {
        lock (Texts) Texts.Clear();
        Answer = DialogResult.Yes;
        OnDialog = null;
    }

    public static string All()
    {
        lock (Texts) return string.Join("\n", Texts);
    }

    private static void Poll()
    {
        HashSet<Form> answered = new HashSet<Form>();
        while (true)
        {
            Thread.Sleep(100);
            try
            {
                foreach (Form form in Application.OpenForms)
                {
                    if (!form.Modal || !answered.Add(form))
                        continue;
                    Form dialog = form;
                    if (form.GetType().Name != "MessageBoxForm")
                    {
                        if (OnDialog != null)
                            dialog.BeginInvoke((Action)(() => OnDialog(dialog)));
                        continue;
                    }
                    lock (Texts) Texts.Add(ProgramFolder.Field<string>(form, "msgbox_text"));
                    dialog.BeginInvoke((Action)(() => dialog.DialogResult = Answer));
                }
            }
            catch (InvalidOperationException)
            {
            }
        }
    }
}
