// Stand-in for the iTween plug-in: moves or scales an object in a straight line, over game time,
// from where it is to the values given. A key left out keeps its value.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
    private bool escala, local;
    private Vector3 de, para;
    private float duracao, decorrido;

    public static Hashtable Hash(params object[] args)
    {
        Hashtable h = new Hashtable();
        for (int i = 0; i < args.Length; i += 2) h[args[i]] = args[i + 1];
        return h;
    }

    public static void MoveTo(GameObject target, Hashtable args)
    {
        bool local = args.ContainsKey("islocal") && (bool)args["islocal"];
        Vector3 atual = local ? target.transform.localPosition : target.transform.position;
        Iniciar(target, false, local, atual, Valores(args, atual), args);
    }

    public static void ScaleTo(GameObject target, Hashtable args)
    {
        Vector3 atual = target.transform.localScale;
        Iniciar(target, true, false, atual, Valores(args, atual), args);
    }

    public static void ScaleFrom(GameObject target, Hashtable args)
    {
        Vector3 atual = target.transform.localScale;
        Vector3 de = Valores(args, atual);
        target.transform.localScale = de;
        Iniciar(target, true, false, de, atual, args);
    }

    private static Vector3 Valores(Hashtable args, Vector3 v)
    {
        return new Vector3(Valor(args, "x", v.x), Valor(args, "y", v.y), Valor(args, "z", v.z));
    }

    private static float Valor(Hashtable args, string chave, float padrao)
    {
        return args.ContainsKey(chave) ? Convert.ToSingle(args[chave]) : padrao;
    }

    // A new tween of the same kind on an object takes the place of the one running there.
    private static void Iniciar(GameObject alvo, bool escala, bool local, Vector3 de, Vector3 para, Hashtable args)
    {
        foreach (Component c in alvo.componentes.ToArray())
        {
            if (c is iTween && ((iTween)c).escala == escala) Motor.Destruir(c);
        }
        iTween novo = alvo.AddComponent<iTween>();
        novo.escala = escala;
        novo.local = local;
        novo.de = de;
        novo.para = para;
        novo.duracao = Valor(args, "time", 1f);
    }

    void Update()
    {
        decorrido += Time.deltaTime;
        float f = duracao > 0 ? Math.Min(decorrido / duracao, 1f) : 1f;
        Vector3 v = de + (para - de) * f;
        if (escala) transform.localScale = v;
        else if (local) transform.localPosition = v;
        else transform.position = v;
        if (f >= 1f) Motor.Destruir(this);
    }
}
