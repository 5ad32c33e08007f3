using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace TellaRix.Tests
{
    /// <summary>
    /// A program folder of the test's own, holding a copy of the built main database, and a
    /// status strip laid out as the main window's.
    /// </summary>
    public sealed class Workspace : IDisposable
    {
        public readonly string ProgramPath;
        public readonly StatusStrip Status;

        public Workspace()
        {
            ProgramPath = Path.Combine(Path.GetTempPath(), "tellarix-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(ProgramPath, "Data"));
            string built = Path.Combine(Path.GetDirectoryName(typeof(Workspace).Assembly.Location), "Data", "TellaRix.db");
            File.Copy(built, MainDatabase);
            Status = new StatusStrip();
            Status.Items.Add(new ToolStripStatusLabel());
            Status.Items.Add(new ToolStripProgressBar());
        }

        public string MainDatabase { get { return Path.Combine(ProgramPath, "Data", "TellaRix.db"); } }

        public string File_(string name) { return Path.Combine(ProgramPath, name); }

        /// <summary>Runs one statement on the main database, with parameters @p0, @p1, ...</summary>
        public object Sql(string sql, params object[] values)
        {
            using (var c = new SQLiteConnection("Data Source=" + MainDatabase))
            {
                c.Open();
                var cmd = c.CreateCommand();
                cmd.CommandText = sql;
                for (int i = 0; i < values.Length; i++)
                    cmd.Parameters.AddWithValue("@p" + i, values[i]);
                return cmd.ExecuteScalar();
            }
        }

        public void Dispose()
        {
            Status.Dispose();
            SQLiteConnection.ClearAllPools();
            try { Directory.Delete(ProgramPath, true); } catch (IOException) { }
        }
    }

    public static class UI
    {
        /// <summary>
        /// Runs open, which shows a modal dialog of type T (or a message box, with T = Form), and
        /// lets fill act on that dialog as a user would once it is up. Fails if no such dialog came.
        /// </summary>
        public static void Dialog<T>(Action open, Action<T> fill) where T : Form
        {
            var before = new HashSet<Form>();
            foreach (Form f in Application.OpenForms) before.Add(f);
            bool seen = false;
            Exception error = null;
            var timer = new Timer { Interval = 50 };
            timer.Tick += delegate
            {
                foreach (Form f in Application.OpenForms)
                {
                    if (!before.Contains(f) && f is T && f.Visible)
                    {
                        timer.Stop();
                        seen = true;
                        try { fill((T)f); }
                        catch (Exception ex) { error = ex; f.Close(); }
                        return;
                    }
                }
            };
            timer.Start();
            try { open(); }
            finally { timer.Stop(); timer.Dispose(); }
            if (error != null) throw new Exception("while filling the dialog", error);
            if (!seen) throw new Exception("no " + typeof(T).Name + " dialog was shown");
        }

        /// <summary>Answers a message box with the given result; returns its text.</summary>
        public static string Answer(Action open, DialogResult answer)
        {
            string text = null;
            Dialog<Form>(open, f =>
            {
                // Mono's message box paints its text: it is kept in a field, not in a Label.
                foreach (FieldInfo fi in f.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic))
                    if (fi.FieldType == typeof(string)) text += fi.GetValue(f) + "\n";
                f.DialogResult = answer;
                f.Close();
            });
            return text;
        }

        /// <summary>
        /// A new recipe window, shown, whose style dialog is answered with the style leaf at
        /// (category, group, style), or cancelled when no style is given.
        /// </summary>
        public static Ricetta NewRecipe(Workspace ws, params string[] style)
        {
            Ricetta r = null;
            Dialog<Stile>(() => r = new Ricetta(ws.ProgramPath, ws.Status), stile =>
            {
                if (style.Length == 0)
                {
                    Click(stile, "button2");
                    return;
                }
                TreeView tree = Get<TreeView>(stile, "treeView1");
                tree.SelectedNode = tree.Nodes[0].Nodes[style[0]].Nodes[style[1]].Nodes[style[2]];
                Click(stile, "button1");
            });
            r.Show();
            return r;
        }

        /// <summary>
        /// Runs open, which shows Mono's open or save file dialog (a Form): as a user would, picks
        /// the file type of that text, types the file's name and clicks the accept button. Each
        /// later window but a recipe (a message box) gets answer. Returns how many message boxes came.
        /// </summary>
        public static int FileDialog(Action open, string type, string file, DialogResult answer)
        {
            var seen = new HashSet<Form>(Application.OpenForms.Cast<Form>());
            int boxes = 0;
            Exception error = null;
            var timer = new Timer { Interval = 50 };
            timer.Tick += delegate
            {
                Form f = Application.OpenForms.Cast<Form>().FirstOrDefault(o => !seen.Contains(o) && o.Visible && !(o is Ricetta));
                if (f == null) return;
                seen.Add(f);
                try
                {
                    ComboBox types = All(f).OfType<ComboBox>().FirstOrDefault(c => c.Items.Contains(type));
                    if (types == null)
                    {
                        boxes++;
                        f.DialogResult = answer;
                        f.Close();
                        return;
                    }
                    types.SelectedIndex = types.Items.IndexOf(type);
                    All(f).OfType<ComboBox>().Single(c => c != types && c.GetType() == typeof(ComboBox)).Text = file;
                    ((Button)f.AcceptButton).PerformClick();
                }
                catch (Exception ex) { error = ex; f.Close(); }
            };
            timer.Start();
            try { open(); }
            finally { timer.Stop(); timer.Dispose(); }
            if (error != null) throw new Exception("while answering the dialogs", error);
            return boxes;
        }

        /// <summary>Selects the item of that text in a list, as a user picks it.</summary>
        public static void Pick(ComboBox c, string text)
        {
            c.SelectedIndex = c.FindStringExact(text);
            Xunit.Assert.NotEqual(-1, c.SelectedIndex);
        }

        /// <summary>Selects list item index of the recipe and edits it through Modifica.</summary>
        public static void Edit<T>(Ricetta r, int index, Action<T> fill) where T : Form
        {
            Get<ListView>(r, "listView1").Items[index].Selected = true;
            Dialog<T>(() => Click(r, "modificaToolStripMenuItem1"), fill);
        }

        public static IEnumerable<Control> All(Control root)
        {
            foreach (Control c in root.Controls)
            {
                yield return c;
                foreach (Control d in All(c)) yield return d;
            }
        }

        public static T Get<T>(object o, string name)
        {
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (f != null) return (T)f.GetValue(o);
            }
            throw new MissingFieldException(o.GetType().Name, name);
        }

        public static object Call(object o, string name, params object[] args)
        {
            MethodInfo m = o.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
            try { return m.Invoke(o, args); }
            catch (TargetInvocationException e)
            {
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                throw;
            }
        }

        public static void Click(object form, string name)
        {
            object item = Get<object>(form, name);
            if (item is Button) ((Button)item).PerformClick();
            else ((ToolStripItem)item).PerformClick();
        }
    }
}
