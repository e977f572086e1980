using System;

namespace SDBees.DB {
	/// <summary>
	/// A table's schema. PrimaryKey names the column that identifies an Object's row; with
	/// ReloadIdOnInsert, Object.Save reads the key the server gave a new row back into Id.
	/// </summary>
	public class Table {
		#region Public Properties
		public string Name {
			get {return mName;}
			set {mName = value;}
		}
		public Columns Columns {
			get {return mColumns;}
		}
		public string PrimaryKey {
			get {return mPrimaryKey;}
			set {mPrimaryKey = value;}
		}
		public bool ReloadIdOnInsert {
			get {return mReloadIdOnInsert;}
			set {mReloadIdOnInsert = value;}
		}
		#endregion

		#region Private Members
		private string mName = "";
		private Columns mColumns = new Columns();
		private string mPrimaryKey;
		private bool mReloadIdOnInsert;
		#endregion
	}
}
