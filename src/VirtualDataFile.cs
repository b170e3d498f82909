/*
 * Extends the dictionary-file contract with a data view and a transaction group. Create and Open
 * both take a transaction group and a CursorMode, and Open adds an open_incompatible flag.
 */
namespace Sage.Data.Pervasive.Transactional
{
	public interface IVirtualDataFile : IVirtualDictionaryFile
	{
		int TransactionGroup
		{
			get;
		}

		IVirtualData Data
		{
			get;
		}

		void Create(string filename, string dictname, int languageID,
			int fileCode, int transactionGroup, CursorMode mode);
        void Open(string filename, int tranGroup, CursorMode mode, bool open_incompatible);
	}
}
