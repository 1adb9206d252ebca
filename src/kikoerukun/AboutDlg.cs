/*
 * Builds a fixed-size, topmost about dialog whose labels and resource image are laid out in code,
 * with no minimize or maximize box. It closes either from its button or as soon as it loses
 * activation.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Runtime.InteropServices;
namespace kikoerukun
{
  public class AboutDlg : Form
  {
    private Button button1;
    private Label label1;
    private Label label2;
    private Label label3;
    private Label label4;
    private PictureBox pictureBox1;
    private Label label5;
    private Container components = null;

    public AboutDlg()
    {
      InitializeComponent();
    }

    protected override void Dispose (bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }
    private void InitializeComponent() {
      System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(AboutDlg));
      this.button1 = new Button();
      this.label1 = new Label();
      this.label2 = new Label();
      this.label3 = new Label();
      this.label4 = new Label();
      this.pictureBox1 = new PictureBox();
      this.label5 = new Label();
      this.SuspendLayout();
      this.button1.BackColor = Color.Gold;
      this.button1.Font = new System.Drawing.Font("MS UI Gothic", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
      this.button1.Location = new Point(72, 232);
      this.button1.Name = "button1";
      this.button1.Size = new Size(63, 26);
      this.button1.TabIndex = 0;
      this.button1.Text = "閉じる";
      this.button1.Click += new System.EventHandler(this.button1_Click);
      this.label1.Font = new System.Drawing.Font("MS UI Gothic", 10.2F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
      this.label1.Location = new Point(152, 56);
      this.label1.Name = "label1";
      this.label1.Size = new Size(46, 18);
      this.label1.TabIndex = 1;
      this.label1.Text = "Ver.1.0";
      this.label2.Font = new System.Drawing.Font("MS UI Gothic", 10.2F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
      this.label2.Location = new Point(6, 6);
      this.label2.Name = "label2";
      this.label2.Size = new Size(97, 19);
      this.label2.TabIndex = 2;
      this.label2.Text = "えせ聴音ソフト";
      this.label3.Font = new System.Drawing.Font("MS UI Gothic", 19.8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
      this.label3.ForeColor = Color.Orange;
      this.label3.Location = new Point(17, 26);
      this.label3.Name = "label3";
      this.label3.Size = new Size(175, 32);
      this.label3.TabIndex = 3;
      this.label3.Text = "きこえる？くん";
      this.label4.BackColor = Color.Khaki;
      this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
      this.label4.Location = new Point(32, 200);
      this.label4.Name = "label4";
      this.label4.Size = new Size(144, 18);
      this.label4.TabIndex = 4;
      this.label4.Text = "Made by Sample Works.";
      this.pictureBox1.BackgroundImage = (Image)resources.GetObject("pictureBox1.BackgroundImage");
      this.pictureBox1.Location = new Point(56, 64);
      this.pictureBox1.Name = "pictureBox1";
      this.pictureBox1.Size = new Size(95, 135);
      this.pictureBox1.TabIndex = 5;
      this.pictureBox1.TabStop = false;
      this.label5.Location = new Point(48, 216);
      this.label5.Name = "label5";
      this.label5.Size = new Size(120, 16);
      this.label5.TabIndex = 6;
      this.label5.Text = "http://sample-works.example";
      this.AutoScaleBaseSize = new Size(5, 12);
      this.BackColor = Color.Khaki;
      this.ClientSize = new Size(208, 269);
      this.Controls.Add(this.label4);
      this.Controls.Add(this.label5);
      this.Controls.Add(this.label1);
      this.Controls.Add(this.button1);
      this.Controls.Add(this.pictureBox1);
      this.Controls.Add(this.label3);
      this.Controls.Add(this.label2);
      this.FormBorderStyle = FormBorderStyle.FixedDialog;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "AboutDlg";
      this.Text = "きこえる？くん";
      this.TopMost = true;
      this.Deactivate += new System.EventHandler(this.AboutDlg_Deactivate);
      this.ResumeLayout(false);
    }

    private void button1_Click(object sender, EventArgs e)
    {
      Close();
    }

    /// <summary>
    /// Closing on Deactivate means clicking any other window dismisses the dialog.
    /// </summary>
    private void AboutDlg_Deactivate(object sender, EventArgs e)
    {
      Close();
    }

  }
}
