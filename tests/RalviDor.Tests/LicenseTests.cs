using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using LC = TextHelpers.LicenseCrypto;

// Registration: the licence server (stubs/vendor_site.py) always refuses; no valid key exists anywhere.
public class LicenseTests
{
    public LicenseTests()
    {
        ProgramFolder.Fresh();
    }

    [Fact]
    public void License_RefusedKeyIsNotStored()
    {
        int port;
        Process site = ProgramFolder.StartServer("/usr/bin/python3", Path.Combine(ProgramFolder.Stubs, "vendor_site.py") + " {0}", out port);
        IWebProxy oldProxy = WebRequest.DefaultWebProxy;
        int oldLimit = ServicePointManager.DefaultConnectionLimit;
        WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:" + port);
        // The dialog's link pictures load from the site too and end on the UI thread, which the synchronous post
        // blocks: give the post a connection of its own (a user clicks long after they have loaded).
        ServicePointManager.DefaultConnectionLimit = 16;
        string code = null, shown;
        Exception error = null;
        MessageBoxes.Clear();
        MessageBoxes.OnDialog = d =>
        {
            if (!(d is LicenseForm)) return;
            try
            {
                code = ProgramFolder.Field<TextBox>(d, "tbUserName").Text;
                ProgramFolder.Field<TextBox>(d, "tbNameNetwork").Text = new string('7', 40);
                ProgramFolder.Call(d, "btnSaveValuse_Click", null, EventArgs.Empty);
            }
            catch (Exception e) { error = e; }
            finally { d.Close(); }
        };
        try
        {
            using (LicenseForm form = new LicenseForm(SingleInstanceGuard.PendingName)) // as MainForm.lbl_reminder_Click
                Assert.NotEqual(DialogResult.OK, form.ShowDialog());
            shown = MessageBoxes.All();
        }
        finally
        {
            MessageBoxes.Clear();
            WebRequest.DefaultWebProxy = oldProxy;
            ServicePointManager.DefaultConnectionLimit = oldLimit;
            site.Kill();
        }
        Assert.Null(error);
        Assert.Contains("DENY", shown); // the stand-in's refusal, shown as the only message
        Assert.DoesNotContain("\n", shown);

        DataRow host = new DatabaseHelper().QueryFirstRow("SELECT * FROM host");
        foreach (string col in new[] { "reg_name", "reg_mail", "reg_phone", "reg_expire", "reg_company" })
            Assert.Equal("", host[col].ToString());
        string serial = host["serial"].ToString();
        Assert.Equal(LC.hc(""), serial); // a new serial, stored
        Assert.Equal(LC.hc(1, serial), code);
    }

    [Fact]
    public void License_CheckLeavesTheTitleMarkedUnregistered()
    {
        MainForm form = new MainForm();
        form.Text = SingleInstanceGuard.WindowTitleSignature;
        ProgramFolder.Call(form, "checkLicense");
        Assert.Equal(SingleInstanceGuard.WindowTitleSignature + " [未註冊]", form.Text);
    }

    // Only the false branches: making a key that passes would mean writing a key generator.
    [Fact]
    public void License_VerifyRejectsFieldsThatDoNotBelongToTheCode()
    {
        string code = LC.hc(1, LC.hc(""));
        string hex = Guid.NewGuid().ToString("N").ToUpperInvariant();
        Assert.False(LC.hc(code, "name", hex, "phone", "2099-12-31", "company"));
        Assert.False(LC.hc(code, "name", hex.Substring(0, 31), "phone", "2099-12-31", "company"));
        Assert.False(LC.hc(code, "name", new string('Z', 40), "phone", "2099-12-31", "company"));
        Assert.False(LC.hc(code, "", hex, "phone", "2099-12-31", "company"));
        Assert.False(LC.hc("", "name", hex, "phone", "2099-12-31", "company"));
        Assert.False(LC.hc(code, "name", null, "phone", "2099-12-31", "company"));
    }

    [Fact]
    public void License_SerialAndCodeAreStable()
    {
        string serial = LC.hc("");
        Assert.Matches("^[0-9A-F]{32}$", serial);
        Assert.Equal(serial, LC.hc(serial));
        Assert.Equal(LC.hc(1, serial), LC.hc(1, ""));
        Assert.NotEqual(LC.hc(1, serial), LC.hc(2, serial));
        Assert.Matches("^[0-9A-F]{32}$", LC.hc(2, serial));
    }

    [Fact]
    public void License_DecodeKeepsAnswerThatIsNotBase64()
    {
        string err = "ERROR:Unable to connect to the remote server";
        Assert.Equal(err, LC.he(err));
        Assert.Equal("ERROR%7CDENY", LC.he("RVJST1IlN0NERU5Z"));
    }
}
