/*
 * A results window builds one titled group box per result kind chosen by a bit mask and fills each
 * box with a column of icon labels. The constructor, and later UpdateBoxes, read each box title
 * from the third column of a matching row in the Settings table, opening the supplied connection
 * only for those reads. The Set methods then empty a box with Svuota and put in a fresh table of
 * labels, skipping any empty text. A Set method can be called only after the box it writes to has
 * been built for the current mask; otherwise its field is null, or it refers to a box already
 * removed by a rebuild.
 */
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Data.SQLite;

namespace TellaRix
{
    /// <summary>
    /// Holds the shared image list and connection that every box builder and every Set method use,
    /// plus the mask the boxes were last built for.
    /// </summary>
    public class RiassuntoCalcoli : Form
    {
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        /// <summary>
        /// Each group box field is assigned only when its bit is set in the mask, and it stays null
        /// until then.
        /// </summary>
        private System.Windows.Forms.GroupBox OG;
        private System.Windows.Forms.GroupBox FG;
        private System.Windows.Forms.GroupBox IBU;
        private System.Windows.Forms.GroupBox Color;
        private System.Windows.Forms.GroupBox Carb;
        private System.Windows.Forms.GroupBox Alcol;
        /// <summary>
        /// Keys set in InitializeComponent give the indexes used below: 0 is the tick, 1 the cross,
        /// 2 the report icon and 3 the information icon.
        /// </summary>
        private System.Windows.Forms.ImageList imageList1;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// The connection is supplied by the caller. The constructor and UpdateBoxes open it for
        /// their reads and close it again when done, and Dispose here does not touch it.
        /// </summary>
        private System.Data.SQLite.SQLiteConnection main_db;
        /// <summary>
        /// Holds the mask the current boxes were built from, so that UpdateBoxes can skip a rebuild
        /// when the mask has not changed.
        /// </summary>
        private int CalculationNumber;

        /// <summary>
        /// In n, bit 1 builds OG and FG, bit 2 Colour, bit 4 IBU, bit 8 Carbonation and bit 16
        /// Alcohol. For example, n = 5 (1 + 4) adds OG, FG and IBU, in that order, and leaves the
        /// other three fields null.
        /// </summary>
        public RiassuntoCalcoli(int n, SQLiteConnection dbase)
        {
            // The designer setup must run first, because flowLayoutPanel1 and imageList1 are
            // created there and the steps below add boxes to the panel.
            InitializeComponent();

            CalculationNumber = n;

            this.main_db = dbase;
            this.main_db.Open();
            // The transaction wraps every Settings read for this mask, and the commit comes before
            // the connection is closed.
            SQLiteTransaction t = this.main_db.BeginTransaction();

            SQLiteCommand myCommand = this.main_db.CreateCommand();

            // The and-mask result is either 0 or the bit value, so > 0 is true exactly when that
            // bit is set. Negative masks work the same way.
            if ((n & 1) > 0)
            {
                // If no row has this name, Read returns false and GetString then throws, so each
                // result-name setting must exist for its bit to be usable.
                myCommand.CommandText = "SELECT * FROM [Settings] WHERE [Name]=='DEFAULT_OG_RESULT_NAME';";
                SQLiteDataReader myreader = myCommand.ExecuteReader();
                myreader.Read();

                OG = new GroupBox();
                // The title comes from column index 2 of the selected row, which is the third
                // column in the table's column order.
                OG.Text = myreader.GetString(2);

                myreader.Close();

                flowLayoutPanel1.Controls.Add(OG);

                // The same bit also yields the FG box, so OG and FG are always built together and
                // sit next to each other in the panel.
                myCommand.CommandText = "SELECT * FROM [Settings] WHERE [Name]=='DEFAULT_FG_RESULT_NAME';";
                SQLiteDataReader myreader2 = myCommand.ExecuteReader();
                myreader2.Read();

                FG = new GroupBox();
                FG.Text = myreader2.GetString(2);

                myreader2.Close();

                flowLayoutPanel1.Controls.Add(FG);
            }

            if ((n & 2) > 0)
            {
                myCommand.CommandText = "SELECT * FROM [Settings] WHERE [Name]=='DEFAULT_COLOUR_RESULT_NAME';";
                SQLiteDataReader myreader = myCommand.ExecuteReader();
                myreader.Read();

                Color = new GroupBox();
                Color.Text = myreader.GetString(2);

                myreader.Close();

                flowLayoutPanel1.Controls.Add(Color);
            }

            if ((n & 4) > 0)
            {
                myCommand.CommandText = "SELECT * FROM [Settings] WHERE [Name]=='DEFAULT_IBU_RESULT_NAME';";
                SQLiteDataReader myreader = myCommand.ExecuteReader();
                myreader.Read();

                IBU = new GroupBox();
                IBU.Text = myreader.GetString(2);

                myreader.Close();

                flowLayoutPanel1.Controls.Add(IBU);
            }

            if ((n & 8) > 0)
            {
                myCommand.CommandText = "SELECT * FROM [Settings] WHERE [Name]=='DEFAULT_CARBONATION_RESULT_NAME';";
                SQLiteDataReader myreader = myCommand.ExecuteReader();
                myreader.Read();

                Carb = new GroupBox();
                Carb.Text = myreader.GetString(2);

                myreader.Close();

                flowLayoutPanel1.Controls.Add(Carb);
            }

            if ((n & 16) > 0)
            {
                myCommand.CommandText = "SELECT * FROM [Settings] WHERE [Name]=='DEFAULT_ALCOL_RESULT_NAME';";
                SQLiteDataReader myreader = myCommand.ExecuteReader();
                myreader.Read();

                Alcol = new GroupBox();
                Alcol.Text = myreader.GetString(2);

                myreader.Close();

                flowLayoutPanel1.Controls.Add(Alcol);
            }

            // The commit and close happen only if every read succeeded. An exception in a read
            // leaves the connection open.
            t.Commit();

            this.main_db.Close();
        }

        /// <summary>
        /// With this constructor, main_db stays null, CalculationNumber stays 0 and no boxes exist.
        /// UpdateBoxes with a nonzero mask needs a connection, so boxes can only be built on an
        /// instance made by the other constructor.
        /// </summary>
        public RiassuntoCalcoli()
        {
            InitializeComponent();
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RiassuntoCalcoli));
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.SuspendLayout();
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.AutoScroll = true;
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(415, 336);
            this.flowLayoutPanel1.TabIndex = 0;
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "tick.png");
            this.imageList1.Images.SetKeyName(1, "cross.png");
            this.imageList1.Images.SetKeyName(2, "report.png");
            this.imageList1.Images.SetKeyName(3, "information.png");
            // 
            // RiassuntoCalcoli
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(415, 336);
            this.Controls.Add(this.flowLayoutPanel1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "RiassuntoCalcoli";
            this.Text = "Risultati -";
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Builds a one-column table that can hold three labels. The first two labels show the OGc
        /// and OGm texts with a tick or cross chosen by their flags, and the third shows OGStyle
        /// with the report icon. Example: OGc = "a", OGm = "", ogcin = false, OGStyle = "b" gives a
        /// cross label "a" in row 1 and a report label "b" in row 2.
        /// </summary>
        public void SetOGValues(string OGc, string OGm, bool ogcin, bool ogmin, string OGStyle)
        {
            System.Windows.Forms.TableLayoutPanel table1 = new TableLayoutPanel();
            table1.Dock = DockStyle.Fill;
            table1.ColumnCount = 1;
            table1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            // The row count stays three even when labels are skipped, so the table always splits
            // its height into thirds and leaves any unused rows blank at the bottom.
            table1.RowCount = 3;
            table1.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33f));
            table1.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33f));
            table1.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33f));

            // Emptying the box first makes repeated calls replace its table instead of stacking a
            // new one on top. OG must be non-null, so bit 1 has to be in the current mask.
            Svuota(this.OG);

            // Only an empty string skips a label. Each added label takes the next free cell, so
            // the later labels move up into the gap.
            if (OGc != "")
            {
                Label ogcl = new Label();
                ogcl.Text = OGc;
                ogcl.Dock = DockStyle.Fill;
                ogcl.ImageList = imageList1;
                ogcl.ImageAlign = ContentAlignment.TopRight;

                // The flag picks image 0, the tick, when true, and image 1, the cross, when false.
                if (ogcin) ogcl.ImageIndex = 0; else ogcl.ImageIndex = 1;

                table1.Controls.Add(ogcl);
            }
            if (OGm != "")
            {
                Label ogml = new Label();
                ogml.Text = OGm;
                ogml.Dock = DockStyle.Fill;
                ogml.ImageList = imageList1;
                ogml.ImageAlign = ContentAlignment.TopRight;

                if (ogmin) ogml.ImageIndex = 0; else ogml.ImageIndex = 1;

                table1.Controls.Add(ogml);
            }

            if (OGStyle != "")
            {
                Label ogsl = new Label();
                ogsl.Text = OGStyle;
                ogsl.Dock = DockStyle.Fill;
                ogsl.ImageList = imageList1;
                ogsl.ImageAlign = ContentAlignment.TopRight;
                // The style label always uses image 2, the report icon, whatever the flags are.
                ogsl.ImageIndex = 2;

                table1.Controls.Add(ogsl);
            }

            this.OG.Controls.Add(table1);
        }

        /// <summary>
        /// Works like SetOGValues but fills the FG box, which is also built by bit 1. It uses its
        /// own pair of flags for the two tick or cross labels.
        /// </summary>
        public void SetFGValues(string FGc, string FGm, bool fgcin, bool fgmin, string FGStyle)
        {
            System.Windows.Forms.TableLayoutPanel table1 = new TableLayoutPanel();
            table1.Dock = DockStyle.Fill;
            table1.ColumnCount = 1;
            table1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            table1.RowCount = 3;
            table1.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33f));
            table1.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33f));
            table1.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33f));

            Svuota(this.FG);

            if (FGc != "")
            {
                Label ogcl = new Label();
                ogcl.Text = FGc;
                ogcl.Dock = DockStyle.Fill;
                ogcl.ImageList = imageList1;
                ogcl.ImageAlign = ContentAlignment.TopRight;
                if(fgcin) ogcl.ImageIndex = 0; else ogcl.ImageIndex = 1;

                table1.Controls.Add(ogcl);
            }
            if (FGm != "")
            {
                Label ogml = new Label();
                ogml.Text = FGm;
                ogml.Dock = DockStyle.Fill;
                ogml.ImageList = imageList1;
                ogml.ImageAlign = ContentAlignment.TopRight;
                if(fgmin) ogml.ImageIndex = 0; else ogml.ImageIndex = 1;

                table1.Controls.Add(ogml);
            }

            if (FGStyle != "")
            {
                Label ogsl = new Label();
                ogsl.Text = FGStyle;
                ogsl.Dock = DockStyle.Fill;
                ogsl.ImageList = imageList1;
                ogsl.ImageAlign = ContentAlignment.TopRight;
                ogsl.ImageIndex = 2;

                table1.Controls.Add(ogsl);
            }

            this.FG.Controls.Add(table1);
        }

        /// <summary>
        /// The parameter Color hides the GroupBox field of the same name. Here the bare name means
        /// the string, and this.Color is needed to reach the box, which exists only under bit 2.
        /// </summary>
        public void SetColorValues(string Color, bool color, string ColorStyle)
        {
            System.Windows.Forms.TableLayoutPanel table1 = new TableLayoutPanel();
            table1.Dock = DockStyle.Fill;
            table1.ColumnCount = 1;
            table1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            // There are only two possible labels here, so the table has two rows at 50% each
            // instead of thirds.
            table1.RowCount = 2;
            table1.RowStyles.Add(new RowStyle(SizeType.Percent, 50f));
            table1.RowStyles.Add(new RowStyle(SizeType.Percent, 50f));

            Svuota(this.Color);

            if (Color != "")
            {
                Label ogcl = new Label();
                ogcl.Text = Color;
                ogcl.Dock = DockStyle.Fill;
                ogcl.ImageList = imageList1;
                ogcl.ImageAlign = ContentAlignment.TopRight;
                if(color) ogcl.ImageIndex = 0; else ogcl.ImageIndex = 1;

                table1.Controls.Add(ogcl);
            }

            if (ColorStyle != "")
            {
                Label ogsl = new Label();
                ogsl.Text = ColorStyle;
                ogsl.Dock = DockStyle.Fill;
                ogsl.ImageList = imageList1;
                ogsl.ImageAlign = ContentAlignment.TopRight;
                ogsl.ImageIndex = 2;

                table1.Controls.Add(ogsl);
            }

            this.Color.Controls.Add(table1);
        }

        /// <summary>
        /// This method requires bit 4. Formula comes first with the information icon, then the IBU
        /// text with a tick or cross, then the style with the report icon. The IBU parameter hides
        /// the field, so the box is reached through this.IBU.
        /// </summary>
        public void SetIBUValues(string IBU, string Formula, bool ibu, string IBUStyle)
        {
            System.Windows.Forms.TableLayoutPanel table1 = new TableLayoutPanel();
            table1.Dock = DockStyle.Fill;
            table1.ColumnCount = 1;
            table1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            table1.RowCount = 3;
            table1.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33f));
            table1.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33f));
            table1.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33f));

            Svuota(this.IBU);

            if (Formula != "")
            {
                Label ogsl = new Label();
                ogsl.Text = Formula;
                ogsl.Dock = DockStyle.Fill;
                ogsl.ImageList = imageList1;
                ogsl.ImageAlign = ContentAlignment.TopRight;
                ogsl.ImageIndex = 3;

                table1.Controls.Add(ogsl);
            }

            if (IBU != "")
            {
                Label ogcl = new Label();
                ogcl.Text = IBU;
                ogcl.Dock = DockStyle.Fill;
                ogcl.ImageList = imageList1;
                ogcl.ImageAlign = ContentAlignment.TopRight;
                if(ibu) ogcl.ImageIndex = 0; else ogcl.ImageIndex = 1;

                table1.Controls.Add(ogcl);
            }


            if (IBUStyle != "")
            {
                Label ogsl = new Label();
                ogsl.Text = IBUStyle;
                ogsl.Dock = DockStyle.Fill;
                ogsl.ImageList = imageList1;
                ogsl.ImageAlign = ContentAlignment.TopRight;
                ogsl.ImageIndex = 2;

                table1.Controls.Add(ogsl);
            }

            this.IBU.Controls.Add(table1);
        }

        /// <summary>
        /// This method requires bit 16. Calorie goes first with the information icon, then the
        /// Alcol text with a tick or cross from alc, then the style with the report icon. The box
        /// is reached through this.Alcol because the parameter hides the field.
        /// </summary>
        public void SetAlcolValues(string Alcol, string Calorie, bool alc, string AlcStyle)
        {
            System.Windows.Forms.TableLayoutPanel table1 = new TableLayoutPanel();
            table1.Dock = DockStyle.Fill;
            table1.ColumnCount = 1;
            table1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            table1.RowCount = 3;
            table1.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33f));
            table1.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33f));
            table1.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33f));

            Svuota(this.Alcol);


            if (Calorie != "")
            {
                Label ogsl = new Label();
                ogsl.Text = Calorie;
                ogsl.Dock = DockStyle.Fill;
                ogsl.ImageList = imageList1;
                ogsl.ImageAlign = ContentAlignment.TopRight;
                ogsl.ImageIndex = 3;

                table1.Controls.Add(ogsl);
            }

            if (Alcol != "")
            {
                Label ogcl = new Label();
                ogcl.Text = Alcol;
                ogcl.Dock = DockStyle.Fill;
                ogcl.ImageList = imageList1;
                ogcl.ImageAlign = ContentAlignment.TopRight;
                if(alc) ogcl.ImageIndex = 0; else ogcl.ImageIndex = 1;

                table1.Controls.Add(ogcl);
            }

            if (AlcStyle != "")
            {
                Label ogsl = new Label();
                ogsl.Text = AlcStyle;
                ogsl.Dock = DockStyle.Fill;
                ogsl.ImageList = imageList1;
                ogsl.ImageAlign = ContentAlignment.TopRight;
                ogsl.ImageIndex = 2;

                table1.Controls.Add(ogsl);
            }

            this.Alcol.Controls.Add(table1);
        }

        /// <summary>
        /// This method requires bit 8. All three texts get image 3, the information icon, and there
        /// is no pass or fail flag, so no tick or cross appears.
        /// </summary>
        public void SetCarbonationValues(string CarbType, string VolumeWanted, string FermQuant)
        {
            System.Windows.Forms.TableLayoutPanel table1 = new TableLayoutPanel();

            table1.Dock = DockStyle.Fill;
            table1.ColumnCount = 1;
            table1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            table1.RowCount = 3;
            table1.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33f));
            table1.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33f));
            table1.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33f));

            Svuota(this.Carb);

            if (CarbType != "")
            {
                Label ogsl = new Label();
                ogsl.Text = CarbType;
                ogsl.Dock = DockStyle.Fill;
                ogsl.ImageList = imageList1;
                ogsl.ImageAlign = ContentAlignment.TopRight;
                ogsl.ImageIndex = 3;

                table1.Controls.Add(ogsl);
            }

            if (VolumeWanted != "")
            {
                Label ogsl = new Label();
                ogsl.Text = VolumeWanted;
                ogsl.Dock = DockStyle.Fill;
                ogsl.ImageList = imageList1;
                ogsl.ImageAlign = ContentAlignment.TopRight;
                ogsl.ImageIndex = 3;

                table1.Controls.Add(ogsl);
            }

            if (FermQuant != "")
            {
                Label ogsl = new Label();
                ogsl.Text = FermQuant;
                ogsl.Dock = DockStyle.Fill;
                ogsl.ImageList = imageList1;
                ogsl.ImageAlign = ContentAlignment.TopRight;
                ogsl.ImageIndex = 3;

                table1.Controls.Add(ogsl);
            }

            this.Carb.Controls.Add(table1);

        }

        /// <summary>
        /// When n equals the stored mask, nothing changes and the boxes keep their labels.
        /// Otherwise every box is rebuilt empty from the Settings titles, and the caller has to
        /// call the matching Set methods again to refill them.
        /// </summary>
        public void UpdateBoxes(int n)
        {
            if (CalculationNumber != n)
            {
                // The old boxes are removed and disposed. Fields for bits missing from the new mask
                // keep pointing at them.
                Svuota(flowLayoutPanel1);

                // The reads follow the same bit order and queries as the constructor, so the boxes
                // for a given mask always end up in the same panel order.
                this.main_db.Open();
                SQLiteTransaction t = this.main_db.BeginTransaction();

                SQLiteCommand myCommand = this.main_db.CreateCommand();

                if ((n & 1) > 0)
                {
                    myCommand.CommandText = "SELECT * FROM [Settings] WHERE [Name]=='DEFAULT_OG_RESULT_NAME';";
                    SQLiteDataReader myreader = myCommand.ExecuteReader();
                    myreader.Read();

                    OG = new GroupBox();
                    OG.Text = myreader.GetString(2);

                    myreader.Close();

                    flowLayoutPanel1.Controls.Add(OG);

                    myCommand.CommandText = "SELECT * FROM [Settings] WHERE [Name]=='DEFAULT_FG_RESULT_NAME';";
                    SQLiteDataReader myreader2 = myCommand.ExecuteReader();
                    myreader2.Read();

                    FG = new GroupBox();
                    FG.Text = myreader2.GetString(2);

                    myreader2.Close();

                    flowLayoutPanel1.Controls.Add(FG);
                }

                if ((n & 2) > 0)
                {
                    myCommand.CommandText = "SELECT * FROM [Settings] WHERE [Name]=='DEFAULT_COLOUR_RESULT_NAME';";
                    SQLiteDataReader myreader = myCommand.ExecuteReader();
                    myreader.Read();

                    Color = new GroupBox();
                    Color.Text = myreader.GetString(2);

                    myreader.Close();

                    flowLayoutPanel1.Controls.Add(Color);
                }

                if ((n & 4) > 0)
                {
                    myCommand.CommandText = "SELECT * FROM [Settings] WHERE [Name]=='DEFAULT_IBU_RESULT_NAME';";
                    SQLiteDataReader myreader = myCommand.ExecuteReader();
                    myreader.Read();

                    IBU = new GroupBox();
                    IBU.Text = myreader.GetString(2);

                    myreader.Close();

                    flowLayoutPanel1.Controls.Add(IBU);
                }

                if ((n & 8) > 0)
                {
                    myCommand.CommandText = "SELECT * FROM [Settings] WHERE [Name]=='DEFAULT_CARBONATION_RESULT_NAME';";
                    SQLiteDataReader myreader = myCommand.ExecuteReader();
                    myreader.Read();

                    Carb = new GroupBox();
                    Carb.Text = myreader.GetString(2);

                    myreader.Close();

                    flowLayoutPanel1.Controls.Add(Carb);
                }

                if ((n & 16) > 0)
                {
                    myCommand.CommandText = "SELECT * FROM [Settings] WHERE [Name]=='DEFAULT_ALCOL_RESULT_NAME';";
                    SQLiteDataReader myreader = myCommand.ExecuteReader();
                    myreader.Read();

                    Alcol = new GroupBox();
                    Alcol.Text = myreader.GetString(2);

                    myreader.Close();

                    flowLayoutPanel1.Controls.Add(Alcol);
                }
                // Committing before closing matches the constructor. An exception in any read
                // above skips both this step and the update of the stored mask.
                t.Commit();

                this.main_db.Close();

                // The mask is recorded only after all reads have succeeded. If a read throws,
                // CalculationNumber keeps its old value, so a later call with the same n tries the
                // rebuild again.
                CalculationNumber = n;
            }
        }

        /// <summary>
        /// Removes the controls of c and disposes them. Clear alone leaves the removed labels alive
        /// with their windows, and under Mono they are still painted once this window has closed
        /// and its image list is empty, which throws.
        /// </summary>
        private static void Svuota(Control c)
        {
            // The children are copied into an array first, because Clear empties c.Controls and
            // would leave nothing to walk when disposing them.
            Control[] vecchi = new Control[c.Controls.Count];
            c.Controls.CopyTo(vecchi, 0);
            c.Controls.Clear();
            foreach (Control v in vecchi)
                v.Dispose();
        }

        /// <summary>
        /// Disposing components also disposes imageList1, which was created with that container.
        /// The group boxes and their labels are children of the form, so they go through the base
        /// Dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
    }
}
