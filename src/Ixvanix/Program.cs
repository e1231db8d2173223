using System;
using System.Windows.Forms;

namespace Ixvanix
{
    static class Program
    {
        /// <summary>
        /// Start programu: ustawienia z rejestru, potem okno główne karDOKUM.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            ParProg.OdczytStart();
            ParProg.OdczytUser();
            ParProg.OdczytRaport();
            Application.Run(new karDOKUM());
        }
    }
}
