/*
 * Pairs a column name with its .NET type; DataFieldSchema keeps an array of these and numbers them
 * from 1 by position.
 */
namespace Sage.Data.Pervasive.Transactional
{
	using System;

	public struct FieldSchemaInfo
	{
		public string FieldName;
		public Type FieldType;

		public FieldSchemaInfo(string name, Type type)
		{
			FieldName = name;
			FieldType = type;
		}
	}
}
