/*
 * A dialog for editing one carbonation entry held in a shared ListView and a matching list of
 * objects. The data constructor fills the type, style and temperature-unit boxes and their
 * defaults from main_db in a single transaction. If ID points at an existing item, it then
 * replaces those defaults with the values stored on that item. Selection handlers are attached
 * only after loading: changing the type swaps the quantity box's range and caption, changing the
 * style resets the CO2-volume bounds, and changing the unit converts the temperature. Confirming
 * appends or replaces the entry at index ID in both collections and sets its text, tooltip, group
 * and details.
 */
namespace TellaRix
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Windows.Forms;
    using System.Data.SQLite;

    public partial class Carbonazione : Form
    {
        /// <summary>
        /// Index in comboBox3 of the unit the temperature is currently expressed in. The unit
        /// handler reads it as the source unit before updating it, so it must trail SelectedIndex
        /// by exactly one change.
        /// </summary>
        private int UnitSelected;
        private int CarbSelected;
        private int StyleSelected;
        /// <summary>
        /// Index into list.Items and objs of the entry being edited. A value equal to
        /// list.Items.Count means a new entry that will be appended.
        /// </summary>
        private int ID;
        private SQLiteConnection connection, main_db;
        private GroupBox groupBox1;
        private ComboBox comboBox1;
        private Panel panel1;
        private TableLayoutPanel tableLayoutPanel2;
        private IContainer components;
        private TableLayoutPanel tableLayoutPanel1;
        private GroupBox groupBox2;
        private ComboBox comboBox2;
        private GroupBox groupBox3;
        private GroupBox groupBox4;
        private NumericUpDown numericUpDown1;
        private NumericUpDown numericUpDown2;
        private TableLayoutPanel tableLayoutPanel3;
        private TableLayoutPanel tableLayoutPanel4;
        private ComboBox comboBox3;
        private GroupBox groupBox5;
        private NumericUpDown numericUpDown3;
        private TableLayoutPanel tableLayoutPanel5;
        private Button button1;
        private Button button2;
        /// <summary>
        /// Kept parallel to list.Items: objs[i] holds the DBItemCarbonation shown by list item i,
        /// and button1_Click adds or replaces at the same index in both.
        /// </summary>
        private List<object> objs;
        private ListView list;

        /// <summary>
        /// id must lie between 0 and lista.Items.Count. When it is below the count, obj[id] must be
        /// a DBItemCarbonation, because it is cast without a check.
        /// </summary>
        public Carbonazione(int id, SQLiteConnection connect, SQLiteConnection main_connect, ListView lista, List<object> obj)
        {
            int i;
            try
            {
                InitializeComponent();
                
                connection = connect;
                main_db = main_connect;
                ID = id;

                // main_connect is opened here and closed at the end. Each event handler reopens
                // it for its own query and closes it afterwards.
                main_connect.Open();

                list = lista;
                objs = obj;

                // All the setting reads share one transaction on main_db. It is committed at the end,
                // and then the connection is closed.
                SQLiteTransaction sqLiteTransaction = main_db.BeginTransaction();
                SQLiteCommand sqLiteCommand = main_db.CreateCommand();

                // Settings rows are read by column position: column 2 is display text, column 3 an
                // integer ID and column 4 a float value. No Read result is checked, so a missing
                // row makes the Get call throw and control goes to the catch.
                sqLiteCommand.CommandText = "SELECT * FROM [Settings] WHERE [Name]=='CARBONATION_NAME';";
                SQLiteDataReader sqLiteDataReader0 = sqLiteCommand.ExecuteReader();
                sqLiteDataReader0.Read();
                // The two types are added in a fixed order. Later code treats the type whose ID is
                // 0 as the percentage-based priming case.
                comboBox1.Items.Add(new DBItemCarbType(sqLiteDataReader0.GetString(2), sqLiteDataReader0.GetInt32(3)));
                sqLiteDataReader0.Close();
                sqLiteCommand.CommandText = "SELECT * FROM [Settings] WHERE [Name]=='KRAUSENING_NAME';";
                SQLiteDataReader sqLiteDataReader1 = sqLiteCommand.ExecuteReader();
                sqLiteDataReader1.Read();
                comboBox1.Items.Add(new DBItemCarbType(sqLiteDataReader1.GetString(2), sqLiteDataReader1.GetInt32(3)));
                sqLiteDataReader1.Close();
                sqLiteCommand.CommandText = "SELECT * FROM [Settings] WHERE [Name]=='DEFAULT_CARBONATION_TYPE';";
                SQLiteDataReader sqLiteDataReader2 = sqLiteCommand.ExecuteReader();
                sqLiteDataReader2.Read();
                // Selects the default type by matching the stored ID. If nothing matches,
                // SelectedItem stays null and the later read of its ID throws into the catch.
                for (i = 0; i < comboBox1.Items.Count; i++)
                    if (((DBItemCarbType)comboBox1.Items[i]).ID == sqLiteDataReader2.GetInt32(3)) {
                        comboBox1.SelectedIndex = i;
                        CarbSelected = i;
                        break;
                    }

                sqLiteDataReader2.Close();
                // Each style row supplies its name from column 1 and its ID from column 0. Columns
                // 2 and 3 of the same table hold the CO2-volume minimum and maximum used below.
                sqLiteCommand.CommandText = "SELECT * FROM [Carbonation];";
                SQLiteDataReader sqLiteDataReader3 = sqLiteCommand.ExecuteReader();
                if (sqLiteDataReader3.Read())
                    do {
                        comboBox2.Items.Add(new DBItemCarbonation(sqLiteDataReader3.GetString(1), sqLiteDataReader3.GetInt32(0)));
                    } while (sqLiteDataReader3.Read());

                // No handler is attached yet, so this selection runs no query. An empty
                // Carbonation table makes this assignment throw.
                comboBox2.SelectedIndex = 0;

                sqLiteDataReader3.Close();
                sqLiteCommand.CommandText = "SELECT * FROM [Settings] WHERE [Name]=='DEFAULT_CARBONATION_TEMPERATURE';";
                SQLiteDataReader sqLiteDataReader4 = sqLiteCommand.ExecuteReader();
                sqLiteDataReader4.Read();
                numericUpDown1.Value = Convert.ToDecimal(sqLiteDataReader4.GetFloat(4));
                sqLiteDataReader4.Close();
                // Measures of type 3 fill the temperature unit list, with text from column 2 and
                // ID from column 0.
                sqLiteCommand.CommandText = "SELECT * FROM [Measures] WHERE [Type]==3;";
                SQLiteDataReader sqLiteDataReader5 = sqLiteCommand.ExecuteReader();
                if (sqLiteDataReader5.Read())
                    do {
                        comboBox3.Items.Add(new DBItemUnit(sqLiteDataReader5.GetString(2), sqLiteDataReader5.GetInt32(0)));
                    } while (sqLiteDataReader5.Read());

                sqLiteDataReader5.Close();
                sqLiteCommand.CommandText = "SELECT * FROM [Settings] WHERE [Name]=='DEFAULT_CARBONATION_TEMPERATURE_UNIT';";
                SQLiteDataReader sqLiteDataReader6 = sqLiteCommand.ExecuteReader();
                sqLiteDataReader6.Read();
                for (i = 0; i < comboBox3.Items.Count; i++)
                    if (((DBItemUnit)comboBox3.Items[i]).ID == sqLiteDataReader6.GetInt32(3)) {
                        UnitSelected = i;
                        comboBox3.SelectedIndex = i;
                        break;
                    }
                sqLiteDataReader6.Close();

                // Edit mode: the stored entry's type, style and unit override the defaults chosen
                // above. Each is matched by ID, and any that is not found leaves the default in
                // place.
                if (ID != list.Items.Count) {
                    DBItemCarbonation dbItemCarbonation = (DBItemCarbonation)objs[ID];
                    for (i = 0; i < comboBox1.Items.Count; i++)
                        if (dbItemCarbonation.Type == ((DBItemCarbType)comboBox1.Items[i]).ID) {
                            comboBox1.SelectedIndex = i;
                            CarbSelected = i;
                            break;
                        }

                    for (i = 0; i < comboBox2.Items.Count; i++)
                        if (dbItemCarbonation.ID == ((DBItemCarbonation)comboBox2.Items[i]).ID) {
                            comboBox2.SelectedIndex = i;
                            StyleSelected = i;
                            break;
                        }

                    for (i = 0; i < comboBox3.Items.Count; i++)
                        if (dbItemCarbonation.Unit == ((DBItemUnit)comboBox3.Items[i]).ID) {
                            comboBox3.SelectedIndex = i;
                            UnitSelected = i;
                            break;
                        }

                    // The stored temperature is already in the restored unit, so it needs no
                    // conversion. The stored volume is set before the style's bounds, and setting
                    // those bounds afterwards pulls a volume outside them to the nearest bound.
                    numericUpDown1.Value = Convert.ToDecimal(dbItemCarbonation.Temp);
                    numericUpDown2.Value = Convert.ToDecimal(dbItemCarbonation.Vol);
                    // Group 6 is the group this dialog gives to carbonation entries. Confirming
                    // sets it again in button1_Click.
                    list.Items[ID].Group = list.Groups[6];
                }

                // Type ID 0 takes a 0–100 quantity with 100 as default, and button1_Click adds "
                // %" after it. Any other type takes 900–1200 with 1000 as default. The caption is
                // the setting's column 2 plus a colon.
                if (((DBItemCarbType)comboBox1.SelectedItem).ID == 0) {
                    sqLiteCommand.CommandText = "SELECT * FROM [Settings] WHERE [Name]=='PRIMING_QUANTITY_NAME';";
                    numericUpDown3.Minimum = 0m;
                    numericUpDown3.Maximum = 100m;
                    numericUpDown3.Value = 100m;
                }
                else {
                    sqLiteCommand.CommandText = "SELECT * FROM [Settings] WHERE [Name]=='KRAUSENING_QUANTITY_NAME';";
                    numericUpDown3.Minimum = 900m;
                    numericUpDown3.Maximum = 1200m;
                    numericUpDown3.Value = 1000m;
                }
                SQLiteDataReader sqLiteDataReader7 = sqLiteCommand.ExecuteReader();
                sqLiteDataReader7.Read();
                groupBox5.Text = sqLiteDataReader7.GetString(2) + ":";
                sqLiteDataReader7.Close();
                // The selected style's row gives the volume bounds: column 2 is the minimum and
                // column 3 the maximum.
                sqLiteCommand.CommandText = "SELECT * FROM [Carbonation] WHERE [ID]==@id;";
                sqLiteCommand.Parameters.AddWithValue("@id", ((DBItemCarbonation)comboBox2.SelectedItem).ID);
                SQLiteDataReader sqLiteDataReader8 = sqLiteCommand.ExecuteReader();
                sqLiteDataReader8.Read();
                numericUpDown2.Minimum = Convert.ToDecimal(sqLiteDataReader8.GetFloat(2));
                numericUpDown2.Maximum = Convert.ToDecimal(sqLiteDataReader8.GetFloat(3));
                // An existing entry restores its quantity inside the range the type branch just
                // set; a value outside that range throws into the catch. A new entry gets the
                // midpoint volume, e.g. bounds 2.0 and 3.0 give 2.5.
                if (ID != list.Items.Count) {
                    numericUpDown3.Value = Convert.ToDecimal(((DBItemCarbonation)objs[ID]).Quant);
                }
                else {
                    numericUpDown2.Value = (numericUpDown2.Minimum + numericUpDown2.Maximum) * 0.5m;
                }
                sqLiteDataReader8.Close();

                sqLiteTransaction.Commit();

                main_db.Close();

                // Attached last, so the selections made while loading do not reopen main_db, reset
                // ranges or convert the temperature in the middle of setup.
                comboBox1.SelectedIndexChanged += new EventHandler(comboBox1_SelectedIndexChanged);
                comboBox2.SelectedIndexChanged += new EventHandler(comboBox2_SelectedIndexChanged);
                comboBox3.SelectedIndexChanged += new EventHandler(comboBox3_SelectedIndexChanged);
            }
            catch
            {
                // If construction fails partway, the connection is closed and the form is disposed
                // before the exception reaches the caller.
                main_connect.Close();
                Dispose(true);
                throw;
            }
        }

        /// <summary>
        /// Copies the selected style item and then overwrites its fields with the dialog's values,
        /// converted from decimal to float.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            DBItemCarbonation mycarb = new DBItemCarbonation((DBItemCarbonation)comboBox2.SelectedItem);
            mycarb.Type = ((DBItemCarbType)comboBox1.SelectedItem).ID;
            mycarb.Temp = decimal.ToSingle(numericUpDown1.Value);
            mycarb.Unit = ((DBItemUnit)comboBox3.SelectedItem).ID;
            mycarb.Vol = decimal.ToSingle(numericUpDown2.Value);
            mycarb.Quant = decimal.ToSingle(numericUpDown3.Value);

            // For a new entry, with 3 items and ID 3, the added item gets index 3 (image index 5).
            // The code below can then use list.Items[ID] in both branches.
            if (ID == list.Items.Count) {
                list.Items.Add(comboBox1.SelectedItem.ToString(), 5);
                objs.Add(mycarb);
            } else {
                list.Items[ID].Text = comboBox1.SelectedItem.ToString();
                objs[ID] = mycarb;
            }

            // One line per group caption and value, with the unit text after the temperature. This
            // is the same text getToolTipForList builds.
            list.Items[ID].ToolTipText = groupBox1.Text + " " + comboBox1.SelectedItem.ToString() + "\n" + groupBox2.Text + " " + comboBox2.SelectedItem.ToString() + "\n" + groupBox3.Text + " " + numericUpDown1.Value.ToString() + " " + comboBox3.SelectedItem.ToString() + "\n" + groupBox4.Text + " " + numericUpDown2.Value.ToString() + "\n" + groupBox5.Text + " " + numericUpDown3.Value.ToString();

            if (((DBItemCarbType)comboBox1.SelectedItem).ID == 0)
                list.Items[ID].ToolTipText += " %\n";
            else
                list.Items[ID].ToolTipText += "\n";

            list.Items[ID].Group = list.Groups[6];
            // The details text lives in subitem 1. It is added on the first save and overwritten
            // on later ones, so repeated edits do not pile up subitems.
            if (list.Items[ID].SubItems.Count < 2) {
                list.Items[ID].SubItems.Add(getDetailsForList(mycarb));
            } else {
                list.Items[ID].SubItems[1].Text = getDetailsForList(mycarb);
            }

            // Lets a ShowDialog caller tell confirmation from cancellation.
            DialogResult = DialogResult.OK;
            Close();
        }

        private void button2_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// The quantity is always reset to the new type's default, because the ranges 0–100 and
        /// 900–1200 do not overlap. The bounds are set before Value, so 100 or 1000 lands inside
        /// the new range, and each bound setter clamps the old value on the way.
        /// </summary>
        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            main_db.Open();

            SQLiteTransaction transaction1 = main_db.BeginTransaction();

            if (((DBItemCarbType)comboBox1.SelectedItem).ID == 0) {
                SQLiteCommand cmd1 = main_db.CreateCommand();
                cmd1.CommandText = "SELECT * FROM [Settings] WHERE [Name]=='PRIMING_QUANTITY_NAME';";
                numericUpDown3.Minimum = 0m;
                numericUpDown3.Maximum = 100m;
                numericUpDown3.Value = 100m;
                SQLiteDataReader r1 = cmd1.ExecuteReader();
                r1.Read();
                groupBox5.Text = r1.GetString(2) + ":";
                r1.Close();
            }
            else {
                SQLiteCommand cmd2 = main_db.CreateCommand();
                cmd2.CommandText = "SELECT * FROM [Settings] WHERE [Name]=='KRAUSENING_QUANTITY_NAME';";
                numericUpDown3.Minimum = 900m;
                numericUpDown3.Maximum = 1200m;
                numericUpDown3.Value = 1000m;
                SQLiteDataReader r2 = cmd2.ExecuteReader();
                r2.Read();
                groupBox5.Text = r2.GetString(2) + ":";
                r2.Close();
            }

            transaction1.Commit();
            main_db.Close();
        }

        /// <summary>
        /// Example: a volume of 2.6 with new bounds of 1.5–2.2 falls outside, so it becomes (1.5 +
        /// 2.2) × 0.5 = 1.85. A volume inside the new bounds is kept.
        /// </summary>
        private void comboBox2_SelectedIndexChanged(object sender, EventArgs e)
        {
            main_db.Open();

            SQLiteTransaction transaction1 = main_db.BeginTransaction();
            SQLiteCommand cmd = main_db.CreateCommand();
            cmd.CommandText = "SELECT * FROM [Carbonation] WHERE [ID]==@id;";
            cmd.Parameters.AddWithValue("@id", ((DBItemCarbonation)comboBox2.SelectedItem).ID);
            SQLiteDataReader r = cmd.ExecuteReader();
            r.Read();
            // The box keeps its value inside the bounds it is given, so the volume is read first.
            decimal volume = numericUpDown2.Value;
            numericUpDown2.Minimum = Convert.ToDecimal(r.GetFloat(2));
            numericUpDown2.Maximum = Convert.ToDecimal(r.GetFloat(3));
            if ((volume > numericUpDown2.Maximum) || (volume < numericUpDown2.Minimum)) {
                numericUpDown2.Value = (numericUpDown2.Minimum + numericUpDown2.Maximum) * 0.5m;
            }
            r.Close();

            transaction1.Commit();
            main_db.Close();
        }

        /// <summary>
        /// Converts the beer temperature from the unit shown before the change to the new one.
        /// </summary>
        private void comboBox3_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Converts from the unit whose ID sits at UnitSelected to the newly selected one. The
            // result is rounded to the box's decimal places (20.456 becomes 20.46) and clamped
            // into Minimum–Maximum, because assigning a value out of range would throw.
            double value = DBItemUnit.Convert(main_db, decimal.ToDouble(numericUpDown1.Value),
                ((DBItemUnit)comboBox3.Items[UnitSelected]).ID, ((DBItemUnit)comboBox3.SelectedItem).ID);
            numericUpDown1.Value = Math.Min(numericUpDown1.Maximum, Math.Max(numericUpDown1.Minimum,
                Math.Round(new decimal(value), numericUpDown1.DecimalPlaces)));
            // From here on, the new unit is the source unit for the next change.
            UnitSelected = comboBox3.SelectedIndex;
        }

        /// <summary>
        /// Builds the tooltip text from the controls' current state. It is valid only while the
        /// form's controls exist.
        /// </summary>
        public string getToolTipForList(DBItemCarbonation mycarb)
        {
            string ToolTipText = groupBox1.Text + " " + comboBox1.SelectedItem.ToString() + "\n" + groupBox2.Text + " " + comboBox2.SelectedItem.ToString() + "\n" + groupBox3.Text + " " + numericUpDown1.Value.ToString() + " " + comboBox3.SelectedItem.ToString() + "\n" + groupBox4.Text + " " + numericUpDown2.Value.ToString() + "\n" + groupBox5.Text + " " + numericUpDown3.Value.ToString();
            if (((DBItemCarbType)comboBox1.SelectedItem).ID == 0)
                ToolTipText += " %\n";
            else
                ToolTipText += "\n";
            return ToolTipText;
        }

        /// <summary>
        /// The single-line form for the list's details column, with fields joined by "; ". It adds
        /// " %" for type ID 0 and nothing for other types.
        /// </summary>
        public string getDetailsForList(DBItemCarbonation mycarb)
        {
            string ToolTipText = groupBox1.Text + " " + comboBox1.SelectedItem.ToString() + "; " + groupBox2.Text + " " + comboBox2.SelectedItem.ToString() + "; " + groupBox3.Text + " " + numericUpDown1.Value.ToString() + " " + comboBox3.SelectedItem.ToString() + "; " + groupBox4.Text + " " + numericUpDown2.Value.ToString() + "; " + groupBox5.Text + " " + numericUpDown3.Value.ToString();
            if (((DBItemCarbType)comboBox1.SelectedItem).ID == 0)
                ToolTipText += " %";
            else
                ToolTipText += "";
            return ToolTipText;
        }

        /// <summary>
        /// Builds the controls only. No list is filled, no connection or ID is set, and the
        /// selection handlers are never attached.
        /// </summary>
        public Carbonazione()
        {
            try
            {
                InitializeComponent();
            }
            catch
            {
                Dispose(true);
                throw;
            }
        }

        protected override void Dispose(bool disposing)
        {
            // components is disposed only on an explicit dispose, not during finalization.
            if (disposing) {
                try {
                    if (components != null)
                        components.Dispose();
                    // The return still runs the finally block, so base.Dispose(true) is called
                    // once. The last call is reached only when disposing is false.
                    return;
                } finally {
                    base.Dispose(true);
                }
            }
            base.Dispose(false);
        }

        /// <summary>
        /// A two-column table: the left column stacks style, temperature with unit, CO2 volume,
        /// quantity and the buttons, and the right column holds the type box above an image panel.
        /// Only the button Click handlers are wired here. The panel image and the icon come from
        /// the form's resources.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(Carbonazione));
            tableLayoutPanel1 = new TableLayoutPanel();
            tableLayoutPanel2 = new TableLayoutPanel();
            groupBox1 = new GroupBox();
            comboBox1 = new ComboBox();
            panel1 = new Panel();
            tableLayoutPanel3 = new TableLayoutPanel();
            groupBox2 = new GroupBox();
            comboBox2 = new ComboBox();
            groupBox3 = new GroupBox();
            tableLayoutPanel4 = new TableLayoutPanel();
            numericUpDown1 = new NumericUpDown();
            comboBox3 = new ComboBox();
            groupBox4 = new GroupBox();
            numericUpDown2 = new NumericUpDown();
            groupBox5 = new GroupBox();
            numericUpDown3 = new NumericUpDown();
            tableLayoutPanel5 = new TableLayoutPanel();
            button1 = new Button();
            button2 = new Button();
            tableLayoutPanel1.SuspendLayout();
            tableLayoutPanel2.SuspendLayout();
            groupBox1.SuspendLayout();
            tableLayoutPanel3.SuspendLayout();
            groupBox2.SuspendLayout();
            groupBox3.SuspendLayout();
            tableLayoutPanel4.SuspendLayout();
            ((ISupportInitialize)numericUpDown1).BeginInit();
            groupBox4.SuspendLayout();
            ((ISupportInitialize)numericUpDown2).BeginInit();
            groupBox5.SuspendLayout();
            ((ISupportInitialize)numericUpDown3).BeginInit();
            tableLayoutPanel5.SuspendLayout();
            SuspendLayout();
            tableLayoutPanel1.ColumnCount = 2;
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 65.54622f));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 34.45378f));
            tableLayoutPanel1.Controls.Add(tableLayoutPanel2, 1, 0);
            tableLayoutPanel1.Controls.Add(tableLayoutPanel3, 0, 0);
            tableLayoutPanel1.Dock = DockStyle.Fill;
            tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 1;
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 50f));
            tableLayoutPanel1.Size = new System.Drawing.Size(357, 313);
            tableLayoutPanel1.TabIndex = 0;
            // tableLayoutPanel2
            tableLayoutPanel2.ColumnCount = 1;
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20f));
            tableLayoutPanel2.Controls.Add(groupBox1, 0, 0);
            tableLayoutPanel2.Controls.Add(panel1, 0, 1);
            tableLayoutPanel2.Dock = DockStyle.Fill;
            tableLayoutPanel2.Location = new System.Drawing.Point(237, 3);
            tableLayoutPanel2.Name = "tableLayoutPanel2";
            tableLayoutPanel2.RowCount = 3;
            tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 22.49135f));
            tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 43.94464f));
            tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33333f));
            tableLayoutPanel2.Size = new System.Drawing.Size(117, 307);
            tableLayoutPanel2.TabIndex = 0;
            groupBox1.Controls.Add(comboBox1);
            groupBox1.Dock = DockStyle.Fill;
            groupBox1.Location = new System.Drawing.Point(3, 3);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new System.Drawing.Size(111, 63);
            groupBox1.TabIndex = 0;
            groupBox1.TabStop = false;
            groupBox1.Text = "Carbonazione:";
            comboBox1.Dock = DockStyle.Fill;
            comboBox1.FormattingEnabled = true;
            comboBox1.Location = new System.Drawing.Point(3, 16);
            comboBox1.Name = "comboBox1";
            comboBox1.Size = new System.Drawing.Size(105, 21);
            comboBox1.TabIndex = 0;
            panel1.BackgroundImage = (System.Drawing.Image)resources.GetObject("panel1.BackgroundImage");
            panel1.BackgroundImageLayout = ImageLayout.Zoom;
            panel1.Dock = DockStyle.Fill;
            panel1.Location = new System.Drawing.Point(3, 72);
            panel1.Name = "panel1";
            panel1.Size = new System.Drawing.Size(111, 129);
            panel1.TabIndex = 1;
            tableLayoutPanel3.ColumnCount = 1;
            tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
            tableLayoutPanel3.Controls.Add(groupBox2, 0, 0);
            tableLayoutPanel3.Controls.Add(groupBox3, 0, 1);
            tableLayoutPanel3.Controls.Add(groupBox4, 0, 2);
            tableLayoutPanel3.Controls.Add(groupBox5, 0, 3);
            tableLayoutPanel3.Controls.Add(tableLayoutPanel5, 0, 4);
            tableLayoutPanel3.Dock = DockStyle.Fill;
            tableLayoutPanel3.Location = new System.Drawing.Point(3, 3);
            tableLayoutPanel3.Name = "tableLayoutPanel3";
            tableLayoutPanel3.RowCount = 5;
            tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Percent, 20f));
            tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Percent, 20f));
            tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Percent, 20f));
            tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Percent, 20f));
            tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Percent, 20f));
            tableLayoutPanel3.Size = new System.Drawing.Size(228, 307);
            tableLayoutPanel3.TabIndex = 1;
            // groupBox2
            groupBox2.Controls.Add(comboBox2);
            groupBox2.Dock = DockStyle.Fill;
            groupBox2.Location = new System.Drawing.Point(3, 3);
            groupBox2.Name = "groupBox2";
            groupBox2.Size = new System.Drawing.Size(222, 55);
            groupBox2.TabIndex = 0;
            groupBox2.TabStop = false;
            groupBox2.Text = "Stile di Birra:";
            comboBox2.Dock = DockStyle.Fill;
            comboBox2.FormattingEnabled = true;
            comboBox2.Location = new System.Drawing.Point(3, 16);
            comboBox2.Name = "comboBox2";
            comboBox2.Size = new System.Drawing.Size(216, 21);
            comboBox2.TabIndex = 0;
            groupBox3.Controls.Add(tableLayoutPanel4);
            groupBox3.Dock = DockStyle.Fill;
            groupBox3.Location = new System.Drawing.Point(3, 64);
            groupBox3.Name = "groupBox3";
            groupBox3.Size = new System.Drawing.Size(222, 55);
            groupBox3.TabIndex = 1;
            groupBox3.TabStop = false;
            groupBox3.Text = "Temperatura della Birra:";
            tableLayoutPanel4.ColumnCount = 2;
            tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 65.27778f));
            tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 34.72222f));
            tableLayoutPanel4.Controls.Add(numericUpDown1, 0, 0);
            tableLayoutPanel4.Controls.Add(comboBox3, 1, 0);
            tableLayoutPanel4.Dock = DockStyle.Fill;
            tableLayoutPanel4.Location = new System.Drawing.Point(3, 16);
            tableLayoutPanel4.Name = "tableLayoutPanel4";
            tableLayoutPanel4.RowCount = 1;
            tableLayoutPanel4.RowStyles.Add(new RowStyle(SizeType.Percent, 50f));
            tableLayoutPanel4.Size = new System.Drawing.Size(216, 36);
            tableLayoutPanel4.TabIndex = 0;
            numericUpDown1.DecimalPlaces = 2;
            numericUpDown1.Dock = DockStyle.Fill;
            numericUpDown1.Location = new System.Drawing.Point(3, 3);
            int[] bits1 = new int[] { 1000, 0, 0, 0 };
            numericUpDown1.Maximum = new decimal(bits1);
            numericUpDown1.Name = "numericUpDown1";
            numericUpDown1.Size = new System.Drawing.Size(135, 20);
            numericUpDown1.TabIndex = 0;
            comboBox3.FormattingEnabled = true;
            comboBox3.Location = new System.Drawing.Point(144, 3);
            comboBox3.Name = "comboBox3";
            comboBox3.Size = new System.Drawing.Size(69, 21);
            comboBox3.TabIndex = 1;
            groupBox4.Controls.Add(numericUpDown2);
            groupBox4.Dock = DockStyle.Fill;
            groupBox4.Location = new System.Drawing.Point(3, 125);
            groupBox4.Name = "groupBox4";
            groupBox4.Size = new System.Drawing.Size(222, 55);
            groupBox4.TabIndex = 2;
            groupBox4.TabStop = false;
            groupBox4.Text = "Volumi di CO2:";
            numericUpDown2.DecimalPlaces = 2;
            numericUpDown2.Dock = DockStyle.Fill;
            int[] bits2 = new int[] { 1, 0, 0, 65536 };
            numericUpDown2.Increment = new decimal(bits2);
            numericUpDown2.Location = new System.Drawing.Point(3, 16);
            numericUpDown2.Name = "numericUpDown2";
            numericUpDown2.Size = new System.Drawing.Size(216, 20);
            numericUpDown2.TabIndex = 0;
            groupBox5.Controls.Add(numericUpDown3);
            groupBox5.Dock = DockStyle.Fill;
            groupBox5.Location = new System.Drawing.Point(3, 186);
            groupBox5.Name = "groupBox5";
            groupBox5.Size = new System.Drawing.Size(222, 55);
            groupBox5.TabIndex = 3;
            groupBox5.TabStop = false;
            groupBox5.Text = "groupBox5";
            numericUpDown3.DecimalPlaces = 3;
            numericUpDown3.Dock = DockStyle.Fill;
            numericUpDown3.Location = new System.Drawing.Point(3, 16);
            numericUpDown3.Name = "numericUpDown3";
            numericUpDown3.Size = new System.Drawing.Size(216, 20);
            numericUpDown3.TabIndex = 0;
            tableLayoutPanel5.ColumnCount = 2;
            tableLayoutPanel5.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50f));
            tableLayoutPanel5.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50f));
            tableLayoutPanel5.Controls.Add(button1, 0, 0);
            tableLayoutPanel5.Controls.Add(button2, 1, 0);
            tableLayoutPanel5.Dock = DockStyle.Fill;
            tableLayoutPanel5.Location = new System.Drawing.Point(3, 247);
            tableLayoutPanel5.Name = "tableLayoutPanel5";
            tableLayoutPanel5.RowCount = 1;
            tableLayoutPanel5.RowStyles.Add(new RowStyle(SizeType.Percent, 50f));
            tableLayoutPanel5.Size = new System.Drawing.Size(222, 57);
            tableLayoutPanel5.TabIndex = 4;
            button1.Anchor = AnchorStyles.None;
            button1.Location = new System.Drawing.Point(18, 17);
            button1.Name = "button1";
            button1.Size = new System.Drawing.Size(75, 23);
            button1.TabIndex = 0;
            button1.Text = "&Ok";
            button1.UseVisualStyleBackColor = true;
            button1.Click += new EventHandler(button1_Click);
            button2.Anchor = AnchorStyles.None;
            button2.Location = new System.Drawing.Point(129, 17);
            button2.Name = "button2";
            button2.Size = new System.Drawing.Size(75, 23);
            button2.TabIndex = 1;
            button2.Text = "&Cancella";
            button2.UseVisualStyleBackColor = true;
            button2.Click += new EventHandler(button2_Click);
            AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(357, 313);
            Controls.Add(tableLayoutPanel1);
            Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            Name = "Carbonazione";
            Text = "Carbonazione";
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel2.ResumeLayout(false);
            groupBox1.ResumeLayout(false);
            tableLayoutPanel3.ResumeLayout(false);
            groupBox2.ResumeLayout(false);
            groupBox3.ResumeLayout(false);
            tableLayoutPanel4.ResumeLayout(false);
            ((ISupportInitialize)numericUpDown1).EndInit();
            groupBox4.ResumeLayout(false);
            ((ISupportInitialize)numericUpDown2).EndInit();
            groupBox5.ResumeLayout(false);
            ((ISupportInitialize)numericUpDown3).EndInit();
            tableLayoutPanel5.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
