// Stand-in for the Google Analytics plug-in (GoogleAnalyticsV4, AppViewHitBuilder), an analytics service:
// it prints what it logs. Its instance is there before any scene wakes.
using System;

public class GoogleAnalyticsV4
{
	public static GoogleAnalyticsV4 instance = new GoogleAnalyticsV4();

	public void StartSession() { Console.WriteLine("Analytics: session started"); }

	public void StopSession() { Console.WriteLine("Analytics: session stopped"); }

	/// <summary>
	/// This stub only prints; the real plug-in sends the hit to the service.
	/// </summary>
	public void LogScreen(AppViewHitBuilder builder) { Console.WriteLine("Analytics: screen " + builder.screenName); }
}

public class AppViewHitBuilder
{
	internal string screenName;

	public AppViewHitBuilder SetScreenName(string screenName)
	{
		this.screenName = screenName;
		return this;
	}
}
