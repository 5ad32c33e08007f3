/*
 * Drives the recipe window's calculation summary from start to finish. A helper fills a recipe's
 * item list directly. The tests then run the calculate command or change the calculation options,
 * and read back every result box as strings keyed by caption. Each label's image index carries its
 * verdict against the style, so one string checks both a value and how it compares with the style.
 * The other tests cover the options dialog and its stored settings, automatic recalculation after
 * an editor closes with OK, and the add, edit and delete cycle of the measurements editor.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace TellaRix.Tests
{
    /// <summary>
    /// Expected values worked out by hand. Batch 20 l. OG: points = 384 × (4 kg × 0.80 × 0.75 +
    /// 0.25 kg × 0.74 × 0.75 + 0.2 kg × 1.00) = 1051.68, / 20 → 1.052584. FG (US-05, 78 %):
    /// 1.011568. Morey: °L = (EBC/1.97 + 0.76)/1.3546, MCU = 10.61 → 14.85 EBC. Tinseth: 60 min
    /// 5.5 % 30 g + 15 min 10 % 20 g → 29.78. Residual CO2 at 68 °F 0.861; sucrose (2.4 - 0.861)
    /// × 3.844 × 20 = 118.28 g; krausen 1040: 118.28 × 384 / 40000 = 1.14 l. Measured OG 1.062,
    /// FG 3.5 °P = 1.013699: ABV (OG - FG) × 131.25 = 6.34, 56.9 kcal/100 ml.
    /// </summary>
    public class CalcTests
    {
        /// <summary>
        /// Builds a 20 l recipe without opening the editors, by appending each record to the
        /// window's ingredienti list and a matching ListView item with its image, so item i always
        /// describes objs[i]. With measurements, carbonation is priming (Type 0, Quant 100) and a
        /// measured data record is added. Without them, carbonation is krausening (Type 1, Quant
        /// 1040) and there is no data record. The window is returned unshown.
        /// </summary>
        internal static Ricetta Recipe(Workspace ws, int style, bool measurements)
        {
            Ricetta r = UI.NewRecipe(ws);
            var objs = UI.Get<List<object>>(r, "ingredienti");
            var list = UI.Get<ListView>(r, "listView1");
            // The empty sub-item gives each item a details column at SubItems[1], which the other
            // tests read.
            Action<object, int> add = (o, image) => { objs.Add(o); list.Items.Add("" + o, image).SubItems.Add(""); };
            add(new DBItemStyle("Ale", style) { Type = 1, Recipe = "APA", Quant = 20, Unit = 1 }, 4);
            add(new DBItemMalt("Pale Ale", 2) { Quant = 4, Unit = 4, Eff = 75, Color = 6 }, 0);
            add(new DBItemMalt("Crystal 150", 6) { Quant = 250, Unit = 3, Eff = 75, Color = 150 }, 0);
            add(new DBItemSugar("Saccarosio", 1) { Quant = 200, Unit = 3 }, 1);
            add(new DBItemHop("Cascade", 6) { AA = 5.5f, Quant = 30, Unit_mass = 3, Time = 60, Unit_time = 9 }, 3);
            // Time 0.25 in the unit coded 10 is the summary's 15-minute addition, while the hop
            // above uses unit 9 for its 60 minutes.
            add(new DBItemHop("Centennial", 7) { AA = 10, Quant = 20, Unit_mass = 3, Time = 0.25f, Unit_time = 10 }, 3);
            add(new DBItemYeast("US-05", 1, 0), 6);
            add(new DBItemCarbonation("Ale inglesi", 1) { Type = measurements ? 0 : 1, Vol = 2.4f,
                Quant = measurements ? 100 : 1040, Temp = 68, Unit = 8 }, 5);
            if (measurements)
                add(new DBItemData("Dati Sperimentali") { OG_m = 1.062f, OG_Unit = 11, FG_m = 3.5f, FG_Unit = 12, Unit = 0 }, 7);
            return r;
        }

        /// <summary>Each box's lines as "text#image", by box caption.</summary>
        static Dictionary<string, string> Results(Ricetta r)
        {
            // Keeps only the group boxes among the Calcoli control's children and joins each box's
            // labels in the order UI.All yields them. A box that the options turn off is simply
            // absent as a key, and two boxes with one caption would make ToDictionary throw.
            return UI.All(UI.Get<RiassuntoCalcoli>(r, "Calcoli")).OfType<GroupBox>().ToDictionary(g => g.Text,
                g => string.Join("|", UI.All(g).OfType<Label>().Select(l => l.Text + "#" + l.ImageIndex)));
        }

        /// <summary>
        /// Reads the Int column of the named Settings row; the tests compare the result with long
        /// values such as 22L.
        /// </summary>
        static object Setting(Workspace ws, string name)
        {
            return ws.Sql("SELECT [Int] FROM [Settings] WHERE [Name]==@p0;", name);
        }

        /// <summary>
        /// Label images encode each value's standing: 0 inside the style range, 1 outside it, 2 for
        /// the style line itself and 3 for a line given only as information.
        /// </summary>
        [Fact]
        public void ResultsShowTheFormulasValuesCheckedAgainstTheStyle()
        {
            using (var ws = new Workspace())
            {
                // American Pale Ale: OG 1.045-1.060, FG 1.010-1.015, alcohol 4.5-6.2, IBU 30-45, EBC 10-28.
                Ricetta r = Recipe(ws, 1, true);
                // Results appear only after this command, because the automatic option is off by
                // default, as the options test shows.
                UI.Click(r, "eseguiCalcoliToolStripMenuItem");
                var b = Results(r);
                // 1051.68 points over 20 l is 1.052584, shown as 1.053 and inside 1.045-1.060, so
                // image 0. The measured 1.062 is above 1.060, so image 1.
                Assert.Equal("Calcolata: 1.053#0|Misurata: 1.062#1|Stile: 1.045 - 1.060#2", b["Densità Iniziale (OG)"]);
                // The measured 3.5 °P is the summary's 1.013699, shown as 1.014; like the
                // calculated 1.012 it lies inside 1.010-1.015.
                Assert.Equal("Calcolata: 1.012#0|Misurata: 1.014#0|Stile: 1.010 - 1.015#2", b["Densità Finale (FG)"]);
                Assert.Equal("Calcolato (Morey): 14.9 EBC#0|Stile: 10 - 28#2", b["Colore"]);
                // 29.78 rounds to 29.8, just under the style's 30, hence image 1.
                Assert.Equal("Formula: Tinseth#3|Calcolato: 29.8 IBU#1|Stile: 30 - 45#2", b["Amaro (IBU)"]);
                // Type 0 selects priming and a sugar mass: (2.4 - 0.861) × 3.844 × 20 = 118.28 g.
                Assert.Equal("Metodo: Priming#3|CO2: 2.40 vol (residua 0.86)#3|Zucchero: 118.3 g#3", b["Carbonazione"]);
                // Alcohol uses the measured gravities: (1.062 - 1.013699) × 131.25 = 6.34, shown
                // as 6.3 and above 6.2, so image 1.
                Assert.Equal("Calorie: 57 kcal/100 ml#3|Alcol: 6.3 % vol#1|Stile: 4.5 - 6.2#2", b["Alcol"]);
                r.Dispose();
            }
        }

        /// <summary>
        /// The same 20 l beer is checked against a stout's ranges, so every compared value falls
        /// outside and takes image 1.
        /// </summary>
        [Fact]
        public void WithoutMeasurementsTheCalculatedValuesServeAndMeasuredLinesAreLeftOut()
        {
            using (var ws = new Workspace())
            {
                // Russian Imperial Stout: OG 1.075-1.115, FG 1.018-1.030, alcohol 8-12, EBC >60.
                Ricetta r = Recipe(ws, 3, false);
                UI.Click(r, "eseguiCalcoliToolStripMenuItem");
                var b = Results(r);
                // 1.053 is far below 1.075, so the calculated line carries image 1 where the first
                // test had 0.
                Assert.Equal("Calcolata: 1.053#1|Stile: 1.075 - 1.115#2", b["Densità Iniziale (OG)"]);
                Assert.Equal("Calcolata: 1.012#1|Stile: 1.018 - 1.030#2", b["Densità Finale (FG)"]);
                Assert.Equal("Calcolato (Morey): 14.9 EBC#1|Stile: >60#2", b["Colore"]);
                // Type 1 switches the box to krausening: 118.28 × 384 / 40000 = 1.14 l of wort at
                // 1040.
                Assert.Equal("Metodo: Krausening#3|CO2: 2.40 vol (residua 0.86)#3|Krausen: 1.14 l#3", b["Carbonazione"]);
                // Alcohol falls back on the calculated gravities: (1.052584 - 1.011568) × 131.25 =
                // 5.38, shown as 5.4 and below 8.
                Assert.Equal("Calorie: 48 kcal/100 ml#3|Alcol: 5.4 % vol#1|Stile: 8 - 12#2", b["Alcol"]);
                r.Dispose();
            }
        }

        [Fact]
        public void OptionsDecideTheBoxesAndCancelStoresNothing()
        {
            using (var ws = new Workspace())
            {
                Ricetta r = Recipe(ws, 1, false);
                // A fresh workspace opens with checkBox1 ticked and checkBox6 clear; button1
                // confirms.
                UI.Dialog<OpzioniCalc>(() => UI.Click(r, "opzioniToolStripMenuItem"), o =>
                {
                    Assert.True(UI.Get<CheckBox>(o, "checkBox1").Checked);
                    Assert.False(UI.Get<CheckBox>(o, "checkBox6").Checked);
                    UI.Get<CheckBox>(o, "checkBox1").Checked = false;
                    UI.Get<CheckBox>(o, "checkBox4").Checked = false;
                    UI.Click(o, "button1");
                });
                // With checkBox1 and checkBox4 cleared, the stored value is the sum 2 + 4 + 16 =
                // 22.
                Assert.Equal(2L + 4 + 16, Setting(ws, "CALCULATE_GENERAL_OPTIONS"));
                UI.Click(r, "eseguiCalcoliToolStripMenuItem");
                // Only these three boxes remain, in this order; the two gravity boxes and the
                // carbonation box are gone.
                Assert.Equal(new[] { "Colore", "Amaro (IBU)", "Alcol" }, Results(r).Keys);

                UI.Dialog<OpzioniCalc>(() => UI.Click(r, "opzioniToolStripMenuItem"), o =>
                {
                    // Reopening shows the saved choices, so the dialog starts from the stored
                    // setting.
                    Assert.False(UI.Get<CheckBox>(o, "checkBox1").Checked);
                    Assert.True(UI.Get<CheckBox>(o, "checkBox5").Checked);
                    UI.Get<CheckBox>(o, "checkBox1").Checked = true;
                    UI.Get<CheckBox>(o, "checkBox6").Checked = true;
                    // button2 cancels, so neither the ticked checkBox1 nor checkBox6 may reach the
                    // Settings table.
                    UI.Click(o, "button2");
                });
                Assert.Equal(22L, Setting(ws, "CALCULATE_GENERAL_OPTIONS"));
                Assert.Equal(0L, Setting(ws, "CALCULATE_AUTOMATICALLY"));
                r.Dispose();
            }
        }

        /// <summary>
        /// Ticking only checkBox6 and confirming produces results without the calculate command,
        /// and a later editor closed with OK rebuilds them.
        /// </summary>
        [Fact]
        public void AutomaticCalculationRefreshesTheResultsWhenAnEditorClosesWithOk()
        {
            using (var ws = new Workspace())
            {
                Ricetta r = Recipe(ws, 1, false);
                UI.Dialog<OpzioniCalc>(() => UI.Click(r, "opzioniToolStripMenuItem"), o =>
                {
                    UI.Get<CheckBox>(o, "checkBox6").Checked = true;
                    UI.Click(o, "button1");
                });
                Assert.StartsWith("Calcolata: 1.053#", Results(r)["Densità Iniziale (OG)"]);
                // The first label is kept to check later that the rebuild disposes it.
                Label old = UI.All(UI.Get<RiassuntoCalcoli>(r, "Calcoli")).OfType<Label>().First();

                var list = UI.Get<ListView>(r, "listView1");
                r.Show();
                // Item 0 is the style record, so the shared modify handler opens the style dialog.
                list.Items[0].Selected = true;
                UI.Dialog<Stile>(() => UI.Call(r, "modificaToolStripMenuItem1_Click", null, EventArgs.Empty), s =>
                {
                    // numericUpDown1 is the batch volume; raising it from 20 to 25 spreads the
                    // same points over more wort.
                    UI.Get<NumericUpDown>(s, "numericUpDown1").Value = 25;
                    UI.Click(s, "button1");
                });
                // 1051.68 points over 25 l.
                Assert.StartsWith("Calcolata: 1.042#", Results(r)["Densità Iniziale (OG)"]);
                // The replaced lines are disposed, not left alive to be painted after the window closes.
                Assert.True(old.IsDisposed);
                // Closing the shown window asks a question, answered Yes here.
                UI.Answer(() => r.Close(), DialogResult.Yes);
            }
        }

        [Fact]
        public void MeasurementsEditorAddsOnceWithTheCalculatedGravitiesAndEditsInPlace()
        {
            using (var ws = new Workspace())
            {
                Ricetta r = Recipe(ws, 1, false);
                var list = UI.Get<ListView>(r, "listView1");
                var objs = UI.Get<List<object>>(r, "ingredienti");
                var command = UI.Get<ToolStripMenuItem>(r, "settaDatiSperimentaliToolStripMenuItem");
                UI.Dialog<Dati_tecnici>(() => command.PerformClick(), d =>
                {
                    // The dialog opens with the calculated OG, 1.052584, shown as 1.053.
                    Assert.Equal("1.053", UI.Get<TextBox>(d, "textBox1").Text);
                    UI.Get<NumericUpDown>(d, "numericUpDown3").Value = 0; // 0 SG is below any °Plato
                    // Index 1 is stored as FG_Unit 12, the same code the Recipe helper uses for
                    // the 3.5 °P reading.
                    UI.Get<ComboBox>(d, "comboBox3").SelectedIndex = 1;
                    // FG 1.011568 in °Plato: 259 - 259 / SG.
                    Assert.Equal("2.962", UI.Get<TextBox>(d, "textBox2").Text);
                    UI.Get<NumericUpDown>(d, "numericUpDown1").Value = 18;
                    UI.Get<NumericUpDown>(d, "numericUpDown2").Value = 1.05m;
                    UI.Get<NumericUpDown>(d, "numericUpDown3").Value = 3.5m;
                    UI.Click(d, "button1");
                });
                // The new record is appended last, so n indexes both the list item and objs.
                int n = list.Items.Count - 1;
                var dati = (DBItemData)objs[n];
                Assert.Equal(new object[] { 7, "Dati Sperimentali", list.Groups[7] },
                    new object[] { list.Items[n].ImageIndex, list.Items[n].Text, list.Items[n].Group });
                // OG_T and FG_T keep the calculated gravities, 1.053 and 2.962 °P, next to the
                // measured ones.
                Assert.Equal(new object[] { 18f, 0, 1.05f, 11, 3.5f, 12, 1.053f, 2.962f },
                    new object[] { dati.Ferm_T, dati.Unit, dati.OG_m, dati.OG_Unit, dati.FG_m, dati.FG_Unit,
                        (float)Math.Round(dati.OG_T, 3), (float)Math.Round(dati.FG_T, 3) });
                Assert.Contains("1.050 SG", list.Items[n].SubItems[1].Text);
                // Once a data record exists the add command is disabled, so a second one cannot be
                // added.
                Assert.False(command.Enabled);

                r.Show();
                list.Items[n].Selected = true;
                // The modify handler edits the selected record at its position, and the item count
                // stays n + 1.
                UI.Dialog<Dati_tecnici>(() => UI.Call(r, "modificaToolStripMenuItem1_Click", null, EventArgs.Empty), d =>
                {
                    Assert.Equal(3.5m, UI.Get<NumericUpDown>(d, "numericUpDown3").Value);
                    UI.Get<NumericUpDown>(d, "numericUpDown2").Value = 1.055m;
                    UI.Click(d, "button1");
                });
                Assert.Equal(n + 1, list.Items.Count);
                Assert.Equal(1.055f, ((DBItemData)objs[n]).OG_m);
                Assert.Contains("1.055 SG", list.Items[n].ToolTipText);

                // With item n still selected, delete removes the record and enables the add
                // command again.
                UI.Call(r, "eliminaToolStripMenuItem_Click", null, EventArgs.Empty);
                Assert.Equal(n, objs.Count);
                Assert.True(command.Enabled);
                UI.Answer(() => r.Close(), DialogResult.Yes);
            }
        }
    }
}
