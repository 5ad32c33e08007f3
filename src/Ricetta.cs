/*
 * Holds one beer recipe in an MDI child window, loaded from a recipe file (a SQLite database) or
 * started blank in a temporary database. The recipe items live in the ingredienti list, kept in
 * step with the rows of listView1, and saveToFile writes them back. The per-item dialogs (Malto,
 * Luppolo, Stile and the rest) receive the shared list and view; after an accepted edit the
 * calculations rerun when AutoCalculate is on. Calculations read reference data from the main
 * TellaRix.db through main_base, which methods open for their own work and close again, and they
 * fill the RiassuntoCalcoli window. Printing, HTML and PDF export all build one element list with
 * elementiRicetta, and printing and PDF lay it out with impagina.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using System.Data.SQLite;
using System.IO;
using TellaRix;
using System.Drawing.Imaging;
using System.IO.Compression;
using System.Data;
using Microsoft.Win32;
using System.Resources;
using System.Reflection;
using System.Diagnostics;
using System.Drawing.Printing;
using PdfSharp.Drawing;
using PdfSharp.Fonts;
using PdfSharp.Pdf;

namespace TellaRix
{
    public partial class Ricetta : Form
    {
        /// <summary>
        /// Recipe items in the same order as the rows of listView1. The item at index i belongs to
        /// listView1.Items[i], whose ImageIndex gives its type: 0 malt, 1 sugar, 2 addition, 3 hop,
        /// 4 style, 5 carbonation, 6 yeast, 7 measurements, 8 notes. Deleting, viewing, saving and
        /// printing index one by the other, so a change must touch both at the same position.
        /// </summary>
        private List<object> ingredienti;
        /// <summary>
        /// Install folder passed to the constructors; the main database is read from its
        /// Data\TellaRix.db and the converter for old files is run from its Tools folder.
        /// </summary>
        private string ProgramPath;

        /// <summary>
        /// The recipe's own database: the opened file, or the temporary file temp_db for a new
        /// recipe. saveToFile points it at the file just written, so dialogs opened after a save
        /// receive that file.
        /// </summary>
        private SQLiteConnection connection;
        /// <summary>
        /// Progress bar and label borrowed from the parent's status strip; loading, saving and
        /// calculating show them, step the bar and then hide them again with value 0 and empty
        /// text.
        /// </summary>
        private ToolStripProgressBar progbar;
        private StatusStrip statusbar;
        private ToolStripStatusLabel infolabel;
        /// <summary>
        /// Path from Path.GetTempFileName, which also creates the empty file on disk; Dispose
        /// deletes it. Only the new-recipe constructor opens a connection on it.
        /// </summary>
        private string temp_db;
        private string FileName; // Nome originale del file di partenza
        private RiassuntoCalcoli Calcoli; // Puntatore alla finestra "Riassunto dei Calcoli"
        /// <summary>
        /// Bit mask read from CALCULATE_GENERAL_OPTIONS, tested as 1 for OG and FG, 2 for colour, 4
        /// for IBU, 8 for carbonation and 16 for alcohol.
        /// </summary>
        private int NumberOfCalculations;
        private List<Boolean> elementi_stampati; // Vettore di controllo per il sistema di stampa, 
        // indica elemento per elemento se esso è stato o meno stampato
        int prossimo_da_stampare; // Indice del prossimo elemento da stampare
        private List<Boolean> sezioni_da_stampare; // Vettore con le sezioni da stampare

        private SQLiteConnection main_base; // Connessione con il database principale
        /// <summary>
        /// Starts false and is set only from the CALCULATE_AUTOMATICALLY setting, when the
        /// calculation options dialog closes or a calculation runs; while it is false, edits never
        /// trigger a calculation.
        /// </summary>
        private bool AutoCalculate;
        //****************************************************************************************************
        // CONSTRUCTOR FOR EXISTING FILES
        //****************************************************************************************************
        public Ricetta(string path, string filename, StatusStrip status)
        {
            // The controls have to exist before anything below touches listView1, the menu items
            // or pageSetupDialog1.
            InitializeComponent();

            ProgramPath = path;
            elementi_stampati=new List<bool>();
            sezioni_da_stampare=new List<bool>();

            // Setta il nome del temp del db
            temp_db = Path.GetTempFileName();

            // The connection only names the chosen file here; it is opened further down, inside
            // the same method.
            connection=new SQLiteConnection("Data Source="+filename);
            // Path built with a backslash, so the main database must sit at Data\TellaRix.db under
            // the install folder.
            main_base = new SQLiteConnection("Data Source="+path+"\\Data\\TellaRix.db");
            statusbar=status;
            // The status strip must carry a ToolStripStatusLabel at index 0 and a
            // ToolStripProgressBar at index 1; any other layout makes these casts throw
            // InvalidCastException.
            progbar = (ToolStripProgressBar)status.Items[1];
            infolabel = (ToolStripStatusLabel)status.Items[0];
            progbar.Visible = true;
            infolabel.Visible = true;

            // Scrivi le info della stato "Apertura del File"
            ResourceManager RM = new ResourceManager("TellaRix.Strings", System.Reflection.Assembly.GetEntryAssembly());
            // The text is looked up by name in the TellaRix.Strings resources of the entry
            // assembly; statusbar.Update repaints the strip at once, because the loading below
            // runs on the UI thread and blocks normal painting.
            infolabel.Text = (string)RM.GetObject("fileOpening");
            statusbar.Update();
            
            
            // Must exist before the loading below adds to it; it stays empty if the user declines
            // the version warning.
            ingredienti=new List<object>();

            FileName = filename;

            // Both databases are read inside transactions; the file's transaction stays open until
            // every table has been read and is committed near the end of the constructor.
            connection.Open();

            // Apri la connessione col database principale
            main_base.Open();
            SQLiteTransaction main_trans, file_trans;  

            SQLiteCommand cmd= connection.CreateCommand();

            // Apri il transaction per tutto il blocco di codice
            main_trans=main_base.BeginTransaction();
            file_trans=connection.BeginTransaction();

            // Crea il command
            SQLiteCommand main_cmd=main_base.CreateCommand();

            // Leggi i valori dal database principale
            main_cmd.CommandText = "SELECT * FROM [Settings] WHERE [Name]=='VERSION';";
            // Settings rows are read by column position in the layout saveToFile gives [Settings]:
            // 0 N, 1 Name, 2 String, 3 Int, 4 Float. The program version comes from Float, the
            // database version from Int, the warning texts from String. Each query needs its row
            // to exist, since reading a column after a Read that found nothing throws.
            SQLiteDataReader rd;
            rd = main_cmd.ExecuteReader();
            rd.Read();
            float VERSION = rd.GetFloat(4);
            rd.Close();

            main_cmd.CommandText = "SELECT * FROM [Settings] WHERE [Name]=='VERSION_DATABASE';";
            rd = main_cmd.ExecuteReader();
			rd.Read();
			int DATABASE=rd.GetInt32(3);
            rd.Close();

            main_cmd.CommandText = "SELECT * FROM [Settings] WHERE [Name]=='FILE_VERSION_WARNING_TITLE';";
			rd = main_cmd.ExecuteReader();
			rd.Read();
			string FILE_VERSION_WARNING_TITLE=rd.GetString(2);
			rd.Close();

            main_cmd.CommandText = "SELECT * FROM [Settings] WHERE [Name]=='FILE_VERSION_WARNING';";
			rd = main_cmd.ExecuteReader();
			rd.Read();
            string FILE_VERSION_WARNING = rd.GetString(2);
			rd.Close();

            // The main database is closed here and reopened by the user-style code and for the
            // margins below, so it is closed again when the constructor ends, as the calculation
            // methods require.
            main_trans.Commit();

            // Chiudi la connessione col database principale
            main_base.Close();

            progbar.Increment(10);

            cmd.CommandText = "SELECT * FROM [Settings] WHERE [Name]=='VERSION';";
            rd = cmd.ExecuteReader();
            float file_VERSION;
            int file_DATABASE;

            // saveToFile writes one VERSION row holding the database version in Int and the
            // program version in Float. A file without that row counts as version 2.00 with
            // database 0, so it opens without the warning whenever the program's own values are at
            // least those.
            if (rd.Read())
            {
                file_VERSION = rd.GetFloat(4);
                file_DATABASE = rd.GetInt32(3);
            }
            else
            {
                file_VERSION = 2.00F;
                file_DATABASE = 0;
            }
            rd.Close();

            // The placeholders of the warning are filled in; the numbers come from the current
            // culture's ToString, so a version may show with a decimal comma.
            FILE_VERSION_WARNING = FILE_VERSION_WARNING.Replace("%NEWLINE%", "\n");
            FILE_VERSION_WARNING = FILE_VERSION_WARNING.Replace("%VERS%", VERSION.ToString());
            FILE_VERSION_WARNING = FILE_VERSION_WARNING.Replace("%VERS_FILE%", file_VERSION.ToString());
            FILE_VERSION_WARNING = FILE_VERSION_WARNING.Replace("%DATABASE%", DATABASE.ToString());
            FILE_VERSION_WARNING = FILE_VERSION_WARNING.Replace("%DATABASE_FILE%", file_DATABASE.ToString());
            progbar.Increment(10);

            // Short-circuit: the question is asked only when the file is newer than the program in
            // either number. Answering No skips all of the loading, leaving an empty recipe; the
            // file transaction is still committed below.
            if ( (VERSION>=file_VERSION && DATABASE>=file_DATABASE)
			||
            (MessageBox.Show(FILE_VERSION_WARNING,
            FILE_VERSION_WARNING_TITLE,
			MessageBoxButtons.YesNo, MessageBoxIcon.Warning)==DialogResult.Yes) )
            {

                // Style columns as saveToFile creates them: 1 ID, 2 Type, 3 Name, 4 Recipe, 5
                // Quant, 6 Unit, 7 BoilQuant, 8 BoilUnit. Each row overwrites the same object, so
                // if the table held several rows only the last one would be kept.
                cmd.CommandText="SELECT * FROM [Style]";
                rd = cmd.ExecuteReader();
                DBItemStyle stile=new DBItemStyle();
                bool beer=false;

                if (rd.Read())
                {
                    beer=true;
                    do
                    {
                        stile.Name = rd.GetString(3);
                        stile.ID = rd.GetInt32(1);
                        stile.Type = rd.GetInt32(2);
                        stile.Recipe = rd.GetString(4);
                        stile.Quant = rd.GetFloat(5);
                        stile.Unit = rd.GetInt32(6);
                        stile.BoilQuant = rd.GetFloat(7);
                        stile.Boil_Unit = rd.GetInt32(8);
                    } while (rd.Read());
                }
                rd.Close();

                // Se non vi è alcuna birra non caricarne lo stile
                if (beer)
                {

                    // Both arrays are sized for the 14 columns of [UserStyle]: the id in column 0,
                    // then the 13 values that are compared and copied.
                    object[] val = new object[14];
                    object[] temp = new object[14];

                    // Type 3 selects User_def in StyleRow's table list. Such a style travels
                    // inside the file, so its row is matched against the main database or added to
                    // it, and stile.ID is set to the id it has there before StyleRow looks it up.
                    if (stile.Type == 3)
                    {
                        cmd.CommandText = "SELECT * FROM [UserStyle]";
                        rd = cmd.ExecuteReader();

                        // Only the first [UserStyle] row is used, and the file must hold one, as
                        // GetValues needs a current row.
                        rd.Read();
                        rd.GetValues(val);
                        rd.Close();

                        // Prendi la connessione con il database principale
                        main_base.Open();
                        main_trans = main_base.BeginTransaction();
                        main_cmd = main_base.CreateCommand();

                        // Cerca la riga nel database principale, [USER_DEF]
                        main_cmd.CommandText = "SELECT * FROM [User_def];";
                        rd = main_cmd.ExecuteReader();

                        // Controlla se la riga è staa trovata, e se è presente inseirscila, e crea un nuvo ID
                        // se non è presente
                        Boolean find = false;
                        int id = 0;
                        if (rd.Read())
                        {
                            do
                            {
                                rd.GetValues(temp);
                                find = true;

                                // Controlla se il vettore è presente
                                for (int i = 1; i < temp.Length; i++)
                                {
                                    if (temp[i].ToString() != val[i].ToString())
                                    {
                                        find = false;
                                        break;
                                    }
                                }
                                id = int.Parse(temp[0].ToString());
                            } while (!find && rd.Read());
                        }
                        rd.Close();

                        if (!find)
                        {
                            // No match: the row goes in with NULL in its id column and the 13
                            // values as parameters @p1 to @p13, so quotes or commas inside names
                            // cannot break the statement.
                            main_cmd.CommandText = "INSERT INTO [User_def] VALUES(NULL";

                            for (int i = 1; i < val.Length; i++)
                            {
                                main_cmd.CommandText += ",@p" + i;
                                main_cmd.Parameters.AddWithValue("@p" + i, val[i]);
                            }
                            main_cmd.CommandText += ");";
                            int r = main_cmd.ExecuteNonQuery();
                            main_cmd.Parameters.Clear();
                            MessageBox.Show(r.ToString());

                            /* Carica nuovamente i valori, per trovare l'id dell'ultima riga */
                            main_cmd.CommandText = "SELECT * FROM [User_def];";
                            rd = main_cmd.ExecuteReader();

                            if (rd.Read())
                            {
                                do
                                {
                                    id = rd.GetInt32(0);
                                }
                                while (rd.Read());
                            }
                            rd.Close();
                        }

                        main_trans.Commit();
                        main_base.Close();

                        /* Dopo aver caricato i dati setta l'id dello stile utente */
                        stile.ID = id;
                    }

                    // The style is added before any other item, so it sits at index 0 of
                    // ingredienti and of listView1; StyleItem, the window title and the Set style
                    // checks all read it there.
                    ingredienti.Add(stile);
                    listView1.Items.Add(stile.Recipe,4);

                    // The dialog is built only to format the tooltip and the Details column of row
                    // 0, then disposed without being shown.
                    Stile stile_dialog=new Stile(connection, main_base, listView1, ingredienti, false);
                    listView1.Items[0].ToolTipText=stile_dialog.getToolTipForList(stile);
                    listView1.Items[0].SubItems.Add(stile_dialog.getDetailsForList(stile));
                    stile_dialog.Dispose();
                    // A recipe carries one style, so its Set items are disabled once it is loaded;
                    // eliminaToolStripMenuItem_Click enables them again when row 0 is no longer a
                    // style.
                    settaStileELitriToolStripMenuItem.Enabled = false;
                    settaStileELitriToolStripMenuItem1.Enabled = false;
                    Text = ((DBItemStyle)ingredienti[0]).Recipe;
                }
                progbar.Increment(10);

                // Malts columns: 1 ID, 2 Name, 3 Eff, 4 Quant, 5 Unit, 6 UserCol, 7 Color. Each
                // row goes into the list and the view together, then the row just added, at
                // Items.Count - 1, gets its tooltip and details from a Malto dialog that is never
                // shown.
                cmd.CommandText = "SELECT * FROM [Malts]";
                rd = cmd.ExecuteReader();

                if (rd.Read())
                {
                    do
                    {
                        DBItemMalt malto = new DBItemMalt(rd.GetString(2), rd.GetInt32(1));
                        malto.Eff = rd.GetFloat(3);
                        malto.Quant = rd.GetFloat(4);
                        malto.Unit = rd.GetInt32(5);

                        malto.UserCol = rd.GetInt32(6);
                        malto.Color = rd.GetFloat(7);

                        ingredienti.Add(malto);
                        listView1.Items.Add(malto.ToString(),0);

                        ListView tv=listView1;
                        Malto malto_dialog = new Malto(
                            tv.Items.Count - 1, connection, main_base, tv, ingredienti);
                        listView1.Items[listView1.Items.Count - 1].ToolTipText = malto_dialog.getToolTipForList(malto);
                        listView1.Items[listView1.Items.Count - 1].SubItems.Add(malto_dialog.getDetailsForList(malto));
                        malto_dialog.Dispose();

                    } while (rd.Read());
                }
                rd.Close();
                progbar.Increment(10);

                // Sugars use 1 ID, 2 Name, 3 Quant, 4 Unit, the same layout as Addings further
                // down; sugar rows take image 1 and addition rows image 2.
                cmd.CommandText = "SELECT * FROM [Sugars]";
                rd = cmd.ExecuteReader();

                if (rd.Read())
                {
                    do
                    {
                        DBItemSugar miele = new DBItemSugar(rd.GetString(2), rd.GetInt32(1));
                        miele.Quant = rd.GetFloat(3);
                        miele.Unit = rd.GetInt32(4);

                        ingredienti.Add(miele);
                        listView1.Items.Add(miele.ToString(),1);

                        ListView tv=listView1;
                        Zucchero miele_dialog = new Zucchero(
                            tv.Items.Count - 1, connection, main_base, tv, ingredienti);
                        listView1.Items[listView1.Items.Count - 1].ToolTipText = miele_dialog.getToolTipForList(miele);
                        listView1.Items[listView1.Items.Count - 1].SubItems.Add(miele_dialog.getDetailsForList(miele));
                        miele_dialog.Dispose();

                    } while (rd.Read());
                }
                rd.Close();
                progbar.Increment(10);


                // Hops: 1 ID, 2 Name, 3 AA, 4 Time, 5 Unit_Time, 6 Quant, 7 Unit_Mass. Time and
                // mass keep separate units, which UpdateIBUCalculated converts one by one.
                cmd.CommandText = "SELECT * FROM [Hops]";
                rd = cmd.ExecuteReader();

                if (rd.Read())
                {
                    do
                    {
                        DBItemHop luppolo = new DBItemHop(rd.GetString(2), rd.GetInt32(1));
                        luppolo.AA = rd.GetFloat(3);
                        luppolo.Time = rd.GetFloat(4);
                        luppolo.Unit_time = rd.GetInt32(5);
                        luppolo.Quant = rd.GetFloat(6);
                        luppolo.Unit_mass = rd.GetInt32(7);

                        ingredienti.Add(luppolo);
                        listView1.Items.Add(luppolo.ToString(),3);

                        ListView tv=listView1;
                        Luppolo luppolo_dialog = new Luppolo(
                            tv.Items.Count - 1, connection, main_base, tv, ingredienti);
                        listView1.Items[listView1.Items.Count - 1].ToolTipText = luppolo_dialog.getToolTipForList(luppolo);
                        listView1.Items[listView1.Items.Count - 1].SubItems.Add(luppolo_dialog.getDetailsForList(luppolo));
                        luppolo_dialog.Dispose();

                    } while (rd.Read());
                }
                rd.Close();
                progbar.Increment(10);

                // Yeasts put Type before Name: 1 ID, 2 Type, 3 Name, 4 Quant, 5 Unit, which is why
                // the name comes from column 3 here.
                cmd.CommandText = "SELECT * FROM [Yeasts]";
                rd = cmd.ExecuteReader();

                if (rd.Read())
                {
                    do
                    {
                        DBItemYeast lie = new DBItemYeast(rd.GetString(3), rd.GetInt32(1), rd.GetInt32(2));
                        lie.Quant = rd.GetFloat(4);
                        lie.Unit = rd.GetInt32(5);

                        ingredienti.Add(lie);
                        listView1.Items.Add(lie.ToString(),6);

                        ListView tv=listView1;
                        Lievito lie_dialog = new Lievito(
                            tv.Items.Count - 1, connection, main_base, tv, ingredienti);
                        listView1.Items[listView1.Items.Count - 1].ToolTipText = lie_dialog.getToolTipForList(lie);
                        listView1.Items[listView1.Items.Count - 1].SubItems.Add(lie_dialog.getDetailsForList(lie));
                        lie_dialog.Dispose();

                    } while (rd.Read());
                }
                rd.Close();
                progbar.Increment(10);

                cmd.CommandText = "SELECT * FROM [Addings]";
                rd = cmd.ExecuteReader();

                if (rd.Read())
                {
                    do
                    {
                        DBItemAdding age = new DBItemAdding(rd.GetString(2), rd.GetInt32(1));
                        age.Quant = rd.GetFloat(3);
                        age.Unit = rd.GetInt32(4);

                        ingredienti.Add(age);
                        listView1.Items.Add(age.ToString(),2);

                        ListView tv=listView1;
                        Aggiunta age_dialog = new Aggiunta(
                            tv.Items.Count - 1, connection, main_base, tv, ingredienti);
                        listView1.Items[listView1.Items.Count - 1].ToolTipText = age_dialog.getToolTipForList(age);
                        listView1.Items[listView1.Items.Count - 1].SubItems.Add(age_dialog.getDetailsForList(age));
                        age_dialog.Dispose();

                    } while (rd.Read());
                }
                rd.Close();
                progbar.Increment(10);

                // Carbonation: 1 ID, 2 Type, 3 Name, 4 Volume, 5 Quant, 6 Temp, 7 Unit. The Set
                // carbonation items are disabled inside the loop, so a loaded row leaves the
                // recipe at its single carbonation.
                cmd.CommandText = "SELECT * FROM [Carbonation]";
                rd = cmd.ExecuteReader();

                if (rd.Read())
                {
                    do
                    {
                        DBItemCarbonation carbo =
                            new DBItemCarbonation(rd.GetString(3), rd.GetInt32(1));
                        carbo.Type = rd.GetInt32(2);
                        carbo.Vol = rd.GetFloat(4);
                        carbo.Quant = rd.GetFloat(5);
                        carbo.Temp = rd.GetFloat(6);
                        carbo.Unit = rd.GetInt32(7);

                        ingredienti.Add(carbo);
                        listView1.Items.Add(carbo.ToString(),5);

                        ListView tv=listView1;
                        Carbonazione carbo_dialog = new Carbonazione(
                            tv.Items.Count - 1, connection, main_base, tv, ingredienti);
                        listView1.Items[listView1.Items.Count - 1].ToolTipText = carbo_dialog.getToolTipForList(carbo);
                        listView1.Items[listView1.Items.Count - 1].SubItems.Add(carbo_dialog.getDetailsForList(carbo));
                        carbo_dialog.Dispose();

                        settaCarbonazioneToolStripMenuItem.Enabled = false;
                        settaCarbonazioneToolStripMenuItem1.Enabled = false;

                    } while (rd.Read());
                }
                rd.Close();
                progbar.Increment(10);

                // Measurements have no ID column: 1 Name up to 9 FG_Unit. The row is added with
                // empty text and then takes the caption of the Dati_tecnici dialog as its name.
                cmd.CommandText = "SELECT * FROM [Data]";
                rd = cmd.ExecuteReader();

                if (rd.Read())
                {
                    do
                    {
                        DBItemData data = new DBItemData(rd.GetString(1));
                        data.Ferm_T = rd.GetFloat(2);
                        data.Unit = rd.GetInt32(3);
                        data.OG_m = rd.GetFloat(4);
                        data.OG_T = rd.GetFloat(5);
                        data.OG_Unit = rd.GetInt32(6);
                        data.FG_m = rd.GetFloat(7);
                        data.FG_T = rd.GetFloat(8);
                        data.FG_Unit = rd.GetInt32(9);

                        ingredienti.Add(data);
                        listView1.Items.Add("",7);

                        ListView tv = listView1;
                        Dati_tecnici dati_tecnici = new Dati_tecnici(
                            tv.Items.Count - 1, connection, main_base, tv, ingredienti);
                        listView1.Items[listView1.Items.Count - 1].ToolTipText = dati_tecnici.getToolTipForList(data);
                        listView1.Items[listView1.Items.Count - 1].Text = dati_tecnici.Text;
                        listView1.Items[listView1.Items.Count - 1].SubItems.Add(dati_tecnici.getDetailsForList(data));
                        dati_tecnici.Dispose();

                        settaDatiSperimentaliToolStripMenuItem.Enabled = false;
                        settaDatiSperimentaliToolStripMenuItem1.Enabled = false;

                    } while (rd.Read());
                }
                rd.Close();
                progbar.Increment(10);

                // Notes: 1 Name, 2 Author, 3 Notes, 4 BatchN, 5 ProdDate, 6 BottDate, the two
                // dates read as 64-bit integers; the Note dialog is built without any database
                // connection.
                cmd.CommandText = "SELECT * FROM [Notes]";
                rd = cmd.ExecuteReader();

                if (rd.Read())
                {
                    do
                    {
                        DBItemNotes note = new DBItemNotes(rd.GetString(1), 0);
                        note.Author = rd.GetString(2);
                        note.Notes = rd.GetString(3);
                        note.Cotta = rd.GetInt32(4);
                        note.Produzione = rd.GetInt64(5);
                        note.Imbottigliamento = rd.GetInt64(6);

                        ingredienti.Add(note);
                        listView1.Items.Add("", 8);

                        ListView tv = listView1;
                        Note nota = new Note(
                            tv.Items.Count - 1, tv, ingredienti);
                        listView1.Items[listView1.Items.Count - 1].ToolTipText = nota.getToolTipForList(note);
                        listView1.Items[listView1.Items.Count - 1].Text = nota.Text;
                        listView1.Items[listView1.Items.Count - 1].SubItems.Add(nota.getDetailsForList(note));
                        nota.Dispose();

                        settaNoteToolStripMenuItem.Enabled = false;
                        settaNoteToolStripMenuItem1.Enabled = false;
                    } while (rd.Read());
                }
                rd.Close();
                progbar.Increment(10);

            }

            // Reached whether or not the recipe was loaded. The connection object is kept, closed,
            // and handed to the dialogs later.
            file_trans.Commit(); // Salva le modifiche
            connection.Close();

             // Prendi la connessione con il database principale
            main_base.Open();
            main_trans = main_base.BeginTransaction();
            main_cmd=main_base.CreateCommand();

            // Cerca la riga nel database principale, [Settings]
            main_cmd.CommandText = "SELECT * FROM [Settings] WHERE [Name]=='PRINT_PAGE_BOTTOM';";
            rd = main_cmd.ExecuteReader();
            rd.Read();
            pageSetupDialog1.PageSettings.Margins.Bottom = (int)rd.GetFloat(4);
            rd.Close();

            main_cmd.CommandText = "SELECT * FROM [Settings] WHERE [Name]=='PRINT_PAGE_TOP';";
            rd = main_cmd.ExecuteReader();
            rd.Read();
            pageSetupDialog1.PageSettings.Margins.Top = (int)rd.GetFloat(4);
            rd.Close();

            main_cmd.CommandText = "SELECT * FROM [Settings] WHERE [Name]=='PRINT_PAGE_LEFT';";
            rd = main_cmd.ExecuteReader();
            rd.Read();
            pageSetupDialog1.PageSettings.Margins.Left = (int)rd.GetFloat(4);
            rd.Close();

            main_cmd.CommandText = "SELECT * FROM [Settings] WHERE [Name]=='PRINT_PAGE_RIGHT';";
            rd = main_cmd.ExecuteReader();
            rd.Read();
            pageSetupDialog1.PageSettings.Margins.Right = (int)rd.GetFloat(4);
            rd.Close();

            main_trans.Commit();
            main_base.Close();
            // Hides the status items and resets bar and label for the next operation.
            progbar.Visible = false;
            infolabel.Visible = false;
            progbar.Value = 0;
            infolabel.Text = "";
          }

        // CONSTRUCTOR FOR NEW FILES
        public Ricetta(string path, StatusStrip status)
        {
            InitializeComponent();

            ProgramPath=path;
            // A new recipe lives in this temporary database until its first Save As; FileName
            // stays empty until then, which sends Save to the Save As dialog.
            temp_db = Path.GetTempFileName();
            connection = new SQLiteConnection("Data Source=" + temp_db);
            main_base = new SQLiteConnection("Data Source=" + path + "\\Data\\TellaRix.db");
            progbar = (ToolStripProgressBar)status.Items[1];
            statusbar=status;
            infolabel = (ToolStripStatusLabel)status.Items[0];

            ingredienti = new List<object>();
            // Raises the style item's click before the form is shown, so a new recipe asks for its
            // style first. ingredienti must already exist because it is passed to Stile;
            // AutoCalculate is still false here, so no calculation follows.
            settaStileELitriToolStripMenuItem.PerformClick();

            FileName="";
            elementi_stampati = new List<bool>();
            sezioni_da_stampare = new List<bool>();

            // Loads the stored page margins, as the other constructor does at its end.
            main_base.Open();
            SQLiteTransaction main_trans;
            SQLiteCommand main_cmd = main_base.CreateCommand();
            main_trans = main_base.BeginTransaction();
            SQLiteDataReader rd;

            // Cerca la riga nel database principale, [Settings]
            main_cmd.CommandText = "SELECT * FROM [Settings] WHERE [Name]=='PRINT_PAGE_BOTTOM';";
            rd = main_cmd.ExecuteReader();
            rd.Read();
            pageSetupDialog1.PageSettings.Margins.Bottom = (int)rd.GetFloat(4);
            rd.Close();

            main_cmd.CommandText = "SELECT * FROM [Settings] WHERE [Name]=='PRINT_PAGE_TOP';";
            rd = main_cmd.ExecuteReader();
            rd.Read();
            pageSetupDialog1.PageSettings.Margins.Top = (int)rd.GetFloat(4);
            rd.Close();

            main_cmd.CommandText = "SELECT * FROM [Settings] WHERE [Name]=='PRINT_PAGE_LEFT';";
            rd = main_cmd.ExecuteReader();
            rd.Read();
            pageSetupDialog1.PageSettings.Margins.Left = (int)rd.GetFloat(4);
            rd.Close();

            main_cmd.CommandText = "SELECT * FROM [Settings] WHERE [Name]=='PRINT_PAGE_RIGHT';";
            rd = main_cmd.ExecuteReader();
            rd.Read();
            pageSetupDialog1.PageSettings.Margins.Right = (int)rd.GetFloat(4);
            rd.Close();

            main_trans.Commit();
            main_base.Close();
        }


        /// <summary>
        /// New items are appended: Items.Count, one past the last row, is passed as the index. Any
        /// result other than Cancel reruns the calculations when AutoCalculate is on.
        /// </summary>
        private void aggiungiMaltoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ListView tv=listView1;
            DialogResult res = new Malto(
                tv.Items.Count, connection, main_base, tv, ingredienti).ShowDialog();
            if(AutoCalculate && res!= DialogResult.Cancel)
                eseguiCalcoliToolStripMenuItem.PerformClick();
        }

        /// <summary>
        /// Shared by both Modify items and by the double-click of the list and of the form. The
        /// selected row's ImageIndex picks the dialog and its Index is the position in ingredienti;
        /// with nothing selected nothing happens. The style dialog takes no index, and the title is
        /// reread from ingredienti[0] afterwards.
        /// </summary>
        private void modificaToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // The default value is None, so an ImageIndex outside 0 to 8 opens no dialog yet still
            // counts as not cancelled for the recalculation below.
            DialogResult res = new DialogResult();
            if (listView1.SelectedItems.Count > 0)
            {
                switch (listView1.SelectedItems[0].ImageIndex)
                {
                    case 0:
                        ListView t1=listView1;
                        res = new Malto(
                            t1.SelectedItems[0].Index, connection, main_base, t1, ingredienti).ShowDialog();
                        break;

                    case 1:
                        ListView t5=listView1;
                        res = new Zucchero(
                            t5.SelectedItems[0].Index, connection, main_base, t5, ingredienti).ShowDialog();
                        break;

                    case 2:
                        ListView t4=listView1;
                        res = new Aggiunta(
                            t4.SelectedItems[0].Index, connection, main_base, t4, ingredienti).ShowDialog();
                        break;

                    case 3:
                        ListView t2=listView1;
                        res = new Luppolo(
                            t2.SelectedItems[0].Index, connection, main_base, t2, ingredienti).ShowDialog();
                        break;

                    case 4:
                        res = new Stile(connection, main_base, listView1, ingredienti, false).ShowDialog();
                        Text = ((DBItemStyle)ingredienti[0]).Recipe;
                        break;

                    case 5:
                        ListView t3=listView1;
                        res = new Carbonazione(
                            t3.SelectedItems[0].Index, connection, main_base, t3, ingredienti).ShowDialog();
                        Refresh();
                        break;

                    case 6:
                        ListView t6=listView1;
                        res = new Lievito(
                            t6.SelectedItems[0].Index, connection, main_base, t6, ingredienti).ShowDialog();
                        Refresh();
                        break;

                    case 7:
                        ListView t7=listView1;
                        res = new Dati_tecnici(
                            t7.SelectedItems[0].Index, connection, main_base, t7, ingredienti).ShowDialog();
                        Refresh();
                        break;

                    case 8:
                        ListView t8=listView1;
                        res = new Note(
                            t8.SelectedItems[0].Index, t8, ingredienti).ShowDialog();
                        Refresh();
                        break;
                }
                if(AutoCalculate && res!= DialogResult.Cancel)
                    eseguiCalcoliToolStripMenuItem.PerformClick();
             }
        }

        /// <summary>
        /// Deleting one of the single-instance rows, carbonation (5), measurements (7) or notes
        /// (8), enables its Set items again so a new one can be added.
        /// </summary>
        private void eliminaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (listView1.SelectedItems.Count > 0)
            {
                if (listView1.SelectedItems[0].ImageIndex == 5)
                {
                    settaCarbonazioneToolStripMenuItem.Enabled = true;
                    settaCarbonazioneToolStripMenuItem1.Enabled = true;
                }
                if (listView1.SelectedItems[0].ImageIndex == 7)
                {
                    settaDatiSperimentaliToolStripMenuItem.Enabled = true;
                    settaDatiSperimentaliToolStripMenuItem1.Enabled = true;
                }
                if (listView1.SelectedItems[0].ImageIndex == 8)
                {
                    settaNoteToolStripMenuItem.Enabled = true;
                    settaNoteToolStripMenuItem1.Enabled = true;
                }

                // The item leaves ingredienti before the row leaves the view, because the index
                // comes from the selected row and the selection is gone once that row is removed.
                ingredienti.RemoveAt(listView1.SelectedItems[0].Index);
                listView1.SelectedItems[0].Remove();

                if (AutoCalculate)
                    eseguiCalcoliToolStripMenuItem.PerformClick();
            }

            // Runs even with nothing selected: the Set style items are enabled only when row 0 is
            // not a style row, for example right after the style itself was deleted.
            if (listView1.Items.Count > 0 && listView1.Items[0].ImageIndex == 4)
            {
                settaStileELitriToolStripMenuItem.Enabled = false;
                settaStileELitriToolStripMenuItem1.Enabled = false;
            }
            else
            {
                settaStileELitriToolStripMenuItem.Enabled=true;
                settaStileELitriToolStripMenuItem1.Enabled=true;
            }
        }

        /// <summary>
        /// Modify, Delete and View SQLite are enabled only while a row is selected; MultiSelect is
        /// off, so at most one row is selected at a time.
        /// </summary>
        private void listView1_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            if (listView1.SelectedItems.Count > 0)
            {
                modificaToolStripMenuItem1.Enabled = true;
                modificaToolStripMenuItem2.Enabled = true;
                eliminaToolStripMenuItem.Enabled = true;
                eliminaToolStripMenuItem1.Enabled = true;
                viewSQLiteCodeToolStripMenuItem.Enabled = true;
                viewToolStripMenuItem.Enabled = true;
            }
            else
            {
                modificaToolStripMenuItem1.Enabled = false;
                modificaToolStripMenuItem2.Enabled = false;
                eliminaToolStripMenuItem.Enabled = false;
                eliminaToolStripMenuItem1.Enabled = false;
                viewSQLiteCodeToolStripMenuItem.Enabled = false;
                viewToolStripMenuItem.Enabled = false;
            }
        }

        /// <summary>
        /// Shows the statement text the item's ToSQLite returns, the same text saveToFile executes
        /// for it; the cast follows the row's ImageIndex, so list and view must stay aligned.
        /// </summary>
        private void viewToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (listView1.SelectedItems.Count > 0)
            {
                switch (listView1.SelectedItems[0].ImageIndex)
                {
                    case 0: // Malto
                        MessageBox.Show(((DBItemMalt)ingredienti[listView1.SelectedItems[0].Index]).ToSQLite());
                        break;

                    case 1: // Zucchero
                        MessageBox.Show(((DBItemSugar)ingredienti[listView1.SelectedItems[0].Index]).ToSQLite());
                        break;

                    case 2: // Varie
                        MessageBox.Show(((DBItemAdding)ingredienti[listView1.SelectedItems[0].Index]).ToSQLite());
                        break;

                    case 3: // Luppolo
                        MessageBox.Show(((DBItemHop)ingredienti[listView1.SelectedItems[0].Index]).ToSQLite());
                        break;

                    case 4:
                        MessageBox.Show(((DBItemStyle)ingredienti[listView1.SelectedItems[0].Index]).ToSQLite());
                        break;

                    case 5:
                        MessageBox.Show(((DBItemCarbonation)ingredienti[listView1.SelectedItems[0].Index]).ToSQLite());
                        break;

                    case 6:
                        MessageBox.Show(((DBItemYeast)ingredienti[listView1.SelectedItems[0].Index]).ToSQLite());
                        break;

                    case 7:
                        MessageBox.Show(((DBItemData)ingredienti[listView1.SelectedItems[0].Index]).ToSQLite());
                        break;

                    case 8:
                        MessageBox.Show(((DBItemNotes)ingredienti[listView1.SelectedItems[0].Index]).ToSQLite());
                        break;
                }
            }
        }

        /// <summary>
        /// Same pattern as adding a malt: appended at Items.Count, then an optional recalculation.
        /// </summary>
        private void aggiungiZuccheroToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ListView tv=listView1;
            DialogResult res = new Zucchero(
                tv.Items.Count, connection, main_base, tv, ingredienti).ShowDialog();
            if(AutoCalculate && res!= DialogResult.Cancel)
                eseguiCalcoliToolStripMenuItem.PerformClick();
        }

        private void aggiungiVarieToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ListView tv=listView1;
            DialogResult res=new Aggiunta(
                tv.Items.Count, connection, main_base, tv, ingredienti).ShowDialog();
            if(AutoCalculate && res!= DialogResult.Cancel)
                eseguiCalcoliToolStripMenuItem.PerformClick();
        }

        private void aggiungiLuppoloToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ListView tv=listView1;
            DialogResult res=new Luppolo(
                tv.Items.Count, connection, main_base, tv, ingredienti).ShowDialog();
            if(AutoCalculate && res!= DialogResult.Cancel)
                eseguiCalcoliToolStripMenuItem.PerformClick();
        }

        /// <summary>
        /// Unlike the constructors, which pass false, this call passes true. After the dialog the
        /// Set style items and the window title follow whether row 0 now holds a style.
        /// </summary>
        private void settaStileELitriToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DialogResult res = new Stile(connection, main_base, listView1, ingredienti, true).ShowDialog();
            if(AutoCalculate && res!= DialogResult.Cancel)
                eseguiCalcoliToolStripMenuItem.PerformClick();
            if (listView1.Items.Count>0 && listView1.Items[0].ImageIndex == 4)
            {
                settaStileELitriToolStripMenuItem.Enabled = false;
                settaStileELitriToolStripMenuItem1.Enabled = false;
                Text = ((DBItemStyle)ingredienti[0]).Recipe;
            }
            else
            {
                settaStileELitriToolStripMenuItem.Enabled = true;
                settaStileELitriToolStripMenuItem1.Enabled = true;
            }
            Refresh();
        }

        /// <summary>
        /// Only one carbonation is allowed: the row count taken before the dialog tells whether it
        /// added a row, and only then are the Set items disabled, so a cancelled dialog leaves them
        /// enabled.
        /// </summary>
        private void settaCarbonazioneToolStripMenuItem_Click(object sender, EventArgs e)
        {
            int num=listView1.Items.Count;
            ListView tv=listView1;
            DialogResult res=new Carbonazione(
                tv.Items.Count, connection, main_base, tv, ingredienti).ShowDialog();
            if(AutoCalculate && res!= DialogResult.Cancel)
                eseguiCalcoliToolStripMenuItem.PerformClick();

            if (num < listView1.Items.Count)
            {
                settaCarbonazioneToolStripMenuItem.Enabled = false;
                settaCarbonazioneToolStripMenuItem1.Enabled = false;
            }
        }

        private void agToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ListView tv=listView1;
            DialogResult res=new Lievito(
                tv.Items.Count, connection, main_base, tv, ingredienti).ShowDialog();
            if(AutoCalculate && res!= DialogResult.Cancel)
                eseguiCalcoliToolStripMenuItem.PerformClick();
        }

        /// <summary>
        /// Same single-instance pattern as carbonation, for the measurements row.
        /// </summary>
        private void settaDatiSperimentaliToolStripMenuItem_Click(object sender, EventArgs e)
        {
            int num=listView1.Items.Count;
            ListView tv=listView1;
            DialogResult res=new Dati_tecnici(
                tv.Items.Count, connection, main_base, tv, ingredienti).ShowDialog();
            if(AutoCalculate && res!= DialogResult.Cancel)
                eseguiCalcoliToolStripMenuItem.PerformClick();

            if (num < listView1.Items.Count)
            {
                settaDatiSperimentaliToolStripMenuItem.Enabled = false;
                settaDatiSperimentaliToolStripMenuItem1.Enabled = false;
            }
        }

        /// <summary>
        /// FilterIndex is 1-based and follows the filter string: 1 .wb2, 2 HTML, 3 PDF. Only a .wb2
        /// save becomes the recipe's FileName, so a later Save overwrites that file and never an
        /// export.
        /// </summary>
        private void salvaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            saveFileDialog1.FileName=Text;
            if (DialogResult.OK == saveFileDialog1.ShowDialog())
            {

                switch (saveFileDialog1.FilterIndex) {
                    case 1:
                        saveToFile(saveFileDialog1.FileName);
                        FileName = saveFileDialog1.FileName;
                        break;
                    case 2:
                        saveToHTML(saveFileDialog1.FileName);
                        break;
                    case 3:
                        saveToPDF(saveFileDialog1.FileName);
                        break;
                }
            }
        }

        /// <summary>
        /// FileName is empty only for a recipe never saved as .wb2, which then goes through Save
        /// As.
        /// </summary>
        private void salvaToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            if (FileName != "")
                saveToFile(FileName);
            else
                salvaToolStripMenuItem.PerformClick();
        }

        /// <summary>
        /// Writes the whole recipe into a fresh SQLite file: the tables, one VERSION row, then one
        /// statement per list row in list order, all in one transaction. Loading reads table by
        /// table, so a reopened recipe lists its items grouped by type, with the style first.
        /// </summary>
        private void saveToFile(string filename)
        {
            // Distrugge il file destino se esiste
            if (File.Exists(filename))
                File.Delete(filename);

            progbar.Visible = true;
            infolabel.Visible = true;

            // Scrivi le info nella stato "Salvataggio del File"
            ResourceManager RM = new ResourceManager("TellaRix.Strings", System.Reflection.Assembly.GetEntryAssembly());
            infolabel.Text = (string)RM.GetObject("fileSaving");
            statusbar.Update();

            // connection is replaced by one on the target file and stays on it after the save.
            connection=new SQLiteConnection("Data Source="+filename);
            connection.Open();
            SQLiteTransaction file_trans, main_trans;
            file_trans=connection.BeginTransaction();
            SQLiteCommand cmd=connection.CreateCommand();

            //Apri la connessione col database principale
            main_base.Open();
            main_trans=main_base.BeginTransaction();
            SQLiteCommand main_cmd=main_base.CreateCommand();

            progbar.Increment(5);


            // Setta le impostazioni del file
            cmd.CommandText="CREATE TABLE IF NOT EXISTS [Settings] (N INTEGER PRIMARY KEY AUTOINCREMENT,"+
            "Name TEXT,String TEXT,Int INTEGER,Float REAL);";
            cmd.ExecuteNonQuery();

            // Settaggio delle birre
            cmd.CommandText="CREATE TABLE IF NOT EXISTS [Style] (N INTEGER PRIMARY KEY AUTOINCREMENT,ID INTEGER,"+
            "Type INTEGER,Name TEXT,Recipe TEXT,Quant REAL,Unit INTEGER,BoilQuant REAL,BoilUnit INTEGER);";
            cmd.ExecuteNonQuery();
            // Settaggio dei Malti
            cmd.CommandText="CREATE TABLE IF NOT EXISTS [Malts] (N INTEGER PRIMARY KEY AUTOINCREMENT,ID INTEGER,"+
            "Name TEXT,Eff REAL,Quant REAL,Unit INTEGER,UserCol INTEGER,Color REAL);";
            cmd.ExecuteNonQuery();
            // Settaggio degli zuccheri
            cmd.CommandText="CREATE TABLE IF NOT EXISTS [Sugars] (N INTEGER PRIMARY KEY AUTOINCREMENT,ID INTEGER,"+
            "Name TEXT,Quant REAL,Unit INTEGER);";
            cmd.ExecuteNonQuery();
            // settaggio dei luppoli
            cmd.CommandText="CREATE TABLE IF NOT EXISTS [Hops] (N INTEGER PRIMARY KEY AUTOINCREMENT,ID INTEGER,"+
            "Name TEXT,AA REAL,Time REAL,Unit_Time INTEGER,Quant REAL,Unit_Mass INTEGER);";
            cmd.ExecuteNonQuery();
            // settaggio dei lieviti
            cmd.CommandText="CREATE TABLE IF NOT EXISTS [Yeasts] (N INTEGER PRIMARY KEY AUTOINCREMENT,ID INTEGER,"+
            "Type INTEGER,Name TEXT,Quant REAL,Unit INTEGER);";
            cmd.ExecuteNonQuery();
            // settaggio di aggiunte
            cmd.CommandText="CREATE TABLE IF NOT EXISTS [Addings] (N INTEGER PRIMARY KEY AUTOINCREMENT,ID INTEGER,"+
            "Name TEXT,Quant REAL,Unit INTEGER);";
            cmd.ExecuteNonQuery();
            // settaggio carbonazione
            cmd.CommandText="CREATE TABLE IF NOT EXISTS [Carbonation] (N INTEGER PRIMARY KEY AUTOINCREMENT,ID INTEGER,"+
            "Type INTEGER,Name TEXT,Volume REAL,Quant REAL,Temp REAL,Unit INTEGER);";
            cmd.ExecuteNonQuery();
            // settaggio misure
            cmd.CommandText="CREATE TABLE IF NOT EXISTS [Data] (N INTEGER PRIMARY KEY AUTOINCREMENT,"+
            "Name TEXT,Ferm_T REAL,Unit INTEGER,OG_m REAL,OG_T REAL,OG_Unit INTEGER,FG_m REAL,FG_T REAL,FG_Unit INTEGER);";
            cmd.ExecuteNonQuery();
            // settaggio note
            cmd.CommandText="CREATE TABLE IF NOT EXISTS [Notes] (N INTEGER PRIMARY KEY AUTOINCREMENT,"+
            "Name TEXT,Author TEXT,Notes TEXT,BatchN INTEGER,ProdDate INTEGER,BottDate INTEGER);";
            cmd.ExecuteNonQuery();
            // settaggio dello stile utente
            cmd.CommandText="CREATE TABLE IF NOT EXISTS [UserStyle] (N INTEGER PRIMARY KEY," +
            "Name TEXT,Style TEXT,OGMin REAL,OGMax REAL,FGMin REAL,FGMax REAL,"+
            "ALCMin REAL,ALCMax REAL,IBUMin REAL,IBUMax REAL,COLMin REAL,COLMax REAL,Body TEXT);";
            cmd.ExecuteNonQuery();

            // Cerca nel db princpiale i dati per la versione, e il database
            main_cmd.CommandText = "SELECT * FROM [Settings] WHERE [Name]=='VERSION_DATABASE';";
            SQLiteDataReader rd = main_cmd.ExecuteReader();
            rd.Read();
            Int32 DATABASE = rd.GetInt32(3); // Il numero di record è il 3 campo

            // Aggiunge nelle impostazioni la versione del database e del programma
            cmd.CommandText = "INSERT INTO [Settings] VALUES(NULL,\"VERSION\",\"TellaRix2 File\"," + DATABASE + ",";
            rd.Close();

            // Leggi i valori dal db principale
            main_cmd.CommandText = "SELECT * FROM [Settings] WHERE [Name]=='VERSION';";
            rd = main_cmd.ExecuteReader();
            rd.Read();
            float VERSION = rd.GetFloat(4);
            // float.ToString follows the current culture; replacing the comma keeps an Italian 2,1
            // from becoming two values in VALUES, so it is written as 2.1.
            cmd.CommandText += VERSION.ToString().Replace(",",".") + ");";
            rd.Close();
            cmd.ExecuteNonQuery();

            // Chiudi la connessione col database principale
            main_trans.Commit();
            main_base.Close();

            progbar.Increment(5);
            // Integer share of the 90 left for the rows: with 7 rows each step is 12, ending at
            // 94; with no rows the share is 0 and the loop does not run.
            int stepsize = listView1.Items.Count > 0 ? 90 / listView1.Items.Count : 0;

            for (int i = 0; i < listView1.Items.Count; i++)
            {
                // The row's ImageIndex picks the cast; each item's ToSQLite returns a complete
                // statement, run inside the file's transaction.
                switch (listView1.Items[i].ImageIndex)
                {
                    case 0: // Malto
                        cmd.CommandText = ((DBItemMalt)ingredienti[i]).ToSQLite();
                        cmd.ExecuteNonQuery();
                        break;


                    case 1: // Zucchero
                        cmd.CommandText = ((DBItemSugar)ingredienti[i]).ToSQLite();
                        cmd.ExecuteNonQuery();
                        break;


                    case 2: // Varie
                        cmd.CommandText = ((DBItemAdding)ingredienti[i]).ToSQLite();
                        cmd.ExecuteNonQuery();
                        break;


                    case 3: // Luppolo
                        cmd.CommandText = ((DBItemHop)ingredienti[i]).ToSQLite();
                        cmd.ExecuteNonQuery();
                        break;


                    case 4: // Stile e litri
                        cmd.CommandText = ((DBItemStyle)ingredienti[i]).ToSQLite();
                        cmd.ExecuteNonQuery();

                        // A user-defined style also copies its [User_def] row from the main
                        // database into [UserStyle], all 14 columns through parameters @v0 to
                        // @v13, so the constructor can match or add it again when the file is
                        // opened.
                        if (((DBItemStyle)ingredienti[i]).Type == 3)
                        {
                            // Prendi la connessione con il database principale
                            main_base.Open();
                            main_trans = main_base.BeginTransaction();
                            main_cmd = main_base.CreateCommand();

                            int n = ((DBItemStyle)ingredienti[i]).ID;
                            main_cmd.CommandText =
                                "SELECT * FROM [User_def] WHERE [ID]==" + n + ";";

                            SQLiteDataReader main_rd;
                            main_rd = main_cmd.ExecuteReader();
                            // The style's ID must exist in [User_def]; GetValues needs a current
                            // row.
                            main_rd.Read();
                            Object[] val = new Object[14];
                            main_rd.GetValues(val);
                            main_rd.Close();

                            // Chiudi la connessione
                            main_trans.Commit();
                            main_base.Close();

                            /* Aggiunge i valor dello stile utente */
                            cmd.CommandText = "INSERT INTO [UserStyle] VALUES(";
                            for (int j = 0; j < val.Length; j++)
                            {
                                cmd.CommandText += (j == 0 ? "" : ",") + "@v" + j;
                                cmd.Parameters.AddWithValue("@v" + j, val[j]);
                            }
                            cmd.CommandText += ");";
                            cmd.ExecuteNonQuery();
                            cmd.Parameters.Clear();
                        }
                        break;


                    case 5: // Carbonazione
                        cmd.CommandText = ((DBItemCarbonation)ingredienti[i]).ToSQLite();
                        cmd.ExecuteNonQuery();
                        break;


                    case 6: // Lievito
                        cmd.CommandText = ((DBItemYeast)ingredienti[i]).ToSQLite();
                        cmd.ExecuteNonQuery();
                        break;


                    case 7: // Misure
                        cmd.CommandText = ((DBItemData)ingredienti[i]).ToSQLite();
                        cmd.ExecuteNonQuery();
                        break;

                    case 8: // Notes
                        cmd.CommandText = ((DBItemNotes)ingredienti[i]).ToSQLite();
                        cmd.ExecuteNonQuery();
                        break;
                }
                progbar.Increment(stepsize);
            }

            // Save the changes
            file_trans.Commit();
            connection.Close();

            progbar.Visible = false;
            infolabel.Visible = false;
            progbar.Value = 0;
            infolabel.Text = "";
        }

        /// <summary>
        /// The setting is reread whatever the dialog returns; a recalculation follows only when the
        /// result is not Cancel and automatic calculation is now on.
        /// </summary>
        private void opzioniToolStripMenuItem_Click(object sender, EventArgs e)
        {
            /* Apri la finestra e leggi dal db se calcolare automaticamente eo no */
            DialogResult res =new OpzioniCalc(main_base).ShowDialog();

            main_base.Open();
            SQLiteTransaction main_trans = main_base.BeginTransaction();
            SQLiteCommand main_cmd = main_base.CreateCommand();

            // Cerca la riga nel database principale, [Settings]
            main_cmd.CommandText = "SELECT * FROM [Settings] WHERE [Name]=='CALCULATE_AUTOMATICALLY';";
            SQLiteDataReader rd = main_cmd.ExecuteReader();
            rd.Read();
            if (rd.GetInt32(3) == 0)
                AutoCalculate = false;
            else
                AutoCalculate = true;
            rd.Close();

            main_trans.Commit();
            main_base.Close();

            if(AutoCalculate && res!= DialogResult.Cancel)
               eseguiCalcoliToolStripMenuItem.PerformClick();
        }

        /// <summary>
        /// Reads which calculations to run and the automatic flag, makes sure a RiassuntoCalcoli
        /// window exists, then runs the Update methods whose bits are set. main_base is closed
        /// before they run, as they open it themselves. The bar adds 10, then 30 for OG and FG and
        /// 15 for each of the other four groups, run or skipped, ending at 100.
        /// </summary>
        private void eseguiCalcoliToolStripMenuItem_Click(object sender, EventArgs e)
        {
            main_base.Open();
            SQLiteTransaction main_trans = main_base.BeginTransaction();
            SQLiteCommand main_cmd = main_base.CreateCommand();

            progbar.Visible = true;
            infolabel.Visible = true;

            // Scrivi le info nella stato "Calcolo"
            ResourceManager RM = new ResourceManager("TellaRix.Strings", System.Reflection.Assembly.GetEntryAssembly());
            infolabel.Text = (string)RM.GetObject("calculating");
            statusbar.Update();

            // Prendi quali calcoli fare
            main_cmd.CommandText = "SELECT * FROM [Settings] WHERE [Name]=='CALCULATE_GENERAL_OPTIONS';";
            SQLiteDataReader rd;
            rd = main_cmd.ExecuteReader();
            rd.Read();
            NumberOfCalculations = rd.GetInt32(3);
            rd.Close();

            // Cerca la riga nel database principale, [Settings]
            main_cmd.CommandText = "SELECT * FROM [Settings] WHERE [Name]=='CALCULATE_AUTOMATICALLY';";
            rd = main_cmd.ExecuteReader();
            rd.Read();
            if (rd.GetInt32(3) == 0)
                AutoCalculate = false;
            else
                AutoCalculate = true;
            rd.Close();

            main_trans.Commit();
            main_base.Close();

            progbar.Increment(10);

            // A results window closed by the user is disposed while the field still refers to it,
            // so IsDisposed takes the same path as null: a new window in the same MDI parent.
            if (Calcoli == null)
            {
                Calcoli=new RiassuntoCalcoli(NumberOfCalculations, main_base);
                Calcoli.MdiParent=MdiParent;
                // Keeps the caption up to and including its first '-' and appends the recipe name;
                // a caption without '-' gives IndexOf -1 and Substring(0, 0), leaving only a space
                // and the name.
                Calcoli.Text=Calcoli.Text.Substring(0, Calcoli.Text.IndexOf("-")+1)+" "+this.Text;
                Calcoli.Show();
            }
            else if (Calcoli.IsDisposed)
            {
                Calcoli = new RiassuntoCalcoli(NumberOfCalculations, main_base);
                Calcoli.MdiParent = MdiParent;
                Calcoli.Text = Calcoli.Text.Substring(0, Calcoli.Text.IndexOf("-") + 1) + " " + this.Text;
                Calcoli.Show();
            }
            else
                Calcoli.UpdateBoxes(NumberOfCalculations);

            // Bit 1 runs both OG and FG, 15 each; a group whose bit is off still advances the bar
            // by its share.
            if ((NumberOfCalculations & 1) > 0)
            {
                UpdateOGCalculated();
                progbar.Increment(15);
                UpdateFGCalculated();
                progbar.Increment(15);
            }
            else
                progbar.Increment(30);

            if ((NumberOfCalculations & 2) > 0)
            {
                UpdateColorCalculated();
                progbar.Increment(15);
            }
            else
                progbar.Increment(15);

            if ((NumberOfCalculations & 4) > 0)
            {
                UpdateIBUCalculated();
                progbar.Increment(15);
            }
            else
                progbar.Increment(15); // IBU

            if ((NumberOfCalculations & 8) > 0)
            {
                UpdateCarbonationCalculated();
                progbar.Increment(15);
            }
            else
                progbar.Increment(15); // Carbonation

            if ((NumberOfCalculations & 16) > 0)
            {
                UpdateAlcolCalculated();
                progbar.Increment(15);
            }
            else
                progbar.Increment(15); // Alcohol

            progbar.Visible = false;
            infolabel.Visible = false;
            progbar.Value = 0;
            infolabel.Text = "";

        }

        /// <summary>
        /// Original gravity (SG) of the recipe: 1 + points / 1000, where points = 384 × kg ×
        /// extract/100 × Eff/100 for each malt (extract from main-db [Malts], Eff in %) plus 384 ×
        /// kg × extract/100 for each sugar ([Sugars]), over the batch volume in litres. 384 is
        /// sucrose's 46 points per pound per gallon in kilograms and litres. NaN when the recipe
        /// has no style (no batch volume) or neither malts nor sugars.
        /// </summary>
        internal static double CalculatedOG(List<object> ingredienti, SQLiteConnection main_db)
        {
            DBItemStyle stile = StyleItem(ingredienti);
            if (stile == null)
                return double.NaN;

            // The method is static and takes its connection, so it runs with main_base open or
            // closed and leaves it in the state it found.
            bool wasOpen = main_db.State == ConnectionState.Open;
            if (!wasOpen)
                main_db.Open();
            SQLiteCommand cmd = main_db.CreateCommand();
            // One parameter serves every query; only its value changes from item to item.
            cmd.Parameters.AddWithValue("@id", 0);
            double punti = 0;
            bool estratto = false;
            foreach (object o in ingredienti)
            {
                if (o is DBItemMalt)
                {
                    DBItemMalt malto = (DBItemMalt)o;
                    cmd.CommandText = "SELECT [Extract] FROM [Malts] WHERE [ID]==@id;";
                    cmd.Parameters["@id"].Value = malto.ID;
                    punti += 384.0 * DBItemUnit.Convert(main_db, malto.Quant, malto.Unit, 4)
                        * Convert.ToDouble(cmd.ExecuteScalar()) / 100.0 * malto.Eff / 100.0;
                    estratto = true;
                }
                if (o is DBItemSugar)
                {
                    DBItemSugar zucchero = (DBItemSugar)o;
                    cmd.CommandText = "SELECT [Extract] FROM [Sugars] WHERE [ID]==@id;";
                    cmd.Parameters["@id"].Value = zucchero.ID;
                    punti += 384.0 * DBItemUnit.Convert(main_db, zucchero.Quant, zucchero.Unit, 4)
                        * Convert.ToDouble(cmd.ExecuteScalar()) / 100.0;
                    estratto = true;
                }
            }
            double litri = DBItemUnit.Convert(main_db, stile.Quant, stile.Unit, 1);
            if (!wasOpen)
                main_db.Close();

            if (!estratto)
                return double.NaN;
            // Example: 5 kg of a malt with extract 80 and Eff 75 in 23 l gives 384 × 5 × 0.80 ×
            // 0.75 = 1152 points, 1152 / 23 / 1000 ≈ 0.0501, so OG ≈ 1.050.
            return 1.0 + punti / litri / 1000.0;
        }

        /// <summary>
        /// Final gravity (SG): 1 + (OG - 1) × (1 - attenuation/100), with the highest attenuation
        /// among the recipe's yeasts (main-db [Yeasts]). NaN without OG or without yeasts.
        /// </summary>
        internal static double CalculatedFG(List<object> ingredienti, SQLiteConnection main_db)
        {
            // A NaN OG carries through the arithmetic below, so FG is NaN whenever OG is.
            double og = CalculatedOG(ingredienti, main_db);

            bool wasOpen = main_db.State == ConnectionState.Open;
            if (!wasOpen)
                main_db.Open();
            SQLiteCommand cmd = main_db.CreateCommand();
            cmd.CommandText = "SELECT [Attenuation] FROM [Yeasts] WHERE [ID]==@id;";
            cmd.Parameters.AddWithValue("@id", 0);
            // -1 remains only when the loop meets no yeast, which the check below turns into NaN;
            // with several yeasts the highest attenuation is used.
            double attenuazione = -1;
            foreach (object o in ingredienti)
            {
                if (o is DBItemYeast)
                {
                    cmd.Parameters["@id"].Value = ((DBItemYeast)o).ID;
                    attenuazione = Math.Max(attenuazione, Convert.ToDouble(cmd.ExecuteScalar()));
                }
            }
            if (!wasOpen)
                main_db.Close();

            if (attenuazione < 0)
                return double.NaN;
            // Example: OG 1.050 and attenuation 75 give 1 + 0.050 × 0.25 = 1.0125.
            return 1.0 + (og - 1.0) * (1.0 - attenuazione / 100.0);
        }

        /// <summary>
        /// The style item, which always sits at position 0, or null when the recipe has none.
        /// </summary>
        private static DBItemStyle StyleItem(List<object> ingredienti)
        {
            if (ingredienti.Count > 0)
                return ingredienti[0] as DBItemStyle;
            return null;
        }

        private DBItemData MeasurementsItem()
        {
            // Returns the first measurements item; the menus let a recipe hold only one.
            foreach (object o in ingredienti)
                if (o is DBItemData)
                    return (DBItemData)o;
            return null;
        }

        /// <summary>
        /// The main-db row of the recipe's style (columns 3-12: OG, FG, alcohol, IBU and colour
        /// min/max), or null when the recipe has no style. main_base must be open.
        /// </summary>
        private object[] StyleRow(SQLiteCommand cmd)
        {
            DBItemStyle stile = StyleItem(ingredienti);
            if (stile == null)
                return null;
            // stile.Type indexes this array: 0 Lagers, 1 Ales, 2 Hybrids, 3 User_def; a type
            // outside 0 to 3 throws IndexOutOfRangeException. A user style's ID was set in the
            // constructor to its User_def row.
            string[] tabelle = { "Lagers", "Ales", "Hybrids", "User_def" };
            // Parameters are cleared because callers reuse one command across several helpers in a
            // row.
            cmd.Parameters.Clear();
            cmd.CommandText = "SELECT * FROM [" + tabelle[stile.Type] + "] WHERE [ID]==@id;";
            cmd.Parameters.AddWithValue("@id", stile.ID);
            SQLiteDataReader rd = cmd.ExecuteReader();
            object[] riga = null;
            if (rd.Read())
            {
                riga = new object[rd.FieldCount];
                rd.GetValues(riga);
            }
            rd.Close();
            return riga;
        }

        /// <summary>
        /// Text column of a Settings row. main_base must be open.
        /// </summary>
        private static string SettingText(SQLiteCommand cmd, string name)
        {
            // The named row must exist, since GetString on a reader with no current row throws.
            cmd.Parameters.Clear();
            cmd.CommandText = "SELECT * FROM [Settings] WHERE [Name]==@name;";
            cmd.Parameters.AddWithValue("@name", name);
            SQLiteDataReader rd = cmd.ExecuteReader();
            rd.Read();
            string text = rd.GetString(2);
            rd.Close();
            return text;
        }

        /// <summary>
        /// A result line: the Settings text with %VALUE% replaced, or "" when the value could not
        /// be worked out.
        /// </summary>
        private static string ValueText(SQLiteCommand cmd, string name, double value, string format)
        {
            // NaN marks a value that could not be worked out, so its line stays blank. Example:
            // 1.0504 with "0.000" gives 1.050, written with the current culture's decimal
            // separator.
            if (double.IsNaN(value))
                return "";
            return SettingText(cmd, name).Replace("%VALUE%", value.ToString(format));
        }

        /// <summary>
        /// The style line for the range whose minimum is in column col (the maximum follows). A
        /// colour maximum of 1000 or more is an open range, shown as ">min".
        /// </summary>
        private static string RangeText(SQLiteCommand cmd, object[] style, int col, string format)
        {
            if (style == null)
                return "";
            // style[col] and style[col + 1] are minimum and maximum; the Update methods pass 3 for
            // OG, 5 for FG, 7 for alcohol, 9 for IBU and 11 for colour.
            double min = Convert.ToDouble(style[col]);
            double max = Convert.ToDouble(style[col + 1]);
            if (col == 11 && max >= 1000.0)
                return SettingText(cmd, "CALC_STYLE_OPEN_RANGE_TEXT").Replace("%MIN%", min.ToString(format));
            return SettingText(cmd, "CALC_STYLE_RANGE_TEXT").Replace("%MIN%", min.ToString(format)).Replace("%MAX%", max.ToString(format));
        }

        /// <summary>
        /// Whether value, rounded as it is shown, lies in the style's range starting at column col.
        /// </summary>
        private static bool InRange(object[] style, int col, double value, int decimals)
        {
            if (style == null || double.IsNaN(value))
                return false;
            // The value and both bounds are rounded to the shown decimals, so a value displayed
            // equal to a bound counts as inside. Example: OG 1.0504 to 3 places is 1.050, inside
            // 1.040–1.050 although the raw value lies above 1.050.
            double v = Math.Round(value, decimals);
            double max = Convert.ToDouble(style[col + 1]);
            return v >= Math.Round(Convert.ToDouble(style[col]), decimals)
                && ((col == 11 && max >= 1000.0) || v <= Math.Round(max, decimals));
        }

        // The Update...Calculated methods open and close main_base themselves, so it must be closed
        // when they are called. Each one only works out its values and fills its box of Calcoli.
        private void UpdateOGCalculated()
        {
            // CalculatedOG runs while main_base is closed and opens it itself; ToSG then runs with
            // it open. Without a measurements item the measured value stays NaN, its line blank
            // and its in-range flag false.
            double og = CalculatedOG(ingredienti, main_base);
            DBItemData dati = MeasurementsItem();

            main_base.Open();
            SQLiteCommand cmd = main_base.CreateCommand();
            object[] stile = StyleRow(cmd);
            double ogm = double.NaN;
            if (dati != null)
                ogm = Dati_tecnici.ToSG(main_base, dati.OG_m, dati.OG_Unit);
            string calcolata = ValueText(cmd, "CALC_CALCULATED_TEXT", og, "0.000");
            string misurata = ValueText(cmd, "CALC_MEASURED_TEXT", ogm, "0.000");
            string intervallo = RangeText(cmd, stile, 3, "0.000");
            main_base.Close();

            Calcoli.SetOGValues(calcolata, misurata, InRange(stile, 3, og, 3), InRange(stile, 3, ogm, 3), intervallo);
        }

        private void UpdateFGCalculated()
        {
            // Same steps as the OG, with the FG columns 5 and 6 of the style row.
            double fg = CalculatedFG(ingredienti, main_base);
            DBItemData dati = MeasurementsItem();

            main_base.Open();
            SQLiteCommand cmd = main_base.CreateCommand();
            object[] stile = StyleRow(cmd);
            double fgm = double.NaN;
            if (dati != null)
                fgm = Dati_tecnici.ToSG(main_base, dati.FG_m, dati.FG_Unit);
            string calcolata = ValueText(cmd, "CALC_CALCULATED_TEXT", fg, "0.000");
            string misurata = ValueText(cmd, "CALC_MEASURED_TEXT", fgm, "0.000");
            string intervallo = RangeText(cmd, stile, 5, "0.000");
            main_base.Close();

            Calcoli.SetFGValues(calcolata, misurata, InRange(stile, 5, fg, 3), InRange(stile, 5, fgm, 3), intervallo);
        }

        /// <summary>
        /// Morey: MCU = sum of grain colour (°Lovibond) × pounds / gallons of batch, SRM = 1.4922 ×
        /// MCU^0.6859, EBC = 1.97 × SRM. A malt's colour in EBC gives °L = (EBC / 1.97 + 0.76) /
        /// 1.3546.
        /// </summary>
        private void UpdateColorCalculated()
        {
            // The per-malt contributions are summed and divided by the batch size after the loop,
            // giving MCU. Example: MCU 10 gives SRM 1.4922 × 10^0.6859 ≈ 7.24 and EBC ≈ 14.3; a
            // malt of 10 EBC counts as (10 / 1.97 + 0.76) / 1.3546 ≈ 4.31 °L.
            DBItemStyle stile = StyleItem(ingredienti);

            main_base.Open();
            SQLiteCommand cmd = main_base.CreateCommand();
            object[] riga = StyleRow(cmd);
            double mcu = 0;
            bool malti = false;
            // Without a style there is no batch size: the loop is skipped, malti stays false and
            // the colour comes out NaN.
            if (stile != null)
            {
                foreach (object o in ingredienti)
                {
                    if (o is DBItemMalt)
                    {
                        DBItemMalt malto = (DBItemMalt)o;
                        mcu += (malto.Color / 1.97 + 0.76) / 1.3546 * DBItemUnit.Convert(main_base, malto.Quant, malto.Unit, 6);
                        malti = true;
                    }
                }
                mcu /= DBItemUnit.Convert(main_base, stile.Quant, stile.Unit, 2);
            }
            double ebc = malti ? 1.97 * 1.4922 * Math.Pow(mcu, 0.6859) : double.NaN;
            string colore = ValueText(cmd, "CALC_COLOUR_TEXT", ebc, "0.0");
            string intervallo = RangeText(cmd, riga, 11, "0.###");
            main_base.Close();

            Calcoli.SetColorValues(colore, InRange(riga, 11, ebc, 1), intervallo);
        }

        /// <summary>
        /// Tinseth: IBU = sum over the hops of 1.65 × 0.000125^(OG - 1) × (1 - e^(-0.04 × minutes))
        /// / 4.15 × AA/100 × grams × 1000 / litres of batch.
        /// </summary>
        private void UpdateIBUCalculated()
        {
            // stile cannot be null inside the if below, because CalculatedOG returns NaN for a
            // recipe without a style.
            double og = CalculatedOG(ingredienti, main_base);
            DBItemStyle stile = StyleItem(ingredienti);

            main_base.Open();
            SQLiteCommand cmd = main_base.CreateCommand();
            object[] riga = StyleRow(cmd);
            double ibu = double.NaN;
            if (!double.IsNaN(og))
            {
                double litri = DBItemUnit.Convert(main_base, stile.Quant, stile.Unit, 1);
                foreach (object o in ingredienti)
                {
                    if (o is DBItemHop)
                    {
                        DBItemHop luppolo = (DBItemHop)o;
                        // Time and mass are converted separately because a hop stores its own unit
                        // for each.
                        double minuti = DBItemUnit.Convert(main_base, luppolo.Time, luppolo.Unit_time, 9);
                        double grammi = DBItemUnit.Convert(main_base, luppolo.Quant, luppolo.Unit_mass, 3);
                        // Example: OG 1.050 and 60 minutes give 1.65 × 0.638 × 0.909 / 4.15 ≈
                        // 0.231; 30 g at 5 % AA in 23 l then add 0.231 × 0.05 × 30 × 1000 / 23 ≈
                        // 15.0 IBU.
                        double utilizzo = 1.65 * Math.Pow(0.000125, og - 1.0) * (1.0 - Math.Exp(-0.04 * minuti)) / 4.15;
                        // ibu starts as NaN and becomes a number at the first hop, so a recipe
                        // without hops shows a blank line instead of 0.
                        ibu = (double.IsNaN(ibu) ? 0 : ibu) + utilizzo * luppolo.AA / 100.0 * grammi * 1000.0 / litri;
                    }
                }
            }
            string formula = SettingText(cmd, "CALC_IBU_FORMULA_TEXT");
            string amaro = ValueText(cmd, "CALC_IBU_TEXT", ibu, "0.0");
            string intervallo = RangeText(cmd, riga, 9, "0.###");
            main_base.Close();

            Calcoli.SetIBUValues(amaro, formula, InRange(riga, 9, ibu, 1), intervallo);
        }

        /// <summary>
        /// CO2 already in the beer (volumes) = 3.0378 - 0.050062 × °F + 0.00026555 × °F². Each
        /// volume still wanted takes 1.977 g/l of CO2, that is 3.844 g/l of sucrose (0.514 g of
        /// CO2 per g); priming sugar = that / (fermentability/100); krausen litres = that sucrose
        /// over the krausen's extract, (gravity - 1000) / 384 kg per litre as in the OG.
        /// </summary>
        private void UpdateCarbonationCalculated()
        {
            // The loop keeps the last carbonation item it meets; the menus let a recipe hold only
            // one.
            DBItemCarbonation carb = null;
            foreach (object o in ingredienti)
                if (o is DBItemCarbonation)
                    carb = (DBItemCarbonation)o;
            DBItemStyle stile = StyleItem(ingredienti);

            string metodo = "", volumi = "", quantita = "";
            if (carb != null)
            {
                main_base.Open();
                SQLiteCommand cmd = main_base.CreateCommand();
                double f = DBItemUnit.Convert(main_base, carb.Temp, carb.Unit, 8);
                // Example at 68 °F: 3.0378 - 3.4042 + 1.2279 ≈ 0.86 volumes already dissolved.
                double residuo = 3.0378 - 0.050062 * f + 0.00026555 * f * f;
                metodo = SettingText(cmd, carb.Type == 0 ? "CARBONATION_NAME" : "KRAUSENING_NAME");
                metodo = SettingText(cmd, "CALC_CARBONATION_TYPE_TEXT").Replace("%VALUE%", metodo);
                volumi = SettingText(cmd, "CALC_CARBONATION_VOLUMES_TEXT").Replace("%VALUE%", carb.Vol.ToString("0.00")).Replace("%RESIDUAL%", residuo.ToString("0.00"));
                if (stile != null)
                {
                    // Example: 2.5 volumes wanted at 68 °F in 23 l give (2.5 - 0.86) × 3.844 × 23
                    // ≈ 145 g of sucrose; Max keeps a target below the residual from giving a
                    // negative amount.
                    double saccarosio = Math.Max(0, carb.Vol - residuo) * 3.844 * DBItemUnit.Convert(main_base, stile.Quant, stile.Unit, 1);
                    // Priming divides by the fermentability, so Quant must be above 0; with Quant
                    // 100 the amount stays 145 g.
                    if (carb.Type == 0 && carb.Quant > 0)
                        quantita = ValueText(cmd, "CALC_PRIMING_TEXT", saccarosio * 100.0 / carb.Quant, "0.0");
                    // Krausening needs a gravity above 1000 to carry extract; at 1040 the example
                    // gives 145 × 384 / (40 × 1000) ≈ 1.39.
                    if (carb.Type != 0 && carb.Quant > 1000)
                        quantita = ValueText(cmd, "CALC_KRAUSEN_TEXT", saccarosio * 384.0 / ((carb.Quant - 1000.0) * 1000.0), "0.00");
                }
                main_base.Close();
            }

            // Without a carbonation item the three texts passed are empty.
            Calcoli.SetCarbonationValues(metodo, volumi, quantita);
        }

        /// <summary>
        /// Alcohol by volume = (OG - FG) × 131.25, from the measured gravities when the recipe has
        /// measurements, else the calculated ones. Calories per 100 ml = (6.9 × ABW + 4 × (RE -
        /// 0.1)) × FG, with ABW = 0.79 × ABV / FG and real extract RE = 0.1808 × OE + 0.8192 × AE
        /// in °Plato.
        /// </summary>
        private void UpdateAlcolCalculated()
        {
            // Measured gravities are used as soon as a measurements item exists, even when
            // calculated ones are available. Example: OG 1.050 and FG 1.0125 give 0.0375 × 131.25
            // ≈ 4.9 % ABV.
            DBItemData dati = MeasurementsItem();
            double og, fg;
            if (dati != null)
            {
                og = Dati_tecnici.ToSG(main_base, dati.OG_m, dati.OG_Unit);
                fg = Dati_tecnici.ToSG(main_base, dati.FG_m, dati.FG_Unit);
            }
            else
            {
                og = CalculatedOG(ingredienti, main_base);
                fg = CalculatedFG(ingredienti, main_base);
            }
            double abv = (og - fg) * 131.25;
            double re = 0.1808 * Dati_tecnici.FromSG(main_base, og, Dati_tecnici.PLATO) + 0.8192 * Dati_tecnici.FromSG(main_base, fg, Dati_tecnici.PLATO);
            // A NaN OG or FG carries into ABV and calories alike, and ValueText then leaves both
            // lines blank.
            double calorie = (6.9 * 0.79 * abv / fg + 4.0 * (re - 0.1)) * fg;

            main_base.Open();
            SQLiteCommand cmd = main_base.CreateCommand();
            object[] riga = StyleRow(cmd);
            string alcol = ValueText(cmd, "CALC_ALCOL_TEXT", abv, "0.0");
            string kcal = ValueText(cmd, "CALC_CALORIES_TEXT", calorie, "0");
            string intervallo = RangeText(cmd, riga, 7, "0.###");
            main_base.Close();

            Calcoli.SetAlcolValues(alcol, kcal, InRange(riga, 7, abv, 1), intervallo);
        }

        /// <summary>
        /// CheckOnClick has already flipped Checked when Click is raised; Details shows the Details
        /// column, LargeIcon only names and icons.
        /// </summary>
        private void mostraDettagliToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            if (mostraDettagliToolStripMenuItem1.Checked)
                listView1.View=System.Windows.Forms.View.Details;
            else
                listView1.View=System.Windows.Forms.View.LargeIcon;
        }

        /// <summary>
        /// The caption keeps what precedes its first " - " and appends the recipe name, so repeated
        /// previews do not pile up names.
        /// </summary>
        private void anteprimadiStampaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Setta il nome del file di stampa
            printPreviewDialog1.Text = printPreviewDialog1.Text.Split(new string[] { " - " }, StringSplitOptions.None)[0] + " - " + this.Text;

            // L'anteprima di Mono riusa il controller che il dialogo di stampa o un'anteprima
            // precedente ha lasciato sul documento: da quello semplice ne crea uno suo
            printDocument1.PrintController = new StandardPrintController();
            printPreviewDialog1.ShowDialog();

        }

        /// <summary>
        /// Reloads the stored margins, shows the page setup and, on OK, writes all four back.
        /// Column 0, each row's N key, is kept so INSERT OR REPLACE overwrites the row instead of
        /// adding another; String and Int are written as NULL.
        /// </summary>
        private void impostazioniDiStampaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Prendi la connessione con il database principale
            main_base.Open();
            SQLiteTransaction main_trans = main_base.BeginTransaction();
            SQLiteCommand main_cmd = main_base.CreateCommand();

            // Cerca la riga nel database principale, [Settings]
            main_cmd.CommandText = "SELECT * FROM [Settings] WHERE [Name]=='PRINT_PAGE_BOTTOM';";
            SQLiteDataReader rd = main_cmd.ExecuteReader();
            rd.Read();
            int pb=rd.GetInt32(0);
            pageSetupDialog1.PageSettings.Margins.Bottom = (int)rd.GetFloat(4);
            rd.Close();

            main_cmd.CommandText = "SELECT * FROM [Settings] WHERE [Name]=='PRINT_PAGE_TOP';";
            rd = main_cmd.ExecuteReader();
            rd.Read();
            int pt=rd.GetInt32(0);
            pageSetupDialog1.PageSettings.Margins.Top = (int)rd.GetFloat(4);
            rd.Close();

            main_cmd.CommandText = "SELECT * FROM [Settings] WHERE [Name]=='PRINT_PAGE_LEFT';";
            rd = main_cmd.ExecuteReader();
            rd.Read();
            int pl=rd.GetInt32(0);
            pageSetupDialog1.PageSettings.Margins.Left = (int)rd.GetFloat(4);
            rd.Close();

            main_cmd.CommandText = "SELECT * FROM [Settings] WHERE [Name]=='PRINT_PAGE_RIGHT';";
            rd = main_cmd.ExecuteReader();
            rd.Read();
            int pr=rd.GetInt32(0);
            pageSetupDialog1.PageSettings.Margins.Right = (int)rd.GetFloat(4);
            rd.Close();

            if (pageSetupDialog1.ShowDialog() == DialogResult.OK)
            {
                main_cmd.CommandText = "INSERT OR REPLACE INTO [Settings] VALUES(" + pb + ",'PRINT_PAGE_BOTTOM',NULL,NULL," + pageSetupDialog1.PageSettings.Margins.Bottom.ToString().Replace(",", ".") + ");";
                main_cmd.ExecuteNonQuery();
                main_cmd.CommandText = "INSERT OR REPLACE INTO [Settings] VALUES(" + pt + ",'PRINT_PAGE_TOP',NULL,NULL," + pageSetupDialog1.PageSettings.Margins.Top.ToString().Replace(",", ".") + ");";
                main_cmd.ExecuteNonQuery();
                main_cmd.CommandText = "INSERT OR REPLACE INTO [Settings] VALUES(" + pl + ",'PRINT_PAGE_LEFT',NULL,NULL," + pageSetupDialog1.PageSettings.Margins.Left.ToString().Replace(",", ".") + ");";
                main_cmd.ExecuteNonQuery();
                main_cmd.CommandText = "INSERT OR REPLACE INTO [Settings] VALUES(" + pr + ",'PRINT_PAGE_RIGHT',NULL,NULL," + pageSetupDialog1.PageSettings.Margins.Right.ToString().Replace(",", ".") + ");";
                main_cmd.ExecuteNonQuery();
            }

            // Committed whether or not the dialog was confirmed; without OK nothing was written.
            main_trans.Commit();
            main_base.Close();

        }

        private void stampaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Il dialogo di stampa di Mono avvolge il controller che trova: quello della stampante
            printDocument1.PrintController = new StandardPrintController();
            // Print raises BeginPrint and then PrintPage for each page only after the dialog
            // returns OK.
            if (printDialog1.ShowDialog() == DialogResult.OK)
                printDocument1.Print();
        }

#region printing

        // Intestazione
        private void printDocument1_BeginPrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            // One flag per element of elementiRicetta, 19 in all, which impagina sets as it
            // finishes each one. The event arguments are not used, which lets saveToHTML and
            // saveToPDF call this with null.
            elementi_stampati.Clear();

            for (uint i = 19; i > 0; i--)
                elementi_stampati.Add(false);

            prossimo_da_stampare = 0;

            main_base.Open();
            SQLiteTransaction main_trans = main_base.BeginTransaction();
            SQLiteCommand main_cmd = main_base.CreateCommand();

            // Instanzia il comando, e la serie di letture
            main_cmd.CommandText = "SELECT * FROM [Settings] WHERE [Name]=='PRINT_OPTIONS';";
            SQLiteDataReader rd;
            rd = main_cmd.ExecuteReader();
            rd.Read();
            // Int column of PRINT_OPTIONS; its bits 0 to 4 switch the five sections on.
            int calc=rd.GetInt32(3);
            rd.Close();

            main_trans.Commit();
            main_base.Close();

            sezioni_da_stampare.Clear();

            // Example: PRINT_OPTIONS 11, binary 01011, turns on sections 0, 1 and 3 and leaves 2
            // and 4 off.
            for (int i = 0; i < 5; i++)
            {
                if (((1 << i) & calc) > 0)
                    sezioni_da_stampare.Add(true);
                else
                    sezioni_da_stampare.Add(false);
            }

            // Both counters start at zero here, so each print, preview, HTML or PDF export begins
            // with the first element; the element list is built once per job.
            riga_da_stampare = 0;
            elementi = elementiRicetta();
        }

        private List<string[]> elementi; // Gli elementi da stampare, da elementiRicetta
        private int riga_da_stampare; // Prima riga dell'elemento da stampare, se spezzato fra due pagine
        // Corpo in punti del titolo, delle intestazioni e del testo; ogni riga è alta una volta e mezzo il corpo
        private static readonly float[] corpo = { 16f, 12f, 10f };

        /// <summary>
        /// Walks the recipe once for the printout, the HTML and the PDF: the 19 elements in print
        /// order, each as {heading, lines...}, or null when it holds nothing or its section is off
        /// in sezioni_da_stampare.
        /// Sections (bits of PRINT_OPTIONS): 0 recipe data and style, 1 ingredients, 2 carbonation
        /// and measurements, 3 calculation results, 4 notes.
        /// Elements: 0 title, the recipe name (always); 1 style, 2 recipe data (section 0); 3 malts,
        /// 4 sugars, 5 hops, 6 yeasts, 7 additions (section 1); 8 carbonation, 9 measurements
        /// (section 2); 10 OG, 11 FG, 12 colour, 13 IBU, 14 carbonation, 15 alcohol results
        /// (section 3); 16 notes, 17 text of the notes (section 4); 18 the "created with" image at
        /// the foot (always). Every list item gives the line "name: details" in the element of its
        /// group.
        /// </summary>
        private List<string[]> elementiRicetta()
        {
            // Section of each element; -1 marks the title and the image, which are kept whatever
            // the options say.
            int[] sezione = { -1, 0, 0, 1, 1, 1, 1, 1, 2, 2, 3, 3, 3, 3, 3, 3, 4, 4, -1 };
            int[] elemento = { 2, 3, 4, 5, 6, 7, 8, 9, 16 }; // Elemento di ogni gruppo della lista
            // Example: a hop row (ImageIndex 3) goes to group 3, Luppoli, and elemento[3] places
            // its line in element 5; the style row (4) goes to group 0 and element 2.
            int[] gruppo = { 1, 2, 5, 3, 0, 6, 4, 7, 8 }; // Gruppo di ogni ImageIndex
            List<string>[] el = new List<string>[19];
            for (int i = 0; i < el.Length; i++)
                el[i] = new List<string>();
            // The title is the window caption, the recipe name once a style is set.
            el[0].Add(Text);
            el[1].Add("Stile");
            el[17].Add("Testo delle note");
            // The empty line only keeps element 18 from being dropped; impagina and saveToHTML
            // draw the image for it.
            el[18].Add("");
            for (int g = 0; g < elemento.Length; g++)
                el[elemento[g]].Add(listView1.Groups[g].Header);

            for (int i = 0; i < listView1.Items.Count; i++)
            {
                ListViewItem item = listView1.Items[i];
                // SubItems[1] is the Details text each row received when it was added.
                el[elemento[gruppo[item.ImageIndex]]].Add(item.Text + ": " + item.SubItems[1].Text);
                // The style row also adds the style name to element 1, and a notes row adds the
                // whole note text to element 17.
                if (item.ImageIndex == 4)
                    el[1].Add(((DBItemStyle)ingredienti[i]).Name);
                if (item.ImageIndex == 8)
                    el[17].Add(((DBItemNotes)ingredienti[i]).Notes);
            }

            // With section 3 on, the results are worked out again with the
            // CALCULATE_GENERAL_OPTIONS mask, whether or not a results window is open.
            if (sezioni_da_stampare[3])
            {
                main_base.Open();
                SQLiteTransaction main_trans = main_base.BeginTransaction();
                SQLiteCommand main_cmd = main_base.CreateCommand();
                main_cmd.CommandText = "SELECT * FROM [Settings] WHERE [Name]=='CALCULATE_GENERAL_OPTIONS';";
                SQLiteDataReader rd = main_cmd.ExecuteReader();
                rd.Read();
                int n = rd.GetInt32(3);
                rd.Close();
                main_trans.Commit();
                main_base.Close();

                // I calcoli riempiono una finestra dei risultati nuova, che non si mostra; quella
                // aperta resta com'è
                RiassuntoCalcoli aperta = Calcoli;
                Calcoli = new RiassuntoCalcoli(n, main_base);
                if ((n & 1) > 0)
                {
                    UpdateOGCalculated();
                    UpdateFGCalculated();
                }
                if ((n & 2) > 0)
                    UpdateColorCalculated();
                if ((n & 4) > 0)
                    UpdateIBUCalculated();
                if ((n & 8) > 0)
                    UpdateCarbonationCalculated();
                if ((n & 16) > 0)
                    UpdateAlcolCalculated();

                // I riquadri vengono nell'ordine degli elementi 10-15, solo quelli dei bit accesi:
                // la didascalia fa da intestazione, le etichette da righe
                int[] bit = { 1, 1, 2, 4, 8, 16 };
                // Example: n = 5 (bits 1 and 4) gives boxes OG, FG and IBU; e runs 10, 11, then
                // the while skips 12 (bit 2 off) to 13. The walk needs the window to hold one box
                // per set bit in this order, with OG and FG both under bit 1.
                int e = 10;
                foreach (Control box in Calcoli.Controls[0].Controls)
                {
                    while ((n & bit[e - 10]) == 0)
                        e++;
                    el[e].Add(box.Text);
                    foreach (Control tabella in box.Controls)
                        foreach (Control etichetta in tabella.Controls)
                            el[e].Add(etichetta.Text);
                    e++;
                }
                // The hidden window is disposed and the field set back to the open one, which the
                // Update calls above did not touch.
                Calcoli.Dispose();
                Calcoli = aperta;
            }

            List<string[]> elementi = new List<string[]>();
            // An element becomes null when its section is off or it holds only its heading, so an
            // empty group prints nothing; title and image pass through as their section is -1.
            for (int i = 0; i < el.Length; i++)
                if (sezione[i] >= 0 && (!sezioni_da_stampare[sezione[i]] || el[i].Count < 2))
                    elementi.Add(null);
                else
                    elementi.Add(el[i].ToArray());
            return elementi;
        }

        /// <summary>
        /// Lays out in r the elements not yet printed, from prossimo_da_stampare on, and returns
        /// true when some are left for a new page; punto is the size of a point in r's units. An
        /// element that does not fit in the space left goes to the next page; one taller than a
        /// page is split between its lines. The same code draws the printout (Graphics) and the PDF
        /// (XGraphics): larghezza measures a line, scrivi draws it at (x, y) (type 0 title, 1
        /// heading, 2 text), marchio draws the "created with" image in the given rectangle.
        /// </summary>
        private bool impagina(RectangleF r, float punto, Func<string, int, float> larghezza,
            Action<string, int, float, float> scrivi, Action<RectangleF> marchio)
        {
            // y is the top of the next line. The loop resumes at prossimo_da_stampare, which stays
            // on the current element when the method returns true, so the next page starts with
            // the element that did not fit.
            float y = r.Top;
            for (; prossimo_da_stampare < elementi.Count; prossimo_da_stampare++)
            {
                string[] el = elementi[prossimo_da_stampare];
                // The image is placed at the foot of the page rather than at y; if it does not fit
                // below what was drawn the page ends, but on an empty page it is drawn anyway.
                if (el != null && prossimo_da_stampare == elementi.Count - 1)
                {
                    // Il marchio va al piede della pagina
                    SizeF s = new SizeF(imageList3.ImageSize.Width * punto, imageList3.ImageSize.Height * punto);
                    // s is the image's pixel size taken as points and scaled by punto; a 100-pixel
                    // width becomes 100 × 100/72 ≈ 139 hundredths of an inch on paper and 100
                    // points in the PDF.
                    if (y + s.Height > r.Bottom && y > r.Top)
                        return true;
                    marchio(new RectangleF(r.Left, r.Bottom - s.Height, s.Width, s.Height));
                }
                else if (el != null)
                {
                    // Le righe dell'elemento, a capo dove sono più larghe di r
                    List<KeyValuePair<string, int>> righe = new List<KeyValuePair<string, int>>();
                    float h = 0;
                    for (int i = 0; i < el.Length; i++)
                    {
                        // Type 0 for every line of the title element, otherwise 1 for the heading
                        // at index 0 and 2 for the lines after it; the type picks both the font
                        // and the line height.
                        int tipo = prossimo_da_stampare == 0 ? 0 : (i == 0 ? 1 : 2);
                        foreach (string paragrafo in el[i].Replace("\r", "").Split('\n'))
                        {
                            string riga = "";
                            // Greedy wrap at spaces: a word starts a new line only when adding it
                            // would make the line wider than r; a single word wider than r stays
                            // alone on its line and runs past the edge.
                            foreach (string parola in paragrafo.Split(' '))
                            {
                                if (riga != "" && larghezza(riga + " " + parola, tipo) > r.Width)
                                {
                                    righe.Add(new KeyValuePair<string, int>(riga, tipo));
                                    riga = parola;
                                }
                                else
                                    riga = riga == "" ? parola : riga + " " + parola;
                            }
                            righe.Add(new KeyValuePair<string, int>(riga, tipo));
                            // A line is 1.5 times its size: a 10-point text line is 15 points in
                            // the PDF and 10 × 1.5 × 100/72 ≈ 20.8 hundredths of an inch on paper.
                            h += corpo[tipo] * 1.5f * punto;
                        }
                    }
                    // The whole-element test applies only when an element starts; one continued
                    // from the previous page goes straight to the line-by-line loop. y > r.Top
                    // lets an element begin at the top of a page even when it is taller than the
                    // page, so it is split instead of being pushed on forever.
                    if (riga_da_stampare == 0 && y + h > r.Bottom && y > r.Top)
                        return true;
                    for (; riga_da_stampare < righe.Count; riga_da_stampare++)
                    {
                        float a = corpo[righe[riga_da_stampare].Value] * 1.5f * punto;
                        // A line that does not fit ends the page with riga_da_stampare still on
                        // it, so the next page resumes at that line; a line at the top of a page
                        // is drawn even if it is taller than the page.
                        if (y + a > r.Bottom && y > r.Top)
                            return true;
                        scrivi(righe[riga_da_stampare].Key, righe[riga_da_stampare].Value, r.Left, y);
                        y += a;
                    }
                    // After an element the line counter resets and a gap of one text size, 10
                    // points, separates it from the next.
                    riga_da_stampare = 0;
                    y += corpo[2] * punto;
                }
                // Null elements are marked done too, since there is nothing to lay out for them.
                elementi_stampati[prossimo_da_stampare] = true;
            }
            return false;
        }

        private void printDocument1_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            // Fonts are made for each page from the three sizes, bold for title and headings, and
            // disposed once the page is laid out.
            Graphics g = e.Graphics;
            Font[] f = new Font[corpo.Length];
            for (int t = 0; t < f.Length; t++)
                f[t] = new Font(FontFamily.GenericSansSerif, corpo[t], t < 2 ? FontStyle.Bold : FontStyle.Regular);

            // La pagina è in centesimi di pollice; la grafica che Mono dà per la stampante disegna
            // in punti ed è la stessa per tutte le pagine
            if (!printDocument1.PrintController.IsPreview && Type.GetType("Mono.Runtime") != null)
                g.Transform = new System.Drawing.Drawing2D.Matrix(0.72f, 0, 0, 0.72f, 0, 0);
            // punto is 100/72 because MarginBounds is in hundredths of an inch and a point is 1/72
            // inch, so one point is about 1.39 units. The image drawn is imageList3 image 1, the
            // same one saveToHTML embeds.
            e.HasMorePages = impagina(e.MarginBounds, 100f / 72f,
                (s, t) => g.MeasureString(s, f[t]).Width,
                (s, t, x, y) => g.DrawString(s, f[t], Brushes.Black, x, y),
                r => g.DrawImage(imageList3.Images[1], r));

            foreach (Font font in f)
                font.Dispose();
        }

        #endregion

        /// <summary>
        /// Same single-instance pattern as carbonation: the Set notes items are disabled only if
        /// the dialog added a row; the Note dialog takes no database connection.
        /// </summary>
        private void settaNoteToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            int num = listView1.Items.Count;
            ListView tv = listView1;
            DialogResult res = new Note(
                tv.Items.Count, tv, ingredienti).ShowDialog();
            if (AutoCalculate && res != DialogResult.Cancel)
                eseguiCalcoliToolStripMenuItem.PerformClick();

            if (num < listView1.Items.Count)
            {
                settaNoteToolStripMenuItem.Enabled = false;
                settaNoteToolStripMenuItem1.Enabled = false;
            }
        }

        /// <summary>
        /// Asks on every close, saved or not; answering No sets e.Cancel and keeps the window.
        /// Question and title come from the main database, with %NEWLINE% turned into line breaks
        /// and the recipe name appended to the title.
        /// </summary>
        private void Ricetta_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Cerca il messaggio
            main_base.Open();
            SQLiteTransaction main_trans = main_base.BeginTransaction();
            SQLiteCommand main_cmd = main_base.CreateCommand();

            main_cmd.CommandText = "SELECT * FROM [Settings] WHERE [Name]=='WARNING_TITLE_CLOSING';";
            SQLiteDataReader rd = main_cmd.ExecuteReader();
            rd.Read();
            string warningtitle=rd.GetString(2);
            rd.Close();

            main_cmd.CommandText = "SELECT * FROM [Settings] WHERE [Name]=='WARNING_TEXT_CLOSING';";
            rd = main_cmd.ExecuteReader();
            rd.Read();
            string warning=rd.GetString(2);
            rd.Close();

            warning=warning.Replace("%NEWLINE%", "\n");

            main_trans.Commit();
            main_base.Close();

            // Aggiungi il nome della ricetta al titolo
            warningtitle+=" - " + this.Text;

            if (MessageBox.Show(warning,
                warningtitle,
                MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.No)
                e.Cancel = true;
        }


#region Toolstrip

/// <summary>
/// Replaces this window with a new Ricetta on the chosen file in the same MDI parent. this.Close
/// raises FormClosing, so the closing question is asked; answering No keeps this window open next
/// to the new one.
/// </summary>
private void apriToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (DialogResult.OK == openFileDialog1.ShowDialog())
            {
                Process proc;
                Ricetta tempo;
                switch (openFileDialog1.FilterIndex)
                {
                    case 1:
                        // The new window is built before this one closes, so a file that fails to
                        // load throws while this window is still open.
                        tempo = new Ricetta(ProgramPath, openFileDialog1.FileName, statusbar);
                        tempo.MdiParent = MdiParent;
                        this.Close();
                        tempo.Show();
                        break;
                    case 2:


                        // Old .wbb files go through the external wbb2wb2console.exe, given the
                        // main database, the source file and a .wb2 path beside it, each in
                        // quotes, with no console window; the call blocks until the converter
                        // exits.
                        proc=new Process();
                        proc.StartInfo.FileName=ProgramPath+"\\Tools\\wbb2wb2console.exe";

                        /* Otteniamo il path delle files */
    		            /* Fai partire il programma di convetsione con le opzioni appropriate */
                        proc.StartInfo.Arguments="\""+ProgramPath+"\\Data\\TellaRix.db\" "+"\""+
                        openFileDialog1.FileName+"\" \""+
                        Path.ChangeExtension(openFileDialog1.FileName, ".wb2")+"\"";
                        proc.StartInfo.CreateNoWindow=true;
                        proc.StartInfo.UseShellExecute=false;
                        proc.Start();
                        // Only exit code 0 opens the converted file; any other code leaves this
                        // window as it was, with no message.
                        proc.WaitForExit();

                        /* Il programma è riuscito */
                        if(proc.ExitCode==0)
                        {
                            /* Apri il programma */
                            tempo = new Ricetta(ProgramPath, Path.ChangeExtension(openFileDialog1.FileName, ".wb2"), statusbar);
                            tempo.MdiParent = MdiParent;
                            this.Close();
                            tempo.Show();
                        }
                        proc.Dispose();
                        break;
                }
            }
        }

        private void opzioniDiStampaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Nella finestra del setting, il caricamento e il salvataggio nel database sono gestiti all'interno
            // della classe, qui gestiamo solo il returo del risultato
            new OpzioniStampa(main_base).ShowDialog();
        }


        private void esportaInPDFToolStripMenuItem_Click(object sender, EventArgs e)
        {
            /* Setta il filtro solo per il PDF, in questo modo se l'utente scrive una 
             * estensione differente, verrà aggiunta .pdf solo se la sua estensione è sbagliata */
            saveFileDialog1.Filter = "Files Adobe PDF (*.pdf)|*.pdf";
            saveFileDialog1.FileName = this.Text;
            if (DialogResult.OK == saveFileDialog1.ShowDialog())
            {
                saveToPDF(saveFileDialog1.FileName);
            }
            // The three-type filter is restored whatever the dialog returned, so Save As keeps
            // offering .wb2, HTML and PDF.
            saveFileDialog1.Filter = "TellaRix 2.0 Files (*.wb2)|*.wb2|HTML Files (*.htm;*.html)|*.htm;*.html|Files Adobe PDF (*.pdf)|*.pdf";
        }

        private void esportaInHTMLToolStripMenuItem_Click(object sender, EventArgs e)
        {
             /* Setta il filtro solo per l'HTML, in questo modo se l'utente scrive una 
             * estensione differente, verrà aggiunta .htm solo se la sua estensione è sbagliata */
            saveFileDialog1.Filter = "HTML Files (*.htm;*.html)|*.htm;*.html";
            saveFileDialog1.FileName = this.Text;
            if (DialogResult.OK == saveFileDialog1.ShowDialog())
            {
                saveToHTML(saveFileDialog1.FileName);
            }
            // Same restore as after the PDF export.
            saveFileDialog1.Filter = "TellaRix 2.0 Files (*.wb2)|*.wb2|HTML Files (*.htm;*.html)|*.htm;*.html|Files Adobe PDF (*.pdf)|*.pdf";
        }

        // L'immagine in formato PNG
        private byte[] png(Image immagine)
        {
            // PNG bytes of the image, used for the HTML data URI and for loading the image into
            // PDFsharp.
            MemoryStream ms = new MemoryStream();
            immagine.Save(ms, ImageFormat.Png);
            return ms.ToArray();
        }

        /// <summary>
        /// The elements of the printout as one UTF-8 HTML page: the title as h1, every other
        /// element as its heading (h2) and its lines, the "created with" image at the end.
        /// </summary>
        private void saveToHTML(string filename)
        {
            // Legge le opzioni di stampa e gli elementi da esportare, come per la stampa
            printDocument1_BeginPrint(this, null);

            // & is escaped first, so the entities added for < and > are not escaped again: "A & B
            // <x>" becomes "A &amp; B &lt;x&gt;"; line breaks become <br>.
            Func<string, string> testo = s => s.Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;").Replace("\r", "").Replace("\n", "<br>\n");
            StringBuilder html = new StringBuilder("<!DOCTYPE html>\n<html>\n<head>\n<meta charset=\"utf-8\">\n<title>" +
                testo(Text) + "</title>\n</head>\n<body>\n");
            // Null elements are skipped; element 0 becomes the h1 title, the last one the image
            // embedded as base64, and every other element a heading followed by one line per
            // entry.
            for (int i = 0; i < elementi.Count; i++)
            {
                string[] el = elementi[i];
                if (el != null && i == 0)
                    html.Append("<h1>" + testo(el[0]) + "</h1>\n");
                else if (el != null && i == elementi.Count - 1)
                    html.Append("<p><img src=\"data:image/png;base64," + Convert.ToBase64String(png(imageList3.Images[1])) + "\" alt=\"\"></p>\n");
                else if (el != null)
                {
                    html.Append("<h2>" + testo(el[0]) + "</h2>\n<p>\n");
                    for (int j = 1; j < el.Length; j++)
                        html.Append(testo(el[j]) + "<br>\n");
                    html.Append("</p>\n");
                }
            }
            html.Append("</body>\n</html>\n");
            // WriteAllText replaces any existing file at that path.
            File.WriteAllText(filename, html.ToString(), Encoding.UTF8);
        }

        /// <summary>
        /// The printout as a PDF: pages of the paper size and margins of the page setup, laid out
        /// by impagina as the printed pages.
        /// </summary>
        private void saveToPDF(string filename)
        {
            // Resets the counters and builds elementi, so impagina starts from the first element
            // exactly as for a printout.
            printDocument1_BeginPrint(this, null);

            // Su Linux PDFsharp non trova caratteri da sé
            if (GlobalFontSettings.FallbackFontResolver == null)
                GlobalFontSettings.FallbackFontResolver = new PdfSharp.Snippets.Font.FailsafeFontResolver();

            PdfDocument pdf = new PdfDocument();
            pdf.Info.Title = Text;
            // Arial at the three sizes of the printout, bold for title and headings.
            XFont[] f = new XFont[corpo.Length];
            for (int t = 0; t < f.Length; t++)
                f[t] = new XFont("Arial", corpo[t], t < 2 ? XFontStyleEx.Bold : XFontStyleEx.Regular);
            // The PDF uses image 2 of imageList3, where the printout and the HTML use image 1.
            XImage marchio = XImage.FromStream(new MemoryStream(png(imageList3.Images[2])));

            // Misure in centesimi di pollice, disegno in punti
            PageSettings ps = pageSetupDialog1.PageSettings;
            Margins m = ps.Margins;
            // PaperSize is given in portrait, so landscape swaps width and height. Example: A4,
            // 827 × 1169 hundredths of an inch, becomes a 595.4 × 841.7-point page, since × 0.72
            // turns hundredths into points.
            int w = ps.Landscape ? ps.PaperSize.Height : ps.PaperSize.Width;
            int h = ps.Landscape ? ps.PaperSize.Width : ps.PaperSize.Height;
            bool altre;
            do
            {
                PdfPage pagina = pdf.AddPage();
                pagina.Width = XUnit.FromPoint(w * 0.72);
                pagina.Height = XUnit.FromPoint(h * 0.72);
                XGraphics g = XGraphics.FromPdfPage(pagina);
                // The margin rectangle is in points and punto is 1, so impagina's line heights
                // come out in points. Each call continues where the previous page stopped, and
                // pages are added while it returns true.
                altre = impagina(new RectangleF(m.Left * 0.72f, m.Top * 0.72f, (w - m.Left - m.Right) * 0.72f, (h - m.Top - m.Bottom) * 0.72f), 1f,
                    (s, t) => (float)g.MeasureString(s, f[t]).Width,
                    (s, t, x, y) => g.DrawString(s, f[t], XBrushes.Black, x, y, XStringFormats.TopLeft),
                    r => g.DrawImage(marchio, r.X, r.Y, r.Width, r.Height));
                // Each page's XGraphics is disposed before the next page is added.
                g.Dispose();
            } while (altre);
            pdf.Save(filename);
        }

        #endregion
    }
}
