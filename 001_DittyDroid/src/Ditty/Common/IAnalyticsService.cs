/*
 * Contract for analytics: named events with optional string parameters, button presses and views
 * by screen name, user attributes, and entered states.
 */
using System.Collections.Generic;

namespace Ditty.Common
{
	public interface IAnalyticsService
	{
		void TrackEvent(string eventName);

		void TrackEvent(string eventName, Dictionary<string, string> parameters, bool isPurchaseAndAlsoSuccess = false);

		void TrackButtonPress(string screenName, string buttonPressed, bool createEvent = false);

		void TrackViewAppeared(string screenName);

		void SetUserAttributes(Dictionary<string, object> attributes);

		void EnterState(string state, Dictionary<string, string> parameters = null);
	}
}
