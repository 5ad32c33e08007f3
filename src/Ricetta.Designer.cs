namespace TellaRix
{
    partial class Ricetta
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                connection.Close();
                System.IO.File.Delete(temp_db);
                elementi_stampati.Clear();
                if (Calcoli != null)
                    Calcoli.Close();
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Ricetta));
            System.Windows.Forms.ListViewGroup listViewGroup1 = new System.Windows.Forms.ListViewGroup("Dati Ricetta", System.Windows.Forms.HorizontalAlignment.Left);
            System.Windows.Forms.ListViewGroup listViewGroup2 = new System.Windows.Forms.ListViewGroup("Malti", System.Windows.Forms.HorizontalAlignment.Left);
            System.Windows.Forms.ListViewGroup listViewGroup3 = new System.Windows.Forms.ListViewGroup("Zuccheri", System.Windows.Forms.HorizontalAlignment.Left);
            System.Windows.Forms.ListViewGroup listViewGroup4 = new System.Windows.Forms.ListViewGroup("Luppoli", System.Windows.Forms.HorizontalAlignment.Left);
            System.Windows.Forms.ListViewGroup listViewGroup5 = new System.Windows.Forms.ListViewGroup("Lieviti", System.Windows.Forms.HorizontalAlignment.Left);
            System.Windows.Forms.ListViewGroup listViewGroup6 = new System.Windows.Forms.ListViewGroup("Aggiunte", System.Windows.Forms.HorizontalAlignment.Left);
            System.Windows.Forms.ListViewGroup listViewGroup7 = new System.Windows.Forms.ListViewGroup("Carbonazione", System.Windows.Forms.HorizontalAlignment.Left);
            System.Windows.Forms.ListViewGroup listViewGroup8 = new System.Windows.Forms.ListViewGroup("Misure", System.Windows.Forms.HorizontalAlignment.Left);
            System.Windows.Forms.ListViewGroup listViewGroup9 = new System.Windows.Forms.ListViewGroup("Note", System.Windows.Forms.HorizontalAlignment.Left);
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.apriToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.salvaToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.salvaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.esportaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.esportaInPDFToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.esportaInHTMLToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.impostazioniDiStampaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.opzioniDiStampaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.anteprimadiStampaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.stampaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.modificaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.settaStileELitriToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aggiungiMaltoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aggiungiLuppoloToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.agToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aggiungiZuccheroToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aggiungiVarieToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.settaCarbonazioneToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.settaDatiSperimentaliToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.settaNoteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.modificaToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.eliminaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.viewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.calcolaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.eseguiCalcoliToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.opzioniToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.visualizzazioneToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mostraDettagliToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.settaStileELitriToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.aggiungiMaltoToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.aggiungiLupToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aggiungiLievitoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aggiungiZuccheroToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.aggiungiVarieToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.settaCarbonazioneToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.settaDatiSperimentaliToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.settaNoteToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.modificaToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.eliminaToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.viewSQLiteCodeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.listView1 = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.imageList2 = new System.Windows.Forms.ImageList(this.components);
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.printDialog1 = new System.Windows.Forms.PrintDialog();
            this.printDocument1 = new System.Drawing.Printing.PrintDocument();
            this.printPreviewDialog1 = new System.Windows.Forms.PrintPreviewDialog();
            this.pageSetupDialog1 = new System.Windows.Forms.PageSetupDialog();
            this.imageList3 = new System.Windows.Forms.ImageList(this.components);
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.menuStrip1.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "malto.png");
            this.imageList1.Images.SetKeyName(1, "miele.png");
            this.imageList1.Images.SetKeyName(2, "aggiunte.png");
            this.imageList1.Images.SetKeyName(3, "luppolo.png");
            this.imageList1.Images.SetKeyName(4, "ricetta.png");
            this.imageList1.Images.SetKeyName(5, "manometro.png");
            this.imageList1.Images.SetKeyName(6, "lievito.png");
            this.imageList1.Images.SetKeyName(7, "metro.png");
            this.imageList1.Images.SetKeyName(8, "note_ico.png");
            this.imageList1.Images.SetKeyName(9, "abacus.png");
            // 
            // menuStrip1
            // 
            this.menuStrip1.ImageScalingSize = new System.Drawing.Size(18, 18);
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.modificaToolStripMenuItem,
            this.calcolaToolStripMenuItem,
            this.visualizzazioneToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(413, 24);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            this.menuStrip1.Visible = false;
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.apriToolStripMenuItem,
            this.salvaToolStripMenuItem1,
            this.salvaToolStripMenuItem,
            this.esportaToolStripMenuItem,
            this.impostazioniDiStampaToolStripMenuItem,
            this.opzioniDiStampaToolStripMenuItem,
            this.anteprimadiStampaToolStripMenuItem,
            this.stampaToolStripMenuItem});
            this.fileToolStripMenuItem.MergeAction = System.Windows.Forms.MergeAction.MatchOnly;
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(35, 20);
            this.fileToolStripMenuItem.Text = "&File";
            // 
            // apriToolStripMenuItem
            // 
            this.apriToolStripMenuItem.MergeAction = System.Windows.Forms.MergeAction.Replace;
            this.apriToolStripMenuItem.Name = "apriToolStripMenuItem";
            this.apriToolStripMenuItem.Size = new System.Drawing.Size(203, 22);
            this.apriToolStripMenuItem.Text = "A&pri Sostituendo...";
            this.apriToolStripMenuItem.Click += new System.EventHandler(this.apriToolStripMenuItem_Click);
            // 
            // salvaToolStripMenuItem1
            // 
            this.salvaToolStripMenuItem1.Image = ((System.Drawing.Image)(resources.GetObject("salvaToolStripMenuItem1.Image")));
            this.salvaToolStripMenuItem1.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.salvaToolStripMenuItem1.MergeAction = System.Windows.Forms.MergeAction.Replace;
            this.salvaToolStripMenuItem1.Name = "salvaToolStripMenuItem1";
            this.salvaToolStripMenuItem1.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
            this.salvaToolStripMenuItem1.Size = new System.Drawing.Size(203, 22);
            this.salvaToolStripMenuItem1.Text = "&Salva";
            this.salvaToolStripMenuItem1.Click += new System.EventHandler(this.salvaToolStripMenuItem1_Click);
            // 
            // salvaToolStripMenuItem
            // 
            this.salvaToolStripMenuItem.MergeAction = System.Windows.Forms.MergeAction.Replace;
            this.salvaToolStripMenuItem.Name = "salvaToolStripMenuItem";
            this.salvaToolStripMenuItem.Size = new System.Drawing.Size(203, 22);
            this.salvaToolStripMenuItem.Text = "Salva con &nome...";
            this.salvaToolStripMenuItem.Click += new System.EventHandler(this.salvaToolStripMenuItem_Click);
            // 
            // esportaToolStripMenuItem
            // 
            this.esportaToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.esportaInPDFToolStripMenuItem,
            this.esportaInHTMLToolStripMenuItem});
            this.esportaToolStripMenuItem.MergeAction = System.Windows.Forms.MergeAction.Replace;
            this.esportaToolStripMenuItem.Name = "esportaToolStripMenuItem";
            this.esportaToolStripMenuItem.Size = new System.Drawing.Size(203, 22);
            this.esportaToolStripMenuItem.Text = "Esporta Ricetta";
            // 
            // esportaInPDFToolStripMenuItem
            // 
            this.esportaInPDFToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("esportaInPDFToolStripMenuItem.Image")));
            this.esportaInPDFToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.esportaInPDFToolStripMenuItem.Name = "esportaInPDFToolStripMenuItem";
            this.esportaInPDFToolStripMenuItem.Size = new System.Drawing.Size(174, 22);
            this.esportaInPDFToolStripMenuItem.Text = "Esporta in &PDF...";
            this.esportaInPDFToolStripMenuItem.Click += new System.EventHandler(this.esportaInPDFToolStripMenuItem_Click);
            // 
            // esportaInHTMLToolStripMenuItem
            // 
            this.esportaInHTMLToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("esportaInHTMLToolStripMenuItem.Image")));
            this.esportaInHTMLToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.esportaInHTMLToolStripMenuItem.Name = "esportaInHTMLToolStripMenuItem";
            this.esportaInHTMLToolStripMenuItem.Size = new System.Drawing.Size(174, 22);
            this.esportaInHTMLToolStripMenuItem.Text = "Esporta in &HTML...";
            this.esportaInHTMLToolStripMenuItem.Click += new System.EventHandler(this.esportaInHTMLToolStripMenuItem_Click);
            // 
            // impostazioniDiStampaToolStripMenuItem
            // 
            this.impostazioniDiStampaToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("impostazioniDiStampaToolStripMenuItem.Image")));
            this.impostazioniDiStampaToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.impostazioniDiStampaToolStripMenuItem.MergeAction = System.Windows.Forms.MergeAction.Replace;
            this.impostazioniDiStampaToolStripMenuItem.Name = "impostazioniDiStampaToolStripMenuItem";
            this.impostazioniDiStampaToolStripMenuItem.Size = new System.Drawing.Size(203, 22);
            this.impostazioniDiStampaToolStripMenuItem.Text = "&Impostazioni di Pagina...";
            this.impostazioniDiStampaToolStripMenuItem.Click += new System.EventHandler(this.impostazioniDiStampaToolStripMenuItem_Click);
            // 
            // opzioniDiStampaToolStripMenuItem
            // 
            this.opzioniDiStampaToolStripMenuItem.MergeAction = System.Windows.Forms.MergeAction.Replace;
            this.opzioniDiStampaToolStripMenuItem.Name = "opzioniDiStampaToolStripMenuItem";
            this.opzioniDiStampaToolStripMenuItem.Size = new System.Drawing.Size(203, 22);
            this.opzioniDiStampaToolStripMenuItem.Text = "Opzioni di Sta&mpa...";
            this.opzioniDiStampaToolStripMenuItem.Click += new System.EventHandler(this.opzioniDiStampaToolStripMenuItem_Click);
            // 
            // anteprimadiStampaToolStripMenuItem
            // 
            this.anteprimadiStampaToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("anteprimadiStampaToolStripMenuItem.Image")));
            this.anteprimadiStampaToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.anteprimadiStampaToolStripMenuItem.MergeAction = System.Windows.Forms.MergeAction.Replace;
            this.anteprimadiStampaToolStripMenuItem.Name = "anteprimadiStampaToolStripMenuItem";
            this.anteprimadiStampaToolStripMenuItem.Size = new System.Drawing.Size(203, 22);
            this.anteprimadiStampaToolStripMenuItem.Text = "Anteprima &di Stampa...";
            this.anteprimadiStampaToolStripMenuItem.Click += new System.EventHandler(this.anteprimadiStampaToolStripMenuItem_Click);
            // 
            // stampaToolStripMenuItem
            // 
            this.stampaToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("stampaToolStripMenuItem.Image")));
            this.stampaToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.stampaToolStripMenuItem.MergeAction = System.Windows.Forms.MergeAction.Replace;
            this.stampaToolStripMenuItem.Name = "stampaToolStripMenuItem";
            this.stampaToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.P)));
            this.stampaToolStripMenuItem.Size = new System.Drawing.Size(203, 22);
            this.stampaToolStripMenuItem.Text = "S&tampa";
            this.stampaToolStripMenuItem.Click += new System.EventHandler(this.stampaToolStripMenuItem_Click);
            // 
            // modificaToolStripMenuItem
            // 
            this.modificaToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.settaStileELitriToolStripMenuItem,
            this.aggiungiMaltoToolStripMenuItem,
            this.aggiungiLuppoloToolStripMenuItem,
            this.agToolStripMenuItem,
            this.aggiungiZuccheroToolStripMenuItem,
            this.aggiungiVarieToolStripMenuItem,
            this.settaCarbonazioneToolStripMenuItem,
            this.settaDatiSperimentaliToolStripMenuItem,
            this.settaNoteToolStripMenuItem,
            this.modificaToolStripMenuItem1,
            this.eliminaToolStripMenuItem,
            this.viewToolStripMenuItem});
            this.modificaToolStripMenuItem.MergeAction = System.Windows.Forms.MergeAction.Replace;
            this.modificaToolStripMenuItem.Name = "modificaToolStripMenuItem";
            this.modificaToolStripMenuItem.Size = new System.Drawing.Size(58, 20);
            this.modificaToolStripMenuItem.Text = "&Modifica";
            // 
            // settaStileELitriToolStripMenuItem
            // 
            this.settaStileELitriToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("settaStileELitriToolStripMenuItem.Image")));
            this.settaStileELitriToolStripMenuItem.Name = "settaStileELitriToolStripMenuItem";
            this.settaStileELitriToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.T)));
            this.settaStileELitriToolStripMenuItem.Size = new System.Drawing.Size(233, 22);
            this.settaStileELitriToolStripMenuItem.Text = "&Setta Stile e Litri";
            this.settaStileELitriToolStripMenuItem.Click += new System.EventHandler(this.settaStileELitriToolStripMenuItem_Click);
            // 
            // aggiungiMaltoToolStripMenuItem
            // 
            this.aggiungiMaltoToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("aggiungiMaltoToolStripMenuItem.Image")));
            this.aggiungiMaltoToolStripMenuItem.Name = "aggiungiMaltoToolStripMenuItem";
            this.aggiungiMaltoToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.M)));
            this.aggiungiMaltoToolStripMenuItem.Size = new System.Drawing.Size(233, 22);
            this.aggiungiMaltoToolStripMenuItem.Text = "&Aggiungi Malto";
            this.aggiungiMaltoToolStripMenuItem.Click += new System.EventHandler(this.aggiungiMaltoToolStripMenuItem_Click);
            // 
            // aggiungiLuppoloToolStripMenuItem
            // 
            this.aggiungiLuppoloToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("aggiungiLuppoloToolStripMenuItem.Image")));
            this.aggiungiLuppoloToolStripMenuItem.Name = "aggiungiLuppoloToolStripMenuItem";
            this.aggiungiLuppoloToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.L)));
            this.aggiungiLuppoloToolStripMenuItem.Size = new System.Drawing.Size(233, 22);
            this.aggiungiLuppoloToolStripMenuItem.Text = "Aggiungi &Luppolo";
            this.aggiungiLuppoloToolStripMenuItem.Click += new System.EventHandler(this.aggiungiLuppoloToolStripMenuItem_Click);
            // 
            // agToolStripMenuItem
            // 
            this.agToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("agToolStripMenuItem.Image")));
            this.agToolStripMenuItem.Name = "agToolStripMenuItem";
            this.agToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Y)));
            this.agToolStripMenuItem.Size = new System.Drawing.Size(233, 22);
            this.agToolStripMenuItem.Text = "Aggiungi L&ievito";
            this.agToolStripMenuItem.Click += new System.EventHandler(this.agToolStripMenuItem_Click);
            // 
            // aggiungiZuccheroToolStripMenuItem
            // 
            this.aggiungiZuccheroToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("aggiungiZuccheroToolStripMenuItem.Image")));
            this.aggiungiZuccheroToolStripMenuItem.Name = "aggiungiZuccheroToolStripMenuItem";
            this.aggiungiZuccheroToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Z)));
            this.aggiungiZuccheroToolStripMenuItem.Size = new System.Drawing.Size(233, 22);
            this.aggiungiZuccheroToolStripMenuItem.Text = "Aggiungi &Zucchero";
            this.aggiungiZuccheroToolStripMenuItem.Click += new System.EventHandler(this.aggiungiZuccheroToolStripMenuItem_Click);
            // 
            // aggiungiVarieToolStripMenuItem
            // 
            this.aggiungiVarieToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("aggiungiVarieToolStripMenuItem.Image")));
            this.aggiungiVarieToolStripMenuItem.Name = "aggiungiVarieToolStripMenuItem";
            this.aggiungiVarieToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.V)));
            this.aggiungiVarieToolStripMenuItem.Size = new System.Drawing.Size(233, 22);
            this.aggiungiVarieToolStripMenuItem.Text = "Aggiungi &Varie";
            this.aggiungiVarieToolStripMenuItem.Click += new System.EventHandler(this.aggiungiVarieToolStripMenuItem_Click);
            // 
            // settaCarbonazioneToolStripMenuItem
            // 
            this.settaCarbonazioneToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("settaCarbonazioneToolStripMenuItem.Image")));
            this.settaCarbonazioneToolStripMenuItem.Name = "settaCarbonazioneToolStripMenuItem";
            this.settaCarbonazioneToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.B)));
            this.settaCarbonazioneToolStripMenuItem.Size = new System.Drawing.Size(233, 22);
            this.settaCarbonazioneToolStripMenuItem.Text = "Setta &Carbonazione";
            this.settaCarbonazioneToolStripMenuItem.Click += new System.EventHandler(this.settaCarbonazioneToolStripMenuItem_Click);
            // 
            // settaDatiSperimentaliToolStripMenuItem
            // 
            this.settaDatiSperimentaliToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("settaDatiSperimentaliToolStripMenuItem.Image")));
            this.settaDatiSperimentaliToolStripMenuItem.Name = "settaDatiSperimentaliToolStripMenuItem";
            this.settaDatiSperimentaliToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.D)));
            this.settaDatiSperimentaliToolStripMenuItem.Size = new System.Drawing.Size(233, 22);
            this.settaDatiSperimentaliToolStripMenuItem.Text = "Setta &Dati Sperimentali";
            this.settaDatiSperimentaliToolStripMenuItem.Click += new System.EventHandler(this.settaDatiSperimentaliToolStripMenuItem_Click);
            // 
            // settaNoteToolStripMenuItem
            // 
            this.settaNoteToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("settaNoteToolStripMenuItem.Image")));
            this.settaNoteToolStripMenuItem.Name = "settaNoteToolStripMenuItem";
            this.settaNoteToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.K)));
            this.settaNoteToolStripMenuItem.Size = new System.Drawing.Size(233, 22);
            this.settaNoteToolStripMenuItem.Text = "Setta &Note";
            this.settaNoteToolStripMenuItem.Click += new System.EventHandler(this.settaNoteToolStripMenuItem1_Click);
            // 
            // modificaToolStripMenuItem1
            // 
            this.modificaToolStripMenuItem1.Enabled = false;
            this.modificaToolStripMenuItem1.Image = ((System.Drawing.Image)(resources.GetObject("modificaToolStripMenuItem1.Image")));
            this.modificaToolStripMenuItem1.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.modificaToolStripMenuItem1.Name = "modificaToolStripMenuItem1";
            this.modificaToolStripMenuItem1.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.R)));
            this.modificaToolStripMenuItem1.Size = new System.Drawing.Size(233, 22);
            this.modificaToolStripMenuItem1.Text = "&Modifica";
            this.modificaToolStripMenuItem1.Click += new System.EventHandler(this.modificaToolStripMenuItem1_Click);
            // 
            // eliminaToolStripMenuItem
            // 
            this.eliminaToolStripMenuItem.Enabled = false;
            this.eliminaToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("eliminaToolStripMenuItem.Image")));
            this.eliminaToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.eliminaToolStripMenuItem.Name = "eliminaToolStripMenuItem";
            this.eliminaToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.Delete;
            this.eliminaToolStripMenuItem.Size = new System.Drawing.Size(233, 22);
            this.eliminaToolStripMenuItem.Text = "&Elimina";
            this.eliminaToolStripMenuItem.Click += new System.EventHandler(this.eliminaToolStripMenuItem_Click);
            // 
            // viewToolStripMenuItem
            // 
            this.viewToolStripMenuItem.Enabled = false;
            this.viewToolStripMenuItem.Name = "viewToolStripMenuItem";
            this.viewToolStripMenuItem.Size = new System.Drawing.Size(233, 22);
            this.viewToolStripMenuItem.Text = "&View SQLite Code";
            this.viewToolStripMenuItem.Visible = false;
            this.viewToolStripMenuItem.Click += new System.EventHandler(this.viewToolStripMenuItem_Click);
            // 
            // calcolaToolStripMenuItem
            // 
            this.calcolaToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.eseguiCalcoliToolStripMenuItem,
            this.opzioniToolStripMenuItem});
            this.calcolaToolStripMenuItem.MergeAction = System.Windows.Forms.MergeAction.Replace;
            this.calcolaToolStripMenuItem.Name = "calcolaToolStripMenuItem";
            this.calcolaToolStripMenuItem.Size = new System.Drawing.Size(53, 20);
            this.calcolaToolStripMenuItem.Text = "&Calcola";
            // 
            // eseguiCalcoliToolStripMenuItem
            // 
            this.eseguiCalcoliToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("eseguiCalcoliToolStripMenuItem.Image")));
            this.eseguiCalcoliToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.eseguiCalcoliToolStripMenuItem.Name = "eseguiCalcoliToolStripMenuItem";
            this.eseguiCalcoliToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F5;
            this.eseguiCalcoliToolStripMenuItem.Size = new System.Drawing.Size(168, 22);
            this.eseguiCalcoliToolStripMenuItem.Text = "&Esegui Calcoli";
            this.eseguiCalcoliToolStripMenuItem.Click += new System.EventHandler(this.eseguiCalcoliToolStripMenuItem_Click);
            // 
            // opzioniToolStripMenuItem
            // 
            this.opzioniToolStripMenuItem.Name = "opzioniToolStripMenuItem";
            this.opzioniToolStripMenuItem.Size = new System.Drawing.Size(168, 22);
            this.opzioniToolStripMenuItem.Text = "&Opzioni...";
            this.opzioniToolStripMenuItem.Click += new System.EventHandler(this.opzioniToolStripMenuItem_Click);
            // 
            // visualizzazioneToolStripMenuItem
            // 
            this.visualizzazioneToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mostraDettagliToolStripMenuItem1});
            this.visualizzazioneToolStripMenuItem.MergeAction = System.Windows.Forms.MergeAction.Replace;
            this.visualizzazioneToolStripMenuItem.Name = "visualizzazioneToolStripMenuItem";
            this.visualizzazioneToolStripMenuItem.Size = new System.Drawing.Size(89, 20);
            this.visualizzazioneToolStripMenuItem.Text = "&Visualizzazione";
            // 
            // mostraDettagliToolStripMenuItem1
            // 
            this.mostraDettagliToolStripMenuItem1.CheckOnClick = true;
            this.mostraDettagliToolStripMenuItem1.Image = ((System.Drawing.Image)(resources.GetObject("mostraDettagliToolStripMenuItem1.Image")));
            this.mostraDettagliToolStripMenuItem1.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.mostraDettagliToolStripMenuItem1.Name = "mostraDettagliToolStripMenuItem1";
            this.mostraDettagliToolStripMenuItem1.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.U)));
            this.mostraDettagliToolStripMenuItem1.Size = new System.Drawing.Size(197, 22);
            this.mostraDettagliToolStripMenuItem1.Text = "&Mostra Dettagli";
            this.mostraDettagliToolStripMenuItem1.Click += new System.EventHandler(this.mostraDettagliToolStripMenuItem1_Click);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.ImageScalingSize = new System.Drawing.Size(18, 18);
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.settaStileELitriToolStripMenuItem1,
            this.aggiungiMaltoToolStripMenuItem1,
            this.aggiungiLupToolStripMenuItem,
            this.aggiungiLievitoToolStripMenuItem,
            this.aggiungiZuccheroToolStripMenuItem1,
            this.aggiungiVarieToolStripMenuItem1,
            this.settaCarbonazioneToolStripMenuItem1,
            this.settaDatiSperimentaliToolStripMenuItem1,
            this.settaNoteToolStripMenuItem1,
            this.modificaToolStripMenuItem2,
            this.eliminaToolStripMenuItem1,
            this.viewSQLiteCodeToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(236, 292);
            // 
            // settaStileELitriToolStripMenuItem1
            // 
            this.settaStileELitriToolStripMenuItem1.Image = ((System.Drawing.Image)(resources.GetObject("settaStileELitriToolStripMenuItem1.Image")));
            this.settaStileELitriToolStripMenuItem1.Name = "settaStileELitriToolStripMenuItem1";
            this.settaStileELitriToolStripMenuItem1.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.T)));
            this.settaStileELitriToolStripMenuItem1.Size = new System.Drawing.Size(235, 24);
            this.settaStileELitriToolStripMenuItem1.Text = "&Setta Stile e Litri";
            this.settaStileELitriToolStripMenuItem1.Click += new System.EventHandler(this.settaStileELitriToolStripMenuItem_Click);
            // 
            // aggiungiMaltoToolStripMenuItem1
            // 
            this.aggiungiMaltoToolStripMenuItem1.Image = ((System.Drawing.Image)(resources.GetObject("aggiungiMaltoToolStripMenuItem1.Image")));
            this.aggiungiMaltoToolStripMenuItem1.Name = "aggiungiMaltoToolStripMenuItem1";
            this.aggiungiMaltoToolStripMenuItem1.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.M)));
            this.aggiungiMaltoToolStripMenuItem1.Size = new System.Drawing.Size(235, 24);
            this.aggiungiMaltoToolStripMenuItem1.Text = "&Aggiungi Malto";
            this.aggiungiMaltoToolStripMenuItem1.Click += new System.EventHandler(this.aggiungiMaltoToolStripMenuItem_Click);
            // 
            // aggiungiLupToolStripMenuItem
            // 
            this.aggiungiLupToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("aggiungiLupToolStripMenuItem.Image")));
            this.aggiungiLupToolStripMenuItem.Name = "aggiungiLupToolStripMenuItem";
            this.aggiungiLupToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.L)));
            this.aggiungiLupToolStripMenuItem.Size = new System.Drawing.Size(235, 24);
            this.aggiungiLupToolStripMenuItem.Text = "Aggiungi &Luppolo";
            this.aggiungiLupToolStripMenuItem.Click += new System.EventHandler(this.aggiungiLuppoloToolStripMenuItem_Click);
            // 
            // aggiungiLievitoToolStripMenuItem
            // 
            this.aggiungiLievitoToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("aggiungiLievitoToolStripMenuItem.Image")));
            this.aggiungiLievitoToolStripMenuItem.Name = "aggiungiLievitoToolStripMenuItem";
            this.aggiungiLievitoToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Y)));
            this.aggiungiLievitoToolStripMenuItem.Size = new System.Drawing.Size(235, 24);
            this.aggiungiLievitoToolStripMenuItem.Text = "Aggiungi L&ievito";
            this.aggiungiLievitoToolStripMenuItem.Click += new System.EventHandler(this.agToolStripMenuItem_Click);
            // 
            // aggiungiZuccheroToolStripMenuItem1
            // 
            this.aggiungiZuccheroToolStripMenuItem1.Image = ((System.Drawing.Image)(resources.GetObject("aggiungiZuccheroToolStripMenuItem1.Image")));
            this.aggiungiZuccheroToolStripMenuItem1.Name = "aggiungiZuccheroToolStripMenuItem1";
            this.aggiungiZuccheroToolStripMenuItem1.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Z)));
            this.aggiungiZuccheroToolStripMenuItem1.Size = new System.Drawing.Size(235, 24);
            this.aggiungiZuccheroToolStripMenuItem1.Text = "Aggiungi &Zucchero";
            this.aggiungiZuccheroToolStripMenuItem1.Click += new System.EventHandler(this.aggiungiZuccheroToolStripMenuItem_Click);
            // 
            // aggiungiVarieToolStripMenuItem1
            // 
            this.aggiungiVarieToolStripMenuItem1.Image = ((System.Drawing.Image)(resources.GetObject("aggiungiVarieToolStripMenuItem1.Image")));
            this.aggiungiVarieToolStripMenuItem1.Name = "aggiungiVarieToolStripMenuItem1";
            this.aggiungiVarieToolStripMenuItem1.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.V)));
            this.aggiungiVarieToolStripMenuItem1.Size = new System.Drawing.Size(235, 24);
            this.aggiungiVarieToolStripMenuItem1.Text = "Aggiungi &Varie";
            this.aggiungiVarieToolStripMenuItem1.Click += new System.EventHandler(this.aggiungiVarieToolStripMenuItem_Click);
            // 
            // settaCarbonazioneToolStripMenuItem1
            // 
            this.settaCarbonazioneToolStripMenuItem1.Image = ((System.Drawing.Image)(resources.GetObject("settaCarbonazioneToolStripMenuItem1.Image")));
            this.settaCarbonazioneToolStripMenuItem1.Name = "settaCarbonazioneToolStripMenuItem1";
            this.settaCarbonazioneToolStripMenuItem1.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.B)));
            this.settaCarbonazioneToolStripMenuItem1.Size = new System.Drawing.Size(235, 24);
            this.settaCarbonazioneToolStripMenuItem1.Text = "Setta &Carbonazione";
            this.settaCarbonazioneToolStripMenuItem1.Click += new System.EventHandler(this.settaCarbonazioneToolStripMenuItem_Click);
            // 
            // settaDatiSperimentaliToolStripMenuItem1
            // 
            this.settaDatiSperimentaliToolStripMenuItem1.Image = ((System.Drawing.Image)(resources.GetObject("settaDatiSperimentaliToolStripMenuItem1.Image")));
            this.settaDatiSperimentaliToolStripMenuItem1.Name = "settaDatiSperimentaliToolStripMenuItem1";
            this.settaDatiSperimentaliToolStripMenuItem1.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.D)));
            this.settaDatiSperimentaliToolStripMenuItem1.Size = new System.Drawing.Size(235, 24);
            this.settaDatiSperimentaliToolStripMenuItem1.Text = "Setta &Dati Sperimentali";
            this.settaDatiSperimentaliToolStripMenuItem1.Click += new System.EventHandler(this.settaDatiSperimentaliToolStripMenuItem_Click);
            // 
            // settaNoteToolStripMenuItem1
            // 
            this.settaNoteToolStripMenuItem1.Image = ((System.Drawing.Image)(resources.GetObject("settaNoteToolStripMenuItem1.Image")));
            this.settaNoteToolStripMenuItem1.Name = "settaNoteToolStripMenuItem1";
            this.settaNoteToolStripMenuItem1.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.K)));
            this.settaNoteToolStripMenuItem1.Size = new System.Drawing.Size(235, 24);
            this.settaNoteToolStripMenuItem1.Text = "Setta &Note";
            this.settaNoteToolStripMenuItem1.Click += new System.EventHandler(this.settaNoteToolStripMenuItem1_Click);
            // 
            // modificaToolStripMenuItem2
            // 
            this.modificaToolStripMenuItem2.Enabled = false;
            this.modificaToolStripMenuItem2.Image = ((System.Drawing.Image)(resources.GetObject("modificaToolStripMenuItem2.Image")));
            this.modificaToolStripMenuItem2.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.modificaToolStripMenuItem2.Name = "modificaToolStripMenuItem2";
            this.modificaToolStripMenuItem2.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.R)));
            this.modificaToolStripMenuItem2.Size = new System.Drawing.Size(235, 24);
            this.modificaToolStripMenuItem2.Text = "&Modifica";
            this.modificaToolStripMenuItem2.Click += new System.EventHandler(this.modificaToolStripMenuItem1_Click);
            // 
            // eliminaToolStripMenuItem1
            // 
            this.eliminaToolStripMenuItem1.Enabled = false;
            this.eliminaToolStripMenuItem1.Image = ((System.Drawing.Image)(resources.GetObject("eliminaToolStripMenuItem1.Image")));
            this.eliminaToolStripMenuItem1.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.eliminaToolStripMenuItem1.Name = "eliminaToolStripMenuItem1";
            this.eliminaToolStripMenuItem1.ShortcutKeys = System.Windows.Forms.Keys.Delete;
            this.eliminaToolStripMenuItem1.Size = new System.Drawing.Size(235, 24);
            this.eliminaToolStripMenuItem1.Text = "&Elimina";
            this.eliminaToolStripMenuItem1.Click += new System.EventHandler(this.eliminaToolStripMenuItem_Click);
            // 
            // viewSQLiteCodeToolStripMenuItem
            // 
            this.viewSQLiteCodeToolStripMenuItem.Enabled = false;
            this.viewSQLiteCodeToolStripMenuItem.Name = "viewSQLiteCodeToolStripMenuItem";
            this.viewSQLiteCodeToolStripMenuItem.Size = new System.Drawing.Size(235, 24);
            this.viewSQLiteCodeToolStripMenuItem.Text = "&View SQLite code";
            this.viewSQLiteCodeToolStripMenuItem.Visible = false;
            this.viewSQLiteCodeToolStripMenuItem.Click += new System.EventHandler(this.viewToolStripMenuItem_Click);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Controls.Add(this.listView1, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 266F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(413, 266);
            this.tableLayoutPanel1.TabIndex = 1;
            // 
            // listView1
            // 
            this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2});
            this.listView1.ContextMenuStrip = this.contextMenuStrip1;
            this.listView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listView1.FullRowSelect = true;
            this.listView1.GridLines = true;
            listViewGroup1.Header = "Dati Ricetta";
            listViewGroup1.Name = "listViewGroup0";
            listViewGroup2.Header = "Malti";
            listViewGroup2.Name = "listViewGroup1";
            listViewGroup3.Header = "Zuccheri";
            listViewGroup3.Name = "listViewGroup2";
            listViewGroup4.Header = "Luppoli";
            listViewGroup4.Name = "listViewGroup3";
            listViewGroup5.Header = "Lieviti";
            listViewGroup5.Name = "listViewGroup4";
            listViewGroup6.Header = "Aggiunte";
            listViewGroup6.Name = "listViewGroup5";
            listViewGroup7.Header = "Carbonazione";
            listViewGroup7.Name = "listViewGroup6";
            listViewGroup8.Header = "Misure";
            listViewGroup8.Name = "listViewGroup7";
            listViewGroup9.Header = "Note";
            listViewGroup9.Name = "listViewGroup8";
            this.listView1.Groups.AddRange(new System.Windows.Forms.ListViewGroup[] {
            listViewGroup1,
            listViewGroup2,
            listViewGroup3,
            listViewGroup4,
            listViewGroup5,
            listViewGroup6,
            listViewGroup7,
            listViewGroup8,
            listViewGroup9});
            this.listView1.LargeImageList = this.imageList1;
            this.listView1.Location = new System.Drawing.Point(3, 3);
            this.listView1.MultiSelect = false;
            this.listView1.Name = "listView1";
            this.listView1.ShowItemToolTips = true;
            this.listView1.Size = new System.Drawing.Size(407, 260);
            this.listView1.SmallImageList = this.imageList2;
            this.listView1.TabIndex = 0;
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.DoubleClick += new System.EventHandler(this.modificaToolStripMenuItem1_Click);
            this.listView1.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.listView1_ItemSelectionChanged);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Nome";
            this.columnHeader1.Width = 200;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Dettagli";
            this.columnHeader2.Width = 400;
            // 
            // imageList2
            // 
            this.imageList2.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList2.ImageStream")));
            this.imageList2.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList2.Images.SetKeyName(0, "malto.png");
            this.imageList2.Images.SetKeyName(1, "miele.png");
            this.imageList2.Images.SetKeyName(2, "aggiunte.png");
            this.imageList2.Images.SetKeyName(3, "luppolo.png");
            this.imageList2.Images.SetKeyName(4, "ricetta.png");
            this.imageList2.Images.SetKeyName(5, "manometro.png");
            this.imageList2.Images.SetKeyName(6, "lievito.png");
            this.imageList2.Images.SetKeyName(7, "metro.png");
            this.imageList2.Images.SetKeyName(8, "note_ico.png");
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.Filter = "TellaRix 2.0 Files (*.wb2)|*.wb2|HTML Files (*.htm;*.html)|*.htm;*.html|Files Adobe PDF (*.pdf)|*.pdf";
            this.saveFileDialog1.Title = "Salva File ricetta";
            // 
            // printDialog1
            // 
            this.printDialog1.Document = this.printDocument1;
            this.printDialog1.UseEXDialog = true;
            // 
            // printDocument1
            // 
            this.printDocument1.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocument1_PrintPage);
            this.printDocument1.BeginPrint += new System.Drawing.Printing.PrintEventHandler(this.printDocument1_BeginPrint);
            // 
            // printPreviewDialog1
            // 
            this.printPreviewDialog1.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.printPreviewDialog1.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.printPreviewDialog1.ClientSize = new System.Drawing.Size(400, 300);
            this.printPreviewDialog1.Document = this.printDocument1;
            this.printPreviewDialog1.Enabled = true;
            this.printPreviewDialog1.Icon = ((System.Drawing.Icon)(resources.GetObject("printPreviewDialog1.Icon")));
            this.printPreviewDialog1.Name = "printPreviewDialog1";
            this.printPreviewDialog1.ShowIcon = false;
            this.printPreviewDialog1.Visible = false;
            // 
            // pageSetupDialog1
            // 
            this.pageSetupDialog1.Document = this.printDocument1;
            this.pageSetupDialog1.EnableMetric = true;
            // 
            // imageList3
            // 
            this.imageList3.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList3.ImageStream")));
            this.imageList3.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList3.Images.SetKeyName(0, "created_with_grey.png");
            this.imageList3.Images.SetKeyName(1, "created_with.png");
            this.imageList3.Images.SetKeyName(2, "created_with_pdf.png");
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.Filter = "TellaRix 2.0 Files (*.wb2)|*.wb2|TellaRix 1.2 Files (*.wbb)|*.wbb";
            this.openFileDialog1.Title = "Apri un file TellaRix";
            // 
            // Ricetta
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(413, 266);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.menuStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Ricetta";
            this.Text = "Ricetta";
            this.DoubleClick += new System.EventHandler(this.modificaToolStripMenuItem1_Click);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Ricetta_FormClosing);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.contextMenuStrip1.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem modificaToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aggiungiMaltoToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem aggiungiMaltoToolStripMenuItem1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.ListView listView1;
        private System.Windows.Forms.ToolStripMenuItem modificaToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem eliminaToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem modificaToolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem eliminaToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem viewToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem viewSQLiteCodeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aggiungiZuccheroToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aggiungiZuccheroToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem aggiungiVarieToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aggiungiVarieToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem aggiungiLupToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aggiungiLuppoloToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem settaStileELitriToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem settaStileELitriToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem settaCarbonazioneToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem settaCarbonazioneToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem agToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aggiungiLievitoToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem settaDatiSperimentaliToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem settaDatiSperimentaliToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem salvaToolStripMenuItem;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.ToolStripMenuItem salvaToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem calcolaToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem eseguiCalcoliToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem opzioniToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem convertitoreUnitàDiMisuraToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem stampaToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem impostazioniDiStampaToolStripMenuItem;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ImageList imageList2;
        private System.Windows.Forms.ToolStripMenuItem visualizzazioneToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mostraDettagliToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem anteprimadiStampaToolStripMenuItem;
        private System.Windows.Forms.PrintDialog printDialog1;
        private System.Windows.Forms.PrintPreviewDialog printPreviewDialog1;
        private System.Drawing.Printing.PrintDocument printDocument1;
        private System.Windows.Forms.PageSetupDialog pageSetupDialog1;
        private System.Windows.Forms.ToolStripMenuItem settaNoteToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem settaNoteToolStripMenuItem1;
        private System.Windows.Forms.ImageList imageList3;
        private System.Windows.Forms.ToolStripMenuItem apriToolStripMenuItem;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.ToolStripMenuItem opzioniDiStampaToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem esportaToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem esportaInPDFToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem esportaInHTMLToolStripMenuItem;
    }
}
