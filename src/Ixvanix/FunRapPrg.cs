/*
 * Offers the report templates and parameters that fit a screen mask, then draws report pages from
 * database readers using the chosen settings. Szablony fills a ListView; each item's Tag holds the
 * template key and its Text holds the template kind. Parametry fills a DataGridView with the
 * editable parameters for a mask, kind and template, and the drawing code later reads them back by
 * name through FunRapSys.ParametrOdczyt. Drukuj runs once per page: it draws the header and
 * footer, then dispatches on parrap.maska to a report method that builds column lists for the
 * FunRapSys table routines. The report methods pass a bool flag through their drawing calls, move
 * the shared vertical cursor FunRapSys.wsp_y, and mostly return the flag's negation.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Data.OleDb;
using PdfSharp.Drawing;
using System.Drawing;
using System.Drawing.Printing;
using System.Drawing.Text;

namespace Ixvanix
{
/// <summary>
/// All members are static and the class declares no fields. State that lasts between calls lives in
/// FunRapSys (for example the cursor wsp_y), in the ParametryRaportu object passed in, and in the
/// parameter grid filled by Parametry.
/// </summary>
static public class FunRapPrg
{
  //-----------------------------------------
  static public void Szablony(ListView lista, string maska, ParametryRaportu par_rap)
  {
    // The list is cleared first, so calling this again with another mask replaces the templates
    // instead of appending to them.
    lista.Items.Clear();
    // Masks are matched by exact, case-sensitive string comparison. A mask that matches no branch
    // (and does not start with GRAF) leaves the list empty.
    if (maska == "FADOK")
    {
      // The arguments are the template key, the kind, the orientation ("P" or "L") and a
      // description. The kinds used here (Kartoteka, Dokument, Adres, Grafika) are the same rodzaj
      // values that Parametry and the report methods test.
      DodajSzablon(lista, "Dokument1", "Dokument", "P", "Szablon standardowy");
      // The window-envelope document template and the envelope address template below are offered
      // only when ParProg.ProgramWersja is anything other than "Standard".
      if (ParProg.ProgramWersja != "Standard")
        DodajSzablon(lista, "Dokument2", "Dokument", "P", "Szablon z oknem adresowym");
      // These four keys match the par_szablon branches in RaportKartoteka, which builds a
      // different column layout for each one.
      DodajSzablon(lista, "Kartoteka1", "Kartoteka", "L", "Dane dokumentu, nazwa kontrahenta, wartość netto, vat, brutto");
      DodajSzablon(lista, "Kartoteka2", "Kartoteka", "P", "Dane dokumentu, nazwa, adres, nip kontrahenta, wartość netto, vat, brutto");
      DodajSzablon(lista, "Kartoteka3", "Kartoteka", "L", "Dane dokumentu, nazwa kontrahenta, netto, brutto, zapłacono, do zapłaty");
      DodajSzablon(lista, "Kartoteka4", "Kartoteka", "L", "Dane dokumentu, nazwa, adres, nip kontrahenta, netto, vat, brutto, uwagi, notatki");
      if (ParProg.ProgramWersja != "Standard")
        DodajSzablon(lista, "Adres1", "Adres", "P", "Adres na kopercie");
    }
    else if (maska == "SWKON")
    {
      // Template keys such as Dokument1 and Adres1 are reused under several masks. Their meaning
      // depends on the mask, because Drukuj dispatches on the mask before any method looks at the
      // key.
      DodajSzablon(lista, "Kontrahenci1", "Kartoteka", "P", "Nr, Grupa, Nazwa adres kontrahenta");
      DodajSzablon(lista, "Kontrahenci2", "Kartoteka", "L", "Nr, Grupa, Nazwa adres kontrahenta, uwagi");
      // For this mask the Dokument1 key leads to the contractor information page built in
      // RaportKontrahenci, not to the invoice layout in RaportDokument.
      DodajSzablon(lista, "Dokument1", "Dokument", "P", "Informacja o kontrahencie");
      DodajSzablon(lista, "Adres1", "Adres", "P", "Adres na kopercie");
    }
    else if (maska == "SWPRZ")
    {
      // Each description lists the columns the template prints, so a maintainer changing a layout
      // should keep the description in step with it.
      DodajSzablon(lista, "Przedstawiciele1", "Kartoteka", "P", "Nr, grupa, nazwa, siedziba, telefon, e-mial, www");
      DodajSzablon(lista, "Przedstawiciele2", "Kartoteka", "L", "Nr, grupa, nazwa, siedziba, kontrahent, kontakt");
      DodajSzablon(lista, "Dokument1", "Dokument", "P", "Informacja o przedstawicielu kontrahenta");
      DodajSzablon(lista, "Adres1", "Adres", "P", "Adres na kopercie");
    }
    else if (maska == "SWPRA")
    {
      // This mask gets a single listing template plus a document template.
      DodajSzablon(lista, "Pracownicy1", "Kartoteka", "P", "Nr, Grupa, Nazwa (Nazwisko i imie), Pokój, Telefon, Komórka, Uwagi");
      DodajSzablon(lista, "Dokument1", "Dokument", "P", "Informacja o pracowniku");
    }
    else if (maska == "widpar")
    {
      // The keys are added in the order 1, 4, 2, 3, and the ListView shows them in insertion
      // order, not sorted by key.
      DodajSzablon(lista, "WidokParam1", "Kartoteka", "P", "Dane dokumentu, nazwa pola, wartość, wprowadził");
      DodajSzablon(lista, "WidokParam4", "Kartoteka", "P", "Dane dokumentu, nazwa kontrahenta, nazwa pola, wartość");
      DodajSzablon(lista, "WidokParam2", "Kartoteka", "P", "Dane rejestracji, nazwa pola, wartość, wprowadził");
      DodajSzablon(lista, "WidokParam3", "Kartoteka", "P", "Dane dokumentu, rejestracji, nazwa pola, wartość, wprowadził");
    }
    else if (maska == "widwpl")
    {
      // The WidokParam keys repeat under several masks (widpar, widwpl, widpoz, widsta). The
      // layout each one produces is decided by the mask branch in Drukuj.
      DodajSzablon(lista, "WidokParam1", "Kartoteka", "P", "Dane dokumentu, nazwa kontrahenta, kwota, data wpłaty");
      DodajSzablon(lista, "WidokParam2", "Kartoteka", "P", "Dane dokumentu, nazwa kontrahenta, kwota, data wpłaty, uwagi");
    }
    else if (maska == "widpoz")
    {
      // These two keys match the WidokParam1 and WidokParam2 layouts built in RaportPozycje.
      DodajSzablon(lista, "WidokParam1", "Kartoteka", "P", "Dane dokumentu, nazwa towaru, usługi, ilość, jm, uwagi");
      DodajSzablon(lista, "WidokParam2", "Kartoteka", "P", "Dane dokumentu, nazwa kontrahenta, nazwa towaru, usługi, ilość, jm, uwagi");
    }
    else if (maska == "widsta")
    {
      // Same key names as the other view masks, with VAT-rate columns in the description.
      DodajSzablon(lista, "WidokParam1", "Kartoteka", "P", "Dane dokumentu, wartość netto, stawka vat, wartość brutto, uwagi");
      DodajSzablon(lista, "WidokParam2", "Kartoteka", "P", "Dane dokumentu, nazwa kontrahenta, wartość netto, stawka vat, wartość brutto, uwagi");
    }
    else if (maska == "widplk")
    {
      // These three keys match the WidokPliki1–3 branches in RaportPliki.
      DodajSzablon(lista, "WidokPliki1", "Kartoteka", "P", "Dane dokumentu, nazwa pliku, typ, dodał, data");
      DodajSzablon(lista, "WidokPliki2", "Kartoteka", "P", "Dane rejestracji, nazwa pliku, typ, dodał, data");
      DodajSzablon(lista, "WidokPliki3", "Kartoteka", "P", "Dane dokumentu, rejestracji, nazwa pliku, typ, dodał, data");
    }
    else if (maska == "REJZAK")
    {
      // The single-template administrative masks below each add one portrait listing.
      DodajSzablon(lista, "RejestryZak1", "Kartoteka", "P", "Nr, Grupa, Symbol, Nazwa, Szablon numeru, Zerowanie numeru");
    }
    else if (maska == "DOKZAK")
    {
      DodajSzablon(lista, "DokumentZak1", "Kartoteka", "P", "Nr, Grupa, Symbol, Nazwa, Rejestr");
    }
    else if (maska == "USERS")
    {
      DodajSzablon(lista, "Użytkownicy1", "Kartoteka", "P", "Nr, Grupa, Login, Admin, Pokój, Telefon");
    }
    else if (maska == "GRPREJZAK")
    {
      DodajSzablon(lista, "GrupyRejKor1", "Kartoteka", "P", "Nr, Nazwa grupy");
    }
    else if (maska == "GRPUSERS")
    {
      DodajSzablon(lista, "GrupyUżytkow1", "Kartoteka", "P", "Nr, Nazwa grupy");
    }
    else if (maska == "STATREJ")
    {
      // The statistics templates are landscape ("L") because their tables carry eight count
      // columns.
      DodajSzablon(lista, "StatystakaRej1", "Kartoteka", "L", "Grupa rejestrów, nazwa rejestru, liczba wprowadzonych dokumentów");
    }
    else if (maska == "STATDOK")
    {
      // Pairs with RaportStatDokum, which Drukuj calls for mask STATDOK.
      DodajSzablon(lista, "StatystakaDok", "Kartoteka", "L", "Nazwa rejestru, Nazwa dokumentu, liczba dokumentów");
    }
    else if (maska == "STATUSERS")
    {
      // Pairs with RaportStatUsers, which Drukuj calls for mask STATUSERS.
      DodajSzablon(lista, "StatystakaUżyt", "Kartoteka", "L", "Grupa użytkowników, Nazwa użytkownika, liczba dokumentów");
    }
    else if (maska.Substring( 0, 4 ) == "GRAF")
    {
      DodajSzablon(lista, "Plik1", "Grafika", "P", "Dane dokumentu, grafika");
    }
  }

  //-----------------------------------------
  static private void DodajSzablon(ListView lista, string par_maska, string par_rodzaj, string par_orientacja, string par_nazwa)
  {
    // Builds one ListView row for a template. Callers read the template key from Tag, not from the
    // visible text.
    ListViewItem wart;
    wart = new ListViewItem();
    // Tag carries the template key, which is later passed on as par_szablon.
    wart.Tag = par_maska;
    wart.Text = par_rodzaj;
    // SubItems are added in column order, so the description lands in the second column and the
    // orientation in the third, even though the parameters arrive in the order orientation, then
    // name.
    wart.SubItems.Add(par_nazwa);
    wart.SubItems.Add(par_orientacja);
    // Appends to the list; duplicate keys are not checked, so calling twice with the same key
    // shows two rows.
    lista.Items.Add(wart);
  }

  //-----------------------------------------
  static public void Parametry(DataGridView grid, string maska, string rodzaj, string szablon, ParametryRaportu parrap, string par_drukarka)
  {
    // Clears the grid so that only the parameters of the currently selected template stay readable
    // through FunRapSys.ParametrOdczyt.
    grid.Rows.Clear();
    // Outer branches pick the mask; inner branches pick the kind and sometimes the template key.
    // The Adres block at the end then appends envelope parameters for any mask.
    if (maska == "FADOK")
    {
      if (rodzaj == "Kartoteka")
      {
        // Argument order: grid, mask, parameter name, label, editor type, semicolon-separated
        // choices, default, then two more values; the range parameters also pass parrap.rej_docs.
        // The name is the key the printing code reads back.
        FunRapSys.ParamertDodaj(grid, maska, "@d.dok_id", "Zakres drukowania", "Lista", "Kartoteka;Zaznaczone wiersze", "", "", parrap.rej_docs);
        // The chosen "podpis" text is split on commas by DrukujElement. A choice with one comma,
        // such as "Udostępnił, Potwierdzam otrzymanie", therefore prints two signature blocks,
        // while "(brak)" prints none.
        FunRapSys.ParamertDodaj(grid, maska, "podpis", "Linia podpisu", "Lista", "(brak);Utworzył;Udostępnił, Potwierdzam otrzymanie", "", "", "");
      }
      if (rodzaj == "Dokument")
      {
        // RaportDokument reads "kopie" together with parrap.filtr to decide whether the original
        // or the copy label is printed on the page.
        FunRapSys.ParamertDodaj(grid, maska, "kopie", "Oznaczenie egzemplarza", "Lista", "(brak);Oryginał;Kopia;Oryginał + Kopia", "(brak)", "", "");
        // Dokument1 gets no address or vertical-offset parameters, because only the Dokument2
        // layout prints a correspondence address and Drukuj applies "przespion" only to Dokument2.
        if (szablon == "Dokument1")
        {
          // "tylrozkor" = "Tak" makes RaportDokument use the self-join queries that print only the
          // correction positions whose amounts changed.
          FunRapSys.ParamertDodaj(grid, maska, "tylrozkor", "Drukuj tylko różnice korekty", "Tak/Nie", "", "Tak", "", "");
          FunRapSys.ParamertDodaj(grid, maska, "notatki", "Drukuj notatki", "Tak/Nie", "", "Nie", "", "");
          // The default "Wystawił" has no comma, so DrukujElement prints a single signature block
          // filled with the document's wystawil name.
          FunRapSys.ParamertDodaj(grid, maska, "podpis", "Linia podpisu", "Lista", "(brak);Wystawił;Wystawił, Potwierdzam odbiór dokumentu;Wystawił, Potwierdzam odbiór towaru;Wystawił, Potwierdzam wykonanie usługi", "Wystawił", "", "");
        }
        else
        {
          // RaportDokument prints this text as the correspondence address. If it is left blank or
          // whitespace, the buyer's name and address from the document row are printed instead.
          FunRapSys.ParamertDodaj(grid, maska, "adres", "Nazwa i adres korespondencyjny\n(jeżeli inny niż kontrahenta)\n(nowa linia - Shift+Enter)", "Tekst[255]", "", "", "", "");
          // Drukuj parses this as whole millimetres and converts it to hundredths of an inch. Text
          // that is not an integer leaves the offset at 0.
          FunRapSys.ParamertDodaj(grid, maska, "przespion", "Przesunięcie w pionie (+/-) [mm]", "Text[10]", "", "0", "", "");
          FunRapSys.ParamertDodaj(grid, maska, "tylrozkor", "Drukuj tylko różnice korekty", "Tak/Nie", "", "Tak", "", "");
          FunRapSys.ParamertDodaj(grid, maska, "notatki", "Drukuj notatki", "Tak/Nie", "", "Nie", "", "");
          FunRapSys.ParamertDodaj(grid, maska, "podpis", "Linia podpisu", "Lista", "(brak);Wystawił;Wystawił, Potwierdzam odbiór dokumentu;Wystawił, Potwierdzam odbiór towaru;Wystawił, Potwierdzam wykonanie usługi", "Wystawił", "", "");
        }
      }
      if (rodzaj == "Adres")
      {
        // The envelope range parameter puts "Zaznaczone wiersze" first, while the listing range
        // parameters put "Kartoteka" first, so the two kinds offer their options in opposite
        // order.
        FunRapSys.ParamertDodaj(grid, maska, "$d.dok_id", "Zakres drukowania", "Lista", "Zaznaczone wiersze;Kartoteka", "", "", parrap.rej_docs);
      }
    }
    else if (maska == "RPZAK")
    {
      // Mask RPZAK adds the same parameters whatever the kind or template. Their names start with
      // '#', unlike the '@' and '$' range names used by the other masks.
      FunRapSys.ParamertDodaj(grid, maska, "#r__nazwa", "Symbol rejestru", "Tekst[50]", "", "", "", "");
      FunRapSys.ParamertDodaj(grid, maska, "#rej_numer", "Lp. rejestru", "Tekst[50]", "", "", "", "");
      FunRapSys.ParamertDodaj(grid, maska, "#rej_data", "Data rejestracji", "Text[10]", "", "", "", "");
      FunRapSys.ParamertDodaj(grid, maska, "#sd__symbol", "Symbol dokumentu", "Tekst[10]", "", "", "", "");
      FunRapSys.ParamertDodaj(grid, maska, "#dok_numer", "Numer dokumentu", "Tekst[50]", "", "", "", "");
      FunRapSys.ParamertDodaj(grid, maska, "#dok_data", "Data dokumentu", "Data", "", "", "", "");
      FunRapSys.ParamertDodaj(grid, maska, "#dok_dotyczy", "Dotyczy", "Tekst[50]", "", "", "", "");
      FunRapSys.ParamertDodaj(grid, maska, "#dok_uwagi", "Pole 2", "Tekst[50]", "", "", "", "");
      FunRapSys.ParamertDodaj(grid, maska, "#u0__symbol", "Wprowadził (symbol)", "Tekst[10]", "", "", "", "");
      FunRapSys.ParamertDodaj(grid, maska, "#do__symbol", "Dostawca (symbol)", "Tekst[10]", "", "", "", "");
      FunRapSys.ParamertDodaj(grid, maska, "#u2__symbol", "Odbiorca (symbol)", "Tekst[10]", "", "", "", "");
      // Every mask that prints a listing ends with this same "podpis" choice list, and the report
      // methods read it through DrukujElement.
      FunRapSys.ParamertDodaj(grid, maska, "podpis", "Linia podpisu", "Lista", "(brak);Utworzył;Udostępnił, Potwierdzam otrzymanie", "", "", "");
    }
    else if (maska == "SWKON")
    {
      if (rodzaj == "Dokument")
      {
        // RaportKontrahenci reads "przedstawiciele" and, when it is "Tak", queries and prints the
        // contractor's representatives under the contractor details.
        FunRapSys.ParamertDodaj(grid, maska, "przedstawiciele", "Drukuj przedstawicieli kontrahenta", "Tak/Nie", "", "Tak", "", "");
        FunRapSys.ParamertDodaj(grid, maska, "podpis", "Linia podpisu", "Lista", "(brak);Utworzył;Udostępnił, Potwierdzam otrzymanie", "", "", "");
      }
      else if (rodzaj == "Kartoteka")
      {
        // Same range-parameter pattern as for FADOK, but keyed on the contractor id column.
        FunRapSys.ParamertDodaj(grid, maska, "@s.kon_id", "Zakres drukowania", "Lista", "Kartoteka;Zaznaczone wiersze", "", "", parrap.rej_docs);
        FunRapSys.ParamertDodaj(grid, maska, "podpis", "Linia podpisu", "Lista", "(brak);Utworzył;Udostępnił, Potwierdzam otrzymanie", "", "", "");
      }
      else if (rodzaj == "Adres")
      {
        // For Adres the range parameter comes first; the envelope layout parameters are appended
        // by the block at the end of this method.
        FunRapSys.ParamertDodaj(grid, maska, "$kon_id", "Zakres drukowania", "Lista", "Zaznaczone wiersze;Kartoteka", "", "", parrap.rej_docs);
      }
    }
    else if (maska == "SWPRZ")
    {
      if (rodzaj == "Dokument")
      {
        // The representatives document template offers only a signature choice.
        FunRapSys.ParamertDodaj(grid, maska, "podpis", "Linia podpisu", "Lista", "(brak);Utworzył;Udostępnił, Potwierdzam otrzymanie", "", "", "");
      }
      else if (rodzaj == "Kartoteka")
      {
        // The listing range is keyed on the representative id.
        FunRapSys.ParamertDodaj(grid, maska, "@s.przed_id", "Zakres drukowania", "Lista", "Kartoteka;Zaznaczone wiersze", "", "", parrap.rej_docs);
      }
      else if (rodzaj == "Adres")
      {
        // Envelope range for representatives; the shared Adres block follows.
        FunRapSys.ParamertDodaj(grid, maska, "$przed_id", "Zakres drukowania", "Lista", "Zaznaczone wiersze;Kartoteka", "", "", parrap.rej_docs);
      }
    }
    else if (maska == "SWPRA")
    {
      // Staff masks have no envelope kind, so only Dokument and Kartoteka are handled here.
      if (rodzaj == "Dokument")
      {
        FunRapSys.ParamertDodaj(grid, maska, "podpis", "Linia podpisu", "Lista", "(brak);Utworzył;Udostępnił, Potwierdzam otrzymanie", "", "", "");
      }
      else if (rodzaj == "Kartoteka")
      {
        // The staff listing range is keyed on the user id.
        FunRapSys.ParamertDodaj(grid, maska, "@s.user_id", "Zakres drukowania", "Lista", "Kartoteka;Zaznaczone wiersze", "", "", parrap.rej_docs);
      }
    }
    else if (maska == "widpar" | maska == "widplk" | maska == "widpoz" | maska == "widsta" | maska == "widwpl")
    {
      // Only the listing kind gets a range choice; the signature choice below is added for every
      // kind of these view masks.
      if (rodzaj == "Kartoteka")
        FunRapSys.ParamertDodaj(grid, maska, "@dok_id", "Zakres drukowania", "Lista", "Kartoteka;Zaznaczone wiersze", "", "", parrap.rej_docs);
      // Runs for any kind of the five view masks, including kinds that have no range parameter.
      FunRapSys.ParamertDodaj(grid, maska, "podpis", "Linia podpisu", "Lista", "(brak);Utworzył;Udostępnił, Potwierdzam otrzymanie", "", "", "");
    }
    else if (maska == "REJZAK" | maska == "DOKZAK" | maska == "USERS" | maska == "GRPREJZAK" | maska == "GRPUSERS")
    {
      // The administrative list masks share only the signature choice.
      FunRapSys.ParamertDodaj(grid, maska, "podpis", "Linia podpisu", "Lista", "(brak);Utworzył;Udostępnił, Potwierdzam otrzymanie", "", "", "");
    }
    else if (maska == "STATREJ" | maska == "STATDOK" | maska == "STATUSERS")
    {
      // The statistics masks also offer only the signature choice; RaportStatRejestr does not read
      // it, while RaportStatDokum and RaportStatUsers do.
      FunRapSys.ParamertDodaj(grid, maska, "podpis", "Linia podpisu", "Lista", "(brak);Utworzył;Udostępnił, Potwierdzam otrzymanie", "", "", "");
    }
    else if (maska.Substring( 0, 4 ) == "GRAF")
    {
      // Every GRAF mask except GRAFUSERS gets the option to print the document signature; user
      // graphics skip it.
      if (maska != "GRAFUSERS")
        FunRapSys.ParamertDodaj(grid, maska, "rejestr", "Drukuj sygnaturę dokumentu", "Tak/Nie", "", "Tak", "", "");
      // "nazwa" and "skala" are added for every GRAF mask and default to "Tak" and "Nie".
      FunRapSys.ParamertDodaj(grid, maska, "nazwa", "Drukuj nazwę załącznika", "Tak/Nie", "", "Tak", "", "");
      FunRapSys.ParamertDodaj(grid, maska, "skala", "Zachowaj proporcje grafiki", "Tak/Nie", "", "Nie", "", "");
    }

    // This block runs after the mask chain for any mask, so every Adres template gets the envelope
    // settings below, appended after its range parameter.
    if (rodzaj == "Adres")
    {
      // RaportAdres draws the recipient block in every case; "nadawca" and "oplata" switch the
      // sender and fee blocks on when set to "Tak", and "ramki" switches on the outlines.
      FunRapSys.ParamertDodaj(grid, maska, "adresat", "Drukuj dane adresata", "Tak/Nie", "Tak", "", "", "");
      FunRapSys.ParamertDodaj(grid, maska, "nadawca", "Drukuj dane nadawcy", "Tak/Nie", "Tak", "", "", "");
      FunRapSys.ParamertDodaj(grid, maska, "oplata", "Drukuj sygnaturę opłaty", "Tak/Nie", "Nie", "", "", "");
      // "0,0" means automatic placement: RaportAdresRamka ignores that exact value and also
      // ignores any part that is zero, negative or not an integer.
      FunRapSys.ParamertDodaj(grid, maska, "aprzes", "Adresat - przes. X,Y [mm] (0,0=auto)", "Tekst[10]", "0,0", "", "", "");
      // "(auto)" keeps the font size computed from the block height; a number replaces it with
      // that size in points.
      FunRapSys.ParamertDodaj(grid, maska, "afont", "Adresat - wielkość czcionki", "Lista", "(auto);10;12;14;16;18;22;26;32;48", "", "", "");
      // Newlines typed into this text are drawn as separate lines, since DrawString breaks at
      // '\n'.
      FunRapSys.ParamertDodaj(grid, maska, "nnazwa", "Nadawca - nazwa, adres\n(nowa linia - Shift+Enter)", "Tekst[255]", "", "", "", "");
      FunRapSys.ParamertDodaj(grid, maska, "nprzes", "Nadawca - przes. X,Y [mm] (0,0=auto)", "Tekst[10]", "0,0", "", "", "");
      FunRapSys.ParamertDodaj(grid, maska, "nfont", "Nadawca - wielkość czcionki", "Lista", "(auto);6;7;8;9;10;12;14;16;18", "", "", "");
      FunRapSys.ParamertDodaj(grid, maska, "onazwa", "Opłata - tekst sygnatury\n(nowa linia - Shift+Enter)", "Tekst[255]", "", "", "", "");
      FunRapSys.ParamertDodaj(grid, maska, "oprzes", "Opłata - przes. X,Y [mm] (0,0=auto)", "Tekst[10]", "0,0", "", "", "");
      FunRapSys.ParamertDodaj(grid, maska, "ofont", "Opłata - wielkość czcionki", "Lista", "(auto);6;7;8;9;10;12;14;16;18", "", "", "");
      // Adding "ramki" draws a red outline around the printable area and a blue outline around
      // each text block, which helps when adjusting offsets.
      FunRapSys.ParamertDodaj(grid, maska, "ramki", "Pokaż ramki tekstów", "Tak/Nie", "Nie", "", "", "");
    }
  }

  //--------------------------------------------------
  static public bool Drukuj(string par_rodzaj, string par_szablon, int par_strona, bool par_dzielwiersz, DataGridView grid, PrintPageEventArgs e, XGraphics gfx, ParametryRaportu parrap, ParametryDruku pardruk, OleDbDataReader par_rd, OleDbDataReader par_rdsum, string par_filtr)
  {
    // Vertical offset for the header, in hundredths of an inch. It stays 0 for every kind and
    // template except the Dokument2 document.
    int wsp_x = 0;

    // przesuniecie dokumentu w pionie
    if (par_rodzaj == "Dokument" & par_szablon == "Dokument2")
    {
      // A blank or non-integer "przespion" makes TryParse fail and leaves wsp_x at 0, so nothing
      // is shifted.
      int.TryParse(FunRapSys.ParametrOdczyt("przespion", grid), out wsp_x);
      // Converts millimetres to hundredths of an inch: 10 mm → 10 / 25.4 × 100 = 39.37 → 39, and
      // −5 mm → −19.69 → −20.
      if (wsp_x != 0)
        wsp_x = (int)Math.Round((float)wsp_x / 25.4f * 100f, 0);
    }

    // ustawienia marginesow
    bool par_pusty = FunRapSys.ParametrOdczyt("naglowek", grid) == "Nie";
    // The header is drawn before the body, with wsp_x moving it vertically and par_strona passed
    // on. par_pusty is true only when the "naglowek" parameter reads exactly "Nie".
    FunRapSys.RaportNaglowek(par_rodzaj, par_pusty, wsp_x, par_strona, e, gfx);
    // The same variable is reused for the footer, recomputed from "stopka".
    par_pusty = FunRapSys.ParametrOdczyt("stopka", grid) == "Nie";
    // Header and footer are drawn on every page before dispatch, so they appear even for masks
    // with no report branch.
    FunRapSys.RaportStopka(par_rodzaj, par_pusty, par_strona, e, gfx);

    // wydruk wg maski
    if (parrap.maska == "FADOK")
      return RaportKartoteka(par_rodzaj, par_szablon, par_strona, par_dzielwiersz, grid, e, gfx, parrap, pardruk, par_rd, par_rdsum, par_filtr);
    else if (parrap.maska == "RPZAK")
      return RaportKartoteka(par_rodzaj, par_szablon, par_strona, par_dzielwiersz, grid, e, gfx, parrap, pardruk, par_rd, par_rdsum, par_filtr);
    else if (parrap.maska == "SWKON")
      return RaportKontrahenci(par_rodzaj, par_szablon, par_strona, par_dzielwiersz, grid, e, gfx, parrap, pardruk, par_rd, par_rdsum, par_filtr);
    else if (parrap.maska == "widpoz")
      return RaportPozycje(par_rodzaj, par_szablon, par_strona, par_dzielwiersz, grid, e, gfx, parrap, par_rd, par_rdsum, par_filtr);
    else if (parrap.maska == "widplk")
      return RaportPliki(par_rodzaj, par_szablon, par_strona, par_dzielwiersz, grid, e, gfx, parrap, par_rd, par_rdsum, par_filtr);
    else if (parrap.maska == "STATREJ")
      return RaportStatRejestr(par_szablon, par_strona, par_dzielwiersz, grid, e, gfx, parrap, par_rd, par_rdsum);
    else if (parrap.maska == "STATDOK")
      return RaportStatDokum(par_szablon, par_strona, par_dzielwiersz, grid, e, gfx, parrap, par_rd, par_rdsum);
    else if (parrap.maska == "STATUSERS")
      return RaportStatUsers(par_szablon, par_strona, par_dzielwiersz, grid, e, gfx, parrap, par_rd, par_rdsum);

    // A mask matched by none of the branches above returns false, after only the header and footer
    // have been drawn.
    return false;
  }
  //-----------------------------------------
  static private bool RaportKartoteka(string par_rodzaj, string par_szablon, int par_strona, bool par_dzielwiersz, DataGridView grid, PrintPageEventArgs e, XGraphics gfx, ParametryRaportu parrap, ParametryDruku pardruk, OleDbDataReader rd, OleDbDataReader rdsum, string filtr)
  {
    // dalej is passed into every drawing call and overwritten with its result. The method returns
    // its negation, so a true dalej at the end yields false.
    bool dalej = true;
    // Row counter handed to the drawing calls; "wsp_tab++" passes the current value and then
    // advances it.
    int wsp_tab = 1;
    List<FunRapSys.Kolumna> tab = new List<FunRapSys.Kolumna>();

    if (par_rodzaj == "Kartoteka")
    {
      // Title and subtitle are printed only for the listing kind; the document and envelope kinds
      // build their own content below.
      dalej = FunRapSys.DrukujText("Tytul0", 0, 100, 0, parrap.tytul, e, gfx, dalej, 0);
      // Replaces each backslash with " / " and writes the result back into parrap, so later pages
      // see the already converted subtitle. Since no backslashes remain, repeating the replacement
      // changes nothing.
      parrap.podtytul = parrap.podtytul.Replace("\\", " / ");
      dalej = FunRapSys.DrukujText("Tytul1", 0, 100, 0, parrap.podtytul, e, gfx, dalej, 0);
      dalej = FunRapSys.DrukujOdstep("Odstep", e, dalej, 0);
      // Prints the active filter text under the title so the listing shows which rows it covers.
      dalej = FunRapSys.DrukujText("Normal", 0, 100, 0, "Filtr: " + filtr, e, gfx, dalej, wsp_tab++);
      if (par_szablon == "Kartoteka1")
      {
        // TabKolAdd takes header, width, field and format. Widths appear as "0", as percentages
        // such as "100%", or as plain numbers such as "80", and each report mixes these forms.
        FunRapSys.TabKolAdd(tab, "Dokum.", "0", "symbol", "text");
        FunRapSys.TabKolAdd(tab, "Nr dokumentu", "0", "numer", "prawo");
        FunRapSys.TabKolAdd(tab, "Data wyst.", "0", "data", "data");
        FunRapSys.TabKolAdd(tab, "Nazwa kontrahenta", "100%", "kon_nazwa", "text");
        FunRapSys.TabKolAdd(tab, "Wartość netto", "0", "netto", "waluta");
        FunRapSys.TabKolAdd(tab, "Kwota VAT", "0", "vat", "waluta");
        FunRapSys.TabKolAdd(tab, "Wartość brutto", "0", "brutto", "waluta");
        // DrukujRapTabele consumes rows from rd and totals from rdsum. Its return value replaces
        // dalej, so whatever it returns decides the signature step and this method's result.
        dalej = FunRapSys.DrukujRapTabele(0, 100, 0, par_dzielwiersz, tab, e, gfx, dalej, rd, rdsum, 0, ref wsp_tab);
      }
      else if (par_szablon == "Kartoteka2")
      {
        // Pipe-separated segments stack several values in one cell. Header, field and format
        // strings must have the same number of segments in the same order, since each header pairs
        // with the field and format at its position.
        FunRapSys.TabKolAdd(tab, "Dokument|Nr dokumentu", "0", "symbol|numer", "text|lewo");
        FunRapSys.TabKolAdd(tab, "Data wyst.|Data sprz.", "0", "data|datasp", "data|text");
        FunRapSys.TabKolAdd(tab, "Podstawa wystawienia|Wydane wg", "30%", "podstawa|wydane", "text|text");
        // "#kon_adres" is not a column: WyliczPole builds it by joining postal code, city and
        // street from the row and trimming the result.
        FunRapSys.TabKolAdd(tab, "Nazwa|Adres kontrahenta|NIP", "70%", "kon_nazwa|#kon_adres|kon_nip", "text|text|text");
        FunRapSys.TabKolAdd(tab, "Wartość netto|Kwota VAT|Wartość brutto", "0", "netto|vat|brutto", "waluta|waluta|waluta");
        dalej = FunRapSys.DrukujRapTabele(0, 100, 0, par_dzielwiersz, tab, e, gfx, dalej, rd, rdsum, 0, ref wsp_tab);
      }
      else if (par_szablon == "Kartoteka3")
      {
        FunRapSys.TabKolAdd(tab, "Dokum.", "0", "symbol", "text");
        // Kartoteka3 fixes percentage widths for its text columns and leaves the amount columns at
        // "0".
        FunRapSys.TabKolAdd(tab, "Nr dokumentu", "10%", "numer", "prawo");
        FunRapSys.TabKolAdd(tab, "Data wyst.", "12%", "data", "data");
        FunRapSys.TabKolAdd(tab, "Nazwa kontrahenta", "30%", "kon_nazwa", "text");
        FunRapSys.TabKolAdd(tab, "Wartość brutto", "10%", "brutto", "waluta");
        FunRapSys.TabKolAdd(tab, "Zapłacono", "0", "zaplacono", "waluta");
        FunRapSys.TabKolAdd(tab, "Do zapłaty", "0", "dozaplaty", "waluta");
        // The "liczba" format is used here for the day count until the payment term.
        FunRapSys.TabKolAdd(tab, "Do tp", "0", "doterminu", "liczba");
        FunRapSys.TabKolAdd(tab, "Forma płatności", "10%", "plat_forma", "text");
        FunRapSys.TabKolAdd(tab, "Dni", "0", "plat_dni", "text");
        FunRapSys.TabKolAdd(tab, "Termin płatności", "15%", "plat_termin", "text");
        dalej = FunRapSys.DrukujRapTabele(0, 100, 0, par_dzielwiersz, tab, e, gfx, dalej, rd, rdsum, 0, ref wsp_tab);
      }
      else if (par_szablon == "Kartoteka4")
      {
        FunRapSys.TabKolAdd(tab, "Dokument|Nr dokumentu", "0", "symbol|numer", "text|prawo");
        FunRapSys.TabKolAdd(tab, "Data wyst.|Data sprz.", "0", "data|datasp", "data|text");
        FunRapSys.TabKolAdd(tab, "Podstawa wystawienia|Wydane wg", "30%", "podstawa|wydane", "text|text");
        FunRapSys.TabKolAdd(tab, "Nazwa|Adres kontrahenta|NIP", "70%", "kon_nazwa|#kon_adres|kon_nip", "text|text|text");
        FunRapSys.TabKolAdd(tab, "Wartość netto|Kwota VAT|Wartość brutto", "0", "netto|vat|brutto", "waluta|waluta|waluta");
        FunRapSys.TabKolAdd(tab, "Uwagi|Notatki", "40%", "uwagi|notatki", "text|text");
        dalej = FunRapSys.DrukujRapTabele(0, 100, 0, par_dzielwiersz, tab, e, gfx, dalej, rd, rdsum, 0, ref wsp_tab);
      }
      else if (par_szablon == "Kartoteka5")
      {
        // Kartoteka5 reads fields with prefixed names (r__symbol, sd__symbol, dok_*), so it needs
        // a reader with those columns, not the columns the other FADOK layouts use.
        FunRapSys.TabKolAdd(tab, "Rejestr", "0", "r__symbol", "text");
        FunRapSys.TabKolAdd(tab, "Dokum.", "0", "sd__symbol", "text");
        FunRapSys.TabKolAdd(tab, "Nr dokumentu", "10%", "dok_numer", "text");
        FunRapSys.TabKolAdd(tab, "Data dok.", "0", "dok_data", "data");
        FunRapSys.TabKolAdd(tab, "Nazwa kontrahenta", "20%", "kon_nazwa", "text");
        FunRapSys.TabKolAdd(tab, "Dotyczy", "12%", "dok_dotyczy", "text");
        // Plain numeric widths ("80") sit alongside percentage widths in the same column list.
        FunRapSys.TabKolAdd(tab, "Wart.brutto", "80", "dok_brutto", "waluta");
        FunRapSys.TabKolAdd(tab, "Do zapłaty", "80", "dok_dozaplaty", "waluta");
        FunRapSys.TabKolAdd(tab, "Termin płat.", "0", "plat_termin", "data");
        FunRapSys.TabKolAdd(tab, "Do TP", "0", "dni_tp", "prawo");
        FunRapSys.TabKolAdd(tab, "Do PD", "0", "dni_pd", "prawo");
        FunRapSys.TabKolAdd(tab, "Do VAT", "0", "dni_vat", "prawo");
        dalej = FunRapSys.DrukujRapTabele(0, 100, 0, par_dzielwiersz, tab, e, gfx, dalej, rd, rdsum, 0, ref wsp_tab);
      }
      // The signature is printed after the table for the listing kind only. If dalej is already
      // false, DrukujElement returns false at once and prints nothing.
      dalej = DrukujElement("podpis", "", grid, e, gfx, dalej, ref wsp_tab);
    }
    if (par_rodzaj == "Dokument")
    {
      // The document kind returns straight away with RaportDokument's result. That method opens
      // its own reader for parrap.dok_id and does not read from the rd passed here.
      return RaportDokument(par_szablon, par_strona, par_dzielwiersz, grid, e, gfx, parrap, rd);
    }
    if (par_rodzaj == "Adres")
    {
      // The first Read only checks that the incoming reader has at least one row. On an empty
      // reader a message is printed and false is returned.
      if (!rd.Read())
      {
        dalej = FunRapSys.DrukujText("Text", 0, 100, 0, "Brak danych. Raport nie może zostać utworzony.", e, gfx, dalej, wsp_tab++);
        return false;
      }
      else
      {
        // Overwrites parrap.komenda with the lookup query, so code that reads komenda afterwards
        // sees this query, not the listing query.
        parrap.komenda = "SELECT * FROM infak_dokumenty WHERE dok_id = " + parrap.dok_id.ToString();
        rd = FunBaza.ExecuteReader(parrap.komenda);
        // If the document row is missing, the reader is closed and control falls through to return
        // !dalej; dalej is still true there, so false is returned.
        if (rd.Read())
        {
          // Postal code and city are joined with one space into the third address line.
          string par_nazwa = rd["kon_nazwa"].ToString();
          string par_ulica = rd["kon_adres"].ToString();
          string par_miasto = rd["kon_kodpocz"].ToString() + " " + rd["kon_miasto"].ToString();
          // The reader is closed before drawing, because the three values have already been copied
          // into strings.
          rd.Close();
          return RaportAdres(par_szablon, par_strona, grid, e, gfx, parrap, pardruk, par_nazwa, par_ulica, par_miasto);
        }
        // Reached only when the lookup found no row.
        rd.Close();
      }
    }
    // For the listing kind this reports the negation of the last drawing result.
    return !dalej;
  }
  //-------------------------------------------------
  static private bool RaportAdres(string par_szablon, int par_strona, DataGridView grid, PrintPageEventArgs e, XGraphics gfx, ParametryRaportu parrap, ParametryDruku pardruk, string par_nazwa, string par_ulica, string par_miasto)
  {
    // dalej is never changed in this method, so it always returns false.
    bool dalej = true;
    // Red outline for the printable-area frame, drawn only when "ramki" is "Tak".
    Brush ramka_pedzel = new SolidBrush(System.Drawing.Color.Red);
    Pen ramka_pioro = new Pen(ramka_pedzel);
    int strona_lewo, strona_gora, strona_szer, strona_wys, okno_adres_przes_gora, ina;
    string pokaz_ramki;
    int okno_adres_przes_lewo, okno_adres_wys, okno_adres_szer, font_size;
    string par_przesuniecie, par_font, par_tekst, par_pomin;

    // PrintableArea is given in hundredths of an inch; its location is rounded to whole units for
    // the integer rectangle.
    strona_lewo = Point.Round(e.PageSettings.PrintableArea.Location).X;
    strona_gora = Point.Round(e.PageSettings.PrintableArea.Location).Y;
    strona_szer = e.PageSettings.PrintableArea.Size.ToSize().Width;
    strona_wys = e.PageSettings.PrintableArea.Size.ToSize().Height;
    okno_adres_przes_lewo = strona_lewo;
    okno_adres_przes_gora = strona_gora;
    // In portrait mode the rectangle call below receives the printable width and then the
    // printable height as its size, because of how these two variables are assigned.
    okno_adres_wys = strona_szer;
    okno_adres_szer = strona_wys;

    // In landscape the frame's left comes from the printable top, and its top is the right-hand
    // margin. For example, paper width 1169, printable width 1130 and left 20 give 1169 − 1130 −
    // 20 = 19.
    if (e.PageSettings.Landscape)
    {
      okno_adres_przes_lewo = strona_gora;
      ina = e.PageSettings.PaperSize.Width - e.PageSettings.PrintableArea.Size.ToSize().Width - strona_lewo;
      okno_adres_przes_gora = ina;
      okno_adres_wys = strona_wys;
      okno_adres_szer = strona_szer;
    }

    // definicja ramek w oknie 
    pokaz_ramki = FunRapSys.ParametrOdczyt("ramki", grid);
    // The frame outlines the printable area only; the text blocks below are placed from paper-size
    // fractions, not from this area.
    if (pokaz_ramki == "Tak")
      e.Graphics.DrawRectangle(ramka_pioro, okno_adres_przes_lewo, okno_adres_przes_gora, okno_adres_wys, okno_adres_szer);

    // adres adresata
    strona_wys = e.PageSettings.PaperSize.Height; // wysokosc strony
    strona_szer = e.PageSettings.PaperSize.Width; // szerokosc strony
    // The recipient block starts at half the paper height and width and is 40% of each. On an 827
    // × 1169 sheet: top 584, left 413, height 467, width 330.
    okno_adres_przes_gora = (int)(strona_wys * 0.5);
    okno_adres_przes_lewo = (int)(strona_szer * 0.5);
    okno_adres_wys = (int)(strona_wys * 0.4);
    okno_adres_szer = (int)(strona_szer * 0.4);
    // Default font size is the block height divided by 22: for 467 that is 21.2, truncated to 21.
    font_size = (int)(okno_adres_wys / 22f);
    par_przesuniecie = FunRapSys.ParametrOdczyt("aprzes", grid);
    par_font = FunRapSys.ParametrOdczyt("afont", grid);
    // Name, street, and postal code with city become three lines joined by '\n'.
    par_tekst = par_nazwa + "\n" + par_ulica + "\n" + par_miasto;
    // Arguments are passed by position; RaportAdresRamka combines its first four values with the
    // paper width when it places the block, as traced in that method.
    RaportAdresRamka(okno_adres_przes_gora, okno_adres_przes_lewo, okno_adres_wys, okno_adres_szer, font_size, pokaz_ramki, strona_wys, strona_szer, par_przesuniecie, par_font, e, gfx, par_tekst);

    // rozmieszczenie danych nadawcy
    par_pomin = FunRapSys.ParametrOdczyt("nadawca", grid);
    // The sender block is drawn only when "nadawca" is exactly "Tak"; any other value skips it.
    if (par_pomin == "Tak")
    {
      // The top offset is also taken from the paper width: on an 827-wide sheet both offsets are
      // 82.
      okno_adres_przes_gora = (int)(strona_szer * 0.1);
      okno_adres_przes_lewo = (int)(strona_szer * 0.1);
      okno_adres_wys = (int)(strona_wys * 0.3);
      okno_adres_szer = (int)(strona_szer * 0.2);
      // A smaller default font: height 30% of the page divided by 28, e.g. 350 → 12.
      font_size = (int)(okno_adres_wys / 28f);
      par_przesuniecie = FunRapSys.ParametrOdczyt("nprzes", grid);
      par_font = FunRapSys.ParametrOdczyt("nfont", grid);
      par_tekst = FunRapSys.ParametrOdczyt("nnazwa", grid);
      // An empty sender text is replaced by a visible placeholder, so the block still shows where
      // it would be printed.
      if (par_tekst.Length == 0)
        par_tekst = "(brak) - zdefiniuj parametr szablonu";
      RaportAdresRamka(okno_adres_przes_gora, okno_adres_przes_lewo, okno_adres_wys, okno_adres_szer, font_size, pokaz_ramki, strona_wys, strona_szer, par_przesuniecie, par_font, e, gfx, par_tekst);
    }

    // rozmieszczenie danych platnika placacego za przesylke
    par_pomin = FunRapSys.ParametrOdczyt("oplata", grid);
    // The fee block follows the same pattern as the sender block, driven by "oplata".
    if (par_pomin == "Tak")
    {
      okno_adres_przes_gora = (int)(strona_wys * 0.6);
      okno_adres_przes_lewo = (int)(strona_szer * 0.1);
      okno_adres_wys = (int)(strona_wys * 0.35);
      okno_adres_szer = (int)(strona_szer * 0.2);
      // Default font: height 35% of the page divided by 30, e.g. 409 → 13.
      font_size = (int)(okno_adres_wys / 30f);
      par_przesuniecie = FunRapSys.ParametrOdczyt("oprzes", grid);
      par_font = FunRapSys.ParametrOdczyt("ofont", grid);
      par_tekst = FunRapSys.ParametrOdczyt("onazwa", grid);
      if (par_tekst.Length == 0)
        par_tekst = "(brak) - zdefiniuj parametr szablonu";
      RaportAdresRamka(okno_adres_przes_gora, okno_adres_przes_lewo, okno_adres_wys, okno_adres_szer, font_size, pokaz_ramki, strona_wys, strona_szer, par_przesuniecie, par_font, e, gfx, par_tekst);
    }

    // Always false, since dalej stays true throughout.
    return !dalej;
  }

  //------------------------------------------------------
  static private void RaportAdresRamka(int okno_adres_przes_lewo, int okno_adres_przes_gora, int okno_adres_szer, int okno_adres_wys, int font_size, string pokaz_ramki, int strona_wys, int strona_szer, string par_przesuniecie, string par_font, PrintPageEventArgs e, XGraphics gfx, string par_tekst)
  {
    // Draws one text block: first applies the user offsets and font size, then either draws the
    // text straight (landscape) or rotated 90° into a frame measured from the right paper edge
    // (portrait).
    int poz, mm_x, mm_y;

    // przesuniecie okna podane w milimetrach
    if (par_przesuniecie.Length > 0 & par_przesuniecie != "0,0")
    {
      // Splits "X,Y" at the first comma; poz > 0 requires at least one character before it.
      // "20,15" gives X 20 mm → 78.7 → 79 and Y 15 mm → 59.1 → 59.
      poz = par_przesuniecie.IndexOf(",");
      if (poz > 0)
      {
        mm_x = 0;
        // Only a positive integer replaces the computed value, so "0,30" keeps the automatic first
        // offset and moves only the second one.
        if (int.TryParse(par_przesuniecie.Substring(0, poz), out mm_x) && mm_x > 0)
          okno_adres_przes_lewo = (int)Math.Round((float)mm_x / 25.4f * 100f, 0);
        mm_y = 0;
        if (int.TryParse(par_przesuniecie.Substring(poz + 1), out mm_y) && mm_y > 0)
          okno_adres_przes_gora = (int)Math.Round((float)mm_y / 25.4f * 100f, 0);
      }
    }
    // In portrait the frame's x is measured back from the right paper edge. For the recipient
    // block on an 827-wide sheet (first four arguments 584, 413, 467, 330) this gives ramka_x =
    // 827 − 413 − 330 = 84 and ramka_y = 584.
    int ramka_x = strona_szer - okno_adres_przes_gora - okno_adres_wys;
    int ramka_y = okno_adres_przes_lewo;
    // In portrait the frame's width and height come from the fourth and third parameters
    // respectively, because the text is rotated.
    int ramka_szer = okno_adres_wys;
    int ramka_wys = okno_adres_szer;

    // wielkosc czcionki
    if (par_font.Length > 0 & par_font != "(auto)")
    {
      int rozmiar = 0;
      // Only a positive integer overrides the size; "(auto)", blank or text keeps the computed
      // size.
      if (int.TryParse(par_font, out rozmiar) && rozmiar > 0)
        font_size = rozmiar;
    }

    // In landscape the four parameters are used directly as the rectangle, with no rotation.
    if (e.PageSettings.Landscape)
    {
      ramka_x = okno_adres_przes_lewo;
      ramka_y = okno_adres_przes_gora;
      ramka_szer = okno_adres_szer;
      ramka_wys = okno_adres_wys;
      Rectangle prostokat = new Rectangle(ramka_x, ramka_y, ramka_szer, ramka_wys);
      // The size is in points, in the face named by ParBaza.RaportFont.
      Font czcionka = new Font(ParBaza.RaportFont, (float)font_size, FontStyle.Regular, GraphicsUnit.Point);
      Brush pedzel = new SolidBrush(System.Drawing.Color.Black);
      // DrawString wraps inside the rectangle and clips text that does not fit.
      e.Graphics.DrawString(par_tekst, czcionka, pedzel, prostokat);
    }
    else
    {
      // tekst obrocony o 90 stopni
      Rectangle prostokat = new Rectangle(ramka_x + okno_adres_wys, ramka_y, okno_adres_szer, okno_adres_wys);
      Font czcionka = new Font(ParBaza.RaportFont, (float)font_size, FontStyle.Regular, GraphicsUnit.Point);
      Brush pedzel = new SolidBrush(System.Drawing.Color.Black);
      // The antialias hint stays set on e.Graphics for the rest of this page, since only the
      // transform is put back afterwards.
      e.Graphics.TextRenderingHint = TextRenderingHint.AntiAlias;
      // Saves the current transform so it can be reinstated after the translate and rotate calls
      // below.
      System.Drawing.Drawing2D.Matrix uklad = e.Graphics.Transform;
      // Translation goes to the frame's right edge (ramka_x + fourth parameter, e.g. 84 + 330 =
      // 414). After a clockwise 90° turn, local x runs down the page and local y runs left, so the
      // text fills exactly the frame 84–414 wide and 584–1051 tall.
      e.Graphics.TranslateTransform((float)prostokat.X, (float)prostokat.Y);
      e.Graphics.RotateTransform(90f);
      // In rotated coordinates the text width is the page-vertical extent (third parameter) and
      // its height is the page-horizontal extent (fourth parameter).
      Rectangle obszar = new Rectangle(0, 0, okno_adres_szer, okno_adres_wys);
      e.Graphics.DrawString(par_tekst, czcionka, pedzel, obszar);
      // Restores the page's own transform (the printer page scale under Mono), so the frame rectangle
      // and all later drawing on this page use normal page coordinates.
      e.Graphics.Transform = uklad;
    }

    // Drawn after the transform has been restored, so the blue outline uses page coordinates and
    // surrounds the rotated text.
    if (pokaz_ramki == "Tak")
      e.Graphics.DrawRectangle(new Pen(System.Drawing.Color.Blue), ramka_x, ramka_y, ramka_szer, ramka_wys);
  }
  //--------------------------------------------------
  static private bool RaportDokument(string par_szablon, int par_strona, bool par_dzielwiersz, DataGridView grid, PrintPageEventArgs e, XGraphics gfx, ParametryRaportu parrap, OleDbDataReader rd)
  {
    // dalej tracks the drawing results. lp numbers the items passed to each drawing call and is
    // advanced with lp++.
    bool dalej = true;
    // Starts at 1 and is shared by reference with the table routines so numbering continues across
    // tables.
    int lp = 1;

    //pobieranie danych o dokumencie
    rd = FunBaza.ExecuteReader("SELECT * FROM infak_dokumenty WHERE dok_id = " + parrap.dok_id.ToString());
    // When the document row is missing, nothing is printed; the reader is closed at the end and
    // false is returned.
    if (rd.Read())
    {
      // Remembers the top of the body so Dokument2 can place its title relative to it and so the
      // VAT summary and legal note can start level.
      int wsp_gora = FunRapSys.wsp_y;
      DateTime tekst_data;
      // A direct cast, so a database null in "data" throws InvalidCastException here.
      tekst_data = (DateTime)rd["data"];
      dalej = FunRapSys.DrukujText("Prawo", 0, 100, 0, "Data wystawienia: " + tekst_data.ToShortDateString(), e, gfx, dalej, lp++);
      // The sale-date line is printed only for non-PRO documents that have a sale description.
      // Otherwise a spacer keeps the following lines at the same height.
      if (rd["symbol"].ToString() != "PRO" & rd["opissp"].ToString().Length > 0)
        dalej = FunRapSys.DrukujText("Prawo", 0, 100, 0, rd["opissp"].ToString() + ": " + rd["datasp"].ToString(), e, gfx, dalej, lp++);
      else
        dalej = FunRapSys.DrukujOdstep("Normal", e, dalej, 0);
      // Title text is "<nazwa>   Nr <numer>", with " - <rodzajsp>" appended when that field is not
      // empty.
      string par_tekst = rd["nazwa"].ToString() + "   Nr " + rd["numer"];
      if (rd["rodzajsp"].ToString().Length > 0)
        par_tekst = par_tekst + " - " + rd["rodzajsp"].ToString();

      // The copy label is printed and then the cursor is reset to this saved value, so the label
      // overlays the band it was drawn in and does not push later content down.
      int wsp_przed = FunRapSys.wsp_y;
      // '&' binds tighter than '|', so the test is kopie = "Oryginał" OR (kopie = "Oryginał +
      // Kopia" AND filtr = "1/2"). With "Oryginał + Kopia" the filter "1/2" gives the original
      // label and "2/2" reaches the copy branch.
      if (FunRapSys.ParametrOdczyt("kopie", grid) == "Oryginał" | FunRapSys.ParametrOdczyt("kopie", grid) == "Oryginał + Kopia" & parrap.filtr == "1/2")
      {
        // The label text comes from ParBaza.DokumentNazwaOrg, padded with a space on each side.
        dalej = FunRapSys.DrukujText("SekcjaR", 0, 100, 0, " " + ParBaza.DokumentNazwaOrg + " ", e, gfx, dalej, lp++);
      }
      else if (FunRapSys.ParametrOdczyt("kopie", grid) == "Kopia" | parrap.filtr == "2/2")
      {
        // This also fires when filtr is "2/2" whatever kopie holds, so "(brak)" with "2/2" still
        // prints the copy label.
        dalej = FunRapSys.DrukujText("SekcjaR", 0, 100, 0, " " + ParBaza.DokumentNazwaKop1 + " ", e, gfx, dalej, lp++);
      }
      // Restores the cursor saved before the label (see above).
      FunRapSys.wsp_y = wsp_przed;

      // Dokument na oknie koperty
      if (par_szablon == "Dokument2")
      {
        // Saved so the title cannot leave the cursor above where it stood before.
        int wsp_przed_numer = FunRapSys.wsp_y;
        if (rd["symbol"].ToString() == "KOR")
        {
          // For corrections the title is raised 10 units above the body top, and the line naming
          // the corrected document is pulled up 6 units.
          FunRapSys.wsp_y = wsp_gora - 10;
          dalej = FunRapSys.DrukujText("Tytul0", 0, 100, 0, par_tekst, e, gfx, dalej, 0);
          // Convert.ToInt64 throws if kor_id is empty or not a number, so every KOR row needs a
          // valid kor_id.
          long kor_id = Convert.ToInt64(rd["kor_id"].ToString());
          // The query builds "nazwa Nr numer z dnia" plus the date, formatted with T-SQL style 102
          // (yyyy.mm.dd). If no row is found, only " do dokumentu: " is printed.
          string kor_dane = " do dokumentu: " + FunBaza.ExecuteSelectStr("SELECT nazwa + ' Nr ' + numer + ' z dnia ' + convert( nvarchar(10), convert( datetime, data ), 102 ) FROM infak_dokumenty WHERE dok_id = " + kor_id.ToString(), "");
          FunRapSys.wsp_y = FunRapSys.wsp_y - 6;
          dalej = FunRapSys.DrukujText("Maly", 0, 100, 0, kor_dane, e, gfx, dalej, 0);
        }
        else
        {
          // A document that is not a correction starts its title 6 units above the body top.
          FunRapSys.wsp_y = wsp_gora - 6;
          dalej = FunRapSys.DrukujText("Tytul0", 0, 100, 0, par_tekst, e, gfx, dalej, 0);
        }
        // Keeps the cursor at or below the position saved before the title.
        FunRapSys.wsp_y = Math.Max(FunRapSys.wsp_y, wsp_przed_numer);
        // The buyer block (left, 0–40%) and the correspondence block (right, 50–50%) start from
        // this same y. The cursor is then set to the lower end of the two.
        int wsp_przed_nabywca = FunRapSys.wsp_y;
        dalej = FunRapSys.DrukujText("Sekcja", 0, 40, 0, "Nabywca", e, gfx, dalej, lp++);
        dalej = FunRapSys.DrukujText("Duza", 0, 40, 0, rd["kon_nazwa"].ToString(), e, gfx, dalej, lp++);
        string par_tekst2 = rd["kon_kodpocz"].ToString() + " " + rd["kon_miasto"].ToString() + ", " + rd["kon_adres"].ToString();
        par_tekst2 = par_tekst2.Trim(); 
        // The string always contains ", ", so after Trim at least "," remains and Substring(0, 1)
        // is safe. An empty postal code and city give " , Main 1" → ", Main 1" → " Main 1".
        if (par_tekst2.Substring(0, 1) == ",")
          par_tekst2 = par_tekst2.Substring(1);
        dalej = FunRapSys.DrukujText("Duza", 0, 40, 0, par_tekst2, e, gfx, dalej, lp++);
        dalej = FunRapSys.DrukujText("Duza", 0, 40, 0, "NIP: " + rd["kon_nip"].ToString(), e, gfx, dalej, lp++);
        // The return value is discarded here, so this spacer does not change dalej.
        FunRapSys.DrukujOdstep("Normal", e, dalej, 0);
        wsp_przed = FunRapSys.wsp_y;
        FunRapSys.wsp_y = wsp_przed_nabywca;
        dalej = FunRapSys.DrukujText("Sekcja", 50, 50, 0, "Adres korespondencyjny", e, gfx, dalej, lp++);
        // A non-blank "adres" parameter replaces the default, which is the buyer's name, street,
        // and postal code with city, separated by CRLF.
        string par_tekst1 = FunRapSys.ParametrOdczyt("adres", grid);
        if (par_tekst1.Trim().Length == 0)
          par_tekst1 = rd["kon_nazwa"].ToString() + "\r\n" + rd["kon_adres"].ToString() + "\r\n" + rd["kon_kodpocz"].ToString() + " " + rd["kon_miasto"].ToString();
        dalej = FunRapSys.DrukujText("Duza", 50, 50, 0, par_tekst1, e, gfx, dalej, lp++);
        FunRapSys.DrukujOdstep("Normal", e, dalej, 0);
        // Continues below whichever of the two columns ended lower.
        FunRapSys.wsp_y = Math.Max(FunRapSys.wsp_y, wsp_przed);
      }
      else // szablon = Dokument1 - tradycyjny
      {
        // definicja NUMERU DOKUMENTU
        dalej = FunRapSys.DrukujText("Tytul0", 0, 100, 0, par_tekst, e, gfx, dalej, 0);
        // In the classic layout the correction reference follows the title directly, pulled up 6
        // units and set in the larger style.
        if (rd["symbol"].ToString() == "KOR")
        {
          // Same requirement as the other layout: kor_id must convert to a long.
          long kor_id = Convert.ToInt64(rd["kor_id"].ToString());
          string kor_dane = " do dokumentu: " + FunBaza.ExecuteSelectStr("SELECT nazwa + ' Nr ' + numer + ' z dnia ' + convert( nvarchar(10), convert( datetime, data ), 102 ) FROM infak_dokumenty WHERE dok_id = " + kor_id.ToString(), "");
          FunRapSys.wsp_y = FunRapSys.wsp_y - 6;
          dalej = FunRapSys.DrukujText("Duza", 0, 100, 0, kor_dane, e, gfx, dalej, 0);
        }

        // definicja KONTRAHENTA
        dalej = FunRapSys.DrukujText("Sekcja", 0, 100, 0, "Nabywca", e, gfx, dalej, lp++);
        dalej = FunRapSys.DrukujText("Duza", 0, 100, 0, rd["kon_nazwa"].ToString(), e, gfx, dalej, lp++);
        string par_tekst2 = rd["kon_kodpocz"].ToString() + " " + rd["kon_miasto"].ToString() + ", " + rd["kon_adres"].ToString();
        par_tekst2 = par_tekst2.Trim();
        // The extra length check keeps a lone "," (postal code, city and street all empty) instead
        // of stripping it to an empty string.
        if (par_tekst2.Substring(0, 1) == "," & par_tekst2.Length > 1)
          par_tekst2 = par_tekst2.Substring(1);
        dalej = FunRapSys.DrukujText("Duza", 0, 100, 0, par_tekst2, e, gfx, dalej, lp++);
        dalej = FunRapSys.DrukujText("Duza", 0, 100, 0, "NIP: " + rd["kon_nip"].ToString(), e, gfx, dalej, lp++);
      }

      // definicja PODSTAWY WYSTAWIENIA
      List<string> val = new List<string>();
      // DrukujNadPod pairs val and lab by index, so both lists must stay the same length and
      // order.
      val.Add(rd["podstawa"].ToString());
      val.Add(rd["wydane"].ToString());
      List<string> lab = new List<string>();
      lab.Add("Podstawa wystawienia");
      lab.Add("Wydane wg dokumentu");
      dalej = FunRapSys.DrukujOdstep("Normal", e, dalej, 0);
      // Prints the basis and the "issued according to" fields as labelled pairs.
      dalej = FunRapSys.DrukujNadPod("NormalNad", "NormalPod", 0, 100, val, lab, e, gfx, dalej, lp++);

      // definicja DETALI - pozycji kontraktu
      if (rd["symbol"].ToString() == "KOR")
      {
        // Corrections print two tables: rows marked korekta = 'x' under "Było przed korektą" and
        // rows marked '-' under "Winno być po korekcie". Each query adds a 'B' Razem row that
        // ORDER BY kolejnosc puts last.
        OleDbDataReader rdpoz;
        List<FunRapSys.Kolumna> tab;

        // tabela przed korektą
        if (FunRapSys.ParametrOdczyt("tylrozkor", grid) == "Tak")
          par_tekst = "SELECT 'A' as kolejnosc, p.korekta, g.lp, p.nazwa, ABS(p.ilosc) As ilosc, p.jm, p.cenanet, p.stawka, ABS(p.netto) As netto, ABS(p.vat) AS vat, ABS(p.brutto) AS brutto " +
                      "FROM infak_dokumenty_pozycje As g INNER JOIN infak_dokumenty_pozycje As p ON g.dok_id = p.dok_id AND g.lp = p.lp " +
                      "WHERE g.dok_id = " + parrap.dok_id.ToString() + " AND p.korekta = 'x' GROUP BY p.korekta, g.lp, p.nazwa, p.ilosc, p.jm, p.cenanet, p.stawka, p.netto, p.vat, p.brutto " +
                      "HAVING sum(ABS(p.netto)) != sum(ABS(g.netto)) OR sum(ABS(p.vat)) != sum(ABS(g.vat)) UNION " +
                      "SELECT 'B', null, null, 'Razem', null, null, null, null, sum(ABS(netto)), sum(ABS(vat)), sum(ABS(brutto)) " +
                      "FROM infak_dokumenty_pozycje WHERE dok_id = " + parrap.dok_id.ToString() + " AND korekta = 'x' ORDER BY kolejnosc, lp ";
        else
          par_tekst = "SELECT 'A' As kolejnosc, korekta, lp, nazwa, ABS(ilosc) As ilosc, jm, cenanet, stawka, ABS(netto) As netto, ABS(vat) AS vat, ABS(brutto) AS brutto " +
                      "FROM infak_dokumenty_pozycje WHERE dok_id = " + parrap.dok_id.ToString() + " AND korekta = 'x' UNION " +
                      "SELECT 'B', null, null, 'Razem', null, null, null, null, sum(ABS(netto)), sum(ABS(vat)), sum(ABS(brutto)) " +
                      "FROM infak_dokumenty_pozycje WHERE dok_id = " + parrap.dok_id.ToString() + " AND korekta = 'x' ORDER BY kolejnosc, lp ";
        // With "tylrozkor" set, the self-join on dok_id and lp keeps a position only when its
        // absolute netto or VAT sums differ from the joined rows with the same lp; ABS makes the
        // printed amounts positive.
        rdpoz = FunBaza.ExecuteReader(par_tekst);
        if (rdpoz != null)
        {
          tab = new List<FunRapSys.Kolumna>();
          FunRapSys.TabKolAdd(tab, "Lp.", "0", "lp", "liczba");
          FunRapSys.TabKolAdd(tab, "Nazwa towaru, usługi", "60%", "nazwa", "text");
          FunRapSys.TabKolAdd(tab, "Ilość", "15%", "ilosc", "liczba");
          FunRapSys.TabKolAdd(tab, "Jm.", "12%", "jm", "text");
          FunRapSys.TabKolAdd(tab, "Cena netto", "20%", "cenanet", "waluta");
          FunRapSys.TabKolAdd(tab, "Wartość netto", "23%", "netto", "waluta");
          FunRapSys.TabKolAdd(tab, "St.VAT", "0", "#stawka", "center");
          // Row splitting is forced on for both correction tables, whatever par_dzielwiersz says.
          dalej = FunRapSys.DrukujSubTabele("Było przed korektą", 0, 100, 0, true, tab, e, gfx, dalej, rdpoz, 0, ref lp);
          rdpoz.Close();
          rdpoz.Dispose();
        }

        // tabela po korekcie
        if (FunRapSys.ParametrOdczyt("tylrozkor", grid) == "Tak")
          par_tekst = "SELECT 'A' as kolejnosc, g.lp, p.nazwa, p.ilosc, p.jm, p.cenanet, p.stawka, p.netto As netto, p.vat, p.brutto " +
                      "FROM infak_dokumenty_pozycje As g INNER JOIN infak_dokumenty_pozycje As p ON g.dok_id = p.dok_id AND g.lp = p.lp " +
                      "WHERE g.dok_id = " + parrap.dok_id.ToString() + " AND p.korekta = '-' GROUP BY g.lp, p.nazwa, p.ilosc, p.jm, p.cenanet, p.stawka, p.netto, p.vat, p.brutto " +
                      "HAVING sum(ABS(p.netto)) != sum(ABS(g.netto)) OR sum(ABS(p.vat)) != sum(ABS(g.vat)) UNION " +
                      "SELECT 'B', null, 'Razem', null, null, null, null, sum(ABS(netto)), sum(ABS(vat)), sum(ABS(brutto)) " +
                      "FROM infak_dokumenty_pozycje WHERE dok_id = " + parrap.dok_id.ToString() + " AND korekta = '-' ORDER BY kolejnosc, lp ";
        else
          par_tekst = "SELECT 'A' As kolejnosc, lp, nazwa, ilosc, jm, cenanet, stawka, netto, vat, brutto " +
                      "FROM infak_dokumenty_pozycje WHERE dok_id = " + parrap.dok_id.ToString() + " AND korekta = '-' UNION " +
                      "SELECT 'B', null, 'Razem', null, null, null, null, sum(ABS(netto)), sum(ABS(vat)), sum(ABS(brutto)) " +
                      "FROM infak_dokumenty_pozycje WHERE dok_id = " + parrap.dok_id.ToString() + " AND korekta = '-' ORDER BY kolejnosc, lp ";
        // The after-correction query keeps the signs of the row amounts, while its Razem row still
        // sums absolute values.
        rdpoz = FunBaza.ExecuteReader(par_tekst);
        if (rdpoz != null)
        {
          tab = new List<FunRapSys.Kolumna>();
          FunRapSys.TabKolAdd(tab, "Lp.", "0", "lp", "liczba");
          FunRapSys.TabKolAdd(tab, "Nazwa towaru, usługi", "60%", "nazwa", "text");
          FunRapSys.TabKolAdd(tab, "Ilość", "15%", "ilosc", "liczba");
          FunRapSys.TabKolAdd(tab, "Jm.", "12%", "jm", "text");
          FunRapSys.TabKolAdd(tab, "Cena netto", "20%", "cenanet", "waluta");
          FunRapSys.TabKolAdd(tab, "Wartość netto", "23%", "netto", "waluta");
          FunRapSys.TabKolAdd(tab, "St.VAT", "0", "#stawka", "center");
          // lp is shared by reference, so numbering continues from the previous table.
          dalej = FunRapSys.DrukujSubTabele("Winno być po korekcie", 0, 100, 0, true, tab, e, gfx, dalej, rdpoz, 0, ref lp);
          rdpoz.Close();
          rdpoz.Dispose();
        }
      }
      else
      {
        // A document that is not a correction prints one table of its '-' rows in lp order, with
        // no totals row.
        OleDbDataReader rdpoz;
        List<FunRapSys.Kolumna> tab;

        // tabela standardowa
        FunRapSys.DrukujOdstep("Normal", e, dalej, 0);
        // Only rows with korekta = '-' are printed, the same marker the after-correction table
        // uses.
        par_tekst = "SELECT lp, nazwa, ilosc, jm, cenanet, stawka, netto, vat, brutto " +
                    "FROM infak_dokumenty_pozycje WHERE dok_id = " + parrap.dok_id.ToString() + " AND korekta = '-' ORDER BY lp ";
        rdpoz = FunBaza.ExecuteReader(par_tekst);
        if (rdpoz != null)
        {
          tab = new List<FunRapSys.Kolumna>();
          FunRapSys.TabKolAdd(tab, "Lp.", "0", "lp", "liczba");
          FunRapSys.TabKolAdd(tab, "Nazwa towaru, usługi", "60%", "nazwa", "text");
          FunRapSys.TabKolAdd(tab, "Ilość", "15%", "ilosc", "liczba");
          FunRapSys.TabKolAdd(tab, "Jm.", "12%", "jm", "text");
          FunRapSys.TabKolAdd(tab, "Cena netto", "20%", "cenanet", "waluta");
          FunRapSys.TabKolAdd(tab, "Wartość netto", "23%", "netto", "waluta");
          FunRapSys.TabKolAdd(tab, "St.VAT", "0", "#stawka", "center");
          // This table honours the caller's row-splitting setting.
          dalej = FunRapSys.DrukujSubTabele("", 0, 100, 0, par_dzielwiersz, tab, e, gfx, dalej, rdpoz, 0, ref lp);
          rdpoz.Close();
          rdpoz.Dispose();
        }
      }

      // The spacer's result is discarded and lp is advanced once.
      FunRapSys.DrukujOdstep("Normal", e, dalej, lp++);

      // pobieranie danych o stawkach vat
      wsp_gora = FunRapSys.wsp_y;
      // VAT rates are listed highest first, followed by a 'B' row labelled Razem holding the sums.
      // The rate column is formatted by WyliczPole as "#stawka".
      par_tekst = "SELECT 'A' as kolejnosc, netto, vat, brutto, stawka " +
                  "FROM infak_dokumenty_stopka WHERE dok_id = " + parrap.dok_id.ToString() + " " +
                  "UNION SELECT 'B' as kolejnosc, sum(netto), sum(vat), sum(brutto), 'Razem' " +
                  "FROM infak_dokumenty_stopka WHERE dok_id = " + parrap.dok_id.ToString() + "  ORDER BY kolejnosc, stawka DESC ";
      // A null reader skips the summary table, and the legal note below still prints.
      OleDbDataReader rdstopka = FunBaza.ExecuteReader(par_tekst);
      if (rdstopka != null)
      {
        List<FunRapSys.Kolumna> tab = new List<FunRapSys.Kolumna>();
        FunRapSys.TabKolAdd(tab, "St.VAT", "13%", "#stawka", "center");
        FunRapSys.TabKolAdd(tab, "Wartość netto", "20%", "netto", "waluta");
        FunRapSys.TabKolAdd(tab, "Kwota VAT", "17%", "vat", "waluta");
        FunRapSys.TabKolAdd(tab, "Wartość brutto", "21%", "brutto", "waluta");
        // The summary occupies the right part of the page (from 46% across, 54% wide), leaving
        // 0–45% for the legal note printed from the same top.
        dalej = FunRapSys.DrukujSubTabele("", 46, 54, 0, true, tab, e, gfx, dalej, rdstopka, 0, ref lp);
        rdstopka.Close();
        rdstopka.Dispose();
      }
      // Saves where the summary ended before going back up to print the note beside it.
      wsp_przed = FunRapSys.wsp_y;
      // Moves the cursor back to the top saved before the summary.
      FunRapSys.wsp_y = wsp_gora;

      // adnotacja prawna
      if (rd["symbol"].ToString() == "PRO")
        dalej = FunRapSys.DrukujText("Normal", 0, 45, 0, ParBaza.RaportStopkaPro1, e, gfx, dalej, lp++);
      else
        dalej = FunRapSys.DrukujText("Normal", 0, 45, 0, ParBaza.RaportStopkaFak1, e, gfx, dalej, lp++);

      // Continues below whichever of the summary and the note ended lower.
      FunRapSys.wsp_y = Math.Max(FunRapSys.wsp_y, wsp_przed);

      // uwagi do całości wydruku
      if (rd["uwagi"].ToString().Length > 0)
      {
        dalej = FunRapSys.DrukujOdstep("Normal", e, dalej, 0);
        dalej = FunRapSys.DrukujText("Normal", 0, 100, 0, rd["uwagi"].ToString(), e, gfx, dalej, lp++);
      }

      // do zapłaty
      FunRapSys.DrukujOdstep("Normal", e, dalej, lp++);
      // Only corrections change the wording: brutto > 0 prints the increase label, and zero or
      // negative prints the decrease label.
      string itog0 = "Razem do zapłaty";
      if (rd["symbol"].ToString() == "KOR")
        if (Convert.ToDecimal(rd["brutto"]) > 0)
          itog0 = "Kwota zwiększenia";
        else
          itog0 = "Kwota zmniejszenia";
      // The amount is parsed with Convert.ToDecimal and printed with two decimals in the current
      // culture, followed by " PLN".
      dalej = FunRapSys.DrukujText("Tytul1R", 0, 100, 0, itog0 + ":  " + Convert.ToDecimal(rd["brutto"].ToString()).ToString("N2") + " PLN", e, gfx, dalej, lp++);
      // FunSys.Slownie receives the raw brutto string and the currency code.
      dalej = FunRapSys.DrukujText("MalyR", 0, 100, 0, "Słownie: " + FunSys.Slownie(rd["brutto"].ToString(), "PLN"), e, gfx, dalej, lp++);
      dalej = FunRapSys.DrukujText("DuzaR", 0, 100, 0, rd["plat_forma"].ToString(), e, gfx, dalej, lp++);
      // A term that parses as a date prints as a short date. Otherwise a non-empty plat_dni prints
      // "<dni> dni <termin>". Otherwise a non-empty raw term prints as it is; if all are empty,
      // nothing prints.
      if (DateTime.TryParse(rd["plat_termin"].ToString(), out tekst_data))
        dalej = FunRapSys.DrukujText("DuzaR", 0, 100, 0, "Termin płatności: " + tekst_data.ToShortDateString(), e, gfx, dalej, lp++);
      else if (rd["plat_dni"].ToString().Length > 0)
        dalej = FunRapSys.DrukujText("DuzaR", 0, 100, 0, rd["plat_dni"].ToString() + " dni " + rd["plat_termin"].ToString(), e, gfx, dalej, lp++);
      else if (rd["plat_termin"].ToString().Length > 0)
        dalej = FunRapSys.DrukujText("DuzaR", 0, 100, 0, rd["plat_termin"].ToString(), e, gfx, dalej, lp++);

      // Stopka
      if (rd["symbol"].ToString() == "PRO")
      {
        // The second footer text for pro-formas is printed only when it is configured.
        if (ParBaza.RaportStopkaPro2.Length > 0)
        {
          FunRapSys.DrukujOdstep("Normal", e, dalej, 0);
          dalej = FunRapSys.DrukujText("Normal", 0, 100, 0, ParBaza.RaportStopkaPro2, e, gfx, dalej, lp++);
        }
      }
      else
      {
        // Same for other document types, using ParBaza.RaportStopkaFak2.
        if (ParBaza.RaportStopkaFak2.Length > 0)
        {
          FunRapSys.DrukujOdstep("Normal", e, dalej, 0);
          dalej = FunRapSys.DrukujText("Normal", 0, 100, 0, ParBaza.RaportStopkaFak2, e, gfx, dalej, lp++);
        }
      }
      // The issuing person's name goes under the signature line.
      dalej = DrukujElement("podpis", rd["wystawil"].ToString(), grid, e, gfx, dalej, ref lp);

      // Notes print only when "notatki" is "Tak" and the document has notes; lp is advanced before
      // the call.
      if (FunRapSys.ParametrOdczyt("notatki", grid) == "Tak")
      {
        if (rd["notatki"].ToString().Length > 0)
        {
          FunRapSys.DrukujOdstep("Normal", e, dalej, 0);
          lp++;
          dalej = FunRapSys.DrukujText("Normal", 0, 100, 0, rd["notatki"].ToString(), e, gfx, dalej, lp);
        }
      }

    }
    // Closes the reader opened at the top of this method, which replaced the rd argument.
    rd.Close();
    // Negation of the last drawing result; the no-row path also ends here with false.
    return !dalej;
  }

  //-----------------------------------------
  static private bool RaportPozycje(string par_rodzaj, string par_szablon, int par_strona, bool par_dzielwiersz, DataGridView grid, PrintPageEventArgs e, XGraphics gfx, ParametryRaportu parrap, OleDbDataReader rd, OleDbDataReader rdsum, string filtr)
  {
    // Same sequence as the listing kind of RaportKartoteka (title, subtitle, filter, table,
    // signature) for document position rows.
    bool dalej = true;
    int wsp_tab = 1;
    List<FunRapSys.Kolumna> tab = new List<FunRapSys.Kolumna>();

    // Any kind other than Kartoteka prints nothing and returns false.
    if (par_rodzaj == "Kartoteka")
    {
      dalej = FunRapSys.DrukujText("Tytul0", 0, 100, 0, parrap.tytul, e, gfx, dalej, 0);
      // Converts the stored subtitle in place, as RaportKartoteka does.
      parrap.podtytul = parrap.podtytul.Replace("\\", " / ");
      dalej = FunRapSys.DrukujText("Tytul1", 0, 100, 0, parrap.podtytul, e, gfx, dalej, 0);
      dalej = FunRapSys.DrukujOdstep("Odstep", e, dalej, 0);
      dalej = FunRapSys.DrukujText("Normal", 0, 100, 0, "Filtr: " + filtr, e, gfx, dalej, wsp_tab++);
      // raport opakowan ewidencji
      if (par_szablon == "WidokParam1")
      {
        // The two layouts differ only in the contractor name column, which WidokParam2 adds.
        FunRapSys.TabKolAdd(tab, "Dokum.", "0", "sd__symbol", "text|text");
        FunRapSys.TabKolAdd(tab, "Nr dokumentu", "30%", "dok_numer", "text");
        FunRapSys.TabKolAdd(tab, "Data dok.", "0", "dok_data", "data");
        FunRapSys.TabKolAdd(tab, "Nazwa towaru, usługi", "80%", "p__nazwa", "text");
        // Quantity uses a fixed numeric width of "70" among percentage widths.
        FunRapSys.TabKolAdd(tab, "Ilość", "70", "ilosc", "liczba");
        FunRapSys.TabKolAdd(tab, "Jm.", "0", "jed_id", "text");
        FunRapSys.TabKolAdd(tab, "Uwagi", "20%", "uwagi", "text");
        dalej = FunRapSys.DrukujRapTabele(0, 100, 0, par_dzielwiersz, tab, e, gfx, dalej, rd, rdsum, 0, ref wsp_tab);
      }
      else if (par_szablon == "WidokParam2")
      {
        FunRapSys.TabKolAdd(tab, "Dokum.", "0", "sd__symbol", "text|text");
        FunRapSys.TabKolAdd(tab, "Nr dokumentu", "30%", "dok_numer", "text");
        FunRapSys.TabKolAdd(tab, "Data dok.", "0", "dok_data", "data");
        FunRapSys.TabKolAdd(tab, "Nazwa kontrahenta", "40%", "kon_nazwa", "text");
        FunRapSys.TabKolAdd(tab, "Nazwa towaru, usługi", "40%", "p__nazwa", "text");
        FunRapSys.TabKolAdd(tab, "Ilość", "70", "ilosc", "liczba");
        FunRapSys.TabKolAdd(tab, "Jm.", "0", "jed_id", "text");
        FunRapSys.TabKolAdd(tab, "Uwagi", "20%", "uwagi", "text");
        dalej = FunRapSys.DrukujRapTabele(0, 100, 0, par_dzielwiersz, tab, e, gfx, dalej, rd, rdsum, 0, ref wsp_tab);
      }
      // Skipped automatically when dalej is already false.
      dalej = DrukujElement("podpis", "", grid, e, gfx, dalej, ref wsp_tab);
    }
    // Negation of the last drawing result.
    return !dalej;
  }
  //-----------------------------------------
  static private bool RaportPliki(string par_rodzaj, string par_szablon, int par_strona, bool par_dzielwiersz, DataGridView grid, PrintPageEventArgs e, XGraphics gfx, ParametryRaportu parrap, OleDbDataReader rd, OleDbDataReader rdsum, string filtr)
  {
    // Same flow as RaportPozycje, for file attachment rows.
    bool dalej = true;
    int wsp_tab = 1;
    List<FunRapSys.Kolumna> tab = new List<FunRapSys.Kolumna>();

    if (par_rodzaj == "Kartoteka")
    {
      dalej = FunRapSys.DrukujText("Tytul0", 0, 100, 0, parrap.tytul, e, gfx, dalej, 0);
      parrap.podtytul = parrap.podtytul.Replace("\\", " / ");
      dalej = FunRapSys.DrukujText("Tytul1", 0, 100, 0, parrap.podtytul, e, gfx, dalej, 0);
      dalej = FunRapSys.DrukujOdstep("Odstep", e, dalej, 0);
      dalej = FunRapSys.DrukujText("Normal", 0, 100, 0, "Filtr: " + filtr, e, gfx, dalej, wsp_tab++);
      // raport opakowan ewidencji
      if (par_szablon == "WidokPliki1")
      {
        // WidokPliki1 is keyed by document, WidokPliki2 by register entry, and WidokPliki3 stacks
        // both.
        FunRapSys.TabKolAdd(tab, "Dokum.", "0", "sd__symbol", "text|text");
        FunRapSys.TabKolAdd(tab, "Nr dokumentu", "160", "dok_numer", "text");
        FunRapSys.TabKolAdd(tab, "Data dok.", "0", "dok_data", "data");
        FunRapSys.TabKolAdd(tab, "Nazwa pliku", "100%", "p__nazwa", "text");
        // Reads the plain "rozmiar" column, so the value is printed as stored, not converted by
        // WyliczPole's "#rozmiar_pliku".
        FunRapSys.TabKolAdd(tab, "Rozmiar[kB]", "0", "rozmiar", "prawo");
        FunRapSys.TabKolAdd(tab, "Dodał", "0", "u3__symbol", "text");
        FunRapSys.TabKolAdd(tab, "Data dodania", "0", "data", "data");
        dalej = FunRapSys.DrukujRapTabele(0, 100, 0, par_dzielwiersz, tab, e, gfx, dalej, rd, rdsum, 0, ref wsp_tab);
      }
      else if (par_szablon == "WidokPliki2")
      {
        FunRapSys.TabKolAdd(tab, "Rejestr", "0", "r__symbol", "text|text");
        FunRapSys.TabKolAdd(tab, "Lp. rejestru", "160", "rej_numer", "text");
        FunRapSys.TabKolAdd(tab, "Data rej.", "0", "rej_data", "data");
        FunRapSys.TabKolAdd(tab, "Nazwa pliku", "100%", "p__nazwa", "text");
        FunRapSys.TabKolAdd(tab, "Rozmiar[kB]", "0", "rozmiar", "prawo");
        FunRapSys.TabKolAdd(tab, "Dodał", "0", "u3__symbol", "text");
        FunRapSys.TabKolAdd(tab, "Data dodania", "0", "data", "data");
        dalej = FunRapSys.DrukujRapTabele(0, 100, 0, par_dzielwiersz, tab, e, gfx, dalej, rd, rdsum, 0, ref wsp_tab);
      }
      else if (par_szablon == "WidokPliki3")
      {
        FunRapSys.TabKolAdd(tab, "Rejestr|Dokum.", "0", "r__symbol|sd__symbol", "text|text");
        FunRapSys.TabKolAdd(tab, "Lp. rejestru|Nr dokumentu", "160", "rej_numer|dok_numer", "text|text");
        FunRapSys.TabKolAdd(tab, "Data rej.|Data dok.", "0", "rej_data|dok_data", "data|data");
        // The fourth column mixes '|' and ';' separators. Header, field and format strings keep
        // the same structure segment for segment, so TabKolAdd can pair them by position.
        FunRapSys.TabKolAdd(tab, "Nazwa pliku|Rozmiar[kB];Dodał;Data dodania", "100%", "p__nazwa|rozmiar;u3__symbol;data", "text|text;text;data");
        dalej = FunRapSys.DrukujRapTabele(0, 100, 0, par_dzielwiersz, tab, e, gfx, dalej, rd, rdsum, 0, ref wsp_tab);
      }
      dalej = DrukujElement("podpis", "", grid, e, gfx, dalej, ref wsp_tab);
    }
    // Negation of the last drawing result.
    return !dalej;
  }

  //--------------------------------------------------
  static private bool RaportKontrahenci(string par_rodzaj, string par_szablon, int par_strona, bool par_dzielwiersz, DataGridView grid, PrintPageEventArgs e, XGraphics gfx, ParametryRaportu parrap, ParametryDruku pardruk, OleDbDataReader rd, OleDbDataReader rdsum, string filtr)
  {
    // Handles three kinds for contractors: a listing table, a one-contractor detail page, and an
    // envelope.
    bool dalej = true;
    int wsp_tab = 1;
    List<FunRapSys.Kolumna> tab = new List<FunRapSys.Kolumna>();

    if (par_rodzaj == "Kartoteka")
    {
      dalej = FunRapSys.DrukujText("Tytul0", 0, 100, 0, parrap.tytul, e, gfx, dalej, 0);
      // The subtitle is converted in place here, but unlike the other listings only the title and
      // filter are printed.
      parrap.podtytul = parrap.podtytul.Replace("\\", " / ");
      dalej = FunRapSys.DrukujOdstep("Odstep", e, dalej, 0);
      dalej = FunRapSys.DrukujText("Normal", 0, 100, 0, "Filtr: " + filtr, e, gfx, dalej, wsp_tab++);
      if (par_szablon == "Kontrahenci1")
      {
        FunRapSys.TabKolAdd(tab, "Numer|Grupa", "90", "kon_id|g__nazwa", "text|text");
        // '+' joins several fields into one cell line, with a matching '+'-joined format for each
        // field.
        FunRapSys.TabKolAdd(tab, "Nazwa|Adres kontrahenta", "60%", "s__nazwa|kodpocz+miejscowosc+ulica", "text|text+text+text");
        FunRapSys.TabKolAdd(tab, "Telefon|E-mail|Strona www", "40%", "telefon|email|www", "text|text|text");
        dalej = FunRapSys.DrukujRapTabele(0, 100, 0, par_dzielwiersz, tab, e, gfx, dalej, rd, rdsum, 0, ref wsp_tab);
      }
      else if (par_szablon == "Kontrahenci2")
      {
        FunRapSys.TabKolAdd(tab, "Numer|Grupa", "90", "kon_id|g__nazwa", "text|text");
        FunRapSys.TabKolAdd(tab, "Nazwa|Adres kontrahenta", "40%", "s__nazwa|kodpocz+miejscowosc+ulica", "text|text+text+text");
        FunRapSys.TabKolAdd(tab, "Telefon|E-mail|Strona www", "30%", "telefon|email|www", "text|text|text");
        FunRapSys.TabKolAdd(tab, "Uwagi", "30%", "uwagi", "text");
        dalej = FunRapSys.DrukujRapTabele(0, 100, 0, par_dzielwiersz, tab, e, gfx, dalej, rd, rdsum, 0, ref wsp_tab);
      }
      dalej = DrukujElement("podpis", "", grid, e, gfx, dalej, ref wsp_tab);
    }
    else if (par_rodzaj == "Dokument")
    {
      if (par_szablon == "Dokument1")
      {
        // The detail page treats parrap.dok_id as the contractor id and overwrites parrap.komenda
        // with its query.
        dalej = FunRapSys.DrukujText("Tytul0", 0, 100, 0, "Informacja o kontrahencie", e, gfx, dalej, 0);
        parrap.komenda = "SELECT s.kon_id, s.grupa_id, g.nazwa AS g__nazwa, u.nazwa as wpro_user, u1.nazwa as mod_user, s.nip, s.nazwa AS s__nazwa, s.wpr_data, s.mod_data, s.kodpocz, s.miejscowosc, s.ulica, s.telefon, s.fax, s.email, s.www, s.uwagi FROM slo_kontrahenci s JOIN slo_kontrahenci_grupy g ON s.grupa_id = g.grupa_id LEFT JOIN db_users AS u ON s.wpr_user_id = u.user_id LEFT JOIN db_users AS u1 ON s.mod_user_id = u1.user_id WHERE s.kon_id = " + parrap.dok_id.ToString();
        rd = FunBaza.ExecuteReader(parrap.komenda);
        // When the contractor is missing, only the title and the signature are printed.
        if (rd.Read())
        {
          DateTime tekst_data;
          string tekst;
          // The "entered by" and "last modified" lines are printed only when "rejestr" is "Tak".
          if (FunRapSys.ParametrOdczyt("rejestr", grid) == "Tak")
          {
            // A direct cast, so the row must have a non-null wpr_data.
            tekst_data = (DateTime)rd["wpr_data"];
            tekst = "Wprowadził: " + rd["wpro_user"].ToString() + ", " + tekst_data.ToShortDateString() + " " + tekst_data.ToShortTimeString();
            dalej = FunRapSys.DrukujText("Normal", 0, 100, 0, tekst, e, gfx, dalej, wsp_tab++);
            // A missing date comes back as DBNull, not null; DBNull prints as "", so the length
            // check is what skips it.
            if (rd["mod_data"] != null)
              if (rd["mod_data"].ToString().Length > 0)
              {
                tekst_data = (DateTime)rd["mod_data"];
                tekst = "Ostatnia modyfikacja: " + rd["mod_user"].ToString() + ", " + tekst_data.ToShortDateString() + " " + tekst_data.ToShortTimeString();
                dalej = FunRapSys.DrukujText("Normal", 0, 100, 0, tekst, e, gfx, dalej, wsp_tab++);
              }
          }
          // Two-column label and value table: a 120-wide right-aligned label column and a text
          // column filling the rest.
          List<FunRapSys.Kolumna> tabnag = new List<FunRapSys.Kolumna>();
          dalej = FunRapSys.DrukujOdstep("Tytul1", e, dalej, wsp_tab++);
          dalej = FunRapSys.DrukujText("Tytul1", 0, 100, 0, rd["s__nazwa"].ToString(), e, gfx, dalej, wsp_tab++);
          FunRapSys.TabKolAdd(tabnag, "", "120", "", "prawo");
          FunRapSys.TabKolAdd(tabnag, "", "100%", "", "text");
          // Prints an empty header for the two columns; each following pair then fills column 1
          // and column 2 through TabKolWart and prints one row with TabWiersz.
          dalej = FunRapSys.TabNaglowek("", "Naglowek", 0, 100, 0, false, tabnag, e, gfx, dalej, wsp_tab++);
          FunRapSys.TabKolWart(tabnag, 1, "Adres:");
          // Postal code, city and street joined with single spaces.
          tekst = rd["kodpocz"].ToString() + " " + rd["miejscowosc"].ToString() + " " + rd["ulica"].ToString();
          FunRapSys.TabKolWart(tabnag, 2, tekst);
          dalej = FunRapSys.TabWiersz("", 0, 100, 0, false, false, tabnag, e, gfx, dalej, wsp_tab++);
          FunRapSys.TabKolWart(tabnag, 1, "Telefon:");
          FunRapSys.TabKolWart(tabnag, 2, rd["telefon"].ToString());
          dalej = FunRapSys.TabWiersz("", 0, 100, 0, false, false, tabnag, e, gfx, dalej, wsp_tab++);
          FunRapSys.TabKolWart(tabnag, 1, "Fax:");
          FunRapSys.TabKolWart(tabnag, 2, rd["fax"].ToString());
          dalej = FunRapSys.TabWiersz("", 0, 100, 0, false, false, tabnag, e, gfx, dalej, wsp_tab++);
          FunRapSys.TabKolWart(tabnag, 1, "EMail:");
          FunRapSys.TabKolWart(tabnag, 2, rd["email"].ToString());
          dalej = FunRapSys.TabWiersz("", 0, 100, 0, false, false, tabnag, e, gfx, dalej, wsp_tab++);
          FunRapSys.TabKolWart(tabnag, 1, "Strona www:");
          FunRapSys.TabKolWart(tabnag, 2, rd["www"].ToString());
          dalej = FunRapSys.TabWiersz("", 0, 100, 0, false, false, tabnag, e, gfx, dalej, wsp_tab++);
          FunRapSys.TabKolWart(tabnag, 1, "Grupa");
          FunRapSys.TabKolWart(tabnag, 2, rd["g__nazwa"].ToString());
          dalej = FunRapSys.TabWiersz("", 0, 100, 0, false, false, tabnag, e, gfx, dalej, wsp_tab++);
          FunRapSys.TabKolWart(tabnag, 1, "NIP:");
          FunRapSys.TabKolWart(tabnag, 2, rd["nip"].ToString());
          dalej = FunRapSys.TabWiersz("", 0, 100, 0, false, false, tabnag, e, gfx, dalej, wsp_tab++);
          FunRapSys.TabKolWart(tabnag, 1, "Lp rejestru:");
          FunRapSys.TabKolWart(tabnag, 2, rd["kon_id"].ToString());
          dalej = FunRapSys.TabWiersz("", 0, 100, 0, false, false, tabnag, e, gfx, dalej, wsp_tab++);
          FunRapSys.TabKolWart(tabnag, 1, "Uwagi:");
          FunRapSys.TabKolWart(tabnag, 2, rd["uwagi"].ToString());
          dalej = FunRapSys.TabWiersz("", 0, 100, 0, false, false, tabnag, e, gfx, dalej, wsp_tab++);
          // Representatives are printed only when "przedstawiciele" is "Tak".
          if (FunRapSys.ParametrOdczyt("przedstawiciele", grid) == "Tak")
          {
            dalej = FunRapSys.DrukujText("Sekcja", 0, 100, 0, "Przedstawiciele", e, gfx, dalej, wsp_tab++);
            // Selects the contractor's representatives with their group name, sorted by name.
            string komenda = "SELECT p.*, g.nazwa As grupa FROM slo_przedstawiciele As p, slo_przedstawiciele_grupy As g " +
                              "WHERE p.grupa_id = g.grupa_id And p.kon_id = " + parrap.dok_id.ToString() + " ORDER BY p.nazwa ";
            OleDbDataReader rdprz = FunBaza.ExecuteReader(komenda);
            if (rdprz != null)
            {
              // HasRows separates an empty result, which prints "(brak)", from one that is printed
              // as a table.
              if (rdprz.HasRows)
              {
                List<FunRapSys.Kolumna> tabwyr = new List<FunRapSys.Kolumna>();
                FunRapSys.TabKolAdd(tabwyr, "Nazwa (imię i nazwisko)|Tytuł / stanowisko|Grupa", "30%", "nazwa|stanowisko|grupa", "text|text|text");
                FunRapSys.TabKolAdd(tabwyr, "Telefon|Email|www", "40%", "telefon|email|www", "text|text|text");
                FunRapSys.TabKolAdd(tabwyr, "Uwagi", "30%", "uwagi", "text");
                // The table shares the wsp_tab counter by reference, so row numbering continues.
                dalej = FunRapSys.DrukujSubTabele("", 0, 100, 0, par_dzielwiersz, tabwyr, e, gfx, dalej, rdprz, 0, ref wsp_tab);
                rdprz.Close();
                rdprz.Dispose();
              }
              else
              {
                dalej = FunRapSys.DrukujText("Normal", 0, 100, 0, "(brak)", e, gfx, dalej, wsp_tab++);
              }
              rdprz.Close();
              rdprz.Dispose();
            }
          }
        }
        rd.Close();
      }
      // For the document kind the signature prints even when the contractor row was missing.
      dalej = DrukujElement("podpis", "", grid, e, gfx, dalej, ref wsp_tab);
    }
    else if (par_rodzaj == "Adres")
    {
      // Same envelope pattern as RaportKartoteka: the incoming reader must have a row, then the
      // address is read from slo_kontrahenci by parrap.dok_id.
      if (!rd.Read())
      {
        dalej = FunRapSys.DrukujText("Text", 0, 100, 0, "Brak danych. Raport nie może zostać utworzony.", e, gfx, dalej, wsp_tab++);
        return false;
      }
      else
      {
        // Overwrites parrap.komenda with the lookup query.
        parrap.komenda = "SELECT * FROM slo_kontrahenci WHERE kon_id = " + parrap.dok_id.ToString();
        rd = FunBaza.ExecuteReader(parrap.komenda);
        if (rd.Read())
        {
          // Contractors store street and city under different column names than documents, so the
          // three address strings are built from nazwa, ulica, kodpocz and miejscowosc.
          string par_nazwa = rd["nazwa"].ToString();
          string par_ulica = rd["ulica"].ToString();
          string par_miasto = rd["kodpocz"].ToString() + " " + rd["miejscowosc"].ToString();
          rd.Close();
          return RaportAdres(par_szablon, par_strona, grid, e, gfx, parrap, pardruk, par_nazwa, par_ulica, par_miasto);
        }
        // No row falls through to return !dalej, which is false.
        rd.Close();
      }
    }
    return !dalej;
  }

  //---------------------------------------------
  static private bool RaportStatRejestr(string par_szablon, int par_strona, bool par_dzielwiersz, DataGridView grid, PrintPageEventArgs e, XGraphics gfx, ParametryRaportu parrap, OleDbDataReader rd, OleDbDataReader rdsum)
  {
    // The statistics reports print a fixed table whose count cells WyliczPole fills by running one
    // count query per cell.
    bool dalej = true;
    int wsp_tab = 1;

    // The number of registers is passed to DrukujRapTabele as its last numeric argument.
    int par_miejsca = FunBaza.ExecuteSelectInt("SELECT count(*) FROM zak_rejestry", 0, -1);
    dalej = FunRapSys.DrukujText("Tytul0", 0, 100, 0, parrap.tytul, e, gfx, dalej, 0);
    dalej = FunRapSys.DrukujText("Tytul1", 0, 100, 0, "Liczba wprowadzonychw dokumentów", e, gfx, dalej, 0);
    // Prints the "(widok wg uprawnień)" line whenever the listing query contains "WHERE" after its
    // first character (case-sensitive match).
    if (parrap.komenda.IndexOf("WHERE") > 0)
      dalej = FunRapSys.DrukujText("Tytul1", 0, 100, 0, "(widok wg uprawnień)", e, gfx, dalej, 0);
    dalej = FunRapSys.DrukujOdstep("Tytul1", e, dalej, wsp_tab++);

    //raport rejestrow ewidencji
    List<FunRapSys.Kolumna> tab = new List<FunRapSys.Kolumna>();
    FunRapSys.TabKolAdd(tab, "Symbol", "0", "symbol", "text");
    FunRapSys.TabKolAdd(tab, "Nazwa rejestru|Grupa rejestrów", "25%", "nazwa|grupa_nazwa", "text|text");
    // Each '#strej_*' field makes WyliczPole count zak_dokumenty rows for the row's rej_id in one
    // period: today or yesterday, this or last week, month, or year.
    FunRapSys.TabKolAdd(tab, "Dzisiaj|Wczoraj", "14%", "#strej_d|#strej_d1", "center|center");
    FunRapSys.TabKolAdd(tab, "Obecny tydzień|Poprz. tydzień", "23%", "#strej_t|#strej_t1", "center|center");
    FunRapSys.TabKolAdd(tab, "Obecny miesiąc|Poprz. miesiąc", "23%", "#strej_m|#strej_m1", "center|center");
    FunRapSys.TabKolAdd(tab, "Obecny rok|Poprzedni rok", "20%", "#strej_r|#strej_r1", "center|center");
    // Period pairs are stacked with '|', so each cell shows the current period above the previous
    // one.
    dalej = FunRapSys.DrukujRapTabele(0, 100, 0, par_dzielwiersz, tab, e, gfx, dalej, rd, rdsum, par_miejsca, ref wsp_tab);
    return !dalej;
  }
  //---------------------------------------------
  static private bool RaportStatDokum(string par_szablon, int par_strona, bool par_dzielwiersz, DataGridView grid, PrintPageEventArgs e, XGraphics gfx, ParametryRaportu parrap, OleDbDataReader rd, OleDbDataReader rdsum)
  {
    bool dalej = true;
    int wsp_tab = 1;

    // Uses the number of document definitions the same way the register report uses the register
    // count.
    int par_miejsca = FunBaza.ExecuteSelectInt("SELECT count(*) FROM zak_rejestry_dokumenty", 0, -1);
    dalej = FunRapSys.DrukujText("Tytul0", 0, 100, 0, parrap.tytul, e, gfx, dalej, 0);
    dalej = FunRapSys.DrukujText("Tytul1", 0, 100, 0, "Liczba wprowadzonych dokumentów", e, gfx, dalej, 0);
    if (parrap.komenda.IndexOf("WHERE") > 0)
      dalej = FunRapSys.DrukujText("Tytul1", 0, 100, 0, "(widok wg uprawnień)", e, gfx, dalej, 0);
    // A wait cursor is shown while the per-cell count queries run, and reset to the default before
    // returning.
    Cursor.Current = Cursors.WaitCursor;
    dalej = FunRapSys.DrukujOdstep("Tytul1", e, dalej, wsp_tab++);

    //raport rejestrow ewidencji
    List<FunRapSys.Kolumna> tab = new List<FunRapSys.Kolumna>();
    FunRapSys.TabKolAdd(tab, "Symbol", "0", "symbol", "text");
    FunRapSys.TabKolAdd(tab, "Nazwa dokumentu|Nazwa rejestru", "25%", "nazwa|rej_nazwa", "text|text");
    // '#stdok_*' fields count rows by the row's dok_id.
    FunRapSys.TabKolAdd(tab, "Dzisiaj|Wczoraj", "14%", "#stdok_d|#stdok_d1", "center|center");
    FunRapSys.TabKolAdd(tab, "Obecny tydzień|Poprz. tydzień", "23%", "#stdok_t|#stdok_t1", "center|center");
    FunRapSys.TabKolAdd(tab, "Obecny miesiąc|Poprz. miesiąc", "23%", "#stdok_m|#stdok_m1", "center|center");
    FunRapSys.TabKolAdd(tab, "Obecny rok|Poprzedni rok", "20%", "#stdok_r|#stdok_r1", "center|center");
    dalej = FunRapSys.DrukujRapTabele(0, 100, 0, par_dzielwiersz, tab, e, gfx, dalej, rd, rdsum, par_miejsca, ref wsp_tab);

    // podpis
    dalej = DrukujElement("podpis", "", grid, e, gfx, dalej, ref wsp_tab);

    Cursor.Current = Cursors.Default;
    return !dalej;
  }

  //---------------------------------------------
  static private bool RaportStatUsers(string par_szablon, int par_strona, bool par_dzielwiersz, DataGridView grid, PrintPageEventArgs e, XGraphics gfx, ParametryRaportu parrap, OleDbDataReader rd, OleDbDataReader rdsum)
  {
    bool dalej = true;
    int wsp_tab = 1;

    // Counts the users, though this report passes 0 to the table call below.
    int par_miejsca = FunBaza.ExecuteSelectInt("SELECT count(*) FROM db_users", 0, -1);
    dalej = FunRapSys.DrukujText("Tytul0", 0, 100, 0, parrap.tytul, e, gfx, dalej, 0);
    dalej = FunRapSys.DrukujText("Tytul1", 0, 100, 0, "Liczba wprowadzonych dokumentów", e, gfx, dalej, 0);
    if (parrap.komenda.IndexOf("WHERE") > 0)
      dalej = FunRapSys.DrukujText("Tytul1", 0, 100, 0, "(widok wg uprawnień)", e, gfx, dalej, 0);
    Cursor.Current = Cursors.WaitCursor;
    dalej = FunRapSys.DrukujOdstep("Tytul1", e, dalej, wsp_tab++);

    //raport rejestrow ewidencji
    List<FunRapSys.Kolumna> tab = new List<FunRapSys.Kolumna>();
    FunRapSys.TabKolAdd(tab, "Symbol", "0", "symbol", "text");
    FunRapSys.TabKolAdd(tab, "Użytkownik|Grupa użytkowników", "25%", "nazwa|grupa_nazwa", "text|text");
    // '#stuser_*' fields count rows whose wpr_user_id equals the row's user_id.
    FunRapSys.TabKolAdd(tab, "Dzisiaj|Wczoraj", "14%", "#stuser_d|#stuser_d1", "center|center");
    FunRapSys.TabKolAdd(tab, "Obecny tydzień|Poprz. tydzień", "23%", "#stuser_t|#stuser_t1", "center|center");
    FunRapSys.TabKolAdd(tab, "Obecny miesiąc|Poprz. miesiąc", "23%", "#stuser_m|#stuser_m1", "center|center");
    FunRapSys.TabKolAdd(tab, "Obecny rok|Poprzedni rok", "20%", "#stuser_r|#stuser_r1", "center|center");
    dalej = FunRapSys.DrukujRapTabele(0, 100, 0, par_dzielwiersz, tab, e, gfx, dalej, rd, rdsum, 0, ref wsp_tab);

    // podpis
    dalej = DrukujElement("podpis", "", grid, e, gfx, dalej, ref wsp_tab);

    // Restores the normal cursor before returning.
    Cursor.Current = Cursors.Default;
    return !dalej;
  }



  //-----------------------------------------------------------------
  static private bool DrukujElement(string par_parametr, string par_nazwiska, DataGridView grid, PrintPageEventArgs e, XGraphics gfx, bool par_dalej, ref int par_lp)
  {
    // Once an earlier step has returned false, nothing more is printed and false is passed on.
    if ( ! par_dalej )
      return false;

    // Reads the chosen value of the named parameter from the grid.
    string tekst = FunRapSys.ParametrOdczyt(par_parametr, grid);
    List<string> lab = new List<string>();
    List<string> val = new List<string>();

    // podpis
    if (par_parametr == "podpis" && tekst.Length > 0 & tekst != "(brak)")
    {
      // The first label is the name printed under the first signature; callers pass "" when there
      // is none.
      lab.Add(par_nazwiska);
      // Splits on commas. "Wystawił" gives one value and a single block at 30% width. "Wystawił,
      // Potwierdzam odbiór dokumentu" gives two values, the second with a leading space, drawn at
      // full width with no name on the second.
      val = new List<string>(tekst.Split(','));
      if (val.Count == 1)
      {
        // In the single-block case par_lp is passed but not advanced.
        par_dalej = FunRapSys.DrukujPodpis(0, 30, lab, val, e, gfx, par_dalej, par_lp);
      }
      else if (val.Count == 2)
      {
        lab.Add("");
        // Adds an empty second label so lab and val line up; par_lp is advanced after the call.
        par_dalej = FunRapSys.DrukujPodpis(0, 100, lab, val, e, gfx, par_dalej, par_lp++);
      }
    }
    // A value with two or more commas matches neither count, so nothing is printed and the flag
    // comes back unchanged.
    return par_dalej;
  }

  //-------------------------------------------

  static public string RaportPole(string par_pole, string par_wartosc)
  {
    OleDbDataReader reader;
    string komenda;

    // An empty value is returned as "" without a query.
    if (par_wartosc.Length == 0)
      return "";

    // wydruk uprawnien usterek
    if (par_pole == "@users_ids")
    {
      // The id list is reduced by ListaIdentyfikatorow before it goes into the IN clause. The
      // matching user names are returned one per line, each followed by CRLF.
      komenda = "SELECT nazwa FROM db_users WHERE user_id in (" + ListaIdentyfikatorow(par_wartosc) + ") ORDER BY nazwa";
      reader = FunBaza.ExecuteReader(komenda);
      par_wartosc = "";
      while (reader.Read())
        par_wartosc = par_wartosc + reader[0].ToString() + "\r\n";
      reader.Close();
      reader.Dispose();
    }
    // wydruk dokumentow (zakres drukowania na szablon)
    else if (par_pole == "@dokumenty")
    {
      // The document symbols are joined with ", ", including one after the last symbol.
      komenda = "SELECT symbol FROM slo_dokumenty WHERE dok_id in (" + ListaIdentyfikatorow(par_wartosc) + ") ORDER BY symbol";
      reader = FunBaza.ExecuteReader(komenda);
      par_wartosc = "";
      while (reader.Read())
        par_wartosc = par_wartosc + reader[0].ToString() + ", ";
      reader.Close();
      reader.Dispose();
    }
    // Any other field name returns the input value unchanged.
    return par_wartosc;
  }

  //---------------------------------------------
  // pozostawia w liscie identyfikatorow tylko cyfry i separatory
  static private string ListaIdentyfikatorow(string par_lista)
  {
    // Keeps only digits, commas, spaces and hyphens, in their original order: "12, 7;x" becomes
    // "12, 7" and an input with none of these becomes "".
    StringBuilder wynik = new StringBuilder();
    foreach (char znak in par_lista)
      if ((znak >= '0' && znak <= '9') || znak == ',' || znak == ' ' || znak == '-')
        wynik.Append(znak);
    return wynik.ToString();
  }

  //---------------------------------------------
  static public string WyliczPole(string par_pole, OleDbDataReader rdpar)
  {
    // Each field name is tested by separate if blocks, so only the branch matching par_pole runs.
    // An unknown name returns "", and a result of "0" is blanked at the end.
    string wartosc = "";
    string sql_w = "";
    string sql_t = "";
    string sql_wt = "";
    decimal c_netto;

    // tworzenie pelnego adresu w ramach zapytania
    if (par_pole == "#kon_adres")
    {
      // Missing parts leave inner spaces that Trim does not remove: postal code "", city "Town"
      // and street "" give " Town " → "Town".
      wartosc = rdpar["kon_kodpocz"].ToString() + " " + rdpar["kon_miasto"].ToString() + " " + rdpar["kon_adres"].ToString();
      wartosc = wartosc.Trim();
    }
    if (par_pole == "#pkon_adres")
    {
      // The same join for rows that use the contractor table's column names.
      wartosc = rdpar["kodpocz"].ToString() + " " + rdpar["miejscowosc"].ToString() + " " + rdpar["ulica"].ToString();
      wartosc = wartosc.Trim();
    }

    // Liczenie wierszy, bez zerowania
    if (par_pole == "#lp")
    {
      wartosc = FunRapSys.LiczLp().ToString();
    }

    // format stawki
    if (par_pole == "#stawka")
    {
      // A rate that parses as a decimal in the current culture gets a "%" suffix ("23" → "23%").
      // Text rates are returned unchanged.
      wartosc = rdpar["stawka"].ToString();
      if (decimal.TryParse(wartosc, out c_netto))
        wartosc = wartosc + "%";
    }

    // zmiana user_id na login
    if (par_pole == "#user_sym")
    {
      // Looks up the user symbol for the row's user_id and returns "?" when none is found.
      sql_w = "SELECT symbol FROM db_users WHERE user_id = " + rdpar["user_id"].ToString();
      wartosc = FunBaza.ExecuteSelectStr(sql_w, "?");
    }

    if (par_pole == "#rozmiar_pliku")
    {
      // The stored size is treated as kilobytes and multiplied by 1024; a DBNull value would make
      // Convert.ToInt64 throw.
      long plik_rozmiar = Convert.ToInt64(rdpar["rozmiar"]);
      plik_rozmiar = plik_rozmiar * 1024;
      // 2048 stored → 2,097,152 bytes, which exceeds 1,048,576 → "2 MB". 500 stored → 512,000 →
      // "500 kB". 1 stored → 1024, which is not greater than 1024 → "1024 B".
      if (plik_rozmiar > (1024 * 1024 * 1024))
      {
        double rozmiar_gb = Math.Round((float)plik_rozmiar / 1024f / 1024f / 1024f, 2);
        wartosc = rozmiar_gb.ToString() + " GB";
      }
      else if (plik_rozmiar > (1024 * 1024))
      {
        double rozmiar_mb = Math.Round((float)plik_rozmiar / 1024f / 1024f, 2);
        wartosc = rozmiar_mb.ToString() + " MB";
      }
      else if (plik_rozmiar > 1024)
      {
        wartosc = Math.Round((float)plik_rozmiar / 1024f, 2).ToString() + " kB";
      }
      else
      {
        wartosc = plik_rozmiar.ToString() + " B";
      }
    }

    // statystyki ozdzialu
    if (par_pole.StartsWith("#strej", StringComparison.Ordinal))
      sql_w = " rej_id = " + rdpar["rej_id"].ToString() + " ";
    else if (par_pole.StartsWith("#stdok", StringComparison.Ordinal))
      sql_w = " dok_id = " + rdpar["dok_id"].ToString() + " ";
    else if (par_pole.StartsWith("#stuse", StringComparison.Ordinal))
      sql_w = " wpr_user_id = " + rdpar["user_id"].ToString() + " ";

    // generacja warunku daty
    DateTime t_dzis, t_wczoraj, t_tydzien_poczatek, t_tydzien_koniec, t_miesiac_poczatek, t_miesiac_koniec, t_rok_poczatek, t_rok_koniec;
    // sql_w has just been chosen by the field's prefix (register, document or user). Each period
    // branch appends a rej_data condition in ISO "s" format and counts zak_dokumenty rows. This
    // branch compares rej_data with today's midnight.
    if (par_pole == "#stdok_d" | par_pole == "#stuser_d" | par_pole == "#strej_d")
    {
      sql_t = " And rej_data = '" + Convert.ToDateTime(DateTime.Today).ToString("s") + "'";
      sql_wt = "SELECT count(*) FROM zak_dokumenty WHERE " + sql_w + sql_t;
      wartosc = FunBaza.ExecuteSelectStr( sql_wt, "" );
    }
    else if (par_pole == "#stdok_d1" | par_pole == "#stuser_d1" | par_pole == "#strej_d1")
    {
      // Yesterday is today's midnight minus one day.
      t_dzis = DateTime.Today;
      t_wczoraj = t_dzis.AddDays( -1.0 );
      sql_t = " And rej_data = '" + Convert.ToDateTime( t_wczoraj ).ToString("s") + "'";
      sql_wt = "SELECT count(*) FROM zak_dokumenty WHERE " + sql_w + sql_t;
      wartosc = FunBaza.ExecuteSelectStr( sql_wt, "" );
    }
    else if (par_pole == "#stdok_t" | par_pole == "#stuser_t" | par_pole == "#strej_t")
    {
      t_tydzien_poczatek = DateTime.Today;
      // Steps back one day at a time until Monday: on Wednesday it steps twice, and on Monday it
      // does not step at all.
      while (t_tydzien_poczatek.DayOfWeek != DayOfWeek.Monday)
      {
        t_tydzien_poczatek = t_tydzien_poczatek.AddDays( -1.0 );
      }
      sql_t = " And rej_data >= '" + Convert.ToDateTime( t_tydzien_poczatek ).ToString("s") + "'";
      sql_wt = "SELECT count(*) FROM zak_dokumenty WHERE " + sql_w + sql_t;
      wartosc = FunBaza.ExecuteSelectStr( sql_wt, "" );
    }
    else if (par_pole == "#stdok_t1" | par_pole == "#stuser_t1" | par_pole == "#strej_t1")
    {
      t_tydzien_koniec = DateTime.Today;
      while (t_tydzien_koniec.DayOfWeek != DayOfWeek.Monday)
      {
        t_tydzien_koniec = t_tydzien_koniec.AddDays( -1.0 );
      }
      // The previous week runs from the Monday before this week's Monday to the Sunday just before
      // it, and both ends are compared against midnight.
      t_tydzien_poczatek = t_tydzien_koniec.AddDays( -7.0 );
      t_tydzien_koniec = t_tydzien_koniec.AddDays( -1.0 );
      sql_t = " And rej_data >= '" + Convert.ToDateTime(t_tydzien_poczatek).ToString("s") + "' And rej_data <= '" + Convert.ToDateTime(t_tydzien_koniec).ToString("s") + "'";
      sql_wt = "SELECT count(*) FROM zak_dokumenty WHERE " + sql_w + sql_t;
      wartosc = FunBaza.ExecuteSelectStr( sql_wt, "" );
    }
    else if (par_pole == "#stdok_m" | par_pole == "#stuser_m" | par_pole == "#strej_m")
    {
      // The current month starts on the first of this month; there is no upper bound.
      t_miesiac_poczatek = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
      sql_t = " And rej_data >= '" + Convert.ToDateTime( t_miesiac_poczatek ).ToString("s") + "'";
      sql_wt = "SELECT count(*) FROM zak_dokumenty WHERE " + sql_w + sql_t;
      wartosc = FunBaza.ExecuteSelectStr( sql_wt, "" );
    }
    else if (par_pole == "#stdok_m1" | par_pole == "#stuser_m1" | par_pole == "#strej_m1")
    {
      // The previous month runs from the first of last month to the day before this month's first.
      // In January AddMonths(-1) lands in December of the previous year.
      t_miesiac_poczatek = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1).AddMonths(-1);
      t_miesiac_koniec = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1).AddDays(-1);
      sql_t = " And rej_data >= '" + Convert.ToDateTime( t_miesiac_poczatek ).ToString("s") + "' And rej_data <= '" + Convert.ToDateTime( t_miesiac_koniec ).ToString("s") + "'";
      sql_wt = "SELECT count(*) FROM zak_dokumenty WHERE " + sql_w + sql_t;
      wartosc = FunBaza.ExecuteSelectStr(sql_wt, "");
    }
    else if (par_pole == "#stdok_r" | par_pole == "#stuser_r" | par_pole == "#strej_r")
    {
      // The current year starts on the first of January; there is no upper bound.
      t_rok_poczatek = new DateTime(DateTime.Today.Year, 1, 1);
      sql_t = " And rej_data >= '" + Convert.ToDateTime(t_rok_poczatek).ToString("s") + "'";
      sql_wt = "SELECT count(*) FROM zak_dokumenty WHERE " + sql_w + sql_t;
      wartosc = FunBaza.ExecuteSelectStr(sql_wt, "");
    }
    else if (par_pole == "#stdok_r1" | par_pole == "#stuser_r1" | par_pole == "#strej_r1")
    {
      // The previous year runs from the first of January of last year to the thirty-first of
      // December.
      t_rok_poczatek = new DateTime(DateTime.Today.Year, 1, 1).AddYears(-1);
      t_rok_koniec = new DateTime(DateTime.Today.Year, 1, 1).AddDays(-1);
      sql_t = " And rej_data >= '" + Convert.ToDateTime( t_rok_poczatek ).ToString("s") + "' And rej_data <= '" + Convert.ToDateTime( t_rok_koniec ).ToString("s") + "'";
      sql_wt = "SELECT count(*) FROM zak_dokumenty WHERE " + sql_w + sql_t;
      wartosc = FunBaza.ExecuteSelectStr( sql_wt, "" );
    }

    // A zero result is shown as an empty cell, so periods with no documents print blank in the
    // statistics tables.
    if (wartosc == "0")
      wartosc = "";

    return wartosc;
  }
  //-----------------------------------------------------------------

  static public void RaportReset(PrintPageEventArgs e)
  {
    // Resets the report state by delegating to FunRapSys.RaportReset with the same page event
    // arguments.
    FunRapSys.RaportReset(e);

    for ( int i = 0; i < 100; i++ )
    {
    }
  }

}
}
