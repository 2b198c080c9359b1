/*
 * Stores the uterus position as a 1-based radio number and the description as text, moves them to
 * and from a Macica control, and prints both as one sentence.
 */
namespace Lormebex.Ciaza
{
	using System.Windows.Forms;
	using Lormebex.Printing;

	public class MacicaDataModule : AbstractDataModule
	{
		public static readonly string POLOZENIE_KEY = "pol";
		public static readonly string OPIS_KEY = "opis";

		public MacicaDataModule()
		{
			name = "MacicaCiaza";
		}

		public override void Initialize()
		{
			base.Initialize();
			// 1 checks the first POLOZENIE entry; 0 would mean no button checked and prints an
			// empty position word.
			this[POLOZENIE_KEY] = 1;
			this[OPIS_KEY] = "";
		}

		public override void GetData(Control control)
		{
			Macica macica = control as Macica;
			if (macica != null)
			{
				this[POLOZENIE_KEY] = GetRadioData(macica.PolozenieGroup);
				this[OPIS_KEY] = macica.Opis.Text;
			}
		}

		public override void SetData(Control control)
		{
			Macica macica = control as Macica;
			if (macica != null)
			{
				SetRadioData(POLOZENIE_KEY, macica.PolozenieGroup);
				macica.Opis.Text = GetString(OPIS_KEY);
			}
		}

		public override Render FillRender(Render render)
		{
			render.Font(Render.DefaultBoldFont);
			render.Write("Ocena macicy");
			render.Font(Render.DefaultFont);
			render.NewLine();
			// Strings.GetString turns the number back into text, e.g. 2 gives the second POLOZENIE
			// entry; 0 or an out-of-range number gives an empty string.
			render.Write("Macica " + Strings.GetString(GetInt(POLOZENIE_KEY), Macica.POLOZENIE) + ".");
			if (!Empty(GetString(OPIS_KEY)))
				render.Write(" " + GetString(OPIS_KEY));
			render.NewLine();
			return render;
		}
	}
}
