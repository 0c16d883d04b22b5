using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using CalmeVik.GBMMS.Facade;
using CalmeVik.GBMMS.Facade.SqlHelper;
using Mono.Data.Sqlite;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace POS.Tests
{
    /// <summary>
    /// A fresh SQLite database per test, built from the shipped schema and the sample data,
    /// with the sample cashier zhang (all rights) logged in.
    /// </summary>
    public static class TestDb
    {
        public static string Create()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            string file = Path.Combine(Path.GetTempPath(), "pos-test-" + Guid.NewGuid().ToString("N") + ".db");
            using (SqliteConnection conn = new SqliteConnection("Data Source=" + file))
            {
                conn.Open();
                foreach (string sql in new[] { "gbmms.sql", "sample-data.sql" })
                {
                    using (SqliteCommand cmd = new SqliteCommand(File.ReadAllText(Path.Combine(dir, sql)), conn))
                    {
                        cmd.ExecuteNonQuery();
                    }
                }
            }
            DbHelper.ConnectionString = "Data Source=" + file;
            UserLogin.Login("zhang", "123");
            return file;
        }

        public static object Scalar(string sql, params object[] args)
        {
            return DbHelper.Scalar(sql, args);
        }
    }

    /// <summary>
    /// Closes every message box (and any other modal window the test names) that opens while
    /// it runs, and keeps their texts, so refusals can be asserted without a window left open.
    /// </summary>
    public sealed class ModalWatcher : IDisposable
    {
        public readonly List<string> Texts = new List<string>();

        /// <summary>
        /// The button every message box is answered with.
        /// </summary>
        public DialogResult MessageAnswer = DialogResult.Cancel;
        private readonly Timer timer = new Timer();
        private readonly Func<Form, DialogResult?> answer;

        /// <param name="answer">for a form other than a message box: the result to close it with, or null to leave it</param>
        public ModalWatcher(Func<Form, DialogResult?> answer = null)
        {
            this.answer = answer;
            timer.Interval = 50;
            timer.Tick += delegate { Sweep(); };
            timer.Start();
        }

        private void Sweep()
        {
            foreach (Form form in new List<Form>(Application.OpenForms.Count == 0 ? new Form[0] : ToArray()))
            {
                if (!form.Visible || !form.Modal)
                {
                    continue;
                }
                if (form.GetType().Name == "MessageBoxForm")
                {
                    Texts.Add(MessageText(form));
                    form.DialogResult = MessageAnswer;
                    form.Close();
                }
                else if (answer != null)
                {
                    DialogResult? result = answer(form);
                    if (result.HasValue)
                    {
                        form.DialogResult = result.Value;
                    }
                }
            }
        }

        private static Form[] ToArray()
        {
            Form[] forms = new Form[Application.OpenForms.Count];
            ((System.Collections.ICollection)Application.OpenForms).CopyTo(forms, 0);
            return forms;
        }

        private static string MessageText(Form form)
        {
            FieldInfo field = form.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
            return field != null ? (string)field.GetValue(form) : form.Text;
        }

        public void Dispose()
        {
            timer.Stop();
            timer.Dispose();
        }
    }

    /// <summary>
    /// Calls the private handlers and reads the private controls of a form, as the Designer's
    /// wiring would.
    /// </summary>
    public static class Ui
    {
        private const BindingFlags All = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

        public static T Get<T>(object target, string name)
        {
            for (Type t = target.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo field = t.GetField(name, All);
                if (field != null)
                {
                    return (T)field.GetValue(target);
                }
            }
            throw new MissingMemberException(target.GetType().Name, name);
        }

        public static object Call(object target, string name, params object[] args)
        {
            for (Type t = target.GetType(); t != null; t = t.BaseType)
            {
                foreach (MethodInfo method in t.GetMethods(All))
                {
                    if (method.Name == name && method.GetParameters().Length == args.Length)
                    {
                        return method.Invoke(target, args);
                    }
                }
            }
            throw new MissingMethodException(target.GetType().Name, name);
        }

        /// <summary>
        /// Sends a key to a KeyDown handler.
        /// </summary>
        public static void Key(object target, string handler, Keys key)
        {
            Call(target, handler, null, new KeyEventArgs(key));
        }
    }
}
