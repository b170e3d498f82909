namespace Sage.Data.Pervasive.Transactional
{
	using System;
	using System.Reflection;
	using System.Collections;

	/// <summary>
	/// Exposes the public fields of a record type, the ones marked with FieldAttribute, as a record
	/// buffer, a field schema and an index schema. The buffer is one instance of that type, read
	/// and written by reflection.
	/// </summary>
	public class DataBuffer : IDataRecordBuffer, IDataFieldSchema, IDataIndexSchema
	{
		private System.Type _type;
		private object _buffer;
		private ArrayList _fields;
		private ArrayList _primaryKey;
		private Hashtable _nameMap;
		private Hashtable _numMap;

		public DataBuffer(System.Type type)
		{
			_type = type;

			_fields = new ArrayList();
			_primaryKey = new ArrayList();
			_nameMap = new Hashtable();
			_numMap = new Hashtable();

			// Only public fields are returned. Ordinals follow the order GetFields returns, and
			// the runtime does not promise that this is declaration order.
			FieldInfo[] infos = _type.GetFields();
			foreach (FieldInfo info in infos)
			{
				FieldAttribute attr = 
					(FieldAttribute)Attribute.GetCustomAttribute(info, 
					typeof(FieldAttribute));
				if (attr != null && !attr.Ignore)
				{
					Field fld = new Field(info, attr);
					// Internal fields can still be reached by name and number, but they are left
					// out of ordinals, FieldCount, GetValues and PutValues.
					if (!attr.Internal)
						_fields.Add(fld);
					// Hashtable.Add throws ArgumentException on a duplicate key, so two fields
					// sharing a name or a number make construction fail.
					_nameMap.Add(attr.Name, fld);
					_numMap.Add(attr.Number, fld);
					// Key fields are kept in enumeration order, and that is the order
					// GetIndexFieldNames and GetIndexFieldNumbers report.
					if (attr.Key)
						_primaryKey.Add(fld);
				}
			}

			// This creates the first instance. The type must be a value type or have a public
			// parameterless constructor, or Activator throws.
			Clear();
		}

		~DataBuffer()
		{
			CloseBuffer();
		}

		/// <summary>
		/// After this call every member that touches the maps or the buffer throws
		/// NullReferenceException.
		/// </summary>
		public void CloseBuffer()
		{
			_type = null;
			_fields = null;
			_primaryKey = null;
			_buffer = null;
			_nameMap = null;
			_numMap = null;
		}

		// The following property takes any type of object, with the
		// only condition that it matches the type originally given in
		// the constructor.  This property is checked, because a number
		// of things will not be present if the type is wrong.  This
		// property isn't intended to be used a lot, and we'd rather
		// have it take any type so someone can do all kinds of fun
		// stuff with it.
		public object InternalBufferObject
		{
			get { return _buffer; }
			set
			{
				// The type must match exactly, so an instance of a derived type is rejected. A
				// null value throws NullReferenceException here rather than InvalidCastException.
				if (value.GetType() != _type)
				{
					throw new InvalidCastException();
				}
				_buffer = value;
			}
		}

		// These methods are used internally to provide more generalized
		// error messages.
		private Field GetField(string name)
		{
			object obj = _nameMap[name];
			// The Hashtable indexer returns null for a missing key, so a miss is reported as
			// IndexOutOfRangeException with the name in the message.
			if (obj == null)
			{
				throw new IndexOutOfRangeException(
					string.Format("Field name {0} was not found.", name));
			}
            
			return (Field)obj;
		}

		private Field GetField(int num)
		{
			object obj = _numMap[num];
			if (obj == null)
			{
				throw new IndexOutOfRangeException(
					string.Format("Field number {0} was not found.", num));
			}

			return (Field)obj;
		}

		private Field GetFieldByOrdinal(int ord)
		{
			// ord counts only non-internal fields. An ord outside 0..FieldCount-1 throws
			// ArgumentOutOfRangeException from ArrayList.
			return (Field)_fields[ord];
		}

		// Members the interface requires to be implemented.
		// These provide the low-level functionality that each
		// data access module must provide.
		public int FieldCount
		{
			get { return _fields.Count; }
		}

		public int GetFieldNum(string name)
		{
			return GetField(name).Attr.Number;
		}

		public int GetFieldNumByOrdinal(int ord)
		{
			return GetFieldByOrdinal(ord).Attr.Number;
		}

		public string GetFieldName(int num)
		{
			return GetField(num).Attr.Name;
		}

		public string GetFieldDescription(int num)
		{
			return GetField(num).Attr.Name;
		}

		public System.Type GetFieldType(int num)
		{
			Field fld = GetField(num);

			// NOTE: DO NOT ATTEMPT TO CACHE THIS IN THE FIELD ATTRIBUTE DURING
			// CONSTRUCTION
            
			return fld.Info.FieldType;
		}

		public int IndexCount
		{
			// There is always exactly one index, PrimaryKey, number 0. It exists even when no
			// field is marked Key, and then it has no fields.
			get { return 1; }
		}

		// This is a static attribute which is intrinsic to all databuffer
		// objects.  All databuffer objects contain a PrimaryKey index
		// which orders based on the fields contained therein.
		public int GetIndexNum(string name)
		{
			// We only have one index defined; the primary key.
			if (name == "PrimaryKey")
			{
				return 0;
			}

			throw new ArgumentException(string.Format(
				"No index with name {0} was found.", name), "name");
		}

		public string GetIndexName(int num)
		{
			// We only have one index defined; the primary key.
			if (num == 0)
			{
				return "PrimaryKey";
			}

			throw new ArgumentException(string.Format(
				"No index number {0} was found.", num), "num");
		}

		public int GetIndexNumByOrdinal(int ord)
		{
			// We only have one index defined;  the primary key.
			if (ord == 0)
			{
				return 0;
			}
                        
			throw new IndexOutOfRangeException();
		}

		public string[] GetIndexFieldNames(int num)
		{
			if (num != 0)
			{
				throw new ArgumentException(string.Format(
					"No index number {0} was found.", num), "num");
			}

			string[] names = new string[_primaryKey.Count];
			for (int i = 0; i < _primaryKey.Count; i++)
			{
				Field fld = (Field)_primaryKey[i];
				names[i] = fld.Attr.Name;
			}

			return names;
		}

		public int[] GetIndexFieldNumbers(int num)
		{
			if (num != 0)
			{
				throw new ArgumentException(string.Format(
					"No index number {0} was found.", num), "num");
			}

			int[] nums = new int[_primaryKey.Count];
			for (int i = 0; i < _primaryKey.Count; i++)
			{
				Field fld = (Field)_primaryKey[i];
				nums[i] = fld.Attr.Number;
			}

			return nums;
		}

		// These members satisfy the interface's need to have both
		// data and schema.
		// Simple database objects (such as this within the module)
		// provide direct access to both (IDataFieldSchema) and
		// (IDataRecordBuffer). 
		public IDataFieldSchema FieldSchema
		{
			get	{ return this; }
		}

		// These indexer methods are specified for the IDataRecordBuffer
		// interface, and must be implement by the data access module.
		public object this[int num]
		{
			get
			{
				Field fld = GetField(num);
				// For a struct type _buffer holds the boxed instance, so SetValue writes into that
				// same box and the change persists.
				return fld.Info.GetValue(_buffer);
			}
			set
			{
				Field fld = GetField(num);
				// SetValue does no conversion. A value whose type does not fit the field throws
				// ArgumentException, so PutInt32 on a long field fails.
				fld.Info.SetValue(_buffer, value);
			}
		}

		public object this[string name]
		{
			get
			{
				Field fld = GetField(name);
				return fld.Info.GetValue(_buffer);
			}
			set
			{
				Field fld = GetField(name);
				fld.Info.SetValue(_buffer, value);
			}
		}

		// This method is specified to clear the data buffer, so
		// that only default values are present.  In all cases this
		// would set integers to "0", strings to empty, etc.   Basically
		// we want to recreate instance of the structure in its default
		// state.
		public void Clear()
		{
			// This replaces the instance rather than resetting it, so an object taken earlier from
			// InternalBufferObject keeps its old data.
			_buffer = Activator.CreateInstance(_type);
		}

		// These methods implement mechanics such as setting values
		// for all fields in order.
		public int GetValues(object[] values)
		{
			int n = _fields.Count;
			// Only min(FieldCount, values.Length) entries are copied. For example, 5 fields and an
			// array of 3 copy 3 values and return 3.
			if (n > values.Length)
				n = values.Length;
            
			for (int i = 0; i < n; i++)
			{
				values[i] = GetFieldByOrdinal(i).Info.GetValue(_buffer);
			}

			return n;
		}

		public int PutValues(object[] values)
		{
			int n = _fields.Count;
			if (n > values.Length)
				n = values.Length;

			for (int i = 0; i < n; i++)
			{
				GetFieldByOrdinal(i).Info.SetValue(_buffer, values[i]);
			}

			return n;
		}

		// We have to implement all types in the data access module.  By the
		// way, that statement applies to almost the entire module!
		public bool GetBoolean(int num)
		{
			// An unboxing cast needs the stored type exactly. An int field read through GetInt64
			// throws InvalidCastException.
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
			throw new NotImplementedException();
		}

		public long PutBytes(int num, long fieldOffset,
			byte[] buffer, int bufferOffset, int length)
		{
			throw new NotImplementedException();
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
			throw new NotImplementedException();
		}

		public long PutChars(int num, long fieldOffset,
			char[] buffer, int bufferOffset, int length)
		{
			throw new NotImplementedException();
		}

		public System.UInt16 GetUInt16(int num)
		{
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
			object value = this[num];
			// A string field is parsed with DateTime.Parse under the current culture, and text
			// that does not parse throws FormatException.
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
			return (decimal)this[num];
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
			return (Single)this[num];
		}

		public void PutFloat(int num, Single fl)
		{
			this[num] = fl;
		}

		public string GetString(int num)
		{
			return (string)this[num];
		}

		public void PutString(int num, string s)
		{
			this[num] = s;
		}
	
		// Internal - structure to hold field information.
		struct Field
		{
			public FieldInfo Info;
			public FieldAttribute Attr;

			public Field(FieldInfo info, FieldAttribute attr)
			{
				Info = info;
				Attr = attr;
			}
		}
	}

}
