/*
 * Builds a borderless, centred 600 by 153 splash window whose background comes from
 * ImageResources, with a hidden caption label.
 */
using System.Windows.Forms;
using System.Drawing;

public sealed class SplashForm : Form
{
    private System.ComponentModel.IContainer components = null;
    private Label lblCaption;

    public SplashForm()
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
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SplashForm));
        this.lblCaption = new Label();
        this.SuspendLayout();
        // 
        // lblCaption
        // 
        this.lblCaption.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        this.lblCaption.AutoSize = true;
        this.lblCaption.BackColor = Color.LightSeaGreen;
        this.lblCaption.Font = new Font(StringResources.gs(518071492), 12F, FontStyle.Bold, GraphicsUnit.Point, 134);
        this.lblCaption.ForeColor = Color.White;
        this.lblCaption.Location = new Point(309, 9);
        this.lblCaption.Name = StringResources.gs(518087535);
        this.lblCaption.Padding = new Padding(3);
        this.lblCaption.Size = new Size(126, 22);
        this.lblCaption.TabIndex = 1;
        this.lblCaption.Text = StringResources.gs(518087549);
        this.lblCaption.Visible = false;
        // 
        // SplashForm
        // 
        this.AutoScaleDimensions = new SizeF(6F, 12F);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.BackgroundImage = ImageResources.Splash();
        this.ClientSize = new Size(600, 153);
        this.ControlBox = false;
        this.Controls.Add(this.lblCaption);
        this.FormBorderStyle = FormBorderStyle.None;
        this.Icon = (Icon)resources.GetObject("$this.Icon");
        this.Name = "SplashForm";
        this.ShowIcon = false;
        this.StartPosition = FormStartPosition.CenterScreen;
        this.Text = "SplashForm";
        this.ResumeLayout(false);
        this.PerformLayout();
    }
}
