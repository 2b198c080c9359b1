/*
 * Builds the uterus form: a group of two position radio buttons and a multi-line description. The
 * buttons follow POLOZENIE's order, so the checked button's 1-based number indexes that array for
 * printing.
 */
namespace Lormebex.Ciaza
{
	using System.Windows.Forms;
	using Lormebex.Printing;

	/// <summary>
	/// Ocena macicy: położenie i opis.
	/// </summary>
	public class Macica : UserControl
	{
		internal static readonly string[] POLOZENIE = { "przodozgięta", "tyłozgięta" };

		public GroupBox PolozenieGroup;
		public TextBox Opis;

		public Macica()
		{
			PolozenieGroup = FunHelp.Dodaj(this, new GroupBox(), "Macica", 0, 0, 320, 44);
			FunHelp.Rzad<RadioButton>(PolozenieGroup, 8, 16, 150, POLOZENIE);
			FunHelp.Dodaj(this, new Label(), "Opis", 0, 52, 64);
			Opis = FunHelp.Dodaj(this, new TextBox { Multiline = true, MaxLength = 1000 }, "", 72, 52, 574, 120);
			Size = new System.Drawing.Size(656, 184);
		}
	}
}
