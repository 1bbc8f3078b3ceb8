// Stand-in for the native dialog plug-in, a device dialog: prints the question with its labels
// and holds the callback until the host answers yes or no.
using System;

public class DialogManager
{
    public static DialogManager Instance = new DialogManager();

    private string ok = "Ok", cancelar = "Cancel";
    internal Action<bool> pendente;

    public void SetLabel(string decide, string cancel, string close)
    {
        ok = decide;
        cancelar = cancel;
    }

    public void ShowSelectDialog(string msg, Action<bool> del)
    {
        Console.WriteLine("[dialog] " + msg + " [" + ok + "] [" + cancelar + "]");
        pendente = del;
    }

    internal void Responder(bool sim)
    {
        Action<bool> callback = pendente;
        pendente = null;
        if (callback != null) callback(sim);
    }
}
