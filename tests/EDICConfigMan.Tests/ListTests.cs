/*
 * Checks the device list in three ways: how a selection shows in the label and pictures and
 * survives RefreshData, renaming a device by editing its tree label, and which
 * ActionRequestEventArgs each list button raises. The first two tests use the whole form. The last
 * builds EDICListCtl alone from its own ConfigurationData and collects every ActionRequested
 * event. Its requests are matched by position to the clicks.
 */
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Calrito.EDIC.ConfigCtls;
using Calrito.EDIC.ConfigData;
using Calrito.EDIC.ConfigIF;
using Xunit;

namespace Calrito.EDIC.ConfigMan.Tests
{
    public class ListTests
    {
        [Fact]
        public void SelectionNamesTheDeviceHighlightsItsPictureAndOutlivesARefresh()
        {
            string file = TestEnvironment.UseSampleDevices();
            using (EDICConfigMan form = new EDICConfigMan())
            {
                form.Show();
                TreeView tree = TestEnvironment.Find<TreeView>(form);
                tree.SelectedNode = TestEnvironment.Node(form, "EDICblue 1");
                // Selecting a device names it in the information label.
                Assert.Equal("Device: EDICblue 1", form.Controls.Find("DialogInformationLbl", true)[0].Text);
                PictureBox bluetooth = (PictureBox)form.Controls.Find("Device4pic", true)[0];
                PictureBox usb = (PictureBox)form.Controls.Find("Device3pic", true)[0];
                // The Bluetooth picture, Device4pic, shows its standard image, while the USB
                // picture, Device3pic, is grayed.
                Assert.Same(((ImageInformation)bluetooth.Tag).StandardImage, bluetooth.Image);
                Assert.Same(((ImageInformation)usb.Tag).GrayedImage, usb.Image);

                // Renames another device in the file and rereads it; the selection stays on
                // EDICblue 1.
                File.WriteAllText(file, File.ReadAllText(file).Replace("EDICpci 1", "EDICpci Lab"));
                form.RefreshData();
                Assert.NotNull(TestEnvironment.Node(form, "EDICpci Lab"));
                Assert.Equal("EDICblue 1", tree.SelectedNode.Text);
                form.Close();
            }
        }

        [Fact]
        public void RenamingInPlaceWritesTheName()
        {
            string file = TestEnvironment.UseSampleDevices();
            using (EDICConfigMan form = new EDICConfigMan())
            {
                form.Show();
                TreeView tree = TestEnvironment.Find<TreeView>(form);
                TreeNode node = TestEnvironment.Node(form, "EDICusb 1");
                tree.SelectedNode = node;
                // What the tree does on a click on a device: only one selected before the click
                // opens its rename box, after the double-click time.
                TestEnvironment.Node(form, "EDICblue 1").BeginEdit();
                // Editing EDICblue 1, which is not the selected node, does not start within two
                // seconds.
                TestEnvironment.WaitFor(() => node.IsEditing, 2);
                Assert.False(node.IsEditing);
                node.BeginEdit();
                // The selected node does open its edit box.
                TestEnvironment.WaitFor(() => node.IsEditing, 2);
                Assert.True(node.IsEditing);
                // Cancelling the native edit leaves the label change to the event raised next.
                node.EndEdit(true);
                // What the tree does when the user ends editing the node's label.
                typeof(TreeView).GetMethod("OnAfterLabelEdit", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(tree, new object[] { new NodeLabelEditEventArgs(node, "EDICusb Bench") });
                // DoEvents processes pending messages before the file and the tree are checked.
                Application.DoEvents();
                Assert.Contains("EDICusb Bench;EdicUsb;USB;online;0", File.ReadAllLines(file));
                Assert.NotNull(TestEnvironment.Node(form, "EDICusb Bench"));
                form.Close();
            }
        }

        [Fact]
        public void ButtonsAskForTheirActions()
        {
            TestEnvironment.UseSampleDevices();
            ConfigurationData data = new ConfigurationData();
            data.Initialize();
            EDICListCtl list = new EDICListCtl();
            list.Initialize(data);
            // Requests are recorded in the order they are raised.
            List<ActionRequestEventArgs> requests = new List<ActionRequestEventArgs>();
            list.ActionRequested += (sender, e) => requests.Add(e);
            TreeView tree = TestEnvironment.Find<TreeView>(list);

            TestEnvironment.Button(list, "New WLAN device").PerformClick();
            // The first AIRLINK node found is the connection under EDICblue 1.
            tree.SelectedNode = TestEnvironment.Node(list, "AIRLINK");
            TestEnvironment.Button(list, "Remove").PerformClick();
            tree.SelectedNode = TestEnvironment.Node(list, "EDICusb 1");
            TestEnvironment.Button(list, "Remove").PerformClick();
            // Nothing handles the requests, so EDICusb 1 stays listed and selected for the last
            // two buttons.
            TestEnvironment.Button(list, "New WLAN device").PerformClick();
            TestEnvironment.Button(list, "Configure").PerformClick();

            // With none selected, New WLAN device asks for a new device with no connection yet.
            Assert.Equal(ConfigBaseCtl.ActionType.NEW_DEVICE, requests[0].Action);
            Assert.Null(requests[0].Edic.ActiveHostConnection);
            Assert.Equal(edicconf7.HostConType.WIRELESS, requests[0].HostConnection.ConnectionType);
            // Removing the AIRLINK node asks to remove a connection only: no device is given, only
            // the AIRLINK connection.
            Assert.Equal(ConfigBaseCtl.ActionType.REMOVE_DEVICE, requests[1].Action);
            Assert.Null(requests[1].Edic);
            Assert.Equal(edicconf7.HostConType.AIRLINK, requests[1].HostConnection.ConnectionType);
            // Remove on the device itself gives the device and no connection.
            Assert.Equal("EDICusb 1", requests[2].Edic.Name);
            Assert.Null(requests[2].HostConnection);
            // New WLAN device with EDICusb 1 selected asks for a wireless connection for that
            // device.
            Assert.Equal("EDICusb 1", requests[3].Edic.Name);
            Assert.Equal(edicconf7.HostConType.WIRELESS, requests[3].HostConnection.ConnectionType);
            // Configure asks to configure the selected device.
            Assert.Equal(ConfigBaseCtl.ActionType.CONFIGURE_DEVICE, requests[4].Action);
            Assert.Equal("EDICusb 1", requests[4].Edic.Name);
        }
    }
}
