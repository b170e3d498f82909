/*
 * Holds a fixed list of index descriptions and answers lookups against it by index name, by index
 * number or by array position. Three static builders produce the common layouts: a lone "NoKey"
 * entry numbered -1 with no fields, a lone "PrimaryKey" entry numbered 0 with the caller's field
 * names and numbers, or both with the primary key first. Lookups by name and by number scan the
 * array in order, return the first match and throw ArgumentException when nothing matches.
 */
namespace Sage.Data.Pervasive.Transactional
{
	using System;

	public sealed class DataIndexSchema : IDataIndexSchema
	{
		IndexSchemaInfo[] _info;

		public static DataIndexSchema NoKey()
		{
			IndexSchemaInfo[] info = new IndexSchemaInfo[1];
			info[0].Name = "NoKey";
			// The -1 number keeps this entry apart from the primary key's 0, so lookups by number
			// can tell the two apart.
			info[0].Num = -1;
			info[0].FieldNames = new string[0];
			info[0].FieldNums = new int[0];

			return new DataIndexSchema(info);
		}

		public static DataIndexSchema PrimaryKey(string[] names, int[] nums)
		{

			IndexSchemaInfo[] info = new IndexSchemaInfo[1];
			info[0].Name = "PrimaryKey";
			info[0].Num = 0;
			// The caller's arrays are stored by reference, and these same array objects are what
			// GetIndexFieldNames and GetIndexFieldNumbers return later.
			info[0].FieldNames = names;
			info[0].FieldNums = nums;

			return new DataIndexSchema(info);
		}

		public static DataIndexSchema PrimaryKeyAndNoKey(string[] names, int[] nums)
		{
			IndexSchemaInfo[] info = new IndexSchemaInfo[2];
			info[0].Name = "PrimaryKey";
			info[0].Num = 0;
			info[0].FieldNames = names;
			info[0].FieldNums = nums;
			info[1].Name = "NoKey";
			info[1].Num = -1;
			info[1].FieldNames = new string[0];
			info[1].FieldNums = new int[0];

			return new DataIndexSchema(info);
		}

		public DataIndexSchema(IndexSchemaInfo[] info)
		{
			_info = info;
		}

		public int IndexCount
		{
			get { return _info.Length; }
		}

		public int GetIndexNum(string name)
		{
			for (int i = 0; i <_info.Length; i++)
			{
				// String.Compare with no options is case-sensitive, so "primarykey" does not find
				// the "PrimaryKey" entry.
				if (String.Compare(name, _info[i].Name) == 0)
				{
					return _info[i].Num;
				}
			}

			throw new ArgumentException(string.Format(
				"No index with name {0} was found.", name), "name");
		}

		public string GetIndexName(int num)
		{
			for (int i = 0; i <_info.Length; i++)
			{
				if (_info[i].Num == num)
				{
					return _info[i].Name;
				}
			}
            
			throw new ArgumentException(string.Format(
				"No index number {0} was found.", num), "num");
		}

		public int GetIndexNumByOrdinal(int ord)
		{
			// ord is an array position, not an index number: with PrimaryKeyAndNoKey, ord 1
			// returns -1. An ord past the end throws IndexOutOfRangeException from the array
			// access.
			return _info[ord].Num;
		}

		public string[] GetIndexFieldNames(int num)
		{
			for (int i = 0; i <_info.Length; i++)
			{
				if (_info[i].Num == num)
				{
					return _info[i].FieldNames;
				}
			}
            
			throw new ArgumentException(string.Format(
				"No index number {0} was found.", num), "num");
		}

		public int[] GetIndexFieldNumbers(int num)
		{
			for (int i = 0; i <_info.Length; i++)
			{
				if (_info[i].Num == num)
				{
					return _info[i].FieldNums;
				}
			}

			throw new ArgumentException(string.Format(
				"No index number {0} was found.", num), "num");
		}

	}
}
