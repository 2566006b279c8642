using System;
using System.Collections;
using System.Data;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace RalviDor.Tests
{
    // The jobs on the backup list, through MainForm's menu commands and ConnectionEditForm, against pyftpdlib.
    public class BackupJobTests : IClassFixture<FtpServerFixture>, IDisposable
    {
        private readonly System.Collections.Generic.List<MainForm> _forms = new System.Collections.Generic.List<MainForm>();
        private readonly FtpServerFixture _ftp;
        private readonly string _local;

        public BackupJobTests(FtpServerFixture ftp)
        {
            _ftp = ftp;
            _local = Path.Combine(ProgramFolder.Fresh(), "backup") + "/";
            MessageBoxes.Clear();
        }

        // A window of an earlier test must not start its jobs in the next test's folder.
        public void Dispose()
        {
            foreach (MainForm form in _forms)
            {
                ProgramFolder.Field<System.Timers.Timer>(form, "scheduleTimer").Enabled = false;
                Assert.True(ProgramFolder.Pump(() => !ProgramFolder.Field<bool>(form, "bol_running"), 30));
                form.Dispose();
            }
        }

        private static void Set(Form form, string name, object value)
        {
            Control c = ProgramFolder.Field<Control>(form, name);
            if (c is CheckBox) ((CheckBox)c).Checked = (bool)value;
            else if (c is RadioButton) ((RadioButton)c).Checked = (bool)value;
            else if (c is NumericUpDown) ((NumericUpDown)c).Value = (int)value;
            else c.Text = (string)value;
        }

        private static object Get(Form form, string name)
        {
            Control c = ProgramFolder.Field<Control>(form, name);
            if (c is CheckBox) return ((CheckBox)c).Checked;
            if (c is RadioButton) return ((RadioButton)c).Checked;
            return c.Text;
        }

        // The job as a user fills it in: weekly on Monday and Wednesday 08:30, a size range, a folder exclude list.
        private void FillJob(Form dialog, string name)
        {
            Set(dialog, "projectNameTextBox", name);
            Set(dialog, "hostTextBox", "127.0.0.1");
            Set(dialog, "userNameTextBox", "u");
            Set(dialog, "passwordTextBox", "p");
            Set(dialog, "portTextBox", _ftp.Port.ToString());
            Set(dialog, "remotePathTextBox", "/");
            Set(dialog, "localPathTextBox", _local);
            Set(dialog, "weeklyRadioButton", true);
            Set(dialog, "weekDayCheckBox2", true);
            Set(dialog, "weekDayCheckBox4", true);
            Set(dialog, "weekHourUpDown", 8);
            Set(dialog, "weekMinuteUpDown", 30);
            Set(dialog, "checkBox13", true);
            Set(dialog, "checkBox10", true);
            Set(dialog, "numericUpDown2", 0);
            Set(dialog, "numericUpDown1", 100);
            Set(dialog, "radioButton6", true);
            Set(dialog, "textBox9", "skipme");
        }

        private static void Save(Form dialog)
        {
            ProgramFolder.Call(dialog, "button2_Click", null, EventArgs.Empty);
        }

        private int AddRow(string name, string nextTime)
        {
            Hashtable ht = new Hashtable();
            ht["name"] = name;
            ht["server"] = "127.0.0.1";
            ht["port"] = _ftp.Port.ToString();
            ht["username"] = "u";
            ht["password"] = "p";
            ht["remote_path"] = "/";
            ht["local_path"] = _local;
            ht["schedule_type"] = "D";
            ht["schedule_begin"] = "03:00";
            ht["sub_folder"] = 1;
            ht["next_time"] = nextTime;
            DatabaseHelper db = new DatabaseHelper();
            db.AddRow("backup_list", ht);
            return db.GetIntField("backup_list", "id");
        }

        private static DataTable Jobs()
        {
            return new DatabaseHelper().QueryFirstTable("SELECT * FROM backup_list ORDER BY id");
        }

        // The main window as the program starts it (past the first start's settings dialog)
        private MainForm Start()
        {
            new DatabaseHelper().ExecuteNonQuery("UPDATE host SET first_run=1");
            MainForm form = new MainForm();
            _forms.Add(form);
            form.Show();
            Application.DoEvents();
            return form;
        }

        private static string Cell(MainForm form, int row, string column)
        {
            return ProgramFolder.Field<DataGridView>(form, "dgw_backup_list").Rows[row].Cells[column].Value.ToString();
        }

        [Fact]
        public void AddListsTheJobWithItsScheduleAndNextTime()
        {
            MainForm form = new MainForm();
            MessageBoxes.OnDialog = dialog => { FillJob(dialog, "job1"); Save(dialog); };
            ProgramFolder.Call(form, "runCommand", "add");
            DataRow row = Jobs().Rows[0];
            Assert.Equal("1,3", row["schedule"]);
            Assert.Equal("W", row["schedule_type"]);
            Assert.Equal("job1", Cell(form, 0, "col_path"));
            Assert.Equal("W 星期一,星期三 08:30~", Cell(form, 0, "col_next_backup_time_int"));
            DateTime next = DateTime.Parse(row["next_time"].ToString());
            Assert.True(next > DateTime.Now && next < DateTime.Now.AddDays(7));
            Assert.Contains(next.DayOfWeek, new[] { DayOfWeek.Monday, DayOfWeek.Wednesday });
            Assert.Equal("08:30", next.ToString("HH:mm"));
            Assert.StartsWith(row["next_time"].ToString(), Cell(form, 0, "col_next_backup_time"));
        }

        [Fact]
        public void EditShowsTheValuesBackAndSavesChanges()
        {
            new ConnectionEditFormRunner(dialog => { FillJob(dialog, "job1"); Save(dialog); }).Run(0);
            MainForm form = Start();
            object[] shown = null;
            MessageBoxes.OnDialog = dialog =>
            {
                shown = new[] { Get(dialog, "weekDayCheckBox2"), Get(dialog, "weekDayCheckBox4"), Get(dialog, "weekDayCheckBox3"),
                    Get(dialog, "weekHourUpDown"), Get(dialog, "numericUpDown1"), Get(dialog, "checkBox13"), Get(dialog, "radioButton6"), Get(dialog, "textBox9") };
                Set(dialog, "projectNameTextBox", "renamed");
                Save(dialog);
            };
            ProgramFolder.Call(form, "runCommand", "edit");
            Assert.Equal(new object[] { true, true, false, "8", "100", true, true, "skipme" }, shown);
            Assert.Equal("renamed", Jobs().Rows[0]["name"]);
            Assert.Equal("renamed", Cell(form, 0, "col_path"));
        }

        [Fact]
        public void CopyAddsACopyOfTheJob()
        {
            AddRow("job1", "");
            new DatabaseHelper().ExecuteNonQuery("UPDATE backup_list SET replace_exist='1'");
            MainForm form = Start();
            ProgramFolder.Call(form, "runCommand", "copy");
            Assert.Equal(2, Jobs().Rows.Count);
            Assert.Equal("job1 - 複製", Jobs().Rows[1]["name"]);
            Assert.Equal("1", Jobs().Rows[1]["replace_exist"]);
            Assert.Equal("job1 - 複製", Cell(form, 1, "col_path"));
        }

        [Fact]
        public void DeleteAsksThenRemovesTheJob()
        {
            AddRow("job1", "");
            MainForm form = Start();
            MessageBoxes.Answer = DialogResult.No;
            ProgramFolder.Call(form, "runCommand", "del");
            Assert.Equal(1, Jobs().Rows.Count);
            MessageBoxes.Answer = DialogResult.Yes;
            ProgramFolder.Call(form, "runCommand", "del");
            Assert.Equal(0, Jobs().Rows.Count);
            Assert.Equal(0, ProgramFolder.Field<DataGridView>(form, "dgw_backup_list").Rows.Count);
            Assert.Contains("job1", MessageBoxes.All());
        }

        [Fact]
        public void SaveRefusesAnEmptyNameNoDayOrMinAboveMax()
        {
            ConnectionEditFormRunner runner = new ConnectionEditFormRunner(dialog => { FillJob(dialog, ""); Save(dialog); });
            runner.Run(0);
            runner.Fill = dialog => { FillJob(dialog, "job1"); Set(dialog, "weekDayCheckBox2", false); Set(dialog, "weekDayCheckBox4", false); Save(dialog); };
            runner.Run(0);
            runner.Fill = dialog => { FillJob(dialog, "job1"); Set(dialog, "numericUpDown2", 200); Save(dialog); };
            runner.Run(0);
            Assert.Equal(0, Jobs().Rows.Count);
            Assert.Equal(3, MessageBoxes.Texts.Count);
            Assert.Equal(StringResources.Get(518065641), MessageBoxes.Texts[0]);
            Assert.Equal(StringResources.Get(518065707), MessageBoxes.Texts[1]);
            Assert.Equal(StringResources.Get(518065915), MessageBoxes.Texts[2]);
        }

        [Fact]
        public void RunNowDownloadsTheTreeAndLogsEachFile()
        {
            AddRow("job1", "");
            MainForm form = Start();
            ProgramFolder.Call(form, "runCommand", "runonebackup");
            Assert.True(ProgramFolder.Pump(() => Jobs().Rows[0]["backup_time"].ToString() != "" && !ProgramFolder.Field<bool>(form, "bol_running"), 30));
            Assert.Equal("hello", File.ReadAllText(_local + "a.txt"));
            Assert.Equal("abc", File.ReadAllText(_local + "b c.txt"));
            Assert.Equal("hello world", File.ReadAllText(_local + "sub/x.bin"));
            string log = File.ReadAllText("log/" + DateTime.Now.ToString("yyyy-MM-dd") + ".txt");
            Assert.Contains("下載完成 sub/x.bin", log);
            Assert.Contains("下載完成 b c.txt", log);
            Assert.Equal("完成", Cell(form, 0, "col_status"));
            Assert.NotEqual("", Jobs().Rows[0]["next_time"].ToString());
        }

        [Fact]
        public void AJobThatIsDueStartsByItself()
        {
            DateTime due = DateTime.Now.AddSeconds(3);
            AddRow("job1", due.ToString("yyyy-MM-dd HH:mm:ss"));
            MainForm form = Start();
            Assert.True(ProgramFolder.Pump(() => Jobs().Rows[0]["backup_time"].ToString() != "" && !ProgramFolder.Field<bool>(form, "bol_running"), 30));
            Assert.True(File.Exists(_local + "a.txt"));
            Assert.True(DateTime.Parse(Jobs().Rows[0]["backup_time"].ToString()) >= due.AddSeconds(-1));
        }

        [Fact]
        public void StopEndsARunningBackup()
        {
            Directory.CreateDirectory(Path.Combine(_ftp.Root, "many"));
            for (int i = 0; i < 300; i++)
                File.WriteAllText(Path.Combine(_ftp.Root, "many", "f" + i + ".txt"), "x");
            AddRow("job1", "");
            MainForm form = Start();
            ProgramFolder.Call(form, "runCommand", "runonebackup");
            ProgramFolder.Call(form, "runCommand", "stopbackup");
            Assert.True(ProgramFolder.Pump(() => Jobs().Rows[0]["backup_time"].ToString() != "" && !ProgramFolder.Field<bool>(form, "bol_running"), 30));
            Assert.True(!Directory.Exists(_local + "many") || Directory.GetFiles(_local + "many").Length < 300);
            Assert.Contains("備份已停止", ProgramFolder.Field<TextBox>(form, "txt_log").Text);
            Assert.Equal("已停止", Cell(form, 0, "col_status"));
            Directory.Delete(Path.Combine(_ftp.Root, "many"), true);
        }
    }

    /// <summary>Shows ConnectionEditForm as the program does and lets Fill act on it.</summary>
    internal sealed class ConnectionEditFormRunner
    {
        public Action<Form> Fill;

        public ConnectionEditFormRunner(Action<Form> fill)
        {
            Fill = fill;
        }

        public DialogResult Run(int id)
        {
            ConnectionEditForm dialog = id > 0 ? new ConnectionEditForm(id) : new ConnectionEditForm();
            MessageBoxes.OnDialog = d => { Fill(d); if (d.Visible) d.Close(); };
            return dialog.ShowDialog();
        }
    }
}
