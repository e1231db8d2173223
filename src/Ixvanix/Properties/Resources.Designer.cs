namespace Ixvanix.Properties
{
    /// <summary>
    /// Obrazy programu (Resources.resx); pliki w src/Resources to puste obrazy zastępcze.
    /// </summary>
    internal class Resources
    {
        private static System.Resources.ResourceManager resourceMan;

        internal static System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new System.Resources.ResourceManager("Ixvanix.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        internal static System.Drawing.Bitmap aktualizuj
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("aktualizuj"); }
        }

        internal static System.Drawing.Bitmap baza
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("baza"); }
        }

        internal static System.Drawing.Bitmap bazanowa
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("bazanowa"); }
        }

        internal static System.Drawing.Bitmap bazaopen
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("bazaopen"); }
        }

        internal static System.Drawing.Bitmap cofnij
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("cofnij"); }
        }

        internal static System.Drawing.Bitmap dalej
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("dalej"); }
        }

        internal static System.Drawing.Bitmap dodaj
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("dodaj"); }
        }

        internal static System.Drawing.Bitmap dol
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("dol"); }
        }

        internal static System.Drawing.Bitmap drukuj
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("drukuj"); }
        }

        internal static System.Drawing.Bitmap edycja
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("edycja"); }
        }

        internal static System.Drawing.Bitmap filtr
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("filtr"); }
        }

        internal static System.Drawing.Bitmap gora
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("gora"); }
        }

        internal static System.Drawing.Bitmap kopiuj
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("kopiuj"); }
        }

        internal static System.Drawing.Bitmap odswiez
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("odswiez"); }
        }

        internal static System.Drawing.Bitmap oprogramie
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("oprogramie"); }
        }

        internal static System.Drawing.Bitmap parametry
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("parametry"); }
        }

        internal static System.Drawing.Bitmap parbazy
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("parbazy"); }
        }

        internal static System.Drawing.Bitmap pdf
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("pdf"); }
        }

        internal static System.Drawing.Bitmap podglad
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("podglad"); }
        }

        internal static System.Drawing.Bitmap pomoc
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("pomoc"); }
        }

        internal static System.Drawing.Bitmap przywroc
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("przywroc"); }
        }

        internal static System.Drawing.Bitmap pytanie
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("pytanie"); }
        }

        internal static System.Drawing.Bitmap suma
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("suma"); }
        }

        internal static System.Drawing.Bitmap ukryj
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("ukryj"); }
        }

        internal static System.Drawing.Bitmap usun
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("usun"); }
        }

        internal static System.Drawing.Bitmap wklej
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("wklej"); }
        }

        internal static System.Drawing.Bitmap wstaw
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("wstaw"); }
        }

        internal static System.Drawing.Bitmap wszystkie
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("wszystkie"); }
        }

        internal static System.Drawing.Bitmap wytnij
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("wytnij"); }
        }

        internal static System.Drawing.Bitmap zamknij
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("zamknij"); }
        }

        internal static System.Drawing.Bitmap zapisz_wyglad
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("zapisz_wyglad"); }
        }

        internal static System.Drawing.Bitmap zatwierdz
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("zatwierdz"); }
        }

        internal static System.Drawing.Bitmap zaznacz
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("zaznacz"); }
        }
    }
}
