using System.IO;
using Calrito.EDIC.ConfigData;
using Calrito.EDIC.ConfigIF;
using Xunit;

namespace Calrito.EDIC.ConfigMan.Tests
{
    public class DataLayerTests
    {
        private static ConfigurationData ReadDevices()
        {
            ConfigurationData data = new ConfigurationData();
            Assert.True(data.Initialize());
            return data;
        }

        [Fact]
        public void DeleteStopsAtAnOfflineDeviceAndAsksPrivilegeForABluetoothOne()
        {
            string file = TestEnvironment.UseSampleDevices();
            ConfigurationData data = ReadDevices();

            uint context = data.Edics.Find(e => e.Name == "EDICpci 1").Delete();
            Assert.Equal(edicconf7.Status.YES_OFFLINE, data.GetContinueStatus(context));
            context = data.Edics.Find(e => e.Name == "EDICblue 1").Delete();
            Assert.Equal(edicconf7.Status.YES_PRIVILEGE, data.GetContinueStatus(context));
            Assert.Contains("EDICblue 1;EdicBluetooth;AIRLINK;online;1", File.ReadAllLines(file));
            Assert.Equal(0u, data.Continue(context));

            data.Initialize();
            Assert.Equal(new[] { "EDICusb 1", "EDICwlan 1", "EDICwlan 2", "EDICpci 1" }, data.Edics.ConvertAll(e => e.Name));
        }

        [Fact]
        public void ResetDependsOnHowTheDeviceIsConnected()
        {
            string file = TestEnvironment.UseSampleDevices();
            ConfigurationData data = ReadDevices();

            uint context = data.Edics.Find(e => e.Name == "EDICwlan 1").ResetToDefaultParams();
            Assert.Equal(edicconf7.Status.DATACHANGED, data.GetContinueStatus(context));
            Assert.Contains("EDICwlan 1;EdicWlan;WLAN;offline;2", File.ReadAllLines(file));
            context = data.Edics.Find(e => e.Name == "EDICwlan 2").ResetToDefaultParams();
            Assert.Equal(0x80000030u, (uint)data.GetContinueStatus(context));
            Assert.Contains("EDICwlan 2;EdicWlan;WLAN;unreachable;0", File.ReadAllLines(file));
            context = data.Edics.Find(e => e.Name == "EDICusb 1").ResetToDefaultParams();
            Assert.Equal(edicconf7.Status.OK, data.GetContinueStatus(context));
            Assert.Equal(0u, data.Continue(context));
            Assert.Contains("EDICusb 1;EdicUsb;USB;online;2", File.ReadAllLines(file));
        }

        [Fact]
        public void RemovingABluetoothConnectionLeavesTheWindowsPairing()
        {
            string file = TestEnvironment.UseSampleDevices();
            ConfigurationData data = ReadDevices();

            Assert.Equal(edicconf7.Status.YES_PRIVILEGE, data.Edics.Find(e => e.Name == "EDICblue 1").ActiveHostConnection.Remove());
            Assert.Equal(edicconf7.Status.OK, data.Edics.Find(e => e.Name == "EDICusb 1").ActiveHostConnection.Remove());
            data.Initialize();
            Assert.Null(data.Edics.Find(e => e.Name == "EDICblue 1").ActiveHostConnection);
            Assert.Contains("EDICusb 1;EdicUsb;;online;0", File.ReadAllLines(file));
        }
    }
}
