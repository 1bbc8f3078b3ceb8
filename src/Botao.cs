/*
 * Turns clicks on sprite buttons into calls by reflection: the GameObject's name selects a
 * non-public method of this component, so a button's action is chosen by naming its object.
 * Handlers mostly set shared state on Est (theme, difficulty, language, sound), then call Est.menu
 * or Est.main or load a scene. Screen changes hide one Interface element and show the next after a
 * delay through setTimeout, a coroutine on this same component.
 */
using System;
using System.Collections;
using System.Reflection;
using UnityEngine;

public class Botao : MonoBehaviour
{
    private tk2dSprite bg;
    private string spriteName;
    /// <summary>
    /// When true, releasing the mouse also calls the method named after the object plus "_up"; such
    /// a method must exist, as btPlay_up does for btPlay.
    /// </summary>
    public bool up;
    /// <summary>
    /// Per-instance toggle for circleDORLEZO; it starts false, so the first press shows the
    /// element.
    /// </summary>
    private bool dorlezoOn = false;
    private void Start()
    {
        DialogManager.Instance.SetLabel("Ok", "Cancelar", "Sair");
    }
    public void OnMouseDown()
    {
        // Plays the attached AudioSource, if any, before the action runs.
        if (audio)
        {
            audio.Play();
        }
        // A name without underscores maps straight to a parameterless method, e.g. btPause calls
        // btPause(). A name like conq_3 splits into conq and the int 3; any third part is ignored,
        // and a non-numeric second part makes int.Parse throw. Only non-public instance methods
        // are found, so handlers must stay private.
        if (name.Split('_').Length == 1)
        {
            MethodInfo method = GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic);
            method.Invoke(this, null);
        }
        else
        {
            string[] split = name.Split('_');
            string methodName = split[0];
            int n = int.Parse(split[1]);
            MethodInfo method = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.NonPublic);
            method.Invoke(this, new object[] { n });
        }
    }
    public void OnMouseDownZ()
    {
    }
    private void OnMouseUp()
    {
        if (!up)
        {
            return;
        }
        MethodInfo method = GetType().GetMethod(name + "_up", BindingFlags.Instance | BindingFlags.NonPublic);
        method.Invoke(this, null);
    }
    private void btDica()
    {
        Est.main.Dica();
    }
    private void btPause()
    {
        Est.main.PausaGame();
    }
    private void btPlay()
    {
        Est.menu.onDragPlay = true;
    }
    private void btPlay_up()
    {
        // Release side of the drag started in btPlay: a world x above 180 picks English (lingua
        // 0), below -180 picks Spanish (lingua 1), and anywhere between does nothing.
        if (transform.position.x > 180f)
        {
            Est.menu.RegistrarEvento(Menu.Eventos.English);
            Est.lingua = 0;
            Interface.hideElement("telaInicial", 1f);
            Est.menu.TelaTema();
        }
        if (transform.position.x < -180f)
        {
            Est.menu.RegistrarEvento(Menu.Eventos.Spanish);
            Est.lingua = 1;
            Interface.hideElement("telaInicial", 1f);
            Est.menu.TelaTema();
        }
    }
    private void btRanking()
    {
        // A stored Facebook id longer than one character counts as logged in; with the empty
        // default the player is sent to connect instead.
        if (PlayerPrefs.GetString("idFacebook", string.Empty).Length > 1)
        {
            Est.menu.RegistrarEvento(Menu.Eventos.Ranking);
            Interface.hideElement("telaInicial", 1f);
            Est.menu.Ranking();
        }
        else
        {
            Est.menu.ConectarFace();
        }
    }
    private void btConquistas()
    {
        Est.menu.RegistrarEvento(Menu.Eventos.Conquistas);
        Est.menu.ConquistasMenu();
    }
    private void btFace()
    {
        // When logged in, this clears every stored Facebook field, restores the logged-out sprite
        // on the object named btFace, then logs out; otherwise it starts a connection.
        if (PlayerPrefs.GetString("idFacebook", string.Empty).Length > 1)
        {
            PlayerPrefs.SetString("idFacebook", string.Empty);
            PlayerPrefs.SetString("emailFacebook", string.Empty);
            PlayerPrefs.SetString("nomeFacebook", string.Empty);
            PlayerPrefs.SetInt("id", 0);
            GameObject.Find("btFace").GetComponent<tk2dSprite>().SetSprite("BTN-facebook");
            FB.Logout();
        }
        else
        {
            Est.menu.ConectarFace();
        }
    }
    private void tema0()
    {
        // The theme string later builds the scene name in btReplay and btReplayFim, e.g. "praca"
        // loads game_praca.
        Est.tema = "praca";
        Est.menu.EscolheDificuldade(0);
    }
    private void tema1()
    {
        Est.tema = "quarto";
        Est.menu.EscolheDificuldade(1);
    }
    private void tema2()
    {
        Est.tema = "shopping";
        Est.menu.EscolheDificuldade(2);
    }
    private void tema3()
    {
        Est.tema = "mercado";
        Est.menu.EscolheDificuldade(3);
    }
    private void tema4()
    {
        Est.tema = "departamento";
        Est.menu.EscolheDificuldade(4);
    }
    private void btFacil()
    {
        Est.nivel = "facil";
        Est.menu.AbreGame();
    }
    private void btMedio()
    {
        Est.nivel = "medio";
        Est.menu.AbreGame();
    }
    private void btDificil()
    {
        Est.nivel = "dificil";
        Est.menu.AbreGame();
    }
    private void btVoltarTema()
    {
        // An empty Est.tema returns to the start screen; otherwise TelaTema is called. The 0.3
        // second delay lets the hide animation start before the next screen appears.
        if (Est.tema == string.Empty)
        {
            Interface.hideElement("telaTema", 1f);
            setTimeout(delegate {
                Interface.showElement("telaInicial", 1f);
            }, 0.3f);
        }
        else
        {
            Interface.hideElement("telaTema", 1f);
            setTimeout(delegate {
                Est.menu.TelaTema();
            }, 0.3f);
        }
    }
    private void btShare()
    {
        // tentouPublicar blocks repeat shares until btReplay, btMenu, btMenuPause or
        // btRankingFinal clears it.
        if (Est.menu.tentouPublicar)
        {
            return;
        }
        Est.menu.ShareFacebook();
    }
    private void btReplay()
    {
        Est.menu.tentouPublicar = false;
        Interface.hideElement("telaFinal", 1f);
        setTimeout(delegate {
            Application.LoadLevel("game_" + Est.tema);
        }, 0.5f);
    }
    private void btMenu()
    {
        Est.menu.tentouPublicar = false;
        GameObject.Find("telaFinal").animation.Play("hidetelaFinal");
        Est.menu.TelaTema();
    }
    private void btMenuPause()
    {
        Est.menu.tentouPublicar = false;
        Est.main.gameOver = true;
        GameObject.Find("bloqueioPause").transform.position = new Vector3(0f, 10000f, -57f);
        Application.LoadLevel("menu");
    }
    private void btRankingFinal()
    {
        Est.menu.tentouPublicar = false;
        if (PlayerPrefs.GetString("idFacebook", string.Empty).Length > 1)
        {
            Est.menu.RegistrarEvento(Menu.Eventos.Ranking);
            Interface.hideElement("telaFinal", 1f);
            Est.menu.Ranking();
        }
        else
        {
            Est.menu.ConectarFace();
        }
    }
    private void btReplayFim()
    {
        Application.LoadLevel("game_" + Est.tema);
    }
    private void btMenuFim()
    {
        Application.LoadLevel("menu");
    }
    private void btVoltarRanking()
    {
        // Menu.pode gates leaving the ranking screen; while it is false the press is ignored.
        if (!Menu.pode)
        {
            return;
        }
        Interface.hideElement("telaRanking", 1f);
        setTimeout(delegate {
            Interface.showElement("telaInicial", 1f);
        }, 0.3f);
    }
    private void btPrev()
    {
        Est.menu.PassaRanking(-1);
    }
    private void btNext()
    {
        Est.menu.PassaRanking(1);
    }
    private void btVoltarConquistas()
    {
        Interface.hideElement("telaConquistas", 1f);
        setTimeout(delegate {
            Interface.showElement("telaInicial", 1f);
        }, 0.3f);
    }
    private void conq(int n)
    {
        Debug.LogWarning("conq " + n);
        Est.menu.SelectConquista(n);
    }
    private void btDorlezo()
    {
        if (dorlezoOn)
        {
            Interface.hideElement("circleDORLEZO", 1f);
        }
        else
        {
            Interface.showElement("circleDORLEZO", 1f);
        }
        dorlezoOn = !dorlezoOn;
    }
    private void btSomDORLEZO()
    {
        Est.som = !Est.som;
        // Mutes or restores all audio through the global listener volume and swaps the button
        // sprite to match.
        AudioListener.volume = Est.som ? 1f : 0f;
        GetComponent<tk2dSprite>().SetSprite(Est.som ? "BTN-som" : "BTN-som-off");
    }
    private void btSairDORLEZO()
    {
        Application.Quit();
    }
    public void setTimeout(Action a, float tempo)
    {
        // The coroutine belongs to this component, so if the button is destroyed or disabled
        // before the delay ends, the action never runs.
        StartCoroutine(SETTIMEOUT(a, tempo));
    }
    public IEnumerator SETTIMEOUT(Action a, float tempo)
    {
        yield return new WaitForSeconds(tempo);
        a();
    }
}
