namespace Lormebex.Printing
{
	using System;
	using System.Collections;
	using System.Drawing;
	using System.Linq;
	using System.Text.RegularExpressions;
	using System.Windows.Forms;

	/// <summary>
	/// Wiek ciążowy z tabel biometrycznych i pomoce dla kontrolek i wydruku.
	/// </summary>
	public static class FunHelp
	{
		private static string Wiek(double dni, string tabela)
		{
			int d = (int)Math.Round(dni);
			return d / 7 + "+" + d % 7 + " (" + tabela + ")";
		}

		/// <summary>
		/// Wiek wg tabel CRL, w kolejności pól CRLPanel zarodka.
		/// </summary>
		public static ArrayList ObliczCRL(double crlMm)
		{
			double c = crlMm / 10;
			return new ArrayList {
				Wiek(8.052 * Math.Sqrt(crlMm) + 23.73, "Robinson"),
				Wiek(8.052 * Math.Sqrt(crlMm * 1.037) + 23.73, "Robinson BMUS"),
				Wiek(7 * Math.Exp(1.684969 + 0.315646 * c - 0.049306 * c * c + 0.004057 * c * c * c - 0.000120456 * c * c * c * c), "Hadlock"),
				Wiek(7 * (5.23 + 2.53 * c - 0.345 * c * c + 0.0172 * c * c * c), "Reece"),
				Wiek(7 * Math.Pow(crlMm, 0.2313) * Math.Exp(1.4653 + 0.001737 * crlMm), "Verburg"),
				Wiek(40.9041 + 3.21585 * Math.Sqrt(crlMm) + 0.348956 * crlMm, "Papageorghiou")
			};
		}

		public static ArrayList ObliczGS(double msdMm)
		{
			return new ArrayList { Wiek(msdMm + 30, "Hellman") };
		}

		/// <summary>
		/// " (8+1 wg Hadlock, 8+2 wg Robinson)" z par nazwa tabeli -> wiek.
		/// </summary>
		public static string zakresTabelBio2String(Hashtable nameToAge)
		{
			if (nameToAge.Count == 0)
				return "";
			return " (" + string.Join(", ", nameToAge.Keys.Cast<string>().OrderBy(k => k, StringComparer.Ordinal).Select(k => nameToAge[k] + " wg " + k)) + ")";
		}

		/// <summary>
		/// "8+3" -> (8, 3); tekst nie zaczynający się od wieku -> X &lt; 0.
		/// </summary>
		public static Point getWeekDayFromTextPlus(string text)
		{
			Match m = Regex.Match(text, @"^(\d+)\+(\d+)");
			return m.Success ? new Point(int.Parse(m.Groups[1].Value), int.Parse(m.Groups[2].Value)) : new Point(-1, -1);
		}

		/// <summary>
		/// X = suma dni zaznaczonych pól z wiekiem, Y = ich liczba.
		/// </summary>
		public static Point sumaWeek(Control panel)
		{
			Point suma = Point.Empty;
			foreach (CheckBox c in Dzieci<CheckBox>(panel))
			{
				Point w = getWeekDayFromTextPlus(c.Text);
				if (c.Checked && w.X >= 0)
					suma = new Point(suma.X + w.X * 7 + w.Y, suma.Y + 1);
			}
			return suma;
		}

		public static Render lastPagePrint(Render render, string innemateriały, string lekarzkons, string wnioski, string inne, string lekarzkier)
		{
			string[] pola = { "Inne materiały", innemateriały, "Lekarz konsultujący", lekarzkons, "Wnioski", wnioski, "Inne", inne, "Lekarz kierujący", lekarzkier };
			for (int i = 0; i < pola.Length; i += 2)
				if (pola[i + 1] != null && pola[i + 1].Trim().Length > 0)
				{
					render.Write(pola[i] + ": " + pola[i + 1]);
					render.NewLine();
				}
			return render;
		}

		/// <summary>
		/// Dzieci kontrolki danego typu w kolejności TabIndex.
		/// </summary>
		public static T[] Dzieci<T>(Control c) where T : Control
		{
			return c.Controls.OfType<T>().OrderBy(k => k.TabIndex).ToArray();
		}

		/// <summary>
		/// Dodaje kontrolkę do rodzica; TabIndex idzie w kolejności dodawania.
		/// </summary>
		public static T Dodaj<T>(Control rodzic, T c, string tekst, int x, int y, int w, int h = 20) where T : Control
		{
			c.Text = tekst;
			c.Bounds = new Rectangle(x, y, w, h);
			c.TabIndex = rodzic.Controls.Count;
			rodzic.Controls.Add(c);
			return c;
		}

		/// <summary>
		/// Rząd kontrolek (np. RadioButtonów grupy) z tekstami z tablicy.
		/// </summary>
		public static T[] Rzad<T>(Control rodzic, int x, int y, int w, params string[] teksty) where T : Control, new()
		{
			T[] c = new T[teksty.Length];
			for (int i = 0; i < c.Length; i++)
				c[i] = Dodaj(rodzic, new T(), teksty[i], x + i * w, y, w);
			return c;
		}

		/// <summary>
		/// Teksty pól panelu z wieku wg tabel; bez wartości same nazwy tabel.
		/// </summary>
		public static void Opisz(Control panel, ArrayList wieki, double wartosc)
		{
			CheckBox[] pola = Dzieci<CheckBox>(panel);
			for (int i = 0; i < pola.Length; i++)
			{
				string s = (string)wieki[i];
				pola[i].Text = wartosc > 0 ? s : s.Substring(s.IndexOf('(') + 1).TrimEnd(')');
			}
		}
	}
}
