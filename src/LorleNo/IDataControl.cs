/*
 * Implemented by controls that must be handed their data module.
 */
namespace Lormebex
{
	public interface IDataControl
	{
		void ConnectData(AbstractDataModule data);
	}
}
