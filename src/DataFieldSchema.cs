namespace Sage.Data.Pervasive.Transactional
{
	using System;

	/// <summary>
	/// This class is internal to the data access module and is intended
	/// to be used to store schema information about other table-based
	/// data.  It provides all the functionality to satisfy the interface.
	/// </summary>
	public sealed class DataFieldSchema : IDataFieldSchema
	{
		// The member for this class is the internal field schema as
		// an array.   It is initialized by the constructor.
		FieldSchemaInfo[] _schema;

		/// <summary>
		/// The array is kept without copying. Field numbers are 1-based positions in it, so element
		/// 0 is field 1.
		/// </summary>
		public DataFieldSchema(FieldSchemaInfo[] schema)
		{
			_schema = schema;
		}

		public int FieldCount
		{
			get { return _schema.Length; }
		}

		public int GetFieldNum(string name)
		{
			for (int i = 0; i < _schema.Length; i++)
			{
				// The comparison is ordinal and case-sensitive. With duplicate names the first
				// match wins.
				if (name == _schema[i].FieldName)
					return i + 1;
			}

			throw new IndexOutOfRangeException(
				string.Format("Field name {0} is not in this schema.", name));
		}

		public int GetFieldNumByOrdinal(int i)
		{
			return i + 1;
		}

		public string GetFieldName(int num)
		{
			// A num outside 1..FieldCount throws IndexOutOfRangeException.
			return _schema[num - 1].FieldName;
		}

		public string GetFieldDescription(int num)
		{
			return _schema[num - 1].FieldName;
		}

		public Type GetFieldType(int num)
		{
			return _schema[num - 1].FieldType;
		}
	}
}
