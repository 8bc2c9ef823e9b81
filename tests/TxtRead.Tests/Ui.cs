using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using TxtRead;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace TxtRead.Tests
{
    /// <summary>
    /// Drives a real F_Main: its private controls and methods through reflection, its dialogs
    /// and message boxes through a timer that answers them while they are open.
    /// </summary>
    static class Ui
    {
        static readonly Type TxtIo = typeof(F_Main).Assembly.GetType("TxtRead.TxtIo");
        const BindingFlags Own = BindingFlags.NonPublic | BindingFlags.Instance;

        public static string SettingsFile => Path.Combine(Application.StartupPath, (string)TxtIo.GetField("CustomFile").GetValue(null));

        public static object Io(string name) => TxtIo.GetField(name).GetValue(null);

        public static T Get<T>(F_Main f, string name) => (T)typeof(F_Main).GetField(name, Own).GetValue(f);

        public static void Call(F_Main f, string name) => typeof(F_Main).GetMethod(name, Own).Invoke(f, new object[] { null, EventArgs.Empty });

        public static string Status(F_Main f, string label) => Get<StatusStrip>(f, "g_Statu").Items[label].Text;

        public static F_Main Start()
        {
            var f = new F_Main();
            foreach (string dialog in new[] { "g_OpenFile", "g_SelFile", "g_OpenSplitFile" })
            {
                // Mono's dialogs open in the folder remembered in ~/.mono/mwf_config, which may be gone.
                Get<OpenFileDialog>(f, dialog).InitialDirectory = Path.GetTempPath();
            }
            f.Show();
            Application.DoEvents();
            return f;
        }

        /// <summary>Pumps the UI thread until the condition holds, failing after 30 s.</summary>
        public static void Pump(Func<bool> until)
        {
            var clock = Stopwatch.StartNew();
            while (!until())
            {
                Assert.True(clock.ElapsedMilliseconds < 30000, "timed out");
                Application.DoEvents();
                Thread.Sleep(5);
            }
        }

        public static void Wait(int ms)
        {
            var clock = Stopwatch.StartNew();
            Pump(() => clock.ElapsedMilliseconds >= ms);
        }

        /// <summary>
        /// Until disposed, answers each dialog or message box that opens, on its own thread, and
        /// adds its caption to captions.
        /// </summary>
        public static IDisposable Answer(List<string> captions, Action<Form> answer)
        {
            var seen = new HashSet<Form>();
            var timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                foreach (Form box in Application.OpenForms.Cast<Form>().ToArray())
                {
                    if (!(box is F_Main) && seen.Add(box))
                    {
                        captions.Add(box.Text);
                        box.Invoke(answer, box);
                    }
                }
            };
            timer.Start();
            return timer;
        }

        /// <summary>Types the file names into a file dialog and accepts it; closes any other box.</summary>
        public static Action<Form> Choose(string files) => box =>
        {
            var name = box.Controls.OfType<ComboBox>().FirstOrDefault(c => c.Visible && c.DropDownStyle == ComboBoxStyle.DropDown);
            if (name == null)
            {
                box.Close();
                return;
            }
            name.Text = files;
            ((Button)box.AcceptButton).PerformClick();
        };

        public static void Ok(Form box) => box.DialogResult = DialogResult.OK;
    }
}
