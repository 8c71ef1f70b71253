/*
 * Checks the page that Configure opens for a selected device, and the reset of a device through
 * DataController. The form tests edit the page's name and time text boxes and follow which of
 * Apply and Finish are enabled. They also check what is written to the devices file and how
 * Finish, Cancel and Close leave the form. The reset tests load ConfigurationData from the sample
 * file themselves and call ResetDevice directly, so only the messages it raises need
 * DialogAnswers.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Calrito.EDIC.ConfigCtls;
using Calrito.EDIC.ConfigData;
using Xunit;

namespace Calrito.EDIC.ConfigMan.Tests
{
    public class ConfigTests
    {
        /// <summary>
        /// Looks up a loaded device by its name and gives null if no device has it.
        /// </summary>
        private static ConfigData.EDIC Device(ConfigurationData data, string name)
        {
            return data.Edics.Find(e => e.Name == name);
        }

        [Fact]
        public void EditsEnableApplyWhichWritesThem()
        {
            string file = TestEnvironment.UseSampleDevices();
            using (EDICConfigMan form = new EDICConfigMan())
            {
                form.Show();
                TestEnvironment.Find<TreeView>(form).SelectedNode = TestEnvironment.Node(form, "EDICusb 1");
                TestEnvironment.Button(form, "Configure").PerformClick();
                Button apply = TestEnvironment.Button(form, "Apply");
                Button finish = TestEnvironment.Button(form, "Finish");
                // The Visible test skips hidden text boxes; the name box is the first visible one
                // and time is the next.
                TextBox name = TestEnvironment.Find<TextBox>(form, t => t.Visible);
                TextBox time = TestEnvironment.Find<TextBox>(form, t => t.Visible && (t != name));
                Assert.Equal("EDICusb 1", name.Text);
                Assert.Equal("0", time.Text);
                // Apply stays off while nothing differs from the stored values.
                Assert.False(apply.Enabled);

                // An empty name disables both buttons. Restoring the stored name makes the page
                // valid but unchanged, so Finish comes back and Apply does not.
                name.Text = "";
                Assert.False(apply.Enabled || finish.Enabled);
                name.Text = "EDICusb 1";
                Assert.False(apply.Enabled);
                Assert.True(finish.Enabled);
                // Letters, a negative number and an empty time are each refused in the same way.
                foreach (string invalid in new[] { "abc", "-1", "" })
                {
                    time.Text = invalid;
                    Assert.False(apply.Enabled || finish.Enabled);
                }
                name.Text = "EDICusb Bench";
                time.Text = "7";
                Assert.True(apply.Enabled);

                // Apply writes the edited name and time into the device's line, turns itself off
                // again and renames the tree node.
                apply.PerformClick();
                Assert.Contains("EDICusb Bench;EdicUsb;USB;online;7", File.ReadAllLines(file));
                Assert.False(apply.Enabled);
                Assert.NotNull(TestEnvironment.Node(form, "EDICusb Bench"));
                form.Close();
            }
        }

        [Fact]
        public void FinishWritesTheEditsCancelWritesNothingAndCloseEndsTheProgram()
        {
            string file = TestEnvironment.UseSampleDevices();
            using (EDICConfigMan form = new EDICConfigMan())
            {
                form.Show();
                EDICListCtl list = TestEnvironment.Find<EDICListCtl>(form);
                TestEnvironment.Find<TreeView>(form).SelectedNode = TestEnvironment.Node(form, "EDICusb 1");
                TestEnvironment.Button(form, "Configure").PerformClick();
                TestEnvironment.Find<TextBox>(form, t => t.Visible).Text = "EDICusb Bench";
                // Finish writes the edit and returns to the device list.
                TestEnvironment.Button(form, "Finish").PerformClick();
                Assert.Contains("EDICusb Bench;EdicUsb;USB;online;0", File.ReadAllLines(file));
                Assert.True(list.Visible);

                // The file is copied before a second edit that Cancel throws away, so its lines
                // must be unchanged afterwards.
                string[] written = File.ReadAllLines(file);
                TestEnvironment.Button(form, "Configure").PerformClick();
                TestEnvironment.Find<TextBox>(form, t => t.Visible).Text = "EDICusb Lab";
                TestEnvironment.Button(form, "Cancel").PerformClick();
                Assert.Equal(written, File.ReadAllLines(file));
                Assert.True(list.Visible);

                TestEnvironment.Button(form, "Close").PerformClick();
                // Close leaves the form disposed.
                Assert.True(form.IsDisposed);
            }
        }

        [Fact]
        public void ResetIsEnabledOnlyForAConnectedDevice()
        {
            TestEnvironment.UseSampleDevices();
            using (EDICConfigMan form = new EDICConfigMan())
            {
                form.Show();
                Button reset = TestEnvironment.Button(form, "Reset to Default");
                TestEnvironment.Find<TreeView>(form).SelectedNode = TestEnvironment.Node(form, "EDICpci 1");
                TestEnvironment.Button(form, "Configure").PerformClick();
                // WaitFor pumps messages for up to two seconds; for the offline PCI device, Reset
                // never turns on.
                TestEnvironment.WaitFor(() => reset.Enabled, 2);
                Assert.False(reset.Enabled);

                TestEnvironment.Button(form, "Cancel").PerformClick();
                TestEnvironment.Find<TreeView>(form).SelectedNode = TestEnvironment.Node(form, "EDICusb 1");
                TestEnvironment.Button(form, "Configure").PerformClick();
                // For the online USB device, Reset starts disabled and turns on later, within five
                // seconds, so its state is settled only after the page has opened.
                Assert.False(reset.Enabled);
                TestEnvironment.WaitFor(() => reset.Enabled, 5);
                Assert.True(reset.Enabled);
                form.Close();
            }
        }

        [Fact]
        public void ResetBringsBackTheDefaultsAndReconnectsABluetoothDevice()
        {
            string file = TestEnvironment.UseSampleDevices();
            ConfigurationData data = new ConfigurationData();
            data.Initialize();
            // The detail control is set in the initializer, so it is in place before any
            // ResetDevice call.
            using (DataController controller = new DataController() { DetailControl = new ConfigBaseCtl() })
            {
                Assert.True(controller.ResetDevice(Device(data, "EDICusb 1")));
                Assert.True(controller.ResetDevice(Device(data, "EDICblue 1")));
                // Both resets succeed and set the last field to 2, from 0 on the USB line and from
                // 1 on the Bluetooth line. The Bluetooth device keeps its AIRLINK connection and
                // stays online.
                Assert.Contains("EDICusb 1;EdicUsb;USB;online;2", File.ReadAllLines(file));
                Assert.Contains("EDICblue 1;EdicBluetooth;AIRLINK;online;2", File.ReadAllLines(file));
            }
        }

        [Fact]
        public void ResetTellsOfADisconnectedOrUnreachableDevice()
        {
            string file = TestEnvironment.UseSampleDevices();
            ConfigurationData data = new ConfigurationData();
            data.Initialize();
            using (DataController controller = new DataController() { DetailControl = new ConfigBaseCtl() })
            using (DialogAnswers answers = new DialogAnswers(DialogAnswers.Close(DialogResult.OK), DialogAnswers.Close(DialogResult.OK)))
            {
                // An online WLAN device and an unreachable one both fail, each with its own
                // message, in the order of the calls.
                Assert.False(controller.ResetDevice(Device(data, "EDICwlan 1")));
                Assert.False(controller.ResetDevice(Device(data, "EDICwlan 2")));
                Assert.Equal(new[] { "Device disconnected", "Network unreachable" }, answers.Captions);
                // The failed reset still writes EDICwlan 1 as offline, with 2 in its last field.
                Assert.Contains("EDICwlan 1;EdicWlan;WLAN;offline;2", File.ReadAllLines(file));
            }
        }
    }
}
