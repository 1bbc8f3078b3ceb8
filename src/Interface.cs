/*
 * Drives the in-game HUD: the score, an mm:ss timer, the hint charge bar and six item-name slots
 * with found marks. Awake publishes the instance as Est.inter. Main pushes slot changes through
 * updateItens and markItem, while Update polls Est and Est.main every frame. The static show and
 * hide helpers play a popup's show clip forward or backward.
 */
using UnityEngine;
using System.Collections.Generic;
using MiniJSON;

public class Interface : MonoBehaviour {
    private tk2dTextMesh tempoT;
    private tk2dTextMesh pontosT;

    private tk2dClippedSprite fundoDica;
    private tk2dClippedSprite interDica;

    private tk2dTextMesh[] itensT;
    private tk2dSprite[] itensMark;

    void Awake()
    {
        Est.inter = this;
    }

	// Use this for initialization
	void Start () {
        // Parks the pause blocker far above the view. Imagem ignores taps while the blocker sits
        // at y 0.
        GameObject.Find("bloqueioPause").transform.position = new Vector3(0, 10000, -57);

        tempoT = GameObject.Find("tempo").GetComponent<tk2dTextMesh>();
        pontosT = GameObject.Find("pontos").GetComponent<tk2dTextMesh>();

        fundoDica = GameObject.Find("fundoDica").GetComponent<tk2dClippedSprite>();
        interDica = GameObject.Find("interDica").GetComponent<tk2dClippedSprite>();

        itensT = new tk2dTextMesh[6];
        itensMark = new tk2dSprite[6];
        // Slots are found by the names item0 to item5, and each slot needs a child named feito for
        // its found mark.
        for (int i = 0; i < 6; i++)
        {
            Transform item = GameObject.Find("item" + i).transform;
            itensT[i] = item.GetComponent<tk2dTextMesh>();
            itensMark[i] = item.Find("feito").GetComponent<tk2dSprite>();
        }
    }
	
	// Update is called once per frame
    void Update()
    {
        pontosT.text = Est.pontos.ToString();

        // Example: with 75.4 s left, m = 1 and s = 15, shown as 01:15.
        float s = Mathf.Floor(Est.main.tempoRestante % 60);
        float m = Mathf.Floor(Est.main.tempoRestante / 60);

        string sS = (s < 10 ? "0" : "") + s;
        string sM = (m < 10 ? "0" : "") + m;
        tempoT.text = sM + ":" + sS;

        // Both hint sprites are clipped vertically to the charge fraction, so they grow from empty
        // to full as Main raises tempoToDica.
        fundoDica.ClipRect = new Rect(0, 0, 1, Est.main.tempoToDica / Est.main.tempoDica);
        interDica.ClipRect = new Rect(0, 0, 1, Est.main.tempoToDica / Est.main.tempoDica);
    }

    public void updateItens(List<Transform> itens)
    {
        for (int i = 0; i < itens.Count; i++)
        {
            // Null slots are skipped, so a just-found slot keeps its name and white mark until
            // Main refills it.
            if (itens[i] == null) continue;
            itensT[i].text = itens[i].GetComponent<Item>().realName;
            itensT[i].color = new Color(0.1f, 0.15f, 0.2f);
            itensMark[i].transform.localScale = Vector3.zero;
        }
    }
    public void markItem(int pos)
    {
        itensT[pos].color = new Color(1, 1, 1);
        itensMark[pos].transform.localScale = Vector3.one;
    }

    // Mostra o pop-up de vitória, derrota, ou de parabeins
    public static void showElement(string ele, float s = 1f)
    {
        Animation anim = GameObject.Find(ele).animation;
		Est.telaAtual = ele;
        Time.timeScale = 1f;
        anim["show" + ele].speed = 1f * s;
        anim["show" + ele].time = 0f;
        anim.Play("show" + ele);
    }
    // Esconde o pop-up
    public static void hideElement(string ele, float s = 1f)
    {
        Animation anim = GameObject.Find(ele).animation;


        // Playing the show clip backward from its end reverses the popup. s scales the speed.
        anim["show" + ele].speed = -1f * s;
        anim["show" + ele].time = anim["show" + ele].length;
        anim.Play("show" + ele);
    }
}
