/*
 * Fills a DataBuffer shaped by the FileDef struct through its name indexer and typed setters. It
 * prints each field in ordinal order with its number and name, then the primary key's fields. It
 * then lists the .dat and .dct files in the folder argument, each with the tag of the
 * specification that matched it.
 */
namespace Sage.Data.Pervasive.Transactional.Example
{
	using System;

	public static class Program
	{
		public static int Main(string[] args)
		{
			if (args.Length != 1)
			{
				Console.Error.WriteLine("usage: dotnet run --project example -- <folder>");
				return 2;
			}

			DataBuffer buf = new DataBuffer(typeof(FileDef));
			buf["FILE_ID"] = 7;
			buf["FILE_DESCRIPTION"] = "Payroll";
			buf.PutChar(buf.GetFieldNum("FILE_TYPE"), 'D');
			buf.PutString(12, "PAYROLL.DAT");
			buf.PutBoolean(9, true);

			// GetValues fills by ordinal, so slot i is mapped back to its field number before the
			// name is looked up.
			object[] values = new object[buf.FieldCount];
			buf.GetValues(values);
			for (int i = 0; i < values.Length; i++)
			{
				int num = buf.GetFieldNumByOrdinal(i);
				Console.WriteLine("{0,3} {1,-20} {2}", num, buf.GetFieldName(num), values[i]);
			}
			Console.WriteLine("PrimaryKey: {0}", string.Join(", ", buf.GetIndexFieldNames(0)));

			FileScanner scanner = new FileScanner();
			scanner.AddSpecification(args[0], "*.dat", new object[] { "data" });
			scanner.AddSpecification(args[0], "*.dct", new object[] { "dictionary" });
			foreach (FileScanInfo info in scanner.Scan())
			{
				Console.WriteLine("{0}: {1}", info.Tag[0], info.File);
			}

			return 0;
		}
	}
}
