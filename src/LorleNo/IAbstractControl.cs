namespace Lormebex
{
	using System.Windows.Forms;

	/// <summary>
	/// Kontrolka badania: jej strony i ich nazwy dla zakładek.
	/// </summary>
	public interface IAbstractControl
	{
		Control[] GetPages();
		string[] GetNames();
	}
}
