using System;
using System.Windows.Forms;

namespace Calrito.EDIC.ConfigCtls
{
  public class DataChangedEventArgs : EventArgs
  {
    // Changed: the edited data differs from the device's; Valid: it may be written.
    public bool Changed;
    public bool Valid;
  }

  /// <summary>
  /// The base of the controls the main window shows in its content panel.
  /// </summary>
  public class BaseCtl : UserControl
  {
    public event EventHandler DeviceTitleChanged;
    public event EventHandler<DataChangedEventArgs> DataChanged;

    protected void OnDeviceTitleChanged()
    {
      DeviceTitleChanged?.Invoke(this, EventArgs.Empty);
    }

    protected void OnDataChanged(bool Changed, bool Valid)
    {
      DataChanged?.Invoke(this, new DataChangedEventArgs() { Changed = Changed, Valid = Valid });
    }
  }
}
