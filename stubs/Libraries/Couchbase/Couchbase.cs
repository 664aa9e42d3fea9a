// Stand-in for Couchbase Lite 1.x (.NET): a local document store kept in files under the manager's
// directory: documents with properties and revisions, local documents, attachments as files, views
// with map functions and queries. Replication (Replication.cs) syncs a database with a server over HTTP.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Couchbase.Lite
{
	public class ManagerOptions
	{
		public static ManagerOptions Default { get; } = new ManagerOptions ();
	}

	// Opens the databases kept in one directory.
	public class Manager
	{
		readonly Dictionary<string, Database> databases = new Dictionary<string, Database> ();

		public Manager (DirectoryInfo directory, ManagerOptions options)
		{
			Directory = directory;
			directory.Create ();
		}

		public DirectoryInfo Directory { get; }

		// Opens the database of that name, creating it if it does not exist.
		public Database GetDatabase (string name)
		{
			lock (databases) {
				// Any name is accepted here, while the real manager rejects database names outside
				// its allowed pattern, such as ones starting with an uppercase letter.
				if (!databases.TryGetValue (name, out var db) || db.IsClosed)
					databases [name] = db = new Database (this, name, Path.Combine (Directory.FullName, name + ".cblite2"));
				return db;
			}
		}

		public void Close ()
		{
			lock (databases) {
				foreach (var db in databases.Values)
					db.Close ();
				databases.Clear ();
			}
		}
	}

	public enum StatusCode
	{
		BadRequest = 400,
		Forbidden = 403,
		NotFound = 404,
		Conflict = 409
	}

	public class CouchbaseLiteException : Exception
	{
		public CouchbaseLiteException (string message, StatusCode code) : base (message) { Code = code; }

		public StatusCode Code { get; }
	}

	// A database: its documents (current revision of each), local documents and views, saved as one JSON
	// file (db.json) with the attachment bodies as files beside it.
	public class Database
	{
		internal class Record
		{
			public string Id;
			public string Rev;
			public long Seq;
			public bool Deleted;
			public bool Synced;
			public JObject Body;
		}

		internal readonly object Lock = new object ();
		readonly Dictionary<string, Record> records = new Dictionary<string, Record> ();
		readonly Dictionary<string, JObject> locals = new Dictionary<string, JObject> ();
		readonly Dictionary<string, string> checkpoints = new Dictionary<string, string> ();
		readonly Dictionary<string, Document> documents = new Dictionary<string, Document> ();
		readonly Dictionary<string, View> views = new Dictionary<string, View> ();
		long lastSeq;

		internal Database (Manager manager, string name, string directory)
		{
			Manager = manager;
			Name = name;
			Dir = directory;
			System.IO.Directory.CreateDirectory (AttachmentDir);
			Load ();
		}

		public Manager Manager { get; }
		public string Name { get; }
		internal string Dir { get; }
		internal string AttachmentDir => Path.Combine (Dir, "attachments");
		string FilePath => Path.Combine (Dir, "db.json");
		internal bool IsClosed { get; private set; }

		// Raised (inside the store) when a document was saved here, not by a pull.
		internal event Action LocalChange;

		public int DocumentCount {
			get { lock (Lock) return records.Values.Count (r => !r.Deleted); }
		}

		public long LastSequenceNumber {
			get { lock (Lock) return lastSeq; }
		}

		#region Documents

		// The document of that id; a new, unsaved one if it does not exist yet.
		public Document GetDocument (string id)
		{
			if (string.IsNullOrEmpty (id))
				return null;
			lock (Lock) {
				if (!documents.TryGetValue (id, out var doc))
					documents [id] = doc = new Document (this, id);
				return doc;
			}
		}

		// The document of that id, or null if it does not exist or was deleted.
		public Document GetExistingDocument (string id)
		{
			if (string.IsNullOrEmpty (id))
				return null;
			lock (Lock) {
				if (!records.TryGetValue (id, out var r) || r.Deleted)
					return null;
			}
			return GetDocument (id);
		}

		public Document CreateDocument () => GetDocument (Guid.NewGuid ().ToString ("N"));

		internal Record GetRecord (string id)
		{
			lock (Lock)
				return records.TryGetValue (id, out var r) ? r : null;
		}

		// Saves a new revision of a document made here; prevRev must be its current revision.
		internal Record PutRevision (string id, JObject properties, string prevRev, bool deleted)
		{
			Record record;
			lock (Lock) {
				CheckOpen ();
				records.TryGetValue (id, out var current);
				var currentRev = current == null || current.Deleted ? null : current.Rev;
				if (prevRev != currentRev)
					throw new CouchbaseLiteException ("Document update conflict: " + id, StatusCode.Conflict);
				var body = new JObject ();
				foreach (var p in properties.Properties ())
					if (!p.Name.StartsWith ("_") || p.Name == "_attachments")
						body [p.Name] = p.Value.DeepClone ();
				var generation = current == null ? 1 : Generation (current.Rev) + 1;
				var rev = generation + "-" + Hash (body.ToString (Formatting.None) + (current?.Rev ?? ""));
				body ["_id"] = id;
				body ["_rev"] = rev;
				if (deleted)
					body ["_deleted"] = true;
				// Only this new revision is kept and the previous body is dropped, whereas
				// Couchbase Lite keeps the revision history and older bodies until the database is
				// compacted.
				record = new Record { Id = id, Rev = rev, Seq = ++lastSeq, Deleted = deleted, Synced = false, Body = body };
				records [id] = record;
				Save ();
			}
			LocalChange?.Invoke ();
			RaiseChange (id);
			return record;
		}

		// Stores a revision as the server has it (pull): the server's revision wins.
		internal void ForceInsert (JObject doc, bool deleted)
		{
			var id = (string) doc ["_id"];
			lock (Lock) {
				CheckOpen ();
				if (records.TryGetValue (id, out var current) && current.Rev == (string) doc ["_rev"] && current.Deleted == deleted)
					return;
				var body = (JObject) doc.DeepClone ();
				if (body ["_attachments"] is JObject attachments)
					foreach (var a in attachments.Properties ().Select (p => (JObject) p.Value))
						if (a ["data"] != null) {
							var bytes = Convert.FromBase64String ((string) a ["data"]);
							a ["digest"] = WriteBlob (bytes);
							a ["length"] = bytes.Length;
							a ["stub"] = true;
							a.Remove ("data");
						}
				if (deleted)
					body ["_deleted"] = true;
				// The pulled revision replaces the current one outright, even a local revision
				// that was never pushed; Couchbase Lite instead keeps both as conflicting
				// revisions and picks the winner by generation and revision id.
				records [id] = new Record { Id = id, Rev = (string) doc ["_rev"], Seq = ++lastSeq, Deleted = deleted, Synced = true, Body = body };
				Save ();
			}
			RaiseChange (id);
		}

		// The documents changed here that the server has not got yet.
		internal List<Record> UnsyncedRecords ()
		{
			lock (Lock)
				return records.Values.Where (r => !r.Synced).OrderBy (r => r.Seq).ToList ();
		}

		internal void MarkSynced (string id, string rev)
		{
			lock (Lock) {
				if (records.TryGetValue (id, out var r) && r.Rev == rev) {
					r.Synced = true;
					Save ();
				}
			}
		}

		internal List<Record> AllRecords ()
		{
			lock (Lock)
				return records.Values.Where (r => !r.Deleted).OrderBy (r => r.Id, StringComparer.Ordinal).ToList ();
		}

		void RaiseChange (string id)
		{
			Document doc;
			lock (Lock)
				documents.TryGetValue (id, out doc);
			doc?.RaiseChange ();
		}

		#endregion

		#region Local documents

		// A local document (never replicated), or null.
		public IDictionary<string, object> GetExistingLocalDocument (string id)
		{
			lock (Lock)
				return locals.TryGetValue (id, out var doc) ? Values.ToDictionary (doc) : null;
		}

		public bool PutLocalDocument (string id, IDictionary<string, object> properties)
		{
			lock (Lock) {
				CheckOpen ();
				locals [id] = Values.ToJObject (properties);
				Save ();
				return true;
			}
		}

		public bool DeleteLocalDocument (string id)
		{
			lock (Lock) {
				CheckOpen ();
				if (!locals.Remove (id))
					return false;
				Save ();
				return true;
			}
		}

		internal string GetCheckpoint (string key)
		{
			lock (Lock)
				return checkpoints.TryGetValue (key, out var value) ? value : null;
		}

		internal void SetCheckpoint (string key, string value)
		{
			lock (Lock) {
				checkpoints [key] = value;
				Save ();
			}
		}

		#endregion

		#region Views and replication

		public View GetView (string name)
		{
			lock (Lock) {
				if (!views.TryGetValue (name, out var view))
					views [name] = view = new View (this, name);
				return view;
			}
		}

		public View GetExistingView (string name)
		{
			lock (Lock)
				return views.TryGetValue (name, out var view) ? view : null;
		}

		public Replication CreatePullReplication (Uri url) => new Replication (this, url, true);

		public Replication CreatePushReplication (Uri url) => new Replication (this, url, false);

		#endregion

		#region Files

		public void Close ()
		{
			lock (Lock)
				IsClosed = true;
		}

		// Closes the database and deletes its files.
		public void Delete ()
		{
			lock (Lock) {
				IsClosed = true;
				records.Clear ();
				locals.Clear ();
				documents.Clear ();
				if (System.IO.Directory.Exists (Dir))
					System.IO.Directory.Delete (Dir, true);
			}
		}

		void CheckOpen ()
		{
			if (IsClosed)
				throw new CouchbaseLiteException ("Database " + Name + " is closed", StatusCode.BadRequest);
		}

		void Load ()
		{
			if (!File.Exists (FilePath))
				return;
			var file = Values.Parse (File.ReadAllText (FilePath));
			lastSeq = (long) file ["lastSeq"];
			foreach (var p in ((JObject) file ["docs"]).Properties ()) {
				var r = (JObject) p.Value;
				records [p.Name] = new Record { Id = p.Name, Rev = (string) r ["rev"], Seq = (long) r ["seq"], Deleted = (bool) r ["deleted"], Synced = (bool) r ["synced"], Body = (JObject) r ["body"] };
			}
			foreach (var p in ((JObject) file ["local"]).Properties ())
				locals [p.Name] = (JObject) p.Value;
			foreach (var p in ((JObject) file ["checkpoints"]).Properties ())
				checkpoints [p.Name] = (string) p.Value;
		}

		/// <summary>
		/// Every change rewrites the whole database into one JSON file, written to a temporary file
		/// and moved over the old one; the real store keeps its data in SQLite or ForestDB files
		/// and writes only what changed.
		/// </summary>
		void Save ()
		{
			var docs = new JObject ();
			foreach (var r in records.Values)
				docs [r.Id] = new JObject { ["rev"] = r.Rev, ["seq"] = r.Seq, ["deleted"] = r.Deleted, ["synced"] = r.Synced, ["body"] = r.Body };
			var file = new JObject {
				["lastSeq"] = lastSeq,
				["docs"] = docs,
				["local"] = new JObject (locals.Select (l => new JProperty (l.Key, l.Value))),
				["checkpoints"] = new JObject (checkpoints.Select (c => new JProperty (c.Key, c.Value)))
			};
			System.IO.Directory.CreateDirectory (Dir);
			var temp = FilePath + ".tmp";
			File.WriteAllText (temp, file.ToString (Formatting.None));
			File.Move (temp, FilePath, true);
		}

		// Writes an attachment body; returns its digest.
		internal string WriteBlob (byte[] bytes)
		{
			var digest = "sha1-" + Convert.ToBase64String (SHA1.HashData (bytes));
			var path = BlobPath (digest);
			if (!File.Exists (path)) {
				System.IO.Directory.CreateDirectory (AttachmentDir);
				File.WriteAllBytes (path, bytes);
			}
			return digest;
		}

		internal string BlobPath (string digest) =>
			Path.Combine (AttachmentDir, Convert.ToHexString (Convert.FromBase64String (digest.Substring (5))) + ".blob");

		static int Generation (string rev) => int.Parse (rev.Substring (0, rev.IndexOf ('-')));

		static string Hash (string text) => Convert.ToHexString (MD5.HashData (Encoding.UTF8.GetBytes (text))).ToLowerInvariant ();

		#endregion
	}

	// A document: its current revision's properties; user properties are those not starting with '_'.
	public class Document
	{
		public class DocumentChangeEventArgs : EventArgs
		{
			public Document Source { get; internal set; }
		}

		internal Document (Database database, string id)
		{
			Database = database;
			Id = id;
		}

		public Database Database { get; }
		public string Id { get; }

		// Raised when a new revision of this document is saved, here or by a pull.
		public event EventHandler<DocumentChangeEventArgs> Change;

		internal void RaiseChange () => Change?.Invoke (this, new DocumentChangeEventArgs { Source = this });

		public SavedRevision CurrentRevision {
			get {
				var r = Database.GetRecord (Id);
				return r == null || r.Deleted ? null : new SavedRevision (this, r);
			}
		}

		public string CurrentRevisionId => CurrentRevision?.Id;

		public bool Deleted => Database.GetRecord (Id)?.Deleted ?? false;

		public IDictionary<string, object> Properties => CurrentRevision?.Properties;

		public IDictionary<string, object> UserProperties => CurrentRevision?.UserProperties;

		public object GetProperty (string key)
		{
			var properties = Properties;
			return properties != null && properties.TryGetValue (key, out var value) ? value : null;
		}

		// Saves these properties as the next revision; "_rev" must name the current revision, if any.
		public SavedRevision PutProperties (IDictionary<string, object> properties)
		{
			properties.TryGetValue ("_rev", out var prevRev);
			var jProperties = Values.ToJObject (properties);
			if (jProperties ["_attachments"] == null && Database.GetRecord (Id)?.Body ["_attachments"] is JToken attachments)
				jProperties ["_attachments"] = attachments.DeepClone ();
			return new SavedRevision (this, Database.PutRevision (Id, jProperties, prevRev?.ToString (), false));
		}

		// Applies a change to a new revision and saves it, again on a conflict; false from the change cancels it.
		public SavedRevision Update (Func<UnsavedRevision, bool> updateDelegate)
		{
			while (true) {
				var revision = CurrentRevision != null ? CurrentRevision.CreateRevision () : new UnsavedRevision (this, null);
				if (!updateDelegate (revision))
					return null;
				try {
					return revision.Save ();
				} catch (CouchbaseLiteException e) when (e.Code == StatusCode.Conflict) {
				}
			}
		}

		public bool Delete ()
		{
			var current = Database.GetRecord (Id);
			if (current == null || current.Deleted)
				return false;
			Database.PutRevision (Id, new JObject (), current.Rev, true);
			return true;
		}
	}

	public abstract class Revision
	{
		internal Revision (Document document) { Document = document; }

		public Document Document { get; }

		public abstract IDictionary<string, object> Properties { get; }

		public IDictionary<string, object> UserProperties =>
			Properties?.Where (p => !p.Key.StartsWith ("_")).ToDictionary (p => p.Key, p => p.Value);

		public IEnumerable<string> AttachmentNames =>
			(Properties != null && Properties.TryGetValue ("_attachments", out var a) && a is JObject attachments)
				? attachments.Properties ().Select (p => p.Name).ToList () : new List<string> ();

		public IEnumerable<Attachment> Attachments => AttachmentNames.Select (GetAttachment).ToList ();

		public Attachment GetAttachment (string name)
		{
			if (Properties == null || !Properties.TryGetValue ("_attachments", out var a) || !(a is JObject attachments) || !(attachments [name] is JObject meta))
				return null;
			return new Attachment (Document.Database, name, meta);
		}
	}

	// A saved revision of a document.
	public class SavedRevision : Revision
	{
		readonly IDictionary<string, object> properties;

		internal SavedRevision (Document document, Database.Record record) : base (document)
		{
			Id = record.Rev;
			properties = Values.ToDictionary (record.Body);
		}

		public string Id { get; }

		public override IDictionary<string, object> Properties => properties;

		public UnsavedRevision CreateRevision () => new UnsavedRevision (Document, this);
	}

	// A revision being made: properties and attachments to save.
	public class UnsavedRevision : Revision
	{
		readonly IDictionary<string, object> properties;
		readonly string parentRevisionId;

		internal UnsavedRevision (Document document, SavedRevision parent) : base (document)
		{
			parentRevisionId = parent?.Id;
			properties = parent != null ? new Dictionary<string, object> (parent.Properties) : new Dictionary<string, object> { { "_id", document.Id } };
		}

		public override IDictionary<string, object> Properties => properties;

		public bool IsDeletion { get; set; }

		public void SetProperties (IDictionary<string, object> newProperties)
		{
			properties.Clear ();
			foreach (var p in newProperties)
				properties [p.Key] = p.Value;
		}

		// Replaces the user properties, keeping the special ones ('_id', '_rev', '_attachments').
		public void SetUserProperties (IDictionary<string, object> userProperties)
		{
			foreach (var key in properties.Keys.Where (k => !k.StartsWith ("_")).ToList ())
				properties.Remove (key);
			foreach (var p in userProperties.Where (p => !p.Key.StartsWith ("_")))
				properties [p.Key] = p.Value;
		}

		public void SetAttachment (string name, string contentType, IEnumerable<byte> content)
		{
			var bytes = content.ToArray ();
			var attachments = properties.TryGetValue ("_attachments", out var a) && a is JObject existing ? (JObject) existing.DeepClone () : new JObject ();
			attachments [name] = new JObject {
				["content_type"] = contentType,
				["digest"] = Document.Database.WriteBlob (bytes),
				["length"] = bytes.Length,
				["stub"] = true
			};
			properties ["_attachments"] = attachments;
		}

		public void SetAttachment (string name, string contentType, Stream content)
		{
			using (var memory = new MemoryStream ()) {
				content.CopyTo (memory);
				SetAttachment (name, contentType, memory.ToArray ());
			}
		}

		public void RemoveAttachment (string name)
		{
			if (properties.TryGetValue ("_attachments", out var a) && a is JObject existing) {
				var attachments = (JObject) existing.DeepClone ();
				attachments.Remove (name);
				properties ["_attachments"] = attachments;
			}
		}

		public SavedRevision Save ()
		{
			var record = Document.Database.PutRevision (Document.Id, Values.ToJObject (properties), parentRevisionId, IsDeletion);
			return new SavedRevision (Document, record);
		}
	}

	// An attachment of a revision, its body a file of the database.
	public class Attachment
	{
		readonly Database database;
		readonly string digest;

		internal Attachment (Database database, string name, JObject meta)
		{
			this.database = database;
			Name = name;
			ContentType = (string) meta ["content_type"];
			Length = (long?) meta ["length"] ?? 0;
			digest = (string) meta ["digest"];
		}

		public string Name { get; }
		public string ContentType { get; }
		public long Length { get; }

		public Stream ContentStream => digest != null && File.Exists (database.BlobPath (digest)) ? File.OpenRead (database.BlobPath (digest)) : null;

		public IEnumerable<byte> Content => digest != null && File.Exists (database.BlobPath (digest)) ? File.ReadAllBytes (database.BlobPath (digest)) : null;
	}

	public delegate void EmitDelegate (object key, object value);

	public delegate void MapDelegate (IDictionary<string, object> document, EmitDelegate emit);

	// A view: a map function over the documents, whose emitted rows are sorted by key.
	public class View
	{
		internal View (Database database, string name)
		{
			Database = database;
			Name = name;
		}

		public Database Database { get; }
		public string Name { get; }
		public MapDelegate Map { get; private set; }
		public string MapVersion { get; private set; }

		public bool SetMap (MapDelegate mapDelegate, string version)
		{
			var changed = MapVersion != version || Map == null;
			Map = mapDelegate;
			MapVersion = version;
			return changed;
		}

		public Query CreateQuery () => new Query (this);

		internal List<QueryRow> Rows ()
		{
			var rows = new List<QueryRow> ();
			if (Map == null)
				return rows;
			// The map runs over every live document on each query, so a map with side effects runs
			// again every time; Couchbase Lite keeps a persistent index and maps only documents
			// changed since the index was last updated.
			foreach (var record in Database.AllRecords ()) {
				var properties = Values.ToDictionary (record.Body);
				Map (properties, (key, value) => rows.Add (new QueryRow (Database, record.Id, Values.Normalize (key), value)));
			}
			rows.Sort ((a, b) => {
				var c = Values.Collate (a.Key, b.Key);
				return c != 0 ? c : string.CompareOrdinal (a.DocumentId, b.DocumentId);
			});
			return rows;
		}
	}

	// A query on a view: a key range or a set of keys, the order and a limit.
	public class Query
	{
		internal Query (View view) { View = view; }

		public View View { get; }
		public object StartKey { get; set; }
		public object EndKey { get; set; }
		public IEnumerable<object> Keys { get; set; }
		public bool Descending { get; set; }
		public int Limit { get; set; } = int.MaxValue;
		public int Skip { get; set; }

		public QueryEnumerator Run ()
		{
			IEnumerable<QueryRow> rows = View.Rows ();
			if (Keys != null) {
				var keys = Keys.Select (Values.Normalize).ToList ();
				rows = keys.SelectMany (k => rows.Where (r => Values.Collate (r.Key, k) == 0)).ToList ();
			} else {
				if (Descending)
					rows = rows.Reverse ();
				var start = Values.Normalize (StartKey);
				var end = Values.Normalize (EndKey);
				var sign = Descending ? -1 : 1;
				if (StartKey != null)
					rows = rows.Where (r => sign * Values.Collate (r.Key, start) >= 0);
				if (EndKey != null)
					rows = rows.Where (r => sign * Values.Collate (r.Key, end) <= 0);
			}
			return new QueryEnumerator (rows.Skip (Skip).Take (Limit).ToList ());
		}
	}

	public class QueryEnumerator : IEnumerable<QueryRow>
	{
		readonly List<QueryRow> rows;

		internal QueryEnumerator (List<QueryRow> rows) { this.rows = rows; }

		public int Count => rows.Count;

		public QueryRow GetRow (int index) => rows [index];

		public IEnumerator<QueryRow> GetEnumerator () => rows.GetEnumerator ();

		IEnumerator IEnumerable.GetEnumerator () => GetEnumerator ();
	}

	public class QueryRow
	{
		readonly Database database;

		internal QueryRow (Database database, string documentId, object key, object value)
		{
			this.database = database;
			DocumentId = documentId;
			Key = key;
			Value = value;
		}

		public string DocumentId { get; }
		public object Key { get; }
		public object Value { get; }
		public Document Document => database.GetExistingDocument (DocumentId);
	}

	// JSON values as the store hands them out: numbers, strings, booleans and null as themselves,
	// objects and arrays as JObject and JArray.
	internal static class Values
	{
		static readonly JsonSerializer serializer = JsonSerializer.Create (new JsonSerializerSettings { DateParseHandling = DateParseHandling.None });

		internal static JObject Parse (string json)
		{
			using (var reader = new JsonTextReader (new StringReader (json)) { DateParseHandling = DateParseHandling.None })
				return JObject.Load (reader);
		}

		internal static JObject ToJObject (IDictionary<string, object> properties) =>
			properties == null ? new JObject () : JObject.FromObject (properties, serializer);

		internal static IDictionary<string, object> ToDictionary (JObject obj)
		{
			var result = new Dictionary<string, object> ();
			foreach (var p in obj.Properties ())
				result [p.Name] = FromToken (p.Value.DeepClone ());
			return result;
		}

		internal static object FromToken (JToken token) =>
			token is JValue value ? value.Value : token;

		// A key as the collation compares it.
		internal static object Normalize (object key) =>
			key == null ? null : FromToken (JToken.FromObject (key, serializer));

		// CouchDB's order of keys: null, booleans, numbers, strings, arrays, objects.
		internal static int Collate (object a, object b)
		{
			int Rank (object o) => o == null ? 0 : o is bool ? 1 : (o is long || o is double || o is int || o is decimal) ? 2 : o is string ? 3 : o is JArray ? 4 : 5;
			int ra = Rank (a), rb = Rank (b);
			if (ra != rb)
				return ra.CompareTo (rb);
			switch (ra) {
			case 1: return ((bool) a).CompareTo ((bool) b);
			case 2: return Convert.ToDouble (a).CompareTo (Convert.ToDouble (b));
			case 3: return string.Compare ((string) a, (string) b, StringComparison.InvariantCulture);
			case 4:
				var ja = (JArray) a;
				var jb = (JArray) b;
				for (int i = 0; i < Math.Min (ja.Count, jb.Count); i++) {
					var c = Collate (FromToken (ja [i]), FromToken (jb [i]));
					if (c != 0)
						return c;
				}
				return ja.Count.CompareTo (jb.Count);
			case 5: return string.CompareOrdinal (((JToken) a).ToString (), ((JToken) b).ToString ());
			}
			return 0;
		}
	}
}

namespace Couchbase.Lite.Storage.ForestDB
{
	// Registers the ForestDB storage engine; the stand-in has one storage, files under the manager's directory.
	public static class Plugin
	{
		/// <summary>
		/// Does nothing here; the real package registers its native ForestDB engine so the manager
		/// can open databases with it.
		/// </summary>
		public static void Register ()
		{
		}
	}
}
