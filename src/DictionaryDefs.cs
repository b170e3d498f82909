/*
 * Defines one struct per dictionary table, and every public member maps to a column through
 * FieldAttribute, which gives the column name, the column number and optional flags. DataBuffer
 * reads these attributes through reflection. Members marked Key = true form its single
 * "PrimaryKey" index, in the order reflection returns them. Members marked Ignore are left out
 * completely. Members marked Internal can be reached by name or number but are left out of
 * FieldCount and of ordinal access. Column names and numbers must be unique within a struct,
 * because DataBuffer adds them to hashtables, which reject duplicates.
 */
#region Using Directives

using System;

#endregion Using Directives

namespace Sage.Data.Pervasive.Transactional
{
/// <summary>
/// Autocreated structure to match the database schema for the corresponding table.
/// </summary>
public struct AuthDef
{

/// <summary>
/// Key is set after the two-argument constructor runs, and its setter accepts only true on a
/// non-internal field. Together with AUTH_ID, this gives AuthDef a two-column primary key of
/// FILE_ID then AUTH_ID.
/// </summary>
[FieldAttribute("FILE_ID", 1, Key = true)]
public int FileID;

[FieldAttribute("AUTH_ID", 2, Key = true)]
public int AuthID;

[FieldAttribute("AUTH_DESCRIPTION", 3)]
public string AuthDescription;

[FieldAttribute("RECORD_NUM", 4)]
public int RecordNum;

[FieldAttribute("FILE_CODE", 5)]
public int FileCode;

[FieldAttribute("AUTH_TYPE", 6)]
public int AuthType;

[FieldAttribute("SEC_FILE_ABBR", 7)]
public string SecFileAbbr;

[FieldAttribute("SEC_NUM", 8)]
public int SecNum;

[FieldAttribute("NUM_FIELDS", 9)]
public int NumFields;

[FieldAttribute("FIELD_NUM_1", 10)]
public int FieldNum1;

[FieldAttribute("FIELD_NUM_2", 11)]
public int FieldNum2;

[FieldAttribute("FIELD_NUM_3", 12)]
public int FieldNum3;

[FieldAttribute("FIELD_NUM_4", 13)]
public int FieldNum4;

[FieldAttribute("FIELD_NUM_5", 14)]
public int FieldNum5;

[FieldAttribute("FIELD_NUM_6", 15)]
public int FieldNum6;

[FieldAttribute("FIELD_NUM_7", 16)]
public int FieldNum7;

[FieldAttribute("FIELD_NUM_8", 17)]
public int FieldNum8;

[FieldAttribute("FIELD_NUM_9", 18)]
public int FieldNum9;

[FieldAttribute("FIELD_NUM_10", 19)]
public int FieldNum10;

/// <summary>
/// These bool columns are read back with GetBoolean, which needs the stored object to be a bool.
/// </summary>
[FieldAttribute("MULTIPLE_AUTH_ROWS", 20)]
public bool MultipleAuthRows;

[FieldAttribute("PASS_AUTH_ALL_ROWS", 21)]
public bool PassAuthAllRows;

}

/// <summary>
/// Autocreated structure to match the database schema for the corresponding table.
/// </summary>
public struct FieldDef
{

[FieldAttribute("FILE_ID", 1, Key = true)]
public int FileID;

[FieldAttribute("FIELD_ID", 2, Key = true)]
public int FieldID;

[FieldAttribute("FIELD_NAME", 3)]
public string FieldName;

[FieldAttribute("FIELD_DESCRIPTION", 4)]
public string FieldDescription;

[FieldAttribute("CLASS_TYPE", 5)]
public int ClassType;

[FieldAttribute("CLASS_NUM", 6)]
public int ClassNum;

[FieldAttribute("FIELD_TYPE", 7)]
public string FieldType;

[FieldAttribute("FIELD_LENGTH", 8)]
public int FieldLength;

[FieldAttribute("PRIMARY_KEY_FIELD", 9)]
public bool PrimaryKeyField;

/// <summary>
/// The column name differs from the member name. Lookups by name in DataBuffer use
/// "CORRESPONDENCE_CODE"; the name "Code" finds nothing.
/// </summary>
[FieldAttribute("CORRESPONDENCE_CODE", 10)]
public int Code;

[FieldAttribute("FORMATTED", 11)]
public bool Formatted;

[FieldAttribute("SECTION_NUM", 12)]
public int SectionNum;

[FieldAttribute("MISCELLANEOUS", 13)]
public bool Miscellaneous;

[FieldAttribute("PLURAL_DESCRIPTION", 14)]
public bool PluralDesc;

[FieldAttribute("DESCRIPTION_BREAK", 15)]
public int DescriptionBreak;

[FieldAttribute("DEFAULT_WIDTH", 16)]
public int DefaultWidth;

[FieldAttribute("MIN_HEAD_WIDTH", 17)]
public int MinHeadWidth;

[FieldAttribute("COUNTRY_CODE", 18)]
public int CountryCode;

[FieldAttribute("NO_REPORT", 19)]
public bool NoReport;

[FieldAttribute("ODBC_OPTIONS", 20)]
public int OdbcOptions;

[FieldAttribute("AUDIT_REQUIRED", 21)]
public bool AuditRequired;

[FieldAttribute("NO_DELETE", 22)]
public bool NoDelete;

[FieldAttribute("VERIFY", 23)]
public bool Verify;

[FieldAttribute("REQUIRED", 24)]
public bool Required;

[FieldAttribute("EXTENDED_EDITION_ONLY", 25)]
public bool ExtendedEditionOnly;

[FieldAttribute("ALPHA_TEXT_TYPE", 26)]
public int AlphaTextType;

[FieldAttribute("ALPHA_RIGHT_JUSTIFY", 27)]
public bool AlphaRightJustify;

[FieldAttribute("ALPHA_CAPITALS", 28)]
public bool AlphaCapitals;

[FieldAttribute("ALPHA_SWITCH_NAME", 29)]
public bool AlphaSwitchName;

[FieldAttribute("ALPHA_CHOICE", 30)]
public bool AlphaChoice;

[FieldAttribute("ALPHA_OPERATOR_STAMP", 31)]
public bool AlphaOperatorStamp;

[FieldAttribute("NUMERIC_DECIMAL_PLACES", 32)]
public int NumericDecimalPlaces;

[FieldAttribute("NUMERIC_SUPPRESS_PLACES", 33)]
public int NumericSuppressPlaces;

[FieldAttribute("NUMERIC_SIGNED", 34)]
public bool NumericSigned;

[FieldAttribute("NUMERIC_PERCENT", 35)]
public bool NumericPercent;

[FieldAttribute("NUMERIC_TOTAL", 36)]
public bool NumericTotal;

[FieldAttribute("NUMERIC_COMMAS", 37)]
public bool NumericCommas;

[FieldAttribute("NUMERIC_PRINT_ZERO", 38)]
public bool NumericPrintZero;

[FieldAttribute("NUMERIC_NON_ZERO", 39)]
public bool NumericNonZero;

[FieldAttribute("DATE_MONTH_YEAR", 40)]
public bool DateMonthYear;

[FieldAttribute("DATE_STAMP", 41)]
public bool DateStamp;

[FieldAttribute("TIME_ELAPSED", 42)]
public bool TimeElapsed;

[FieldAttribute("TIME_STAMP", 43)]
public bool TimeStamp;

[FieldAttribute("NUM_ITEMS", 44)]
public int NumItems;

[FieldAttribute("INITIAL_VALUE", 45)]
public int InitialValue;

[FieldAttribute("BYTES", 46)]
public int Bytes;

[FieldAttribute("CUSTOM_FIELD", 47)]
public bool CustomField;

[FieldAttribute("ENCRYPTED", 48)]
public bool Encrypted;

[FieldAttribute("SORT_FLAG", 49)]
public int SortFlag;

/// <summary>
/// The internal numbers 1001 and 1002 sit outside the 1 to 49 run of table columns. DataBuffer
/// keeps them out of FieldCount, GetValues and PutValues, but this[1001] and
/// this["INTERNAL_IFileManager"] still reach the member.
/// </summary>
[FieldAttribute("INTERNAL_IFileManager", 1001, Internal=true)]
public object FileManager;

/// <summary>
/// GetFieldType for number 1002 returns typeof(System.Type), since DataBuffer reads the type from
/// the member itself.
/// </summary>
[FieldAttribute("INTERNAL_DataType", 1002, Internal=true)]
public System.Type DataType;

}

/// <summary>
/// Autocreated structure to match the database schema for the corresponding table.
/// </summary>
public struct FileDef
{

/// <summary>
/// FileDef has a single-column primary key, so GetIndexFieldNumbers(0) returns { 1 }.
/// </summary>
[FieldAttribute("FILE_ID", 1, Key = true)]
public int FileID;

[FieldAttribute("FILE_DESCRIPTION", 2)]
public string FileDescription;

[FieldAttribute("APP_ABBR", 3)]
public string AppAbbr;

[FieldAttribute("APP_VERSION", 4)]
public string AppVersion;

/// <summary>
/// Stored as char, so GetChar unboxes it directly and GetString on this column throws
/// InvalidCastException.
/// </summary>
[FieldAttribute("FILE_TYPE", 5)]
public char FileType;

[FieldAttribute("FILE_CODE", 6)]
public int FileCode;

[FieldAttribute("COUNTRY_CODE", 7)]
public int CountryCode;

[FieldAttribute("LANGUAGE_ID", 8)]
public int LanguageID;

[FieldAttribute("IS_DCT_FILE", 9)]
public bool DctFile;

/// <summary>
/// Ignore = true keeps this member out of DataBuffer's name and number maps, so this["SECURITY_ID"]
/// and this[11] throw IndexOutOfRangeException and the numbering skips from 10 to 12. The member
/// still exists in the struct and keeps its default null after Clear.
/// </summary>
[FieldAttribute("SECURITY_ID", 10, Ignore=true)]
public string SecurityID;

[FieldAttribute("PASSWORD", 11, Ignore=true)]
public string Password;

[FieldAttribute("FILENAME", 12)]
public string FileName;

[FieldAttribute("NUM_HEADERS", 13)]
public int NumHeaders;

[FieldAttribute("NUM_RECORDS", 14)]
public int NumRecords;

[FieldAttribute("NUM_ALT_KEYS", 15)]
public int NumAltKeys;

[FieldAttribute("NUM_FIELDS", 16)]
public int NumFields;

[FieldAttribute("NUM_SECURE_DEFS", 17)]
public int NumSecureDefs;

[FieldAttribute("NUM_AUTH_DEFS", 18)]
public int NumAuthDefs;

[FieldAttribute("AUTH_DEVEL_FLAGS", 19)]
public int AuthDevelFlags;

[FieldAttribute("INTERNAL_VERSION", 20)]
public int InternalVersion;

}

/// <summary>
/// Autocreated structure to match the database schema for the corresponding table.
/// </summary>
public struct HeadDef
{

[FieldAttribute("FILE_ID", 1, Key = true)]
public int FileID;

[FieldAttribute("HEADER_ID", 2, Key = true)]
public int HeaderID;

[FieldAttribute("HEADER_DESCRIPTION", 3)]
public string HeaderDescription;

[FieldAttribute("START_FIELD", 4)]
public int StartField;

[FieldAttribute("NUM_FIELDS", 5)]
public int NumFields;

[FieldAttribute("AUDIT_TRAIL", 6)]
public bool AuditTrail;

[FieldAttribute("NO_REPORT", 7)]
public bool NoReport;

[FieldAttribute("ODBC_OPTIONS", 8)]
public int OdbcOptions;

/// <summary>
/// Ignored like SECURITY_ID, so HeadDef's reachable numbers skip 9 and 11.
/// </summary>
[FieldAttribute("DP_OPTIONS", 9, Ignore=true)]
public int DpOptions;

[FieldAttribute("COUNTRY_CODE", 10)]
public int CountryCode;

[FieldAttribute("EXTENDED_EDITION_ONLY", 11, Ignore=true)]
public bool ExtendedEditionOnly;

[FieldAttribute("CUSTOM_HEADER", 12)]
public bool CustomHeader;

/// <summary>
/// HeadDef also uses 1001 as an internal number; this does not collide with FieldDef because each
/// struct type gets its own DataBuffer maps.
/// </summary>
[FieldAttribute("INTERNAL_TABLENAME", 1001, Internal=true)]
public string tableName;

}
}
