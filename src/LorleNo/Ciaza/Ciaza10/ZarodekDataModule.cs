/*
 * Holds one section of an examination's data as keyed values: embryo echo with CRL, heart action
 * (ASP), yolk sac diameter and a statistical delivery date. Initialize sets the defaults. GetData
 * copies values from a Zarodek control into the keys, and SetData copies them back into the
 * control. FillRender turns the stored values into report text. GetData and SetData do nothing
 * when the control is not a Zarodek.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Collections;

// wlasne 
using Lormebex;
using Lormebex.Printing;
using Lormebex.Ciaza;
using System.Globalization;

namespace Lormebex.Ciaza.Ciaza10
{
	/// <summary>
	/// Opis danych dla jednego z elementow badania.
	/// </summary>
	public class ZarodekDataModule : AbstractDataModule
	{
		public ZarodekDataModule()
		{
			this.name = "Zarodek10" ;			
		}

		#region klucze do danych

		public static readonly string CRL_KEY = "crl";
		public static readonly string CRL_WARTOSC_KEY = "crl_wart";
		public static string GA_CRL_CHECK = "gacrl_c";
		
		public static readonly string BADANIE2_TERMIN = "bad2_termin";
		public static readonly string BADANIE2_CHECK = "bad2_c";
		

		public static readonly string ASP_KEY = "asp";
		public static readonly string ASP_WARTOSC_KEY = "asp_war";

		public static readonly string SREDNICA_KEY = "sred";

		#endregion

		public override void Initialize()
		{
			base.Initialize(); // do not remove

			this[BADANIE2_CHECK] = false;
			this[BADANIE2_TERMIN] = "";

			this [ ASP_KEY] = 1;
			this[ ASP_WARTOSC_KEY] = 0;

			this[ SREDNICA_KEY] = 0.0;
		
			// FillRender writes the echo description only when this key reads as 1, so the default
			// takes that branch.
			this[ CRL_KEY ] = 1;
			this[ CRL_WARTOSC_KEY ] = 0.0;
			// GA_CRL_CHECK is read as a bit mask over the ranges returned by FunHelp.ObliczCRL, so
			// the default of 1 selects only range index 0.
			this[ GA_CRL_CHECK ] = 1;
		}

		public override void GetData( Control control)
		{			
		
			if ( control is Zarodek )
			{
				Zarodek zarodek = control as Zarodek ;

				this [ CRL_KEY ] = GetRadioData ( zarodek );
				this [ CRL_WARTOSC_KEY ] = zarodek.CRL.DoubleValue;
				this [ GA_CRL_CHECK ] = GetCheckBoxPanelData ( zarodek.CRLPanel);
				this [ BADANIE2_CHECK] = zarodek.checkBoxCRL .Checked ;
				this [ BADANIE2_TERMIN] = zarodek.TerminCRL.Text;

				this [ ASP_KEY] = GetRadioData ( zarodek.ASPGroup );
				this [ ASP_WARTOSC_KEY] = zarodek.ASP.IntValue;

				this [ SREDNICA_KEY] = zarodek.SrednicaZoltkowego.DoubleValue ;
			}
		}

		public override void SetData( Control control)
		{	
		
			if ( control is Zarodek )
			{
				Zarodek zarodek = control as Zarodek ;
		        
				SetRadioData ( CRL_KEY , zarodek );
				zarodek.CRL.Text = GetDouble ( CRL_WARTOSC_KEY ).ToString(INV);

				SetCheckBoxDataPanel ( GA_CRL_CHECK, zarodek.CRLPanel ) ;
				zarodek.checkBoxCRL .Checked = GetBool ( BADANIE2_CHECK );
				zarodek.TerminCRL.Text = GetString ( BADANIE2_TERMIN );

				SetRadioData ( ASP_KEY , zarodek.ASPGroup );
				zarodek.ASP.Text = GetInt ( ASP_WARTOSC_KEY ).ToString() ;

				zarodek.SrednicaZoltkowego.Text = GetDouble ( SREDNICA_KEY ).ToString ( INV ) ;
			}
		}
		
		/// <summary>
		/// tworzy tekst renderu na ciagu
		/// </summary>
		/// <param name="render"></param>
		/// <returns></returns>
		public override Render FillRender( Render render)
		{
			int tmp;
			// Any value other than 1 skips the whole description and prints only "brak echa
			// zarodka.".
			if ( this.GetInt (CRL_KEY) == 1 )
			{

				render.Write ( "Echo zarodka: " );
				render.Write ( "CRL = " );
				render.Write ( GetDouble(CRL_WARTOSC_KEY).ToString(INV) + "\u00A0mm" );
				tmp = this.GetInt (GA_CRL_CHECK);
				Hashtable lista = new Hashtable (); 
				// A mask of 0 leaves lista empty, and that empty table is still passed to
				// zakresTabelBio2String.
				if ( tmp != 0)
				{
					ArrayList zakresy = FunHelp.ObliczCRL(  GetDouble(CRL_WARTOSC_KEY) );

					for ( int i = zakresy.Count - 1 ; i >= 0 ; i-- )
					{
						// Bit i of the mask selects range i: for tmp = 5 the test (tmp | potega)
						// == tmp holds for i = 2 and i = 0 only.
						int potega = Convert.ToInt32 ( Math.Pow ( 2, i ) ); // przesuniecia bitowe 
						if ( ( tmp | potega ) == tmp )
						{
							string z = zakresy[i].ToString ();
							// Each range's text is split at its last "(": for "abc (8t)" pocz is
							// 4, tygodnie becomes "8t" and z becomes "abc", dropping the character
							// before the bracket.
							int pocz=z.LastIndexOf("(");						
							string tygodnie=z.Substring(pocz+1);
							tygodnie=tygodnie.Substring(0,tygodnie.Length-1);
							z=z.Substring(0,pocz-1);

							// Hashtable.Add throws ArgumentException if two selected ranges give
							// the same tygodnie key.
							lista.Add (tygodnie,z);
						}
					}
				}
				string zakres = FunHelp.zakresTabelBio2String ( lista ) ;
				render.Write (zakres);
				render.Write ( ", Akcja serca (ASP): ");
				tmp = this.GetInt (ASP_KEY );
				if ( tmp == 1)
				{
					render.Write ( "obecna");
				}
				else
				{
					render.Font ( Render.DefaultUnderlineFont );
					render.Write ( "nieobecna" );
					render.Font ( Render.DefaultFont );
				}
				
				// The beat count is printed only when heart action is present and the stored value
				// is not empty.
				if ( tmp == 1 && ! EmptyVal(ASP_WARTOSC_KEY))
				{										
					render.Write ( " - " + GetInt(ASP_WARTOSC_KEY).ToString ( ) + " u/min"  );					
				}

				if ( ! EmptyVal(SREDNICA_KEY))				
				{
					render.Write ( ", Ocena pęcherzyka żółtkowego: " );
					render.Write ( "średnica - " );
					render.Write ( this.GetDouble(SREDNICA_KEY).ToString ( INV) + "\u00A0mm " );
					render.NewLine ( );
										
				}

				// The date is printed only when the checkbox was ticked and the stored text is not
				// empty.
				if ( GetBool ( BADANIE2_CHECK ) && ! EmptyVal(BADANIE2_TERMIN))
				{										
					render.NewLine ( );
					render.Write ( "Statystyczny termin porodu wg CRL: "+GetString ( BADANIE2_TERMIN ) );					
					render.NewLine();
				}

			}
			else
			{
				render.Write ( "brak echa zarodka." );

			}
			// Both branches end with a new line.
			render.NewLine();
			return render;
		}
	}
}
