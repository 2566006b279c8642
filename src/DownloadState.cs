using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;

public sealed partial class MainForm : Form
{
	private sealed partial class DownloadState
	{
		/// <summary>
		/// 背景執行一次備份：連線、下載、記錄時間並排定下一個項目
		/// </summary>
		public void Run()
		{
			DataRow row = Row;
			string status;
			Form.int_file_count = 0;
			Form.Invoke(new WorkerDelegate(delegate { Form.dgw_backup_list.Rows[Index].Cells["col_status"].Value = "備份中"; }));
			Form.printLog(Form.logHead(row) + "開始備份 " + row["remote_path"] + " 到 " + row["local_path"] + "\r\n");
			string remote_url = "ftp://" + row["server"] + ":" + row["port"];
			RemoteClient client = new RemoteClient(new Uri(remote_url + row["remote_path"]), row["username"].ToString(), row["password"].ToString());
			if (client.Connect())
			{
				remote_url += client.EncodePath(client.GetCurrentDirectory());
				Form.DownloadFiles(remote_url, row["local_path"].ToString(), ref client, ref row, 0);
				status = Form.bol_stop ? "已停止" : "完成";
				Form.printLog(Form.logHead(row) + (Form.bol_stop ? "備份已停止" : "備份完成") + "，共處理檔案 " + Form.int_file_count + " 個\r\n");
			}
			else
			{
				status = "連線失敗";
				Form.printLog(Form.logHead(row) + "無法連線到 " + remote_url + "，請檢查主機、帳號與密碼\r\n");
			}
			DatabaseHelper db = new DatabaseHelper();
			Hashtable ht = new Hashtable();
			ht["backup_time"] = TextUtils.GetCurrentDateText();
			ht["next_time"] = BackupSchedule.NextTime(Id);
			db.UpdateRow("backup_list", ht, "id=" + Id);
			DataRow updated = db.QueryFirstRow(@"SELECT * FROM backup_list WHERE id=" + Id);
			// 清單與排程在介面執行緒上更新
			Form.Invoke(new WorkerDelegate(delegate
			{
				if (updated != null && Index < Form.dgw_backup_list.Rows.Count)
				{
					Form.dgw_backup_list.Rows[Index].Cells["col_status"].Value = status;
					Form.dgw_backup_list.Rows[Index].Cells["col_last_backup_time"].Value = updated["backup_time"];
					Form.dgw_backup_list.Rows[Index].Cells["col_next_backup_time"].Value = Form.nextTimeText(updated);
					Form.arl_backup_list[Index] = updated["next_time"].ToString();
				}
				Form.bol_stop = false;
				Form.bol_running = false;
				Form.getNextschedule();
			}));
		}
	}
}
