/*
 * Drives the configuration manager form through its Remove, New Bluetooth device and New WLAN
 * device buttons against a fresh sample devices file, then checks the file's lines and the tree's
 * nodes. Each test sets up a DialogAnswers with its answers before clicking. The answers are
 * handed out in the order the modal dialogs open, and the recorded captions show how many dialogs
 * the clicks raised. Click and Select are shorthand for answering a dialog with a button and for
 * picking a tree node by its text.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace Calrito.EDIC.ConfigMan.Tests
{
    public class AddRemoveTests
    {
        /// <summary>
        /// Wraps a button click as a dialog answer. The button is looked up only when the answer
        /// runs, so it must exist in that dialog by then, or the lookup gives null and the click
        /// throws.
        /// </summary>
        private static Action<Form> Click(string button)
        {
            return dialog => TestEnvironment.Button(dialog, button).PerformClick();
        }

        /// <summary>
        /// Node takes the first match among the top-level nodes and their children, so a connection
        /// text such as AIRLINK picks the connection of the first device listed with one.
        /// </summary>
        private static void Select(EDICConfigMan form, string node)
        {
            TestEnvironment.Find<TreeView>(form).SelectedNode = TestEnvironment.Node(form, node);
        }

        [Fact]
        public void RemoveDeletesADeviceOrItsConnectionButNoOfflineDevice()
        {
            string file = TestEnvironment.UseSampleDevices();
            using (EDICConfigMan form = new EDICConfigMan())
            using (DialogAnswers answers = new DialogAnswers(DialogAnswers.Close(DialogResult.OK), DialogAnswers.Close(DialogResult.OK)))
            {
                form.Show();
                Button remove = TestEnvironment.Button(form, "Remove");
                Select(form, "EDICusb 1");
                remove.PerformClick();
                Select(form, "EDICpci 1");
                remove.PerformClick();
                Select(form, "EDICblue 1");
                remove.PerformClick();
                // The online USB and Bluetooth devices are gone, while the offline PCI device is
                // still in the tree.
                Assert.Null(TestEnvironment.Node(form, "EDICusb 1"));
                Assert.NotNull(TestEnvironment.Node(form, "EDICpci 1"));
                Assert.Null(TestEnvironment.Node(form, "EDICblue 1"));

                // Appends a fourth Bluetooth device and rereads the file; with EDICblue 1 removed,
                // the first AIRLINK node is now EDICblue 4's connection.
                File.AppendAllLines(file, new[] { "EDICblue 4;EdicBluetooth;AIRLINK;online;0" });
                form.RefreshData();
                Select(form, "AIRLINK");
                remove.PerformClick();
                // The four removals raised only two dialogs in all.
                Assert.Equal(2, answers.Captions.Count);
                // Removing a connection node empties the connection field of the device's line and
                // leaves the device node with no children.
                Assert.Contains("EDICblue 4;EdicBluetooth;;online;0", File.ReadAllLines(file));
                Assert.Equal(0, TestEnvironment.Node(form, "EDICblue 4").Nodes.Count);
                form.Close();
            }
        }

        [Fact]
        public void NewBluetoothDeviceAsksThenPairsTheChosenOne()
        {
            string file = TestEnvironment.UseSampleDevices();
            using (EDICConfigMan form = new EDICConfigMan())
            using (DialogAnswers answers = new DialogAnswers(
                DialogAnswers.Close(DialogResult.Cancel),
                DialogAnswers.Close(DialogResult.OK),
                wizard =>
                {
                    // Pairing with none chosen says so (the next answer) and pairs nothing.
                    Click("Pair")(wizard);
                    // Chooses an in-range device by the text of its list entry.
                    TestEnvironment.Find<ListBox>(wizard).SelectedItem = "EDICblue 3";
                    Click("Pair")(wizard);
                },
                DialogAnswers.Close(DialogResult.OK)))
            {
                form.Show();
                Button newBluetooth = TestEnvironment.Button(form, "New Bluetooth device");
                // The first click's dialog is cancelled and nothing else opens, so only one
                // caption is recorded.
                newBluetooth.PerformClick();
                Assert.Single(answers.Captions);
                // This time the dialog is accepted and the wizard follows. The wizard's Pair with
                // nothing chosen raises a message that takes the last OK, so there are four
                // dialogs, all with the same caption.
                newBluetooth.PerformClick();
                Assert.Equal(new[] { "New Bluetooth device", "New Bluetooth device", "New Bluetooth device", "New Bluetooth device" }, answers.Captions);
                // Only the chosen device turns online and gets a tree node; EDICblue 2 stays in
                // range.
                Assert.Contains("EDICblue 3;EdicBluetooth;AIRLINK;online;0", File.ReadAllLines(file));
                Assert.Contains("EDICblue 2;EdicBluetooth;AIRLINK;inrange;0", File.ReadAllLines(file));
                Assert.NotNull(TestEnvironment.Node(form, "EDICblue 3"));
                form.Close();
            }
        }

        [Fact]
        public void NewBluetoothDeviceBesideAWlanConnectionIsRefused()
        {
            TestEnvironment.UseSampleDevices();
            using (EDICConfigMan form = new EDICConfigMan())
            using (DialogAnswers answers = new DialogAnswers(DialogAnswers.Close(DialogResult.OK), DialogAnswers.Close(DialogResult.OK)))
            {
                form.Show();
                // With a WLAN device selected, the click is refused with a single message, and the
                // second answer is never used.
                Select(form, "EDICwlan 1");
                TestEnvironment.Button(form, "New Bluetooth device").PerformClick();
                Assert.Equal(new[] { "Only one connection" }, answers.Captions);
                form.Close();
            }
        }

        [Fact]
        public void NewWlanDeviceNeedsANameAndAValidAddress()
        {
            string file = TestEnvironment.UseSampleDevices();
            using (EDICConfigMan form = new EDICConfigMan())
            using (DialogAnswers answers = new DialogAnswers(
                DialogAnswers.Close(DialogResult.OK),
                wizard =>
                {
                    // The first text box found is the name; the address is the other one.
                    TextBox name = TestEnvironment.Find<TextBox>(wizard);
                    TextBox address = TestEnvironment.Find<TextBox>(wizard, t => t != name);
                    // Add is tried with no name, then with an out-of-range three-part address;
                    // each raises a message closed by the next OK, and only the third Add, with
                    // both fields valid, creates the device.
                    address.Text = "127.0.0.5";
                    Click("Add")(wizard);
                    name.Text = "EDICwlan Bay";
                    address.Text = "300.1.1";
                    Click("Add")(wizard);
                    address.Text = "127.0.0.5";
                    Click("Add")(wizard);
                },
                DialogAnswers.Close(DialogResult.OK),
                DialogAnswers.Close(DialogResult.OK)))
            {
                form.Show();
                // With none selected.
                TestEnvironment.Button(form, "New WLAN device").PerformClick();
                // The first dialog, the wizard and the two messages make four captions, and the
                // file grows from seven lines to eight.
                Assert.Equal(4, answers.Captions.Count);
                Assert.Equal(8, File.ReadAllLines(file).Length);
                // The new WLAN line is written online, with 2 in its last field.
                Assert.Contains("EDICwlan Bay;EdicWlan;WLAN;online;2", File.ReadAllLines(file));
                Assert.NotNull(TestEnvironment.Node(form, "EDICwlan Bay"));
                form.Close();
            }
        }
    }
}
