using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using TDD_ANPNProgramme;

namespace Tests
{
    /// <summary>
    /// Runs the program as Program.Main starts it and drives its window from a timer inside the
    /// message loop; reads and calls the window's private members by name.
    /// </summary>
    static class Ui
    {
        const BindingFlags All = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

        public static void Run(Action<TDDMain> body, params string[] args)
        {
            // The program reads UpdateSet.xml beside its start; under the test host that is the
            // runner's folder.
            string update = System.IO.Path.Combine(Application.StartupPath, "UpdateSet.xml");
            if (!System.IO.File.Exists(update))
                System.IO.File.Copy(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "UpdateSet.xml"), update);
            Exception error = null;
            Timer t = new Timer { Interval = 700 };
            t.Tick += (s, e) =>
            {
                t.Stop();
                TDDMain f = Application.OpenForms.OfType<TDDMain>().First();
                try { body(f); }
                catch (Exception ex) { error = ex; }
                finally { Application.Exit(); }
            };
            t.Start();
            typeof(TDDMain).Assembly.GetType("TDD_ANPNProgramme.Program").GetMethod("Main", All).Invoke(null, new object[] { args });
            if (error != null) throw new Exception(error.Message, error);
        }

        /// <summary>Runs act on the next window other than TDDMain that opens, then closes it.</summary>
        public static void OnDialog(Action<Form> act, string typeName = null)
        {
            Timer t = new Timer { Interval = 100 };
            t.Tick += (s, e) =>
            {
                Form d = Application.OpenForms.Cast<Form>().LastOrDefault(f => !(f is TDDMain) && f.Visible && (typeName == null || f.GetType().Name == typeName));
                if (d == null) return;
                t.Stop();
                try { act(d); } finally { d.Close(); }
            };
            t.Start();
        }

        /// <summary>Answers the next file dialog with path, as a person types it and presses Save or Open.</summary>
        public static void ChooseFile(string path)
        {
            OnDialog(d =>
            {
                Control[] all = Flatten(d).ToArray();
                all.OfType<ComboBox>().First(c => c.Text == "Default").Text = path;
                all.OfType<Button>().First(b => b.Text == "Save" || b.Text == "Open").PerformClick();
            }, "DialogForm");
        }

        /// <summary>Collects the text of the next message box and closes it.</summary>
        public static void OnMessage(System.Collections.Generic.List<string> messages)
        {
            OnDialog(d => messages.Add(Get<string>(d, "msgbox_text")), "MessageBoxForm");
        }

        static System.Collections.Generic.IEnumerable<Control> Flatten(Control c)
        {
            foreach (Control x in c.Controls)
            {
                yield return x;
                foreach (Control y in Flatten(x)) yield return y;
            }
        }

        public static T Get<T>(object o, string name)
        {
            Type type = o as Type ?? o.GetType();
            FieldInfo f = type.GetField(name, All);
            return (T)(f != null ? f.GetValue(o is Type ? null : o) : type.GetProperty(name, All).GetValue(o is Type ? null : o));
        }

        public static void Set(object o, string name, object value)
        {
            o.GetType().GetField(name, All).SetValue(o, value);
        }

        public static object Call(object o, string name, params object[] args)
        {
            return o.GetType().GetMethod(name, All).Invoke(o, args);
        }

        public static void Pump()
        {
            for (int i = 0; i < 5; i++) Application.DoEvents();
        }
    }
}
