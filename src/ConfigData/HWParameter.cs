namespace Calrito.EDIC.ConfigData
{
    /// <summary>
    /// The hardware parameters of a device.
    /// </summary>
    public class HWParameter
    {
        // Seconds a device waits before it reconnects after a reset.
        public int ReconnectIntermediateTime;
    }
}
