// Stand-in for Unity's WWW and WWWForm: the form is posted through System.Net.Http; the coroutine
// that yields the WWW resumes when the answer (or the failure) is in.
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;

namespace UnityEngine
{
    /// <summary>
    /// Posts the form's fields URL-encoded, or sends a GET when the form is null, through one
    /// shared HttpClient. Dispose does nothing here, whereas Unity's aborts a running request.
    /// </summary>
    public class WWWForm
    {
        internal readonly List<KeyValuePair<string, string>> m_Fields = new List<KeyValuePair<string, string>>();
        public void AddField(string fieldName, string value) { m_Fields.Add(new KeyValuePair<string, string>(fieldName, value ?? "")); }
    }

    public class WWW : IDisposable, IAsyncYield
    {
        static readonly HttpClient s_Client = new HttpClient();
        internal static int s_InFlight;
        readonly Task<string> m_Task;
        string m_Error;

        public WWW(string url, WWWForm form)
        {
            m_Task = Send(url, form);
        }

        async Task<string> Send(string url, WWWForm form)
        {
            System.Threading.Interlocked.Increment(ref s_InFlight);
            try
            {
                HttpResponseMessage answer = form == null
                    ? await s_Client.GetAsync(url).ConfigureAwait(false)
                    : await s_Client.PostAsync(url, new FormUrlEncodedContent(form.m_Fields)).ConfigureAwait(false);
                string body = await answer.Content.ReadAsStringAsync().ConfigureAwait(false);
                if (!answer.IsSuccessStatusCode) m_Error = (int)answer.StatusCode + " " + answer.ReasonPhrase;
                return body;
            }
            catch (Exception e)
            {
                m_Error = e.Message;
                return "";
            }
            finally { System.Threading.Interlocked.Decrement(ref s_InFlight); }
        }

        public bool isDone { get { return m_Task.IsCompleted; } }
        public string text { get { return isDone ? m_Task.Result : ""; } }
        public string error { get { return isDone ? m_Error : null; } }
        public void Dispose() { }
    }
}
