using System.Windows.Forms;

namespace BelroVik
{
    // Asks before the module is set back to its factory defaults: OK or Cancel
    public class ResetDefaultMsgBox : DevComponents.DotNetBar.Metro.MetroForm
    {
        public ResetDefaultMsgBox()
        {
            Label lblMessage = new Label();
            DevComponents.DotNetBar.ButtonX btnOK = new DevComponents.DotNetBar.ButtonX();
            DevComponents.DotNetBar.ButtonX btnCancel = new DevComponents.DotNetBar.ButtonX();
            lblMessage.Location = new System.Drawing.Point(20, 20);
            lblMessage.Size = new System.Drawing.Size(360, 60);
            lblMessage.Text = "Restore the module's factory defaults?\r\n\r\nAll settings except the module name are reset.";
            btnOK.Location = new System.Drawing.Point(220, 90);
            btnOK.Size = new System.Drawing.Size(75, 29);
            btnOK.Text = "OK";
            // With ShowDialog, each button closes the dialog and returns its DialogResult, OK or
            // Cancel, to the caller.
            btnOK.DialogResult = DialogResult.OK;
            btnCancel.Location = new System.Drawing.Point(305, 90);
            btnCancel.Size = new System.Drawing.Size(75, 29);
            btnCancel.Text = "Cancel";
            btnCancel.DialogResult = DialogResult.Cancel;
            // Enter confirms and Esc cancels, without clicking either button.
            this.AcceptButton = btnOK;
            this.CancelButton = btnCancel;
            this.ClientSize = new System.Drawing.Size(400, 130);
            this.Controls.Add(lblMessage);
            this.Controls.Add(btnOK);
            this.Controls.Add(btnCancel);
            // Centres over the owner when shown modally.
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Restore Defaults";
        }
    }
}
