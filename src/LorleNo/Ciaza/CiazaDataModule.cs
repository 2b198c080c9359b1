/*
 * Common part of pregnancy examination data: it seeds defaults, moves values between the Page1
 * control and the key table, and prints the report header named by the subclass's NazwaBadania.
 * The examination date is set by Initialize to today and is not read from any control. SetData
 * writes back only the pregnancy number and period date; Page1 recomputes its gestational age and
 * Naegele date from the date itself.
 */
namespace Lormebex.Ciaza
{
	using System;
	using System.Windows.Forms;
	using Lormebex.Printing;

	/// <summary>
	/// Dane wspólne badań ciąży: strona Page1 i nagłówek wydruku.
	/// </summary>
	public abstract class CiazaDataModule : AbstractDataModule
	{
		public static readonly string CIAZA_MNOGA = "mnoga";
		public static readonly string DATA_BADANIA_KEY = "data_bad";
		public static readonly string NUMER_KEY = "nr_ciazy";
		public static readonly string MIESIACZKA_KEY = "om";
		public static readonly string WIEK_KEY = "wiek";
		public static readonly string NAEGEL_KEY = "naegel";

		public abstract string NazwaBadania();

		public bool IsCiazaMnoga()
		{
			return GetBool(CIAZA_MNOGA);
		}

		public override void Initialize()
		{
			base.Initialize();
			this[CIAZA_MNOGA] = false;
			this[DATA_BADANIA_KEY] = DateTime.Today;
			this[NUMER_KEY] = 1;
			this[MIESIACZKA_KEY] = DateTime.Today;
			this[WIEK_KEY] = "";
			this[NAEGEL_KEY] = "";
		}

		public override void GetData(Control control)
		{
			Page1 page = control as Page1;
			if (page != null)
			{
				// Stored as int rather than the picker's decimal; the page's Minimum of 1 keeps it
				// at least 1.
				this[NUMER_KEY] = (int)page.CiazaNumer.Value;
				// Date drops the time of day the picker carries, so the stored value matches the
				// date Page1 calculates from.
				this[MIESIACZKA_KEY] = page.OstatniaMiesiaczka.Value.Date;
				this[WIEK_KEY] = page.WiekCiazowy.Text;
				this[NAEGEL_KEY] = page.NaegelTermin.Text;
			}
		}

		public override void SetData(Control control)
		{
			Page1 page = control as Page1;
			if (page != null)
			{
				page.CiazaNumer.Value = GetInt(NUMER_KEY);
				// The cast needs a DateTime under this key, which both Initialize and GetData
				// store.
				page.OstatniaMiesiaczka.Value = (DateTime)this[MIESIACZKA_KEY];
			}
		}

		public override Render FillRender(Render render)
		{
			render.Font(Render.DefaultBoldFont);
			render.Write(NazwaBadania());
			render.Font(Render.DefaultFont);
			render.NewLine();
			render.Write("Data badania: " + ((DateTime)this[DATA_BADANIA_KEY]).ToShortDateString());
			render.NewLine();
			render.Write("Ciąża nr " + GetInt(NUMER_KEY) + ", data ostatniej miesiączki: " + ((DateTime)this[MIESIACZKA_KEY]).ToShortDateString());
			render.NewLine();
			render.Write("Wiek ciążowy: " + GetString(WIEK_KEY) + ", termin porodu wg Naegelego: " + GetString(NAEGEL_KEY));
			render.NewLine();
			return render;
		}
	}
}
