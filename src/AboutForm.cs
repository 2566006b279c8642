using System;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// 關於：程式名稱、版本與組建編號
/// </summary>
public sealed class AboutForm : Form
{
	private System.Windows.Forms.Label lbl_title;
	private System.Windows.Forms.Label lbl_version;
	private System.Windows.Forms.Button btn_ok;
	public AboutForm()
	{
		InitializeComponent();
	}
	private void InitializeComponent()
	{
		this.lbl_title = new System.Windows.Forms.Label();
		this.lbl_version = new System.Windows.Forms.Label();
		this.btn_ok = new System.Windows.Forms.Button();
		this.SuspendLayout();
		// 
		// lbl_title
		// 
		this.lbl_title.AutoSize = true;
		this.lbl_title.Font = new System.Drawing.Font("PMingLiU", 12F, System.Drawing.FontStyle.Bold);
		this.lbl_title.Location = new System.Drawing.Point(20, 20);
		this.lbl_title.Name = "lbl_title";
		this.lbl_title.Text = SingleInstanceGuard.AppTitle + " " + SingleInstanceGuard.ProductTag;
		// 
		// lbl_version
		// 
		this.lbl_version.AutoSize = true;
		this.lbl_version.Location = new System.Drawing.Point(20, 55);
		this.lbl_version.Name = "lbl_version";
		this.lbl_version.Text = "版本 " + SingleInstanceGuard.VersionText + "    組建 " + SingleInstanceGuard.BuildNumber;
		// 
		// btn_ok
		// 
		this.btn_ok.DialogResult = System.Windows.Forms.DialogResult.OK;
		this.btn_ok.Location = new System.Drawing.Point(200, 90);
		this.btn_ok.Name = "btn_ok";
		this.btn_ok.Size = new System.Drawing.Size(75, 23);
		this.btn_ok.Text = "確定";
		// 
		// AboutForm
		// 
		this.AcceptButton = this.btn_ok;
		this.ClientSize = new System.Drawing.Size(300, 130);
		this.Controls.Add(this.lbl_title);
		this.Controls.Add(this.lbl_version);
		this.Controls.Add(this.btn_ok);
		this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
		this.MaximizeBox = false;
		this.MinimizeBox = false;
		this.Name = "AboutForm";
		this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
		this.Text = "關於 " + SingleInstanceGuard.AppTitle;
		this.ResumeLayout(false);
		this.PerformLayout();
	}
}
