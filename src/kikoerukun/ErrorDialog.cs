/*
 * Shows a fixed, centered, topmost message about the record file record.txt with an OK button.
 * There is no control box, and OK is the AcceptButton, so Enter also closes it.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Runtime.InteropServices;
namespace kikoerukun
{
  public class ErrorDialog : Form
  {
    private Label label1;
    private Button button1;
    private Container components = null;

    public ErrorDialog()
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
      this.label1 = new Label();
      this.button1 = new Button();
      this.SuspendLayout();
      this.label1.Font = new System.Drawing.Font("MS UI Gothic", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
      this.label1.Location = new Point(16, 16);
      this.label1.Name = "label1";
      this.label1.Size = new Size(264, 56);
      this.label1.TabIndex = 0;
      this.label1.Text = "成績ファイル（record.txt）が，無いか壊れています（確認してください）";
      this.button1.Location = new Point(112, 80);
      this.button1.Name = "button1";
      this.button1.TabIndex = 1;
      this.button1.Text = "OK";
      this.button1.Click += new System.EventHandler(this.button1_Click);
      this.AcceptButton = this.button1;
      this.AutoScaleBaseSize = new Size(5, 12);
      this.BackColor = Color.Orange;
      this.ClientSize = new Size(292, 109);
      this.ControlBox = false;
      this.Controls.Add(this.button1);
      this.Controls.Add(this.label1);
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "ErrorDialog";
      this.StartPosition = FormStartPosition.CenterParent;
      this.Text = "ErrorDialog";
      this.TopMost = true;
      this.Deactivate += new System.EventHandler(this.ErrorDialog_Deactivate);
      this.ResumeLayout(false);
    }

    private void button1_Click(object sender, EventArgs e)
    {
      Close();
    }
    
    /// <summary>
    /// It also closes as soon as another window takes activation.
    /// </summary>
    private void ErrorDialog_Deactivate(object sender, EventArgs e)
    {
      Close();
    }

  }
}
