using System;
using System.Windows.Forms;

namespace BelroVik
{
    // Shows that a long operation runs, then its result with an OK button
    public class ProgressForm : DevComponents.DotNetBar.Metro.MetroForm
    {
        /// <summary>
        /// Public so the caller can hide the bar and close the form when its work ends.
        /// </summary>
        public ProgressBar progressBar1;
        public Label lblResult;
        public DevComponents.DotNetBar.ButtonX btnOK;

        public ProgressForm()
        {
            this.progressBar1 = new ProgressBar();
            this.lblResult = new Label();
            this.btnOK = new DevComponents.DotNetBar.ButtonX();
            this.progressBar1.Location = new System.Drawing.Point(20, 30);
            this.progressBar1.Size = new System.Drawing.Size(360, 23);
            // Marquee animates without a value, since the operation reports no progress.
            this.progressBar1.Style = ProgressBarStyle.Marquee;
            // lblResult covers the bar's area, so it starts hidden and only the bar shows at
            // first.
            this.lblResult.Location = new System.Drawing.Point(20, 20);
            this.lblResult.Size = new System.Drawing.Size(360, 60);
            this.lblResult.Visible = false;
            this.btnOK.Location = new System.Drawing.Point(305, 90);
            this.btnOK.Size = new System.Drawing.Size(75, 29);
            this.btnOK.Text = "OK";
            // Hidden until a result is shown; it is then the only way to close.
            this.btnOK.Visible = false;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.ClientSize = new System.Drawing.Size(400, 130);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.lblResult);
            this.Controls.Add(this.btnOK);
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Please wait";
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
