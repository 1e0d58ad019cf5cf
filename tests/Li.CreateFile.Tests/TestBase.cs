using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

// Windows Forms under Mono: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Li.CreateFile.Tests
{
    /// <summary>
    /// Gives each test an empty folder, and points MyConfig at a copy of the program there, so that
    /// no test saves settings beside the test host.
    /// </summary>
    public abstract class TestBase : IDisposable
    {
        protected readonly string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
        protected readonly string exe;
        readonly List<Form> forms = new List<Form>();

        protected TestBase()
        {
            Directory.CreateDirectory(dir);
            exe = Path.Combine(dir, "Li.CreateFile.exe");
            MyConfig.ConfigPath = exe;
        }

        public void Dispose()
        {
            forms.ForEach(form => form.Dispose());
            Directory.Delete(dir, true);
        }

        /// <summary>
        /// Creates and shows Form1 as Program.Main does, so that Form1_Load runs.
        /// </summary>
        protected Form1 Start()
        {
            Form1 form = new Form1();
            forms.Add(form);
            form.Show();
            return form;
        }

        protected static T Find<T>(Form form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true).Single();
        }

        protected static string[] Texts(ComboBox combo)
        {
            return combo.Items.Cast<object>().Select(combo.GetItemText).ToArray();
        }

        /// <summary>
        /// Raises one of a control's protected events, such as OnDoubleClick, as the user's action would.
        /// </summary>
        protected static void Raise(Control control, string method, EventArgs e)
        {
            typeof(Control).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { e });
        }

        /// <summary>
        /// Runs the action; each modal dialog that it opens is handed to answer, which must close it.
        /// </summary>
        protected static void WithDialogs(Action action, Action<Form> answer)
        {
            using (Timer timer = new Timer { Interval = 100 })
            {
                timer.Tick += (sender, e) =>
                {
                    foreach (Form dialog in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                    {
                        answer(dialog);
                    }
                };
                timer.Start();
                action();
            }
        }

        /// <summary>
        /// Runs the action, closes each MessageBox that it shows and returns their texts.
        /// </summary>
        protected static List<string> Messages(Action action)
        {
            List<string> texts = new List<string>();
            WithDialogs(action, box =>
            {
                texts.Add((string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box));
                box.Close();
            });
            return texts;
        }

        /// <summary>
        /// Copies the built program, with its own .exe.config, into the test's folder.
        /// </summary>
        protected void CopyProgram()
        {
            foreach (string file in Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory))
            {
                File.Copy(file, Path.Combine(dir, Path.GetFileName(file)));
            }
        }

        /// <summary>
        /// Runs a program of the copy under Mono and returns what it printed.
        /// </summary>
        protected string Run(string program, string arguments = "")
        {
            ProcessStartInfo start = new ProcessStartInfo("mono", string.Format("\"{0}\" {1}", Path.Combine(dir, program), arguments))
            {
                UseShellExecute = false,
                RedirectStandardOutput = true
            };
            using (Process process = Process.Start(start))
            {
                bool exited = process.WaitForExit(60000);
                if (!exited)
                {
                    process.Kill();
                }
                Assert.True(exited, program + " did not exit");
                return process.StandardOutput.ReadToEnd();
            }
        }
    }
}
