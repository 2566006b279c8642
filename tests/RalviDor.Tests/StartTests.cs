using System;
using System.Collections;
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
        public void AStartWithAnArgumentWhileAutostartIsOnStartsInTheTray()
        {
            new DatabaseHelper().ExecuteNonQuery("UPDATE host SET autostart=1");
            MainForm form = new MainForm(new[] { "启动" });
            form.Show();
            for (int i = 0; i < 50 && form.ShowInTaskbar; i++)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(100);
            }
            Assert.False(form.Visible || form.ShowInTaskbar);
            Assert.True(ProgramFolder.Field<NotifyIcon>(form, "ntf_icon").Visible);
            form.Dispose();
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
