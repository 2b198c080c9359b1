/*
 * Lays out the third page of the pregnancy exam: the gestational sac's position, shape, diameter,
 * wall outline and comment, the embryo block, and counts of amniotic cavities and chorions. Each
 * sac and embryo is picked with its own selector. Controls are added through FunHelp.Dodaj, whose
 * TabIndex follows the order of adding. The numbering that GetRadioData and GetCheckBoxPanelData
 * read therefore matches the order the rows are built here. Data is not moved here. Other code
 * fills and reads these public fields.
 */
namespace Lormebex.Ciaza.Ciaza10
{
	using System.Windows.Forms;
	using Lormebex.Printing;

	/// <summary>
	/// Ocena pęcherzyka ciążowego i echa płodu; pęcherzyki i zarodki wybierane selektorami.
	/// </summary>
	public class Page3 : UserControl
	{
		public Selector PecherzykSelector, ZarodekSelector;
		public Zarodek Zarodek;
		public AbstractDataModule data;
		public GroupBox PolozenieGroup, KsztaltGroup, ZarysGroup;
		public TextBox KomentarzPolozenie, KomentarzKsztalt, NieprawidlowyZarys, Komentarz;
		public NumberBox SrednicaPecherzyka;
		public FlowLayoutPanel GSPanel;
		public CheckBox ZarysCheckBox;
		public NumericUpDown JamyOwodni, Kosmowki;
		public Panel LambdaPanel;
		private CheckBox mnoga;

		public Page3()
		{
			// Dodaj gives every control a height of 20 unless one is passed, as for the 26-high
			// selectors.
			FunHelp.Dodaj(this, new Label(), "Pęcherzyk ciążowy", 0, 4, 120);
			PecherzykSelector = FunHelp.Dodaj(this, new Selector(), "", 120, 0, 270, 26);
			mnoga = FunHelp.Dodaj(this, new CheckBox(), "Ciąża mnoga", 450, 0, 150);
			PolozenieGroup = FunHelp.Dodaj(this, new GroupBox(), "Położenie", 0, 30, 490, 44);
			FunHelp.Rzad<RadioButton>(PolozenieGroup, 8, 16, 160, Strings.Ciaza10.POLOZENIE);
			KomentarzPolozenie = FunHelp.Dodaj(this, new TextBox(), "", 496, 46, 154);
			KsztaltGroup = FunHelp.Dodaj(this, new GroupBox(), "Kształt", 0, 78, 490, 44);
			FunHelp.Rzad<RadioButton>(KsztaltGroup, 8, 16, 160, Strings.Ciaza10.KSZTALT);
			KomentarzKsztalt = FunHelp.Dodaj(this, new TextBox(), "", 496, 94, 154);
			FunHelp.Dodaj(this, new Label(), "Średnica pęcherzyka [mm]", 0, 132, 160);
			SrednicaPecherzyka = FunHelp.Dodaj(this, new NumberBox(), "", 160, 130, 60);
			GSPanel = FunHelp.Dodaj(this, new FlowLayoutPanel(), "", 230, 128, 200, 24);
			// A one-element array makes exactly one CheckBox. Opisz indexes the age list by
			// checkbox position, and ObliczGS returns exactly one entry.
			FunHelp.Rzad<CheckBox>(GSPanel, 0, 0, 190, new string[1]);
			// Each edit recomputes the Hellman age from the diameter. For 25 mm, 25 + 30 = 55
			// days, which is 7 weeks 6 days, so the text is "7+6 (Hellman)". Text that is not a
			// number, or 0, gives a value of 0, so only "Hellman" is shown.
			SrednicaPecherzyka.TextChanged += delegate { FunHelp.Opisz(GSPanel, FunHelp.ObliczGS(SrednicaPecherzyka.DoubleValue), SrednicaPecherzyka.DoubleValue); };
			ZarysCheckBox = FunHelp.Dodaj(this, new CheckBox(), "Zarys ściany pęcherzyka", 0, 166, 170);
			ZarysGroup = FunHelp.Dodaj(this, new GroupBox(), "", 170, 154, 270, 40);
			// Radio number 2, "nieprawidłowy", is the one paired with the NieprawidlowyZarys text
			// box.
			FunHelp.Rzad<RadioButton>(ZarysGroup, 8, 14, 130, "prawidłowy", "nieprawidłowy");
			NieprawidlowyZarys = FunHelp.Dodaj(this, new TextBox(), "", 450, 166, 200);
			FunHelp.Dodaj(this, new Label(), "Komentarz", 0, 200, 80);
			Komentarz = FunHelp.Dodaj(this, new TextBox { Multiline = true, MaxLength = 1000 }, "", 80, 200, 570, 40);
			FunHelp.Dodaj(this, new Label(), "Zarodek", 0, 252, 120);
			ZarodekSelector = FunHelp.Dodaj(this, new Selector(), "", 120, 248, 270, 26);
			Zarodek = FunHelp.Dodaj(this, new Zarodek(), "", 0, 278, 656, 184);
			FunHelp.Dodaj(this, new Label(), "Liczba jam owodni", 0, 472, 120);
			// With a minimum of 1, neither count can be set below one cavity or one chorion.
			JamyOwodni = FunHelp.Dodaj(this, new NumericUpDown { Minimum = 1 }, "", 120, 470, 50);
			FunHelp.Dodaj(this, new Label(), "Liczba kosmówek", 200, 472, 110);
			Kosmowki = FunHelp.Dodaj(this, new NumericUpDown { Minimum = 1 }, "", 310, 470, 50);
			LambdaPanel = FunHelp.Dodaj(this, new Panel(), "", 0, 498, 656, 24);
			// These three options are numbered 1 to 3 in this order for the stored value.
			FunHelp.Rzad<RadioButton>(LambdaPanel, 0, 0, 200, "Objaw lambda", "Błony rozdzielające", "Przegroda rozdzielająca");
			Size = new System.Drawing.Size(656, 524);
		}

		public bool CiazaMnoga
		{
			get { return mnoga.Checked; }
			set { mnoga.Checked = value; }
		}
	}
}
