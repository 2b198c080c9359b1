/*
 * Pairs an examination's control with its data module; subclasses implement GetData and SetData to
 * move values between them, and Dispose releases the control only when disposing is true and it
 * implements IDisposable.
 */
namespace Lormebex.Ciaza
{
	using System;

	/// <summary>
	/// Moduł badania ciąży: kontrolka ze stronami i jej dane.
	/// </summary>
	public abstract class CiazaModule
	{
		protected IAbstractControl control;
		protected AbstractDataModule data;

		public IAbstractControl Control
		{
			get { return control; }
			set { control = value; }
		}

		public AbstractDataModule Data
		{
			get { return data; }
			set { data = value; }
		}

		public virtual void SetProperty(string propName, Object val)
		{
		}

		public abstract void GetData();
		public abstract void SetData();

		public virtual void Dispose(bool disposing)
		{
			if (disposing && control is IDisposable)
				((IDisposable)control).Dispose();
		}
	}
}
