/*
 * Exercises the malt, hop and yeast dialogs as a user would. A menu command opens the add dialog
 * and UI.Edit reopens it for the list's first item. The test fills the controls, then confirms
 * with button1 or cancels with button2. After each step a shared check compares the single item's
 * text, image, group, details and tooltip, and the stored record's fields are read back. Confirmed
 * edits replace the record at its position, while a cancel must leave the very same record and
 * tooltip.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Xunit;

namespace TellaRix.Tests
{
    /// <summary>The malt, hop and yeast editors, run from a recipe's own menu commands.</summary>
    public class EditorTests1
    {
        /// <summary>
        /// Closing asks a question; answering Yes lets the window close.
        /// </summary>
        static void Close(Ricetta r)
        {
            UI.Answer(() => r.Close(), DialogResult.Yes);
        }

        static ListView List(Ricetta r) { return UI.Get<ListView>(r, "listView1"); }

        static List<object> Objs(Ricetta r) { return UI.Get<List<object>>(r, "ingredienti"); }

        static void Pick(Form f, string combo, string text) { UI.Pick(UI.Get<ComboBox>(f, combo), text); }

        static void Set(Form f, string box, decimal value) { UI.Get<NumericUpDown>(f, box).Value = value; }

        static decimal Value(Form f, string box) { return UI.Get<NumericUpDown>(f, box).Value; }

        /// <summary>Checks item 0 of the recipe's list: one item, its text, image, group, details.</summary>
        static void Check(Ricetta r, string text, int image, int group, string details)
        {
            // The details and the tooltip hold one text in two forms: "a; b" in the column is
            // "a\nb\n" in the tooltip, so both must change together.
            ListView lv = List(r);
            Assert.Single(lv.Items);
            Assert.Single(Objs(r));
            Assert.Equal(text, lv.Items[0].Text);
            Assert.Equal(image, lv.Items[0].ImageIndex);
            Assert.Same(lv.Groups[group], lv.Items[0].Group);
            Assert.Equal(details, lv.Items[0].SubItems[1].Text);
            Assert.Equal(details.Replace("; ", "\n") + "\n", lv.Items[0].ToolTipText);
        }

        [Fact]
        public void MaltAddEditCancel()
        {
            using (var ws = new Workspace())
            {
                Ricetta r = UI.NewRecipe(ws);
                UI.Dialog<Malto>(() => UI.Click(r, "aggiungiMaltoToolStripMenuItem"), d =>
                {
                    // Picking a malt loads its catalogue colour, 150 for this one.
                    Pick(d, "comboBox1", "Crystal 150");
                    Assert.Equal(150m, Value(d, "numericUpDown3"));
                    Set(d, "numericUpDown1", 4.5m);
                    Pick(d, "comboBox2", "kg");
                    Set(d, "numericUpDown2", 70m);
                    UI.Click(d, "button1");
                });
                Check(r, "Crystal 150", 0, 1, "Malto: Crystal 150; Quantità: 4.5 kg; Efficienza: 70 %; Colore (EBC): 150");
                var m = (DBItemMalt)Objs(r)[0];
                // kg is stored as Unit 4, and UserCol stays 0 while checkBox1 is clear.
                Assert.Equal(new object[] { 6, 4.5f, 4, 70f, 0, 150f }, new object[] { m.ID, m.Quant, m.Unit, m.Eff, m.UserCol, m.Color });

                UI.Edit<Malto>(r, 0, d =>
                {
                    Assert.Equal("Crystal 150", UI.Get<ComboBox>(d, "comboBox1").Text);
                    Assert.Equal("kg", UI.Get<ComboBox>(d, "comboBox2").Text);
                    Assert.Equal(new[] { 4.5m, 70m }, new[] { Value(d, "numericUpDown1"), Value(d, "numericUpDown2") });
                    // With checkBox1 ticked, the typed colour 120 survives picking another malt;
                    // the record gets UserCol 1 and the new malt's ID 3.
                    UI.Get<CheckBox>(d, "checkBox1").Checked = true;
                    Set(d, "numericUpDown3", 120m);
                    Pick(d, "comboBox1", "Monaco");
                    UI.Click(d, "button1");
                });
                Check(r, "Monaco", 0, 1, "Malto: Monaco; Quantità: 4.5 kg; Efficienza: 70 %; Colore (EBC): 120");
                m = (DBItemMalt)Objs(r)[0];
                Assert.Equal(new object[] { 3, 1, 120f }, new object[] { m.ID, m.UserCol, m.Color });

                string tip = List(r).Items[0].ToolTipText;
                UI.Edit<Malto>(r, 0, d =>
                {
                    Assert.True(UI.Get<CheckBox>(d, "checkBox1").Checked);
                    Assert.Equal(120m, Value(d, "numericUpDown3"));
                    UI.Get<CheckBox>(d, "checkBox1").Checked = false;
                    Set(d, "numericUpDown1", 9m);
                    // Cancels after clearing checkBox1 and typing 9 as the quantity.
                    UI.Click(d, "button2");
                });
                // Same instance and same tooltip: the cancel changed nothing in place.
                Assert.Same(m, Objs(r)[0]);
                Assert.Equal(tip, List(r).Items[0].ToolTipText);
                // A copy, the rollback point that the record offers for a cancel, keeps every value.
                var copy = new DBItemMalt(m);
                // UserCol 1, colour 120 and quantity 4.5 are still the confirmed values, not those
                // of the cancelled dialog.
                Assert.Equal(new object[] { 3, "Monaco", 4.5f, 4, 70f, 1, 120f },
                    new object[] { copy.ID, copy.Name, copy.Quant, copy.Unit, copy.Eff, copy.UserCol, copy.Color });
                Close(r);
            }
        }

        [Fact]
        public void HopAddEditCancel()
        {
            using (var ws = new Workspace())
            {
                Ricetta r = UI.NewRecipe(ws);
                UI.Dialog<Luppolo>(() => UI.Click(r, "aggiungiLuppoloToolStripMenuItem"), d =>
                {
                    // Picking a hop preloads its alpha acid, 5.5 %, before the test overrides it.
                    Pick(d, "comboBox1", "Cascade");
                    Assert.Equal(5.5m, Value(d, "numericUpDown1"));
                    Set(d, "numericUpDown1", 6.2m);
                    Set(d, "numericUpDown2", 60m);
                    Set(d, "numericUpDown3", 1.5m);
                    Pick(d, "comboBox3", "oz");
                    UI.Click(d, "button1");
                });
                Check(r, "Cascade", 3, 3, "Luppolo: Cascade; Alfa acidi: 6.2 %; Tempo di bollitura: 60 min; Quantità: 1.5 oz");
                var h = (DBItemHop)Objs(r)[0];
                // oz is stored as Unit_mass 5 and minutes as Unit_time 9.
                Assert.Equal(new object[] { 6, 6.2f, 60f, 9, 1.5f, 5 }, new object[] { h.ID, h.AA, h.Time, h.Unit_time, h.Quant, h.Unit_mass });

                UI.Edit<Luppolo>(r, 0, d =>
                {
                    Assert.Equal(new[] { 6.2m, 60m, 1.5m }, new[] { Value(d, "numericUpDown1"), Value(d, "numericUpDown2"), Value(d, "numericUpDown3") });
                    Assert.Equal("oz", UI.Get<ComboBox>(d, "comboBox3").Text);
                    Set(d, "numericUpDown2", 1.5m);
                    // Switching the time unit keeps the typed 1.5, and the details then show 1.5
                    // h.
                    Pick(d, "comboBox2", "h");
                    UI.Click(d, "button1");
                });
                Check(r, "Cascade", 3, 3, "Luppolo: Cascade; Alfa acidi: 6.2 %; Tempo di bollitura: 1.5 h; Quantità: 1.5 oz");
                h = (DBItemHop)Objs(r)[0];

                UI.Edit<Luppolo>(r, 0, d =>
                {
                    // The time box reopens showing two decimals.
                    Assert.Equal("1.50", UI.Get<NumericUpDown>(d, "numericUpDown2").Text);
                    Pick(d, "comboBox1", "Magnum");
                    UI.Click(d, "button2");
                });
                // A cancel after picking another hop keeps the same record and the same details.
                Assert.Same(h, Objs(r)[0]);
                Check(r, "Cascade", 3, 3, "Luppolo: Cascade; Alfa acidi: 6.2 %; Tempo di bollitura: 1.5 h; Quantità: 1.5 oz");
                Close(r);
            }
        }

        [Fact]
        public void YeastAddEditCancel()
        {
            using (var ws = new Workspace())
            {
                Ricetta r = UI.NewRecipe(ws);
                UI.Dialog<Lievito>(() => UI.Click(r, "aggiungiLievitoToolStripMenuItem"), d =>
                {
                    // This pick yields ID 5 and Type 1, with grams stored as Unit 3.
                    Pick(d, "comboBox1", "Saflager W-34/70");
                    Set(d, "numericUpDown1", 11.5m);
                    UI.Click(d, "button1");
                });
                Check(r, "Saflager W-34/70", 6, 4, "Lievito: Saflager W-34/70; Quantità: 11.5 g");
                var y = (DBItemYeast)Objs(r)[0];
                Assert.Equal(new object[] { 5, 1, 11.5f, 3 }, new object[] { y.ID, y.Type, y.Quant, y.Unit });

                UI.Edit<Lievito>(r, 0, d =>
                {
                    Assert.Equal(11.5m, Value(d, "numericUpDown1"));
                    // Changing only the yeast keeps the quantity, while ID and Type follow the new
                    // pick.
                    Pick(d, "comboBox1", "Safale US-05");
                    UI.Click(d, "button1");
                });
                Check(r, "Safale US-05", 6, 4, "Lievito: Safale US-05; Quantità: 11.5 g");
                y = (DBItemYeast)Objs(r)[0];
                Assert.Equal(new object[] { 1, 0 }, new object[] { y.ID, y.Type });

                // A cancelled add dialog leaves the single record in place.
                UI.Dialog<Lievito>(() => UI.Click(r, "aggiungiLievitoToolStripMenuItem"), d => UI.Click(d, "button2"));
                Assert.Same(y, Objs(r)[0]);
                Check(r, "Safale US-05", 6, 4, "Lievito: Safale US-05; Quantità: 11.5 g");
                Close(r);
            }
        }
    }
}
