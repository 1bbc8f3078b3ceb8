/*
 * Clickable hidden object. setItem makes a wanted item its own parent and adopts up to three parts
 * named name_0 to name_2. A click on any of those parts therefore reaches the same Clickou, which
 * asks Main.Achou and then animates the find.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;


public class Item : MonoBehaviour {

    public tk2dSprite sprite;
    public Item parent;
    public List<Item> childs;
    public bool podeRemover = true;

    public string realName = string.Empty;

    // Use this for initialization
    void Start()
    {
        sprite = GetComponent<tk2dSprite>();
    }

    public void setItem(string rn)
    {
        realName = rn;
        parent = this;
        childs = new List<Item>();

        for (int i = 0; i < 3; i++)
        {
            GameObject child = GameObject.Find(name + "_" + i);
            if (child)
            {
                childs.Add(child.GetComponent<Item>());
                child.GetComponent<Item>().parent = this;
            }
        }
    }

    public bool OnMouseDownZ()
    {
        // The dinosaur answers for itself. An Item that was never set up has no parent and reports
        // the click as a miss.
        if (name == "dinossaur") return Clickou();
        else if (!parent) return false;
        else return parent.Clickou();
    }

    public bool Clickou()
    {
        print(transform.name);
        if(!Est.main.Achou(transform)) return false;

        if (podeRemover)
        {

            // A found item pops to 1.25 scale, then shrinks to nothing once the pop ends. Items
            // with podeRemover false are greyed out together with their parts instead.
            iTween.ScaleTo(gameObject, iTween.Hash("x", 1.25f, "y", 1.25f, "time", 0.3f));

            setTimeout(delegate {
                iTween.ScaleTo(gameObject, iTween.Hash("x", 0, "y", 0, "time", 1.5f));
            }, 0.31f);

        }
        else
        {
            sprite.color = new Color(0.5f, 0.5f, 0.5f, 1);
            foreach (Item item in childs)
            {
                item.sprite.color = new Color(0.5f, 0.5f, 0.5f, 1);
            }
        }
        return true;
    }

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
