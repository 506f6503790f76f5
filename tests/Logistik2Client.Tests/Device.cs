using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using OrderOnlineLibrary.Tests;

namespace Logistik2Client.Tests
{
    /// <summary>
    /// The handheld as a user works it: the main form connected to the clients' server, clicks
    /// on the forms' own handlers, and the modal dialogs a job opens answered in turn (message
    /// boxes closed with OK, their texts kept).
    /// </summary>
    public static class Device
    {
        public static readonly List<string> Messages = new List<string>();
        static readonly List<Exception> failures = new List<Exception>();
        static readonly List<KeyValuePair<Type, Action<Form>>> answers = new List<KeyValuePair<Type, Action<Form>>>();
        // A WinForms timer ticks on the message loop of the thread that made it; tests may run on several.
        [ThreadStatic] static Timer timer;

        /// <summary>FrmMain started on a registry pointing at the server, as after the settings were saved.</summary>
        public static FrmMain Start(Server server, params string[] registry)
        {
            Uri url = new Uri(server.Url);
            StartTests.SetRegistry(new[] { "ServerName", url.Host + ":" + url.Port }.Concat(registry).ToArray());
            Messages.Clear();
            answers.Clear();
            failures.Clear();
            if (timer == null)
            {
                timer = new Timer { Interval = 50 };
                timer.Tick += Tick;
                timer.Start();
            }
            FrmMain main = new FrmMain();
            main.Show();
            System.Windows.Forms.Application.DoEvents();
            return main;
        }

        /// <summary>
        /// The next dialog of type T that opens (answers of one type in turn) is handed to answer (run outside the timer, so it
        /// may open dialogs itself); the dialog is closed afterwards if it is still open.
        /// </summary>
        public static void Answer<T>(Action<T> answer) where T : Form
        {
            answers.Add(new KeyValuePair<Type, Action<Form>>(typeof(T), f =>
            {
                try { Activate(f); answer((T)f); }
                catch (Exception e) { failures.Add(e); }
                if (f.Visible) f.Close();
            }));
        }

        /// <summary>Shows the form modally, as FrmMain opens it, worked by act; fails with what failed in it.</summary>
        public static void Dialog<T>(T form, Action<T> act) where T : Form
        {
            form.Shown += (s, e) => form.BeginInvoke((MethodInvoker)(() =>
            {
                try { Activate(form); act(form); }
                catch (Exception x) { failures.Add(x); }
                if (form.Visible) form.Close();
            }));
            form.Tag = "answered";
            using (form)
                form.ShowDialog();
            if (failures.Count > 0)
                throw new Exception("In the dialogs", failures[0]);
        }

        static void Tick(object sender, EventArgs e)
        {
            foreach (Form f in System.Windows.Forms.Application.OpenForms.Cast<Form>().ToArray())
            {
                if (!f.Visible || !f.Modal || f.Tag as string == "answered") continue;
                if (f.GetType().Name == "MessageBoxForm")
                {
                    FieldInfo text = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    Messages.Add(text == null ? f.Text : (string)text.GetValue(f));
                    f.DialogResult = DialogResult.OK;
                    f.Tag = null;
                    f.Close();
                }
                else if (answers.Any(x => x.Key.IsInstanceOfType(f)))
                {
                    var answer = answers.First(x => x.Key.IsInstanceOfType(f));
                    answers.Remove(answer);
                    Action<Form> a = answer.Value;
                    f.Tag = "answered";
                    f.BeginInvoke((MethodInvoker)(() => { a(f); f.Tag = null; }));
                }
                else if (f.Tag == null)
                    f.Tag = DateTime.Now;
                else if (f.Tag is DateTime && DateTime.Now - (DateTime)f.Tag > TimeSpan.FromSeconds(10))
                {
                    // A dialog the test did not expect: closed, and the test fails.
                    failures.Add(new Exception("Unexpected dialog " + f.GetType().Name + " \"" + f.Text + "\""));
                    f.Close();
                }
            }
        }

        /// <summary>The dialog comes to the front as on the device (Xvfb has no window manager to activate it).</summary>
        static void Activate(Form f)
        {
            f.Activate();
            System.Windows.Forms.Application.DoEvents();
            if (Form.ActiveForm != f)
                typeof(Form).GetMethod("OnActivated", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, new object[] { EventArgs.Empty });
            System.Windows.Forms.Application.DoEvents();
        }

        static MethodInfo Method(object o, string name, int args)
        {
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                MethodInfo m = t.GetMethods(BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly)
                    .FirstOrDefault(x => x.Name == name && x.GetParameters().Length == args);
                if (m != null) return m;
            }
            throw new MissingMethodException(o.GetType().Name, name);
        }

        public static object Call(object o, string method, params object[] args)
        {
            try { return Method(o, method, args.Length).Invoke(o, args); }
            catch (TargetInvocationException e) { throw e.InnerException; }
        }

        /// <summary>Runs the message loop until done is true, for up to five seconds (a scan is handled on a timer).</summary>
        public static void WaitFor(Func<bool> done)
        {
            for (int i = 0; i < 100 && !done(); i++) { System.Windows.Forms.Application.DoEvents(); System.Threading.Thread.Sleep(50); }
        }

        /// <summary>A click on the control whose Click handler is named so.</summary>
        public static void Click(object form, string handler)
        {
            Call(form, handler, null, EventArgs.Empty);
            System.Windows.Forms.Application.DoEvents();
        }

        public static T Get<T>(object o, string field)
        {
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(field, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly);
                if (f != null) return (T)f.GetValue(o);
            }
            throw new MissingFieldException(o.GetType().Name, field);
        }

        public static void Type(object form, string field, string text)
        {
            Get<Control>(form, field).Text = text;
        }
    }
}
