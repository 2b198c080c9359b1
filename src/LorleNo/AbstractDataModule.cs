namespace Lormebex
{
	using System;
	using System.Collections;
	using System.Globalization;
	using System.Windows.Forms;
	using Lormebex.Printing;

	/// <summary>
	/// Dane jednego elementu badania: wartości pod kluczami, przenoszone
	/// między kontrolkami a wydrukiem.
	/// </summary>
	public abstract class AbstractDataModule
	{
		public static readonly CultureInfo INV = CultureInfo.InvariantCulture;

		protected string name;
		private readonly Hashtable dane = new Hashtable();

		public object this[string key]
		{
			get { return dane[key]; }
			set { dane[key] = value; }
		}

		public virtual void Initialize()
		{
			dane.Clear();
		}

		public abstract void GetData(Control control);
		public abstract void SetData(Control control);
		public abstract Render FillRender(Render render);

		public void GetData(Control[] controls)
		{
			foreach (Control c in controls)
				GetData(c);
		}

		public void SetData(Control[] controls)
		{
			foreach (Control c in controls)
				SetData(c);
		}

		public string GetString(string key) { return Convert.ToString(this[key], INV); }
		public int GetInt(string key) { return Convert.ToInt32(this[key], INV); }
		public double GetDouble(string key) { return Convert.ToDouble(this[key], INV); }
		public bool GetBool(string key) { return Convert.ToBoolean(this[key], INV); }
		public DataList GetDataList(string key) { return (DataList)this[key]; }

		public bool Empty(string s)
		{
			return s == null || s.Trim().Length == 0;
		}

		/// <summary>
		/// Pusta wartość: brak, pusty tekst lub liczba równa 0.
		/// </summary>
		public bool EmptyVal(string key)
		{
			object val = this[key];
			return val == null || val is string ? Empty((string)val) : Convert.ToDouble(val, INV) == 0;
		}

		/// <summary>
		/// Numer (od 1, w kolejności TabIndex) zaznaczonego RadioButtona wśród
		/// bezpośrednich dzieci c, 0 gdy żaden.
		/// </summary>
		public int GetRadioData(Control c)
		{
			return Array.FindIndex(FunHelp.Dzieci<RadioButton>(c), r => r.Checked) + 1;
		}

		public void SetRadioData(string key, Control c)
		{
			RadioButton[] radia = FunHelp.Dzieci<RadioButton>(c);
			for (int i = 0; i < radia.Length; i++)
				radia[i].Checked = i + 1 == GetInt(key);
		}

		/// <summary>
		/// Bit i ustawiony, gdy i-ty CheckBox panelu (kolejność TabIndex) jest zaznaczony.
		/// </summary>
		public int GetCheckBoxPanelData(Control panel)
		{
			CheckBox[] pola = FunHelp.Dzieci<CheckBox>(panel);
			int val = 0;
			for (int i = 0; i < pola.Length; i++)
				if (pola[i].Checked)
					val |= 1 << i;
			return val;
		}

		public void SetCheckBoxDataPanel(string key, Control panel)
		{
			CheckBox[] pola = FunHelp.Dzieci<CheckBox>(panel);
			for (int i = 0; i < pola.Length; i++)
				pola[i].Checked = (GetInt(key) & 1 << i) != 0;
		}

		public void GetChildData(string key, Control c, Selector selector)
		{
			GetDataList(key)[selector.Index].GetData(c);
		}

		/// <summary>
		/// Łączy selektor z listą pod kluczem i wczytuje pokazany element do kontrolki.
		/// </summary>
		public void SetChildData(string key, Control c, Selector selector)
		{
			DataList lista = GetDataList(key);
			selector.Connect(c, lista[1].GetType(), this, lista);
			lista[selector.Index].SetData(c);
		}
	}
}
