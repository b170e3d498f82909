/*
 * Contract for a folder object that exposes a native handle, can be refreshed and closed, and maps
 * description strings.
 */
namespace Sage.Data.Pervasive.Transactional
{
	using System;

	public interface IVirtualDataFolder
	{
		IntPtr Handle { get; }
		void Refresh();
		void Close();
		string StandardDescription(string desc);
		string CustomDescription(string desc);
	}
}
