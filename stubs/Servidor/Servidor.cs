// Stand-in for the game's server: answers the forms that Requests posts (inicio, score,
// posicaoRanking, capitaoBoomerang) from what it was sent, kept in memory.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.Json;
using System.Threading;
using System.Web;

public class Servidor
{
    private const int porPagina = 8;
    private string url;
    private HttpListener ouvinte = new HttpListener();
    private Dictionary<string, int> ids = new Dictionary<string, int>();
    private Dictionary<int, string> nomes = new Dictionary<int, string>();
    private Dictionary<string, Dictionary<int, float>> pontos = new Dictionary<string, Dictionary<int, float>>();

    public static void Main(string[] args)
    {
        Servidor s = new Servidor(args.Length > 0 ? args[0] : "http://127.0.0.1:8085/");
        Console.WriteLine("Servidor em " + s.url);
        Thread.Sleep(Timeout.Infinite);
    }

    public Servidor(string url)
    {
        this.url = url;
        ouvinte.Prefixes.Add(url);
        ouvinte.Start();
        Thread t = new Thread(Ouvir);
        t.IsBackground = true;
        t.Start();
    }

    public void Parar() { ouvinte.Close(); }

    private void Ouvir()
    {
        while (true)
        {
            HttpListenerContext c;
            try
            {
                c = ouvinte.GetContext();
            }
            catch (Exception)
            {
                return;
            }
            string corpo = new StreamReader(c.Request.InputStream).ReadToEnd();
            string acao = c.Request.Url.AbsolutePath.Split('/').Last();
            string resposta;
            lock (this) resposta = Responder(acao, HttpUtility.ParseQueryString(corpo));
            if (resposta == null) c.Response.StatusCode = 404;
            byte[] bytes = Encoding.UTF8.GetBytes(resposta ?? "unknown action");
            c.Response.OutputStream.Write(bytes, 0, bytes.Length);
            c.Response.Close();
        }
    }

    private string Responder(string acao, NameValueCollection form)
    {
        switch (acao)
        {
            case "inicio":
                if (!ids.ContainsKey(form["idFacebook"])) ids[form["idFacebook"]] = ids.Count + 1;
                int id = ids[form["idFacebook"]];
                nomes[id] = form["nome"];
                return id.ToString();
            case "score":
                int jogador = int.Parse(form["id"]);
                float p = float.Parse(form["pontos"]);
                Dictionary<int, float> tema = Tema(form["tema"]);
                if (nomes.ContainsKey(jogador) && (!tema.ContainsKey(jogador) || tema[jogador] < p)) tema[jogador] = p;
                return "ok";
            case "posicaoRanking":
                return Ranking(int.Parse(form["id"]), int.Parse(form["pagina"]), form["tema"]);
            case "capitaoBoomerang":
                Dictionary<string, string> post = new Dictionary<string, string>();
                post["link"] = url + form["jogo"];
                post["linkName"] = form["jogo"];
                post["linkCaption"] = "Hidden objects";
                post["linkDescription"] = "I scored [@@@] points in " + form["jogo"] + "!";
                post["picture"] = url + form["jogo"] + ".png";
                return JsonSerializer.Serialize(post);
            default:
                return null;
        }
    }

    private Dictionary<int, float> Tema(string tema)
    {
        if (!pontos.ContainsKey(tema)) pontos[tema] = new Dictionary<int, float>();
        return pontos[tema];
    }

    // One page of the theme's ranking, best first, as "nome,score$" each, then "%" the asking
    // player's score "%" his 1-based position (0 and 0 where he has none).
    private string Ranking(int id, int pagina, string tema)
    {
        List<KeyValuePair<int, float>> ordem = Tema(tema).OrderByDescending(e => e.Value).ToList();
        StringBuilder s = new StringBuilder();
        foreach (KeyValuePair<int, float> e in ordem.Skip((pagina - 1) * porPagina).Take(porPagina))
        {
            s.Append(nomes[e.Key] + "," + e.Value + "$");
        }
        int posicao = ordem.FindIndex(e => e.Key == id) + 1;
        return s + "%" + (posicao > 0 ? ordem[posicao - 1].Value : 0) + "%" + posicao;
    }
}
