using System;
using System.Configuration;
using System.Diagnostics;
using System.Windows.Forms;
using Calrito.EDIC.ConfigIF;
using Xunit;

namespace Calrito.EDIC.ConfigMan.Tests
{
    public class FormTests
    {
        [Fact]
        public void StartShowsTheDriverVersionAndTheConfiguredDevices()
        {
            TestEnvironment.UseSampleDevices();
            using (EDICConfigMan form = new EDICConfigMan())
            {
                form.Show();
                string version = FileVersionInfo.GetVersionInfo(typeof(edicconf7).Assembly.Location).FileVersion;
                Assert.Equal("Calrito EDIC Configuration Manager - Driver Package V" + version, form.Text);
                Assert.Equal(5, TestEnvironment.Find<TreeView>(form).Nodes.Count);
                Assert.Equal("PCI", TestEnvironment.Node(form, "EDICpci 1").Nodes[0].Text);
                form.Close();
            }
        }

        [Fact]
        public void FewerSupportedTypesCloseUpFromTheTop()
        {
            SetSupportedDeviceTypes("EdicUsb, EdicBluetooth, EdicWlan");
            try
            {
                using (EDICConfigMan form = new EDICConfigMan())
                {
                    // Device2pic, hidden, keeps the designer's second slot.
                    int first = form.Controls.Find("Device1pic", true)[0].Top;
                    int distance = form.Controls.Find("Device2pic", true)[0].Top - first;
                    Assert.Equal(first + distance, form.Controls.Find("Device3pic", true)[0].Top);
                    Assert.Equal(first + 2 * distance, form.Controls.Find("Device4pic", true)[0].Top);
                    foreach (string hidden in new[] { "Device2pic", "Device5pic", "Device6pic" })
                    {
                        Assert.False(form.Controls.Find(hidden, true)[0].Visible);
                    }
                }
            }
            finally
            {
                SetSupportedDeviceTypes(null);
            }
        }

        private static void SetSupportedDeviceTypes(string types)
        {
            Configuration config = ConfigurationManager.OpenMappedExeConfiguration(
                new ExeConfigurationFileMap() { ExeConfigFilename = AppDomain.CurrentDomain.SetupInformation.ConfigurationFile }, ConfigurationUserLevel.None);
            config.AppSettings.Settings.Remove("SupportedDeviceTypes");
            if (null != types)
            {
                config.AppSettings.Settings.Add("SupportedDeviceTypes", types);
            }
            config.Save();
            ConfigurationManager.RefreshSection("appSettings");
            OptionHandler.Init();
        }
    }
}
