/*
 * Maps each InformationType to a single message box, with its own text, caption, buttons and icon,
 * and returns the button the user pressed. The two questions about adding a device use OK and
 * Cancel so the caller can act on the answer. The other notices offer only OK. If an EDIC is
 * given, its name goes into the texts that speak of one device.
 */
using System.Windows.Forms;
using Calrito.EDIC.ConfigData;

namespace Calrito.EDIC.ConfigCtls
{
  // The namespace Calrito.EDIC hides the class EDIC from the file's using directives.
  using EDIC = Calrito.EDIC.ConfigData.EDIC;

  public enum InformationType { HW_DISCONNECT, NETWORKUNREACHABLE, BLUETOOTH_ONLY_ONE_CONN_AVAILABLE, BT_CREATE_NEW, WLAN_CREATE_NEW }

  /// <summary>
  /// The message box the user gets for each InformationType.
  /// </summary>
  public class InformationMessage
  {
    public DialogResult Present(IWin32Window Owner, InformationType Type)
    {
      // With no device, the texts read "The device".
      return Present(Owner, Type, null);
    }

    public DialogResult Present(IWin32Window Owner, InformationType Type, EDIC Edic)
    {
      // Only HW_DISCONNECT and NETWORKUNREACHABLE use this phrase. For example, a device named
      // "Lab" gives "The device \"Lab\" can't be reached".
      string device = (null == Edic) ? "The device" : "The device \"" + Edic.Name + "\"";
      switch (Type)
      {
        case InformationType.HW_DISCONNECT:
          return MessageBox.Show(Owner, device + " was reset to its default parameters. Its WLAN settings are gone, so it was disconnected.",
                                 "Device disconnected", MessageBoxButtons.OK, MessageBoxIcon.Information);
        case InformationType.NETWORKUNREACHABLE:
          return MessageBox.Show(Owner, device + " can't be reached: the network is unreachable.",
                                 "Network unreachable", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        // This text names no device, even when an EDIC is passed.
        case InformationType.BLUETOOTH_ONLY_ONE_CONN_AVAILABLE:
          return MessageBox.Show(Owner, "The selected device is connected over WLAN. Only one wireless connection is available.",
                                 "Only one connection", MessageBoxButtons.OK, MessageBoxIcon.Information);
        case InformationType.BT_CREATE_NEW:
          return MessageBox.Show(Owner, "Add a new Bluetooth device? Switch it on and keep it in range.",
                                 "New Bluetooth device", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
        // Besides WLAN_CREATE_NEW, this branch also takes any value outside the named members of
        // the enum.
        default:
          return MessageBox.Show(Owner, "Add a new WLAN device? You need its name and IP address.",
                                 "New WLAN device", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
      }
    }
  }
}
