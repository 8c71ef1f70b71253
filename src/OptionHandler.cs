using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using Calrito.EDIC.ConfigIF;

namespace Calrito.EDIC.ConfigMan
{
    /// <summary>
    /// The options of the program's config file.
    /// </summary>
    internal static class OptionHandler
    {
        private static List<edicconf7.EdicType> supportedDeviceTypes_ = null;

        /// <summary>
        /// The device types to present: the appSetting SupportedDeviceTypes (comma-separated
        /// EdicType names), else the six types the form has pictures of.
        /// </summary>
        public static List<edicconf7.EdicType> SupportedDeviceTypes
        {
            get
            {
                if (null == supportedDeviceTypes_)
                {
                    Init();
                }
                return supportedDeviceTypes_;
            }
        }

        public static void Init()
        {
            string setting = ConfigurationManager.AppSettings["SupportedDeviceTypes"];
            if (String.IsNullOrEmpty(setting))
            {
                supportedDeviceTypes_ = new List<edicconf7.EdicType>() { edicconf7.EdicType.EdicWlan, edicconf7.EdicType.VasGateway,
                    edicconf7.EdicType.EdicUsb, edicconf7.EdicType.EdicBluetooth, edicconf7.EdicType.EdicPci, edicconf7.EdicType.Edic2 };
            }
            else
            {
                supportedDeviceTypes_ = setting.Split(',').Select(name => (edicconf7.EdicType)Enum.Parse(typeof(edicconf7.EdicType), name.Trim())).ToList();
            }
        }
    }
}
