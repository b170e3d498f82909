/*
 * Gives a record buffer every typed get and put method of IDataRecordBuffer, built on four
 * abstract members that a subclass supplies: the field schema, object indexers by field number and
 * by name, and Clear. Each typed getter reads this[num] and casts the result, so a value-type
 * field must already hold exactly the requested type. Each putter boxes its argument and writes it
 * back through the same indexer. GetValues and PutValues map array positions onto field numbers
 * through the schema's ordinals. The byte-range and char-range methods do nothing and return 0.
 */
namespace Sage.Data.Pervasive.Transactional
{
	using System;

/// <summary>
	/// This class defines an implementation of all type-based methods
	/// on the IDataRecordBuffer interface that is based on a more simple
	/// indexer with a specified type.  For example some implementations
	/// may offer an indexer this[int num] which return a long.   This
	/// class provides access to all type based methods with transparent
	/// casting if necessary.
	/// </summary>
    public abstract class DataRecordBufferBase : IDataRecordBuffer
    {
        public abstract IDataFieldSchema FieldSchema
        {
            get;
        }

        /// <summary>
        /// Field numbers are whatever the schema's GetFieldNumByOrdinal yields, not array
        /// positions; when the schema is a DataFieldSchema they start at 1.
        /// </summary>
        public abstract object this[int num]
        {
            get;
            set;
        }

        public abstract object this[string name]
        {
            get;
            set;
        }

        public abstract void Clear();

        public int GetValues(object[] values)
        {
            // The schema is fetched once, so the count and every ordinal lookup in the loop come
            // from the same object.
            IDataFieldSchema fs = FieldSchema;
            int n = fs.FieldCount;
            // Only as many values are copied as both the schema and the array can hold. With 5
            // fields and a 3-slot array, n is 3 and the last two fields are skipped; the return
            // value tells the caller how many slots were filled.
            if (n > values.Length)
                n = values.Length;
            
            for (int i = 0; i < n; i++)
            {
                // Turns position i into the field number the indexer expects.
                int num = fs.GetFieldNumByOrdinal(i);
                values[i] = this[num];
            }

            return n;
        }

        public int PutValues(object[] values)
        {
            IDataFieldSchema fs = FieldSchema;
            int n = fs.FieldCount;
            if (n > values.Length)
                n = values.Length;

            for (int i = 0; i < n; i++)
            {
                int num = fs.GetFieldNumByOrdinal(i);
                // Values are written one at a time, so if the indexer throws partway through, the
                // earlier fields have already been handed to it.
                this[num] = values[i];
            }

            return n;
        }

        public bool GetBoolean(int num)
        {
            // Unboxing needs the stored object to be exactly a bool: a null throws
            // NullReferenceException and any other type throws InvalidCastException.
            return (bool)this[num];
        }

        public void PutBoolean(int num, bool b)
        {
            this[num] = b;
        }

        public byte GetByte(int num)
        {
            return (byte)this[num];
        }

        public void PutByte(int num, byte by)
        {
            this[num] = by;
        }

        public sbyte GetSByte(int num)
        {
            return (sbyte)this[num];
        }
        public void PutSByte(int num, sbyte by)
        {
            this[num] = by;
        }

        public long GetBytes(int num, long fieldOffset, 
            byte[] buffer, int bufferOffset, int length)
        {
            // Nothing is read, and callers always see 0 bytes transferred.
            return 0;
        }
        public long PutBytes(int num, long fieldOffset,
            byte[] buffer, int bufferOffset, int length)
        {
            return 0;
        }

        public char GetChar(int num)
        {
            return (char)this[num];
        }

        public void PutChar(int num, char ch)
        {
            this[num] = ch;
        }

        public long GetChars(int num, long fieldOffset,
            char[] buffer, int bufferOffset, int length)
        {
            return 0;
        }

        public long PutChars(int num, long fieldOffset,
            char[] buffer, int bufferOffset, int length)
        {
            return 0;
        }

        public System.UInt16 GetUInt16(int num)
        {
            // This is an unbox, not a conversion, so an int stored in the field throws
            // InvalidCastException instead of being narrowed.
            return (System.UInt16)this[num];
        }

        public void PutUInt16(int num, System.UInt16 n)
        {
            this[num] = n;
        }

        public System.UInt32 GetUInt32(int num)
        {
            return (System.UInt32)this[num];
        }

        public void PutUInt32(int num, System.UInt32 n)
        {
            this[num] = n;
        }

        public Int16 GetInt16(int num)
        {
            return (Int16)this[num];
        }

        public void PutInt16(int num, Int16 n)
        {
            this[num] = n;
        }

        public Int32 GetInt32(int num)
        {
            return (Int32)this[num];
        }

        public void PutInt32(int num, Int32 n)
        {
            this[num] = n;
        }

        public Int64 GetInt64(int num)
        {
            return (Int64)this[num];
        }

        public void PutInt64(int num, Int64 n)
        {
            this[num] = n;
        }

        public System.DateTime GetDateTime(int num)
        {
            // Accepts either a DateTime or its text form. A string goes through DateTime.Parse
            // under the current culture and throws FormatException if the text does not parse.
            object value = this[num];
            string ds = value as string;
            if (ds != null)
                return DateTime.Parse(ds);
            return (System.DateTime)value;
        }

        public void PutDateTime(int num, System.DateTime dt)
        {
            this[num] = dt;
        }

        public decimal GetDecimal(int num)
        {
            return (Decimal)this[num];
        }

        public void PutDecimal(int num, decimal dec)
        {
            this[num] = dec;
        }

        public System.Guid GetGuid(int num)
        {
            return (System.Guid)this[num];
        }

        public void PutGuid(int num, System.Guid guid)
        {
            this[num] = guid;
        }

        public double GetDouble(int num)
        {
            return (double)this[num];
        }

        public void PutDouble(int num, double dbl)
        {
            this[num] = dbl;
        }

        public Single GetFloat(int num)
        {
            // float and Single are the same type, so this cast matches the value that PutFloat
            // stores.
            return (float)this[num];
        }

        public void PutFloat(int num, Single fl)
        {
            this[num] = fl;
        }

        public string GetString(int num)
        {
            // A string cast lets null through, so a field that was never set returns null instead
            // of throwing.
            return (string)this[num];
        }

        public void PutString(int num, string s)
        {
            this[num] = s;
        }

	}

}
