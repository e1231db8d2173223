using System.Windows.Forms;

namespace Ixvanix
{
    /// <summary>
    /// Okno parametrów (programu, dokumentów): lista parametrów jak w oknie wydruku (FunRapSys.ParamertDodaj).
    /// </summary>
    public partial class karParametry : Form
    {
        public karParametry(string par_tytul)
        {
            InitializeComponent();
            Text = par_tytul;
        }

        internal DataGridView Parametry
        {
            get { return gridParametry; }
        }

        internal string Wartosc(string par_nazwa)
        {
            gridParametry.EndEdit();
            return FunRapSys.ParametrOdczyt(par_nazwa, gridParametry);
        }
    }
}
