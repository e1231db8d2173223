/*
 * Writes a decimal amount in Polish words for printed documents. Slownie parses and rounds the
 * amount, splits it into whole units and hundredths, and words each part through SlownieLiczba.
 * SlownieLiczba walks three-digit groups from the lowest, wording each with SlownieGrupa and
 * naming its order with the form chosen by Odmiana.
 */
using System;

namespace Ixvanix
{
    static public class FunSys
    {
        static private readonly string[] Jednosci = { "", "jeden", "dwa", "trzy", "cztery", "pięć", "sześć", "siedem", "osiem", "dziewięć",
            "dziesięć", "jedenaście", "dwanaście", "trzynaście", "czternaście", "piętnaście", "szesnaście", "siedemnaście", "osiemnaście", "dziewiętnaście" };
        static private readonly string[] Dziesiatki = { "", "", "dwadzieścia", "trzydzieści", "czterdzieści", "pięćdziesiąt", "sześćdziesiąt", "siedemdziesiąt", "osiemdziesiąt", "dziewięćdziesiąt" };
        static private readonly string[] Setki = { "", "sto", "dwieście", "trzysta", "czterysta", "pięćset", "sześćset", "siedemset", "osiemset", "dziewięćset" };
        /// <summary>
        /// One row per order of a thousand, with row 0 empty for plain units. The column is the
        /// plural form returned by Odmiana.
        /// </summary>
        static private readonly string[,] Rzedy = { { "", "", "" }, { "tysiąc", "tysiące", "tysięcy" }, { "milion", "miliony", "milionów" }, { "miliard", "miliardy", "miliardów" } };

        /// <summary>
        /// Kwota słownie, np. "123,45" i "PLN" daje "sto dwadzieścia trzy PLN czterdzieści pięć gr".
        /// </summary>
        static public string Slownie(string par_kwota, string par_waluta)
        {
            decimal kwota;
            if (!decimal.TryParse(par_kwota, out kwota))
                return "";
            string znak = kwota < 0 ? "minus " : "";
            // Example: "-123,456" under a comma-decimal culture gives "minus ", then 123.46, zlote
            // 123 and grosze 46. The work is in decimal, so the hundredths come out exact.
            kwota = Math.Round(Math.Abs(kwota), 2);
            long zlote = (long)Math.Floor(kwota);
            int grosze = (int)((kwota - zlote) * 100);
            return znak + SlownieLiczba(zlote) + " " + par_waluta + " " + SlownieLiczba(grosze) + " gr";
        }

        static private string SlownieLiczba(long liczba)
        {
            if (liczba == 0)
                return "zero";
            string wynik = "";
            for (int rzad = 0; liczba > 0; rzad++, liczba /= 1000)
            {
                int grupa = (int)(liczba % 1000);
                if (grupa == 0)
                    continue;
                // A lone 1 at thousands or above is said as just "tysiąc" or "milion". Example: 2
                // 001 005 gives "dwa miliony tysiąc pięć".
                string slowa = grupa == 1 && rzad > 0 ? "" : SlownieGrupa(grupa);
                string forma = Rzedy[rzad, Odmiana(grupa)];
                wynik = (slowa + " " + forma).Trim() + " " + wynik;
            }
            return wynik.Trim();
        }

        static private string SlownieGrupa(int grupa)
        {
            int reszta = grupa % 100;
            // Values below 20 take a single word from Jednosci. Example: 315 gives "trzysta
            // piętnaście" and 340 gives "trzysta czterdzieści".
            string slowa = Setki[grupa / 100] + " " + (reszta < 20 ? Jednosci[reszta] : Dziesiatki[reszta / 10] + " " + Jednosci[reszta % 10]);
            return slowa.Trim().Replace("  ", " ");
        }

        // 0: jeden (tysiąc), 1: dwa-cztery (tysiące), 2: pozostałe (tysięcy)
        static private int Odmiana(int grupa)
        {
            if (grupa == 1)
                return 0;
            int jednosci = grupa % 10, reszta = grupa % 100;
            // Groups ending in 2–4 take the second form unless they end in 12–14. Examples: 22
            // gives "tysiące", while 12, 5 and 21 give "tysięcy".
            return jednosci >= 2 && jednosci <= 4 && (reszta < 12 || reszta > 14) ? 1 : 2;
        }
    }
}
