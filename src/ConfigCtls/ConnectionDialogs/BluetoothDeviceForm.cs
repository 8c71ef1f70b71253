/*
 * Lists the Bluetooth devices the driver reports in range and pairs the one the user picks. The
 * search runs once, while the form is built, so the list shows what was in range when the dialog
 * was created. Items are the device names as strings, and the selected one is cast back to a
 * string for PairBluetoothDevice. Clicking Pair with a device chosen sets DialogResult to OK,
 * which closes a modal dialog. Cancel and Escape end it with Cancel.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Calrito.EDIC.ConfigData;

namespace Calrito.EDIC.ConfigCtls.ConnectionDialogs
{
  /// <summary>
  /// Searches the Bluetooth devices in range and pairs the one the user chooses.
  /// </summary>
  public class BluetoothDeviceForm : Form
  {
    protected ConfigurationData configurationData_;
    protected ListBox devicesLst_ = new ListBox();

    public BluetoothDeviceForm(ConfigurationData ConfigurationData)
    {
      configurationData_ = ConfigurationData;
      Text = "New Bluetooth device";
      ClientSize = new Size(360, 260);
      FormBorderStyle = FormBorderStyle.FixedDialog;
      StartPosition = FormStartPosition.CenterParent;
      Label searchLbl = new Label() { Text = "Bluetooth devices in range:", Location = new Point(12, 12), AutoSize = true };
      devicesLst_.SetBounds(12, 36, 336, 170);
      // If no device is found, the list stays empty and Pair can only show the reminder to choose
      // one.
      devicesLst_.Items.AddRange(configurationData_.SearchBluetoothDevices().ToArray());
      Button pairBtn = new Button() { Text = "Pair", Location = new Point(192, 220) };
      pairBtn.Click += PairBtn_Click;
      Button cancelBtn = new Button() { Text = "Cancel", Location = new Point(273, 220), DialogResult = DialogResult.Cancel };
      Controls.AddRange(new Control[] { searchLbl, devicesLst_, pairBtn, cancelBtn });
      AcceptButton = pairBtn;
      CancelButton = cancelBtn;
    }

    private void PairBtn_Click(object sender, EventArgs e)
    {
      // No DialogResult is set on this path, so the dialog stays open for another choice.
      if (null == devicesLst_.SelectedItem)
      {
        MessageBox.Show(this, "Please choose the device to pair.", Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
        return;
      }
      configurationData_.PairBluetoothDevice((string)devicesLst_.SelectedItem);
      DialogResult = DialogResult.OK;
    }
  }
}
