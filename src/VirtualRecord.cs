namespace Sage.Data.Pervasive.Transactional
{
	using System.Collections;
	
	/// <summary>
	/// Cursor over the rows of one record number. Its Fetch methods position the cursor through a
	/// key number, can lock the row and return a bool. After a fetch, fields are read and written
	/// by number and the row is saved with Insert, Update or Delete. Filters and the lists passed
	/// to EnableRLS and DisableRLS are untyped ArrayLists.
	/// </summary>
	public interface IVirtualRecord
	{
		int RecordNum
		{
			get;
		}

		IVirtualDictionary Dictionary
		{
			get;
		}

		int NumRecords
		{
			get;
		}

		bool FetchFirst(int keyNum, bool doLock);
		bool FetchNext(int keyNum, bool doLock);
		bool FetchPrevious(int keyNum, bool doLock);
		bool FetchLast(int keyNum, bool doLock);
		bool FetchCurrent(int keyNum, bool doLock);
		bool FetchEQ(int keyNum, bool doLock);
		bool FetchGT(int keyNum, bool doLock);
		bool FetchGE(int keyNum, bool doLock);
		/// <summary>
		/// Unlike the other fetches, this one takes no key number and no lock flag.
		/// </summary>
		bool FetchDefaults();
		bool LockRecord();
		bool UnlockAllRecords();

		void Clear();
		void Insert();
		void Update();
		void Delete();

		object GetField(int fieldNum);
		void PutField(int fieldNum, object val);

		/// <summary>
		/// The filter list is an untyped ArrayList, so the type of its elements is not checked at
		/// compile time.
		/// </summary>
		void SetFilter(ArrayList filters, bool pushDown);
		void ClearFilter();
		void EnableRLS(ArrayList listOfFileAndAuthNumbers);
		void DisableRLS(ArrayList listOfFileAndAuthNumbers);
	}
}
