// Stand-in for Android.Database: cursors over rows held in memory (the stand-in content providers'
// answers), the observers, and the SQLite types the app names.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Runtime;

namespace Android.Database
{
	public partial interface ICursor : IJavaObject, ICloseable
	{
		int Count { get; }
		int Position { get; }
		int ColumnCount { get; }
		string [] GetColumnNames ();
		bool IsAfterLast { get; }
		bool IsBeforeFirst { get; }
		bool IsClosed { get; }
		bool MoveToFirst ();
		bool MoveToNext ();
		bool MoveToPosition (int position);
		bool MoveToLast ();
		string GetString (int columnIndex);
		int GetInt (int columnIndex);
		long GetLong (int columnIndex);
		float GetFloat (int columnIndex);
		double GetDouble (int columnIndex);
		byte [] GetBlob (int columnIndex);
		bool IsNull (int columnIndex);
		int GetColumnIndex (string columnName);
		int GetColumnIndexOrThrow (string columnName);
		string GetColumnName (int columnIndex);
	}

	public partial interface ICloseable { void Close (); }

	// Rows of named columns, read one at a time.
	public partial class MatrixCursor : Java.Lang.Object, ICursor
	{
		readonly string [] columns;
		readonly List<object []> rows = new List<object []> ();
		int position = -1;

		public MatrixCursor (string [] columnNames) { columns = columnNames; }
		/// <summary>
		/// Rows are stored as given, with no length check, so a short row fails only when a missing
		/// column is read; Android's MatrixCursor throws IllegalArgumentException when a row's
		/// length differs from the column count.
		/// </summary>
		public void AddRow (object [] columnValues) => rows.Add (columnValues);
		public void AddRow (IEnumerable<object> columnValues) => rows.Add (columnValues.ToArray ());

		public int Count => rows.Count;
		public int Position => position;
		public int ColumnCount => columns.Length;
		public string [] GetColumnNames () => columns;
		public bool IsAfterLast => position >= rows.Count;
		public bool IsBeforeFirst => position < 0;
		public bool IsClosed { get; private set; }
		public bool MoveToPosition (int p) { position = Math.Max (-1, Math.Min (p, rows.Count)); return position >= 0 && position < rows.Count; }
		public bool MoveToFirst () => MoveToPosition (0);
		public bool MoveToNext () => MoveToPosition (position + 1);
		public bool MoveToLast () => MoveToPosition (rows.Count - 1);
		/// <summary>
		/// A bad column index also throws this row-position message; Android's MatrixCursor reports
		/// the requested column and the number of columns instead.
		/// </summary>
		object Value (int i) => position >= 0 && position < rows.Count && i >= 0 && i < rows [position].Length ? rows [position] [i] : throw new CursorIndexOutOfBoundsException ("Index " + position + " requested, with a size of " + rows.Count);
		public string GetString (int columnIndex) => Value (columnIndex)?.ToString ();
		public int GetInt (int columnIndex) => Convert.ToInt32 (Value (columnIndex) ?? 0);
		public long GetLong (int columnIndex) => Convert.ToInt64 (Value (columnIndex) ?? 0);
		public float GetFloat (int columnIndex) => Convert.ToSingle (Value (columnIndex) ?? 0);
		public double GetDouble (int columnIndex) => Convert.ToDouble (Value (columnIndex) ?? 0);
		public byte [] GetBlob (int columnIndex) => Value (columnIndex) as byte [];
		public bool IsNull (int columnIndex) => Value (columnIndex) == null;
		/// <summary>
		/// The match is exact and case-sensitive; Android's cursors ignore case and strip any
		/// "table." prefix before comparing.
		/// </summary>
		public int GetColumnIndex (string columnName) => Array.IndexOf (columns, columnName);
		public int GetColumnIndexOrThrow (string columnName) { var i = GetColumnIndex (columnName); return i >= 0 ? i : throw new Java.Lang.IllegalArgumentException ("column '" + columnName + "' does not exist"); }
		public string GetColumnName (int columnIndex) => columns [columnIndex];
		public void Close () { IsClosed = true; }
		protected override void Dispose (bool disposing) => Close ();
	}

	public partial class CursorIndexOutOfBoundsException : Java.Lang.Exception
	{
		public CursorIndexOutOfBoundsException (string message) : base (message) { }
	}

	public partial class SQLException : Java.Lang.Exception
	{
		public SQLException () { }
		public SQLException (string message) : base (message) { }
	}

	public abstract partial class ContentObserver : Java.Lang.Object
	{
		protected ContentObserver (Android.OS.Handler handler) { }
		public virtual void OnChange (bool selfChange) { }
		public virtual void OnChange (bool selfChange, Android.Net.Uri uri) => OnChange (selfChange);
		public virtual bool DeliverSelfNotifications () => false;
	}
}

namespace Android.Database.Sqlite
{
	public partial class SQLiteException : Android.Database.SQLException
	{
		public SQLiteException () { }
		public SQLiteException (string message) : base (message) { }
	}
}
