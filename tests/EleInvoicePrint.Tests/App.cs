using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using EleInvoicePrint;
using Microsoft.Win32;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace EleInvoicePrint.Tests
{
    /// <summary>
    /// Runs Form1 as Program starts it, on an STA thread under the X display. Message boxes are
    /// read and answered by a WinForms timer on the same thread; the text of each is kept.
    /// </summary>
    public class App
    {
        public static readonly string Dir;

        static App()
        {
            // The test host's base directory has no trailing separator, unlike a program's, and
            // Form1 appends file names to it.
            string dir = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/') + "/";
            AppDomainSetup setup = (AppDomainSetup)typeof(AppDomain).GetProperty("SetupInformationNoCopy", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(AppDomain.CurrentDomain);
            setup.ApplicationBase = dir;
            Dir = AppDomain.CurrentDomain.BaseDirectory;
        }

        public Form1 Form;
        public readonly List<string> Messages = new List<string>();
        /// <summary>Answer to the next message boxes (Yes/No questions); OK otherwise.</summary>
        public DialogResult Answer = DialogResult.OK;
        /// <summary>Called for every other dialog form that opens (file and folder dialogs).</summary>
        public Action<Form> OnDialog;

        /// <summary>
        /// Removes the databases, cfg/, the trial records and the saved settings; the settings
        /// start again from the program's shipped App.config.
        /// </summary>
        public static void Reset()
        {
            File.Copy(Dir + "EleInvoicePrint.App.config", AppDomain.CurrentDomain.SetupInformation.ConfigurationFile, true);
            foreach (string db in Directory.GetFiles(Dir, "*.mdb"))
            {
                File.Delete(db);
            }
            if (Directory.Exists(Dir + "cfg"))
            {
                Directory.Delete(Dir + "cfg", true);
            }
            Registry.CurrentUser.DeleteSubKeyTree("Software\\EleInvoicePrint", false);
            Registry.CurrentUser.DeleteSubKeyTree("Software\\EleInvoicePrintBak", false);
        }

        /// <summary>Starts Form1 (Form1_Load runs) and runs the steps on its thread.</summary>
        public static void Run(Action<App> steps)
        {
            Exception error = null;
            Thread thread = new Thread(() =>
            {
                App app = new App();
                System.Windows.Forms.Timer closer = new System.Windows.Forms.Timer { Interval = 50 };
                closer.Tick += (s, e) => app.CloseDialogs();
                closer.Start();
                try
                {
                    // Mono's WindowsFormsSynchronizationContext posts through one control made on
                    // the first UI thread of the process; each run's workers need one on theirs.
                    Control invoker = new Control();
                    invoker.CreateControl();
                    typeof(WindowsFormsSynchronizationContext).GetField("invoke_control", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, invoker);
                    Form1.RecordDbName = "InvoiceRecord.mdb";
                    Form1.SoftwareConfDbName = "SoftwareConf.mdb";
                    app.Form = new Form1();
                    app.Form.Show();
                    app.Pump(200);
                    steps(app);
                }
                catch (Exception ex)
                {
                    error = ex;
                }
                finally
                {
                    closer.Stop();
                    if (app.Form != null)
                    {
                        app.Form.Dispose();
                    }
                }
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            thread.Join();
            if (error != null)
            {
                throw new Exception("UI steps failed", error);
            }
        }

        private void CloseDialogs()
        {
            foreach (Form f in new List<Form>(Application.OpenForms.Cast<Form>()))
            {
                if (f.GetType().Name == "MessageBoxForm")
                {
                    Messages.Add((string)f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f));
                    f.DialogResult = Answer;
                }
                else if (f != Form && f.Modal && OnDialog != null)
                {
                    OnDialog(f);
                }
            }
        }

        /// <summary>Lets timers, background workers and dialogs run for the given time.</summary>
        public void Pump(int milliseconds)
        {
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            while (DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        /// <summary>The last message box text, or "" when none was shown.</summary>
        public string Last
        {
            get { return Messages.Count == 0 ? "" : Messages[Messages.Count - 1]; }
        }

        public T Get<T>(string field)
        {
            return (T)typeof(Form1).GetField(field, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(Form);
        }

        public void Set(string control, string text)
        {
            Get<Control>(control).Text = text;
        }

        public string Text(string control)
        {
            return Get<Control>(control).Text;
        }

        /// <summary>Calls a handler of Form1, such as button35_Click, as its control would.</summary>
        public void Call(string handler, EventArgs args = null)
        {
            MethodInfo method = typeof(Form1).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance);
            try
            {
                method.Invoke(Form, new object[] { null, args ?? EventArgs.Empty });
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }

        /// <summary>Signs in with the given user number and password.</summary>
        public void Login(string user, string password)
        {
            Set("textBox27", user);
            Set("textBox28", password);
            Call("button35_Click");
        }
    }
}
