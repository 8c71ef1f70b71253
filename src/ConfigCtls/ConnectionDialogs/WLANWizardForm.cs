/*
 * Collects a name and an IP address for a new WLAN device and adds it through the driver when Add
 * is clicked. Each check that fails shows a warning and leaves the dialog open. When both checks
 * pass, DialogResult is set to OK, which closes a modal dialog. Enter and Escape trigger Add and
 * Cancel through AcceptButton and CancelButton.
 */
using System;
using System.Drawing;
using System.Net;
using System.Windows.Forms;
using Calrito.EDIC.ConfigIF;

namespace Calrito.EDIC.ConfigCtls.ConnectionDialogs
{
  /// <summary>
  /// Adds a WLAN device by its name and IP address.
  /// </summary>
  public class WLANWizardForm : Form
  {
    protected TextBox nameTb_ = new TextBox();
    protected TextBox addressTb_ = new TextBox();

    public WLANWizardForm()
    {
      Text = "New WLAN device";
      ClientSize = new Size(360, 170);
      FormBorderStyle = FormBorderStyle.FixedDialog;
      StartPosition = FormStartPosition.CenterParent;
      Label nameLbl = new Label() { Text = "Device name:", Location = new Point(12, 12), AutoSize = true };
      nameTb_.SetBounds(12, 34, 336, 22);
      Label addressLbl = new Label() { Text = "IP address:", Location = new Point(12, 68), AutoSize = true };
      addressTb_.SetBounds(12, 90, 336, 22);
      Button addBtn = new Button() { Text = "Add", Location = new Point(192, 130) };
      addBtn.Click += AddBtn_Click;
      Button cancelBtn = new Button() { Text = "Cancel", Location = new Point(273, 130), DialogResult = DialogResult.Cancel };
      Controls.AddRange(new Control[] { nameLbl, nameTb_, addressLbl, addressTb_, addBtn, cancelBtn });
      AcceptButton = addBtn;
      CancelButton = cancelBtn;
    }

    private void AddBtn_Click(object sender, EventArgs e)
    {
      IPAddress address;
      // A name made only of blanks is refused. The name that is passed on is the untrimmed text.
      if (0 == nameTb_.Text.Trim().Length)
      {
        MessageBox.Show(this, "Please enter the device's name.", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        return;
      }
      if (!IPAddress.TryParse(addressTb_.Text.Trim(), out address))
      {
        MessageBox.Show(this, "\"" + addressTb_.Text + "\" is no valid IP address.", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        return;
      }
      // The driver gets the parsed address in its normalised text form, not the typed text.
      edicconf7.AddWlanDevice(nameTb_.Text, address.ToString());
      DialogResult = DialogResult.OK;
    }
  }
}
