using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Xunit;

namespace RalviDor.Tests
{
    // Debian's pyftpdlib on a temp tree: "a.txt" (5 B), "b c.txt" (3 B), "sub/x.bin" (11 B)
    public sealed class FtpServerFixture : IDisposable
    {
        public readonly string Root = Path.Combine(Path.GetTempPath(), "rc-" + Guid.NewGuid().ToString("N"));
        public readonly int Port;
        private readonly Process _server;

        public FtpServerFixture()
        {
            Directory.CreateDirectory(Path.Combine(Root, "sub"));
            File.WriteAllText(Path.Combine(Root, "a.txt"), "hello");
            File.WriteAllText(Path.Combine(Root, "b c.txt"), "abc");
            File.WriteAllText(Path.Combine(Root, "sub", "x.bin"), "hello world");
            _server = ProgramFolder.StartServer("/usr/bin/python3", "-m pyftpdlib -i 127.0.0.1 -p {0} -d " + Root + " -u u -P p -w", out Port);
        }

        public void Dispose()
        {
            if (!_server.HasExited) _server.Kill();
            _server.WaitForExit(5000);
            Directory.Delete(Root, true);
        }
    }

    public class RemoteClientTests : IClassFixture<FtpServerFixture>
    {
        private readonly FtpServerFixture _ftp;

        public RemoteClientTests(FtpServerFixture ftp)
        {
            _ftp = ftp;
        }

        private static Control C(Form form, string name)
        {
            return ProgramFolder.Field<Control>(form, name);
        }

        private static string[] Listed(Form dialog)
        {
            return ((DataGridView)C(dialog, "dataGridView1")).Rows.Cast<DataGridViewRow>().Select(r => r.Cells[1].Value.ToString()).ToArray();
        }

        // 测试连接 as the job dialog runs it: status, remote list, double-click into a folder and ".." back.
        private static string TestConnection(Form dialog)
        {
            C(dialog, "statusLabel").Text = "";
            ProgramFolder.Call(dialog, "button5_Click", null, EventArgs.Empty);
            for (int i = 0; i < 100 && C(dialog, "statusLabel").Text == "正在测试"; i++)
            {
                Application.DoEvents();
                Thread.Sleep(100);
            }
            Application.DoEvents();
            return C(dialog, "statusLabel").Text;
        }

        private static void DoubleClick(Form dialog, string name)
        {
            DataGridView grid = (DataGridView)C(dialog, "dataGridView1");
            grid.CurrentCell = grid.Rows[Array.IndexOf(Listed(dialog), name)].Cells[1];
            ProgramFolder.Call(dialog, "dataGridView1_CellDoubleClick", null, null);
        }

        [Fact]
        public void TheDialogTestsTheConnectionAndBrowsesTheRemoteFolder()
        {
            ProgramFolder.Fresh();
            MessageBoxes.Clear();
            ConnectionEditForm dialog = new ConnectionEditForm();
            dialog.Show();
            List<int> statusWriters = new List<int>();
            C(dialog, "statusLabel").TextChanged += (s, e) => statusWriters.Add(Thread.CurrentThread.ManagedThreadId);
            // a pasted address with a port and no password
            C(dialog, "hostTextBox").Text = "ftp://u@127.0.0.1:" + _ftp.Port;
            ProgramFolder.Call(dialog, "hostTextBox_KeyUp", null, null);
            Assert.Equal(new[] { "127.0.0.1", "u", "", _ftp.Port.ToString() },
                new[] { "hostTextBox", "userNameTextBox", "passwordTextBox", "portTextBox" }.Select(n => C(dialog, n).Text));
            C(dialog, "hostTextBox").Text = "ftp://u:p@127.0.0.1:" + _ftp.Port;
            ProgramFolder.Call(dialog, "hostTextBox_KeyUp", null, null);
            Assert.Equal(new[] { "127.0.0.1", "u", "p", _ftp.Port.ToString() },
                new[] { "hostTextBox", "userNameTextBox", "passwordTextBox", "portTextBox" }.Select(n => C(dialog, n).Text));
            C(dialog, "remotePathTextBox").Text = "/";
            Assert.Equal(StringResources.Get(518065968), TestConnection(dialog));
            Assert.Equal(new[] { "..", "sub", "a.txt", "b c.txt" }, Listed(dialog));
            DoubleClick(dialog, "sub");
            Assert.Equal("/sub/", C(dialog, "currentDirLabel").Text);
            Assert.Equal(new[] { "..", "x.bin" }, Listed(dialog));
            DoubleClick(dialog, "..");
            Assert.Equal("/", C(dialog, "remotePathTextBox").Text);
            Assert.Equal(4, Listed(dialog).Length);

            C(dialog, "passwordTextBox").Text = "wrong";
            Assert.Equal(StringResources.Get(518066116), TestConnection(dialog));
            // the list of the failed test's client stays: a double-click does nothing; a host with its port fails; the status is written on the dialog's thread
            DoubleClick(dialog, "sub");
            Assert.Equal("/", C(dialog, "currentDirLabel").Text);
            C(dialog, "hostTextBox").Text = "127.0.0.1:" + _ftp.Port;
            Assert.Equal(StringResources.Get(518066116), TestConnection(dialog));
            Assert.Equal(new[] { Thread.CurrentThread.ManagedThreadId }, statusWriters.Distinct());

            // an empty host, user, password or port shows its message and does not connect
            foreach (string box in new[] { "portTextBox", "passwordTextBox", "userNameTextBox", "hostTextBox" })
            {
                C(dialog, box).Text = "";
                Assert.Equal("", TestConnection(dialog));
            }
            Assert.Equal(new[] { 518065368, 518065403, 518065168, 518065193 }.Select(StringResources.Get), MessageBoxes.Texts);
            dialog.Dispose();
        }

        // FtpClient on a pyftpdlib that sends its two-line greeting in three parts half a second apart (one ends mid-line) and does not know REST
        private const string SlowGreetingServer = "import sys, time; from pyftpdlib import authorizers, handlers, servers; "
            + "H = type('H', (handlers.FTPHandler,), dict(handle=lambda self: (self.push('220-two\\r\\n'), time.sleep(0.5), self.push('220 re'), time.sleep(0.5), self.push('ady\\r\\n')), "
            + "proto_cmds=dict((k, v) for k, v in handlers.FTPHandler.proto_cmds.items() if k != 'REST'), authorizer=authorizers.DummyAuthorizer())); "
            + "H.authorizer.add_user('u', 'p', sys.argv[2], perm='elradfmw'); servers.FTPServer(('127.0.0.1', int(sys.argv[1])), H).serve_forever()";

        [Fact]
        public void TheSocketClientReadsASlowGreetingSyncsARelativeFolderAndKeepsAFileWhoseResumeIsRefused()
        {
            string root = ProgramFolder.Fresh();
            Directory.CreateDirectory(Path.Combine(root, "top", "in"));
            File.WriteAllText(Path.Combine(root, "top", "a b.txt"), "spaced");
            File.WriteAllText(Path.Combine(root, "top", "in", "c.txt"), "deep");
            int port;
            Process server = ProgramFolder.StartServer("/usr/bin/python3", "-c \"" + SlowGreetingServer + "\" {0} " + root, out port);
            try
            {
                FtpClient client = null;
                Assert.True(Task.Run(() => { client = new FtpClient("127.0.0.1", "", "u", "p", port); }).Wait(5000));
                string local = Directory.CreateDirectory(Path.Combine(root, "local")).FullName;
                FtpClient.SyncDirectory(local, "top", client, local);
                Assert.Equal("spaced", File.ReadAllText(Path.Combine(local, "a b.txt")));
                Assert.Equal("deep", File.ReadAllText(Path.Combine(local, "in", "c.txt")));
                client.DownloadDirectory(".", Directory.CreateDirectory(Path.Combine(root, "again")).FullName);
                Assert.Equal("spaced", File.ReadAllText(Path.Combine(root, "again", "a b.txt")));

                File.WriteAllText(Path.Combine(local, "a b.txt"), "spa");
                Assert.Throws<IOException>(() => client.ResumeDownload("a b.txt", local, "a b.txt", 3));
                Assert.Equal("spa", File.ReadAllText(Path.Combine(local, "a b.txt")));
            }
            finally
            {
                server.Kill();
                server.WaitForExit(5000);
            }
        }

        [Fact]
        public void ParsesUnixAndDosListLines()
        {
            FileEntry dir = FileEntry.Parse("drwxr-xr-x 1 owner group 4096 Jan 02 2024 name with space");
            Assert.Equal("name with space", dir.Name);
            Assert.True(dir.IsDirectory);
            Assert.Equal(new DateTime(2024, 1, 2), dir.Modified);

            FileEntry file = FileEntry.Parse("-rw-r--r-- 1 owner group 1234 Mar 05 14:20 name");
            Assert.Equal("name", file.Name);
            Assert.False(file.IsDirectory);
            Assert.Equal(1234L, file.Size);
            DateTime expected = new DateTime(DateTime.Now.Year, 3, 5, 14, 20, 0);
            if (expected > DateTime.Now.AddDays(1)) expected = expected.AddYears(-1);
            Assert.Equal(expected, file.Modified);

            FileEntry dosDir = FileEntry.Parse("01-02-24  02:03PM       <DIR>          my folder");
            Assert.Equal("my folder", dosDir.Name);
            Assert.True(dosDir.IsDirectory);
            Assert.Equal(new DateTime(2024, 1, 2, 14, 3, 0), dosDir.Modified);

            FileEntry dosFile = FileEntry.Parse("01-02-24  02:03AM                 1234 report 1.txt");
            Assert.Equal("report 1.txt", dosFile.Name);
            Assert.False(dosFile.IsDirectory);
            Assert.Equal(1234L, dosFile.Size);
            Assert.Equal(new DateTime(2024, 1, 2, 2, 3, 0), dosFile.Modified);

            Assert.Null(FileEntry.Parse("total 8"));
            Assert.Null(FileEntry.Parse("drwxr-xr-x 2 owner group 4096 Jan 02 2024 .."));
        }
    }
}
