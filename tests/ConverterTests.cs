/*
 * Checks opening an old-format recipe file through the converter copied into the workspace's Tools
 * folder. The tests create the file, open it with the replacing-open command and the old-format
 * filter, and then look at which recipe windows exist. A readable file closes the current window
 * after its question and opens the converted recipe in a new window. An unreadable one leaves the
 * current window, its empty list and the set of open windows unchanged.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace TellaRix.Tests
{
    /// <summary>File > Apri Sostituendo of a 1.2 (.wbb) file, through the converter in Tools/.</summary>
    public class ConverterTests
    {
        /// <summary>
        /// The old file is written with SQLite: ten tables, of which only Style and Carbonation get
        /// a row.
        /// </summary>
        [Fact]
        public void OldFileOpensConvertedInANewWindow()
        {
            using (var ws = new Workspace())
            {
                // The old extension in capitals, and also in the name of the file's folder.
                Directory.CreateDirectory(ws.File_("archivio.wbb"));
                string wbb = ws.File_(Path.Combine("archivio.wbb", "vecchia.WBB"));
                using (var c = new SQLiteConnection("Data Source=" + wbb))
                {
                    c.Open();
                    SQLiteCommand cmd = c.CreateCommand();
                    cmd.CommandText = "CREATE TABLE Style(N,ID,Type,Name,Recipe,Quant,Unit,BoilQuant,BoilUnit);" +
                        "CREATE TABLE Carbonation(N,ID,Type,Name,Volume,Quant,Temp,Unit);" +
                        "CREATE TABLE Malts(N);CREATE TABLE Sugars(N);CREATE TABLE Hops(N);CREATE TABLE Yeasts(N);" +
                        "CREATE TABLE Addings(N);CREATE TABLE Data(N);CREATE TABLE Notes(N);CREATE TABLE UserStyle(N);" +
                        "INSERT INTO Style VALUES(1,@id,1,@style,@recipe,@quant,1,@boil,1);" +
                        "INSERT INTO Carbonation VALUES(1,4,0,@carb,@vol,@prim,@temp,7);";
                    cmd.Parameters.AddWithValue("@id", 2);
                    cmd.Parameters.AddWithValue("@style", "Pils");
                    cmd.Parameters.AddWithValue("@recipe", "Vecchia Pils");
                    cmd.Parameters.AddWithValue("@quant", 20.0);
                    cmd.Parameters.AddWithValue("@boil", 25.0);
                    cmd.Parameters.AddWithValue("@carb", "Lager europee");
                    cmd.Parameters.AddWithValue("@vol", 2.5);
                    cmd.Parameters.AddWithValue("@prim", 80.0);
                    cmd.Parameters.AddWithValue("@temp", 18.0);
                    cmd.ExecuteNonQuery();
                }
                // Closes pooled connections so that no handle keeps the file open when the
                // converter reads it.
                SQLiteConnection.ClearAllPools();
                Ricetta r = NewRecipe(ws);
                // The windows that exist before the open, used to single out the one the open
                // creates.
                var before = Application.OpenForms.OfType<Ricetta>().ToList();

                Assert.Equal(1, Open(r, wbb, DialogResult.Yes)); // the closing question, answered Yes
                Assert.True(r.IsDisposed);
                // The converted file sits next to the old one; only the file's extension changes,
                // not the folder's.
                Assert.True(File.Exists(ws.File_(Path.Combine("archivio.wbb", "vecchia.wb2"))));
                Ricetta opened = Application.OpenForms.OfType<Ricetta>().Single(o => !before.Contains(o));
                // The window title comes from the Recipe column.
                Assert.Equal("Vecchia Pils", opened.Text);
                ListView list = UI.Get<ListView>(opened, "listView1");
                // The converted rows become items with the style image 4 and the carbonation image
                // 5.
                Assert.Equal(new[] { "Vecchia Pils:4", "Lager europee:5" },
                    list.Items.Cast<ListViewItem>().Select(i => i.Text + ":" + i.ImageIndex));
                // The details show the quantity 80 taken from the Carbonation row.
                Assert.Contains("80", list.Items[1].SubItems[1].Text);
                UI.Answer(() => opened.Close(), DialogResult.Yes);
            }
        }

        [Fact]
        public void FileTheConverterCannotReadLeavesTheWindowAsItWas()
        {
            using (var ws = new Workspace())
            {
                string wbb = ws.File_("rotta.wbb");
                File.WriteAllText(wbb, "not a recipe");
                Ricetta r = NewRecipe(ws);
                var before = Application.OpenForms.OfType<Ricetta>().ToList();

                // 0 because a failed conversion raises no closing question.
                Assert.Equal(0, Open(r, wbb, DialogResult.Yes)); // no closing question
                Assert.False(r.IsDisposed);
                // No window was opened or closed by the failed attempt.
                Assert.Equal(before, Application.OpenForms.OfType<Ricetta>());
                Assert.Empty(UI.Get<ListView>(r, "listView1").Items);
                UI.Answer(() => r.Close(), DialogResult.Yes);
            }
        }

        /// <summary>A shown, empty recipe window of a program folder that also holds the built Tools/.</summary>
        static Ricetta NewRecipe(Workspace ws)
        {
            // Copies every file from the Tools folder beside the test assembly; GetFiles throws if
            // that folder is missing.
            string tools = Path.Combine(Path.GetDirectoryName(typeof(ConverterTests).Assembly.Location), "Tools");
            Directory.CreateDirectory(ws.File_("Tools"));
            foreach (string f in Directory.GetFiles(tools))
                File.Copy(f, Path.Combine(ws.File_("Tools"), Path.GetFileName(f)));
            return UI.NewRecipe(ws);
        }

        /// <summary>Clicks Apri Sostituendo and opens the file as "TellaRix 1.2 Files (*.wbb)".</summary>
        static int Open(Ricetta r, string file, DialogResult answer)
        {
            // Returns UI.FileDialog's count, which these tests read as the number of questions
            // answered with answer.
            return UI.FileDialog(() => UI.Click(r, "apriToolStripMenuItem"), "TellaRix 1.2 Files (*.wbb)", file, answer);
        }
    }
}
