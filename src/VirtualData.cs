/*
 * Gives access to a data file's headers and records, each selected by number.
 */
namespace Sage.Data.Pervasive.Transactional
{
	public interface IVirtualData
	{
		IVirtualHeader GetHeader(int num);
		IVirtualRecord GetRecord(int num);
	}
}
