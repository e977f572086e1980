using System;

namespace SDBees.DB {
	/// <summary>
	/// Base of a record stored as one row of Table, the row whose primary key is Id. Subclasses set
	/// Table and hand their values on through GetAttributes and SetAttributes.
	/// </summary>
	public abstract class Object {
		#region Public Properties
		public object Id {
			get {return mId;}
			set {mId = value;}
		}
		public Database Database {
			get {return mDatabase;}
			set {mDatabase = value;}
		}
		public Table Table {
			get {return mTable;}
			set {mTable = value;}
		}
		#endregion

		public Object() {
		}

		/// <summary>
		/// Reads the row whose primary key is id; database becomes this record's Database.
		/// </summary>
		public bool Load(Database database, object id, ref Error error) {
			mDatabase = database;
			Attributes attributes = null;
			if (!database.Read(mTable, id, ref attributes, ref error)) {
				return false;
			}
			SetAttributes(attributes);
			return true;
		}

		/// <summary>
		/// Updates the row whose primary key is Id, else the row that holds the same values in
		/// uniqueColumns(), taking its Id; else inserts a row.
		/// </summary>
		public bool Save(ref Error error) {
			Attributes attributes = null;
			GetAttributes(ref attributes);

			object id = null;
			Columns key = new Columns();
			key.Add(mTable.Columns[mTable.PrimaryKey]);
			if (mId != null && !mDatabase.Find(mTable, key, attributes, ref id, ref error)) {
				return false;
			}
			if (id == null && !mDatabase.Find(mTable, uniqueColumns(), attributes, ref id, ref error)) {
				return false;
			}
			if (id != null) {
				mId = id;
				return mDatabase.Update(mTable, attributes, id, ref error);
			}
			if (!mDatabase.Insert(mTable, attributes, ref id, ref error)) {
				return false;
			}
			if (mTable.ReloadIdOnInsert) {
				mId = id;
			}
			return true;
		}

		#region Private Members
		private object mId;
		private Database mDatabase;
		private Table mTable;

		/// <summary>
		/// Makes attributes when null and adds the primary key with Id.
		/// </summary>
		protected virtual void GetAttributes(ref Attributes attributes) {
			if (attributes == null) {
				attributes = new Attributes();
			}
			attributes.Add(new Attribute(mTable.Columns[mTable.PrimaryKey], mId));
		}
		protected virtual void SetAttributes(Attributes attributes) {
			mId = attributes[mTable.PrimaryKey].Value;
		}
		/// <summary>
		/// The columns whose values identify a row that has no Id yet.
		/// </summary>
		protected abstract Columns uniqueColumns();
		#endregion
	}
}
