/*
 * Each request is an action name plus a form. A subclass constructor sets acao and adds its own
 * fields to the form that Req creates. Server.SEND then posts that form to url followed by acao,
 * so acao is always the last part of the address.
 */
using UnityEngine;

namespace Requests
{
    /// <summary>
    /// A request to the game's server: its action and its form, each argument under its own name.
    /// </summary>
    public class Req
    {
        public string acao;
        public WWWForm form = new WWWForm();
    }

    public class InicioReq : Req
    {
        public InicioReq(string idFacebook, string email, string nome, string tema)
        {
            acao = "inicio";
            form.AddField("idFacebook", idFacebook);
            form.AddField("email", email);
            form.AddField("nome", nome);
            form.AddField("tema", tema);
        }
    }

    public class capitaoBoomerangReq : Req
    {
        public capitaoBoomerangReq(string jogo)
        {
            acao = "capitaoBoomerang";
            form.AddField("jogo", jogo);
        }
    }

    public class ScoreReq : Req
    {
        public ScoreReq(int id, float pontos, string tema)
        {
            acao = "score";
            form.AddField("id", id);
            // float.ToString() follows the current culture, so the decimal separator sent in this
            // field depends on it.
            form.AddField("pontos", pontos.ToString());
            form.AddField("tema", tema);
        }
    }

    public class PosicaoRankingReq : Req
    {
        public PosicaoRankingReq(int id, int pagina, string tema)
        {
            acao = "posicaoRanking";
            form.AddField("id", id);
            form.AddField("pagina", pagina);
            form.AddField("tema", tema);
        }
    }
}
