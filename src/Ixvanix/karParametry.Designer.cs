using System;
using System.Windows.Forms;

namespace Ixvanix
{
    public partial class karParametry : Form
    {
        /// <summary>
        /// Inicjalizacja graficznego interfejsu okna parametrów
        /// </summary>
        private void InitializeComponent()
        {
            gridParametry = new DataGridView();
            panPrzyciski = new Panel();
            butOK = new Button();
            butAnuluj = new Button();
            ((System.ComponentModel.ISupportInitialize)(gridParametry)).BeginInit();
            panPrzyciski.SuspendLayout();
            SuspendLayout();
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
            // 
            // panPrzyciski
            // 
            panPrzyciski.Controls.Add(butAnuluj);
            panPrzyciski.Controls.Add(butOK);
            panPrzyciski.Dock = DockStyle.Bottom;
            panPrzyciski.Name = "panPrzyciski";
            panPrzyciski.Size = new System.Drawing.Size(520, 40);
            // 
            // butOK
            // 
            butOK.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            butOK.DialogResult = DialogResult.OK;
            butOK.Location = new System.Drawing.Point(352, 8);
            butOK.Name = "butOK";
            butOK.Size = new System.Drawing.Size(75, 23);
            butOK.Text = "Zapisz";
            // 
            // butAnuluj
            // 
            butAnuluj.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            butAnuluj.DialogResult = DialogResult.Cancel;
            butAnuluj.Location = new System.Drawing.Point(433, 8);
            butAnuluj.Name = "butAnuluj";
            butAnuluj.Size = new System.Drawing.Size(75, 23);
            butAnuluj.Text = "Anuluj";
            // 
            // karParametry
            // 
            AcceptButton = butOK;
            CancelButton = butAnuluj;
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(520, 420);
            Controls.Add(gridParametry);
            Controls.Add(panPrzyciski);
            FormBorderStyle = FormBorderStyle.SizableToolWindow;
            Name = "karParametry";
            StartPosition = FormStartPosition.CenterScreen;
            ((System.ComponentModel.ISupportInitialize)(gridParametry)).EndInit();
            panPrzyciski.ResumeLayout(false);
            ResumeLayout(false);
        }

        private System.Windows.Forms.DataGridView gridParametry;
        private System.Windows.Forms.Panel panPrzyciski;
        private System.Windows.Forms.Button butOK;
        private System.Windows.Forms.Button butAnuluj;
    }
}
