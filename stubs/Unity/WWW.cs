// Stand-in for Unity's WWW and WWWForm: posts the form with HttpClient. The answer is in before
// the constructor returns.
using System.Collections.Generic;
using System.Net.Http;

namespace UnityEngine
{
    public class WWWForm
    {
        internal List<KeyValuePair<string, string>> campos = new List<KeyValuePair<string, string>>();

        public void AddField(string fieldName, string value) { campos.Add(new KeyValuePair<string, string>(fieldName, value)); }
        public void AddField(string fieldName, int i) { AddField(fieldName, i.ToString()); }
    }

    public class WWW
    {
        private static HttpClient cliente = new HttpClient();
        public string text { get; private set; }
        public string error { get; private set; }
        /// <summary>
        /// Always true here, while Unity's WWW turns true only after the download finishes.
        /// </summary>
        public bool isDone { get { return true; } }

        public WWW(string url, WWWForm form)
        {
            try
            {
                HttpResponseMessage resp = cliente.PostAsync(url, new FormUrlEncodedContent(form.campos)).Result;
                text = resp.Content.ReadAsStringAsync().Result;
                if (!resp.IsSuccessStatusCode) error = (int)resp.StatusCode + " " + resp.ReasonPhrase;
            }
            catch (System.Exception e)
            {
                error = (e.InnerException ?? e).Message;
            }
        }
    }
}
