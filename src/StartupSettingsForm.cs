/*
 * Offers two startup options and a shortcut button, keeping the choices through DatabaseHelper. On
 * load it reads one configuration row and ticks each box whose column holds 1. Ticking the logon
 * box writes a shortcut into the Start menu startup folder and runs a database update. Unticking
 * it removes that shortcut, deletes a registry value named after the app title, and runs another
 * update. The service box runs one of two statements as it changes, and the button saves a
 * shortcut on the desktop.
 */
using System;
using System.Windows.Forms;
using System.IO;
using Microsoft.Win32;
using System.Data;
using System.Drawing;

public sealed class StartupSettingsForm : Form
{
    private System.ComponentModel.IContainer components = null;
    private CheckBox chkIsLogon;
    private CheckBox chkIsService;
    private Button btnAutoLinktm;
    private Label lblTip;

    public StartupSettingsForm()
    {
        InitializeComponent();
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StartupSettingsForm));
        this.chkIsLogon = new CheckBox();
        this.chkIsService = new CheckBox();
        this.btnAutoLinktm = new Button();
        this.lblTip = new Label();
        this.SuspendLayout();
        // 
        // chkIsLogon
        // 
        this.chkIsLogon.AutoSize = true;
        this.chkIsLogon.Location = new Point(38, 38);
        this.chkIsLogon.Name = "chkIsLogon";
        this.chkIsLogon.Size = new Size(180, 16);
        this.chkIsLogon.TabIndex = 0;
        this.chkIsLogon.Text = StringResources.gs(518087031);
        this.chkIsLogon.UseVisualStyleBackColor = true;
        this.chkIsLogon.Click += new EventHandler(this.chkIsLogon_Click);
        // 
        // chkIsService
        // 
        this.chkIsService.AutoSize = true;
        this.chkIsService.Location = new Point(38, 76);
        this.chkIsService.Name = "chkIsService";
        this.chkIsService.Size = new Size(228, 16);
        this.chkIsService.TabIndex = 1;
        this.chkIsService.Text = StringResources.gs(518086949);
        this.chkIsService.UseVisualStyleBackColor = true;
        this.chkIsService.CheckedChanged += new EventHandler(this.chkIsService_CheckedChanged);
        // 
        // btnAutoLinktm
        // 
        this.btnAutoLinktm.Location = new Point(38, 116);
        this.btnAutoLinktm.Name = "btnAutoLinktm";
        this.btnAutoLinktm.Size = new Size(122, 23);
        this.btnAutoLinktm.TabIndex = 2;
        this.btnAutoLinktm.Text = StringResources.gs(518086936);
        this.btnAutoLinktm.UseVisualStyleBackColor = true;
        this.btnAutoLinktm.Click += new EventHandler(this.btnAutoLinktm_Click);
        // 
        // lblTip
        // 
        this.lblTip.AutoSize = true;
        this.lblTip.ForeColor = Color.Red;
        this.lblTip.Location = new Point(217, 38);
        this.lblTip.Name = StringResources.gs(518074099);
        this.lblTip.Size = new Size(257, 12);
        this.lblTip.TabIndex = 3;
        this.lblTip.Text = StringResources.gs(518087153);
        // 
        // StartupSettingsForm
        // 
        this.AutoScaleDimensions = new SizeF(6F, 12F);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.ClientSize = new Size(501, 164);
        this.Controls.Add(this.lblTip);
        this.Controls.Add(this.btnAutoLinktm);
        this.Controls.Add(this.chkIsService);
        this.Controls.Add(this.chkIsLogon);
        this.Icon = (Icon)resources.GetObject("$this.Icon");
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "frmConfig";
        this.StartPosition = FormStartPosition.CenterScreen;
        this.Text = StringResources.gs(518087091);
        this.Load += new EventHandler(this.frmConfig_Load);
        this.ResumeLayout(false);
        this.PerformLayout();
    }

    private void frmConfig_Load(object sender, EventArgs e)
    {
        //读取配置项
        DatabaseHelper config = new DatabaseHelper();
        // With no row, both boxes keep their designer defaults. Setting chkIsService.Checked
        // raises CheckedChanged when the value changes, so loading can run one of its statements;
        // chkIsLogon handles Click, which this assignment does not raise.
        DataRow dtRow = config.QueryFirstRow(StringResources.gs(518087096));
        if (dtRow != null)
        {
            this.chkIsLogon.Checked = TextUtils.ToIntOrZero(dtRow[StringResources.gs(518087281)].ToString()) == 1;
            this.chkIsService.Checked = TextUtils.ToIntOrZero(dtRow[StringResources.gs(518074151)].ToString()) == 1;
        }
    }

    /// <summary>
    /// 开机自启
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void chkIsLogon_Click(object sender, EventArgs e)
    {
        DatabaseHelper config = new DatabaseHelper();
        RegistryKey loca = Registry.LocalMachine;
        // Opens the key under HKEY_LOCAL_MACHINE for writing and creates it if missing; writing
        // there generally needs administrator rights.
        RegistryKey rk = loca.OpenSubKey(StringResources.gs(518094633), true);
        if (rk == null)
        {
            rk = Registry.LocalMachine.CreateSubKey(StringResources.gs(518094633));
        }
        // Tries the 启动 folder under Programs first, then StartUp; if neither exists, autoLinkText
        // stays the Programs path with no trailing separator.
        string autoLinkText = Environment.GetFolderPath(System.Environment.SpecialFolder.Programs);
        if (Directory.Exists(autoLinkText + "\\启动"))
        {
            autoLinkText = autoLinkText + "\\启动\\";
        }
        else if (Directory.Exists(autoLinkText + "\\StartUp"))
        {
            autoLinkText = autoLinkText + "\\StartUp\\";
        }

        // A CheckBox toggles before raising Click, so Checked already holds the new state here.
        if (this.chkIsLogon.Checked)
        {
            try
            {
                //设置快捷方式属性
                ShortcutFile HelperShortCut = new ShortcutFile();
                HelperShortCut.SetPath(Application.ExecutablePath);
                HelperShortCut.SetArguments(@"启动");
                HelperShortCut.SetWorkingDirectory(Application.StartupPath);
                HelperShortCut.SetDescription(SingleInstanceGuard.AppTitle);

                //创建开机启动快捷方式
                HelperShortCut.Save(autoLinkText + SingleInstanceGuard.AppTitle
                    + ".lnk");
                config.ExecuteNonQuery(StringResources.gs(518087247));
            }
            catch (Exception ex)
            {
                // On failure the box is unticked again so it matches the missing shortcut.
                this.chkIsLogon.Checked = false;
                MessageBox.Show(ex.Message, StringResources.gs(518087222), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        else
        {
            // The registry value and the shortcut are removed in separate try blocks, so an error
            // in one is reported and the other still runs.
            if (rk.GetValue(SingleInstanceGuard.AppTitle) != null)
            {
                try
                {
                    rk.DeleteValue(SingleInstanceGuard.AppTitle);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, StringResources.gs(518087222), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            try
            {
                string path = autoLinkText + SingleInstanceGuard.AppTitle + ".lnk";
                //删除自动启动快捷方式
                if (File.Exists(path))
                    File.Delete(path);
                config.ExecuteNonQuery(StringResources.gs(518087227));
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, StringResources.gs(518087222), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        // Both keys are closed after either branch.
        rk.Close();
        loca.Close();
    }

    /// <summary>
    /// 开机自启任务
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void btnAutoLinktm_Click(object sender, EventArgs e)
    {
        // Unlike the startup shortcut, this one gets no arguments; any exception from Save leaves
        // the handler before the message box.
        ShortcutFile helper = new ShortcutFile();
        helper.SetPath(Application.ExecutablePath);
        helper.SetWorkingDirectory(Application.StartupPath);
        helper.SetDescription(SingleInstanceGuard.AppTitle);
        //创建环境变量所指的桌面路径
        string dir = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
        helper.Save(dir + "\\" + SingleInstanceGuard.AppTitle + ".lnk");

        MessageBox.Show("创建成功！");
    }

    /// <summary>
    /// 服务选择
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void chkIsService_CheckedChanged(object sender, EventArgs e)
    {
        DatabaseHelper config = new DatabaseHelper();
        // Runs one of two stored statements for the new state, without error handling.
        if (chkIsService.Checked)
        {
            config.ExecuteNonQuery(StringResources.gs(518087394));
        }
        else
        {
            config.ExecuteNonQuery(StringResources.gs(518087382));
        }
    }
}
