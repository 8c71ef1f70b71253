using System;
using System.Diagnostics;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;
using Calrito.EDIC.ConfigData;
using Calrito.EDIC.ConfigIF;

namespace Calrito.EDIC.ConfigCtls
{
  // The namespace Calrito.EDIC hides the class EDIC from the file's using directives.
  using EDIC = Calrito.EDIC.ConfigData.EDIC;

  public class DeviceConnectionChangedEventArgs : EventArgs
  {
    public bool Connected;
  }

  /// <summary>
  /// Configures one device: its name and its ReconnectIntermediateTime. A periodic connection
  /// check tells whether the device is connected.
  /// </summary>
  public class ConfigBaseCtl : BaseCtl
  {
    public enum ActionType { NEW_DEVICE, CONFIGURE_DEVICE, REMOVE_DEVICE, MADE_CHANGES }

    // How long ReconnectBluetoothDevice waits for the device, from StartTiming on.
    protected static readonly TimeSpan ReconnectTimeout = new TimeSpan(0, 0, 30);

    public event EventHandler<DeviceConnectionChangedEventArgs> DeviceConnectionChanged;

    // While true, the connection check leaves the hardware to the one who set it.
    public bool ExclusiveHardwareAccessActive = false;

    protected EDIC edic_ = null;
    protected bool shutDown_ = false;
    protected Timer connectionCheckTimer_ = new Timer();
    // The connection check under way, which reads from the hardware off the control's thread.
    protected Task<bool> connectionCheck_ = null;
    protected Stopwatch reconnectTiming_ = new Stopwatch();
    protected TextBox nameTb_ = new TextBox();
    // A whole number of seconds, 0 or more; typed text counts at once.
    protected TextBox reconnectTimeTb_ = new TextBox();
    protected Label informationLbl_ = new Label();

    public ConfigBaseCtl()
    {
      GlobalBtnFont = new Font("Arial", 14.25F);
      Font = new Font("Arial", 12F);
      Label nameLbl = new Label() { Text = "Device name", Location = new Point(20, 20), AutoSize = true };
      nameTb_.SetBounds(20, 45, 300, 25);
      Label reconnectTimeLbl = new Label() { Text = "Reconnect intermediate time (s)", Location = new Point(20, 85), AutoSize = true };
      reconnectTimeTb_.SetBounds(20, 110, 100, 25);
      informationLbl_.SetBounds(20, 160, 500, 50);
      nameTb_.TextChanged += (sender, e) => PresentDataChange();
      reconnectTimeTb_.TextChanged += (sender, e) => PresentDataChange();
      Controls.AddRange(new Control[] { nameLbl, nameTb_, reconnectTimeLbl, reconnectTimeTb_, informationLbl_ });

      // The first check comes a second after it starts, so after the form has prepared its buttons.
      // The checks run while the control is shown.
      connectionCheckTimer_.Interval = 1000;
      connectionCheckTimer_.Tick += ConnectionCheckTimer_Tick;
    }

    public Font GlobalBtnFont { get; protected set; }

    public void Initialize(EDIC Edic)
    {
      edic_ = Edic;
      RefreshData();
    }

    /// <summary>
    /// Shows the device's values, as last read from the driver, and starts the connection check.
    /// </summary>
    public void RefreshData()
    {
      nameTb_.Text = edic_.Name;
      reconnectTimeTb_.Text = edic_.HWParameter.ReconnectIntermediateTime.ToString();
      presentDeviceInformation("", false);
      if (!shutDown_)
      {
        connectionCheckTimer_.Start();
      }
    }

    /// <summary>
    /// Writes the edited values to the device; false when they are invalid or the driver refuses.
    /// </summary>
    public bool ApplyChanges()
    {
      if (!DataValid)
      {
        return false;
      }
      if ((nameTb_.Text != edic_.Name) && !edic_.WriteName(nameTb_.Text))
      {
        return false;
      }
      edic_.HWParameter.ReconnectIntermediateTime = int.Parse(reconnectTimeTb_.Text);
      return edic_.WriteHWParameter();
    }

    /// <summary>
    /// Waits at most MaxWaitTime for the connection check under way to end. No new one starts while
    /// ExclusiveHardwareAccessActive is true.
    /// </summary>
    public void StopAsyncOperations(TimeSpan MaxWaitTime)
    {
      if (null != connectionCheck_)
      {
        Task.WaitAny(new Task[] { connectionCheck_ }, MaxWaitTime);
      }
    }

    public void ShutDown()
    {
      shutDown_ = true;
      connectionCheckTimer_.Stop();
    }

    public void presentDeviceInformation(string Information, bool IsError)
    {
      informationLbl_.ForeColor = IsError ? Color.DarkRed : ForeColor;
      informationLbl_.Text = Information;
      informationLbl_.Refresh();
    }

    public void StartTiming()
    {
      reconnectTiming_.Restart();
    }

    /// <summary>
    /// Continues the reset's context until it is 0 (true), a step fails or the time since
    /// StartTiming is over (false, the handle is left as it is).
    /// </summary>
    public bool ReconnectBluetoothDevice(ref uint Context)
    {
      while (reconnectTiming_.Elapsed < ReconnectTimeout)
      {
        if (edicconf7.Status.OK != edicconf7.GetContinueStatus(Context))
        {
          return false;
        }
        uint next = edicconf7.Continue(Context);
        if (0 == next)
        {
          Context = 0;
          return true;
        }
        Context = next;
      }
      return false;
    }

    protected bool DataValid
    {
      get
      {
        int reconnectTime;
        return (0 < nameTb_.Text.Trim().Length) && int.TryParse(reconnectTimeTb_.Text, out reconnectTime) && (0 <= reconnectTime);
      }
    }

    protected void PresentDataChange()
    {
      if (null == edic_)
      {
        return;
      }
      bool changed = (nameTb_.Text != edic_.Name) || (reconnectTimeTb_.Text != edic_.HWParameter.ReconnectIntermediateTime.ToString());
      OnDataChanged(changed, DataValid);
    }

    protected override void OnVisibleChanged(EventArgs e)
    {
      base.OnVisibleChanged(e);
      if (!Visible)
      {
        connectionCheckTimer_.Stop();
      }
    }

    private void ConnectionCheckTimer_Tick(object sender, EventArgs e)
    {
      if (ExclusiveHardwareAccessActive || ((null != connectionCheck_) && !connectionCheck_.IsCompleted))
      {
        return;
      }
      EDIC edic = edic_;
      connectionCheck_ = Task.Run(() => edic.Connected);
      connectionCheck_.ContinueWith(check =>
      {
        if (!shutDown_ && !ExclusiveHardwareAccessActive && (TaskStatus.RanToCompletion == check.Status))
        {
          DeviceConnectionChanged?.Invoke(this, new DeviceConnectionChangedEventArgs() { Connected = check.Result });
        }
      }, TaskScheduler.FromCurrentSynchronizationContext());
    }
  }
}
