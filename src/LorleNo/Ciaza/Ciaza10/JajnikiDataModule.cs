/*
 * Keeps the two ovary descriptions under string keys, copies them between a Jajniki control and
 * the key table, and prints them under a bold heading. GetData and SetData do nothing for any
 * control that is not a Jajniki.
 */
namespace Lormebex.Ciaza.Ciaza10
{
	using System.Windows.Forms;
	using Lormebex.Printing;

	public class JajnikiDataModule : AbstractDataModule
	{
		public static readonly string PRAWY_KEY = "prawy";
		public static readonly string LEWY_KEY = "lewy";

		public JajnikiDataModule()
		{
			name = "Jajniki";
		}

		public override void Initialize()
		{
			base.Initialize();
			this[PRAWY_KEY] = "";
			this[LEWY_KEY] = "";
		}

		public override void GetData(Control control)
		{
			// A control of another type is ignored, so the inherited Control[] overload can pass
			// every page of an examination through this method.
			Jajniki jajniki = control as Jajniki;
			if (jajniki != null)
			{
				this[PRAWY_KEY] = jajniki.Prawy.Text;
				this[LEWY_KEY] = jajniki.Lewy.Text;
			}
		}

		public override void SetData(Control control)
		{
			Jajniki jajniki = control as Jajniki;
			if (jajniki != null)
			{
				jajniki.Prawy.Text = GetString(PRAWY_KEY);
				jajniki.Lewy.Text = GetString(LEWY_KEY);
			}
		}

		public override Render FillRender(Render render)
		{
			render.Font(Render.DefaultBoldFont);
			render.Write("Ocena przydatków");
			render.Font(Render.DefaultFont);
			render.NewLine();
			// Each side is printed only when its text is not blank; text of only spaces counts as
			// blank, so the heading can be printed with no lines under it.
			if (!EmptyVal(PRAWY_KEY))
			{
				render.Write("Jajnik prawy: " + GetString(PRAWY_KEY));
				render.NewLine();
			}
			if (!EmptyVal(LEWY_KEY))
			{
				render.Write("Jajnik lewy: " + GetString(LEWY_KEY));
				render.NewLine();
			}
			return render;
		}
	}
}
