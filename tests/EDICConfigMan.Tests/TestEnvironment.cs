using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

// The tests share the driver stand-in's devices file, the options and the display.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Calrito.EDIC.ConfigMan.Tests
{
    internal static class TestEnvironment
    {
        public static readonly string[] SampleDevices =
        {
            "EDICusb 1;EdicUsb;USB;online;0",
            "EDICblue 1;EdicBluetooth;AIRLINK;online;1",
            "EDICwlan 1;EdicWlan;WLAN;online;0",
            "EDICwlan 2;EdicWlan;WLAN;unreachable;0",
            "EDICpci 1;EdicPci;PCI;offline;0",
            "EDICblue 2;EdicBluetooth;AIRLINK;inrange;0",
            "EDICblue 3;EdicBluetooth;AIRLINK;inrange;0"
        };

        /// <summary>
        /// Writes a fresh copy of the sample devices and points the driver stand-in at it.
        /// </summary>
        public static string UseSampleDevices()
        {
            string path = Path.GetTempFileName();
            File.WriteAllLines(path, SampleDevices);
            Environment.SetEnvironmentVariable("EDICCONF7_DEVICES", path);
            return path;
        }

        public static void WaitFor(Func<bool> condition, int seconds)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!condition() && (watch.Elapsed < TimeSpan.FromSeconds(seconds)))
            {
                Application.DoEvents();
            }
        }

        public static T Find<T>(Control parent, Func<T, bool> match) where T : Control
        {
            foreach (Control control in parent.Controls)
            {
                T found = ((control is T) && match((T)control)) ? (T)control : Find(control, match);
                if (null != found)
                {
                    return found;
                }
            }
            return null;
        }

        public static T Find<T>(Control parent) where T : Control
        {
            return Find<T>(parent, c => true);
        }

        public static Button Button(Control parent, string text)
        {
            return Find<Button>(parent, b => b.Text == text);
        }

        public static TreeNode Node(Control parent, string text)
        {
            return Find<TreeView>(parent).Nodes.Cast<TreeNode>().SelectMany(n => new[] { n }.Concat(n.Nodes.Cast<TreeNode>())).FirstOrDefault(n => n.Text == text);
        }
    }

    /// <summary>
    /// Answers the modal dialogs and message boxes that open while it lives, one answer a
    /// dialog in the order given, and records their captions.
    /// </summary>
    internal class DialogAnswers : IDisposable
    {
        public readonly List<string> Captions = new List<string>();
        private readonly Queue<Action<Form>> answers_;
        private readonly HashSet<Form> answered_ = new HashSet<Form>();
        private readonly Timer timer_ = new Timer() { Interval = 50 };

        public DialogAnswers(params Action<Form>[] answers)
        {
            answers_ = new Queue<Action<Form>>(answers);
            timer_.Tick += (sender, e) =>
            {
                Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && !answered_.Contains(f));
                if ((null != dialog) && (0 < answers_.Count))
                {
                    answered_.Add(dialog);
                    Captions.Add(dialog.Text);
                    // Answered from the dialog's own loop, so that the timer ticks on for the
                    // dialogs the answer opens.
                    dialog.BeginInvoke(answers_.Dequeue(), dialog);
                }
            };
            timer_.Start();
        }

        public static Action<Form> Close(DialogResult result)
        {
            return dialog => dialog.DialogResult = result;
        }

        public void Dispose()
        {
            timer_.Dispose();
        }
    }
}
