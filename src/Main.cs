/*
 * Runs one round of the hidden-object game and keeps its saved progress. NovaPartida builds a pool
 * of findable objects for Est.tema and Est.nivel and keeps six random ones in slots shown by
 * Est.inter. Clicks from Item arrive through Achou, which scores the find, marks the slot and
 * later refills it. Update counts down the clock, charges the hint used by Dica and calls Perdeu
 * at zero. 17 finds lead to Venceu, which saves best scores, unlocks the next level and returns to
 * the menu.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;
using MiniJSON;

public class Main : MonoBehaviour {

    private List<Transform> itens;
    private List<Transform> currentItens;
    private int numColetados = 0;

    public float tempoRestante = 0f;
    public float tempoToDica;
    public float tempoDica;

    public float danger = 0f;

    public Transform curentDica;

    public bool faceInit = false;

    public bool gameOver;

    /// <summary>
    /// Registered in Awake so that Imagem and Item can reach Est.main from their own Start.
    /// </summary>
    void Awake()
    {
        faceInit = false;
        Est.main = this;
    }

	/// <summary>
	/// Start this instance.
	/// </summary>

    void Start()
    {
        DialogManager.Instance.SetLabel("Ok", "Cancelar", "Sair");
        Est.main = this;
        Est.menu.RegistrarEvento(Menu.Eventos.AbrirJogo);

        tempoRestante = 100f;
        tempoDica = 30f;

        GameObject.Find("btSomDORLEZO").GetComponent<tk2dSprite>().SetSprite(Est.som ? "BTN-som" : "BTN-som-off");

        // Deferred so the scene's Start methods have run first, including Interface.Start, which
        // builds the slot arrays that NovaPartida fills.
        setTimeout(delegate
        {
            NovaPartida();
        }, 0.05f);
    }

    public void NovaPartida()
    {
        Est.pontos = 0f;
        danger = 0;

		PlayerPrefs.SetInt("numPartidas",PlayerPrefs.GetInt("numPartidas",0) + 1);
		TestaConquistasTipo("jogar");
		

        GameObject.Find("brilhoBt").transform.localScale = Vector3.zero;

        curentDica = null;

        tempoRestante = 120f;

        itens = new List<Transform>();
        currentItens = new List<Transform>();

        // Every transform under imagem is a candidate. Only names listed for the current theme and
        // level join the pool, and each list entry is an array of display names indexed by
        // Est.lingua.
        Transform[] osItens = GameObject.Find("imagem").transform.GetComponentsInChildren<Transform>();

        Hashtable itensLista = (Hashtable)((Hashtable)Est.itemD[Est.tema])[Est.nivel];
        for (int i = 0; i < osItens.Length; i++)
        {
            if (itensLista.ContainsKey(osItens[i].name))
            {
                itens.Add(osItens[i]);
                osItens[i].GetComponent<Item>().setItem(UppercaseFirst(((string[])itensLista[osItens[i].name])[Est.lingua]));
            }
        }

        // Fills six slots by drawing without replacement. If the pool has fewer than six items,
        // the remaining slots stay null.
        for (int i = 0; i < 6; i++)
        {
            currentItens.Add(null);
            updateItemAtPos(i);
        }

        Est.inter.updateItens(currentItens);
    }

    // Uppercase first letters of a string
    private string UppercaseFirst(string s)
    {
        // Needs at least one character. The rest of the string is kept as it is.
        return Char.ToUpper(s[0]) + s.Substring(1);
    }

    //pega um objeto
    public bool Achou(Transform item)
    {
        print("item " + item);
        if (item.name == "dinossaur")
        {
            Est.pontos += 300;
            // check save
			TestaConquistasTipo("dino");
            // dinos holds one flag per theme and level. A shorter or missing string is reset to
            // zeros first.
            if (PlayerPrefs.GetString("dinos").Length < 15) PlayerPrefs.SetString("dinos", "000000000000000");

            char[] dinos = PlayerPrefs.GetString("dinos").ToCharArray();
            // Example: theme index 2, with three levels and level index 1, sets character 7.
            dinos[Est.temas.IndexOf(Est.tema)*Est.niveis.Count + Est.niveis.IndexOf(Est.nivel)] = '1';

            PlayerPrefs.SetString("dinos", new string(dinos));
			TestaConquistasTipo("dino");
        }
        else
        {
            // Only items currently in a slot count. Items already found or not yet drawn return
            // false, and Imagem shows that as a miss.
            int pos = currentItens.IndexOf(item);
            if (pos < 0) return false;

            // If the hint circle marks this item, the hint is cleared and the circle is moved off
            // screen.
            if (curentDica == currentItens[pos])
            {
                curentDica = null;
                GameObject.Find("circleDica").transform.position = Vector3.one * 99999;
            }

            currentItens[pos] = null;
            numColetados++;

            Est.inter.markItem(pos);
            // With 83.7 s left, the find is worth 83 points.
            Est.pontos += Mathf.Floor(tempoRestante*1);

            // The slot is refilled after 1.5 s, so the found mark stays visible. Winning takes 17
            // finds across refills, once, and not after the game is over.
            setTimeout(delegate {
                updateItemAtPos(pos);
                Est.inter.updateItens(currentItens);
                print(numColetados);
                if (numColetados >= 17 && !gameOver) Venceu();

            }, 1.5f);
        }

        // A correct pick lowers the rapid-click penalty built up in Imagem.
        danger -= 1;

        // ACERTO AQUI!!!
        setTimeout(delegate {
            GameObject.Find("certo").transform.position = item.position + new Vector3(0, 0, -20);
        }, 0.2f);

        // Together with the call above, this shows the check marker at the item from 0.2 s to 0.9
        // s after the find.
        setTimeout(delegate {
            GameObject.Find("certo").transform.position = new Vector3(1500f, 0, -20);
        }, 0.9f);

        return true;
    }

    private void updateItemAtPos(int p)
    {
        // With an empty pool the slot keeps its current value, which after a find is null.
        if (itens.Count == 0) return;
        int ran = UnityEngine.Random.Range(0, itens.Count);
        currentItens[p] = itens[ran];
        itens.RemoveAt(ran);
    }
	
	// Update is called once per frame
	void Update () {
        if (gameOver) return;

        tempoRestante -= Time.deltaTime;

        // Time.deltaTime is zero while paused, so the clock stops too.
        if (tempoRestante <= 0)
        {
            Perdeu();
            return;
        }
		
		if(Input.GetKeyDown(KeyCode.Escape))
		{
			PausaGame ();
		}

        // The charge grows until it passes tempoDica, then is capped there and the hint button
        // glows. Dica needs the charge full.
        if (tempoToDica > tempoDica)
        {
            tempoToDica = tempoDica;
            GameObject.Find("brilhoBt").transform.localScale = Vector3.one;
        }
        else
        {
            tempoToDica += Time.deltaTime;
        }
    }

    public void PausaGame ()
	{
		Time.timeScale = 0;
        
		// Time stays frozen until the dialog is answered. Both answers restore timeScale, and a
		// yes returns to the menu's start screen.
		DialogManager.Instance.ShowSelectDialog("Deseja abandonar o jogo?", delegate(bool result)
        {
            if (result)
            {
                Time.timeScale = 1;
                Est.toTela = "telaInicial";
                Application.LoadLevel("menu");
            }else{
				Time.timeScale = 1;
			}
        });
		
	}

    public void Venceu()
    {
        print(Est.tema + " " + Est.nivel + " " + Est.lingua);
        // Est.progress[theme][level][language] holds the best score. It is parsed through
        // ToString, so any number type stored in the table works.
        float pontosMelhor = float.Parse(((IList)((IDictionary)Est.progress[Est.tema])[Est.nivel])[Est.lingua].ToString());
        if (Est.pontos > pontosMelhor)
        {
            ((IList)((IDictionary)Est.progress[Est.tema])[Est.nivel])[Est.lingua] = Est.pontos;
        }
        // A negative score marks a locked level. Winning facil unlocks medio, and winning medio
        // unlocks dificil, by setting the score to 0.
        if (Est.nivel == "facil")
        {
            float pontosMelhorM = float.Parse(((IList)((IDictionary)Est.progress[Est.tema])["medio"])[Est.lingua].ToString());
            if (pontosMelhorM < 0)
            {
                ((IList)((IDictionary)Est.progress[Est.tema])["medio"])[Est.lingua] = 0;
            }
        }
        if (Est.nivel == "medio")
        {
            float pontosMelhorH = float.Parse(((IList)((IDictionary)Est.progress[Est.tema])["dificil"])[Est.lingua].ToString());
            if (pontosMelhorH < 0)
            {
                ((IList)((IDictionary)Est.progress[Est.tema])["dificil"])[Est.lingua] = 0;
            }
        }

        // The whole progress table is saved as JSON under the key progress.
        PlayerPrefs.SetString("progress", Json.Serialize(Est.progress));

		TestaConquistasTipo("tema");
		TestaConquistasTipo("nivel");

        Transform vicO = GameObject.Find("victory").transform;
        vicO.renderer.enabled = true;

        // gameOver stops Update here and in Imagem, and blocks a second win from a refill that is
        // still pending.
        gameOver = true;

        tempoRestante = 0f;

        // After 1 s the victory banner slides to x 0 over 0.8 s, and the menu's final screen loads
        // 0.85 s later.
        setTimeout(delegate
        {
            iTween.MoveTo(vicO.gameObject, iTween.Hash("x", 0, "time", 0.8f));

            setTimeout(delegate
            {
                Est.toTela = "telaFinal";
                Application.LoadLevel("menu");
            }, 0.85f);
        }, 1f);
        
    }

	void TestaConquistasTipo(string tipo)
	{
		// Checks every achievement of one type. Granting just rewrites a flag, so checking again
		// does no harm.
		for(int i = 0;i<Conquistas.conquistas.Length;i++)
		{
			if((string)Conquistas.conquistas[i]["type"] == tipo)
			{
				TestaConquistas(i);
			}
		}
	}
	void TestaConquistas(int codC)
	{
		Hashtable c = Conquistas.conquistas[codC];
		
		int numA = (int)c["numA"];
		string temaC = (string)c["tema"];
		
		switch((string)c["type"])
		{
			case "dino":
				// Splitting on '1' gives one more part than there are '1's. "0101" gives 3 parts,
				// so the check passes for numA up to 2.
				if(PlayerPrefs.GetString("dinos").Split('1').Length  >= numA+1) GanhaConquista(codC);
			break;
			case "tema":
				// A theme achievement needs a positive best score on that theme's dificil level.
				if(float.Parse(((IList)((IDictionary)Est.progress[temaC])["dificil"])[Est.lingua].ToString()) > 0) GanhaConquista(codC);
			break;
			case "nivel":
				// Here the achievement's tema field names a level, which must have a positive
				// score in all five listed themes.
				bool venceuTema = true;
				
				if(float.Parse(((IList)((IDictionary)Est.progress["praca"])[temaC])[Est.lingua].ToString()) <= 0) venceuTema = false;
				if(float.Parse(((IList)((IDictionary)Est.progress["departamento"])[temaC])[Est.lingua].ToString()) <= 0) venceuTema = false;
				if(float.Parse(((IList)((IDictionary)Est.progress["quarto"])[temaC])[Est.lingua].ToString()) <= 0) venceuTema = false;
				if(float.Parse(((IList)((IDictionary)Est.progress["shopping"])[temaC])[Est.lingua].ToString()) <= 0) venceuTema = false;
				if(float.Parse(((IList)((IDictionary)Est.progress["mercado"])[temaC])[Est.lingua].ToString()) <= 0) venceuTema = false;
				
				if(venceuTema) GanhaConquista(codC);
				
			break;
			case "jogar":
				// Compares against the game count, which NovaPartida increments before calling
				// this.
				if(PlayerPrefs.GetInt("numPartidas",0) >= numA) GanhaConquista(codC);
			break;
		}
	}
	
	void GanhaConquista(int numC)
	{
		print("GanhaConquista " + numC);
		// Stored under conq plus the index, set to 1. Granting again writes the same value.
		PlayerPrefs.SetInt("conq" + numC,1);
	}

    /// <summary>
    /// essa função define o que acontece quando o jogador perde
    /// </summary>
    public void Perdeu()
    {
        Est.menu.RegistrarEvento(Menu.Eventos.GameOver);
        gameOver = true;

        tempoRestante = 0;

        Interface.showElement("gameOver");
    }

    public void Dica() {
        // Usable only when fully charged. It resets the charge and circles the first non-null
        // slot, and moves nothing if every slot is empty.
        if (tempoToDica >= tempoDica)
        {
            tempoToDica = 0f;
            GameObject.Find("brilhoBt").transform.localScale = Vector3.zero;

            for (int i = 0; i < 6; i++)
            {
                if (currentItens[i] != null)
                {
                    GameObject.Find("circleDica").transform.position = currentItens[i].position + new Vector3(0, 0, -10);
                    curentDica = currentItens[i];
                    break;
                }
            }
        }
    }

    /// <summary>
    /// The same coroutine delay as in Imagem: actions use scaled time and run on this object.
    /// </summary>
    public void setTimeout(Action a, float tempo)
    {
        StartCoroutine(SETTIMEOUT(a, tempo));
    }
    public IEnumerator SETTIMEOUT(Action a, float tempo)
    {
        yield return new WaitForSeconds(tempo);
        a();
    }
}
