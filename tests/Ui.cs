// Test helper: runs a piece of the program on its own UI thread, answers the modal forms that it
// opens (message boxes and the program's dialogs) and reaches private members by reflection.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace LanveRia.Tests
{
    public static class Ui
    {
        const BindingFlags All = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;
        public const string Key = @"Software\ELTANIA\LanveRiaC";
        public static readonly string Url = "http://127.0.0.1:" + Environment.GetEnvironmentVariable("LANVERIA_PORT");

        /// <summary>Runs body on a new UI thread. Each modal form that opens meanwhile is written to
        /// the returned list (a message box as "caption: text", another form by its type name) and
        /// handed once to answer, which closes it or works its controls.</summary>
        public static List<string> Run(Action body, Action<Form, string> answer)
        {
            var seen = new List<string>();
            Exception error = null;
            var thread = new Thread(() =>
            {
                var handled = new HashSet<Form>();
                var timer = new System.Windows.Forms.Timer { Interval = 50 };
                timer.Tick += (s, e) =>
                {
                    foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
                    {
                        if (!f.Modal || !f.Visible || handled.Contains(f))
                            continue;
                        handled.Add(f);
                        string text = f.GetType().Name == "MessageBoxForm"
                            ? f.Text + ": " + Get(f, "msgbox_text") : f.GetType().Name;
                        seen.Add(text);
                        // Answered after this tick returns, so that the timer ticks on for the
                        // message boxes that the answer itself opens.
                        f.BeginInvoke((Action)(() =>
                        {
                            try { answer(f, text); }
                            catch (Exception ex) { error = error ?? ex; f.DialogResult = DialogResult.Cancel; }
                        }));
                    }
                };
                timer.Start();
                try { body(); }
                catch (Exception ex) { error = error ?? (ex is TargetInvocationException ? ex.InnerException : ex); }
                timer.Stop();
                foreach (Form f in handled.Concat(Application.OpenForms.Cast<Form>().ToArray()))
                    f.Dispose();
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            Assert.True(thread.Join(TimeSpan.FromSeconds(60)), "UI thread hangs; seen: " + string.Join(" | ", seen));
            if (error != null)
                throw new Exception("seen: " + string.Join(" | ", seen), error);
            return seen;
        }

        /// <summary>Answers every message box with Yes (an OK box closes the same way) and
        /// cancels every other dialog.</summary>
        public static void Yes(Form f, string text) =>
            f.DialogResult = text.Contains(": ") ? DialogResult.Yes : DialogResult.Cancel;

        public static object Get(object o, string name)
        {
            for (var t = o.GetType(); t != null; t = t.BaseType)
            {
                var f = t.GetField(name, All | BindingFlags.DeclaredOnly);
                if (f != null)
                    return f.GetValue(o);
            }
            throw new MissingMemberException(o.GetType().Name, name);
        }

        public static T Get<T>(object o, string name) => (T)Get(o, name);

        public static void Set(object o, string name, object value) => o.GetType().GetField(name, All).SetValue(o, value);

        public static object Call(object o, string name, params object[] args) =>
            o.GetType().GetMethod(name, All).Invoke(o, args);

        /// <summary>Raises a control's event (OnLeave, OnClick, …) the way Windows Forms does, so
        /// the handler that the designer joined to it runs.</summary>
        public static void Raise(Control c, string onEvent, EventArgs e = null) =>
            c.GetType().GetMethod(onEvent, All).Invoke(c, new object[] { e ?? EventArgs.Empty });

        /// <summary>Lets the UI thread work until done holds, ten seconds at most.</summary>
        public static void Until(Func<bool> done)
        {
            var end = DateTime.Now.AddSeconds(10);
            while (!done() && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        /// <summary>A fresh registry key for the program, and a fresh download folder.</summary>
        public static string Fresh(params string[] pairs)
        {
            Registry.CurrentUser.DeleteSubKeyTree(Key, false);
            string dir = Path.Combine(Path.GetTempPath(), "lanveria_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            using (var key = Registry.CurrentUser.CreateSubKey(Key))
                for (int i = 0; i + 1 < pairs.Length; i += 2)
                    key.SetValue(pairs[i], pairs[i + 1].Replace("{dir}", dir));
            return dir;
        }

        /// <summary>Complete settings pointing at the stand-in, with the start-time app update off.</summary>
        public static string Complete(params string[] more) => Fresh(new[] {
            "URL_VELVEVIA", Url, "URL_APP", Url + "/_kfeviewer", "Lizenz", "ABCDEFGHIJ0123456789",
            "Software", "ABCDEFGH-1234", "DL_Path", "{dir}\\", "ChkUpdate", "FALSE", "ChkBackup", "FALSE" }.Concat(more).ToArray());

        public static readonly string Data = Environment.GetEnvironmentVariable("LANVERIA_DATA");

        /// <summary>The main window with complete settings, shown, its start timer stopped.</summary>
        public static Main_wnd Open()
        {
            var w = new Main_wnd();
            w.Show();
            Get<System.Windows.Forms.Timer>(w, "timer").Stop();
            return w;
        }

        /// <summary>Gives the main window the test's own granted rights text and fills the lists
        /// from it, as PshRechte_Click does after a granted answer.</summary>
        public static void Grant(Main_wnd w, string expired, params string[] suppliers)
        {
            string n = Environment.NewLine;
            Func<string[], string> list = a => string.Join("," + n, a.Select(x => "    \"" + x + "\"")) + n;
            string[] methods = { "constant", "communication", "date", "supplier", "supplier_shortcut",
                "supplier_construction_time", "article", "article_group", "manufacturer", "version" };
            string rights = "{" + n + "  \"status\": true," + n + "  \"date_expired\": \"" + expired + "\"," + n
                + "  \"methods\": [" + n + list(methods) + "  ]," + n
                + "  \"supplier\": [" + n + list(suppliers.Length > 0 ? suppliers : new[] { "GHNORD", "GHSUED" }) + "  ]" + n + "}";
            Get<TextBox>(w, "_Textbox").Text = rights;
            Call(w, "Fill_Cmb1_Methode", rights);
            if ((bool)Call(w, "CheckLicenceTimeOut"))
                Call(w, "Fill_Cmb2_GH", rights);
        }

        public static string Read(string name) => (string)Registry.GetValue(@"HKEY_CURRENT_USER\" + Key, name, null);
    }
}
