// Stand-in for Couchbase Lite's Document: a document's properties, of which the user's are those not starting with '_'.
using System.Collections.Generic;
using System.Linq;

namespace Couchbase.Lite
{
	public partial class Document
	{
		internal Document (IDictionary<string, object> properties) { Properties = properties; }

		internal IDictionary<string, object> Properties { get; set; }

		public IDictionary<string, object> UserProperties =>
			Properties?.Where (p => !p.Key.StartsWith ("_")).ToDictionary (p => p.Key, p => p.Value);
	}
}
