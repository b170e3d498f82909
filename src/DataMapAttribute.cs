#region Using Directives

using System;


#endregion

namespace Sage.Data.Pervasive.Transactional
{
	/// <summary>
	/// This attribute indicates how to handle fields based on their names.  
	/// </summary>
	[
	AttributeUsage(AttributeTargets.Field, AllowMultiple=false)
	]
	public sealed class FieldAttribute : Attribute
	{
		private string _name;
		private int _num;
		private bool _key;
		private bool _ignore;
		private bool _internal;

		/// <summary>
		/// Create a new instance of the field attribute without the
		/// key specified, which assumes the value of "false".
		/// </summary>
		/// <param name="name">The name for the field.</param>
		/// <param name="num">The field's number in the schema.</param>
		public FieldAttribute(string name, int num)
			: this(name, num, false)
		{
		}

		/// <summary>
		/// Create a new instance of the field attribute with the key
		/// specified as well.
		/// </summary>
		/// <param name="name">The name for the field.</param>
		/// <param name="num">The field's number in the schema.</param>
		/// <param name="key">A "true" indicates that this field
		/// should also be assigned as a part of the primary key.</param>
		public FieldAttribute(string name, int num, bool key)
		{
			_name = name;
			_num = num;
			_key = key;
			_ignore = false;
		}

		/// <summary>
		/// The name for the field.
		/// </summary>
		public string Name
		{
			get { return _name; }
		}

		/// <summary>
		/// The position of the field in the schema.
		/// </summary>
		public int Number
		{
			get { return _num; }
		}

		/// <summary>
		/// Whether or not the field should also be part of the primary key.
		/// Once set, it cannot be cleared.
		/// </summary>
		public bool Key
		{
			get {return _key;}
			// Key can only be turned on, and only while the field is not internal. Assigning false
			// is ignored.
			set {if (value && !_internal) _key = value;}
		}

		/// <summary>
		/// Whether or not the field should be skipped when the field
		/// definitions are built.
		/// </summary>
		public bool Ignore
		{
			get	{ return _ignore; }
			set { _ignore = value; }
		}

		/// <summary>
		/// Whether or not this is an internal field.
		/// Internal fields are those fields like ArbitraryKey which
		/// are completely internal to the database engine.  You'll have
		/// an internal field member attribute for such fields.
		/// Setting this field also sets the "Key" field to false.
		/// </summary>
		public bool Internal
		{
			get { return _internal; }
			set 
			{
				// Assigning Internal, true or false, clears Key. Setting Key after Internal is
				// true then has no effect.
				_internal = value;
				_key = false;
			}
		}
	}
}
