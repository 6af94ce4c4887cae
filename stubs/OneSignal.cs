// Replaces the push-notification SDK's types that OneSignalPlatform names: the log level and the
// handler of a received notification's raw JSON. Nothing calls them.
public class OneSignal {
	public enum LOG_LEVEL { }
	public delegate void NotificationReceived(string jsonString);
}
