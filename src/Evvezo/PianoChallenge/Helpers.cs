using System;

namespace Evvezo.PianoChallenge
{
    public static class Helpers
    {
        /// <summary>
        /// Calls the callback with the value when there is one.
        /// </summary>
        public static void CallbackWithValue<T>(this Action<T> callback, T value)
        {
            if (callback != null)
                callback(value);
        }
    }
}
