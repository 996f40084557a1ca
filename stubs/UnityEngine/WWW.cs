// Stand-in for Unity's WWW: the form is posted through UnityWebRequest when it is made, so its
// answer is in before the coroutine that waits on it goes on.
namespace UnityEngine
{
    public class WWW : CustomYieldInstruction
    {
        private readonly Networking.UnityWebRequest request;

        public WWW(string url, WWWForm form)
        {
            request = Networking.UnityWebRequest.Post(url, form);
            request.SendWebRequest();
        }

        public override bool keepWaiting => false;

        public string text => request.downloadHandler.text;

        public string error => request.error;
    }
}
