// Stand-in for the Flurry analytics plug-in: prints what it is given.
using System;

public class FlurryAgent
{
    public static FlurryAgent Instance = new FlurryAgent();

    public void onStartSession(string apiKey) { Console.WriteLine("[flurry] onStartSession " + apiKey); }
    public void setUserID(string userId) { Console.WriteLine("[flurry] setUserID " + userId); }
    public void logEvent(string eventId) { Console.WriteLine("[flurry] logEvent " + eventId); }
    public void onEndSession() { Console.WriteLine("[flurry] onEndSession"); }
}
