// Stand-in for Unity's player loop: the host steps it one frame at a time (Quadro), sets the
// input of the next frame and builds each scene through construirCena.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    internal static class Motor
    {
        internal const float fps = 30f;
        internal static Action<string> construirCena;
        internal static string cenaPedida;
        internal static bool encerrado;
        internal static GameObject mouseDownEm, mouseUpEm;

        private class Rotina
        {
            public MonoBehaviour dono;
            public IEnumerator passos;
            public float ate;
        }

        private static List<MonoBehaviour> comportamentos = new List<MonoBehaviour>();
        private static List<Rotina> rotinas = new List<Rotina>();
        private static Dictionary<string, MethodInfo> metodos = new Dictionary<string, MethodInfo>();

        internal static void Acordar(Component c)
        {
            MonoBehaviour b = c as MonoBehaviour;
            if (b == null) return;
            comportamentos.Add(b);
            Chamar(b, "Awake");
        }

        internal static void Destruir(Component c)
        {
            c.destruido = true;
            c.gameObject.componentes.Remove(c);
            comportamentos.Remove(c as MonoBehaviour);
        }

        internal static void IniciarRotina(MonoBehaviour dono, IEnumerator passos)
        {
            Avancar(new Rotina { dono = dono, passos = passos });
        }

        // Runs the coroutine up to its next yield: WaitForSeconds waits in scaled time, anything
        // else (a WWW, whose answer is already in) resumes next frame.
        private static void Avancar(Rotina r)
        {
            try
            {
                if (!r.passos.MoveNext()) return;
            }
            catch (Exception e)
            {
                Falhou(e);
                return;
            }
            WaitForSeconds espera = r.passos.Current as WaitForSeconds;
            r.ate = Time.time + (espera != null ? espera.segundos : 0f);
            rotinas.Add(r);
        }

        internal static void Chamar(MonoBehaviour b, string nome)
        {
            string chave = b.GetType().FullName + "." + nome;
            MethodInfo m;
            if (!metodos.TryGetValue(chave, out m))
            {
                m = b.GetType().GetMethod(nome, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                metodos[chave] = m;
            }
            if (m == null) return;
            try
            {
                m.Invoke(b, null);
            }
            catch (TargetInvocationException e)
            {
                Falhou(e.InnerException);
            }
        }

        // As in Unity, an exception in a script is logged and the game goes on.
        private static void Falhou(Exception e)
        {
            Console.WriteLine("Exception: " + e);
        }

        internal static void Quadro()
        {
            Time.deltaTime = Time.timeScale / fps;
            Time.time += Time.deltaTime;

            foreach (MonoBehaviour b in comportamentos.ToArray())
            {
                if (b.iniciado || b.destruido) continue;
                b.iniciado = true;
                Chamar(b, "Start");
            }
            Enviar(mouseDownEm, "OnMouseDown");
            Enviar(mouseUpEm, "OnMouseUp");
            foreach (MonoBehaviour b in comportamentos.ToArray())
            {
                if (b.iniciado && !b.destruido) Chamar(b, "Update");
            }

            List<Rotina> agora = rotinas;
            rotinas = new List<Rotina>();
            foreach (Rotina r in agora)
            {
                if (!r.dono) continue;
                if (r.ate > Time.time) rotinas.Add(r);
                else Avancar(r);
            }

            mouseDownEm = mouseUpEm = null;
            Input.botaoDown = Input.botaoUp = false;
            Input.teclas.Clear();

            if (cenaPedida != null) Carregar();
        }

        // The input messages go to the object's behaviours while its collider, if it has one, is on.
        private static void Enviar(GameObject alvo, string mensagem)
        {
            if (!alvo || (alvo.collider && !alvo.collider.enabled)) return;
            foreach (Component c in alvo.componentes.ToArray())
            {
                if (c is MonoBehaviour) Chamar((MonoBehaviour)c, mensagem);
            }
        }

        // Application.LoadLevel at the end of the frame: every object goes, then the host builds
        // the named scene.
        private static void Carregar()
        {
            string nome = cenaPedida;
            cenaPedida = null;
            foreach (MonoBehaviour b in comportamentos.ToArray()) Chamar(b, "OnDestroy");
            foreach (GameObject g in GameObject.cena)
            {
                g.destruido = true;
                foreach (Component c in g.componentes) c.destruido = true;
            }
            GameObject.cena.Clear();
            comportamentos.Clear();
            rotinas.Clear();
            Application.loadedLevelName = nome;
            construirCena(nome);
        }
    }
}
