/*
 * Maps 1-based selection numbers to the text used on screen and in the printout; GetString returns
 * an empty string outside 1 to the array length, e.g. 0 when nothing is selected.
 */
namespace Lormebex
{
	/// <summary>
	/// Teksty wspólne dla ekranu i wydruku.
	/// </summary>
	public class Strings
	{
		public static string GetString(int val, string[] tab)
		{
			return val >= 1 && val <= tab.Length ? tab[val - 1] : "";
		}

		public class Ciaza10
		{
			public static readonly string[] POLOZENIE = { "w jamie macicy", "nisko w jamie macicy", "w kanale szyjki macicy" };
			public static readonly string[] KSZTALT = { "owalny", "okrągły", "nieregularny" };
		}
	}
}
