/*
 * Holds program-wide settings as static fields and fills them from the registry through FunReg.
 * OdczytStart reads the activation code and start-window bounds, prepares a temporary folder,
 * writes the version and update/download locations back, builds two strings from byte tables and
 * sets the Windows 7 flag. OdczytUser loads window, toolbar and status-line choices, and
 * OdczytRaport loads report preview size, view mode and zoom. Other code reads the fields
 * afterwards, so each field keeps its initializer value until the method that loads it has run.
 */
using System;
using System.Text;
using System.Drawing;
using System.Windows.Forms;


namespace Ixvanix
{
    class ParProg
    {
        public static string KluczProgramu = "Software\\Alnenia Software\\DragOn 12\\Faktury";
        /// <summary>
        /// Built by concatenation in a static initializer; because initializers run in textual
        /// order, KluczProgramu must stay declared above this line or it will still be null here.
        /// </summary>
        public static string KluczBazy = KluczProgramu + "\\Bazy danych";
        public static string PlikBazy = "faktury.sqlce";
        public static string PlikHelp = "faktury.chm";
        public static string PlikPodrecznik = "faktury.pdf";
        /// <summary>
        /// Stays empty until OdczytStart sets it, so code that reads it earlier gets an empty path.
        /// </summary>
        public static string FolderTemp = "";
        public static bool Windows7 = false;
        public static string ToolStyl = "Standard";
        //
        public static string DownloadFolder = "http://www.producer.example/download";
        public static string DownloadPlik = "dragon12_faktury_setup.exe";
        public static string UpdateStrona = "http://www.producer.example/dragon12-faktury/pobierz-program";
        public static string UpdateFolder = "https://www.producer.example/download/update";
        public static string UpdatePlik = "dragon12_faktury_update.exe";
        public static string UpdatePlikInf = "dragon12_faktury_update.inf";
        public static string StronaProgram = "http://www.producer.example/dragon12/faktury";
        public static string StronaSklep = "http://www.producer.example/sklep/dragon-12";
        public static string StronaCennik = "http://www.producer.example/dragon12/cennik";
        public static string StronaWersje = "http://www.producer.example/dragon12-faktury/wersje";
        //
        public static DateTime AktualizacjaData;
        public static bool UpdateAuto = false;
        public static int UpdateCoDni = 365;
        /// <summary>
        /// Starts one update interval in the past; UpdateCoDni must be declared above, since a
        /// later declaration would still be 0 and this would give today.
        /// </summary>
        public static DateTime UpdateData = (DateTime.Now).AddDays(UpdateCoDni * -1);
        public static string UpdateOdczyt = "";
        public static DateTime BazaData = DateTime.Now;
        public static DateTime LicencjaData;
        public static DateTime LicencjaDatado;
        public static DateTime LicencjaDataExe;
        //
        public static string OknoProgramu;
        public static bool RapOknoUstaw = false;
        public static int RapOknoSzerokosc = 0;
        public static CoolPrintPreview.ZoomMode RapOknoWidok = CoolPrintPreview.ZoomMode.FullPage;
        public static float RapOknoZoom = 0;
        //
        public static string ProgramWersja = "";
        public static string LicencjaStatus = "";
        public static string LicencjaRodzaj = "";
        public static string LicencjaStanowisko = "";
        public static string LicencjaFirma = "";
        public static string LicencjaKlucz = "";
        public static string LicencjaKod = "";
        public static int LicencjaLiczba = 1;
        public static byte[] OknoRozmiar = { 120, 120, 120, 120, 120, 120 };
        public static string OknoNazwa;
        public static byte[] KartaDokRozmiar = { 121, 121, 121, 121, 121, 121, 121, 121 };
        public static string OknoRodzaj;
        //
        public static bool WygladKartotekaUstaw = false;
        // Parametry okna startu
        public static bool OknoMinTray;
        public static bool OknoZamTray;
        public static int OknoStartX;
        public static int OknoStartY;
        public static int OknoStartSzer;
        public static int OknoStartWys;
        //
        public static bool WidokStatusLinia;
        //
        public static Font FontFrm;

        /// <summary>
        /// Must run before any code that uses FolderTemp, OknoNazwa, OknoRodzaj or Windows7.
        /// Non-numeric stored window coordinates make Convert.ToInt32 throw.
        /// </summary>
        public static void OdczytStart()
        {
            LicencjaKod = FunReg.ProgKeyRead("Kod aktywacyjny", "");
            //
            OknoStartX = Convert.ToInt32(FunReg.ProgKeyRead("Okno start X", "0"));
            OknoStartY = Convert.ToInt32(FunReg.ProgKeyRead("Okno start Y", "0"));
            OknoStartSzer = Convert.ToInt32(FunReg.ProgKeyRead("Okno start szerkosc", "0"));
            OknoStartWys = Convert.ToInt32(FunReg.ProgKeyRead("Okno start wysokosc", "0"));
            // Folder tymczasowy programu
            FolderTemp = System.IO.Path.GetTempPath() + Application.ProductName + "\\";
            // Turns the six-byte and eight-byte tables into six- and eight-character strings, one
            // character per byte, which the steps further down extend.
            OknoNazwa = Encoding.ASCII.GetString(OknoRozmiar);
            OknoRodzaj = Encoding.ASCII.GetString(KartaDokRozmiar);
            if (!System.IO.Directory.Exists(FolderTemp))
            {
                System.IO.Directory.CreateDirectory(FolderTemp);
            }
            string Sciezka = FunReg.ProgKeyRead("Folder programu", "");
            // The startup folder is only stored the first time; once a value exists it is never
            // overwritten, even if the program later runs from another folder.
            if (Sciezka.Length == 0) FunReg.ProgKeySave("Folder programu", Application.StartupPath);
            //
            FunReg.ProgKeySave("Wersja programu", Application.ProductVersion);
            FunReg.ProgKeySave("Update url", UpdateFolder);
            FunReg.ProgKeySave("Update plik", UpdatePlik);
            FunReg.ProgKeySave("Download url", DownloadFolder);
            FunReg.ProgKeySave("Download plik", DownloadPlik);
            //
            OknoNazwa = OknoNazwa + OknoRodzaj.Substring(OknoRodzaj.Length - 1, 1) + OknoRodzaj.Substring(1, 1) + OknoRodzaj.Substring(3, 1);
            // Adds the first three characters of OknoNazwa, which the line above leaves unchanged,
            // taking OknoRodzaj from eight to eleven characters.
            OknoRodzaj = OknoRodzaj + OknoNazwa.Substring(0, 3);
            //
            if (WindowsWersion() == "Windows 7") Windows7 = true;
        }

        /// <summary>
        /// Each 0/1 flag goes through Convert.ToInt16 and then Convert.ToBoolean, so any nonzero
        /// number gives true and a non-numeric value throws FormatException.
        /// </summary>
        public static void OdczytUser()
        {
            string Katalog;
            string Wartosc;
            //
            Katalog = "";
            OknoProgramu = FunReg.ProgSubKeyRead(Katalog, "Okno programu", "maksymalny");
            ToolStyl = FunReg.ProgSubKeyRead(Katalog, "Styl toolbox", "Windows 7");
            Wartosc = FunReg.ProgSubKeyRead(Katalog, "Okno min zasobnik", "0");
            OknoMinTray = Convert.ToBoolean(Convert.ToInt16(Wartosc));
            Wartosc = FunReg.ProgSubKeyRead(Katalog, "Okno zam zasobnik", "0");
            OknoZamTray = Convert.ToBoolean(Convert.ToInt16(Wartosc));
            //
            Katalog = "Widok";
            Wartosc = FunReg.ProgSubKeyRead(Katalog, "Linia statusu", "1");
            WidokStatusLinia = Convert.ToBoolean(Convert.ToInt16(Wartosc));
            //
            Katalog = "Menu użytkownika";
            Wartosc = FunReg.ProgSubKeyRead(Katalog, "Szerokosc", "0");
        }

        /// <summary>
        /// Only when the stored "Ustaw" flag is nonzero are the saved width, view and zoom applied;
        /// otherwise width and zoom go back to 0.
        /// </summary>
        public static void OdczytRaport()
        {
            string Katalog;
            string Wartosc;
            //
            Katalog = "Raport";
            Wartosc = FunReg.ProgSubKeyRead(Katalog, "Ustaw", "0");
            RapOknoUstaw = Convert.ToBoolean(Convert.ToInt16(Wartosc));
            if (RapOknoUstaw)
            {
                Wartosc = FunReg.ProgSubKeyRead(Katalog, "Szerokość okna", "0");
                RapOknoSzerokosc = Convert.ToInt32(Wartosc);
                Wartosc = FunReg.ProgSubKeyRead(Katalog, "Widok", CoolPrintPreview.ZoomMode.FullPage.ToString());
                // Compares the stored text with the enum member names, so the check is
                // case-sensitive, and any unknown or missing value ends in FullPage.
                if (Wartosc == CoolPrintPreview.ZoomMode.ActualSize.ToString())
                {
                    RapOknoWidok = CoolPrintPreview.ZoomMode.ActualSize;
                }
                else if (Wartosc == CoolPrintPreview.ZoomMode.PageWidth.ToString())
                {
                    RapOknoWidok = CoolPrintPreview.ZoomMode.PageWidth;
                }
                else if (Wartosc == CoolPrintPreview.ZoomMode.TwoPages.ToString())
                {
                    RapOknoWidok = CoolPrintPreview.ZoomMode.TwoPages;
                }
                else
                {
                    RapOknoWidok = CoolPrintPreview.ZoomMode.FullPage;
                }
                Wartosc = FunReg.ProgSubKeyRead(Katalog, "Zoom", "0");
                // Convert.ToSingle parses with the current culture, so the stored zoom must use
                // that culture's decimal separator, for example "1,5" under a comma culture.
                RapOknoZoom = Convert.ToSingle(Wartosc);
            }
            else
            {
                // RapOknoWidok is not reset here, so it keeps whatever value it already holds.
                RapOknoSzerokosc = 0;
                RapOknoZoom = 0;
            }
        }

        /// <summary>
        /// Maps Environment.OSVersion to a display name. Platforms other than the two handled
        /// below, and unlisted 9x minor versions, return an empty string.
        /// </summary>
        private static string WindowsWersion()
        {
            OperatingSystem osInfo = System.Environment.OSVersion;
            string osVersion = "";
            //
            switch (osInfo.Platform)
            {
                case PlatformID.Win32Windows:
                    {
                        // Test for the Windows 95, 98, or ME
                        int minorVersion = osInfo.Version.Minor;
                        switch (minorVersion)
                        {
                            case 0:
                                osVersion = "Windows 95";
                                break;
                            case 10:
                                if (osInfo.Version.Revision.ToString() == "2222A")
                                {
                                    osVersion = "Windows 98 Second Edition";
                                }
                                else
                                {
                                    osVersion = "Windows 98";
                                }
                                break;
                            case 90:
                                osVersion = "Windows Me";
                                break;
                        }
                        break;
                    }
                // Traced through the cases: 5.0 gives Windows 2000, 5.1 and 5.2 give Windows XP,
                // 6.0 gives Vista, and 6.1 or anything with a higher major number gives "Windows
                // 7".
                case PlatformID.Win32NT:
                    {
                        // Test for the Windows NT product family.
                        switch (osInfo.Version.Major)
                        {
                            case 3:
                                osVersion = "Windows NT 3.51";
                                break;
                            case 4:
                                osVersion = "Windows NT 4.0";
                                break;
                            case 5:
                                if (osInfo.Version.Minor == 0)
                                {
                                    osVersion = "Windows 2000";
                                }
                                else
                                {
                                    osVersion = "Windows XP";
                                }
                                break;
                            case 6:
                                if (osInfo.Version.Minor == 0)
                                {
                                    osVersion = "Windows Vista";
                                }
                                else
                                {
                                    osVersion = "Windows 7";
                                }
                                break;
                            // Major versions above 6 land here, as do the unlisted values 0 to 2.
                            default:
                                osVersion = "Windows 7";
                                break;
                        }
                        break;
                    }
            }
            return osVersion;
        }

    }
}
