// Plays Unity's part for the game's scripts: builds each scene's objects in code, in their plainest
// form (a sprite is only a name), starts at the scene "menu" and feeds the player's typed input,
// one command a line on standard input.
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public static class Exemplo
{
    /// <summary>
    /// The object found by the last successful press. Release sends OnMouseUp to it wherever the
    /// pointer has moved since, then clears it.
    /// </summary>
    private static GameObject pressionado;

    public static void Main()
    {
        string servidor = Environment.GetEnvironmentVariable("SERVIDOR") ?? "http://127.0.0.1:8085/";
        // Motor calls this once the old scene is gone: "menu" builds the menu, and any other name
        // builds the game scene.
        Motor.construirCena = delegate(string cena)
        {
            if (cena == "menu") CenaMenu(servidor);
            else CenaJogo();
        };
        // LoadLevel only records the name. The first frame ends by building the menu, running each
        // Awake, and the second runs Start and a first Update before any input is read.
        Application.LoadLevel("menu");
        Quadros(2);
        string linha;
        while (!Motor.encerrado && (linha = Console.ReadLine()) != null)
        {
            Executar(linha.Trim().Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries));
        }
    }

    /// <summary>
    /// Arguments are read by position and parsed with float.Parse, so each command needs the
    /// arguments its case reads. An exception here is not caught and leaves Main, and a command
    /// that returns early runs no frame.
    /// </summary>
    private static void Executar(string[] c)
    {
        if (c.Length == 0) return;
        switch (c[0])
        {
            // No ray is cast: the pointer goes where the object shows, and next frame Motor sends
            // OnMouseDown straight to it unless its collider is off.
            case "press":
                if (Objeto(c[1]) == null) return;
                pressionado = Objeto(c[1]);
                Input.mousePosition = NaTela(pressionado);
                Input.botaoDown = true;
                Motor.mouseDownEm = pressionado;
                Quadros(1);
                break;
            // The pointer moves from its place to the point in five frames: from (480, 320) to
            // (580, 320) it stops at 500, 520, 540, 560 and 580. Button flags last one frame, so
            // no press is held during a move.
            case "move":
                Vector3 de = Input.mousePosition, para = new Vector3(float.Parse(c[1]), float.Parse(c[2]), 0);
                for (int i = 1; i <= 5; i++)
                {
                    Input.mousePosition = de + (para - de) * (i / 5f);
                    Quadros(1);
                }
                break;
            // Without an earlier press the up flag is still set, but no OnMouseUp goes out, as
            // Motor skips a null target.
            case "release":
                Input.botaoUp = true;
                Motor.mouseUpEm = pressionado;
                pressionado = null;
                Quadros(1);
                break;
            case "click":
                Executar(new[] { "press", c[1] });
                Executar(new[] { "release" });
                break;
            // Only the button flags change, down in one frame and up in the next, with no
            // OnMouseDown or OnMouseUp. Two numbers give a screen point and one gives an object's
            // name; an unknown name runs no frame.
            case "tap":
                if (c.Length > 2) Input.mousePosition = new Vector3(float.Parse(c[1]), float.Parse(c[2]), 0);
                else if (Objeto(c[1]) != null) Input.mousePosition = NaTela(Objeto(c[1]));
                else return;
                Input.botaoDown = true;
                Quadros(1);
                Input.botaoUp = true;
                Quadros(1);
                break;
            // Two touches, mirrored about the screen's centre, move from d1 to d2 apart over ten
            // frames, then one frame has no touch. Motor never clears Input.toques, so that empty
            // array is what ends the pinch.
            case "pinch":
                float d1 = float.Parse(c[1]), d2 = float.Parse(c[2]);
                for (int i = 0; i < 10; i++)
                {
                    // From 100 to 300 the gap runs 100, 122.2, 144.4 and on, reaching 300 at i =
                    // 9.
                    float d = d1 + (d2 - d1) * i / 9f;
                    Input.toques = new[] { Toque(-d / 2), Toque(d / 2) };
                    Quadros(1);
                }
                Input.toques = new Touch[0];
                Quadros(1);
                break;
            case "key":
                // The name is matched without case, so escape works; a name not in KeyCode throws.
                // Motor drops the key after one frame.
                Input.teclas.Add((KeyCode)Enum.Parse(typeof(KeyCode), c[1], true));
                Quadros(1);
                break;
            case "yes":
            case "no":
                DialogManager.Instance.Responder(c[0] == "yes");
                Quadros(1);
                break;
            case "wait":
                // Seconds times Motor.fps, rounded, and at least one: 0.5 gives 15 frames and 0.01
                // gives 1. These are frames, not game time, so with Time.timeScale at 0 the frames
                // run but Time.time stays put.
                Quadros(Math.Max(1, (int)Math.Round(float.Parse(c[1]) * Motor.fps)));
                break;
            case "show":
                Mostrar(c.Length > 1 ? c[1] : string.Empty);
                Quadros(1);
                break;
            default:
                Console.WriteLine("unknown command: " + c[0]);
                break;
        }
    }

    private static void Quadros(int n)
    {
        for (int i = 0; i < n && !Motor.encerrado; i++) Motor.Quadro();
    }

    private static GameObject Objeto(string nome)
    {
        GameObject g = GameObject.Find(nome);
        if (!g) Console.WriteLine("no object " + nome);
        return g;
    }

    private static Touch Toque(float dx)
    {
        return new Touch { position = new Vector2(Screen.width / 2f + dx, Screen.height / 2f) };
    }

    // Where an object shows: its position seen from the camera, the screen's centre on the camera.
    private static Vector3 NaTela(GameObject g)
    {
        // The inverse of Camera.ScreenPointToRay: with the camera at (0, 0, -100), an object at
        // (100, 50) shows at (580, 370). The menu has no Camera, so there the result is the
        // position plus the centre.
        Vector3 p = g.transform.position + new Vector3(Screen.width / 2f, Screen.height / 2f, 0);
        foreach (GameObject cam in GameObject.cena)
        {
            if (cam.GetComponent<Camera>()) p = p - cam.transform.position;
        }
        return new Vector3(p.x, p.y, 0);
    }

    /// <summary>
    /// An object is listed when its name or its slash-joined path from the root starts with the
    /// prefix: btFacil's text child is btFacil/pontos, matched by both btFacil and pontos.
    /// </summary>
    private static void Mostrar(string prefixo)
    {
        foreach (GameObject g in GameObject.cena)
        {
            string caminho = g.name;
            for (Transform p = g.transform.parent; p; p = p.parent) caminho = p.name + "/" + caminho;
            if (!g.name.StartsWith(prefixo) && !caminho.StartsWith(prefixo)) continue;
            string s = caminho + ":";
            tk2dTextMesh texto = g.GetComponent<tk2dTextMesh>();
            if (texto) s += " text=\"" + texto.text + "\"";
            tk2dSprite sprite = g.GetComponent<tk2dSprite>();
            if (sprite) s += " sprite=" + sprite.sprite;
            Animation anim = g.animation;
            if (anim && anim.clipe != null)
            {
                // A clip whose name starts with hide, or one played at negative speed, reads
                // hidden. Show is checked only after that, so a show clip played backwards reads
                // hidden.
                s += " clip=" + anim.clipe + (anim.clipe.StartsWith("hide") || anim.sentido < 0 ? "(hidden)" : anim.clipe.StartsWith("show") ? "(shown)" : "");
            }
            if (g.renderer) s += " renderer=" + (g.renderer.enabled ? "on" : "off");
            if (g.collider) s += " collider=" + (g.collider.enabled ? "on" : "off");
            if (g.GetComponent<tk2dCamera>()) s += " zoom=" + g.GetComponent<tk2dCamera>().ZoomFactor.ToString("0.##");
            if (g.GetComponent<tk2dClippedSprite>()) s += " fill=" + g.GetComponent<tk2dClippedSprite>().ClipRect.height.ToString("0.##");
            s += " pos=" + g.transform.position;
            if (g.transform.localScale != Vector3.one) s += " scale=" + g.transform.localScale;
            Console.WriteLine(s);
        }
        Console.WriteLine("scene=" + Application.loadedLevelName + " screen=" + Est.telaAtual + " pontos=" + Est.pontos + " volume=" + AudioListener.volume);
    }

    /// <summary>
    /// The GameObject constructor runs each Awake at once, so Awake sees the object at the origin
    /// with no parent. With no parent, the local position is the world position.
    /// </summary>
    private static GameObject Criar(string nome, float x, float y, Transform pai, params Type[] tipos)
    {
        GameObject g = new GameObject(nome, tipos);
        g.transform.parent = pai;
        g.transform.localPosition = new Vector3(x, y, 0);
        return g;
    }

    private static GameObject CriarBotao(string nome, float x, float y, Transform pai = null)
    {
        GameObject g = Criar(nome, x, y, pai, typeof(tk2dSprite), typeof(Collider), typeof(Botao));
        g.collider.size = new Vector3(100, 60, 1);
        return g;
    }

    private static void CenaMenu(string servidor)
    {
        // url is set after the Awake of both Server and Menu, but before the first frame calls
        // Start.
        new GameObject("menu", typeof(Menu), typeof(Server)).GetComponent<Server>().url = servidor;
        foreach (string tela in new[] { "telaInicial", "telaTema", "telaRanking", "telaConquistas", "telaFinal", "circleDORLEZO" })
        {
            Criar(tela, 0, 0, null, typeof(Animation));
        }
        CriarBotao("btPlay", 0, -100).GetComponent<Botao>().up = true;
        string[] botoes = { "btFace", "btRanking", "btConquistas", "btVoltarTema", "btShare", "btReplay", "btMenu",
            "btRankingFinal", "btVoltarRanking", "btPrev", "btNext", "btVoltarConquistas", "btDorlezo", "btSomDORLEZO", "btSairDORLEZO" };
        // Fifteen buttons in one row at y -280, 60 apart from x -420 to 420. Their colliders
        // overlap, which does not matter here, as presses go to objects by name.
        for (int i = 0; i < botoes.Length; i++) CriarBotao(botoes[i], -420 + 60 * i, -280);
        for (int i = 0; i < 5; i++) CriarBotao("tema" + i, -340 + i * 170, -600);
        for (int i = 0; i < Conquistas.conquistas.Length; i++) CriarBotao("conq_" + i, 9999, 0);
        foreach (string nivel in new[] { "btFacil", "btMedio", "btDificil" })
        {
            Transform bt = CriarBotao(nivel, 0, -700).transform;
            Criar("star", 0, 0, bt, typeof(Renderer));
            Criar("pontos", 0, 0, bt, typeof(tk2dTextMesh));
            Criar("nivel", 0, 0, bt, typeof(tk2dTextMesh));
        }
        foreach (string texto in new[] { "pontosFinal", "temaTitle", "temaTxt", "descricao" }) Criar(texto, 0, 250, null, typeof(tk2dTextMesh));
        for (int i = 0; i < 5; i++) Criar("nomeTema" + i, -340 + i * 170, -100, null, typeof(tk2dTextMesh));
        for (int i = 0; i < 8; i++)
        {
            Transform rank = Criar("rank" + i, 1000, 120 - 50 * i, null, typeof(tk2dSprite)).transform;
            Criar("pos", -150, 0, rank, typeof(tk2dTextMesh));
            Criar("nome", 0, 0, rank, typeof(tk2dTextMesh));
            Criar("score", 150, 0, rank, typeof(tk2dTextMesh));
        }
    }

    // One builder for the five themes: the items are laid out on a grid inside the picture, nearer
    // the camera than the picture, and the interface rides on the camera.
    private static void CenaJogo()
    {
        new GameObject("main", typeof(Main), typeof(Interface));
        GameObject cam = new GameObject("MainCamera", typeof(Camera), typeof(tk2dCamera), typeof(AudioSource), typeof(Imagem));
        cam.transform.position = new Vector3(0, 0, -100);
        Transform hud = cam.transform;

        GameObject imagem = Criar("imagem", 0, 0, null, typeof(Collider));
        imagem.transform.position = Vector3.zero;
        imagem.layer = 9;
        imagem.collider.size = new Vector3(1440, 1248, 1);
        // Every item name from every level of the current theme, once each, plus dinossaur, which
        // is always there.
        List<string> nomes = new List<string> { "dinossaur" };
        foreach (DictionaryEntry nivel in (Hashtable)Est.itemD[Est.tema])
        {
            foreach (string nome in ((Hashtable)nivel.Value).Keys) if (!nomes.Contains(nome)) nomes.Add(nome);
        }
        // The ordinal sort fixes the grid whatever order the Hashtables give.
        nomes.Sort(StringComparer.Ordinal);
        for (int i = 0; i < nomes.Count; i++)
        {
            // Nine to a row, 100 apart from x -400, with rows 90 apart going down from y 225: i =
            // 10 goes to (-300, 135).
            GameObject item = Criar(nomes[i], -400 + 100 * (i % 9), 225 - 90 * (i / 9), imagem.transform, typeof(tk2dSprite), typeof(Collider), typeof(Item));
            // One unit nearer the camera: a ray from z -100 meets an item's box at 98.5 and the
            // picture's at 99.5, so Raycast picks the item.
            item.transform.localPosition += new Vector3(0, 0, -1);
            item.layer = 9;
            item.collider.size = new Vector3(60, 60, 1);
        }

        Criar("tempo", -400, 290, hud, typeof(tk2dTextMesh));
        Criar("pontos", 400, 290, hud, typeof(tk2dTextMesh));
        for (int i = 0; i < 6; i++)
        {
            Transform slot = Criar("item" + i, -375 + 150 * i, -300, hud, typeof(tk2dTextMesh)).transform;
            Criar("feito", 0, 0, slot, typeof(tk2dSprite));
        }
        Criar("fundoDica", 455, -200, hud, typeof(tk2dClippedSprite));
        Criar("interDica", 455, -200, hud, typeof(tk2dClippedSprite));
        Criar("brilhoBt", 455, -200, hud);
        GameObject block = Criar("block", 0, 0, hud, typeof(Collider));
        block.layer = 9;
        block.collider.size = new Vector3(960, 640, 1);
        foreach (string nome in new[] { "circleDica", "certo", "bloqueioPause" }) Criar(nome, 1500, 0, null);
        Criar("victory", -2000, 0, null, typeof(Renderer)).renderer.enabled = false;
        foreach (string nome in new[] { "erro", "gameOver", "circleDORLEZO" }) Criar(nome, 0, 0, null, typeof(Animation));
        CriarBotao("btSomDORLEZO", -455, 200, hud);
        CriarBotao("btDica", 455, -200, hud);
        CriarBotao("btPause", 455, 200, hud);
        CriarBotao("btDorlezo", -455, 0, hud);
        CriarBotao("btSairDORLEZO", -455, -100, hud);
        CriarBotao("btMenuPause", 0, 100, hud);
        CriarBotao("btReplayFim", -100, -100, hud);
        CriarBotao("btMenuFim", 100, -100, hud);
    }
}
