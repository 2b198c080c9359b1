/*
 * Builds the embryo form: presence radio buttons, a CRL entry with six age-by-table check boxes, a
 * due-date-by-CRL box, heart action and yolk sac diameter. Typing a CRL relabels the check boxes
 * with the gestational age from each table, or with just the table names when the value is not
 * positive.
 */
namespace Lormebex.Ciaza.Ciaza10
{
	using System.Windows.Forms;
	using Lormebex.Printing;

	/// <summary>
	/// Echo zarodka: CRL z wiekiem wg tabel, termin porodu wg CRL, akcja serca, pęcherzyk żółtkowy.
	/// </summary>
	public class Zarodek : UserControl
	{
		public NumberBox CRL;
		public FlowLayoutPanel CRLPanel;
		public CheckBox checkBox16, checkBox18, checkBox20, checkBox22, checkBox23, checkBox24;
		public CheckBox checkBoxCRL;
		public TextBox TerminCRL;
		public GroupBox ASPGroup;
		public NumberBox ASP;
		public NumberBox SrednicaZoltkowego;

		public Zarodek()
		{
			FunHelp.Rzad<RadioButton>(this, 0, 0, 200, "Echo zarodka obecne", "Brak echa zarodka");
			FunHelp.Dodaj(this, new Label(), "CRL [mm]", 0, 30, 70);
			CRL = FunHelp.Dodaj(this, new NumberBox(), "", 70, 28, 60);
			CRLPanel = FunHelp.Dodaj(this, new FlowLayoutPanel(), "", 140, 24, 510, 48);
			// Six boxes are created with no text; their labels come only from Opisz once the CRL
			// text changes.
			CheckBox[] pola = FunHelp.Rzad<CheckBox>(CRLPanel, 0, 0, 160, new string[6]);
			checkBox16 = pola[0];
			checkBox18 = pola[1];
			checkBox20 = pola[2];
			checkBox22 = pola[3];
			checkBox23 = pola[4];
			checkBox24 = pola[5];
			// ObliczCRL lists its six ages in the same order as these boxes, and Opisz pairs them
			// by TabIndex, so the two orders have to match.
			CRL.TextChanged += delegate { FunHelp.Opisz(CRLPanel, FunHelp.ObliczCRL(CRL.DoubleValue), CRL.DoubleValue); };
			checkBoxCRL = FunHelp.Dodaj(this, new CheckBox(), "Termin porodu wg CRL", 0, 80, 180);
			TerminCRL = FunHelp.Dodaj(this, new TextBox(), "", 180, 78, 100);
			ASPGroup = FunHelp.Dodaj(this, new GroupBox(), "Akcja serca (ASP)", 0, 106, 260, 44);
			FunHelp.Rzad<RadioButton>(ASPGroup, 8, 16, 120, "obecna", "nieobecna");
			FunHelp.Dodaj(this, new Label(), "ASP [u/min]", 270, 122, 80);
			ASP = FunHelp.Dodaj(this, new NumberBox(), "", 350, 120, 60);
			FunHelp.Dodaj(this, new Label(), "Średnica pęcherzyka żółtkowego [mm]", 0, 160, 220);
			SrednicaZoltkowego = FunHelp.Dodaj(this, new NumberBox(), "", 220, 158, 60);
			Size = new System.Drawing.Size(656, 184);
		}
	}
}
