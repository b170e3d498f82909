/*
 * Describes one index: its name, its number, and the parallel arrays of field numbers and field
 * names it covers.
 */
namespace Sage.Data.Pervasive.Transactional
{
	public struct IndexSchemaInfo
	{
		public string Name;
		public int Num;
		public int[] FieldNums;
		public string[] FieldNames;
	}
}
