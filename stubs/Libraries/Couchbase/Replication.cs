// Stand-in for Couchbase Lite 1.x replication with a sync server over HTTP, in the sync gateway's
// terms: a pull reads the server's changes feed since the last sequence it saw (GET <db>/_changes?since=N,
// documents with their attachments inline), a push sends the documents changed here (POST <db>/_bulk_docs).
// A continuous replication goes on until stopped, or until the stand-in device ends the app's process: it waits
// for changes made here and polls the server.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Couchbase.Lite
{
	public enum ReplicationStatus
	{
		Stopped,
		Offline,
		Idle,
		Active
	}

	public class ReplicationChangeEventArgs : EventArgs
	{
		internal ReplicationChangeEventArgs (Replication source) { Source = source; Status = source.Status; }

		public Replication Source { get; }
		public ReplicationStatus Status { get; }
	}

	public class Replication
	{
		static readonly HttpClient http = new HttpClient { Timeout = TimeSpan.FromSeconds (30) };
		static readonly TimeSpan PollInterval = TimeSpan.FromSeconds (1);

		readonly SemaphoreSlim wake = new SemaphoreSlim (0);
		CancellationTokenSource cancel;
		ReplicationStatus status = ReplicationStatus.Stopped;

		internal Replication (Database database, Uri remoteUrl, bool isPull)
		{
			LocalDatabase = database;
			RemoteUrl = remoteUrl;
			IsPull = isPull;
		}

		public Database LocalDatabase { get; }
		public Uri RemoteUrl { get; }
		public bool IsPull { get; }
		public bool Continuous { get; set; }

		// Sent with every request (e.g. the session).
		public IDictionary<string, string> Headers { get; set; } = new Dictionary<string, string> ();

		public ReplicationStatus Status => status;
		public bool IsRunning => status != ReplicationStatus.Stopped;
		public Exception LastError { get; private set; }
		public int ChangesCount { get; private set; }
		public int CompletedChangesCount { get; private set; }

		// Raised on each change of Status, on a thread of the replication.
		public event EventHandler<ReplicationChangeEventArgs> Changed;

		public void Start ()
		{
			if (cancel != null)
				return;
			cancel = new CancellationTokenSource ();
			var token = cancel.Token;
			LastError = null;
			if (!IsPull)
				LocalDatabase.LocalChange += Wake;
			global::Android.Device.StandInDevice.Ending += Stop;
			Task.Run (() => Run (token));
		}

		public void Stop ()
		{
			var c = cancel;
			if (c == null)
				return;
			cancel = null;
			LocalDatabase.LocalChange -= Wake;
			global::Android.Device.StandInDevice.Ending -= Stop;
			c.Cancel ();
			wake.Release ();
		}

		public void Restart ()
		{
			Stop ();
			Start ();
		}

		void Wake () => wake.Release ();

		async Task Run (CancellationToken token)
		{
			var first = true;
			while (!token.IsCancellationRequested) {
				try {
					var done = IsPull ? await Pull (first, token) : await Push (first, token);
					first = false;
					if (!Continuous)
						break;
					if (done)
						SetStatus (ReplicationStatus.Idle);
				} catch (Exception e) when (!token.IsCancellationRequested) {
					LastError = e;
					if (!Continuous)
						break;
					SetStatus (ReplicationStatus.Offline);
				} catch (Exception) {
					break;
				}
				try {
					await wake.WaitAsync (PollInterval, token);
				} catch (OperationCanceledException) {
					break;
				}
			}
			if (!Continuous && cancel != null && cancel.Token == token) {
				LocalDatabase.LocalChange -= Wake;
				cancel = null;
			}
			SetStatus (ReplicationStatus.Stopped);
		}

		void SetStatus (ReplicationStatus newStatus)
		{
			// Only a change of Status raises Changed here, where Couchbase Lite also raises it as
			// ChangesCount and CompletedChangesCount move.
			if (status == newStatus)
				return;
			status = newStatus;
			Changed?.Invoke (this, new ReplicationChangeEventArgs (this));
		}

		HttpRequestMessage Request (HttpMethod method, string path)
		{
			var request = new HttpRequestMessage (method, new Uri (RemoteUrl.ToString ().TrimEnd ('/') + "/" + path));
			foreach (var h in Headers)
				request.Headers.TryAddWithoutValidation (h.Key, h.Value);
			return request;
		}

		// One pass of the pull; true when it ends with nothing more to fetch.
		async Task<bool> Pull (bool first, CancellationToken token)
		{
			var key = "pull:" + RemoteUrl;
			var since = LocalDatabase.GetCheckpoint (key) ?? "0";
			using (var response = await http.SendAsync (Request (HttpMethod.Get, "_changes?since=" + Uri.EscapeDataString (since)), token)) {
				response.EnsureSuccessStatusCode ();
				var feed = Values.Parse (await response.Content.ReadAsStringAsync (token));
				var results = (JArray) feed ["results"];
				if (first || results.Count > 0)
					SetStatus (ReplicationStatus.Active);
				ChangesCount += results.Count;
				foreach (JObject change in results) {
					var doc = change ["doc"] as JObject ?? new JObject { ["_id"] = change ["id"], ["_rev"] = change ["rev"] };
					LocalDatabase.ForceInsert (doc, (bool?) change ["deleted"] ?? false);
					CompletedChangesCount++;
				}
				LocalDatabase.SetCheckpoint (key, feed ["last_seq"].ToString ());
			}
			return true;
		}

		// One pass of the push: sends what changed here since the server last took it.
		async Task<bool> Push (bool first, CancellationToken token)
		{
			var records = LocalDatabase.UnsyncedRecords ();
			if (first || records.Count > 0)
				SetStatus (ReplicationStatus.Active);
			if (records.Count == 0)
				return true;
			ChangesCount += records.Count;
			var docs = new JArray ();
			foreach (var record in records) {
				var doc = (JObject) record.Body.DeepClone ();
				if (doc ["_attachments"] is JObject attachments)
					foreach (var a in attachments.Properties ().Select (p => (JObject) p.Value)) {
						var path = LocalDatabase.BlobPath ((string) a ["digest"]);
						if (System.IO.File.Exists (path))
							a ["data"] = Convert.ToBase64String (System.IO.File.ReadAllBytes (path));
						a.Remove ("stub");
					}
				docs.Add (doc);
			}
			var request = Request (HttpMethod.Post, "_bulk_docs");
			request.Content = new StringContent (new JObject { ["docs"] = docs }.ToString (Formatting.None), Encoding.UTF8, "application/json");
			using (var response = await http.SendAsync (request, token)) {
				response.EnsureSuccessStatusCode ();
				// Taken or refused, the server's answer is final: a refused document comes back as the server has it on the next pull.
				foreach (var record in records) {
					LocalDatabase.MarkSynced (record.Id, record.Rev);
					CompletedChangesCount++;
				}
			}
			return true;
		}
	}
}
