namespace Sage.Data.Pervasive.Transactional
{
	/// <summary>
	/// Contract for a dictionary file that is opened by name and CursorMode and reports its name,
	/// mode, file number and dictionary.
	/// </summary>
	public interface IVirtualDictionaryFile
	{
		string FileName
		{
			get;
		}

		CursorMode Mode
		{
			get;
		}

		int FileNum
		{
			get;
		}

		IVirtualDictionary Dictionary
		{
			get;
		}

		void Open(string filename, CursorMode mode);
		void Close();
	}
}
