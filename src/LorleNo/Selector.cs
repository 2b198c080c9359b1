/*
 * Lets a page show one module of a DataList at a time, with index as the 1-based number shown.
 * Before switching it saves the page into the current module, then loads the chosen one, so edits
 * are kept. Connect has to be called first, because the buttons and Odswiez read list.
 */
namespace Lormebex
{
	using System;
	using System.Windows.Forms;
	using Lormebex.Printing;

	/// <summary>
	/// Wybór elementu listy danych (pęcherzyka, zarodka) pokazywanego na stronie:
	/// "nr N z M" oraz Dodaj / Usuń.
	/// </summary>
	public class Selector : UserControl
	{
		private readonly NumericUpDown numer;
		private readonly Label z;
		private Control page;
		private Type type;
		private DataList list;
		private int index = 1;

		public Selector()
		{
			FunHelp.Dodaj(this, new Label(), "nr", 0, 4, 24);
			numer = FunHelp.Dodaj(this, new NumericUpDown(), "", 24, 0, 48);
			numer.Minimum = 1;
			z = FunHelp.Dodaj(this, new Label(), "", 76, 4, 48);
			FunHelp.Dodaj(this, new Button(), "Dodaj", 124, 0, 70, 24).Click += Dodaj_Click;
			FunHelp.Dodaj(this, new Button(), "Usuń", 198, 0, 70, 24).Click += Usun_Click;
			numer.ValueChanged += delegate
			{
				// Skips the change that Odswiez itself makes when setting Value, which already
				// equals index.
				if (list != null && (int)numer.Value != index)
					Pokaz((int)numer.Value, true);
			};
			Size = new System.Drawing.Size(270, 26);
		}

		public int Index
		{
			get { return index; }
		}

		public void Connect(Control page, Type type, AbstractDataModule parent, DataList list)
		{
			this.page = page;
			this.type = type;
			this.list = list;
			index = 1;
			Odswiez();
		}

		private void Pokaz(int nr, bool zapisz)
		{
			if (zapisz)
				list[index].GetData(page);
			index = nr;
			list[index].SetData(page);
			Odswiez();
		}

		private void Odswiez()
		{
			// Maximum is first raised so that setting Value cannot go above it, then lowered to
			// the list size.
			numer.Maximum = Math.Max(numer.Maximum, list.Count);
			numer.Value = index;
			numer.Maximum = list.Count;
			z.Text = "z " + list.Count;
		}

		private void Dodaj_Click(object sender, EventArgs e)
		{
			list[index].GetData(page);
			list.Add(type);
			// false because the page was just saved; the new module is loaded and shown as the
			// last number.
			Pokaz(list.Count, false);
		}

		private void Usun_Click(object sender, EventArgs e)
		{
			// The only remaining module cannot be removed.
			if (list.Count == 1)
				return;
			list.RemoveAt(index);
			// Removing the last item shows the new last; otherwise the following item takes the
			// same number. The removed module is not saved first.
			Pokaz(Math.Min(index, list.Count), false);
		}
	}
}
