/*
 * Declares plain data holders with no behavior of their own: a shared string-to-int dictionary, a
 * zoom-mode enumeration and three structs made only of public fields, so any rules on their values
 * belong to the code that fills them.
 */
using System.Collections.Generic;

internal class Lookups
{
	/// <summary>
	/// Static, so one dictionary is shared by every user; it has no initializer and stays null
	/// until assigned.
	/// </summary>
	internal static Dictionary<string, int> Counts;
}
namespace CoolPrintPreview
{
	internal enum ZoomMode
	{
		ActualSize,
		FullPage,
		PageWidth,
		TwoPages,
		Custom
	}
}
namespace Ixvanix
{
	/// <summary>
	/// As a struct, assignment copies every field, so changing a copy leaves the original
	/// unchanged.
	/// </summary>
	public struct ParametryDruku
	{
		public string drukarka;

		public string papier;

		public string orientacja;

		public string podajnik;

		public string marginesy;
	}
	internal struct ParametryKartoteki
	{
		public long dok_id;

		public int rej_id;

		public string rej_nazwa;

		public bool edycja;

		public string symbol;

		public string nazwa;

		public string numer;

		public string vat_sposob;

		public long kor_id;
	}
	public struct ParametryRaportu
	{
		public string maska;

		public int rej_id;

		public string rej_nrod;

		public string rej_nrdo;

		public string rej_docs;

		public long dok_id;

		public string tytul;

		public string podtytul;

		public string nazwa_kar;

		public string nazwa_dok;

		public string filtr;

		public string komenda;

		public string komsuma;

		public string menu_tag;
	}
}
