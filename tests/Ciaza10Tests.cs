/*
 * These tests fill the pregnancy module's controls directly, copy them back with GetData and check
 * the text that FillRender produces. xUnit builds a new class instance for each test, so every
 * test starts from freshly connected, freshly loaded data.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using Lormebex;
using Lormebex.Ciaza.Ciaza10;
using Lormebex.Printing;
using Xunit;

public class Ciaza10Tests
{
	// The module joined as MainForm joins it.
	private readonly Ciaza10Module module = new Ciaza10Module();
	private Ciaza10Control C { get { return (Ciaza10Control)module.Control; } }

	/// <summary>
	/// The data is connected before SetData, so that loading fills controls that already know their
	/// module.
	/// </summary>
	public Ciaza10Tests()
	{
		((IDataControl)module.Control).ConnectData(module.Data);
		module.SetData();
	}

	/// <summary>
	/// GetData must run first, or the report shows the data from before the edits.
	/// </summary>
	private string Raport()
	{
		module.GetData();
		return module.Data.FillRender(new Render()).ToString();
	}

	/// <summary>
	/// nr counts from 1 in TabIndex order, the same numbering GetRadioData stores.
	/// </summary>
	private static void Zaznacz(Control grupa, int nr)
	{
		FunHelp.Dzieci<RadioButton>(grupa)[nr - 1].Checked = true;
	}

	/// <summary>
	/// Finds the button by its caption and raises Click through the protected OnClick.
	/// </summary>
	private static void Klik(Selector selector, string przycisk)
	{
		Button b = selector.Controls.OfType<Button>().First(k => k.Text == przycisk);
		typeof(Button).GetMethod("OnClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(b, new object[] { EventArgs.Empty });
	}

	[Fact]
	public void Start_ShowsFivePagesByName()
	{
		using (MainForm form = new MainForm())
		{
			TabControl zakladki = form.Controls.OfType<TabControl>().Single();
			Assert.Equal(C.GetNames(), zakladki.TabPages.Cast<TabPage>().Select(t => t.Text).ToArray());
		}
	}

	[Fact]
	public void DataBadania_AgeNaegeleAndLekarzKierujacy()
	{
		// 59 days is 8 weeks 3 days, so the age is "8+3". Naegele's date is the last period plus
		// 280 days.
		DateTime om = DateTime.Today.AddDays(-59);
		C.Page1.OstatniaMiesiaczka.Value = om;
		C.Page1.Controls["lekkier"].Text = "dr Nowak";
		Assert.Equal("8+3", C.Page1.WiekCiazowy.Text);
		Assert.Equal(om.AddDays(280).ToShortDateString(), C.Page1.NaegelTermin.Text);
		string r = Raport();
		Assert.Contains("Wiek ciążowy: 8+3, termin porodu wg Naegelego: " + om.AddDays(280).ToShortDateString(), r);
		Assert.Contains("Lekarz kierujący: dr Nowak", r);
	}

	[Fact]
	public void PregnancyHistory_PicksHighestThenChosenNumber()
	{
		DateTime d1 = new DateTime(2024, 1, 5), d3 = new DateTime(2026, 10, 1);
		// Last-period dates are keyed by pregnancy number. The highest key, 3, is shown first, and
		// choosing 1 loads its own date.
		module.SetProperty("om", new Hashtable { { 1, d1 }, { 3, d3 } });
		Assert.Equal(3, C.Page1.CiazaNumer.Value);
		Assert.Equal(d3, C.Page1.OstatniaMiesiaczka.Value.Date);
		C.Page1.CiazaNumer.Value = 1;
		Assert.Equal(d1, C.Page1.OstatniaMiesiaczka.Value.Date);
	}

	[Fact]
	public void Sac_PositionShapeDiameterOutlineComment()
	{
		Page3 p = C.Page3;
		Zaznacz(p.PolozenieGroup, 2);
		Zaznacz(p.KsztaltGroup, 3);
		p.KomentarzKsztalt.Text = "spłaszczony";
		p.SrednicaPecherzyka.Text = "25";
		p.ZarysCheckBox.Checked = true;
		Zaznacz(p.ZarysGroup, 2);
		p.NieprawidlowyZarys.Text = "pogrubiony";
		p.Komentarz.Text = "Kontrola za tydzień";
		string r = Raport();
		Assert.Contains("Pęcherzyk ciążowy: nisko w jamie macicy\n", r);
		Assert.Contains("Kształt pęcherzyka: nieregularny. spłaszczony\n", r);
		Assert.Contains("= 25\u00A0mm (7+6 wg Hellman)\n", r);
		Assert.Contains("Zarys ściany pęcherzyka: nieprawidłowy: pogrubiony\n", r);
		Assert.Contains("Kontrola za tydzień\n", r);
	}

	[Fact]
	public void Embryo_CrlTablesHeartYolkSacAndDueDate()
	{
		Zarodek z = C.Page3.Zarodek;
		z.CRL.Text = "20";
		// Robinson: 8.052 × √20 + 23.73 ≈ 59.7, which rounds to 60 days, or 8+4. Hadlock also
		// gives 60 days.
		Assert.Equal("8+4 (Robinson)", z.checkBox16.Text);
		z.checkBox20.Checked = true;
		z.checkBoxCRL.Checked = true;
		z.ASP.Text = "150";
		z.SrednicaZoltkowego.Text = "4";
		C.Page1.OstatniaMiesiaczka.Value = DateTime.Today.AddDays(-56);
		// The CRL due date is today + 280 − 60 = today + 220, which is written as −56 + 280 − 4.
		Assert.Equal(DateTime.Today.AddDays(-56 + 280 - 4).ToShortDateString(), z.TerminCRL.Text);
		string r = Raport();
		Assert.Contains("CRL = 20\u00A0mm (8+4 wg Hadlock, 8+4 wg Robinson), Akcja serca (ASP): obecna - 150 u/min, Ocena pęcherzyka żółtkowego: średnica - 4\u00A0mm", r);
		Assert.Contains("Statystyczny termin porodu wg CRL: " + z.TerminCRL.Text, r);
		// The second radio of the embryo block marks that no embryo echo was seen.
		FunHelp.Dzieci<RadioButton>(z)[1].Checked = true;
		Assert.Contains("Zarodek: brak echa zarodka.", Raport());
	}

	[Fact]
	public void SacsEmbryosAndMultiplePregnancy()
	{
		Page3 p = C.Page3;
		module.SetProperty("mnoga", true);
		p.SrednicaPecherzyka.Text = "10";
		Klik(p.PecherzykSelector, "Dodaj");
		p.SrednicaPecherzyka.Text = "30";
		p.Zarodek.CRL.Text = "12";
		Klik(p.ZarodekSelector, "Dodaj");
		p.Zarodek.CRL.Text = "14";
		// Going back to sac 1 restores its 10 mm diameter and its single embryo. The three echoes
		// in the report are one in sac 1 plus two in sac 2.
		p.PecherzykSelector.Controls.OfType<NumericUpDown>().Single().Value = 1;
		Assert.Equal("10", p.SrednicaPecherzyka.Text);
		Assert.Equal(1, p.ZarodekSelector.Index);
		p.JamyOwodni.Value = 2;
		Zaznacz(p.LambdaPanel, 2);
		string r = Raport();
		Assert.Contains("Liczba pęcherzyków: 2 Liczba ech zarodkowych: 3\n", r);
		Assert.Contains("2.Pęcherzyk ciążowy", r);
		Assert.Contains("= 30\u00A0mm", r);
		Assert.Contains("Zarodek 1.Echo zarodka: CRL = 12\u00A0mm", r);
		Assert.Contains("Zarodek 2.Echo zarodka: CRL = 14\u00A0mm", r);
		// The chorion count stays at its minimum of 1. Lambda option 2 prints as "Błony
		// rozdzielające".
		Assert.Contains("liczba jam owodni 2, liczba kosmówek 1\nBłony rozdzielające\n", r);
	}

	[Fact]
	public void UterusOvariesKidneysCommentAndExaminer()
	{
		Zaznacz(C.Page2.Macica.PolozenieGroup, 2);
		C.Page2.Macica.Opis.Text = "Mięśniak 10 mm";
		C.Page4.Jajniki.Lewy.Text = "torbiel";
		C.Page4.UKM.Text = "bez zmian";
		C.Page4.Komentarz.Text = "Uwagi";
		C.Page4.BadanieWykonal.Text = "dr Lis";
		string r = Raport();
		Assert.Contains("Ocena macicy\nMacica tyłozgięta. Mięśniak 10 mm\n", r);
		Assert.Contains("Ocena przydatków\nJajnik lewy: torbiel\n", r);
		// An ovary with an empty description is left out of the report.
		Assert.DoesNotContain("Jajnik prawy", r);
		Assert.Contains("Ocena UKM nerek ciężarnej: bez zmian\nUwagi\n", r);
		Assert.EndsWith("Badanie wykonał dr Lis", r);
	}

	[Fact]
	public void Summary_FieldsInReport()
	{
		C.PageSuma.Controls["wnioskibad"].Text = "Ciąża prawidłowa";
		C.PageSuma.Controls["innerez"].Text = "USG za 4 tygodnie";
		string r = Raport();
		Assert.Contains("Wnioski: Ciąża prawidłowa\nInne: USG za 4 tygodnie\n", r);
		// Empty fields of the last page, such as other materials, are skipped.
		Assert.DoesNotContain("Inne materiały", r);
	}

	/// <summary>
	/// Runs the print events against a bitmap and counts pages until HasMorePages is false.
	/// </summary>
	private class Strony : Render
	{
		public int Drukuj()
		{
			OnBeginPrint(new PrintEventArgs());
			using (Bitmap b = new Bitmap(850, 1100))
			using (Graphics g = Graphics.FromImage(b))
				for (int n = 1; ; n++)
				{
					PrintPageEventArgs e = new PrintPageEventArgs(g, new Rectangle(100, 100, 650, 900), new Rectangle(0, 0, 850, 1100), null);
					OnPrintPage(e);
					if (!e.HasMorePages)
						return n;
				}
		}
	}

	[Fact]
	public void Report_LongTextWrapsOntoNextPage()
	{
		// Roughly 960 characters of words plus 1000 characters of unbroken text must wrap onto
		// exactly two pages.
		C.Page3.Komentarz.Text = string.Concat(Enumerable.Repeat("słowo ", 160));
		C.Page4.Komentarz.Text = new string('x', 1000);
		module.GetData();
		Strony render = (Strony)module.Data.FillRender(new Strony());
		Assert.Equal(2, render.Drukuj());
	}

	[Fact]
	public void DueDateByCrl_EmptyWithoutCheckedTableOrValidAge()
	{
		Zarodek z = C.Page3.Zarodek;
		z.CRL.Text = "20";
		Assert.NotEqual("", z.TerminCRL.Text);
		z.checkBox16.Checked = false;
		Assert.Equal("", z.TerminCRL.Text);
		z.checkBox16.Checked = true;
		// Age text that does not start with "N+N" parses as −1, so no CRL due date is shown.
		C.Page1.WiekCiazowy.Text = "osiem";
		Assert.Equal("", z.TerminCRL.Text);
	}

	[Fact]
	public void Numbers_CommaIsDecimalPointLettersAndZeroAreEmpty()
	{
		Zarodek z = C.Page3.Zarodek;
		z.CRL.Text = "20,5";
		// Text that is not a number reads as 0, so only "obecna" is printed. A yolk-sac diameter
		// of 0 counts as empty and is omitted.
		z.ASP.Text = "brak";
		z.SrednicaZoltkowego.Text = "0";
		string r = Raport();
		Assert.Contains("CRL = 20.5 mm", r);
		Assert.Contains("Akcja serca (ASP): obecna\n", r);
		Assert.DoesNotContain("żółtkowego", r);
	}

	[Fact]
	public void RemoveSac_RemovesShownButNeverTheLast()
	{
		Page3 p = C.Page3;
		// Removing the only sac still leaves one. Removing the shown second sac brings back the
		// first.
		Klik(p.PecherzykSelector, "Usuń");
		Assert.Contains("Liczba pęcherzyków: 1", Raport());
		p.SrednicaPecherzyka.Text = "10";
		Klik(p.PecherzykSelector, "Dodaj");
		p.SrednicaPecherzyka.Text = "30";
		Klik(p.PecherzykSelector, "Usuń");
		Assert.Equal("10", p.SrednicaPecherzyka.Text);
		Assert.Contains("Liczba pęcherzyków: 1", Raport());
	}
}
