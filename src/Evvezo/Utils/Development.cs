using UnityEngine;

namespace Evvezo.Utils
{
    /// <summary>
    /// Development log lines, written to the Debug log.
    /// </summary>
    public static class Development
    {
        public static void Log(string message)
        {
            Debug.Log(message);
        }
    }
}
