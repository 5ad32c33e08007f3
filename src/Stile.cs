/*
 * A dialog that lets the user pick a style from a tree built from four style tables, enter a
 * recipe name, and set a batch quantity and a boil quantity, each with a unit. The constructor
 * reads label texts and defaults from the Settings table, fills the tree and the two unit lists,
 * and then loads either the defaults or the existing DBItemStyle at objs[0]. On OK, button1_Click
 * builds a DBItemStyle and writes it to index 0 of both the shared object list and the caller's
 * ListView, so the two stay paired. main_db is opened and closed around each block of queries
 * rather than held open. The unit combo handlers are attached only after the initial selection,
 * and each one converts the shown quantity from the previously selected unit to the new one.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data.SQLite;

namespace TellaRix
{
	public partial class Stile : Form
	{
		private TableLayoutPanel tableLayoutPanel1;

		private GroupBox groupBox1;

		private GroupBox groupBox2;

		private TextBox textBox1;

		private GroupBox groupBox3;

		private TableLayoutPanel tableLayoutPanel2;

		private NumericUpDown numericUpDown1;

		private ComboBox comboBox1;

		private TableLayoutPanel tableLayoutPanel3;

		private Button button1;

		private Button button2;

		/// <summary>
		/// Opened at the start and closed at the end of each database block in this form; the unit
		/// conversion helper also receives it.
		/// </summary>
		private SQLiteConnection main_db;

		private SQLiteConnection connection;

		/// <summary>
		/// The caller's list; its item 0 is the entry this dialog creates or edits.
		/// </summary>
		private ListView list;

		/// <summary>
		/// Shared with the caller and kept in step with list: objs[0] holds the DBItemStyle shown
		/// by list item 0.
		/// </summary>
		private List<object> objs;

		/// <summary>
		/// Index in comboBox1 of the unit that numericUpDown1's value is currently expressed in;
		/// the change handler reads it as the old unit before it is replaced.
		/// </summary>
		private int UnitSelected = 0;

		/// <summary>
		/// Same role as UnitSelected, but for comboBox4 and numericUpDown4.
		/// </summary>
		private int UnitSelected1 = 0;

		/// <summary>
		/// Root and the four category names are used both as node keys and as node texts, so nodes
		/// can be found by name and compared by Text.
		/// </summary>
		private string Root;

		private string Ales;

		private string Lagers;

		private string Hybrids;

		private string User_def;

		/// <summary>
		/// True: OK inserts a new entry at index 0. False: OK replaces the entry already at index
		/// 0.
		/// </summary>
		private bool NewInstance;

		private GroupBox groupBox6;

		private TableLayoutPanel tableLayoutPanel6;

		private ComboBox comboBox4;

		private NumericUpDown numericUpDown4;

		private GroupBox groupBox4;

		private TableLayoutPanel tableLayoutPanel4;

		private NumericUpDown numericUpDown2;

		private ComboBox comboBox2;

		private GroupBox groupBox5;

		private TableLayoutPanel tableLayoutPanel5;

		private NumericUpDown numericUpDown3;

		private ComboBox comboBox3;

		private TableLayoutPanel tableLayoutPanel7;

		private TreeView treeView1;

		private Button button3;

		private System.ComponentModel.Container components;

		/// <summary>
		/// Fills the style tree and the unit lists from main_connect, then applies either the
		/// stored defaults or, when new_setting is false, the values of the DBItemStyle at objs[0].
		/// Settings rows are read by column: 2 is text, 3 is an integer id and 4 is a float
		/// quantity. Each query does a single Read with no check, so a missing setting row throws.
		/// Any exception closes the main connection, disposes the form and is rethrown to the caller.
		/// </summary>
		public Stile(SQLiteConnection connect, SQLiteConnection main_connect, ListView lista, List<object> obj, bool new_setting)
		{
			try
			{
				this.InitializeComponent();
				this.connection = connect;
				this.main_db = main_connect;
				this.list = lista;
				this.objs = obj;
				this.NewInstance = new_setting;
				// The connection is opened here and closed after the commit at the end, or by the
				// catch block if an exception comes in between.
				main_connect.Open();
				// All the reads below share one command and one transaction, which is committed
				// just before the connection is closed.
				SQLiteCommand cmd = this.main_db.CreateCommand();
				SQLiteTransaction myTrans = this.main_db.BeginTransaction();
				cmd.CommandText = "SELECT * FROM [Settings] WHERE [Name]=='DEFAULT_STYLE_ROOT';";
				SQLiteDataReader myreader1 = cmd.ExecuteReader();
				myreader1.Read();
				this.Root = myreader1.GetString(2);
				myreader1.Close();
				cmd.CommandText = "SELECT * FROM [Settings] WHERE [Name]=='DEFAULT_LAGERS_NAME';";
				SQLiteDataReader myreader2 = cmd.ExecuteReader();
				myreader2.Read();
				this.Lagers = myreader2.GetString(2);
				myreader2.Close();
				cmd.CommandText = "SELECT * FROM [Settings] WHERE [Name]=='DEFAULT_ALES_NAME';";
				SQLiteDataReader myreader3 = cmd.ExecuteReader();
				myreader3.Read();
				this.Ales = myreader3.GetString(2);
				myreader3.Close();
				cmd.CommandText = "SELECT * FROM [Settings] WHERE [Name]=='DEFAULT_HYBRIDS_NAME';";
				SQLiteDataReader myreader4 = cmd.ExecuteReader();
				myreader4.Read();
				this.Hybrids = myreader4.GetString(2);
				myreader4.Close();
				cmd.CommandText = "SELECT * FROM [Settings] WHERE [Name]=='DEFAULT_USER_DEFINED_NAME';";
				SQLiteDataReader myreader5 = cmd.ExecuteReader();
				myreader5.Read();
				this.User_def = myreader5.GetString(2);
				myreader5.Close();
				// The tooltip label texts are held only in locals, because they are needed only
				// while the tree is built.
				cmd.CommandText = "SELECT * FROM [Settings] WHERE [Name]=='STYLE_BODY_NAME';";
				SQLiteDataReader myreader6 = cmd.ExecuteReader();
				myreader6.Read();
				string tooltipbody = myreader6.GetString(2);
				myreader6.Close();
				cmd.CommandText = "SELECT * FROM [Settings] WHERE [Name]=='STYLE_OG_NAME';";
				SQLiteDataReader myreader7 = cmd.ExecuteReader();
				myreader7.Read();
				string tooltipog = myreader7.GetString(2);
				myreader7.Close();
				cmd.CommandText = "SELECT * FROM [Settings] WHERE [Name]=='STYLE_FG_NAME';";
				SQLiteDataReader myreader8 = cmd.ExecuteReader();
				myreader8.Read();
				string tooltipfg = myreader8.GetString(2);
				myreader8.Close();
				cmd.CommandText = "SELECT * FROM [Settings] WHERE [Name]=='STYLE_COL_NAME';";
				SQLiteDataReader myreader9 = cmd.ExecuteReader();
				myreader9.Read();
				string tooltipcol = myreader9.GetString(2);
				myreader9.Close();
				cmd.CommandText = "SELECT * FROM [Settings] WHERE [Name]=='STYLE_ALC_NAME';";
				SQLiteDataReader myreader10 = cmd.ExecuteReader();
				myreader10.Read();
				string tooltipalc = myreader10.GetString(2);
				myreader10.Close();
				cmd.CommandText = "SELECT * FROM [Settings] WHERE [Name]=='STYLE_IBU_NAME';";
				SQLiteDataReader myreader11 = cmd.ExecuteReader();
				myreader11.Read();
				string tooltipibu = myreader11.GetString(2);
				myreader11.Close();
				// The tree has four levels: root, category, a subgroup taken from column 1 of each
				// style row, and the style leaf named by column 2.
				this.treeView1.Nodes.Add(this.Root, this.Root);
				this.treeView1.Nodes[this.Root].Nodes.Add(this.Lagers, this.Lagers);
				this.treeView1.Nodes[this.Root].Nodes.Add(this.Ales, this.Ales);
				this.treeView1.Nodes[this.Root].Nodes.Add(this.Hybrids, this.Hybrids);
				this.treeView1.Nodes[this.Root].Nodes.Add(this.User_def, this.User_def);
				cmd.CommandText = "SELECT * FROM [Lagers];";
				SQLiteDataReader myreader12 = cmd.ExecuteReader();
				// Each row yields one leaf. Its subgroup node is created on the first row that
				// names it. Columns 3 to 10 are min and max pairs shown in the tooltip, 11 and 12
				// are the color range, and 13 is the body text.
				if (myreader12.Read())
				{
					do
					{
						if (!this.treeView1.Nodes[this.Root].Nodes[this.Lagers].Nodes.ContainsKey(myreader12.GetString(1)))
						{
							this.treeView1.Nodes[this.Root].Nodes[this.Lagers].Nodes.Add(myreader12.GetString(1), myreader12.GetString(1));
						}
						this.treeView1.Nodes[this.Root].Nodes[this.Lagers].Nodes[myreader12.GetString(1)].Nodes.Add(myreader12.GetString(2), myreader12.GetString(2));
						// new decimal(float) keeps at most seven significant digits, so a stored
						// 0.1f is shown as 0.1 rather than a long binary expansion.
						this.treeView1.Nodes[this.Root].Nodes[this.Lagers].Nodes[myreader12.GetString(1)].Nodes[myreader12.GetString(2)].ToolTipText = myreader12.GetString(2) + "\n" +
							tooltipog + ": " + new decimal(myreader12.GetFloat(3)).ToString() + " - " + new decimal(myreader12.GetFloat(4)).ToString() + "\n" +
							tooltipfg + ": " + new decimal(myreader12.GetFloat(5)).ToString() + " - " + new decimal(myreader12.GetFloat(6)).ToString() + "\n" +
							tooltipalc + ": " + new decimal(myreader12.GetFloat(7)).ToString() + " - " + new decimal(myreader12.GetFloat(8)).ToString() + " %\n" +
							tooltipibu + ": " + new decimal(myreader12.GetFloat(9)).ToString() + " - " + new decimal(myreader12.GetFloat(10)).ToString() + "\n";
						// A color maximum of 1000 or more is treated as open-ended. For example,
						// columns 11 = 40 and 12 = 1000 give "label: >40" instead of a range.
						if (myreader12.GetFloat(12) >= 1000.0)
						{
							TreeNode colorNode = this.treeView1.Nodes[this.Root].Nodes[this.Lagers].Nodes[myreader12.GetString(1)].Nodes[myreader12.GetString(2)];
							colorNode.ToolTipText += tooltipcol + ": >" + new decimal(myreader12.GetFloat(11)).ToString() + "\n";
						}
						else
						{
							TreeNode colorNode = this.treeView1.Nodes[this.Root].Nodes[this.Lagers].Nodes[myreader12.GetString(1)].Nodes[myreader12.GetString(2)];
							colorNode.ToolTipText += tooltipcol + ": " + new decimal(myreader12.GetFloat(11)).ToString() + " - " + new decimal(myreader12.GetFloat(12)).ToString() + "\n";
						}
						TreeNode bodyNode = this.treeView1.Nodes[this.Root].Nodes[this.Lagers].Nodes[myreader12.GetString(1)].Nodes[myreader12.GetString(2)];
						bodyNode.ToolTipText += tooltipbody + ": " + myreader12.GetString(13);
					}
					while (myreader12.Read());
				}
				myreader12.Close();
				cmd.CommandText = "SELECT * FROM [Ales];";
				SQLiteDataReader myreader13 = cmd.ExecuteReader();
				if (myreader13.Read())
				{
					do
					{
						if (!this.treeView1.Nodes[this.Root].Nodes[this.Ales].Nodes.ContainsKey(myreader13.GetString(1)))
						{
							this.treeView1.Nodes[this.Root].Nodes[this.Ales].Nodes.Add(myreader13.GetString(1), myreader13.GetString(1));
						}
						this.treeView1.Nodes[this.Root].Nodes[this.Ales].Nodes[myreader13.GetString(1)].Nodes.Add(myreader13.GetString(2), myreader13.GetString(2));
						this.treeView1.Nodes[this.Root].Nodes[this.Ales].Nodes[myreader13.GetString(1)].Nodes[myreader13.GetString(2)].ToolTipText = myreader13.GetString(2) + "\n" +
							tooltipog + ": " + new decimal(myreader13.GetFloat(3)).ToString() + " - " + new decimal(myreader13.GetFloat(4)).ToString() + "\n" +
							tooltipfg + ": " + new decimal(myreader13.GetFloat(5)).ToString() + " - " + new decimal(myreader13.GetFloat(6)).ToString() + "\n" +
							tooltipalc + ": " + new decimal(myreader13.GetFloat(7)).ToString() + " - " + new decimal(myreader13.GetFloat(8)).ToString() + " %\n" +
							tooltipibu + ": " + new decimal(myreader13.GetFloat(9)).ToString() + " - " + new decimal(myreader13.GetFloat(10)).ToString() + "\n";
						if (myreader13.GetFloat(12) >= 1000.0)
						{
							TreeNode colorNode = this.treeView1.Nodes[this.Root].Nodes[this.Ales].Nodes[myreader13.GetString(1)].Nodes[myreader13.GetString(2)];
							colorNode.ToolTipText += tooltipcol + ": >" + new decimal(myreader13.GetFloat(11)).ToString() + "\n";
						}
						else
						{
							TreeNode colorNode = this.treeView1.Nodes[this.Root].Nodes[this.Ales].Nodes[myreader13.GetString(1)].Nodes[myreader13.GetString(2)];
							colorNode.ToolTipText += tooltipcol + ": " + new decimal(myreader13.GetFloat(11)).ToString() + " - " + new decimal(myreader13.GetFloat(12)).ToString() + "\n";
						}
						TreeNode bodyNode = this.treeView1.Nodes[this.Root].Nodes[this.Ales].Nodes[myreader13.GetString(1)].Nodes[myreader13.GetString(2)];
						bodyNode.ToolTipText += tooltipbody + ": " + myreader13.GetString(13);
					}
					while (myreader13.Read());
				}
				myreader13.Close();
				cmd.CommandText = "SELECT * FROM [Hybrids];";
				SQLiteDataReader myreader14 = cmd.ExecuteReader();
				if (myreader14.Read())
				{
					do
					{
						if (!this.treeView1.Nodes[this.Root].Nodes[this.Hybrids].Nodes.ContainsKey(myreader14.GetString(1)))
						{
							this.treeView1.Nodes[this.Root].Nodes[this.Hybrids].Nodes.Add(myreader14.GetString(1), myreader14.GetString(1));
						}
						this.treeView1.Nodes[this.Root].Nodes[this.Hybrids].Nodes[myreader14.GetString(1)].Nodes.Add(myreader14.GetString(2), myreader14.GetString(2));
						this.treeView1.Nodes[this.Root].Nodes[this.Hybrids].Nodes[myreader14.GetString(1)].Nodes[myreader14.GetString(2)].ToolTipText = myreader14.GetString(2) + "\n" +
							tooltipog + ": " + new decimal(myreader14.GetFloat(3)).ToString() + " - " + new decimal(myreader14.GetFloat(4)).ToString() + "\n" +
							tooltipfg + ": " + new decimal(myreader14.GetFloat(5)).ToString() + " - " + new decimal(myreader14.GetFloat(6)).ToString() + "\n" +
							tooltipalc + ": " + new decimal(myreader14.GetFloat(7)).ToString() + " - " + new decimal(myreader14.GetFloat(8)).ToString() + " % \n" +
							tooltipibu + ": " + new decimal(myreader14.GetFloat(9)).ToString() + " - " + new decimal(myreader14.GetFloat(10)).ToString() + "\n";
						if (myreader14.GetFloat(12) >= 1000.0)
						{
							TreeNode colorNode = this.treeView1.Nodes[this.Root].Nodes[this.Hybrids].Nodes[myreader14.GetString(1)].Nodes[myreader14.GetString(2)];
							colorNode.ToolTipText += tooltipcol + ": >" + new decimal(myreader14.GetFloat(11)).ToString() + "\n";
						}
						else
						{
							TreeNode colorNode = this.treeView1.Nodes[this.Root].Nodes[this.Hybrids].Nodes[myreader14.GetString(1)].Nodes[myreader14.GetString(2)];
							colorNode.ToolTipText += tooltipcol + ": " + new decimal(myreader14.GetFloat(11)).ToString() + " - " + new decimal(myreader14.GetFloat(12)).ToString() + "\n";
						}
						TreeNode bodyNode = this.treeView1.Nodes[this.Root].Nodes[this.Hybrids].Nodes[myreader14.GetString(1)].Nodes[myreader14.GetString(2)];
						bodyNode.ToolTipText += tooltipbody + ": " + myreader14.GetString(13);
					}
					while (myreader14.Read());
				}
				myreader14.Close();
				cmd.CommandText = "SELECT * FROM [User_def];";
				SQLiteDataReader myreader15 = cmd.ExecuteReader();
				if (myreader15.Read())
				{
					do
					{
						if (!this.treeView1.Nodes[this.Root].Nodes[this.User_def].Nodes.ContainsKey(myreader15.GetString(1)))
						{
							this.treeView1.Nodes[this.Root].Nodes[this.User_def].Nodes.Add(myreader15.GetString(1), myreader15.GetString(1));
						}
						this.treeView1.Nodes[this.Root].Nodes[this.User_def].Nodes[myreader15.GetString(1)].Nodes.Add(myreader15.GetString(2), myreader15.GetString(2));
						this.treeView1.Nodes[this.Root].Nodes[this.User_def].Nodes[myreader15.GetString(1)].Nodes[myreader15.GetString(2)].ToolTipText = myreader15.GetString(2) + "\n" +
							tooltipog + ": " + new decimal(myreader15.GetFloat(3)).ToString() + " - " + new decimal(myreader15.GetFloat(4)).ToString() + "\n" +
							tooltipfg + ": " + new decimal(myreader15.GetFloat(5)).ToString() + " - " + new decimal(myreader15.GetFloat(6)).ToString() + "\n" +
							tooltipalc + ": " + new decimal(myreader15.GetFloat(7)).ToString() + " - " + new decimal(myreader15.GetFloat(8)).ToString() + " % \n" +
							tooltipibu + ": " + new decimal(myreader15.GetFloat(9)).ToString() + " - " + new decimal(myreader15.GetFloat(10)).ToString() + "\n";
						if (myreader15.GetFloat(12) >= 1000.0)
						{
							TreeNode colorNode = this.treeView1.Nodes[this.Root].Nodes[this.User_def].Nodes[myreader15.GetString(1)].Nodes[myreader15.GetString(2)];
							colorNode.ToolTipText += tooltipcol + ": >" + new decimal(myreader15.GetFloat(11)).ToString() + "\n";
						}
						else
						{
							TreeNode colorNode = this.treeView1.Nodes[this.Root].Nodes[this.User_def].Nodes[myreader15.GetString(1)].Nodes[myreader15.GetString(2)];
							colorNode.ToolTipText += tooltipcol + ": " + new decimal(myreader15.GetFloat(11)).ToString() + " - " + new decimal(myreader15.GetFloat(12)).ToString() + "\n";
						}
						TreeNode bodyNode = this.treeView1.Nodes[this.Root].Nodes[this.User_def].Nodes[myreader15.GetString(1)].Nodes[myreader15.GetString(2)];
						bodyNode.ToolTipText += tooltipbody + ": " + myreader15.GetString(13);
					}
					while (myreader15.Read());
				}
				myreader15.Close();
				// Both unit combos get the same measure list in the same order, so an index means
				// the same unit in either one. Column 0 is the id and column 2 is the shown name.
				cmd.CommandText = "SELECT * FROM [Measures] WHERE [Type]==1;";
				SQLiteDataReader myreader16 = cmd.ExecuteReader();
				if (myreader16.Read())
				{
					do
					{
						this.comboBox1.Items.Add(new DBItemUnit(myreader16.GetString(2), myreader16.GetInt32(0)));
						this.comboBox4.Items.Add(new DBItemUnit(myreader16.GetString(2), myreader16.GetInt32(0)));
					}
					while (myreader16.Read());
				}
				myreader16.Close();
				cmd.CommandText = "SELECT * FROM [Settings] WHERE [Name]=='DEFAULT_BATCH_UNIT';";
				SQLiteDataReader myreader17 = cmd.ExecuteReader();
				myreader17.Read();
				int myUnit = myreader17.GetInt32(3);
				// Index 0 is selected first, which needs at least one measure row. If no unit
				// matches the stored default id, UnitSelected keeps its starting value of 0, so
				// the first unit is used.
				this.comboBox1.SelectedIndex = 0;
				for (int i = 0; i < this.comboBox1.Items.Count; i++)
				{
					if (((DBItemUnit)this.comboBox1.Items[i]).ID == myUnit)
					{
						this.UnitSelected = i;
						break;
					}
				}
				// The change handlers are not attached yet, so these selections cause no unit
				// conversion.
				this.comboBox1.SelectedIndex = this.UnitSelected;
				myreader17.Close();
				cmd.CommandText = "SELECT * FROM [Settings] WHERE [Name]=='DEFAULT_BOILING_UNIT';";
				SQLiteDataReader myreader18 = cmd.ExecuteReader();
				myreader18.Read();
				int myUnit2 = myreader18.GetInt32(3);
				this.comboBox4.SelectedIndex = 0;
				for (int j = 0; j < this.comboBox4.Items.Count; j++)
				{
					if (((DBItemUnit)this.comboBox4.Items[j]).ID == myUnit2)
					{
						this.UnitSelected1 = j;
						break;
					}
				}
				this.comboBox4.SelectedIndex = this.UnitSelected1;
				myreader18.Close();
				cmd.CommandText = "SELECT * FROM [Settings] WHERE [Name]=='DEFAULT_RECIPE_NAME';";
				SQLiteDataReader myreader19 = cmd.ExecuteReader();
				myreader19.Read();
				this.textBox1.Text = myreader19.GetString(2);
				myreader19.Close();
				cmd.CommandText = "SELECT * FROM [Settings] WHERE [Name]=='DEFAULT_BATCH_QUANTITY';";
				SQLiteDataReader myreader20 = cmd.ExecuteReader();
				myreader20.Read();
				// Setting a NumericUpDown's Value outside 0 to 100000000 throws, so the stored
				// default must lie in that range.
				this.numericUpDown1.Value = new decimal(myreader20.GetFloat(4));
				myreader20.Close();
				cmd.CommandText = "SELECT * FROM [Settings] WHERE [Name]=='DEFAULT_BOILING_QUANTITY';";
				SQLiteDataReader myreader21 = cmd.ExecuteReader();
				myreader21.Read();
				this.numericUpDown4.Value = new decimal(myreader21.GetFloat(4));
				myreader21.Close();
				// Edit mode: the style's Type (0 to 3) picks the table, its ID picks the row, and
				// that row's subgroup and name locate the leaf to preselect.
				if (!new_setting)
				{
					DBItemStyle mystyle = (DBItemStyle)this.objs[0];
					switch (mystyle.Type)
					{
					case 0:
					{
						cmd.CommandText = "SELECT * FROM [Lagers] WHERE [ID]==" + mystyle.ID.ToString() + ";";
						myreader19 = cmd.ExecuteReader();
						myreader19.Read();
						this.treeView1.SelectedNode = this.treeView1.Nodes[this.Root].Nodes[this.Lagers].Nodes[myreader19.GetString(1)].Nodes[myreader19.GetString(2)];
						break;
					}
					case 1:
					{
						cmd.CommandText = "SELECT * FROM [Ales] WHERE [ID]==" + mystyle.ID.ToString() + ";";
						myreader19 = cmd.ExecuteReader();
						myreader19.Read();
						this.treeView1.SelectedNode = this.treeView1.Nodes[this.Root].Nodes[this.Ales].Nodes[myreader19.GetString(1)].Nodes[myreader19.GetString(2)];
						break;
					}
					case 2:
					{
						cmd.CommandText = "SELECT * FROM [Hybrids] WHERE [ID]==" + mystyle.ID.ToString() + ";";
						myreader19 = cmd.ExecuteReader();
						myreader19.Read();
						this.treeView1.SelectedNode = this.treeView1.Nodes[this.Root].Nodes[this.Hybrids].Nodes[myreader19.GetString(1)].Nodes[myreader19.GetString(2)];
						break;
					}
					case 3:
					{
						cmd.CommandText = "SELECT * FROM [User_def] WHERE [ID]==" + mystyle.ID.ToString() + ";";
						myreader19 = cmd.ExecuteReader();
						myreader19.Read();
						this.treeView1.SelectedNode = this.treeView1.Nodes[this.Root].Nodes[this.User_def].Nodes[myreader19.GetString(1)].Nodes[myreader19.GetString(2)];
						break;
					}
					}
					myreader19.Close();
					// The saved style's values replace the defaults loaded above. If its unit ids
					// are not in the lists, the default unit indices stay selected.
					this.numericUpDown1.Value = new decimal(mystyle.Quant);
					this.numericUpDown4.Value = new decimal(mystyle.BoilQuant);
					this.textBox1.Text = mystyle.Recipe;
					for (int k = 0; k < this.comboBox1.Items.Count; k++)
					{
						if (((DBItemUnit)this.comboBox1.Items[k]).ID == mystyle.Unit)
						{
							this.UnitSelected = k;
							break;
						}
					}
					for (int m = 0; m < this.comboBox4.Items.Count; m++)
					{
						if (((DBItemUnit)this.comboBox4.Items[m]).ID == mystyle.Boil_Unit)
						{
							this.UnitSelected1 = m;
							break;
						}
					}
					this.comboBox1.SelectedIndex = this.UnitSelected;
					this.comboBox4.SelectedIndex = this.UnitSelected1;
					lista.Items[0].Group = lista.Groups[0];
				}
				myTrans.Commit();
				this.main_db.Close();
				// Sorting is turned on only after every node has been added.
				this.treeView1.Sorted = true;
				// The handlers are attached last, so none of the index changes made during loading
				// trigger a conversion.
				this.comboBox1.SelectedIndexChanged += new EventHandler(this.comboBox1_SelectedIndexChanged);
				this.comboBox4.SelectedIndexChanged += new EventHandler(this.comboBox4_SelectedIndexChanged);
			}
			catch
			{
				main_connect.Close();
				this.Dispose(true);
				throw;
			}
		}

		/// <summary>
		/// Builds the controls only. No tree, unit list or default values are loaded, and the
		/// database fields stay unset.
		/// </summary>
		public Stile()
		{
			try
			{
				this.InitializeComponent();
			}
			catch
			{
				this.Dispose(true);
				throw;
			}
		}

		/// <summary>
		/// Lays out five rows sized 40/15/15/15/15 percent: the style tree with its info button,
		/// the recipe name, the batch quantity with unit, the boil quantity with unit, and the OK
		/// and Cancel buttons. Both quantity boxes allow three decimals, with a range of 0 to
		/// 100000000. The constructors call this before touching any control.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Stile));
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.tableLayoutPanel7 = new System.Windows.Forms.TableLayoutPanel();
			this.treeView1 = new System.Windows.Forms.TreeView();
			this.button3 = new System.Windows.Forms.Button();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.textBox1 = new System.Windows.Forms.TextBox();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
			this.numericUpDown1 = new System.Windows.Forms.NumericUpDown();
			this.comboBox1 = new System.Windows.Forms.ComboBox();
			this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
			this.button1 = new System.Windows.Forms.Button();
			this.button2 = new System.Windows.Forms.Button();
			this.groupBox6 = new System.Windows.Forms.GroupBox();
			this.tableLayoutPanel6 = new System.Windows.Forms.TableLayoutPanel();
			this.comboBox4 = new System.Windows.Forms.ComboBox();
			this.numericUpDown4 = new System.Windows.Forms.NumericUpDown();
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
			this.numericUpDown2 = new System.Windows.Forms.NumericUpDown();
			this.comboBox2 = new System.Windows.Forms.ComboBox();
			this.groupBox5 = new System.Windows.Forms.GroupBox();
			this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
			this.numericUpDown3 = new System.Windows.Forms.NumericUpDown();
			this.comboBox3 = new System.Windows.Forms.ComboBox();
			this.tableLayoutPanel1.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.tableLayoutPanel7.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.tableLayoutPanel2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).BeginInit();
			this.tableLayoutPanel3.SuspendLayout();
			this.groupBox6.SuspendLayout();
			this.tableLayoutPanel6.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown4)).BeginInit();
			this.tableLayoutPanel4.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown2)).BeginInit();
			this.tableLayoutPanel5.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown3)).BeginInit();
			base.SuspendLayout();
			this.tableLayoutPanel1.ColumnCount = 1;
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100f));
			this.tableLayoutPanel1.Controls.Add(this.groupBox1, 0, 0);
			this.tableLayoutPanel1.Controls.Add(this.groupBox2, 0, 1);
			this.tableLayoutPanel1.Controls.Add(this.groupBox3, 0, 2);
			this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel3, 0, 4);
			this.tableLayoutPanel1.Controls.Add(this.groupBox6, 0, 3);
			this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 5;
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 40f));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 15f));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 15f));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 15f));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 15f));
			this.tableLayoutPanel1.Size = new System.Drawing.Size(304, 348);
			this.tableLayoutPanel1.TabIndex = 0;
			this.groupBox1.Controls.Add(this.tableLayoutPanel7);
			this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBox1.Location = new System.Drawing.Point(3, 3);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(298, 133);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Stile:";
			this.tableLayoutPanel7.ColumnCount = 2;
			this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 87f));
			this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 13f));
			this.tableLayoutPanel7.Controls.Add(this.treeView1, 0, 0);
			this.tableLayoutPanel7.Controls.Add(this.button3, 1, 0);
			this.tableLayoutPanel7.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel7.Location = new System.Drawing.Point(3, 16);
			this.tableLayoutPanel7.Name = "tableLayoutPanel7";
			this.tableLayoutPanel7.RowCount = 1;
			this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100f));
			this.tableLayoutPanel7.Size = new System.Drawing.Size(292, 114);
			this.tableLayoutPanel7.TabIndex = 0;
			this.treeView1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.treeView1.HideSelection = false;
			this.treeView1.Location = new System.Drawing.Point(3, 3);
			this.treeView1.Name = "treeView1";
			this.treeView1.ShowNodeToolTips = true;
			this.treeView1.Size = new System.Drawing.Size(248, 108);
			this.treeView1.TabIndex = 1;
			this.button3.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.button3.Image = (System.Drawing.Image)resources.GetObject("button3.Image");
			this.button3.Location = new System.Drawing.Point(259, 43);
			this.button3.Name = "button3";
			this.button3.Size = new System.Drawing.Size(28, 28);
			this.button3.TabIndex = 2;
			this.button3.UseVisualStyleBackColor = true;
			this.button3.Click += new System.EventHandler(this.button3_Click);
			this.groupBox2.Controls.Add(this.textBox1);
			this.groupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBox2.Location = new System.Drawing.Point(3, 142);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(298, 46);
			this.groupBox2.TabIndex = 1;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Nome Ricetta:";
			this.textBox1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.textBox1.Location = new System.Drawing.Point(3, 16);
			this.textBox1.Name = "textBox1";
			this.textBox1.Size = new System.Drawing.Size(292, 20);
			this.textBox1.TabIndex = 0;
			this.groupBox3.Controls.Add(this.tableLayoutPanel2);
			this.groupBox3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBox3.Location = new System.Drawing.Point(3, 194);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(298, 46);
			this.groupBox3.TabIndex = 2;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "Quantità da Produrre:";
			this.tableLayoutPanel2.ColumnCount = 2;
			this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 64.28571f));
			this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 35.71429f));
			this.tableLayoutPanel2.Controls.Add(this.numericUpDown1, 0, 0);
			this.tableLayoutPanel2.Controls.Add(this.comboBox1, 1, 0);
			this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel2.Location = new System.Drawing.Point(3, 16);
			this.tableLayoutPanel2.Name = "tableLayoutPanel2";
			this.tableLayoutPanel2.RowCount = 1;
			this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50f));
			this.tableLayoutPanel2.Size = new System.Drawing.Size(292, 27);
			this.tableLayoutPanel2.TabIndex = 0;
			this.numericUpDown1.DecimalPlaces = 3;
			this.numericUpDown1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.numericUpDown1.Location = new System.Drawing.Point(3, 3);
			this.numericUpDown1.Maximum = new decimal(new int[]
			{
				100000000,
				0,
				0,
				0
			});
			this.numericUpDown1.Name = "numericUpDown1";
			this.numericUpDown1.Size = new System.Drawing.Size(181, 20);
			this.numericUpDown1.TabIndex = 0;
			this.comboBox1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.comboBox1.FormattingEnabled = true;
			this.comboBox1.Location = new System.Drawing.Point(190, 3);
			this.comboBox1.Name = "comboBox1";
			this.comboBox1.Size = new System.Drawing.Size(99, 21);
			this.comboBox1.TabIndex = 1;
			this.tableLayoutPanel3.ColumnCount = 2;
			this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50f));
			this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50f));
			this.tableLayoutPanel3.Controls.Add(this.button1, 0, 0);
			this.tableLayoutPanel3.Controls.Add(this.button2, 1, 0);
			this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel3.Location = new System.Drawing.Point(3, 298);
			this.tableLayoutPanel3.Name = "tableLayoutPanel3";
			this.tableLayoutPanel3.RowCount = 1;
			this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50f));
			this.tableLayoutPanel3.Size = new System.Drawing.Size(298, 47);
			this.tableLayoutPanel3.TabIndex = 3;
			this.button1.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.button1.Location = new System.Drawing.Point(37, 12);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(75, 23);
			this.button1.TabIndex = 0;
			this.button1.Text = "&Ok";
			this.button1.UseVisualStyleBackColor = true;
			this.button1.Click += new System.EventHandler(this.button1_Click);
			this.button2.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.button2.Location = new System.Drawing.Point(186, 12);
			this.button2.Name = "button2";
			this.button2.Size = new System.Drawing.Size(75, 23);
			this.button2.TabIndex = 1;
			this.button2.Text = "&Cancella";
			this.button2.UseVisualStyleBackColor = true;
			this.button2.Click += new System.EventHandler(this.button2_Click);
			this.groupBox6.Controls.Add(this.tableLayoutPanel6);
			this.groupBox6.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBox6.Location = new System.Drawing.Point(3, 246);
			this.groupBox6.Name = "groupBox6";
			this.groupBox6.Size = new System.Drawing.Size(298, 46);
			this.groupBox6.TabIndex = 4;
			this.groupBox6.TabStop = false;
			this.groupBox6.Text = "Quantità in Bollitura:";
			this.tableLayoutPanel6.ColumnCount = 2;
			this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 65f));
			this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 35f));
			this.tableLayoutPanel6.Controls.Add(this.comboBox4, 0, 0);
			this.tableLayoutPanel6.Controls.Add(this.numericUpDown4, 0, 0);
			this.tableLayoutPanel6.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel6.Location = new System.Drawing.Point(3, 16);
			this.tableLayoutPanel6.Name = "tableLayoutPanel6";
			this.tableLayoutPanel6.RowCount = 1;
			this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100f));
			this.tableLayoutPanel6.Size = new System.Drawing.Size(292, 27);
			this.tableLayoutPanel6.TabIndex = 0;
			this.comboBox4.Dock = System.Windows.Forms.DockStyle.Fill;
			this.comboBox4.FormattingEnabled = true;
			this.comboBox4.Location = new System.Drawing.Point(192, 3);
			this.comboBox4.Name = "comboBox4";
			this.comboBox4.Size = new System.Drawing.Size(97, 21);
			this.comboBox4.TabIndex = 2;
			this.numericUpDown4.DecimalPlaces = 3;
			this.numericUpDown4.Dock = System.Windows.Forms.DockStyle.Fill;
			this.numericUpDown4.Location = new System.Drawing.Point(3, 3);
			this.numericUpDown4.Maximum = new decimal(new int[]
			{
				100000000,
				0,
				0,
				0
			});
			this.numericUpDown4.Name = "numericUpDown4";
			this.numericUpDown4.Size = new System.Drawing.Size(183, 20);
			this.numericUpDown4.TabIndex = 1;
			this.groupBox4.Location = new System.Drawing.Point(0, 0);
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.Size = new System.Drawing.Size(200, 100);
			this.groupBox4.TabIndex = 0;
			this.groupBox4.TabStop = false;
			this.tableLayoutPanel4.ColumnCount = 2;
			this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 64.28571f));
			this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 35.71429f));
			this.tableLayoutPanel4.Controls.Add(this.numericUpDown2, 0, 0);
			this.tableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel4.Location = new System.Drawing.Point(0, 0);
			this.tableLayoutPanel4.Name = "tableLayoutPanel4";
			this.tableLayoutPanel4.RowCount = 1;
			this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20f));
			this.tableLayoutPanel4.Size = new System.Drawing.Size(200, 100);
			this.tableLayoutPanel4.TabIndex = 0;
			this.numericUpDown2.DecimalPlaces = 3;
			this.numericUpDown2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.numericUpDown2.Location = new System.Drawing.Point(3, 3);
			this.numericUpDown2.Maximum = new decimal(new int[]
			{
				100000,
				0,
				0,
				0
			});
			this.numericUpDown2.Name = "numericUpDown2";
			this.numericUpDown2.Size = new System.Drawing.Size(122, 20);
			this.numericUpDown2.TabIndex = 0;
			this.comboBox2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.comboBox2.FormattingEnabled = true;
			this.comboBox2.Location = new System.Drawing.Point(190, 3);
			this.comboBox2.Name = "comboBox2";
			this.comboBox2.Size = new System.Drawing.Size(99, 21);
			this.comboBox2.TabIndex = 1;
			this.groupBox5.Location = new System.Drawing.Point(0, 0);
			this.groupBox5.Name = "groupBox5";
			this.groupBox5.Size = new System.Drawing.Size(200, 100);
			this.groupBox5.TabIndex = 0;
			this.groupBox5.TabStop = false;
			this.tableLayoutPanel5.ColumnCount = 2;
			this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 64.28571f));
			this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 35.71429f));
			this.tableLayoutPanel5.Controls.Add(this.numericUpDown3, 0, 0);
			this.tableLayoutPanel5.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel5.Location = new System.Drawing.Point(0, 0);
			this.tableLayoutPanel5.Name = "tableLayoutPanel5";
			this.tableLayoutPanel5.RowCount = 1;
			this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20f));
			this.tableLayoutPanel5.Size = new System.Drawing.Size(200, 100);
			this.tableLayoutPanel5.TabIndex = 0;
			this.numericUpDown3.DecimalPlaces = 3;
			this.numericUpDown3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.numericUpDown3.Location = new System.Drawing.Point(3, 3);
			this.numericUpDown3.Maximum = new decimal(new int[]
			{
				100000,
				0,
				0,
				0
			});
			this.numericUpDown3.Name = "numericUpDown3";
			this.numericUpDown3.Size = new System.Drawing.Size(122, 20);
			this.numericUpDown3.TabIndex = 0;
			this.comboBox3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.comboBox3.FormattingEnabled = true;
			this.comboBox3.Location = new System.Drawing.Point(190, 3);
			this.comboBox3.Name = "comboBox3";
			this.comboBox3.Size = new System.Drawing.Size(99, 21);
			this.comboBox3.TabIndex = 1;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			base.ClientSize = new System.Drawing.Size(304, 348);
			base.Controls.Add(this.tableLayoutPanel1);
			base.Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
			base.Name = "Stile";
			this.Text = "Stile";
			this.tableLayoutPanel1.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			this.tableLayoutPanel7.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.groupBox3.ResumeLayout(false);
			this.tableLayoutPanel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).EndInit();
			this.tableLayoutPanel3.ResumeLayout(false);
			this.groupBox6.ResumeLayout(false);
			this.tableLayoutPanel6.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown4)).EndInit();
			this.tableLayoutPanel4.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown2)).EndInit();
			this.tableLayoutPanel5.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown3)).EndInit();
			base.ResumeLayout(false);
		}

		/// <summary>
		/// Reads the chosen style row, fills a DBItemStyle from the row and the form fields, stores
		/// it at index 0 of objs and list, and closes with DialogResult.OK. If no style leaf is
		/// selected, it shows a warning and leaves the dialog open.
		/// </summary>
		private void button1_Click(object sender, EventArgs e)
		{
			DBItemStyle myStyle = new DBItemStyle();
			this.main_db.Open();
			SQLiteTransaction myTrans = this.main_db.BeginTransaction();
			SQLiteCommand cmdmain = this.main_db.CreateCommand();
			cmdmain.CommandText = "SELECT * FROM [";
			// 4 means "no table". Only a leaf has a category as its grandparent. A category node
			// has no grandparent, and a subgroup's grandparent is the root, so both stay at 4.
			int tabler = 4;
			if (this.treeView1.SelectedNode != null && this.treeView1.SelectedNode.Parent != null && this.treeView1.SelectedNode.Parent.Parent != null)
			{
				// These checks are separate ifs, not else-ifs, so if two category names were
				// equal, the later match would win.
				if (this.treeView1.SelectedNode.Parent.Parent.Text == this.Lagers)
				{
					tabler = 0;
				}
				if (this.treeView1.SelectedNode.Parent.Parent.Text == this.Ales)
				{
					tabler = 1;
				}
				if (this.treeView1.SelectedNode.Parent.Parent.Text == this.Hybrids)
				{
					tabler = 2;
				}
				if (this.treeView1.SelectedNode.Parent.Parent.Text == this.User_def)
				{
					tabler = 3;
				}
				// The node text goes in as a parameter, and the table name comes only from the
				// four fixed choices below, so no user text is joined into the SQL.
				cmdmain.Parameters.AddWithValue("@nome", this.treeView1.SelectedNode.Text);
			}
			switch (tabler)
			{
			case 0:
				cmdmain.CommandText = cmdmain.CommandText + "Lagers] WHERE [Nome]==@nome;";
				myStyle.Type = 0;
				break;
			case 1:
				cmdmain.CommandText = cmdmain.CommandText + "Ales] WHERE [Nome]==@nome;";
				myStyle.Type = 1;
				break;
			case 2:
				cmdmain.CommandText = cmdmain.CommandText + "Hybrids] WHERE [Nome]==@nome;";
				myStyle.Type = 2;
				break;
			case 3:
				cmdmain.CommandText = cmdmain.CommandText + "User_def] WHERE [Nome]==@nome;";
				myStyle.Type = 3;
				break;
			default:
				cmdmain.CommandText = "";
				break;
			}
			SQLiteDataReader recordset = cmdmain.ExecuteReader();
			// An empty command text marks "no style leaf selected": its reader has no fields, so
			// this goes to the warning branch instead of building a style entry.
			if (0 != recordset.FieldCount)
			{
				// Column 0 of the style row becomes the ID and column 2 the shown name.
				recordset.Read();
				myStyle.ID = recordset.GetInt32(0);
				myStyle.Name = recordset.GetString(2);
				myStyle.Recipe = this.textBox1.Text;
				myStyle.Unit = ((DBItemUnit)this.comboBox1.SelectedItem).ID;
				// The quantities are stored as float, converted from the decimal values in the
				// boxes.
				myStyle.Quant = decimal.ToSingle(this.numericUpDown1.Value);
				myStyle.BoilQuant = decimal.ToSingle(this.numericUpDown4.Value);
				myStyle.Boil_Unit = ((DBItemUnit)this.comboBox4.SelectedItem).ID;
				// Inserting at 0 in both collections keeps list item 0 and objs[0] describing the
				// same style. The 4 is the image index of the new list item.
				if (this.NewInstance)
				{
					this.list.Items.Insert(0, this.textBox1.Text, 4);
					this.list.Update();
					this.objs.Insert(0, myStyle);
				}
				else
				{
					this.list.Items[0].Text = this.textBox1.Text;
					this.objs[0] = myStyle;
				}
				// Builds the same text that getToolTipForList returns. The unit names come from
				// the combos' current text.
				this.list.Items[0].ToolTipText = myStyle.Recipe + "\n" + this.groupBox1.Text + " " + myStyle.Name + "\n" +
					this.groupBox3.Text + " " + new decimal(myStyle.Quant).ToString() + " " + this.comboBox1.Text + "\n" +
					this.groupBox6.Text + " " + new decimal(myStyle.BoilQuant).ToString() + " " + this.comboBox4.Text;
				recordset.Close();
				// The transaction is committed and the connection closed before the dialog closes.
				myTrans.Commit();
				this.main_db.Close();
				base.DialogResult = DialogResult.OK;
				// The details go in the second column. The subitem is added the first time and
				// overwritten after that.
				this.list.Items[0].Group = this.list.Groups[0];
					if (this.list.Items[0].SubItems.Count < 2)
					{
						this.list.Items[0].SubItems.Add(this.getDetailsForList(myStyle));
					}
					else
					{
						this.list.Items[0].SubItems[1].Text = this.getDetailsForList(myStyle);
					}
				// DialogResult is already OK, so a ShowDialog caller sees OK after this Close.
				base.Close();
			}
			else
			{
				// Message and caption are read in two separate transactions, both committed before
				// the box is shown. The connection is closed afterwards and the dialog stays open.
				recordset.Close();
				myTrans.Commit();
				SQLiteTransaction test = this.main_db.BeginTransaction();
				cmdmain = this.main_db.CreateCommand();
				cmdmain.CommandText = "SELECT * FROM [Settings] WHERE [Name]=='WARNING_STYLE_NOT_SELECTED';";
				SQLiteDataReader errorreader = cmdmain.ExecuteReader();
				errorreader.Read();
				string errormessage = errorreader.GetString(2);
				errorreader.Close();
				test.Commit();
				myTrans = this.main_db.BeginTransaction();
				cmdmain = this.main_db.CreateCommand();
				cmdmain.CommandText = "SELECT * FROM [Settings] WHERE [Name]=='WARNING_STYLE_NOT_SELECTED_CAPTION';";
				recordset = cmdmain.ExecuteReader();
				recordset.Read();
				string errorcaption = recordset.GetString(2);
				recordset.Close();
				myTrans.Commit();
				MessageBox.Show(errormessage, errorcaption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				this.main_db.Close();
			}
		}

		/// <summary>
		/// Closes with Cancel and does not touch list or objs.
		/// </summary>
		private void button2_Click(object sender, EventArgs e)
		{
			base.DialogResult = DialogResult.Cancel;
			base.Close();
		}

		/// <summary>
		/// Joins the recipe name and the style name with both quantities, each labeled with its
		/// group box caption. The unit names come from the combos' current text, not from the unit
		/// ids stored in mystyle.
		/// </summary>
		public string getToolTipForList(DBItemStyle mystyle)
		{
			return mystyle.Recipe + "\n" + this.groupBox1.Text + " " + mystyle.Name + "\n" +
				this.groupBox3.Text + " " + new decimal(mystyle.Quant).ToString() + " " + this.comboBox1.Text + "\n" +
				this.groupBox6.Text + " " + new decimal(mystyle.BoilQuant).ToString() + " " + this.comboBox4.Text;
		}

		/// <summary>
		/// Gives the same facts as a single line for the ListView details column, in the order
		/// batch, boil, style, separated by "; ".
		/// </summary>
		public string getDetailsForList(DBItemStyle mystyle)
		{
			return this.groupBox3.Text + " " + new decimal(mystyle.Quant).ToString() + " " + this.comboBox1.Text + "; " +
				this.groupBox6.Text + " " + new decimal(mystyle.BoilQuant).ToString() + " " + this.comboBox4.Text + "; " +
				this.groupBox1.Text + " " + mystyle.Name;
		}

		/// <summary>
		/// Fills the STYLE_INFO text from the Settings table with data from the selected style row
		/// and shows it in a message box titled with the style name. If no style leaf is selected,
		/// it only closes the connection.
		/// </summary>
		private void button3_Click(object sender, EventArgs e)
		{
			this.main_db.Open();
			SQLiteTransaction myTrans = this.main_db.BeginTransaction();
			SQLiteCommand cmdmain = this.main_db.CreateCommand();
			cmdmain.CommandText = "SELECT * FROM [Settings] WHERE Name=='STYLE_INFO';";
			SQLiteDataReader recordset = cmdmain.ExecuteReader();
			recordset.Read();
			string originalstyleinfo = recordset.GetString(2);
			recordset.Close();
			cmdmain.CommandText = "SELECT * FROM [";
			int tabler = 4;
			// Same table choice as in button1_Click: only a leaf's grandparent names a category.
			if (this.treeView1.SelectedNode != null && this.treeView1.SelectedNode.Parent != null && this.treeView1.SelectedNode.Parent.Parent != null)
			{
				if (this.treeView1.SelectedNode.Parent.Parent.Text == this.Lagers)
				{
					tabler = 0;
				}
				if (this.treeView1.SelectedNode.Parent.Parent.Text == this.Ales)
				{
					tabler = 1;
				}
				if (this.treeView1.SelectedNode.Parent.Parent.Text == this.Hybrids)
				{
					tabler = 2;
				}
				if (this.treeView1.SelectedNode.Parent.Parent.Text == this.User_def)
				{
					tabler = 3;
				}
				cmdmain.Parameters.AddWithValue("@nome", this.treeView1.SelectedNode.Text);
			}
			switch (tabler)
			{
			case 0:
				cmdmain.CommandText = cmdmain.CommandText + "Lagers] WHERE [Nome]==@nome;";
				break;
			case 1:
				cmdmain.CommandText = cmdmain.CommandText + "Ales] WHERE [Nome]==@nome;";
				break;
			case 2:
				cmdmain.CommandText = cmdmain.CommandText + "Hybrids] WHERE [Nome]==@nome;";
				break;
			case 3:
				cmdmain.CommandText = cmdmain.CommandText + "User_def] WHERE [Nome]==@nome;";
				break;
			default:
				cmdmain.CommandText = "";
				break;
			}
			recordset = cmdmain.ExecuteReader();
			// An empty command text (no style leaf selected) gives a reader with no fields.
			if (0 != recordset.FieldCount)
			{
				recordset.Read();
				string mytitle = recordset.GetString(2);
				// Each placeholder is filled only if it appears, so columns the text does not use
				// are never read. %STYLE% takes the subgroup from column 1.
				if (originalstyleinfo.Contains("%STYLE%"))
				{
					originalstyleinfo = originalstyleinfo.Replace("%STYLE%", recordset.GetString(1));
				}
				if (originalstyleinfo.Contains("%OG%"))
				{
					decimal ogMax = new decimal(recordset.GetFloat(4));
					decimal ogMin = new decimal(recordset.GetFloat(3));
					// For example, OG values 1.040 and 1.050 give "1.04-1.05". The current culture
					// decides the decimal separator.
					originalstyleinfo = originalstyleinfo.Replace("%OG%", ogMin.ToString() + "-" + ogMax.ToString());
				}
				if (originalstyleinfo.Contains("%FG%"))
				{
					decimal fgMax = new decimal(recordset.GetFloat(6));
					decimal fgMin = new decimal(recordset.GetFloat(5));
					originalstyleinfo = originalstyleinfo.Replace("%FG%", fgMin.ToString() + "-" + fgMax.ToString());
				}
				if (originalstyleinfo.Contains("%ALCOL%"))
				{
					decimal alcMax = new decimal(recordset.GetFloat(8));
					decimal alcMin = new decimal(recordset.GetFloat(7));
					originalstyleinfo = originalstyleinfo.Replace("%ALCOL%", alcMin.ToString() + "-" + alcMax.ToString());
				}
				if (originalstyleinfo.Contains("%IBU%"))
				{
					decimal ibuMax = new decimal(recordset.GetFloat(10));
					decimal ibuMin = new decimal(recordset.GetFloat(9));
					originalstyleinfo = originalstyleinfo.Replace("%IBU%", ibuMin.ToString() + "-" + ibuMax.ToString());
				}
				if (originalstyleinfo.Contains("%COLOR%"))
				{
					// As in the tree tooltips, a maximum of 1000 or more shows only ">min".
					if (recordset.GetFloat(12) < 1000.0)
					{
						decimal colorMax = new decimal(recordset.GetFloat(12));
						decimal colorMin = new decimal(recordset.GetFloat(11));
						originalstyleinfo = originalstyleinfo.Replace("%COLOR%", colorMin.ToString() + "-" + colorMax.ToString());
					}
					else
					{
						decimal colorMin = new decimal(recordset.GetFloat(11));
						originalstyleinfo = originalstyleinfo.Replace("%COLOR%", ">" + colorMin.ToString());
					}
				}
				if (originalstyleinfo.Contains("%BODY%"))
				{
					originalstyleinfo = originalstyleinfo.Replace("%BODY%", recordset.GetString(13));
				}
				// %NEWLINE% is replaced every time, after the data placeholders have been filled.
				originalstyleinfo = originalstyleinfo.Replace("%NEWLINE%", "\n");
				recordset.Close();
				myTrans.Commit();
				this.main_db.Close();
				MessageBox.Show(originalstyleinfo, mytitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
			else
			{
				recordset.Close();
				myTrans.Commit();
				this.main_db.Close();
			}
		}

		/// <summary>
		/// Converts the batch quantity from the unit shown before the change to the new one.
		/// </summary>
		private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
		{
			// The conversion must run before UnitSelected is updated, because it needs the index
			// of the unit being left. Setting Value does not raise this event again.
			this.numericUpDown1.Value = this.ConvertValue(this.numericUpDown1, this.comboBox1, this.UnitSelected);
			this.UnitSelected = this.comboBox1.SelectedIndex;
		}

		/// <summary>
		/// Converts the boil quantity from the unit shown before the change to the new one.
		/// </summary>
		private void comboBox4_SelectedIndexChanged(object sender, EventArgs e)
		{
			this.numericUpDown4.Value = this.ConvertValue(this.numericUpDown4, this.comboBox4, this.UnitSelected1);
			this.UnitSelected1 = this.comboBox4.SelectedIndex;
		}

		/// <summary>
		/// Asks DBItemUnit.Convert to turn the box value from the unit at oldIndex into the newly
		/// selected unit. The result is rounded to the box's decimal places and clamped to its
		/// range, so the Value setter does not throw. For example, 2.0005 rounds to 2.000 (to
		/// even), and 150000000 becomes 100000000.
		/// </summary>
		private decimal ConvertValue(NumericUpDown quantity, ComboBox units, int oldIndex)
		{
			double value = DBItemUnit.Convert(this.main_db, decimal.ToDouble(quantity.Value),
				((DBItemUnit)units.Items[oldIndex]).ID, ((DBItemUnit)units.SelectedItem).ID);
			return Math.Min(quantity.Maximum, Math.Max(quantity.Minimum,
				Math.Round(new decimal(value), quantity.DecimalPlaces)));
		}

		/// <summary>
		/// Releases the components container when one exists. The finally block makes sure the base
		/// form is disposed even if that step throws.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				try
				{
					if (this.components != null)
					{
						this.components.Dispose();
					}
				}
				finally
				{
					base.Dispose(disposing);
				}
			}
			else
			{
				base.Dispose(disposing);
			}
		}
	}
}
