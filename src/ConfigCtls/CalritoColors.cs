using System.Drawing;

namespace Calrito.EDIC.ConfigCtls
{
    /// <summary>
    /// The colours of the Calrito look.
    /// </summary>
    public static class CalritoColors
    {
        public static readonly Color MediumLight = Color.FromArgb(191, 207, 215);
    }
}
