/*
 * Builds the adnexa entry form: two labelled multi-line text boxes, Prawy and Lewy, each capped at
 * 1000 characters, which JajnikiDataModule reads and fills through these public fields.
 */
namespace Lormebex.Ciaza.Ciaza10
{
	using System.Windows.Forms;
	using Lormebex.Printing;

	/// <summary>
	/// Ocena przydatków: jajnik prawy i lewy.
	/// </summary>
	public class Jajniki : UserControl
	{
		public TextBox Prawy, Lewy;

		public Jajniki()
		{
			FunHelp.Dodaj(this, new Label(), "Jajnik prawy", 0, 4, 100);
			Prawy = FunHelp.Dodaj(this, new TextBox { Multiline = true, MaxLength = 1000 }, "", 104, 0, 542, 48);
			FunHelp.Dodaj(this, new Label(), "Jajnik lewy", 0, 56, 100);
			Lewy = FunHelp.Dodaj(this, new TextBox { Multiline = true, MaxLength = 1000 }, "", 104, 52, 542, 48);
			Size = new System.Drawing.Size(656, 104);
		}
	}
}
