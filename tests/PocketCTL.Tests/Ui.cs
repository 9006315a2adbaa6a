using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PocketCTL.Tests
{
    /// <summary>
    /// Drives the program's forms as a user would: message boxes are answered with OK, private
    /// controls and handlers are reached by name. The registry lives under a HOME of its own.
    /// </summary>
    internal static class Ui
    {
        internal const string SettingsKey = "SOFTWARE\\vallazo\\PocketCTL\\1.0";
        internal static readonly string Home = Path.Combine(Path.GetTempPath(), "pocketctl-tests-" + Process.GetCurrentProcess().Id);

        static Ui()
        {
            Directory.CreateDirectory(Home);
            Environment.SetEnvironmentVariable("HOME", Home);
        }

        /// <summary>
        /// Starts the main window on fresh settings, as on the first launch.
        /// </summary>
        internal static FormPocketCTL FirstStart()
        {
            Registry.CurrentUser.DeleteSubKeyTree("SOFTWARE\\vallazo", false);
            return new FormPocketCTL();
        }

        internal static object Setting(string name)
        {
            using (RegistryKey k = Registry.CurrentUser.OpenSubKey(SettingsKey))
            {
                return k.GetValue(name);
            }
        }

        /// <summary>
        /// Runs action and presses OK on every message box it shows; returns their texts.
        /// </summary>
        internal static List<string> AnsweringMessages(Action action)
        {
            List<string> Texts = new List<string>();
            Timer t = new Timer();
            t.Interval = 50;
            t.Tick += (s, e) =>
            {
                foreach (Form f in new List<Form>(Application.OpenForms.Cast()))
                {
                    FieldInfo Text = f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                    if (Text == null) continue;
                    Texts.Add((string)Text.GetValue(f));
                    f.Close();
                }
            };
            t.Start();
            try
            {
                action();
            }
            finally
            {
                t.Dispose();
            }
            return Texts;
        }

        private static IEnumerable<Form> Cast(this FormCollection forms)
        {
            foreach (Form f in forms) yield return f;
        }

        internal static T Get<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(o);
        }

        internal static void Set(object o, string name, object value)
        {
            o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).SetValue(o, value);
        }

        /// <summary>
        /// Calls an event handler of the form, as its control would.
        /// </summary>
        internal static void Handle(object o, string handler, EventArgs e)
        {
            o.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(o, new object[] { o, e });
        }
    }
}
