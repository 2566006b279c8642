using System;
using System.Collections;
using System.Data;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace RalviDor.Tests
{
    // The rules the jobs rest on: the next backup time, and DownloadFiles' skip, resume and filter branches.
    public class BackupRulesTests : IClassFixture<FtpServerFixture>
    {
        private readonly FtpServerFixture _ftp;
        private readonly string _local;
        private readonly DatabaseHelper _db;

        public BackupRulesTests(FtpServerFixture ftp)
        {
            _ftp = ftp;
            _local = Path.Combine(ProgramFolder.Fresh(), "backup") + "/";
            _db = new DatabaseHelper();
            MessageBoxes.Clear();
        }

        private DataRow Job(params string[] columns)
        {
            Hashtable ht = new Hashtable();
            ht["name"] = "job";
            ht["local_path"] = _local;
            for (int i = 0; i < columns.Length; i += 2)
                ht[columns[i]] = columns[i + 1];
            _db.AddRow("backup_list", ht);
            return _db.QueryFirstRow("SELECT * FROM backup_list WHERE id=" + _db.GetIntField("backup_list", "id"));
        }

        private static DateTime Next(DataRow row)
        {
            return DateTime.Parse(BackupSchedule.NextTime(Convert.ToInt32(row["id"])));
        }

        [Fact]
        public void NextTimeFollowsTheSchedule()
        {
            DateTime now = DateTime.Now;
            string soon = now.AddMinutes(2).ToString("HH:mm");
            string past = now.AddMinutes(-2).ToString("HH:mm");
            // every interval: now plus the interval
            Assert.InRange((Next(Job("schedule_type", "D", "schedule_other", "2", "schedule_once", "90")) - now).TotalMinutes, 89.9, 90.1);
            // daily at a time still ahead today, or tomorrow once it has passed
            Assert.Equal(now.Date.Add(TimeSpan.Parse(soon)), Next(Job("schedule_type", "D", "schedule_other", "1", "schedule_begin", soon)));
            if (now.Date == now.AddMinutes(-2).Date)
            {
                Assert.Equal(now.Date.AddDays(1).Add(TimeSpan.Parse(past)), Next(Job("schedule_type", "D", "schedule_other", "1", "schedule_begin", past)));
                // today's weekday whose time has passed: a week later
                Assert.Equal(now.Date.AddDays(7).Add(TimeSpan.Parse(past)), Next(Job("schedule_type", "W", "schedule", ((int)now.DayOfWeek).ToString(), "schedule_begin", past)));
            }
            // monthly: the next chosen day of the month
            DateTime tomorrow = now.Date.AddDays(1);
            Assert.Equal(tomorrow.AddHours(5), Next(Job("schedule_type", "M", "schedule", "40," + tomorrow.Day, "schedule_begin", "05:00")));
        }

        [Fact]
        public void DateDiffFromTextCountsFromNowInTheUnitGiven()
        {
            Assert.Equal(2, TextUtils.DateDiffFromText("d", DateTime.Now.AddDays(-2).ToString("s")));
            Assert.Equal(3, TextUtils.DateDiffFromText("h", DateTime.Now.AddHours(-3).ToString("s")));
        }

        private string Download(MainForm form, DataRow row)
        {
            RemoteClient client = new RemoteClient(new Uri("ftp://127.0.0.1:" + _ftp.Port + "/"), "u", "p");
            Assert.True(client.Connect());
            TextBox log = ProgramFolder.Field<TextBox>(form, "txt_log");
            log.Text = "";
            form.DownloadFiles("ftp://127.0.0.1:" + _ftp.Port + "/", _local, ref client, ref row, 0);
            return log.Text;
        }

        [Fact]
        public void DownloadSkipsUnchangedFilesAndResumesPartialOnes()
        {
            MainForm form = new MainForm();
            DataRow row = Job("sub_folder", "1");
            Download(form, row);
            DateTime time = File.GetLastWriteTime(_local + "sub/x.bin");
            File.WriteAllText(_local + "sub/x.bin", "hello");
            File.SetLastWriteTime(_local + "sub/x.bin", time);
            string log = Download(form, row);
            Assert.Contains("略過 a.txt (檔案相同)", log);
            Assert.Contains("續傳完成 sub/x.bin", log);
            Assert.Equal("hello world", File.ReadAllText(_local + "sub/x.bin"));
            Assert.Equal(time, File.GetLastWriteTime(_local + "sub/x.bin"));
        }

        [Fact]
        public void DownloadAppliesTheListsTheSizeRangeAndTheSubFolderRule()
        {
            MainForm form = new MainForm();
            string log = Download(form, Job("sub_folder", "1", "file_mode", "1", "file_list", "a.txt\r\nx.bin"));
            Assert.True(File.Exists(_local + "a.txt") && File.Exists(_local + "sub/x.bin"));
            Assert.Contains("略過 b c.txt (不在指定清單)", log);
            Directory.Delete(_local, true);
            log = Download(form, Job("sub_folder", "1", "file_mode", "2", "file_list", "a.txt", "folder_mode", "2", "folder_list", "sub\r\n"));
            Assert.True(File.Exists(_local + "b c.txt") && !File.Exists(_local + "a.txt") && !Directory.Exists(_local + "sub"));
            Assert.Contains("略過資料夾 sub (在排除清單)", log);
            Directory.Delete(_local, true);
            log = Download(form, Job("sub_folder", "0", "size_limit", "1", "size_min", "1", "size_max", "10"));
            Assert.Empty(Directory.GetFiles(_local));
            Assert.Contains("略過 a.txt (大小 0 KB，限制 1 ~ 10 KB)", log);
            Assert.Contains("不處理子資料夾", log);
        }
    }
}
