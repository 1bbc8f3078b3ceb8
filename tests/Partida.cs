using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using Xunit;

// The example run as a player would: typed commands on its standard input, what it prints read back.
public class Partida : IDisposable
{
    private Process processo;
    public static string[] niveis = { "Facil", "Medio", "Dificil" };

    public Partida(string servidor = null)
    {
        ProcessStartInfo info = new ProcessStartInfo("dotnet", "\"" + Path.Combine(AppContext.BaseDirectory, "Exemplo.dll") + "\"");
        info.RedirectStandardInput = info.RedirectStandardOutput = true;
        info.Environment["SERVIDOR"] = servidor ?? "http://127.0.0.1:" + PortaLivre() + "/";
        processo = Process.Start(info);
    }

    public static int PortaLivre()
    {
        TcpListener l = new TcpListener(IPAddress.Loopback, 0);
        l.Start();
        int porta = ((IPEndPoint)l.LocalEndpoint).Port;
        l.Stop();
        return porta;
    }

    // Sends the commands and a closing show, and returns all that was printed up to its last line.
    public string Run(params string[] comandos)
    {
        int shows = comandos.Count(c => c.StartsWith("show")) + 1;
        try
        {
            foreach (string c in comandos) processo.StandardInput.WriteLine(c);
            processo.StandardInput.WriteLine("show #");
        }
        catch (IOException)
        {
        }
        StringBuilder saida = new StringBuilder();
        string linha;
        while (shows > 0 && (linha = processo.StandardOutput.ReadLine()) != null)
        {
            saida.AppendLine(linha);
            if (linha.StartsWith("scene=")) shows--;
        }
        Assert.DoesNotContain("Exception", saida.ToString());
        return saida.ToString();
    }

    public bool Encerrou() { return processo.WaitForExit(5000); }

    // A field of the last line shown for an object: text, sprite, clip, pos, scale, ...
    public static string Valor(string saida, string objeto, string campo)
    {
        string linha = saida.Split('\n').Last(l => l.StartsWith(objeto + ":"));
        Match m = Regex.Match(linha, " " + campo + "=(\"[^\"]*\"|\\([^)]*\\)|\\S+)");
        return m.Success ? m.Groups[1].Value.Trim('"') : null;
    }

    public static string Resumo(string saida)
    {
        return saida.Split('\n').Last(l => l.StartsWith("scene=")).Trim();
    }

    // From the home screen to a level, in English.
    public static int Pontos(string saida)
    {
        return int.Parse(Regex.Match(Resumo(saida), "pontos=(\\d+)").Groups[1].Value);
    }

    public static int Segundos(string saida)
    {
        string[] t = Valor(saida, "MainCamera/tempo", "text").Split(':');
        return int.Parse(t[0]) * 60 + int.Parse(t[1]);
    }

    public static string[] Nivel(int tema, int nivel)
    {
        return new[] { "press btPlay", "move 720 300", "release", "wait 1.5", "click tema" + tema, "wait 1.5", "click bt" + niveis[nivel], "wait 1" };
    }

    // The object names of the listed items that are still to be found.
    public List<string> Listados(string tema, int nivel, int lingua = 0)
    {
        string saida = Run("show MainCamera/item");
        Hashtable tabela = (Hashtable)((Hashtable)Est.itemD[tema])[niveis[nivel].ToLower()];
        List<string> nomes = new List<string>();
        for (int i = 0; i < 6; i++)
        {
            if (Valor(saida, "MainCamera/item" + i + "/feito", "scale") != "(0, 0, 0)") continue;
            string texto = Valor(saida, "MainCamera/item" + i, "text");
            foreach (DictionaryEntry e in tabela)
            {
                string nome = ((string[])e.Value)[lingua];
                if (char.ToUpper(nome[0]) + nome.Substring(1) == texto) nomes.Add((string)e.Key);
            }
        }
        return nomes;
    }

    // Finds that many items of the level, by default the seventeen that win, and waits 2 s more
    // (for the menu's final screen): all that was printed.
    public string Vencer(string tema, int nivel, int quantos = 17)
    {
        StringBuilder saida = new StringBuilder();
        for (int achados = 0, vezes = 0; achados < quantos; vezes++)
        {
            Assert.True(vezes < 6, "not won: " + tema + " " + nivel + ", " + achados + " found");
            foreach (string nome in Listados(tema, nivel).Take(quantos - achados))
            {
                saida.Append(Run("tap " + nome));
                achados++;
            }
            saida.Append(Run("wait 1.6"));
        }
        return saida.Append(Run("wait 2")).ToString();
    }

    public void Dispose()
    {
        if (!processo.HasExited) processo.Kill();
        processo.Dispose();
    }
}
