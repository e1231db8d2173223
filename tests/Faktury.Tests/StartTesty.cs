/*
 * Opening the window on a fresh database shows its path in the status bar, selects the current
 * year's register and proposes number "1/year".
 */
using System.Windows.Forms;
using Ixvanix;
using Xunit;

namespace Faktury.Tests
{
    public class StartTesty
    {
        [Fact]
        public void OknoOtwieraNowaBaze()
        {
            string plik = Pomoc.NowaBaza();
            karDOKUM okno = Pomoc.Okno(plik);
            {
                Assert.Equal(plik, FunBaza.PlikBazy);
                Assert.Contains(plik, Pomoc.Pole<ToolStripStatusLabel>(okno, "statText").Text);
                Assert.Equal(System.DateTime.Today.Year.ToString(), Pomoc.Pole<ToolStripComboBox>(okno, "cmbrejestr").Text);
                Assert.Equal("1/" + System.DateTime.Today.Year, Pomoc.Pole<TextBox>(okno, "txtnumer").Text);
            }
            // Closes the window and database and deletes the temporary folder.
            Pomoc.Zamknij(okno);
        }
    }
}
