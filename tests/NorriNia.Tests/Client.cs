using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;
using OrderOnlineLibrary.Tests;
using Xunit;

// FrmMain, the settings and the server connection are static state of one process: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace NorriNia.Tests
{
    /// <summary>
    /// The device: a registry of its own (Mono keeps HKLM under MONO_REGISTRY_PATH), the main
    /// form's settings and the server connection pointed at the clients' server, and the modal
    /// dialogs a job opens answered as a user would.
    /// </summary>
    public static class Device
    {
        public const string KeyName = "Software\\DraraLix\\MassClient";

        static Device()
        {
            Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(Path.GetTempPath(), "norrinia-registry-" + Guid.NewGuid().ToString("N")));
        }

        public static void Registry(params string[] values)
        {
            Microsoft.Win32.Registry.LocalMachine.DeleteSubKeyTree(KeyName, false);
            if (values.Length == 0) return;
            using (RegistryKey key = Microsoft.Win32.Registry.LocalMachine.CreateSubKey(KeyName))
                for (int i = 0; i + 1 < values.Length; i += 2)
                    key.SetValue(values[i], values[i + 1]);
        }

        public static T Get<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public).GetValue(o);
        }

        public static object Call(object o, string method, params object[] args)
        {
            try
            {
                return o.GetType().GetMethods(BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public)
                    .First(m => m.Name == method && m.GetParameters().Length == args.Length).Invoke(o, args);
            }
            catch (TargetInvocationException e) { throw e.InnerException; }
        }

        /// <summary>A click on the control (button or menu item) the form names so.</summary>
        public static void Click(object form, string handler)
        {
            Call(form, handler, null, EventArgs.Empty);
            System.Windows.Forms.Application.DoEvents();
        }

        static readonly Queue<KeyValuePair<Type, Action<Form>>> answers = new Queue<KeyValuePair<Type, Action<Form>>>();
        /// <summary>The texts of the message boxes shown (and closed with their default button).</summary>
        public static readonly List<string> Messages = new List<string>();
        // Two timers: Mono fires no timer again while its own tick runs, and a message box may open inside an answer.
        [ThreadStatic] static Timer timer, messageTimer;

        /// <summary>The next dialog of type T that opens is handed to answer, which closes it.</summary>
        public static void Answer<T>(Action<T> answer) where T : Form
        {
            answers.Enqueue(new KeyValuePair<Type, Action<Form>>(typeof(T), f => answer((T)f)));
            CloseMessages();
        }

        /// <summary>Closes every message box (on the calling thread's message loop), recording its text.</summary>
        public static void CloseMessages()
        {
            if (timer == null)
            {
                timer = new Timer { Interval = 50 };
                timer.Tick += (o, e) => Tick(false);
                timer.Start();
                messageTimer = new Timer { Interval = 50 };
                messageTimer.Tick += (o, e) => Tick(true);
                messageTimer.Start();
            }
        }

        /// <summary>Loaded and shown (a form's Load may pump messages before it is done).</summary>
        static bool Shown(Form f)
        {
            return (bool)typeof(Form).GetField("shown_raised", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);
        }

        static void Tick(bool messages)
        {
            foreach (Form f in System.Windows.Forms.Application.OpenForms.Cast<Form>().ToArray())
            {
                if (!f.Visible || !f.Modal) continue;
                if (f.GetType().Name == "MessageBoxForm" && messages)
                {
                    FieldInfo text = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    Messages.Add(text == null ? f.Text : (string)text.GetValue(f));
                    Console.Error.WriteLine("MSG " + Messages[Messages.Count - 1]);
                    // Its first button: OK, or Yes.
                    f.Controls.OfType<Button>().First().PerformClick();
                }
                else if (!messages && answers.Count > 0 && answers.Peek().Key.IsInstanceOfType(f) && Shown(f))
                {
                    // Run outside the tick (Mono fires no timer again while its tick runs), so a
                    // dialog the answer opens is answered too.
                    Action<Form> answer = answers.Dequeue().Value;
                    f.BeginInvoke(new Action(() =>
                    {
                        try { answer(f); }
                        catch (Exception x)
                        {
                            // A failed answer closes the dialog; the test sees it in Messages.
                            Messages.Add("Answer to " + f.GetType().Name + " failed: " + x.Message);
                            Console.Error.WriteLine("MSG " + Messages[Messages.Count - 1]);
                            f.Close();
                        }
                        // Wakes the dialog's loop, which looks at its DialogResult only after a message.
                        if (!f.IsDisposed) f.BeginInvoke(new Action(() => { }));
                    }));
                }
            }
        }

        /// <summary>The settings and connection FrmMain makes at start, on the registry given.</summary>
        public static FrmMain Start(Server server, params string[] registry)
        {
            Uri url = new Uri(server.Url);
            Registry(new[] { "ServerName", url.Host + ":" + url.Port, "AccessKey", "key", "AutoKundnr", "" }.Concat(registry).ToArray());
            CloseMessages();
            FrmMain main = new FrmMain();
            main.Show();
            System.Windows.Forms.Application.DoEvents();
            return main;
        }
    }
}
