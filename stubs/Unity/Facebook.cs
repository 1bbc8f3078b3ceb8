// Stand-in for the Facebook SDK, a sign-in service: one local user, nothing leaves the machine.
using System;
using System.Collections.Generic;
using MiniJSON;

namespace Facebook
{
    public enum HttpMethod { GET }
}

public class FBResult
{
    public string Text;
    public string Error;

    public FBResult(string text, string error = null) { Text = text; Error = error; }
}

public static class FB
{
    private const string idUsuario = "1001";
    public static bool IsLoggedIn { get; private set; }
    public static string UserId { get; private set; }

    public static void Init(Action onInitComplete, Action<bool> onHideUnity) { onInitComplete(); }

    public static void Login(string scope, Action<FBResult> callback)
    {
        IsLoggedIn = true;
        UserId = idUsuario;
        callback(new FBResult("{}"));
    }

    /// <summary>
    /// The query and method are ignored: every call gives the same local user's id, name and email,
    /// whereas the Facebook SDK sends the query to the Graph API.
    /// </summary>
    public static void API(string query, Facebook.HttpMethod method, Action<FBResult> callback)
    {
        if (!IsLoggedIn)
        {
            callback(new FBResult(string.Empty, "not logged in"));
            return;
        }
        Dictionary<string, object> me = new Dictionary<string, object>();
        me["id"] = UserId;
        me["name"] = "Jogador";
        me["email"] = "jogador@example.com";
        callback(new FBResult(Json.Serialize(me)));
    }

    public static void Feed(string toId, string link, string linkName, string linkCaption, string linkDescription,
        string picture, string mediaSource, string actionName, string actionLink, string reference,
        Dictionary<string, string[]> properties, Action<FBResult> callback)
    {
        Console.WriteLine("[facebook] feed: " + linkName + " | " + linkCaption + " | " + linkDescription + " | " + link + " | " + picture);
        if (callback != null) callback(new FBResult("{\"id\":\"" + UserId + "_1\"}"));
    }

    public static void Logout()
    {
        IsLoggedIn = false;
        UserId = string.Empty;
    }
}
