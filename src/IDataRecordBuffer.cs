/*
 * Holds one record's field values behind a field schema. Values go in and out as objects by field
 * number or name, in bulk with GetValues and PutValues, or through typed Get/Put pairs, one pair
 * per CLR type. Clear resets every value.
 */
namespace Sage.Data.Pervasive.Transactional
{
	using System;

	public interface IDataRecordBuffer
	{
		IDataFieldSchema FieldSchema
		{
			get;
		}

		/// <summary>
		/// num is a field number from FieldSchema, which need not equal the ordinal, since a field
		/// can be numbered 1001.
		/// </summary>
		object this[int num]
		{
			get;
			set;
		}

		object this[string name]
		{
			get;
			set;
		}

		void Clear();
		/// <summary>
		/// Both return how many values were copied; the tests expect 15 from a 20-slot array over a
		/// 15-field schema, filled in ordinal order.
		/// </summary>
		int GetValues(object[] values);
		int PutValues(object[] values);

		bool GetBoolean(int num);
		void PutBoolean(int num, bool b);
		byte GetByte(int num);
		void PutByte(int num, byte by);
		sbyte GetSByte(int num);
		void PutSByte(int num, sbyte by);
		/// <summary>
		/// The arguments follow the shape of IDataRecord.GetBytes: a start offset within the field,
		/// a target array, a start offset in that array and a count.
		/// </summary>
		long GetBytes(int num, long fieldOffset,
			byte[] buffer, int bufferOffset, int length);
		long PutBytes(int num, long fieldOffset,
			byte[] buffer, int bufferOffset, int length);
		char GetChar(int num);
		void PutChar(int num, char ch);
		long GetChars(int num, long fieldOffset,
			char[] buffer, int bufferOffset, int length);
		long PutChars(int num, long fieldOffset,
			char[] buffer, int bufferOffset, int length);
		UInt16 GetUInt16(int num);
		void PutUInt16(int num, UInt16 n);
		UInt32 GetUInt32(int num);
		void PutUInt32(int num, UInt32 n);
		Int16 GetInt16(int num);
		void PutInt16(int num, Int16 n);
		Int32 GetInt32(int num);
		void PutInt32(int num, Int32 n);
		Int64 GetInt64(int num);
		void PutInt64(int num, Int64 n);
		DateTime GetDateTime(int num);
		void PutDateTime(int num, DateTime dt);
		decimal GetDecimal(int num);
		void PutDecimal(int num, decimal dec);
		Guid GetGuid(int num);
		void PutGuid(int num, Guid guid);
		double GetDouble(int num);
		void PutDouble(int num, double dbl);
		Single GetFloat(int num);
		void PutFloat(int num, Single fl);
		string GetString(int num);
		void PutString(int num, string s);
	}
}
