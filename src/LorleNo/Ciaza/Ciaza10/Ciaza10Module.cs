/*
 * Pairs Ciaza10Control with an initialized Ciaza10DataModule and moves data between them across
 * all six controls. SetProperty forwards a Boolean to Page3's multiple-pregnancy flag. A Hashtable
 * keyed by pregnancy number moves the pregnancy-number field.
 */
namespace Lormebex.Ciaza.Ciaza10 
{
using System;
using System.Collections;

	public class Ciaza10Module : CiazaModule 
	{	
        public override void SetProperty(string propName, Object val)
        {
            base.SetProperty(propName, val);
            
            // Any Boolean is treated this way, whatever the property name.
            if (val is Boolean)
            {
                ((Ciaza10Control)control).Page3.CiazaMnoga = (Boolean)val;
                return;
            }

            if (val is Hashtable)
            {
                Hashtable ht = ((Hashtable)val);
                // Finds the largest key, at least 1. The pregnancy number is stepped up, then set
                // to the larger of (value - 1) and that key. Example: value 2 with keys {1,3}:
                // stepping up gives 3, and max(2,3) = 3.
                int maxNumerCiazy = 1;
                foreach (int key in ht.Keys)
                    if (key > maxNumerCiazy)
                        maxNumerCiazy = key;
                // Only "om" keeps the map for later lookups in Page1_CiazaNumerChanged.
                if (propName == "om")
                    ((Ciaza10Control)control).Page1.nrCiazy2DataMiesiaczki = ht;

				((Ciaza10Control)control).Page1.CiazaNumer.UpButton();

                ((Ciaza10Control)control).Page1.CiazaNumer.Value = Math.Max(((Ciaza10Control)control).Page1.CiazaNumer.Value - 1, maxNumerCiazy);
                return;
            }
        }

		public Ciaza10Module() 
		{
			Control = new Ciaza10Control();
			Data = new Ciaza10DataModule();
			Data.Initialize();
		}
		

		public override void GetData() 
		{
			Ciaza10Control control = (Ciaza10Control) this.control;

            // The control itself comes first, then the pages, so the base handles common fields
            // before the page-specific ones.
            this.data.GetData(new System.Windows.Forms.Control[] { control, control.Page1, control.Page2, control.Page3, control.Page4, control.PageSuma });

		}

		public override void SetData() 
		{
			Ciaza10Control control = (Ciaza10Control) this.control;

            this.data.SetData(new System.Windows.Forms.Control[] { control, control.Page1, control.Page2, control.Page3, control.Page4, control.PageSuma });
		}
		
		public override string ToString() 
		{
			return "Ciąża do 10 tygodnia";
		}

		public override void Dispose(bool disposing)
		{
			try
			{
                // Only the first child control is disposed here. The finally block still runs
                // base.Dispose if the cast or disposal throws.
                System.Windows.Forms.Control c = (System.Windows.Forms.Control)control;
				if (c.Controls != null && c.Controls.Count > 0) 
				{
					c.Controls[0].Dispose();
				}
				this.data = null;
			}
			finally
			{
				base.Dispose(disposing);
			}
		}
	}
}
