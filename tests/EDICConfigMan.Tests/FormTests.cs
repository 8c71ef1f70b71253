/*
 * Checks what the main form shows when it starts: its title, the device tree and the row of six
 * device-type pictures. Pictures are found by the names Device1pic to Device6pic. Their Tag holds
 * the ImageInformation whose standard and grayed images the checks compare by reference. The last
 * test builds the form in a second application domain with its own config file and copies the
 * pictures' state back through that domain's data slots.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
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
                // The title carries the file version of the assembly that holds edicconf7.
                string version = FileVersionInfo.GetVersionInfo(typeof(edicconf7).Assembly.Location).FileVersion;
                Assert.Equal("Calrito EDIC Configuration Manager - Driver Package V" + version, form.Text);
                // The seven sample lines give five top-level nodes, and a device's connection is a
                // child node.
                Assert.Equal(5, TestEnvironment.Find<TreeView>(form).Nodes.Count);
                Assert.Equal("PCI", TestEnvironment.Node(form, "EDICpci 1").Nodes[0].Text);
                form.Close();
            }
        }

        [Fact]
        public void ClickOnAPictureHighlightsItsTypeAndASecondClickClearsIt()
        {
            TestEnvironment.UseSampleDevices();
            using (EDICConfigMan form = new EDICConfigMan())
            {
                form.Show();
                PictureBox[] pictures = Pictures(form);
                // PictureBox has no PerformClick, so the protected OnClick is invoked to raise
                // Click the way a user's click would.
                MethodInfo click = typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic);
                click.Invoke(pictures[2], new object[] { EventArgs.Empty });
                foreach (PictureBox picture in pictures)
                {
                    ImageInformation info = (ImageInformation)picture.Tag;
                    // Only the clicked picture keeps its standard image; every other picture is
                    // grayed.
                    Assert.Same((picture == pictures[2]) ? info.StandardImage : info.GrayedImage, picture.Image);
                }
                // A second click on the same picture restores the standard image on all of them.
                click.Invoke(pictures[2], new object[] { EventArgs.Empty });
                Assert.All(pictures, p => Assert.Same(((ImageInformation)p.Tag).StandardImage, p.Image));
                form.Close();
            }
        }

        [Fact]
        public void FewerSupportedTypesCloseUpFromTheTop()
        {
            // The program reads its config file once, so the form is built in a domain of its own
            // whose config file names three types.
            TestEnvironment.UseSampleDevices();
            string configFile = Path.GetTempFileName();
            File.WriteAllText(configFile, "<configuration><appSettings>" +
                "<add key=\"SupportedDeviceTypes\" value=\"EdicUsb, EdicBluetooth, EdicWlan\" /></appSettings></configuration>");
            // The new domain loads from this domain's base directory but reads the temporary
            // config file.
            AppDomain domain = AppDomain.CreateDomain("ThreeTypes", null, new AppDomainSetup()
            {
                ApplicationBase = AppDomain.CurrentDomain.BaseDirectory,
                ConfigurationFile = configFile
            });
            try
            {
                // ReadPictures is static, so the callback runs in the new domain with no instance
                // crossing over; the bool and int arrays come back as copies.
                domain.DoCallBack(ReadPictures);
                bool[] visible = (bool[])domain.GetData("Visible");
                int[] tops = (int[])domain.GetData("Tops");
                // The pictures for types 1, 3 and 4 are shown, and the other three are hidden.
                Assert.Equal(new[] { true, false, true, true, false, false }, visible);
                // Device2pic, hidden, keeps the designer's second slot.
                int distance = tops[1] - tops[0];
                // Device3pic and Device4pic move up into the second and third slots, one designer
                // step apart.
                Assert.Equal(tops[0] + distance, tops[2]);
                Assert.Equal(tops[0] + 2 * distance, tops[3]);
            }
            finally
            {
                // The domain is unloaded even when an assertion fails, so it does not outlive the
                // test.
                AppDomain.Unload(domain);
            }
        }

        private static PictureBox[] Pictures(Form form)
        {
            // Searches all nested controls; a name that isn't found makes the [0] index throw.
            return Array.ConvertAll(new[] { 1, 2, 3, 4, 5, 6 }, i => (PictureBox)form.Controls.Find("Device" + i + "pic", true)[0]);
        }

        private static void ReadPictures()
        {
            using (EDICConfigMan form = new EDICConfigMan())
            {
                form.Show();
                PictureBox[] pictures = Pictures(form);
                AppDomain.CurrentDomain.SetData("Visible", Array.ConvertAll(pictures, p => p.Visible));
                AppDomain.CurrentDomain.SetData("Tops", Array.ConvertAll(pictures, p => p.Top));
                form.Close();
            }
        }
    }
}
