namespace Sage.Data.Pervasive.Transactional
{
	using System;
	
	/// <summary>
	/// Returns a file's dictionary definitions as typed structs, such as FileDef, HeadDef, FieldDef
	/// and AuthDef, selected by number, and maps field numbers to names and types.
	/// </summary>
	public interface IVirtualDictionary
	{
		FileDef GetFileDef();
		HeadDef GetHeadDef(int num);
		RecordDef GetRecordDef(int num);
		KeyDef GetKeyDef(int num);
		FieldDef GetFieldDef(int num);
		ItemAlpha GetItemAlpha(int fieldNum, int num);
		SecureDef GetSecureDef(int num);
		AuthDef GetAuthDef(int num);

		int GetFieldNum(string name);
		string GetFieldName(int num);
		Type GetFieldType(int num);
	}
}
