/*
 * Stores this exam's values under string keys, including nested modules for the uterus, the sac
 * list and the ovaries. Initialize must run first, because GetData, SetData and FillRender cast
 * the stored values. GetData and SetData are called once per page and dispatch on the page's type,
 * after the base class handles the common fields. FillRender writes the printout section by
 * section, adding extra lines only for a multiple pregnancy.
 */
namespace Lormebex.Ciaza.Ciaza10
{
using Lormebex.Printing;

public class Ciaza10DataModule : CiazaDataModule
{
	public static readonly string INNE = "innerez";
	public static readonly string MACICA_KEY = "*MacicaCiaza:mac";
	public static readonly string PECHERZYKI_KEY = "Pecherzyk10:pech";
	public static readonly string LICZBA_JAM_OWODNI_KEY = "jam_owod";
	public static readonly string LICZBA_KOSMOWEK_KEY = "kosm";
	public static readonly string JAJNIKI_KEY = "*Jajniki:jajniki";
	public static readonly string KOMENTARZ_KEY = "koment";
	public static readonly string BADANIE_KEY = "badanie";
    public static readonly string LAMBDA_KEY = "lambda";
    public static readonly string UKM_KEY = "ukm"; 
    public static readonly string WNIOSKI = "wnioskibad";
    public static readonly string INNEMATERIALY = "innebad";
    public static readonly string LEKARZEKIER = "lekkier";
    public static readonly string LEKARZEKONS = "lekkons";

	public Ciaza10DataModule() 
	{
		name = "Ciaza10";
	}

	public override string NazwaBadania()
	{
		return "Ciąża - do 10 tygodnia";
	}

	public override void Initialize() 
	{
		base.Initialize();        
        this[WNIOSKI] = "";
        this[INNEMATERIALY] = "";
        this[LEKARZEKIER] = "";
        this[LEKARZEKONS] = "";

        this[INNE] = "";

		// Nested modules are initialized before they are stored, so their own keys exist before
		// GetData or SetData reach them.
		MacicaDataModule mac = new MacicaDataModule();
		mac.Initialize();
		this[MACICA_KEY] = mac;
	
		// The list starts with one sac and is owned by this module.
		this[PECHERZYKI_KEY] = new DataList(typeof(PecherzykDataModule), 1, this); 
		// Amniotic cavity and chorion counts default to one.
		this[LICZBA_JAM_OWODNI_KEY] = 1;
		this[LICZBA_KOSMOWEK_KEY] = 1;

		JajnikiDataModule jaj = new JajnikiDataModule();
		jaj.Initialize();
		this[JAJNIKI_KEY] = jaj;

		this[KOMENTARZ_KEY] = "";
		// The examiner field defaults to the current user's signature.
		this[BADANIE_KEY] = User.Current.Podpis;
        // The default selects the first radio option, which prints as "Objaw lambda".
        this[LAMBDA_KEY] = 1;
        this[UKM_KEY] = "";

	}

	public override void GetData(System.Windows.Forms.Control control) 
	{
		base.GetData(control);

        // Extra fields shared with other exams are read only from Page1 and the summary page.
        if (control is Page1 || control is Lormebex.Common.PageSuma)
            MainForm.GetDodDane(this, control);

		if (control is Page2) 
		{
			Page2 Page2 = (Page2) control;
			((AbstractDataModule)this[MACICA_KEY]).GetData(Page2.Macica);
		}
		if (control is Page3) 
		{
			Page3 Page3 = (Page3) control;
			// The base copies the selector's current sac editor into the sac list.
			base.GetChildData(PECHERZYKI_KEY, Page3, Page3.PecherzykSelector);
			this[LICZBA_JAM_OWODNI_KEY] = (int)Page3.JamyOwodni.Value;
			this[LICZBA_KOSMOWEK_KEY] = (int)Page3.Kosmowki.Value;
            // The flag comes from Page3, which Ciaza10Module sets when it receives a Boolean
            // property.
            this[CIAZA_MNOGA] = Page3.CiazaMnoga;
            this[LAMBDA_KEY] = base.GetRadioData(Page3.LambdaPanel);
		}
		if (control is Page4) 
		{
			Page4 Page4 = (Page4) control;
			((AbstractDataModule)this[JAJNIKI_KEY]).GetData(Page4.Jajniki);
			this[KOMENTARZ_KEY] = Page4.Komentarz.Text;
			this[BADANIE_KEY] = Page4.BadanieWykonal.Text;
            this[UKM_KEY] = Page4.UKM.Text;
		}
	}

	public override void SetData(System.Windows.Forms.Control control) 
	{
		base.SetData(control);

        if (control is Page1 || control is Lormebex.Common.PageSuma)
            MainForm.SetDodDane(this, control);

		if (control is Page2) 
		{
			Page2 Page2 = (Page2) control;
			((AbstractDataModule)this[MACICA_KEY]).SetData(Page2.Macica);
		}
		if (control is Page3) 
		{
			Page3 Page3 = (Page3) control;
			// The sac list is pushed to the selector before the counts and the radio panel are
			// refreshed.
			base.SetChildData(PECHERZYKI_KEY, Page3, Page3.PecherzykSelector);
			Page3.JamyOwodni.Value = base.GetInt(LICZBA_JAM_OWODNI_KEY);
			Page3.Kosmowki.Value = base.GetInt(LICZBA_KOSMOWEK_KEY);
            base.SetRadioData(LAMBDA_KEY, Page3.LambdaPanel);
		}
		if (control is Page4) 
		{
			Page4 Page4 = (Page4) control;
			((AbstractDataModule)this[JAJNIKI_KEY]).SetData(Page4.Jajniki);
			Page4.Komentarz.Text = base.GetString(KOMENTARZ_KEY);
			Page4.BadanieWykonal.Text = base.GetString(BADANIE_KEY);
            Page4.UKM.Text = base.GetString(UKM_KEY);
		}
	}

    public override Render FillRender(Render render)
    {
        render = base.FillRender(render);

        render.NewLine();

        render = ((MacicaDataModule)this[MACICA_KEY]).FillRender(render);
		
        render.Font(Render.DefaultBoldFont);
        // The heading is plural for a multiple pregnancy and singular otherwise.
        if (base.IsCiazaMnoga())
            render.Write("Ocena pęcherzyków ciążowych i ech płodu");
        else
            render.Write("Ocena pęcherzyka ciążowego i echa płodu");
        render.Font(Render.DefaultFont);
        render.NewLine();

        DataList pecherzyki = base.GetDataList(PECHERZYKI_KEY);
        render.Write("Liczba pęcherzyków: "); render.Write(pecherzyki.Count.ToString() );
        if (base.IsCiazaMnoga())
        {
            int zarodki = 0;
            // The embryo counts of all sacs are added up, from 1 to Count inclusive.
            for (int i = 1; i <= pecherzyki.Count; i++)
            {
                DataList zarl = (DataList)pecherzyki[i][PecherzykDataModule.ZARODKI_KEY];
                zarodki+= zarl.Count;
            }
            render.Write(" Liczba ech zarodkowych: "); render.Write(zarodki.ToString());
        }
        render.NewLine();
        for (int i = 1; i <= pecherzyki.Count; i++)
        {
            // Each sac is numbered and its text indented by SetMargin, which ResetMargin undoes
            // before the next sac.
            render.Write(i.ToString() + ".");
            render.SetMargin();
            render = pecherzyki[i].FillRender(render);
            render.ResetMargin();
        }
        render.NewLine();

        if (base.IsCiazaMnoga())
        {
            render.Write("liczba jam owodni "); render.Write(base.GetInt(LICZBA_JAM_OWODNI_KEY) + ", ");
            render.Write("liczba kosmówek "); render.Write(base.GetInt(LICZBA_KOSMOWEK_KEY).ToString());
            render.NewLine();
        }

        // The membrane line is printed only when the cavity count is not 1. Values 1 to 3 pick a
        // text; any other value prints only the new line.
        if (base.IsCiazaMnoga() && base.GetInt(LICZBA_JAM_OWODNI_KEY) != 1)
        {
            int t = base.GetInt(LAMBDA_KEY);
            if (t == 1)
                render.Write("Objaw lambda");
            if (t == 2)
                render.Write("Błony rozdzielające");
            if (t == 3)
                render.Write("Przegroda rozdzielająca");
            render.NewLine();
        }

        render = ((JajnikiDataModule)this[JAJNIKI_KEY]).FillRender(render);
        render.NewLine();

        // The kidney line is skipped when the value is empty.
        if (!base.EmptyVal(UKM_KEY))
        {
            render.Font(Render.DefaultBoldFont);
            render.Write("Ocena UKM nerek ciężarnej: ");
            render.Font(Render.DefaultFont);
            render.Write(base.GetString(UKM_KEY));
            render.NewLine();
        }

        string s = base.GetString(KOMENTARZ_KEY);
        // An empty comment adds no blank line.
        if (!base.Empty(s))
        {
            render.Write(s);
            render.NewLine();
        }

        // The shared closing block receives the five texts in the order it expects.
        render = FunHelp.lastPagePrint(render,
                                   base.GetString(Ciaza10DataModule.INNEMATERIALY),
                                   base.GetString(Ciaza10DataModule.LEKARZEKONS),
                                   base.GetString(Ciaza10DataModule.WNIOSKI),
                                   base.GetString(Ciaza10DataModule.INNE),
                                   base.GetString(Ciaza10DataModule.LEKARZEKIER));

        render.NewLine(); render.Write(" ");
        render.NewLine();
        // The examiner's name is printed indented after the label, and the margin is reset
        // afterwards.
        render.Write("Badanie wykonał "); render.SetMargin();
        render.Write(base.GetString(BADANIE_KEY));
        render.ResetMargin();

        return render;
    }
}
}
