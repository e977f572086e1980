/*
 * Describes one column's schema for Database.CreateTable: a name, a type, bit flags, a size used
 * only for VARCHAR, a seed written as the table's AUTO_INCREMENT start, and an SQL default.
 */
using System;

namespace SDBees.DB {
	/// <summary>
	/// One column of a Table. Flags combine PRIMAIRY_KEY, AUTOINCREMENT and NOT_NULL. Default is an
	/// SQL literal, quotes included; null writes no default.
	/// </summary>
	public class Column {
		/// <summary>
		/// Each flag is its own bit, so flags combine by OR and are tested by AND; PRIMAIRY_KEY |
		/// AUTOINCREMENT gives 3.
		/// </summary>
		public const int PRIMAIRY_KEY = 1;
		public const int AUTOINCREMENT = 2;
		public const int NOT_NULL = 4;

		#region Public Properties
		public string Name {
			get {return mName;}
			set {mName = value;}
		}
		public DbType Type {
			get {return mType;}
			set {mType = value;}
		}
		public int Flags {
			get {return mFlags;}
			set {mFlags = value;}
		}
		public int Size {
			get {return mSize;}
			set {mSize = value;}
		}
		public int Seed {
			get {return mSeed;}
			set {mSeed = value;}
		}
		public int Increment {
			get {return mIncrement;}
			set {mIncrement = value;}
		}
		public string Default {
			get {return mDefault;}
			set {mDefault = value;}
		}
		#endregion

		public Column() {
		}
		/// <summary>
		/// Copies every field, so renaming the copy leaves the source column as it was.
		/// </summary>
		public Column(Column column) {
			mName = column.mName;
			mType = column.mType;
			mFlags = column.mFlags;
			mSize = column.mSize;
			mSeed = column.mSeed;
			mIncrement = column.mIncrement;
			mDefault = column.mDefault;
		}

		#region Private Members
		private string mName;
		private DbType mType;
		private int mFlags;
		private int mSize;
		private int mSeed;
		private int mIncrement;
		private string mDefault;
		#endregion
	}
}
