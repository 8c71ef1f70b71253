using System;
using System.Windows.Forms;

namespace Calrito.EDIC.ConfigMan
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new EDICConfigMan());
        }

        /// <summary>
        /// True in a DEBUG build.
        /// </summary>
        internal static bool DebugMode()
        {
#if DEBUG
            return true;
#else
            return false;
#endif
        }
    }
}
