/*
 * Declares four plain value types, each built only from public fields tagged with a Field
 * attribute that pairs a column name with a position number. In each struct the first positions
 * carry Key = true, so every type is identified by a composite key that starts with FILE_ID. The
 * structs hold no methods or shared state, so any meaning of the tags comes from code that reads
 * the attributes.
 */
namespace Sage.Data.Pervasive.Transactional
{
    /// <summary>
    /// Positions 1 to 3 (FILE_ID, FIELD_ID, ITEM_ID) together form the key, and the two string
    /// fields after them are plain data columns.
    /// </summary>
    public struct ItemAlpha
    {
        [Field("FILE_ID", 1, Key = true)]
        public int FileID;
        [Field("FIELD_ID", 2, Key = true)]
        public int FieldID;
        [Field("ITEM_ID", 3, Key = true)]
        public int ItemID;
        [Field("ITEM_ABBR", 4)]
        public string ItemAbbr;
        [Field("ITEM_DESC", 5)]
        public string ItemDesc;
    }

    /// <summary>
    /// Keyed by FILE_ID and KEY_ID, with fifteen fixed FIELD_NUM slots rather than an array, so
    /// this shape can hold at most fifteen field numbers per key.
    /// </summary>
    public struct KeyDef
    {
        [Field("FILE_ID", 1, Key = true)]
        public int FileID;
        [Field("KEY_ID", 2, Key = true)]
        public int KeyID;
        [Field("KEY_DESCRIPTION", 3)]
        public string KeyDescription;
        [Field("RECORD_NUM", 4)]
        public int RecordNum;
        [Field("NUM_FIELDS", 5)]
        public int NumFields;
        /// <summary>
        /// The slots run from position 6 for FIELD_NUM_1 to position 20 for FIELD_NUM_15, one
        /// position each, and the numbering carries on at 21 with FILE_CODE, so adding a slot
        /// changes the positions that follow it.
        /// </summary>
        [Field("FIELD_NUM_1", 6)]
        public int FieldNum1;
        [Field("FIELD_NUM_2", 7)]
        public int FieldNum2;
        [Field("FIELD_NUM_3", 8)]
        public int FieldNum3;
        [Field("FIELD_NUM_4", 9)]
        public int FieldNum4;
        [Field("FIELD_NUM_5", 10)]
        public int FieldNum5;
        [Field("FIELD_NUM_6", 11)]
        public int FieldNum6;
        [Field("FIELD_NUM_7", 12)]
        public int FieldNum7;
        [Field("FIELD_NUM_8", 13)]
        public int FieldNum8;
        [Field("FIELD_NUM_9", 14)]
        public int FieldNum9;
        [Field("FIELD_NUM_10", 15)]
        public int FieldNum10;
        [Field("FIELD_NUM_11", 16)]
        public int FieldNum11;
        [Field("FIELD_NUM_12", 17)]
        public int FieldNum12;
        [Field("FIELD_NUM_13", 18)]
        public int FieldNum13;
        [Field("FIELD_NUM_14", 19)]
        public int FieldNum14;
        [Field("FIELD_NUM_15", 20)]
        public int FieldNum15;
        [Field("FILE_CODE", 21)]
        public int FileCode;
        [Field("NUM_RANGE_LEVELS", 22)]
        public int NumRangeLevels;
        [Field("NUM_TOTAL_LEVELS", 23)]
        public int NumTotalLevels;
        /// <summary>
        /// The five boolean flags from here to CUSTOM_KEY take the last positions, 24 to 28.
        /// </summary>
        [Field("OMIT_NULLS", 24)]
        public bool OmitNulls;
        [Field("DUPLICATES", 25)]
        public bool Duplicates;
        [Field("NO_REPORT", 26)]
        public bool NoReport;
        [Field("INACTIVE", 27)]
        public bool Inactive;
        [Field("CUSTOM_KEY", 28)]
        public bool CustomKey;
    }

    /// <summary>
    /// Keyed by FILE_ID and RECORD_ID, and its data columns are numbered in one unbroken run up to
    /// 21.
    /// </summary>
    public struct RecordDef
    {
        [Field("FILE_ID", 1, Key = true)]
        public int FileID;
        [Field("RECORD_ID", 2, Key = true)]
        public int RecordID;
        [Field("RECORD_DESCRIPTION", 3)]
        public string RecordDescription;
        [Field("KEY_DESCRIPTION", 4)]
        public string KeyDescription;
        [Field("FILE_CODE", 5)]
        public int FileCode;
        [Field("RECORD_NUM", 6)]
        public int RecordNum;
        [Field("NUM_RANGE_LEVELS", 7)]
        public int NumRangeLevels;
        [Field("NUM_TOTAL_LEVELS", 8)]
        public int NumTotalLevels;
        [Field("AUDIT_TRAIL", 9)]
        public bool AuditTrail;
        [Field("ATTACHMENTS", 10)]
        public bool Attachments;
        [Field("NO_REPORT", 11)]
        public bool NoReport;
        [Field("ODBC_OPTIONS", 12)]
        public int OdbcOptions;
        [Field("DP_OPTIONS", 13)]
        public int DpOptions;
        [Field("COUNTRY_CODE", 14)]
        public int CountryCode;
        [Field("EXTENDED_EDITION_ONLY", 15)]
        public bool ExtendedEditionOnly;
        [Field("CUSTOM_RECORD", 16)]
        public bool CustomRecord;
        [Field("START_FIELD", 17)]
        public int StartField;
        [Field("NUM_FIELDS", 18)]
        public int NumFields;
        [Field("NUM_KEY_FIELDS", 19)]
        public int NumKeyFields;
        [Field("NUM_DATA_FIELDS", 20)]
        public int NumDataFields;

        /// <summary>
        /// WRITE_OPTIMIZE continues that run at 21, right after NUM_DATA_FIELDS at 20.
        /// </summary>
        [Field("WRITE_OPTIMIZE", 21)]
        public int WriteOptimize;

        /// <summary>
        /// Position 1001 and Internal = true set this field apart from the 1 to 21 column run, and
        /// it is also the only field in these types with a lowercase name.
        /// </summary>
        [Field("INTERNAL_TABLENAME", 1001, Internal = true)]
        public string tableName;
    }

    /// <summary>
    /// Keyed by FILE_ID and SECURE_ID, and the rest of its fields take positions 3 to 11 in order.
    /// </summary>
    public struct SecureDef
    {
        [Field("FILE_ID", 1, Key = true)]
        public int FileID;
        [Field("SECURE_ID", 2, Key = true)]
        public int SecureID;
        [Field("SECURE_DESCRIPTION", 3)]
        public string SecureDescription;
        [Field("RECORD_NUM", 4)]
        public int RecordNum;
        [Field("SECURE_ID_FIELD_NUM", 5)]
        public int SecureIDFieldNum;
        [Field("ENABLED_HEADER_NUM", 6)]
        public int EnabledHeaderNum;
        [Field("ENABLED_FIELD_NUM", 7)]
        public int EnabledFieldNum;
        [Field("DESC_FIELD_NUM", 8)]
        public int DescFieldNum;
        /// <summary>
        /// The INDIRECT flag is followed by the INDIRECT_SECURE_FILE_ABBR string and the
        /// INDIRECT_SECURE_NUM number, which share its prefix.
        /// </summary>
        [Field("INDIRECT", 9)]
        public bool Indirect;
        [Field("INDIRECT_SECURE_FILE_ABBR", 10)]
        public string IndirectSecureFileAbbr;
        [Field("INDIRECT_SECURE_NUM", 11)]
        public int IndirectSecureNum;
    }
}
