/*
 * A page holding only the uterus editor at its origin, sized to match it. Ciaza10DataModule reads
 * and writes this editor under MACICA_KEY.
 */
namespace Lormebex.Ciaza.Ciaza10
{
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
	
	public class Page2 : System.Windows.Forms.UserControl
	{
		private System.ComponentModel.Container components = null;
		public Ciaza.Macica Macica;
		public Page2()
		{
			InitializeComponent();
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		private void InitializeComponent()
		{
			this.Macica = new Ciaza.Macica();
			this.SuspendLayout();



			// 
			// Macica
			// 
			this.Macica.Location = new System.Drawing.Point(0, 0);
			this.Macica.Name = "Macica";
			this.Macica.Size = new System.Drawing.Size(656, 184);
			this.Macica.TabIndex = 0;

			this.Controls.Add(this.Macica);

			this.Name = "Page2";
			this.Size = new System.Drawing.Size(656, 184 );
			this.ResumeLayout(false);
		}
	}
}
