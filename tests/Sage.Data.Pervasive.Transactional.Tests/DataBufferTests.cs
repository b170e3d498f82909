/*
 * Tests the record-buffer library: DataBuffer built from an attributed struct, a minimal
 * DataRecordBufferBase subclass, the standalone field and index schemas, FileScanner, and
 * FieldAttribute's key rule. The RoundTrip helper runs every typed Put/Get pair, the bulk copies
 * and both indexers through IDataRecordBuffer, so DataBuffer and ArrayRecord pass the same
 * assertions. Sample has one field per typed accessor, plus one ignored field and one internal
 * field.
 */
namespace Sage.Data.Pervasive.Transactional.Tests
{
	using System;
	using System.IO;
	using Xunit;

	public struct Sample
	{
		/// <summary>
		/// The Key fields ID and I16 make up index 0, PrimaryKey, listed in that order.
		/// </summary>
		[Field("ID", 1, Key = true)] public int ID;
		[Field("NAME", 2)] public string Name;
		[Field("FLAG", 3)] public bool Flag;
		[Field("B", 4)] public byte B;
		[Field("SB", 5)] public sbyte SB;
		[Field("CH", 6)] public char Ch;
		[Field("U16", 7)] public ushort U16;
		[Field("U32", 8)] public uint U32;
		[Field("I16", 9, Key = true)] public short I16;
		[Field("I64", 10)] public long I64;
		[Field("WHEN", 11)] public DateTime When;
		[Field("DEC", 12)] public decimal Dec;
		[Field("GUID", 13)] public Guid Guid;
		[Field("DBL", 14)] public double Dbl;
		[Field("FLT", 15)] public float Flt;
		/// <summary>
		/// Ignore keeps this field out of the schema, so FieldCount is 15, and both name SKIP and
		/// number 16 throw IndexOutOfRangeException.
		/// </summary>
		[Field("SKIP", 16, Ignore = true)] public int Skip;
		/// <summary>
		/// Internal: not counted in FieldCount or the ordinals, yet found by name as number 1001
		/// with type object. Its Key = true is dropped, so the primary key stays ID and I16.
		/// </summary>
		[Field("HIDDEN", 1001, Internal = true, Key = true)] public object Hidden;
	}

	// What a caller of DataRecordBufferBase writes: values kept by field number.
	public class ArrayRecord : DataRecordBufferBase
	{
		private DataFieldSchema _schema;
		private object[] _values;

		/// <summary>
		/// DataFieldSchema numbers fields by list position from 1, so field num lives in
		/// _values[num - 1]; for example, NAME, field 2, is _values[1].
		/// </summary>
		public ArrayRecord(FieldSchemaInfo[] schema)
		{
			_schema = new DataFieldSchema(schema);
			_values = new object[schema.Length];
		}

		public override IDataFieldSchema FieldSchema
		{
			get { return _schema; }
		}

		public override object this[int num]
		{
			// There is no range check, so a number outside 1..Length throws the array's
			// IndexOutOfRangeException.
			get { return _values[num - 1]; }
			set { _values[num - 1] = value; }
		}

		public override object this[string name]
		{
			// An unknown name throws from GetFieldNum before the array is touched.
			get { return this[_schema.GetFieldNum(name)]; }
			set { this[_schema.GetFieldNum(name)] = value; }
		}

		public override void Clear()
		{
			// Sets every slot to null, so even ID reads back null here, while DataBuffer's cleared
			// ID reads 0.
			Array.Clear(_values, 0, _values.Length);
		}
	}

	public class DataBufferTests
	{
		static void RoundTrip(IDataRecordBuffer buf)
		{
			// Every field below is found by name, so the helper works with any numbering that
			// keeps these names.
			Func<string, int> n = buf.FieldSchema.GetFieldNum;
			Guid guid = Guid.NewGuid();
			DateTime when = new DateTime(2024, 1, 2);
			buf.PutBoolean(n("FLAG"), true);
			buf.PutByte(n("B"), 200);
			buf.PutSByte(n("SB"), -5);
			buf.PutChar(n("CH"), 'q');
			buf.PutUInt16(n("U16"), 60000);
			buf.PutUInt32(n("U32"), 4000000000);
			buf.PutInt16(n("I16"), -300);
			buf.PutInt32(n("ID"), 42);
			buf.PutInt64(n("I64"), 1L << 40);
			buf.PutDateTime(n("WHEN"), when);
			buf.PutDecimal(n("DEC"), 1.5m);
			buf.PutGuid(n("GUID"), guid);
			buf.PutDouble(n("DBL"), 2.25);
			buf.PutFloat(n("FLT"), 0.5f);
			buf.PutString(n("NAME"), "2024-01-02");

			Assert.True(buf.GetBoolean(n("FLAG")));
			Assert.Equal(200, buf.GetByte(n("B")));
			Assert.Equal(-5, buf.GetSByte(n("SB")));
			Assert.Equal('q', buf.GetChar(n("CH")));
			Assert.Equal(60000, buf.GetUInt16(n("U16")));
			Assert.Equal(4000000000, buf.GetUInt32(n("U32")));
			Assert.Equal(-300, buf.GetInt16(n("I16")));
			Assert.Equal(42, buf.GetInt32(n("ID")));
			Assert.Equal(1L << 40, buf.GetInt64(n("I64")));
			Assert.Equal(when, buf.GetDateTime(n("WHEN")));
			// NAME holds the string "2024-01-02", and GetDateTime must parse it back to the same
			// date, so typed getters convert the stored value.
			Assert.Equal(when, buf.GetDateTime(n("NAME")));
			Assert.Equal(1.5m, buf.GetDecimal(n("DEC")));
			Assert.Equal(guid, buf.GetGuid(n("GUID")));
			Assert.Equal(2.25, buf.GetDouble(n("DBL")));
			Assert.Equal(0.5f, buf.GetFloat(n("FLT")));
			Assert.Equal("2024-01-02", buf.GetString(n("NAME")));

			object[] all = new object[20];
			// The array is longer than the schema, so the return is the field count, 15, and slots
			// 0 to 2 hold ID, NAME and FLAG by ordinal.
			Assert.Equal(15, buf.GetValues(all));
			Assert.Equal(new object[] { 42, "2024-01-02", true }, all[0..3]);
			// Two values for a 15-field record fill only the first two fields in ordinal order: ID
			// becomes 7 and NAME becomes "x".
			Assert.Equal(2, buf.PutValues(new object[] { 7, "x" }));
			Assert.Equal(7, buf[1]);
			Assert.Equal("x", buf["NAME"]);
			// Writing through the name indexer and reading by number 2 reach the same field.
			buf["NAME"] = "y";
			Assert.Equal("y", buf.GetString(2));
		}

		[Fact]
		public void SchemaDescribesTheStruct()
		{
			DataBuffer buf = new DataBuffer(typeof(Sample));

			Assert.Equal(15, buf.FieldCount);
			Assert.Equal(9, buf.GetFieldNum("I16"));
			// Ordinals count from 0 and skip SKIP, so the last ordinal, 14, maps to field 15.
			Assert.Equal(15, buf.GetFieldNumByOrdinal(14));
			Assert.Equal("NAME", buf.GetFieldName(2));
			// No separate description is given, so the description equals the name.
			Assert.Equal("NAME", buf.GetFieldDescription(2));
			Assert.Equal(typeof(Guid), buf.GetFieldType(13));
			Assert.Equal(1001, buf.GetFieldNum("HIDDEN"));
			Assert.Equal(typeof(object), buf.GetFieldType(1001));
		}

		[Fact]
		public void ValuesGoInAndOut()
		{
			DataBuffer buf = new DataBuffer(typeof(Sample));
			RoundTrip(buf);

			buf.Clear();
			// After Clear, value-type fields read their default, 0 here, and the string field
			// reads null.
			Assert.Equal(0, buf[1]);
			Assert.Null(buf["NAME"]);

			Sample s = new Sample();
			s.ID = 5;
			// s is boxed on assignment, so reads come from that copy. A later Put changes the
			// struct read back from InternalBufferObject, not the local s.
			buf.InternalBufferObject = s;
			Assert.Equal(5, buf.GetInt32(1));
			buf.PutInt32(1, 6);
			Assert.Equal(6, ((Sample)buf.InternalBufferObject).ID);

			buf.CloseBuffer();
			// CloseBuffer drops the held struct.
			Assert.Null(buf.InternalBufferObject);
		}

		[Fact]
		public void PrimaryKeyHoldsTheKeyFields()
		{
			DataBuffer buf = new DataBuffer(typeof(Sample));

			Assert.Equal(1, buf.IndexCount);
			Assert.Equal(0, buf.GetIndexNum("PrimaryKey"));
			Assert.Equal("PrimaryKey", buf.GetIndexName(0));
			Assert.Equal(0, buf.GetIndexNumByOrdinal(0));
			Assert.Equal(new[] { "ID", "I16" }, buf.GetIndexFieldNames(0));
			// The field numbers match the names pairwise: ID is 1 and I16 is 9.
			Assert.Equal(new[] { 1, 9 }, buf.GetIndexFieldNumbers(0));
		}

		[Fact]
		public void BaseClassGivesTypedAccess()
		{
			// Copies each field's name and type in ordinal order. List positions 1..15 then equal
			// Sample's field numbers, so RoundTrip's name lookups and the GetString(2) check reach
			// the same fields as on DataBuffer.
			FieldSchemaInfo[] schema = new FieldSchemaInfo[15];
			DataBuffer shape = new DataBuffer(typeof(Sample));
			for (int i = 0; i < schema.Length; i++)
			{
				int num = shape.GetFieldNumByOrdinal(i);
				schema[i] = new FieldSchemaInfo(shape.GetFieldName(num), shape.GetFieldType(num));
			}

			RoundTrip(new ArrayRecord(schema));
		}

		[Fact]
		public void FieldSchemaNumbersAreListPositions()
		{
			DataFieldSchema fs = new DataFieldSchema(new FieldSchemaInfo[] {
				new FieldSchemaInfo("A", typeof(int)),
				new FieldSchemaInfo("B", typeof(string)) });

			Assert.Equal(2, fs.FieldCount);
			// Numbers are positions from 1: B, the second entry, is 2 and sits at ordinal 1.
			Assert.Equal(2, fs.GetFieldNum("B"));
			Assert.Equal(2, fs.GetFieldNumByOrdinal(1));
			Assert.Equal("A", fs.GetFieldName(1));
			// Only a name and type are given, so the description returns the name.
			Assert.Equal("B", fs.GetFieldDescription(2));
			Assert.Equal(typeof(string), fs.GetFieldType(2));
		}

		[Fact]
		public void IndexSchemaLooksUpIndexes()
		{
			DataIndexSchema none = DataIndexSchema.NoKey();
			// The no-key index has number -1 and no key fields.
			Assert.Equal(-1, none.GetIndexNum("NoKey"));
			Assert.Empty(none.GetIndexFieldNames(-1));

			DataIndexSchema pk = DataIndexSchema.PrimaryKey(new[] { "A" }, new[] { 1 });
			Assert.Equal(1, pk.IndexCount);
			Assert.Equal(new[] { "A" }, pk.GetIndexFieldNames(0));

			DataIndexSchema both = DataIndexSchema.PrimaryKeyAndNoKey(new[] { "A" }, new[] { 1 });
			Assert.Equal(2, both.IndexCount);
			// With both indexes, ordinal 0 is PrimaryKey, number 0, and ordinal 1 is the no-key
			// index, number -1.
			Assert.Equal(-1, both.GetIndexNumByOrdinal(1));
			Assert.Equal("PrimaryKey", both.GetIndexName(0));
			Assert.Empty(both.GetIndexFieldNumbers(-1));

			IndexSchemaInfo[] info = new IndexSchemaInfo[1];
			info[0].Name = "ByName";
			info[0].Num = 3;
			info[0].FieldNames = new[] { "B", "A" };
			info[0].FieldNums = new[] { 2, 1 };
			DataIndexSchema list = new DataIndexSchema(info);
			// A listed index keeps its own Num, 3, rather than its list position, and keeps its
			// field order as given, B then A.
			Assert.Equal(3, list.GetIndexNum("ByName"));
			Assert.Equal("ByName", list.GetIndexName(3));
			Assert.Equal(new[] { 2, 1 }, list.GetIndexFieldNumbers(3));
		}

		[Fact]
		public void ScannerTagsEachFileWithItsSpecification()
		{
			string dir = Directory.CreateTempSubdirectory().FullName;
			File.WriteAllText(Path.Combine(dir, "a.dat"), "");
			File.WriteAllText(Path.Combine(dir, "b.dct"), "");
			File.WriteAllText(Path.Combine(dir, "c.txt"), "");
			object[] data = { "data" };
			object[] dict = { "dictionary" };

			FileScanner scanner = new FileScanner();
			scanner.AddSpecification(dir, "*.dat", data);
			scanner.AddSpecification(dir, "*.dct", dict);
			FileScanInfo[] found = scanner.Scan();

			// c.txt matches neither pattern. Results follow the order of the specifications, and
			// each Tag is the very array passed in, not a copy.
			Assert.Equal(2, found.Length);
			Assert.Equal(Path.Combine(dir, "a.dat"), found[0].File);
			Assert.Same(data, found[0].Tag);
			Assert.Equal(Path.Combine(dir, "b.dct"), found[1].File);
			Assert.Same(dict, found[1].Tag);
			Directory.Delete(dir, true);
		}

		[Fact]
		public void DictionaryStructsLoadWithTheirKeys()
		{
			Type[] types = { typeof(FileDef), typeof(HeadDef), typeof(RecordDef), typeof(KeyDef),
				typeof(FieldDef), typeof(ItemAlpha), typeof(SecureDef), typeof(AuthDef) };
			string[][] keys = {
				new[] { "FILE_ID" }, new[] { "FILE_ID", "HEADER_ID" }, new[] { "FILE_ID", "RECORD_ID" },
				new[] { "FILE_ID", "KEY_ID" }, new[] { "FILE_ID", "FIELD_ID" },
				new[] { "FILE_ID", "FIELD_ID", "ITEM_ID" }, new[] { "FILE_ID", "SECURE_ID" },
				new[] { "FILE_ID", "AUTH_ID" } };

			for (int i = 0; i < types.Length; i++)
			{
				DataBuffer buf = new DataBuffer(types[i]);
				// Each dictionary struct's primary key starts with FILE_ID, followed by that
				// struct's own id fields.
				Assert.Equal(keys[i], buf.GetIndexFieldNames(0));
				// A new DataBuffer already holds an instance of its struct type.
				Assert.IsType(types[i], buf.InternalBufferObject);
			}
		}

		[Fact]
		public void UnknownFieldsThrowWithTheirName()
		{
			DataBuffer buf = new DataBuffer(typeof(Sample));
			Assert.Equal("Field name SKIP was not found.",
				Assert.Throws<IndexOutOfRangeException>(() => buf.GetFieldNum("SKIP")).Message);
			Assert.Equal("Field number 16 was not found.",
				Assert.Throws<IndexOutOfRangeException>(() => buf.GetFieldName(16)).Message);
			Assert.Throws<IndexOutOfRangeException>(() => buf["NOPE"]);
			Assert.Throws<IndexOutOfRangeException>(() => buf[99] = 1);

			DataFieldSchema fs = new DataFieldSchema(new FieldSchemaInfo[] { new FieldSchemaInfo("A", typeof(int)) });
			// DataFieldSchema reports unknown names with different wording from DataBuffer.
			Assert.Equal("Field name C is not in this schema.",
				Assert.Throws<IndexOutOfRangeException>(() => fs.GetFieldNum("C")).Message);
		}

		[Fact]
		public void UnknownIndexesThrow()
		{
			DataBuffer buf = new DataBuffer(typeof(Sample));
			// Sample's buffer has only PrimaryKey, number 0. Unknown index names and numbers throw
			// ArgumentException, while an ordinal past the end throws IndexOutOfRangeException.
			Assert.Throws<ArgumentException>(() => buf.GetIndexNum("NoKey"));
			Assert.Throws<ArgumentException>(() => buf.GetIndexName(1));
			Assert.Throws<ArgumentException>(() => buf.GetIndexFieldNames(-1));
			Assert.Throws<ArgumentException>(() => buf.GetIndexFieldNumbers(1));
			Assert.Throws<IndexOutOfRangeException>(() => buf.GetIndexNumByOrdinal(1));

			DataIndexSchema pk = DataIndexSchema.PrimaryKey(new[] { "A" }, new[] { 1 });
			// A primary-key-only schema has no number -1, unlike the one built by
			// PrimaryKeyAndNoKey.
			Assert.Throws<ArgumentException>(() => pk.GetIndexNum("NoKey"));
			Assert.Throws<ArgumentException>(() => pk.GetIndexName(-1));
			Assert.Throws<ArgumentException>(() => pk.GetIndexFieldNames(2));
			Assert.Throws<ArgumentException>(() => pk.GetIndexFieldNumbers(2));
		}

		[Fact]
		public void BufferTakesOnlyItsOwnStruct()
		{
			DataBuffer buf = new DataBuffer(typeof(Sample));
			// Only a boxed Sample is accepted; another struct type or a string throws
			// InvalidCastException.
			Assert.Throws<InvalidCastException>(() => buf.InternalBufferObject = new FileDef());
			Assert.Throws<InvalidCastException>(() => buf.InternalBufferObject = "Sample");
		}

		[Fact]
		public void ScannerPassesOverFoldersItCannotRead()
		{
			string missing = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
			FileScanner scanner = new FileScanner();
			// One path does not exist and the other is a file, not a folder; the scan yields
			// nothing for either rather than throwing. The tag argument can be left out.
			scanner.AddSpecification(missing, "*");
			scanner.AddSpecification(typeof(FileScanner).Assembly.Location, "*");

			Assert.Empty(scanner.Scan());
		}

		[Fact]
		public void InternalFieldsAreNeverKeys()
		{
			// Internal forces Key to false whether it came from the constructor or the
			// initializer, and setting Key = false does not undo the constructor's true.
			Assert.False(new FieldAttribute("A", 1, true) { Internal = true }.Key);
			Assert.False(new FieldAttribute("A", 1) { Internal = true, Key = true }.Key);
			Assert.True(new FieldAttribute("A", 1, true) { Key = false }.Key);
		}
	}
}
