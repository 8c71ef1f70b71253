/*
 * Connects the device list control, the detail control and the configuration data for the
 * configuration manager window. Controls raise actions that OnActionRequested routes to adding,
 * configuring or removing devices, each followed by a Manager refresh where the data may have
 * changed. ApplyChanges and ResetDevice mark the detail control as holding exclusive hardware
 * access and stop its async work before touching the device, then clear the flag in a finally
 * block. OnDeviceTitleChange tracks the list selection, and AppInformation reads that state to
 * build the info text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Threading;
using Calrito.EDIC.ConfigData;
using Calrito.EDIC.ConfigCtls;
using Calrito.EDIC.ConfigCtls.ConnectionDialogs;
using Calrito.EDIC.ConfigIF;
using edicconf7 = Calrito.EDIC.ConfigIF.edicconf7;

namespace Calrito.EDIC.ConfigMan
{
    // The namespace Calrito.EDIC hides the class EDIC from the file's using directives.
    using EDIC = Calrito.EDIC.ConfigData.EDIC;

    /// <summary>
    /// Owns ConfigurationData and the add wizard form, releasing them through the standard dispose
    /// pattern.
    /// </summary>
    public class DataController : IDisposable
    {
        #region Members
        private const string ApplicationTitle = "Calrito EDIC Configuration Manager";
        private const string DriverPackageTitle = "Driver Package V";
        private const string WindowFrameTitle = "Calrito EDIC Configuration Manager";
        private const string PackageVersionBaseFile = "edicconf7.dll";

        /// <summary>
        /// Set once by Dispose so a second Dispose call or the finalizer does nothing more.
        /// </summary>
        protected bool disposed_ = false;

        /// <summary>
        /// Both controls are assigned from outside; DetailControl must be set before ResetDevice or
        /// a CONFIGURE_DEVICE action runs, as those paths use it without a null check.
        /// </summary>
        public EDICListCtl MasterControl = null;
        public ConfigBaseCtl DetailControl = null;

        public EDICConfigMan Manager = null;
        protected string appInformation_ = ApplicationTitle;
        protected string driverPackage_ = DriverPackageTitle;
        protected string windowTitle_ = WindowFrameTitle;
        protected string dialogInformation_ = ApplicationTitle;
        
        public ConfigurationData ConfigurationData = null;

        protected Form addWizard_ = null;
        public EDIC SelectedEdic = null;
        
        #endregion       
        
        #region Properties

        public string AppInformation
        {
            get
            {
                // DialogInformation equals the plain title when no device is selected, so only the
                // driver line is returned; with a device selected the title and driver line are
                // joined by a newline.
                if (DialogInformation.CompareTo(ApplicationTitle) == 0)
                {
                    appInformation_ = driverPackage_;
                }
                else
                {
                    appInformation_ = ApplicationTitle + Environment.NewLine + driverPackage_;
                }
                return appInformation_;
            }
        }

        public bool Disposed
        {
            get
            {
                return disposed_;
            }
        }

        public string DriverInformation
        {
            get
            {
                return driverPackage_;
            }
        }

        public string DialogInformation
        {
            get
            {
                return dialogInformation_;
            }
        }

        public string WindowTitle
        {
            get
            {
                return windowTitle_;
            }
        }

        /// <summary>
        /// Static, so callers can read the supported types without an instance.
        /// </summary>
        public static List<edicconf7.EdicType> DeviceTypesToPresent
        {
            get
            {
                return OptionHandler.SupportedDeviceTypes;                 
            }
        }
        #endregion
        
        #region Publics

        /// <summary>
        /// Returns false without a detail control; otherwise returns the detail control's own
        /// result.
        /// </summary>
        internal bool ApplyChanges()
        {
            bool result = false;
            if (null == DetailControl)
            {
                return result;
            }
            try
            {
                DetailControl.ExclusiveHardwareAccessActive = true;
                // Waits up to 60 seconds for running async work so it cannot touch the hardware
                // during the apply.
                DetailControl.StopAsyncOperations(new TimeSpan(0, 0, 60));
                result = DetailControl.ApplyChanges();
            }
            finally
            {
                // Runs even if ApplyChanges throws, so the control is never left locked.
                DetailControl.ExclusiveHardwareAccessActive = false;
            }
            return result;
        }


       public DataController()
        {            
            // update the infodialog with the driver information
            driverPackage_ += GetDriverPackageVersion();
            
            ConfigurationData = new ConfigurationData();
        }

        ~DataController()
        {
            // Finalizer path: managed members such as addWizard_ are not touched here.
            Dispose(false);
        }

        public void Dispose()
        {
            Dispose(true);
            // Cleanup already ran, so the finalizer is skipped.
            GC.SuppressFinalize(this);
        }

        private void Dispose(bool disposing)
        {
            if (!disposed_)
            {
                if (disposing)
                {
                    if (null != addWizard_)
                    {
                        addWizard_.Dispose();
                        addWizard_ = null;
                    }
                }
                // Disposed on both the explicit and the finalizer path.
                ConfigurationData.Dispose();
                disposed_ = true;
            }
        }

        /// <summary>
        /// Strips a trailing ';' comment and returns the text after the first '='. Examples:
        /// "Port=5;note" gives "5", ";Port=5" gives "", "a=b=c" gives "b", "key" gives "". Spaces
        /// are kept, so "a = 5" gives " 5".
        /// </summary>
        protected string ExtractValue(string line)
        {
            string data = line;
            if (line.Contains(";"))
            {
                if (line.StartsWith(";"))
                {
                    return "";
                }
                data = line.Split(';')[0];
            }
            if (!data.Contains("="))
            {
                return "";
            }
            string[] splitData = data.Split('=');
            if (splitData.Length > 1)
            {
                return splitData[1];
            }
            return "";          
        }

        protected string GetDriverPackageVersion()
        {
            string driverInformationVersion = ConfigurationData.EdicDriverPackageVersion;
            // Falls back to a placeholder so the info text always shows some version.
            if (String.IsNullOrEmpty(driverInformationVersion))
            {
                driverInformationVersion = "0.0.0.1 - couldn't retrieve package version";
            }
            return driverInformationVersion;
        }

        /// <summary>
        /// Options are loaded before the configuration data; the result is only that of
        /// ConfigurationData.Initialize.
        /// </summary>
        public bool Initialize()
        {

            OptionHandler.Init();
            return ConfigurationData.Initialize();
        }

        public void RefreshData()
        {
            // The success flag from Initialize is discarded.
            Initialize();        
        }
   
        /// <summary>
        /// Resets the device to default parameters and then waits and reconnects; returns false
        /// when the device reports changed data or an unreachable network.
        /// </summary>
        internal bool ResetDevice(EDIC Edic)
        {
            bool bResult = false;
            try
            {
                DetailControl.ExclusiveHardwareAccessActive = true;
                DetailControl.StopAsyncOperations(new TimeSpan(0, 0, 60));
                DetailControl.presentDeviceInformation("Resetting devices hardware parameters", false);
                // Starts at 0 so the finally block has a value to close even if
                // ResetToDefaultParams throws.
                uint contextHdl = 0;
                DetailControl.StartTiming();
                try
                {
                    contextHdl = Edic.ResetToDefaultParams();
                    edicconf7.Status stat = edicconf7.GetContinueStatus(contextHdl);
                    InformationMessage infoMsg = new InformationMessage();
                    // On DATACHANGED or NETWORK_UNREACHABLE a message is shown and false returned;
                    // both finally blocks still close the handle and clear the access flag.
                    if (stat.Equals(edicconf7.Status.DATACHANGED))
                    {
                        infoMsg.Present(this.Manager, InformationType.HW_DISCONNECT, Edic);
                        return bResult;
                    }
                    if (stat.Equals(edicconf7.Status.NETWORK_UNREACHABLE))
                    {
                        infoMsg.Present(this.Manager, InformationType.NETWORKUNREACHABLE, Edic);
                        return bResult;
                    }
                    // Blocks the calling thread for ReconnectIntermediateTime seconds, one 1000 ms
                    // sleep per pass; a value of 5 waits about 5 seconds, 0 skips the wait.
                    for (int iLoop = 0; iLoop < Edic.HWParameter.ReconnectIntermediateTime; iLoop++)
                    {
                        Thread.Sleep(1000);
                    }
                    // The handle is passed by ref and may be replaced; if it ends as 0 the reset
                    // counts as successful whatever the call returned.
                    bResult = DetailControl.ReconnectBluetoothDevice(ref contextHdl);

                    if (0 == contextHdl)
                    {
                        bResult = true;
                    }
                }
                finally
                {
                    // Closes the handle as last updated by the reconnect.
                    ConfigurationData.CloseContextHandle(contextHdl);
                }

            }
            finally
            {
                DetailControl.ExclusiveHardwareAccessActive = false;
            }
            return bResult;
        }
        /// <summary>
        /// Dispatches an action raised by a control; actions not listed are ignored.
        /// </summary>
        public void OnActionRequested(object sender, ActionRequestEventArgs e)
        {
            switch (e.Action)
            {
                case ConfigBaseCtl.ActionType.NEW_DEVICE:
                    // AIRLINK is used when the event carries no host connection.
                    edicconf7.HostConType usedConnType = edicconf7.HostConType.AIRLINK;
                    if (null != e.HostConnection)
                        usedConnType = e.HostConnection.ConnectionType;
                    AddNewEdic(e.Edic, usedConnType);
                    Manager.RefreshData();
                    break;
                case ConfigBaseCtl.ActionType.CONFIGURE_DEVICE:
                    // Swaps the list view for the detail view before opening the config dialog for
                    // the list's selection.
                    MasterControl.Visible = false;
                    DetailControl.Visible = true;
                    Manager.ActivateConfigDialog(this.MasterControl.SelectedEdic);                    
                    break;
                case ConfigBaseCtl.ActionType.REMOVE_DEVICE:
                    // A device takes precedence over a bare host connection; the refresh happens
                    // even if neither is set.
                    if (null != e.Edic)
                    {
                        RemoveHostConnectionAndNotifyUser(e.Edic);
                    }
                    else if (null != e.HostConnection)
                    {
                        RemoveHostConnectionAndNotifyUser(e.HostConnection);
                    }
                    Manager.RefreshData();
                    break;
                case ConfigBaseCtl.ActionType.MADE_CHANGES:
                    Manager.RefreshData();
                    break;
            }
        }

        protected void RemoveHostConnectionAndNotifyUser(HostConnection hostConn)
        {
            edicconf7.Status stat = hostConn.Remove();
            // Only YES_PRIVILEGE is acted on, by showing the manual-removal notice; other statuses
            // pass silently.
            if (edicconf7.Status.YES_PRIVILEGE == stat)
            {
                this.PresentBluetoothRemoveFailure();
            }
        }

        private void PresentBluetoothRemoveFailure()
        {
            MessageBox.Show(this.Manager, "Device couldn’t be removed from Windows Bluetooth configuration. Please remove it manually.",
                            "Removing a Bluetooth connetion", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
        }

        /// <summary>
        /// Chosen over the HostConnection overload by the argument's static type.
        /// </summary>
        protected void RemoveHostConnectionAndNotifyUser(EDIC edic)
        {
            uint context = edic.Delete();
            // Steps the delete operation until the context becomes 0. An offline device ends the
            // loop early and closes the context. A privilege status only shows the notice and
            // then continues.
            while (context != 0)
            {
                edicconf7.Status stat = ConfigurationData.GetContinueStatus(context);
                if (edicconf7.Status.YES_OFFLINE.Equals(stat))
                {
                    ConfigurationData.CloseContextHandle(context);
                    break;
                }
                if (edicconf7.Status.YES_PRIVILEGE.Equals(stat))
                {
                    this.PresentBluetoothRemoveFailure();
                }
                // Continue returns the next context; a 0 ends the loop.
                context = ConfigurationData.Continue(context);
            }
        }

        /// <summary>
        /// Confirms with the user and then shows the matching creation dialog; only AIRLINK and
        /// WIRELESS do anything.
        /// </summary>
        protected void AddNewEdic(EDIC Edic, edicconf7.HostConType HostConnType)
        {
        #region switch
            switch (HostConnType)
            {
                case edicconf7.HostConType.AIRLINK:
                    // Edic may be null on this path; the notice and early return happen only when
                    // a device with an active host connection approves a WLAN connection.
                    if (null != Edic && null != (Edic.ActiveHostConnection) && Edic.ApproveActiveHostConnection(edicconf7.HostConType.WLAN))
                       {
                        InformationMessage infMsg = new InformationMessage();
                        infMsg.Present(this.Manager, InformationType.BLUETOOTH_ONLY_ONE_CONN_AVAILABLE);
                        return;
                    }
                    InformationMessage inf = new InformationMessage();
                    // Any result other than OK cancels the add.
                    DialogResult dlgResultBT = inf.Present(this.Manager, InformationType.BT_CREATE_NEW);
                    if (!dlgResultBT.Equals(DialogResult.OK))
                    {
                        return;
                    }
                    // The Bluetooth form shares this controller's ConfigurationData, is shown
                    // modally over Manager and disposed once closed.
                    BluetoothDeviceForm btForm = new BluetoothDeviceForm(ConfigurationData);
                    btForm.TopLevel = true;
                    Thread.Sleep(0);
                    btForm.ShowDialog(this.Manager);
                    btForm.Dispose();    
                    break;
                case edicconf7.HostConType.WIRELESS:
                    // This path needs a non-null Edic, as it is used without a check.
                    if (Edic.ApproveActiveHostConnection(edicconf7.HostConType.WLAN))
                    {
                        InformationMessage infMsg = new InformationMessage();
                        infMsg.Present(this.Manager, InformationType.BLUETOOTH_ONLY_ONE_CONN_AVAILABLE);
                        return;
                    }
                    InformationMessage infNew = new InformationMessage();
                    DialogResult dlgResultWLAN = infNew.Present(this.Manager, InformationType.WLAN_CREATE_NEW);
                    if (!dlgResultWLAN.Equals(DialogResult.OK))
                    {
                        return;
                    }
                    // Unlike the Bluetooth form, the WLAN wizard gets no configuration data.
                    WLANWizardForm wlanForm = new WLANWizardForm();
                    wlanForm.TopLevel = true;
                    Thread.Sleep(0);
                    wlanForm.ShowDialog(this.Manager);
                    wlanForm.Dispose();
                    break;
                default:
                    break;
            } // end switch
            #endregion switch

        }   // end void AddNewEdic

        #region Event handling

        /// <summary>
        /// Updates the title text and SelectedEdic from the list control; a null sender leaves both
        /// unchanged.
        /// </summary>
        public void OnDeviceTitleChange(object sender, EventArgs e)
        {
            if (null == sender)
            {
                return;
            }
            // Exact type comparison, so a subclass of EDICListCtl falls into the reset branch
            // below.
            if (sender.GetType() == typeof(EDICListCtl))
            {
                if (null != ((EDICListCtl)sender).SelectedEdic)
                {
                    // The node name becomes part of DialogInformation, which switches
                    // AppInformation to its two-line form.
                    dialogInformation_ = "Device: " + ((EDICListCtl)sender).SelectedNodeName;
                    SelectedEdic = ((EDICListCtl)sender).SelectedEdic;
                }
                else
                {
                    dialogInformation_ = ApplicationTitle;
                    SelectedEdic = null;
                }
            }
            else
            {
                dialogInformation_ = ApplicationTitle;
                SelectedEdic = null;
            }
        }
        #endregion

        #endregion

        #region PROTECTED
        /// <summary>
        /// Recreates ConfigurationData only if it is null, then reloads it; the Initialize result
        /// is ignored.
        /// </summary>
        protected void PrepareConfigData()
        {
            if (null == ConfigurationData)
            {
                ConfigurationData = new ConfigurationData();
            }
            // initialize the edic details
            ConfigurationData.Initialize();
        }

        #endregion

        /// <summary>
        /// Same list as DeviceTypesToPresent, checked for one type.
        /// </summary>
        internal static bool DeviceTypeIsSupportedForPresentation(edicconf7.EdicType edicType)
        {
            return OptionHandler.SupportedDeviceTypes.Contains(edicType);
        }
    }
}
