/*
 * Interface for a platform push-notification backend covering log levels, registration, tags,
 * pause, id lookup and received-notification events.
 */
using System.Collections.Generic;

public interface OneSignalPlatform {
	void SetLogLevel(OneSignal.LOG_LEVEL logLevel, OneSignal.LOG_LEVEL visualLevel);
	void RegisterForPushNotifications();
	void SendTag(string tagName, string tagValue);
	void SendTags(IDictionary<string, string> tags);
	/// <summary>
	/// GetTags returns void, so tag results cannot come back through this call.
	/// </summary>
	void GetTags();
	void DeleteTag(string key);
	void DeleteTags(IList<string> keys);
	void OnApplicationPause(bool paused);
	void IdsAvailable();
	void FireNotificationReceivedEvent(string jsonString, OneSignal.NotificationReceived notificationReceived);
}
