using System;
using System.Collections.Generic;
using System.Diagnostics;
using Calrito.EDIC.ConfigIF;

namespace Calrito.EDIC.ConfigData
{
    /// <summary>
    /// The devices the EDIC driver knows, read through edicconf7.
    /// </summary>
    public class ConfigurationData : IDisposable
    {
        public List<EDIC> Edics = new List<EDIC>();

        /// <summary>
        /// The file version of the loaded edicconf7.dll.
        /// </summary>
        public static string EdicDriverPackageVersion
        {
            get
            {
                return FileVersionInfo.GetVersionInfo(typeof(edicconf7).Assembly.Location).FileVersion;
            }
        }

        /// <summary>
        /// (Re)reads the device list. A device read before keeps its EDIC object, found by its
        /// current name, so selections and open configurations stay with it.
        /// </summary>
        public bool Initialize()
        {
            List<EDIC> edics = new List<EDIC>();
            foreach (edicconf7.Device device in edicconf7.GetDevices())
            {
                EDIC edic = Edics.Find(e => e.Name == device.Name);
                if (null == edic)
                {
                    edic = new EDIC();
                }
                edic.Read(device);
                edics.Add(edic);
            }
            Edics = edics;
            return true;
        }

        public edicconf7.Status GetContinueStatus(uint context)
        {
            return edicconf7.GetContinueStatus(context);
        }

        public uint Continue(uint context)
        {
            return edicconf7.Continue(context);
        }

        public void CloseContextHandle(uint context)
        {
            edicconf7.CloseContextHandle(context);
        }

        public List<string> SearchBluetoothDevices()
        {
            return edicconf7.SearchBluetoothDevices();
        }

        public bool PairBluetoothDevice(string name)
        {
            return edicconf7.PairBluetoothDevice(name);
        }

        public void Dispose()
        {
            Edics.Clear();
        }
    }
}
