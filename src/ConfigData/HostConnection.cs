using Calrito.EDIC.ConfigIF;

namespace Calrito.EDIC.ConfigData
{
    /// <summary>
    /// The connection between a device and this host; a new one has no device yet.
    /// </summary>
    public class HostConnection
    {
        public edicconf7.HostConType ConnectionType;
        protected EDIC edic_;

        public HostConnection(EDIC edic, edicconf7.HostConType connectionType)
        {
            edic_ = edic;
            ConnectionType = connectionType;
        }

        public edicconf7.Status Remove()
        {
            return edicconf7.RemoveHostConnection(edic_.Name);
        }
    }
}
