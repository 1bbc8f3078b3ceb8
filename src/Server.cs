using UnityEngine;
using System.Collections;

/// <summary>
/// Talks to the game's server at url, an address that the scene sets. Registered in Awake, as Main,
/// Interface and Menu are.
/// </summary>
public class Server : MonoBehaviour {

    public string url;

    void Awake()
    {
        Est.server = this;
    }

    // Posts the request's form to url + its action and hands the answer's text to the callback.
    // An error is logged and the callback is not called.
    public void Send(Requests.Req req, System.Action<string> callback)
    {
        StartCoroutine(SEND(req, callback));
    }

    public IEnumerator SEND(Requests.Req req, System.Action<string> callback)
    {
        WWW www = new WWW(url + req.acao, req.form);
        yield return www;
        if (www.error != null)
        {
            Debug.LogWarning(req.acao + ": " + www.error);
            yield break;
        }
        callback(www.text);
    }
}
