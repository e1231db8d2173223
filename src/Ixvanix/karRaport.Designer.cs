using System;
using System.Windows.Forms;

namespace Ixvanix
{
    public partial class karRaport : Form
    {
        /// <summary>
        /// Inicjalizacja graficznego interfejsu okna wydruku
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            toolRaport = new ToolStrip();
            butDrukuj = new ToolStripButton();
            butPdf = new ToolStripButton();
            butPodglad = new ToolStripButton();
            butZamknij = new ToolStripButton();
            splitRaport = new SplitContainer();
            listSzablony = new ListView();
            colRodzaj = new ColumnHeader();
            colOpis = new ColumnHeader();
            colOrientacja = new ColumnHeader();
            gridParametry = new DataGridView();
            podglad = new PrintPreviewControl();
            drukDokument = new System.Drawing.Printing.PrintDocument();
            toolRaport.SuspendLayout();
            splitRaport.Panel1.SuspendLayout();
            splitRaport.Panel2.SuspendLayout();
            splitRaport.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(gridParametry)).BeginInit();
            SuspendLayout();
            // 
            // toolRaport
            // 
            toolRaport.Items.AddRange(new ToolStripItem[] { butDrukuj, butPdf, butPodglad, butZamknij });
            toolRaport.Name = "toolRaport";
            toolRaport.RenderMode = ToolStripRenderMode.Professional;
            // 
            // butDrukuj
            // 
            butDrukuj.Image = Properties.Resources.drukuj;
            butDrukuj.Name = "butDrukuj";
            butDrukuj.Text = "Drukuj...";
            butDrukuj.Click += new EventHandler(butDrukuj_Click);
            // 
            // butPdf
            // 
            butPdf.Image = Properties.Resources.pdf;
            butPdf.Name = "butPdf";
            butPdf.Text = "Zapisz PDF...";
            butPdf.Click += new EventHandler(butPdf_Click);
            // 
            // butPodglad
            // 
            butPodglad.Image = Properties.Resources.odswiez;
            butPodglad.Name = "butPodglad";
            butPodglad.Text = "Odśwież podgląd";
            butPodglad.Click += new EventHandler(butPodglad_Click);
            // 
            // butZamknij
            // 
            butZamknij.Alignment = ToolStripItemAlignment.Right;
            butZamknij.Image = Properties.Resources.zamknij;
            butZamknij.Name = "butZamknij";
            butZamknij.Text = "Zamknij";
            butZamknij.Click += new EventHandler(butZamknij_Click);
            // 
            // splitRaport
            // 
            splitRaport.Dock = DockStyle.Fill;
            splitRaport.FixedPanel = FixedPanel.Panel1;
            splitRaport.Name = "splitRaport";
            splitRaport.Panel1.Controls.Add(gridParametry);
            splitRaport.Panel1.Controls.Add(listSzablony);
            splitRaport.Panel2.Controls.Add(podglad);
            splitRaport.Size = new System.Drawing.Size(1000, 640);
            splitRaport.SplitterDistance = 330;
            // 
            // listSzablony
            // 
            listSzablony.Columns.AddRange(new ColumnHeader[] { colRodzaj, colOpis, colOrientacja });
            listSzablony.Dock = DockStyle.Top;
            listSzablony.FullRowSelect = true;
            listSzablony.HideSelection = false;
            listSzablony.MultiSelect = false;
            listSzablony.Name = "listSzablony";
            listSzablony.Size = new System.Drawing.Size(330, 170);
            listSzablony.View = View.Details;
            listSzablony.SelectedIndexChanged += new EventHandler(listSzablony_SelectedIndexChanged);
            colRodzaj.Text = "Rodzaj";
            colRodzaj.Width = 70;
            colOpis.Text = "Szablon";
            colOpis.Width = 230;
            colOrientacja.Text = "";
            colOrientacja.Width = 20;
            // 
            // gridParametry
            // 
            gridParametry.AllowUserToAddRows = false;
            gridParametry.AllowUserToDeleteRows = false;
            gridParametry.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            gridParametry.BackgroundColor = System.Drawing.SystemColors.Window;
            gridParametry.Dock = DockStyle.Fill;
            gridParametry.EditMode = DataGridViewEditMode.EditOnEnter;
            gridParametry.Name = "gridParametry";
            gridParametry.RowHeadersVisible = false;
            gridParametry.CellValueChanged += new DataGridViewCellEventHandler(gridParametry_CellValueChanged);
            gridParametry.CurrentCellDirtyStateChanged += new EventHandler(gridParametry_CurrentCellDirtyStateChanged);
            gridParametry.EditingControlShowing += new DataGridViewEditingControlShowingEventHandler(gridParametry_EditingControlShowing);
            // 
            // podglad
            // 
            podglad.Dock = DockStyle.Fill;
            podglad.Document = drukDokument;
            podglad.Name = "podglad";
            // 
            // drukDokument
            // 
            drukDokument.BeginPrint += new System.Drawing.Printing.PrintEventHandler(drukDokument_BeginPrint);
            drukDokument.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(drukDokument_PrintPage);
            // 
            // karRaport
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(1000, 665);
            Controls.Add(splitRaport);
            Controls.Add(toolRaport);
            Name = "karRaport";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Wydruk";
            Load += new EventHandler(karRaport_Load);
            toolRaport.ResumeLayout(false);
            toolRaport.PerformLayout();
            splitRaport.Panel1.ResumeLayout(false);
            splitRaport.Panel2.ResumeLayout(false);
            splitRaport.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(gridParametry)).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ToolStrip toolRaport;
        private System.Windows.Forms.ToolStripButton butDrukuj;
        private System.Windows.Forms.ToolStripButton butPdf;
        private System.Windows.Forms.ToolStripButton butPodglad;
        private System.Windows.Forms.ToolStripButton butZamknij;
        private System.Windows.Forms.SplitContainer splitRaport;
        private System.Windows.Forms.ListView listSzablony;
        private System.Windows.Forms.ColumnHeader colRodzaj;
        private System.Windows.Forms.ColumnHeader colOpis;
        private System.Windows.Forms.ColumnHeader colOrientacja;
        private System.Windows.Forms.DataGridView gridParametry;
        private System.Windows.Forms.PrintPreviewControl podglad;
        private System.Drawing.Printing.PrintDocument drukDokument;
    }
}
