using System;
using System.Windows.Forms;

namespace Ixvanix
{
    public partial class karDOKUM : Form
    {
        private void panDatasp_Resize(object sender, EventArgs e)
        {
            // With neither option on, nothing is moved, labels included.
            if (!cbdatasp.Checked && !cbrodzajsp.Checked)
            {
                return;
            }
            if (cbdatasp.Checked && !cbrodzajsp.Checked)
            {
                txtdatasp.Left = txtkon_nip.Left;
                cmbopissp.Left = cmbdokument.Left;
                // Uses the txtdatasp position set just above, leaving a 5 px gap.
                cmbopissp.Width = txtdatasp.Left - cmbopissp.Left - 5;
            }
            else if (!cbdatasp.Checked && cbrodzajsp.Checked)
            {
                cmbrodzajsp.Left = cmbdokument.Left;
                cmbrodzajsp.Width = txtkon_nip.Left + txtkon_nip.Width - cmbrodzajsp.Left;
            }
            else if (cbdatasp.Checked && cbrodzajsp.Checked)
            {
                txtdatasp.Left = txtkon_nip.Left;
                cmbrodzajsp.Left = cmbdokument.Left;
                // Width must be set before Left below, which uses it. Example: txtnumer.Left 300
                // and txtdata.Width 90 give 100 + 90 + 5 = 195.
                cmbopissp.Width = txtnumer.Left / 3 + txtdata.Width + 5;
                cmbopissp.Left = txtdata.Left + txtdata.Width - cmbopissp.Width - 5;
                cmbrodzajsp.Width = cmbopissp.Left - 5;
            }
            // Runs after the branches, so labels follow the new field positions, 3 px to their
            // left.
            labopissp.Left = cmbopissp.Left - 3;
            labdatasp.Left = txtdatasp.Left - 3;
            labrodzajsp.Left = cmbrodzajsp.Left - 3;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
