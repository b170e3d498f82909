/*
 * Describes a record's indexes: maps names and ordinals to index numbers, and each number to its
 * name and its key fields, by name or by number.
 */
namespace Sage.Data.Pervasive.Transactional
{
	public interface IDataIndexSchema
	{
		int IndexCount
		{
			get;
		}

		int GetIndexNum(string name);
		string GetIndexName(int num);
		int GetIndexNumByOrdinal(int ord);
		string[] GetIndexFieldNames(int num);
		int[] GetIndexFieldNumbers(int num);
	}
}
