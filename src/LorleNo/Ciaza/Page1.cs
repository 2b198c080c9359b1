/*
 * Shows the pregnancy number, the last menstrual period date, the derived due date and gestational
 * age, and a referring-doctor field. Changing the date recomputes the two read-only fields;
 * changing the number only raises CiazaNumerChanged for its subscribers.
 */
namespace Lormebex.Ciaza
{
	using System;
	using System.Collections;
	using System.Windows.Forms;
	using Lormebex.Printing;

	public delegate void CiazaNumerChanged(Page1 page1);

	/// <summary>
	/// Dane badania: numer ciąży, ostatnia miesiączka, wiek ciążowy, termin porodu.
	/// </summary>
	public class Page1 : UserControl
	{
		public NumericUpDown CiazaNumer;
		public DateTimePicker OstatniaMiesiaczka;
		public TextBox NaegelTermin;
		public TextBox WiekCiazowy;
		public Hashtable nrCiazy2DataMiesiaczki;

		public event CiazaNumerChanged CiazaNumerChanged;

		public Page1()
		{
			string[] etykiety = { "Ciąża nr", "Data ostatniej miesiączki", "Termin porodu wg Naegelego", "Wiek ciążowy", "Lekarz kierujący" };
			for (int i = 0; i < etykiety.Length; i++)
				FunHelp.Dodaj(this, new Label(), etykiety[i], 0, 4 + i * 28, 180);
			CiazaNumer = FunHelp.Dodaj(this, new NumericUpDown(), "", 180, 0, 60);
			CiazaNumer.Minimum = 1;
			OstatniaMiesiaczka = FunHelp.Dodaj(this, new DateTimePicker(), "", 180, 28, 200);
			NaegelTermin = FunHelp.Dodaj(this, new TextBox { ReadOnly = true }, "", 180, 56, 120);
			WiekCiazowy = FunHelp.Dodaj(this, new TextBox { ReadOnly = true }, "", 180, 84, 60);
			// Named lekkier so MainForm.GetDodDane and SetDodDane find it by key; it has no field
			// of its own.
			FunHelp.Dodaj(this, new TextBox { Name = "lekkier", Multiline = true }, "", 180, 112, 470, 40);
			Size = new System.Drawing.Size(656, 160);

			CiazaNumer.ValueChanged += delegate
			{
				if (CiazaNumerChanged != null)
					CiazaNumerChanged(this);
			};
			OstatniaMiesiaczka.ValueChanged += delegate { Przelicz(); };
			// Runs once so the derived fields are filled for the picker's initial date before any
			// change event.
			Przelicz();
		}

		private void Przelicz()
		{
			DateTime om = OstatniaMiesiaczka.Value.Date;
			// The due date is the period date plus 280 days; the age is whole days since that date
			// split into weeks+days, e.g. 60 days gives 8+4.
			int dni = (DateTime.Today - om).Days;
			NaegelTermin.Text = om.AddDays(280).ToShortDateString();
			WiekCiazowy.Text = dni / 7 + "+" + dni % 7;
		}
	}
}
