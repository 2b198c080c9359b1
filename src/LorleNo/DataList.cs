/*
 * Owns a list of data modules addressed from 1, so number nr is position nr - 1. Every module
 * added is created with its parameterless constructor and initialized before it is stored.
 */
namespace Lormebex
{
	using System;
	using System.Collections;

	/// <summary>
	/// Lista modułów danych (np. pęcherzyków), numerowana od 1.
	/// </summary>
	public class DataList
	{
		private readonly ArrayList items = new ArrayList();

		public DataList(Type type, int count, AbstractDataModule parent)
		{
			for (int i = 0; i < count; i++)
				Add(type);
		}

		public AbstractDataModule this[int nr]
		{
			get { return (AbstractDataModule)items[nr - 1]; }
		}

		public int Count
		{
			get { return items.Count; }
		}

		public void Add(Type type)
		{
			AbstractDataModule item = (AbstractDataModule)Activator.CreateInstance(type);
			item.Initialize();
			items.Add(item);
		}

		public void RemoveAt(int nr)
		{
			items.RemoveAt(nr - 1);
		}
	}
}
