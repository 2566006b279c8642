using System;
using System.Collections;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Windows.Forms;
using Xunit;

namespace RalviDor.Tests
{
    // The start: main window with the list from the database, title, tray icon, settings on the first start; 關於.
    public class StartTests
    {
        public StartTests()
        {
            ProgramFolder.Fresh();
            MessageBoxes.Clear();
        }

        [Fact]
        public void StartListsTheJobsAndShowsTheSettingsOnTheFirstStartOnly()
        {
            DatabaseHelper db = new DatabaseHelper();
            foreach (string name in new[] { "job1", "job2" })
            {
                Hashtable ht = new Hashtable();
                ht["name"] = name;
                db.AddRow("backup_list", ht);
            }
            int settings = 0;
            MessageBoxes.OnDialog = dialog => { settings += dialog is StartupSettingsForm ? 1 : 0; dialog.Close(); };
            for (int start = 0; start < 2; start++)
            {
                MainForm form = new MainForm();
                form.Show();
                Application.DoEvents();
                DataGridView list = ProgramFolder.Field<DataGridView>(form, "dgw_backup_list");
                Assert.Equal(2, list.Rows.Count);
                Assert.Equal("job2", list.Rows[1].Cells["col_path"].Value);
                Assert.Equal(SingleInstanceGuard.WindowTitleSignature, form.Text);
                Assert.True(ProgramFolder.Field<NotifyIcon>(form, "ntf_icon").Visible);
                form.Dispose();
            }
            Assert.Equal(1, settings);
        }

        [Fact]
        public void TheTrayHidesAndGivesBackTheWindowAndAStartWithAnArgumentWhileAutostartIsOnStartsInTheTray()
        {
            new DatabaseHelper().ExecuteNonQuery("UPDATE host SET autostart=1, first_run=1");
            // a start with no argument: 隱藏介面, then a left click on the tray icon, the messages run between them as in use
            MainForm plain = new MainForm();
            plain.Show();
            ProgramFolder.Pump(() => false, 1);
            ProgramFolder.Call(plain, "hide_form_Click", plain, EventArgs.Empty);
            Assert.True(ProgramFolder.Pump(() => !plain.Visible, 2));
            ProgramFolder.Call(plain, "ntf_icon_MouseClick", plain, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
            Assert.True(ProgramFolder.Pump(() => plain.Visible && plain.WindowState == FormWindowState.Normal, 2));
            plain.Dispose();
            MainForm form = new MainForm(new[] { "启动" });
            form.Show();
            Assert.True(ProgramFolder.Pump(() => !form.Visible && !form.ShowInTaskbar, 2));
            Assert.True(ProgramFolder.Field<NotifyIcon>(form, "ntf_icon").Visible);
            ToolStripMenuItem about = ProgramFolder.Field<ToolStripMenuItem>(form, "about");
            // 顯示介面, then rounds of minimise -> 顯示介面, and 隱藏介面 -> a left click on the tray icon
            for (int round = 0; round < 4; round++)
            {
                if (round == 3)
                {
                    ProgramFolder.Call(form, "hide_form_Click", form, EventArgs.Empty);
                    ProgramFolder.Call(form, "ntf_icon_MouseClick", form, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
                }
                else
                {
                    ProgramFolder.Call(form, "show_form_Click", form, EventArgs.Empty);
                }
                ProgramFolder.Pump(() => false, 2);
                Assert.True(form.Visible && about.Visible, "round " + round);
                Assert.Equal(FormWindowState.Normal, form.WindowState);
                form.WindowState = FormWindowState.Minimized;
                Assert.True(ProgramFolder.Pump(() => !form.Visible, 2));
            }
            form.Dispose();
        }

        [Fact]
        public void TheVersionCheckAtTheStartTakesANewerBuildOfMoreDigits()
        {
            string version = Path.Combine(Environment.CurrentDirectory, "version.txt");
            File.WriteAllText(version, "[VERSION]\r\nRalviDor 9\r\n100000000\r\n2026-01-01\r\n");
            int port;
            Process site = ProgramFolder.StartServer("/usr/bin/python3", Path.Combine(ProgramFolder.Stubs, "vendor_site.py") + " {0} " + version, out port);
            IWebProxy oldProxy = WebRequest.DefaultWebProxy;
            WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:" + port);
            DatabaseHelper db = new DatabaseHelper();
            db.ExecuteNonQuery("UPDATE host SET first_run=1, new_version='99999999'");
            try
            {
                // fetched: the site's build is newer than the stored one and than this build
                MainForm form = new MainForm();
                form.Show();
                Assert.Equal("100000000", db.QueryFirstRow("SELECT new_version FROM host")["new_version"]);
                Assert.Equal("RalviDor 9", ProgramFolder.Field<Label>(form, "lbl_devicename").Text);
                Assert.True(ProgramFolder.Field<PictureBox>(form, "pib_new").Visible);
                form.Dispose();
                // checked today already: the stored new build against this one (the start stores version 20150906)
                site.Kill();
                form = new MainForm();
                form.Show();
                Assert.Equal("20150906", db.QueryFirstRow("SELECT version FROM host")["version"]);
                Assert.True(ProgramFolder.Field<PictureBox>(form, "pib_new").Visible);
                form.Dispose();
            }
            finally
            {
                WebRequest.DefaultWebProxy = oldProxy;
                if (!site.HasExited) site.Kill();
            }
        }

        [Fact]
        public void AboutOpensTheAboutDialog()
        {
            string shown = null;
            MessageBoxes.OnDialog = dialog => { shown = dialog.GetType().Name + " " + dialog.Controls[1].Text; dialog.Close(); };
            ProgramFolder.Call(new MainForm(), "runCommand", "about");
            Assert.Equal("AboutForm 版本 3.7    組建 20150906", shown);
        }
    }
}
