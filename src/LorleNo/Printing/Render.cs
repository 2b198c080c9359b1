/*
 * Records text, font changes, line breaks and margin marks as a list of commands, then replays
 * them page by page when printed. Write splits text after each space so words wrap one by one, and
 * a piece too long for a line is cut in two, with the rest kept in the list. The replay position
 * is a field, so each OnPrintPage continues where the previous page stopped, and OnBeginPrint
 * resets it for the next preview or print.
 */
namespace Lormebex.Printing
{
	using System;
	using System.Collections;
	using System.Drawing;
	using System.Drawing.Printing;
	using System.Text;
	using System.Text.RegularExpressions;

	/// <summary>
	/// Wydruk badania: tekst pisany czcionkami, z wcięciem od miejsca w linii
	/// (SetMargin), łamany na prawym marginesie i na kolejne strony.
	/// </summary>
	public class Render : PrintDocument
	{
		public static readonly Font DefaultFont = new Font(FontFamily.GenericSansSerif, 10);
		public static readonly Font DefaultBoldFont = new Font(FontFamily.GenericSansSerif, 10, FontStyle.Bold);
		public static readonly Font DefaultUnderlineFont = new Font(FontFamily.GenericSansSerif, 10, FontStyle.Underline);

		/// <summary>
		/// Marker objects compared by reference, so they cannot be mistaken for any string or Font
		/// in the list.
		/// </summary>
		private static readonly object NOWA_LINIA = new object(), MARGINES = new object(), BEZ_MARGINESU = new object();
		private static readonly StringFormat FORMAT = new StringFormat(StringFormat.GenericTypographic);

		private readonly ArrayList polecenia = new ArrayList();
		private readonly StringBuilder tekst = new StringBuilder();
		private int pozycja;
		private float wciecie;
		private readonly Stack wciecia = new Stack();
		private Font font = DefaultFont;

		static Render()
		{
			// Keeps the spaces that Write leaves on each piece in the measured width, so
			// consecutive words do not run together.
			FORMAT.FormatFlags |= StringFormatFlags.MeasureTrailingSpaces;
		}

		public void Write(string s)
		{
			// Splitting after each space keeps the space on the piece before it, e.g. "Ciąża nr 1"
			// becomes "Ciąża ", "nr " and "1".
			polecenia.AddRange(Regex.Split(s, "(?<= )"));
			tekst.Append(s);
		}

		public void NewLine()
		{
			polecenia.Add(NOWA_LINIA);
			tekst.Append("\n");
		}

		public void SetMargin() { polecenia.Add(MARGINES); }
		public void ResetMargin() { polecenia.Add(BEZ_MARGINESU); }
		public void Font(Font f) { polecenia.Add(f); }

		public override string ToString()
		{
			return tekst.ToString();
		}

		protected override void OnBeginPrint(PrintEventArgs e)
		{
			base.OnBeginPrint(e);
			pozycja = 0;
			wciecie = 0;
			wciecia.Clear();
			font = DefaultFont;
		}

		protected override void OnPrintPage(PrintPageEventArgs e)
		{
			base.OnPrintPage(e);
			Graphics g = e.Graphics;
			float skala = 1;
			if (!PrintController.IsPreview)
			{
				// Mono rysuje tekst na drukarce w punktach, bez względu na PageUnit
				g.PageUnit = GraphicsUnit.Point;
				// 0.72 turns MarginBounds' hundredths of an inch into points.
				skala = 0.72f;
			}
			Rectangle mb = e.MarginBounds;
			RectangleF m = new RectangleF(mb.X * skala, mb.Y * skala, mb.Width * skala, mb.Height * skala);
			// Line height h comes from DefaultFont and is used for every line, whatever font is
			// active.
			float h = g.MeasureString("Ąg", DefaultFont).Height, x = m.Left + wciecie, y = m.Top, w = 0;
			while (pozycja < polecenia.Count)
			{
				object p = polecenia[pozycja];
				string s = p as string;
				if (p is Font)
					font = (Font)p;
				else if (p == MARGINES)
				{
					wciecia.Push(wciecie);
					// The current x becomes the new indent, so later wrapped lines start under
					// this point; the old indent is saved for ResetMargin.
					wciecie = x - m.Left;
				}
				else if (p == BEZ_MARGINESU)
				{
					// If nothing has been written on this line yet, the pen also moves back to the
					// outer indent.
					if (x == m.Left + wciecie)
						x = m.Left + (float)wciecia.Peek();
					wciecie = (float)wciecia.Pop();
				}
				else if (p == NOWA_LINIA || x + (w = g.MeasureString(s, font, PointF.Empty, FORMAT).Width) > m.Right && x > m.Left + wciecie)
				{
					// A word that would cross the right edge starts a new line unless the line is
					// still empty; pozycja is not advanced, so the same word is tried again on the
					// new line.
					x = m.Left + wciecie;
					y += h;
					if (p != NOWA_LINIA)
						continue;
				}
				else if (y + h > m.Bottom)
				{
					// Stops with pozycja on the unprinted command, so the next page starts from
					// it.
					e.HasMorePages = true;
					return;
				}
				else
				{
					int n = s.Length;
					// A word wider than the whole line is shortened one character at a time until
					// it fits; the remainder replaces it in the list and is printed on the
					// following line.
					while (n > 1 && x + w > m.Right)
						w = g.MeasureString(s.Substring(0, --n), font, PointF.Empty, FORMAT).Width;
					if (n < s.Length)
					{
						polecenia[pozycja] = s.Substring(n);
						polecenia.Insert(pozycja, s = s.Substring(0, n));
					}
					g.DrawString(s, font, Brushes.Black, x, y, FORMAT);
					x += w;
				}
				pozycja++;
			}
		}
	}
}
