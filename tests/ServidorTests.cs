/*
 * Runs scripted menu sessions through Partida against a Servidor that each test starts on the port
 * from PortaLivre. The tests seed players and scores over HTTP form posts, then check the sprites,
 * texts, positions and log lines in each Partida's output. xUnit builds a new instance for every
 * test, so the constructor gives each test its own server and Dispose stops it. The last test
 * stops the server first to check the menu when every server call fails.
 */
using System;
using System.Linq;
using System.Net.Http;
using System.Text;
using Xunit;
using static Partida;

// The menu's jobs that talk to the game's server, with the server's stand-in started here.
public class ServidorTests : IDisposable
{
    /// <summary>
    /// Built once per instance, so Postar and every Partida in a test use the same address.
    /// </summary>
    private string url = "http://127.0.0.1:" + PortaLivre() + "/";
    private Servidor servidor;

    public ServidorTests() { servidor = new Servidor(url); }

    /// <summary>
    /// SemServidorOMenuContinua already calls Parar, so in that test this is the second call.
    /// </summary>
    public void Dispose() { servidor.Parar(); }

    /// <summary>
    /// Posts campos as a form body to url + acao and blocks on .Result for the reply text. For
    /// example, ("score", "id=1&amp;pontos=900&amp;tema=praca") posts to the score path.
    /// </summary>
    private string Postar(string acao, string campos)
    {
        StringContent form = new StringContent(campos, Encoding.UTF8, "application/x-www-form-urlencoded");
        return new HttpClient().PostAsync(url + acao, form).Result.Content.ReadAsStringAsync().Result;
    }

    [Fact]
    public void LoginDoFacebookRegistraOJogador()
    {
        using (Partida p = new Partida(url))
        {
            // The first click logs in, and a second click flips the sprite back. Opening the
            // ranking afterwards logs in again, and that appears in the new output while the
            // screen stays telaInicial.
            string s = p.Run("click btFace", "show btFace");
            Assert.Contains("ConectarFacebook : 1", s);
            Assert.Equal("BTN-facebook_out", Valor(s, "btFace", "sprite"));
            Assert.Equal("BTN-facebook", Valor(p.Run("click btFace", "show btFace"), "btFace", "sprite"));
            s = p.Run("click btRanking", "show btFace");
            Assert.Contains("ConectarFacebook : 1", s);
            Assert.Equal("BTN-facebook_out", Valor(s, "btFace", "sprite"));
            Assert.Contains("screen=telaInicial", Resumo(s));
        }
    }

    [Fact]
    public void RankingMostraOTemaComALinhaDoJogador()
    {
        // Ana's 900 is posted before the Partida logs in. The 500 for id 2 comes after login and
        // is expected as this game's own "Jogador" row.
        Postar("inicio", "idFacebook=a1&nome=Ana");
        Postar("score", "id=1&pontos=900&tema=praca");
        using (Partida p = new Partida(url))
        {
            p.Run("click btFace");
            Postar("score", "id=2&pontos=500&tema=praca");
            string s = p.Run("click btRanking", "wait 1.5", "show rank", "show temaTxt");
            Assert.Equal("praca", Valor(s, "temaTxt", "text"));
            Assert.Equal("Ana", Valor(s, "rank0/nome", "text"));
            Assert.Equal("900", Valor(s, "rank0/score", "text"));
            // The player's own row, second here, gets the highlight sprite and this position.
            Assert.Equal("ranking_meu_nome", Valor(s, "rank1", "sprite"));
            Assert.Equal("2 Jogador 500", Valor(s, "rank1/pos", "text") + " " + Valor(s, "rank1/nome", "text") + " " + Valor(s, "rank1/score", "text"));
            Assert.Equal("(50, 70, 0)", Valor(s, "rank1", "pos"));
        }
    }

    [Fact]
    public void RegrasDoRanking()
    {
        // P1 to P10 score 1000 to 10000 in praca. Then id 1 adds 100 in quarto, the only quarto
        // score.
        for (int i = 1; i <= 10; i++)
        {
            Postar("inicio", "idFacebook=a" + i + "&nome=P" + i);
            Postar("score", "id=" + i + "&pontos=" + i * 1000 + "&tema=praca");
        }
        Postar("score", "id=1&pontos=100&tema=quarto");
        using (Partida p = new Partida(url))
        {
            p.Run("click btFace");
            Postar("score", "id=11&pontos=500&tema=praca");
            string s = p.Run("click btRanking", "wait 1.5", "show rank");
            // The praca top seven, P10 down to P4, fill rank0 to rank6. The player with 500 is
            // 11th, so row rank7 shows that position rather than the next list slot.
            Assert.Equal("P4", Valor(s, "rank6/nome", "text"));
            Assert.Equal("ranking_meu_nome", Valor(s, "rank7", "sprite"));
            Assert.Equal("11 Jogador 500", Valor(s, "rank7/pos", "text") + " " + Valor(s, "rank7/nome", "text") + " " + Valor(s, "rank7/score", "text"));

            // Two btNext clicks reach quarto. There P1 is alone, rank1 is blank and rank7 stays
            // plain because the player has no quarto score.
            s = p.Run("click btNext", "click btNext", "click btVoltarRanking", "wait 1.5", "show rank", "show temaTxt");
            Assert.Equal("quarto", Valor(s, "temaTxt", "text"));
            Assert.Equal("P1", Valor(s, "rank0/nome", "text"));
            Assert.Equal("", Valor(s, "rank1/nome", "text"));
            Assert.Equal("ranking_nome", Valor(s, "rank7", "sprite"));
            Assert.Contains("screen=telaRanking", Resumo(s));

            // The waits between clicks belong to the sequence; with them the theme goes to
            // departamento and then back to praca.
            s = p.Run("wait 0.5", "click btPrev", "wait 2", "click btPrev", "wait 1", "show temaTxt");
            Assert.Equal("departamento", Valor(s, "temaTxt", "text"));
            s = p.Run("wait 1.2", "click btNext", "wait 1", "show temaTxt");
            Assert.Equal("praca", Valor(s, "temaTxt", "text"));
        }
    }

    [Fact]
    public void VitoriaEnviaOsPontos()
    {
        using (Partida p = new Partida(url))
        {
            p.Run("click btFace");
            p.Run(Nivel(0, 0));
            // The score is read from the win output, so the ranking row is checked against the
            // value actually sent.
            string s = p.Vencer("praca", 0);
            int pontos = Pontos(s);
            Assert.Contains("SendScore : ok", s);
            s = p.Run("click btRankingFinal", "wait 1.5", "show rank0");
            Assert.Equal("1 Jogador " + pontos, Valor(s, "rank0/pos", "text") + " " + Valor(s, "rank0/nome", "text") + " " + Valor(s, "rank0/score", "text"));
        }
    }

    [Fact]
    public void CompartilharFazLoginEPublicaOsPontos()
    {
        using (Partida p = new Partida(url))
        {
            p.Run(Nivel(0, 0));
            int pontos = Pontos(p.Vencer("praca", 0));
            string s = p.Run("click btShare", "wait 0.2", "show btFace");
            Assert.Equal("BTN-facebook_out", Valor(s, "btFace", "sprite"));
            // Single requires exactly one feed line in the output.
            Assert.Contains("I scored " + pontos + " points in spotter!", s.Split('\n').Single(l => l.StartsWith("[facebook] feed")));
        }
    }

    [Fact]
    public void SemServidorOMenuContinua()
    {
        // With the server stopped, each call logs a Warning naming its action while the screens
        // still change.
        servidor.Parar();
        using (Partida p = new Partida(url))
        {
            string s = p.Run("click btFace", "show btFace");
            Assert.Contains("Warning: inicio:", s);
            Assert.Equal("BTN-facebook", Valor(s, "btFace", "sprite"));
            s = p.Run("click btRanking", "wait 1.5", "click btVoltarRanking", "wait 1", "show telaInicial");
            Assert.Contains("Warning: posicaoRanking:", s);
            Assert.Equal("showtelaInicial(shown)", Valor(s, "telaInicial", "clip"));

            p.Run(Nivel(0, 0));
            Assert.Contains("Warning: score:", p.Vencer("praca", 0));
            Assert.Contains("Warning: capitaoBoomerang:", p.Run("click btShare", "wait 0.2"));
            // A second share produces no warning, so that click does not repeat the failed call.
            Assert.DoesNotContain("Warning", p.Run("click btShare", "wait 0.2"));
            Assert.Contains("screen=telaTema", Resumo(p.Run("click btMenu", "wait 1")));
        }
    }
}
