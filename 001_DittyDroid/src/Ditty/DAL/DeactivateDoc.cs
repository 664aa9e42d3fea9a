using System.Collections.Generic;

namespace Ditty.DAL
{
	/// <summary>
	/// The document that asks the server to deactivate an account.
	/// </summary>
	public class DeactivateDoc
	{
		public string id;

		public string account;

		/// <summary>
		/// Time in ms since 1970.
		/// </summary>
		public long createTime;

		public DeactivateDoc(string accountId, long createTime)
		{
			id = string.Format("{0}_{1}", "deactivate", accountId);
			account = accountId;
			this.createTime = createTime;
		}

		public Dictionary<string, object> ToDictionary()
		{
			return new Dictionary<string, object>
			{
				{ "type", "deactivate" },
				{ "account", account },
				{ "createTime", createTime }
			};
		}
	}
}
