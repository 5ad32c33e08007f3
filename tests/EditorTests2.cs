/*
 * Runs one add, edit and cancel scenario against the sugar and addition dialogs, whose controls
 * share names, plus a separate scenario for the notes dialog. Each step checks the list item, its
 * details and tooltip, and the stored record's fields, which are read by name through UI.Get so
 * the generic scenario needs no record type. An edit must replace the item and the record in
 * place. Both cancel paths must leave the same object and the same text.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Xunit;

namespace TellaRix.Tests
{
    public class EditorTests2
    {
        // Sugars and additions share one dialog layout: item list, quantity and mass unit.
        static void AddEditCancel<T>(string addCommand, int image, int group, string first, string second) where T : Form
        {
            // image and group are the index values the list must give the item; first and second
            // must both be entries offered by comboBox1.
            using (var ws = new Workspace())
            {
                Ricetta r = UI.NewRecipe(ws);
                ListView list = UI.Get<ListView>(r, "listView1");
                var objs = UI.Get<List<object>>(r, "ingredienti");
                UI.Dialog<T>(() => UI.Click(r, addCommand), d =>
                {
                    UI.Pick(UI.Get<ComboBox>(d, "comboBox1"), first);
                    UI.Get<NumericUpDown>(d, "numericUpDown1").Value = 250m;
                    UI.Pick(UI.Get<ComboBox>(d, "comboBox2"), "g");
                    UI.Click(d, "button1");
                });
                Assert.Equal(1, list.Items.Count);
                Assert.Equal(first, list.Items[0].Text);
                Assert.Equal(image, list.Items[0].ImageIndex);
                Assert.Same(list.Groups[group], list.Items[0].Group);
                Assert.Contains("250 g", list.Items[0].ToolTipText);
                Assert.Contains("250 g", list.Items[0].SubItems[1].Text);
                // Fields are read by name, so both record types need Name, Quant and Unit; g is
                // stored as Unit 3.
                Assert.Equal(first, UI.Get<string>(objs[0], "Name"));
                Assert.Equal(250f, UI.Get<float>(objs[0], "Quant"));
                Assert.Equal(3, UI.Get<int>(objs[0], "Unit"));

                UI.Edit<T>(r, 0, d =>
                {
                    Assert.Equal(first, UI.Get<ComboBox>(d, "comboBox1").Text);
                    Assert.Equal(250m, UI.Get<NumericUpDown>(d, "numericUpDown1").Value);
                    Assert.Equal("g", UI.Get<ComboBox>(d, "comboBox2").Text);
                    UI.Pick(UI.Get<ComboBox>(d, "comboBox1"), second);
                    UI.Get<NumericUpDown>(d, "numericUpDown1").Value = 1.5m;
                    UI.Pick(UI.Get<ComboBox>(d, "comboBox2"), "kg");
                    UI.Click(d, "button1");
                });
                Assert.Equal(1, list.Items.Count);
                Assert.Equal(1, objs.Count);
                Assert.Equal(second, list.Items[0].Text);
                // Exactly two sub-items show that the edit replaced the details column instead of
                // appending another one.
                Assert.Equal(2, list.Items[0].SubItems.Count);
                // The expected number is formatted with the current culture, so the check holds
                // whatever decimal separator the machine uses.
                Assert.Contains(1.5m.ToString() + " kg", list.Items[0].SubItems[1].Text);
                Assert.Equal(1.5f, UI.Get<float>(objs[0], "Quant"));
                // kg is stored as Unit 4.
                Assert.Equal(4, UI.Get<int>(objs[0], "Unit"));

                object kept = objs[0];
                string details = list.Items[0].SubItems[1].Text;
                // A cancelled add with a typed quantity, then a cancelled edit with a different
                // pick: neither may touch the list or the record.
                UI.Dialog<T>(() => UI.Click(r, addCommand), d =>
                {
                    UI.Get<NumericUpDown>(d, "numericUpDown1").Value = 7m;
                    UI.Click(d, "button2");
                });
                UI.Edit<T>(r, 0, d =>
                {
                    UI.Pick(UI.Get<ComboBox>(d, "comboBox1"), first);
                    UI.Click(d, "button2");
                });
                Assert.Equal(1, list.Items.Count);
                Assert.Same(kept, objs[0]);
                Assert.Equal(second, list.Items[0].Text);
                Assert.Equal(details, list.Items[0].SubItems[1].Text);
                r.Dispose();
            }
        }

        [Fact]
        public void SugarEditorAddsEditsInPlaceAndCancels()
        {
            // Sugars use image 1 and group 2.
            AddEditCancel<Zucchero>("aggiungiZuccheroToolStripMenuItem", 1, 2, "Miele", "Destrosio");
        }

        [Fact]
        public void AdditionEditorAddsEditsInPlaceAndCancels()
        {
            // Additions use image 2 and group 5.
            AddEditCancel<Aggiunta>("aggiungiVarieToolStripMenuItem", 2, 5, "Coriandolo", "Whirlfloc");
        }

        [Fact]
        public void NotesAreSetAndEditedInPlaceWithTheirDates()
        {
            using (var ws = new Workspace())
            {
                Ricetta r = UI.NewRecipe(ws);
                ListView list = UI.Get<ListView>(r, "listView1");
                var objs = UI.Get<List<object>>(r, "ingredienti");
                DateTime prod = new DateTime(2023, 3, 4), bott = new DateTime(2023, 4, 1);
                // Notes take a text, a number and two dates.
                UI.Dialog<Note>(() => UI.Click(r, "settaNoteToolStripMenuItem"), d =>
                {
                    UI.Get<TextBox>(d, "textBox1").Text = "Prima cotta";
                    UI.Get<NumericUpDown>(d, "numericUpDown1").Value = 12m;
                    UI.Get<DateTimePicker>(d, "dateTimePicker1").Value = prod;
                    UI.Get<DateTimePicker>(d, "dateTimePicker2").Value = bott;
                    UI.Click(d, "button1");
                });
                Assert.Equal(1, list.Items.Count);
                Assert.Equal("Note", list.Items[0].Text);
                Assert.Equal(8, list.Items[0].ImageIndex);
                Assert.Same(list.Groups[8], list.Items[0].Group);
                Assert.Contains("Prima cotta", list.Items[0].ToolTipText);
                Assert.Contains(prod.ToShortDateString(), list.Items[0].SubItems[1].Text);
                // Once notes exist, the set command is disabled.
                Assert.False(UI.Get<ToolStripMenuItem>(r, "settaNoteToolStripMenuItem").Enabled);
                var notes = (DBItemNotes)objs[0];
                // An author box left empty is stored as an empty string.
                Assert.Equal("", notes.Author);
                Assert.Equal(12, notes.Cotta);

                UI.Edit<Note>(r, 0, d =>
                {
                    Assert.Equal("Prima cotta", UI.Get<TextBox>(d, "textBox1").Text);
                    Assert.Equal(bott, UI.Get<DateTimePicker>(d, "dateTimePicker2").Value);
                    UI.Get<TextBox>(d, "textBox2").Text = "Mario";
                    // The note text contains double quotes; the item must still appear once after
                    // the edit.
                    UI.Get<TextBox>(d, "textBox3").Text = "Luppolata \"a freddo\"";
                    UI.Click(d, "button1");
                });
                Assert.Equal(1, list.Items.Count);
                Assert.Contains("Mario", list.Items[0].SubItems[1].Text);
                notes = (DBItemNotes)objs[0];
                // The dates are stored as tick counts and are rebuilt as DateTime to compare;
                // editing other fields leaves them as first picked.
                Assert.Equal(new object[] { "Mario", prod, bott }, new object[] { notes.Author, new DateTime(notes.Produzione), new DateTime(notes.Imbottigliamento) });
                r.Dispose();
            }
        }
    }
}
