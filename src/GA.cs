using UnityEngine;

namespace GameSDK
{
    /// <summary>
    /// Game analytics: each record is written to the log.
    /// </summary>
    public class GA
    {
        private static GA shared = new GA();

        public static GA SharedInstance()
        {
            return shared;
        }

        public void LogGA_Add(string item, double value)
        {
            Debug.Log("GA add " + item + ": " + value);
        }

        public void LogGA_Sub(string item, double value)
        {
            Debug.Log("GA sub " + item + ": " + value);
        }
    }
}
