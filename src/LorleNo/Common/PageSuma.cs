/*
 * Summary page whose four multi-line boxes are named by data keys, so MainForm.GetDodDane and
 * SetDodDane find them by name. The array holds name and label pairs, hence the step of two, and
 * rows end up 64 pixels apart.
 */
namespace Lormebex.Common
{
	using System.Windows.Forms;
	using Lormebex.Printing;

	/// <summary>
	/// Podsumowanie badania; pola nazwane kluczami danych (MainForm.GetDodDane).
	/// </summary>
	public class PageSuma : UserControl
	{
		public static string tytul = "Podsumowanie";

		public PageSuma()
		{
			string[] pola = { "wnioskibad", "Wnioski", "innebad", "Inne materiały", "lekkons", "Lekarz konsultujący", "innerez", "Inne" };
			for (int i = 0; i < pola.Length; i += 2)
			{
				FunHelp.Dodaj(this, new Label(), pola[i + 1], 0, 4 + i * 32, 140);
				FunHelp.Dodaj(this, new TextBox { Name = pola[i], Multiline = true, MaxLength = 1000 }, "", 140, i * 32, 510, 56);
			}
			Size = new System.Drawing.Size(656, 256);
		}
	}
}
