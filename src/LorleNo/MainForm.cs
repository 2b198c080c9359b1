/*
 * Main window: it connects the module's control to its data, loads the data into the pages and
 * puts each page on its own tab. Both buttons first copy the pages back into the data, then build
 * a new Render from it, so preview and print show the current entries. GetDodDane and SetDodDane
 * move the summary fields by searching a page's whole control tree for controls named after each
 * key.
 */
namespace Lormebex
{
	using System.Drawing;
	using System.Windows.Forms;
	using Lormebex.Ciaza.Ciaza10;
	using Lormebex.Printing;

	/// <summary>
	/// Okno programu: strony badania w zakładkach i podgląd wydruku.
	/// </summary>
	public class MainForm : Form
	{
		/// <summary>
		/// Each key is both the data key and the control Name given on Page1 and PageSuma.
		/// </summary>
		private static readonly string[] DOD_DANE = { "wnioskibad", "innebad", "lekkier", "lekkons", "innerez" };

		private readonly Ciaza10Module module = new Ciaza10Module();

		public MainForm()
		{
			IAbstractControl control = module.Control;
			((IDataControl)control).ConnectData(module.Data);
			// The pages are filled from the data before they are placed on tabs.
			module.SetData();

			TabControl zakladki = new TabControl { Dock = DockStyle.Fill };
			Control[] strony = control.GetPages();
			string[] nazwy = control.GetNames();
			for (int i = 0; i < strony.Length; i++)
			{
				TabPage zakladka = new TabPage(nazwy[i]) { AutoScroll = true };
				zakladka.Controls.Add(strony[i]);
				zakladki.TabPages.Add(zakladka);
			}
			Button podglad = new Button { Text = "Podgląd wydruku", Dock = DockStyle.Bottom };
			podglad.Click += delegate
			{
				// Each click builds a new Render, which is disposed once the dialog closes.
				using (Render render = Wydruk())
				using (PrintPreviewDialog dialog = new PrintPreviewDialog { Document = render })
					dialog.ShowDialog(this);
			};
			// Mono's PrintPreviewDialog does not print from its own button.
			Button drukuj = new Button { Text = "Drukuj", Dock = DockStyle.Bottom };
			drukuj.Click += delegate
			{
				using (Render render = Wydruk())
					render.Print();
			};
			Controls.Add(zakladki);
			Controls.Add(podglad);
			Controls.Add(drukuj);
			Text = "Lormebex - " + module;
			ClientSize = new Size(700, 640);
			FormClosed += delegate { module.Dispose(true); };
		}

		private Render Wydruk()
		{
			module.GetData();
			return module.Data.FillRender(new Render());
		}

		public static void GetDodDane(AbstractDataModule data, Control page)
		{
			// Find searches all descendants; if several controls share a name, the text of the
			// last one found is the one kept.
			foreach (string key in DOD_DANE)
				foreach (Control c in page.Controls.Find(key, true))
					data[key] = c.Text;
		}

		public static void SetDodDane(AbstractDataModule data, Control page)
		{
			foreach (string key in DOD_DANE)
				foreach (Control c in page.Controls.Find(key, true))
					c.Text = data.GetString(key);
		}
	}
}
