/*
 * Drives the game as a player would, through Partida. Each test starts a fresh process, sends it
 * typed commands (press, move, release, click, tap, key, pinch, wait, yes, no) and show requests,
 * and reads fields back from the printed lines with Valor, Resumo, Pontos and Segundos. Tests that
 * play a level first replay Nivel, which picks English and opens a theme and a level. Listados
 * maps the on-screen list back to object names through Est.itemD. Within one test each Run starts
 * from the state the earlier ones left, including scores and unlocks won in the same process.
 */
using System.Collections;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;
using static Partida;

// Each test runs the example in its own process, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class JogoTests
{
    [Fact]
    public void MenuComecaNaTelaInicial()
    {
        using (Partida p = new Partida())
        {
            string s = p.Run("show");
            // The first printed state holds the saved record for the praca theme, with one pair
            // per difficulty; the test checks the exact text of a fresh save.
            Assert.Contains("{\"praca\":{\"facil\":[0,0],\"medio\":[-1,-1],\"dificil\":[-1,-1]}", s);
            Assert.Contains("[flurry] onStartSession", s);
            Assert.Equal("showtelaInicial(shown)", Valor(s, "telaInicial", "clip"));
            Assert.Equal("BTN-som", Valor(s, "btSomDORLEZO", "sprite"));
            Assert.Equal("BTN-facebook", Valor(s, "btFace", "sprite"));
        }
    }

    [Fact]
    public void ArrastarPlayEscolheALingua()
    {
        using (Partida p = new Partida())
        {
            // A drag of btPlay released at x 600 picks no language, so the title stays empty and
            // the screen stays telaInicial; Nivel drags to 720 for English, and 200 gives Spanish
            // here.
            string s = p.Run("press btPlay", "move 600 300", "release", "wait 1", "show temaTitle");
            Assert.Equal("", Valor(s, "temaTitle", "text"));
            Assert.Contains("screen=telaInicial", Resumo(s));

            s = p.Run("press btPlay", "move 200 300", "release", "wait 1.5", "show temaTitle", "show nomeTema");
            Assert.Contains("[flurry] logEvent Spanish", s);
            Assert.Equal("elegir el tema", Valor(s, "temaTitle", "text"));
            Assert.Equal("plaza", Valor(s, "nomeTema0", "text"));
            Assert.Equal("showtelaTema(shown)", Valor(p.Run("show telaTema"), "telaTema", "clip"));
        }
    }

    [Fact]
    public void TemasSemPontosNoAnteriorFicamTrancados()
    {
        using (Partida p = new Partida())
        {
            // The first four steps of Nivel stop on the theme screen without clicking a theme, and
            // on a fresh save only theme 0 has its collider on.
            string s = p.Run(Nivel(0, 0).Take(4).Concat(new[] { "show tema" }).ToArray());
            Assert.Equal("btn_tema_praca", Valor(s, "tema0", "sprite"));
            for (int i = 1; i < 5; i++) Assert.Equal("off", Valor(s, "tema" + i, "collider"));
            // Theme 1 is clicked even though its collider is off; it keeps the locked sprite and
            // stays at the given position.
            s = p.Run("click tema1", "wait 1.5", "show tema1");
            Assert.Equal("btn_tema_locked", Valor(s, "tema1", "sprite"));
            Assert.Equal("(-170, -40, -5)", Valor(s, "tema1", "pos"));
        }
    }

    [Fact]
    public void TemaMostraOsNiveisEVoltar()
    {
        using (Partida p = new Partida())
        {
            // Six steps of Nivel include clicking theme 0, which opens the level buttons without
            // entering a level.
            string s = p.Run(Nivel(0, 0).Take(6).Concat(new[] { "show btFacil", "show btMedio", "show btDificil" }).ToArray());
            Assert.Equal("0", Valor(s, "btFacil/pontos", "text"));
            Assert.Equal("off", Valor(s, "btFacil/star", "renderer"));
            Assert.Equal("bloqueado", Valor(s, "btMedio", "sprite"));
            Assert.Equal("off", Valor(s, "btDificil", "collider"));
            s = p.Run("click btVoltarTema", "wait 2", "show tema");
            Assert.Equal("(170, -40, -5)", Valor(s, "tema3", "pos"));
        }
    }

    [Fact]
    public void NivelAbreOJogoComSeisItens()
    {
        using (Partida p = new Partida())
        {
            string s = p.Run(Nivel(0, 0).Concat(new[] { "show MainCamera/" }).ToArray());
            Assert.Contains("scene=game_praca", Resumo(s));
            // All six list slots still hold items to find, since Listados skips any slot whose
            // feito scale is not (0, 0, 0).
            Assert.Equal(6, p.Listados("praca", 0).Count);
            // The clock starts just under two minutes and has run a little by the first show, so
            // it reads 01:5x.
            Assert.StartsWith("01:5", Valor(s, "MainCamera/tempo", "text"));
        }
    }

    [Fact]
    public void AcharUmItemListadoDaPontosEErrarNao()
    {
        using (Partida p = new Partida())
        {
            p.Run(Nivel(0, 0));
            string nome = p.Listados("praca", 0)[0];
            string s = p.Run("show MainCamera/tempo", "tap " + nome, "show MainCamera/item", "show MainCamera/tempo");
            // The found item's slot is the one whose feito line has no scale field after the tap,
            // which makes Valor return null.
            int slot = Enumerable.Range(0, 6).First(i => Valor(s, "MainCamera/item" + i + "/feito", "scale") == null);
            int tempo = Pontos(s);
            // The points won equal the seconds left on the clock. The upper bound comes from the
            // first show's block, taken before the tap; the lower bound comes from the last clock
            // line, read after it. For example, a clock at 01:55 before and 01:54 after allows 114
            // or 115.
            Assert.InRange(tempo, Segundos(s), Segundos(s.Split("scene=")[0]));
            string texto = Valor(s, "MainCamera/item" + slot, "text");
            // After 1.6 s the found slot's feito shrinks back to zero and the slot lists a
            // different item.
            s = p.Run("wait 1.6", "show MainCamera/item");
            Assert.Equal("(0, 0, 0)", Valor(s, "MainCamera/item" + slot + "/feito", "scale"));
            Assert.NotEqual(texto, Valor(s, "MainCamera/item" + slot, "text"));

            // A tap at screen point 930, 320 hits no item, and the erro marker is placed at a
            // fixed spot.
            Assert.Equal("(450, 0, -20.5)", Valor(p.Run("tap 930 320", "show erro"), "erro", "pos"));
            Hashtable facil = (Hashtable)((Hashtable)Est.itemD["praca"])["facil"];
            var listados = p.Listados("praca", 0);
            // This picks an item of the level that is neither on the list nor already found, so
            // tapping it counts as a miss.
            string fora = facil.Keys.Cast<string>().First(k => !listados.Contains(k) && k != nome);
            s = p.Run("tap " + fora, "show erro", "show imagem/" + fora);
            // The erro marker lands on the item's position, with the item's z of -1 replaced by
            // -21.5.
            Assert.Equal(Valor(s, "imagem/" + fora, "pos").Replace("-1)", "-21.5)"), Valor(s, "erro", "pos"));
            Assert.Null(Valor(s, "imagem/" + fora, "scale"));
            // Neither miss changes the score.
            Assert.Equal(tempo, Pontos(s));
        }
    }

    [Fact]
    public void DinossauroDa300Pontos()
    {
        using (Partida p = new Partida())
        {
            // Tapping the dinosaur adds 300 to the score, which is 0 at that point, and it shows
            // no erro clip, so it does not count as a miss.
            string s = p.Run(Nivel(0, 0).Concat(new[] { "tap dinossaur", "show erro" }).ToArray());
            Assert.Contains("pontos=300", Resumo(s));
            Assert.Null(Valor(s, "erro", "clip"));
        }
    }

    [Fact]
    public void ToquesErradosRapidosBloqueiamAImagem()
    {
        using (Partida p = new Partida())
        {
            p.Run(Nivel(0, 0));
            string nome = p.Listados("praca", 0)[0];
            // After four quick misses, a tap on a listed item scores nothing. After 3 s the same
            // tap scores again.
            string s = p.Run("tap 930 320", "tap 930 320", "tap 930 320", "tap 930 320", "tap " + nome);
            Assert.Contains("pontos=0", Resumo(s));
            s = p.Run("wait 3", "tap " + nome);
            Assert.DoesNotContain("pontos=0", Resumo(s));
        }
    }

    [Fact]
    public void DicaCarregaEmTrintaSegundosEMarcaOPrimeiroItem()
    {
        using (Partida p = new Partida())
        {
            p.Run(Nivel(0, 0));
            // Before the hint has charged, clicking btDica leaves circleDica at its fixed
            // off-image spot.
            Assert.Equal("(1500, 0, 0)", Valor(p.Run("click btDica", "show circleDica"), "circleDica", "pos"));
            string s = p.Run("wait 30", "show MainCamera/brilhoBt");
            Assert.Null(Valor(s, "MainCamera/brilhoBt", "scale"));
            string nome = p.Listados("praca", 0)[0];
            s = p.Run("click btDica", "show circleDica", "show imagem/" + nome);
            string[] item = Valor(s, "imagem/" + nome, "pos").Trim('(', ')').Split(", ");
            // Once charged, the hint circle takes the first listed item's x and y with a z of -11,
            // so it is drawn at that item.
            Assert.Equal("(" + item[0] + ", " + item[1] + ", -11)", Valor(s, "circleDica", "pos"));
            s = p.Run("tap " + nome, "show circleDica");
            // Finding the marked item sends the circle far off screen.
            Assert.Equal("(99999, 99999, 99999)", Valor(s, "circleDica", "pos"));
        }
    }

    [Fact]
    public void FimDoTempoEncerraAPartida()
    {
        using (Partida p = new Partida())
        {
            p.Run(Nivel(0, 0));
            string nome = p.Listados("praca", 0)[0];
            // After 120 s the clock reads 00:00 and game over shows, and a later tap on a listed
            // item no longer scores.
            string s = p.Run("wait 120", "tap " + nome, "show gameOver", "show MainCamera/tempo");
            Assert.Equal("showgameOver(shown)", Valor(s, "gameOver", "clip"));
            Assert.Equal("00:00", Valor(s, "MainCamera/tempo", "text"));
            Assert.Contains("pontos=0", Resumo(s));
            // Replay reloads the same level with a fresh clock.
            s = p.Run("click btReplayFim", "wait 1", "show MainCamera/tempo");
            Assert.Contains("scene=game_praca", Resumo(s));
            Assert.StartsWith("01:5", Valor(s, "MainCamera/tempo", "text"));
            // A seventeenth find less than 1.5 s before the time runs out wins nothing.
            p.Vencer("praca", 0, 16);
            nome = p.Listados("praca", 0)[0];
            s = p.Run("show MainCamera/tempo");
            // The wait is one second less than the clock reads, plus 0.7: a clock at 01:40 gives
            // wait 99.7. The seventeenth tap then lands near the end, and after 4 s the game is
            // still in game_praca with game over shown.
            s = p.Run("wait " + (Segundos(s) - 1) + ".7", "tap " + nome, "wait 4", "show gameOver");
            Assert.Contains("scene=game_praca", Resumo(s));
            Assert.Equal("showgameOver(shown)", Valor(s, "gameOver", "clip"));
            s = p.Run("click btMenuFim", "wait 0.5");
            Assert.Contains("scene=menu screen=telaInicial", Resumo(s));
        }
    }

    [Fact]
    public void VencerGuardaOsPontosEDestrancaOProximoNivel()
    {
        using (Partida p = new Partida())
        {
            p.Run(Nivel(0, 0));
            string s = p.Vencer("praca", 0);
            // Across all of Vencer's taps and waits, exactly one printed line starts with praca
            // facil 0.
            Assert.Single(Regex.Matches(s, "^praca facil 0", RegexOptions.Multiline));
            // The score in the last summary of the win is the one the final screen and the level
            // button must show.
            string pontos = Pontos(s).ToString();
            s = p.Run("show telaFinal", "show pontosFinal");
            Assert.Contains("scene=menu screen=telaFinal", Resumo(s));
            Assert.Equal(pontos, Valor(s, "pontosFinal", "text"));
            s = p.Run("click btMenu", "wait 1.5", "show tema1", "click tema0", "wait 1.5", "show btFacil", "show btMedio");
            Assert.Equal("on", Valor(s, "tema1", "collider"));
            Assert.Equal(pontos, Valor(s, "btFacil/pontos", "text"));
            Assert.Equal("on", Valor(s, "btFacil/star", "renderer"));
            // Winning the easy level gives the medium button a level label and turns its collider
            // on.
            Assert.Equal("Nível 2", Valor(s, "btMedio/nivel", "text"));
            Assert.Equal("on", Valor(s, "btMedio", "collider"));
        }
    }

    // All fifteen levels won, each with its dinosaur: every theme, level and dinosaur achievement.
    [Fact]
    public void CampanhaGanhaAsConquistas()
    {
        using (Partida p = new Partida())
        {
            // The run goes to the theme screen once. After each win, btMenu leads back to a place
            // where the next theme can be clicked directly. The loop goes theme by theme, easy to
            // hard, so each level is already open when it is reached.
            p.Run(Nivel(0, 0).Take(4).ToArray());
            for (int t = 0; t < 5; t++)
            {
                for (int n = 0; n < 3; n++)
                {
                    p.Run("click tema" + t, "wait 1.5", "click bt" + niveis[n], "wait 1", "tap dinossaur");
                    p.Vencer(Est.temas[t], n);
                    p.Run("click btMenu", "wait 1.5");
                }
            }
            string s = p.Run("key Escape", "click btConquistas", "wait 1.5", "show conq_");
            // Achievements 0 to 8 are earned. conq_9 is still not earned after these fifteen
            // games, while thirty games earn it in the last test.
            for (int i = 0; i < 9; i++) Assert.EndsWith("_y", Valor(s, "conq_" + i, "sprite"));
            Assert.Equal("conquista_partidas_n", Valor(s, "conq_9", "sprite"));
        }
    }

    [Fact]
    public void PausaPerguntaComORelogioParado()
    {
        using (Partida p = new Partida())
        {
            p.Run(Nivel(0, 0));
            // Escape during a level opens the quit dialog, and the clock does not move during the
            // 2 s wait.
            string s = p.Run("key Escape", "show MainCamera/tempo", "wait 2", "show MainCamera/tempo");
            Assert.Contains("[dialog] Deseja abandonar o jogo?", s);
            string tempo = Valor(s, "MainCamera/tempo", "text");
            // Answering no keeps the same time until the next wait, after which the clock runs
            // again.
            Assert.Equal(tempo, Valor(p.Run("no", "show MainCamera/tempo"), "MainCamera/tempo", "text"));
            Assert.NotEqual(tempo, Valor(p.Run("wait 1.5", "show MainCamera/tempo"), "MainCamera/tempo", "text"));
            // The pause button asks the same question, and yes returns to the menu's home screen.
            s = p.Run("click btPause", "yes", "wait 0.5", "show telaInicial");
            Assert.Contains("scene=menu screen=telaInicial", Resumo(s));
            Assert.Equal("showtelaInicial(shown)", Valor(s, "telaInicial", "clip"));
        }
    }

    [Fact]
    public void ArrastarEZoomFicamNosLimites()
    {
        using (Partida p = new Partida())
        {
            p.Run(Nivel(0, 0));
            // The output is split at each summary line, so s2[0] holds the camera just after
            // release and s2[1] holds it one second later. The camera keeps gliding more than 50
            // units after the finger lifts.
            string[] s2 = p.Run("press imagem", "move 380 320", "release", "show MainCamera", "wait 1", "show MainCamera").Split("scene=");
            float soltou = float.Parse(Valor(s2[0], "MainCamera", "pos").Trim('(').Split(',')[0]);
            float parou = float.Parse(Valor(s2[1], "MainCamera", "pos").Trim('(').Split(',')[0]);
            Assert.InRange(soltou, 100f, 120f);
            Assert.True(parou > soltou + 50);
            string s;
            s = p.Run("press imagem", "move 0 0", "release", "wait 1", "show MainCamera");
            // A drag toward the screen's corner stops the camera at this bound.
            Assert.Equal("(240, 304, -100)", Valor(s, "MainCamera", "pos"));

            // Each zoom value starts from the previous one, so the order of these lines matters.
            // Key X takes 1.75 to 1.65.
            Assert.Equal("1.5", Valor(p.Run("pinch 200 300", "show MainCamera"), "MainCamera", "zoom"));
            Assert.Equal("1.75", Valor(p.Run("pinch 100 400", "show MainCamera"), "MainCamera", "zoom"));
            Assert.Equal("1.65", Valor(p.Run("key X", "show MainCamera"), "MainCamera", "zoom"));
            Assert.Equal("0.85", Valor(p.Run("pinch 400 100", "key Z", "key X", "show MainCamera"), "MainCamera", "zoom"));
        }
    }

    [Fact]
    public void ConquistasMostramCadaUmaEONomeDaEscolhida()
    {
        using (Partida p = new Partida())
        {
            string s = p.Run("click btConquistas", "wait 1.5", "show conq_", "click conq_3", "show descricao");
            // On a fresh save every one of the ten achievements shows the not-earned sprite.
            for (int i = 0; i < 10; i++) Assert.EndsWith("_n", Valor(s, "conq_" + i, "sprite"));
            Assert.Equal("Ganhe em todos os níveis da Quarto", Valor(s, "descricao", "text"));
        }
    }

    [Fact]
    public void SomEMenuCircular()
    {
        using (Partida p = new Partida())
        {
            // The sound button sets the volume to 0. The muted sprite carries into the level, and
            // a second click there sets the volume back to 1.
            string s = p.Run("click btSomDORLEZO", "show btSom");
            Assert.Contains("volume=0", Resumo(s));
            Assert.Equal("BTN-som-off", Valor(s, "btSomDORLEZO", "sprite"));
            s = p.Run(Nivel(0, 0).Concat(new[] { "show MainCamera/btSom" }).ToArray());
            Assert.Equal("BTN-som-off", Valor(s, "MainCamera/btSomDORLEZO", "sprite"));
            Assert.Contains("volume=1", Resumo(p.Run("click btSomDORLEZO")));
            // Each click of btDorlezo flips circleDORLEZO between shown and hidden.
            Assert.Equal("showcircleDORLEZO(shown)", Valor(p.Run("click btDorlezo", "show circle"), "circleDORLEZO", "clip"));
            Assert.Equal("showcircleDORLEZO(hidden)", Valor(p.Run("click btDorlezo", "show circle"), "circleDORLEZO", "clip"));
            p.Run("click btSairDORLEZO");
            // Encerrou waits up to 5 s for the process to exit.
            Assert.True(p.Encerrou());
        }
    }

    [Fact]
    public void EscapeNoMenu()
    {
        using (Partida p = new Partida())
        {
            // Escape on the theme screen goes back to telaInicial, and Escape there asks the quit
            // question. No stays, and yes ends the process.
            string s = p.Run(Nivel(0, 0).Take(4).Concat(new[] { "key Escape", "show telaInicial" }).ToArray());
            Assert.Equal("showtelaInicial(shown)", Valor(s, "telaInicial", "clip"));
            Assert.Contains("[dialog] Deseja abandonar o jogo?", p.Run("key Escape", "no"));
            p.Run("key Escape", "yes");
            Assert.True(p.Encerrou());
        }
    }

    [Fact]
    public void TrintaPartidasGanhamAConquista()
    {
        using (Partida p = new Partida())
        {
            // Each round enters the level and quits through the dialog, landing on the home screen
            // where the next Nivel starts. Thirty such games earn conq_9.
            for (int i = 0; i < 30; i++) p.Run(Nivel(0, 0).Concat(new[] { "key Escape", "yes", "wait 0.5" }).ToArray());
            string s = p.Run("click btConquistas", "wait 1.5", "show conq_9");
            Assert.Equal("conquista_partidas_y", Valor(s, "conq_9", "sprite"));
        }
    }
}
