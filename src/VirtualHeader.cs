namespace Sage.Data.Pervasive.Transactional
{
	/// <summary>
	/// One header row: it is fetched with an optional lock, read and written by field number, then
	/// saved with Update or released.
	/// </summary>
	public interface IVirtualHeader
	{
		int HeaderNum
		{
			get;
		}

		IVirtualDictionary Dictionary
		{
			get;
		}

		bool FetchCurrent(bool doLock);
		void ReleaseCurrent();
		void Update();

		object GetField(int fieldNum);
		void PutField(int fieldNum, object val);
	}
}
