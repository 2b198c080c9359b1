/*
 * Builds the exam form's five pages (four pages plus a shared summary page) and lists them and
 * their tab titles in matching order. ConnectData binds the sac and embryo selectors on Page3 to
 * the data module. A single handler, CRL_TextChanged, reacts to edits on Page3 and Page1 and
 * recomputes the CRL-based date. When the pregnancy number changes, Page1's last-period date is
 * filled from a map that Ciaza10Module supplies.
 */
namespace Lormebex.Ciaza.Ciaza10
{
using System;
public class Ciaza10Control : System.Windows.Forms.UserControl,IAbstractControl, IDataControl
{
	private System.ComponentModel.Container components;
	public Page1 Page1;
	public Page3 Page3;
	public Page4 Page4;
	public Lormebex.Common.PageSuma PageSuma;

    public Page2 Page2;

	
	public Ciaza10Control()
	{
		InitializeComponent();
        Page1 = new Page1();
        Page2 = new Page2();
        Page3 = new Page3();
        Page4 = new Page4();
        PageSuma = new Lormebex.Common.PageSuma();

        // Copies the last-period date for the selected pregnancy number from the map, if one
        // exists.
        this.Page1.CiazaNumerChanged += new CiazaNumerChanged(this.Page1_CiazaNumerChanged);

        // All eight subscriptions below use one handler, so any of these edits reruns the whole
        // date computation.
        this.Page3.Zarodek.CRL.TextChanged += CRL_TextChanged;
        this.Page3.Zarodek.checkBox16.CheckedChanged += CRL_TextChanged;
        this.Page3.Zarodek.checkBox18.CheckedChanged += CRL_TextChanged;
        this.Page3.Zarodek.checkBox20.CheckedChanged += CRL_TextChanged;
        this.Page3.Zarodek.checkBox22.CheckedChanged += CRL_TextChanged;
        this.Page3.Zarodek.checkBox23.CheckedChanged += CRL_TextChanged;
        this.Page3.Zarodek.checkBox24.CheckedChanged += CRL_TextChanged;
        this.Page1.WiekCiazowy.TextChanged += CRL_TextChanged;
	}

	public System.Windows.Forms.Control[] GetPages() 
	{
		// The order must match GetNames, which gives each page its title by position.
		return new System.Windows.Forms.Control[] { Page1,Page2, Page3 ,Page4,PageSuma};
	}

    public string[] GetNames()
    {
        return new string[] {
                                "Dane badania",
                                "Ocena macicy",  
                                "Ocena pęcherzyka ciążowego i echa płodu",
                                "Ocena przydatków",
                                Lormebex.Common.PageSuma.tytul
                            };
    }

	public void ConnectData(AbstractDataModule data)
	{ 			
		// The sac selector edits the sac list, and the embryo selector is then tied to the embryo
		// list of sac 1. Lists are indexed from 1, as the loops in FillRender show.
		Page3.PecherzykSelector.Connect(Page3, typeof(PecherzykDataModule), data, (DataList)data[Ciaza10DataModule.PECHERZYKI_KEY]);

	    AbstractDataModule pecherzyk = ((DataList)data[Ciaza10DataModule.PECHERZYKI_KEY])[1];
		Page3.ZarodekSelector.Connect(Page3.Zarodek, typeof(ZarodekDataModule), pecherzyk, (DataList)pecherzyk[PecherzykDataModule.ZARODKI_KEY]);
        Page3.data = data;
	}

 
	protected override void Dispose(bool disposing)
	{
		if (disposing)
		{
			if (components != null)
			{
				components.Dispose();
			}
		}
		base.Dispose(disposing);
	}

    private void Page1_CiazaNumerChanged(Page1 page1)
    {
        // The map is null until SetProperty("om") stores it. A number with no entry leaves the
        // date unchanged.
        if (page1.nrCiazy2DataMiesiaczki != null)
        {
            int val = Convert.ToInt32(page1.CiazaNumer.Value);
            if (page1.nrCiazy2DataMiesiaczki.ContainsKey(val))
                page1.OstatniaMiesiaczka.Value = (DateTime)page1.nrCiazy2DataMiesiaczki[val];
        }
    }

    private void InitializeComponent()
    {
        this.Name = "Ciaza10Control";
        this.Size = new System.Drawing.Size(664, 624);

    }

    private void CRL_TextChanged(object sender, EventArgs e)
    {
        System.Drawing.Point suma = Lormebex.Printing.FunHelp.sumaWeek(this.Page3.Zarodek.CRLPanel);
        int crl = suma.X;
        // With no Naegele date, or a CRL sum of zero, the result is cleared.
        if (Page1.NaegelTermin.Text.Equals("") || crl == 0)
        {
            Page3.Zarodek.TerminCRL.Text = "";
            return;
        }

        System.Drawing.Point wiek = Lormebex.Printing.FunHelp.getWeekDayFromTextPlus(Page1.WiekCiazowy.Text);

        // A negative week means the gestational age text could not be parsed.
        if (wiek.X < 0)
        {
            Page3.Zarodek.TerminCRL.Text = "";
            return;
        }
        // Gestational age in days, then the difference from the CRL value divided by suma.Y
        // (integer division). Example: 8 weeks 3 days is 59; with suma (120, 2), wd = 60 - 59 = 1,
        // so the date is moved one day earlier.
        int wd = (wiek.X * 7) + wiek.Y;
        wd = (crl / suma.Y) - wd;
        DateTime day = Convert.ToDateTime(Page1.NaegelTermin.Text);
        Page3.Zarodek.TerminCRL.Text = day.AddDays(-wd).ToShortDateString();
    }


	
	}
}
