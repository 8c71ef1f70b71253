// Stand-in for the EDIC driver (edicconf7.dll) and the diagnostic devices behind it, which this
// machine lacks. It simulates the devices in a plain text file, one device a line:
//   name;EdicType;HostConType;state;ReconnectIntermediateTime
// with state one of online, offline, unreachable, inrange (a Bluetooth device in range, not yet
// paired) and an empty HostConType for a device without a host connection. The file's path is the
// environment variable EDICCONF7_DEVICES, else edicconf7-devices.txt beside this assembly. It is
// read on each call and written back after each change.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Calrito.EDIC.ConfigIF
{
    public static class edicconf7
    {
        public enum EdicType { NoEdic, EdicUsb, EdicPci, Edic2, EdicBluetooth, EdicWlan, VasGateway }

        // WIRELESS is what a new WLAN device is requested with; a device reached over WLAN has WLAN.
        public enum HostConType { NONE, USB, PCI, AIRLINK, WLAN, WIRELESS }

        public enum Status : uint
        {
            OK = 0,
            YES_OFFLINE = 1,
            YES_PRIVILEGE = 2,
            DATACHANGED = 3,
            NETWORK_UNREACHABLE = 0x80000030
        }

        public enum DeviceState { online, offline, unreachable, inrange }

        private const int DefaultReconnectIntermediateTime = 2;

        public class Device
        {
            public string Name;
            public EdicType Type;
            public HostConType HostConnection;
            public DeviceState State;
            public int ReconnectIntermediateTime;
        }

        private class Context
        {
            public string DeviceName;
            public Status Status;
            // The step that Continue carries out on the device; null when nothing is left.
            public Action<Device, List<Device>> NextStep;
        }

        private static readonly Dictionary<uint, Context> contexts_ = new Dictionary<uint, Context>();
        private static uint lastContext_ = 0;

        private static string DevicesFile
        {
            get
            {
                string path = Environment.GetEnvironmentVariable("EDICCONF7_DEVICES");
                if (String.IsNullOrEmpty(path))
                {
                    path = Path.Combine(Path.GetDirectoryName(typeof(edicconf7).Assembly.Location), "edicconf7-devices.txt");
                }
                return path;
            }
        }

        private static List<Device> ReadDevices()
        {
            List<Device> devices = new List<Device>();
            foreach (string line in File.ReadAllLines(DevicesFile))
            {
                string[] fields = line.Split(';');
                if (5 > fields.Length)
                {
                    continue;
                }
                devices.Add(new Device()
                {
                    Name = fields[0],
                    Type = (EdicType)Enum.Parse(typeof(EdicType), fields[1]),
                    HostConnection = (0 == fields[2].Length) ? HostConType.NONE : (HostConType)Enum.Parse(typeof(HostConType), fields[2]),
                    State = (DeviceState)Enum.Parse(typeof(DeviceState), fields[3]),
                    ReconnectIntermediateTime = int.Parse(fields[4])
                });
            }
            return devices;
        }

        private static void WriteDevices(List<Device> devices)
        {
            File.WriteAllLines(DevicesFile, devices.Select(d => String.Join(";", d.Name, d.Type,
                HostConType.NONE == d.HostConnection ? "" : d.HostConnection.ToString(), d.State, d.ReconnectIntermediateTime)));
        }

        /// <summary>
        /// Runs change on the device of that name and writes the file; false when there is none.
        /// </summary>
        private static bool ChangeDevice(string name, Action<Device, List<Device>> change)
        {
            List<Device> devices = ReadDevices();
            Device device = devices.Find(d => d.Name == name);
            if (null == device)
            {
                return false;
            }
            change(device, devices);
            WriteDevices(devices);
            return true;
        }

        private static uint OpenContext(string name, Status status, Action<Device, List<Device>> nextStep)
        {
            contexts_[++lastContext_] = new Context() { DeviceName = name, Status = status, NextStep = nextStep };
            return lastContext_;
        }

        /// <summary>The configured devices: every one but those only in Bluetooth range.</summary>
        public static List<Device> GetDevices()
        {
            return ReadDevices().FindAll(d => DeviceState.inrange != d.State);
        }

        public static bool WriteName(string name, string newName)
        {
            return ChangeDevice(name, (d, all) => d.Name = newName);
        }

        public static bool WriteReconnectIntermediateTime(string name, int seconds)
        {
            return ChangeDevice(name, (d, all) => d.ReconnectIntermediateTime = seconds);
        }

        public static uint Delete(string name)
        {
            Device device = ReadDevices().Find(d => d.Name == name);
            if (DeviceState.offline == device.State)
            {
                return OpenContext(name, Status.YES_OFFLINE, null);
            }
            return OpenContext(name, HostConType.AIRLINK == device.HostConnection ? Status.YES_PRIVILEGE : Status.OK, (d, all) => all.Remove(d));
        }

        public static uint ResetToDefaultParams(string name)
        {
            Device device = ReadDevices().Find(d => d.Name == name);
            if (DeviceState.unreachable == device.State)
            {
                return OpenContext(name, Status.NETWORK_UNREACHABLE, null);
            }
            // A WLAN device loses its WLAN settings with the reset and goes offline; a Bluetooth
            // device disconnects and is reconnected by Continue.
            bool wlan = HostConType.WLAN == device.HostConnection;
            bool bluetooth = HostConType.AIRLINK == device.HostConnection;
            ChangeDevice(name, (d, all) =>
            {
                d.ReconnectIntermediateTime = DefaultReconnectIntermediateTime;
                if (wlan || bluetooth)
                {
                    d.State = DeviceState.offline;
                }
            });
            if (wlan)
            {
                return OpenContext(name, Status.DATACHANGED, null);
            }
            return OpenContext(name, Status.OK, bluetooth ? (Action<Device, List<Device>>)((d, all) => d.State = DeviceState.online) : null);
        }

        public static Status GetContinueStatus(uint context)
        {
            return contexts_[context].Status;
        }

        /// <summary>Carries out the context's next step; 0 when nothing is left.</summary>
        public static uint Continue(uint context)
        {
            Context ctx = contexts_[context];
            if (null != ctx.NextStep)
            {
                ChangeDevice(ctx.DeviceName, ctx.NextStep);
                ctx.NextStep = null;
            }
            return 0;
        }

        public static void CloseContextHandle(uint context)
        {
            contexts_.Remove(context);
        }

        /// <summary>
        /// The device loses its host connection. A Bluetooth pairing stays in Windows, which
        /// YES_PRIVILEGE tells.
        /// </summary>
        public static Status RemoveHostConnection(string name)
        {
            Status status = Status.OK;
            ChangeDevice(name, (d, all) =>
            {
                if (HostConType.AIRLINK == d.HostConnection)
                {
                    status = Status.YES_PRIVILEGE;
                }
                d.HostConnection = HostConType.NONE;
            });
            return status;
        }

        public static List<string> SearchBluetoothDevices()
        {
            return ReadDevices().FindAll(d => DeviceState.inrange == d.State).Select(d => d.Name).ToList();
        }

        public static bool PairBluetoothDevice(string name)
        {
            return ChangeDevice(name, (d, all) =>
            {
                d.HostConnection = HostConType.AIRLINK;
                d.State = DeviceState.online;
            });
        }

        /// <summary>Adds an online WLAN device; the address only reaches the real device.</summary>
        public static void AddWlanDevice(string name, string ipAddress)
        {
            List<Device> devices = ReadDevices();
            devices.Add(new Device()
            {
                Name = name,
                Type = EdicType.EdicWlan,
                HostConnection = HostConType.WLAN,
                State = DeviceState.online,
                ReconnectIntermediateTime = DefaultReconnectIntermediateTime
            });
            WriteDevices(devices);
        }
    }
}
