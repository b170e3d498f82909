/*
 * Describes a record's fields: maps names and ordinals to field numbers, and each number to its
 * name, description and CLR type.
 */
namespace Sage.Data.Pervasive.Transactional
{
	using System;

	public interface IDataFieldSchema
	{
		int FieldCount
		{
			get;
		}

		int GetFieldNum(string name);
		int GetFieldNumByOrdinal(int ord);
		string GetFieldName(int num);
		string GetFieldDescription(int num);
		Type GetFieldType(int num);
	}
}
