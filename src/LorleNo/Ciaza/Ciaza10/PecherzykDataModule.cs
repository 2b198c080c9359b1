/*
 * Holds one gestational-sac record as keyed entries, copies it to and from a Page3 form, and
 * writes it as report text. Initialize gives every key a default. GetData reads the Page3 controls
 * into the entries, and SetData writes them back to the same controls. FillRender turns the
 * entries into lines through a Render, and each embryo sub-module in the nested list writes its
 * own block. GetData and SetData ignore any control that is not a Page3.
 */
using System;
using System.Globalization;
using System.Windows.Forms;
using System.Collections;

using Lormebex;
using Lormebex.Printing;

namespace Lormebex.Ciaza.Ciaza10
{
  public class PecherzykDataModule : AbstractDataModule
  {
    public PecherzykDataModule()
    {
      name = "Pecherzyk10";
    }

    public override void Initialize()
    {
      base.Initialize();

      // Bit mask in which bit i selects row i of the table from FunHelp.ObliczGS in FillRender;
      // the default 1 selects only row 0.
      this[GA_GS_CHECK] = 1;
      this[POLOZENIE_KEY] = 1;
      this[POLOZENIE_KOMENTARZ_KEY] = "";
      this[KSZTALT_KEY] = 1;
      this[KSZTALT_KOMENTARZ_KEY] = "";
      this[BPD_KEY] = 0.0;
      this[ZARYS_KEY] = 1;
      this[ZARYS_KOMENTARZ_KEY] = "";
      this[KOMENTARZ_KEY] = "";
      // Holds the embryo sub-modules that GetChildData, SetChildData and the loop in FillRender
      // work through.
      this[ZARODKI_KEY] = new DataList(typeof(ZarodekDataModule), 1, this);
      this[ZARYS_OBECNY_KEY] = false;
    }

    public static readonly string POLOZENIE_KEY = "pol";
    public static readonly string POLOZENIE_KOMENTARZ_KEY = "pol_kom";
    public static readonly string KSZTALT_KEY = "kszt";
    public static readonly string KSZTALT_KOMENTARZ_KEY = "kszt_kom";
    public static readonly string BPD_KEY = "bpd";
    public static string GA_GS_CHECK = "gags_c";
    public static readonly string ZARYS_KEY = "zarys";
    public static readonly string ZARYS_KOMENTARZ_KEY = "zarys_kom";
    public static readonly string KOMENTARZ_KEY = "koment";
    public static readonly string ZARODKI_KEY = "Zarodek10:zarodki";
    public static readonly string ZARYS_OBECNY_KEY = "zarys_ob";

    public override void GetData(Control control)
    {
      if (control is Page3)
      {
        Page3 page = (Page3) control;

        this[POLOZENIE_KEY] = GetRadioData(page.PolozenieGroup);
        this[POLOZENIE_KOMENTARZ_KEY] = page.KomentarzPolozenie.Text;
        this[KSZTALT_KEY] = GetRadioData(page.KsztaltGroup);
        this[KSZTALT_KOMENTARZ_KEY] = page.KomentarzKsztalt.Text;
        this[BPD_KEY] = page.SrednicaPecherzyka.DoubleValue;
        this[GA_GS_CHECK] = GetCheckBoxPanelData(page.GSPanel);
        this[ZARYS_KEY] = GetRadioData(page.ZarysGroup);
        this[ZARYS_KOMENTARZ_KEY] = page.NieprawidlowyZarys.Text;
        this[KOMENTARZ_KEY] = page.Komentarz.Text;
        GetChildData(ZARODKI_KEY, page.Zarodek, page.ZarodekSelector);
        this[ZARYS_OBECNY_KEY] = page.ZarysCheckBox.Checked;
        
      }    
    }

    /// <summary>
    /// Fills the Page3 controls from the same keys that GetData reads, so a value saved from the
    /// form comes back to the same control.
    /// </summary>
    public override void SetData(Control control)
    {
      if (control is Page3)
      {
        Page3 page = (Page3) control;

        SetRadioData(POLOZENIE_KEY, page.PolozenieGroup);
        page.KomentarzPolozenie.Text = GetString(POLOZENIE_KOMENTARZ_KEY);
        SetRadioData(KSZTALT_KEY, page.KsztaltGroup);
        page.KomentarzKsztalt.Text = GetString(KSZTALT_KOMENTARZ_KEY);
        // Uses the invariant culture, so the value always shows a point as the decimal separator,
        // e.g. 12.5, whatever the machine's locale.
        page.SrednicaPecherzyka.Text = GetDouble(BPD_KEY).ToString(CultureInfo.InvariantCulture);
        SetCheckBoxDataPanel(GA_GS_CHECK, page.GSPanel);
        SetRadioData(ZARYS_KEY, page.ZarysGroup);
        page.NieprawidlowyZarys.Text = GetString(ZARYS_KOMENTARZ_KEY);
        page.Komentarz.Text = GetString(KOMENTARZ_KEY);        
        SetChildData(ZARODKI_KEY, page.Zarodek, page.ZarodekSelector);
        page.ZarysCheckBox.Checked = GetBool(ZARYS_OBECNY_KEY);
      }
    }

    public override Render FillRender(Render render)
    {
      render.Write("Pęcherzyk ciążowy: ");
      int val = GetInt(POLOZENIE_KEY);
      render.Write(Strings.GetString(val, Strings.Ciaza10.POLOZENIE));
      String komentarz = GetString(POLOZENIE_KOMENTARZ_KEY);
      if (!Empty(komentarz))
        render.Write(". " + komentarz);
      render.NewLine();

      render.Write("Kształt pęcherzyka: ");
      val = GetInt(KSZTALT_KEY);
      render.Write(Strings.GetString(val, Strings.Ciaza10.KSZTALT));
      komentarz = GetString(KSZTALT_KOMENTARZ_KEY);
      if (!Empty(komentarz))
        render.Write(". " + komentarz);
      render.NewLine();

      render.Write("Wiek ciążowy na podstawie średnicy pęcherzyka = ");
      // The non-breaking space keeps the number and "mm" on one line in the report.
      string s = GetDouble(BPD_KEY).ToString(CultureInfo.InvariantCulture) + "\u00A0mm";
      render.Write(s);

      val = GetInt(GA_GS_CHECK);
      Hashtable zakresTab = new Hashtable();
      // A mask of 0 skips the table, and an empty Hashtable goes to zakresTabelBio2String.
      if (val != 0)
      {
          ArrayList tab = FunHelp.ObliczGS(GetDouble(BPD_KEY));

          for (int i = tab.Count - 1; i >= 0; --i)
          {
              // Tests whether bit i is set. For val = 5 (binary 101): i = 2 gives 5|4 = 5 and is
              // taken, i = 1 gives 5|2 = 7 and is skipped, i = 0 gives 5|1 = 5 and is taken.
              if ((val | System.Convert.ToInt32(Math.Pow(2, i))) == val)//czy jest to wybrane tydzien
              {
                  string tmp = tab[i].ToString();
                  // Splits the row text at its last "(": for "A (B)", the text inside the brackets
                  // ("B") becomes the key and the text before " (" ("A") becomes the value.
                  // Hashtable.Add throws if two selected rows share the same bracket text.
                  int k = tmp.LastIndexOf("(");
                  string zakres = tmp.Substring(k+1);
                  zakres = zakres.Substring(0, zakres.Length - 1);
                  tmp = tmp.Substring(0, k-1);
                  zakresTab.Add(zakres, tmp);
              }
          }
      }
      string zakresTab_txt = FunHelp.zakresTabelBio2String(zakresTab);
      
      render.Write(zakresTab_txt);
      

      render.NewLine();

      // The wall-outline line appears only when its checkbox was ticked. Value 1 prints
      // "prawidłowy", any other value prints "nieprawidłowy" plus the comment if there is one.
      if (GetBool(ZARYS_OBECNY_KEY))
      {
        render.Write("Zarys ściany pęcherzyka: ");
        val = GetInt(ZARYS_KEY);
        if (val == 1)
          render.Write("prawidłowy");
        else
        {
          render.Write("nieprawidłowy");
          if (!EmptyVal(ZARYS_KOMENTARZ_KEY))
            render.Write(": "+ GetString(ZARYS_KOMENTARZ_KEY));
        }
        render.NewLine();
      }

      DataList zarodki = GetDataList(ZARODKI_KEY);
      // Indexes the list from 1 to Count. A single embryo is headed "Zarodek: " and several are
      // headed "Zarodek 1.", "Zarodek 2." and so on. SetMargin and ResetMargin indent each child's
      // block, and the Render the child returns is used from then on.
      for (int i = 1; i <= zarodki.Count; ++i)
      {
        render.Write("Zarodek");
        if (zarodki.Count > 1)
          render.Write(" " + i.ToString() + ".");
        else
          render.Write(": ");

        render.SetMargin();
        render = zarodki[i].FillRender(render);
        render.ResetMargin();
      }

      // The general comment comes last, on its own line, and only when it is not empty.
      komentarz = GetString(KOMENTARZ_KEY);
      if (!Empty(komentarz))
      {
        render.Write(komentarz);
        render.NewLine();
      }

      return render;
    }
  }
}
