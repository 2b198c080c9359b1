namespace Lormebex
{
	using System;
	using System.Globalization;

	/// <summary>
	/// Pole liczby; przecinek jest kropką dziesiętną, tekst nie będący liczbą daje 0.
	/// </summary>
	public class NumberBox : System.Windows.Forms.TextBox
	{
		public double DoubleValue
		{
			get
			{
				double d;
				return double.TryParse(Text.Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture, out d) ? d : 0;
			}
		}

		public int IntValue
		{
			get { return (int)Math.Round(DoubleValue); }
		}
	}
}
