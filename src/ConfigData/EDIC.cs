using Calrito.EDIC.ConfigIF;

namespace Calrito.EDIC.ConfigData
{
    /// <summary>
    /// One device the EDIC driver knows; the driver finds it by its name.
    /// </summary>
    public class EDIC
    {
        public edicconf7.EdicType Type;
        public string Name;
        public HWParameter HWParameter = new HWParameter();
        // null when the device has no host connection.
        public HostConnection ActiveHostConnection;

        /// <summary>
        /// Asks the driver whether the device is connected; an unreachable device still is.
        /// </summary>
        public bool Connected
        {
            get
            {
                edicconf7.Device device = edicconf7.GetDevices().Find(d => d.Name == Name);
                return (null != device) && (edicconf7.DeviceState.offline != device.State);
            }
        }

        internal void Read(edicconf7.Device device)
        {
            Type = device.Type;
            Name = device.Name;
            HWParameter.ReconnectIntermediateTime = device.ReconnectIntermediateTime;
            ActiveHostConnection = (edicconf7.HostConType.NONE == device.HostConnection) ? null : new HostConnection(this, device.HostConnection);
        }

        public uint ResetToDefaultParams()
        {
            return edicconf7.ResetToDefaultParams(Name);
        }

        public uint Delete()
        {
            return edicconf7.Delete(Name);
        }

        public bool ApproveActiveHostConnection(edicconf7.HostConType hostConType)
        {
            return (null != ActiveHostConnection) && (hostConType == ActiveHostConnection.ConnectionType);
        }

        public bool WriteName(string name)
        {
            if (!edicconf7.WriteName(Name, name))
            {
                return false;
            }
            Name = name;
            return true;
        }

        public bool WriteHWParameter()
        {
            return edicconf7.WriteReconnectIntermediateTime(Name, HWParameter.ReconnectIntermediateTime);
        }
    }
}
