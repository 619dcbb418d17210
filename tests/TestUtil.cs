using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

// The forms and MessageBox share one UI thread per test; running tests one at a time keeps them apart.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    static class TestUtil
    {
        const BindingFlags All = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

        /// <summary>The stand-in's loopback address: STUB_NET (as scripts/stubs.sh uses it) + "." + host.</summary>
        public static string StubIp(int host)
        {
            return (Environment.GetEnvironmentVariable("STUB_NET") ?? "127.0.0") + "." + host;
        }

        /// <summary>The project's root folder (the one holding ALNORIO.slnx), above the test assembly.</summary>
        public static string FindRoot()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(dir, "ALNORIO.slnx")))
                dir = Path.GetDirectoryName(dir.TrimEnd('/'));
            return dir;
        }

        public static T Get<T>(object target, string name)
        {
            Type type = target as Type ?? target.GetType();
            for (; type != null; type = type.BaseType)
            {
                FieldInfo f = type.GetField(name, All);
                if (f != null) return (T)f.GetValue(target is Type ? null : target);
                PropertyInfo p = type.GetProperty(name, All);
                if (p != null) return (T)p.GetValue(target is Type ? null : target);
            }
            throw new MissingMemberException(name);
        }

        public static object Call(object target, string name, params object[] args)
        {
            Type type = target as Type ?? target.GetType();
            for (; type != null; type = type.BaseType)
            {
                foreach (MethodInfo m in type.GetMethods(All))
                {
                    if (m.Name == name && m.GetParameters().Length == args.Length)
                        return m.Invoke(target is Type ? null : target, args);
                }
            }
            throw new MissingMethodException(name);
        }

        /// <summary>Raises a designer-wired handler such as buttonConnect_Click.</summary>
        public static void Click(object form, string handler)
        {
            Call(form, handler, form, EventArgs.Empty);
        }

        /// <summary>Runs the action; every message box it shows is recorded (caption, then text) and closed.</summary>
        public static List<string> Messages(Action action)
        {
            var shown = new List<string>();
            var timer = new Timer { Interval = 50 };
            timer.Tick += delegate
            {
                foreach (Form f in new List<Form>(OpenForms()))
                {
                    FieldInfo text = f.GetType().GetField("msgbox_text", All);
                    if (text == null) continue;
                    shown.Add(f.Text + ": " + text.GetValue(f));
                    f.Close();
                }
            };
            timer.Start();
            try { action(); }
            finally { timer.Stop(); timer.Dispose(); }
            return shown;
        }

        static IEnumerable<Form> OpenForms()
        {
            foreach (Form f in Application.OpenForms) yield return f;
        }

        /// <summary>Lets queued window messages and timers run for the given time.</summary>
        public static void Pump(int milliseconds)
        {
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            while (DateTime.Now < end)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
        }

        /// <summary>Pumps messages until the condition holds or the time is up; returns the condition.</summary>
        public static bool WaitFor(Func<bool> condition, int milliseconds = 5000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            while (!condition() && DateTime.Now < end)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
            return condition();
        }
    }
}
