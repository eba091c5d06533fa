// Stand-in for Unity's Android JNI bridge (AndroidJavaClass/AndroidJavaObject) and the device
// behind it: the activity's clicked-notification id and the Toasts shown.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>The device's state that the Java side would hold.</summary>
    public static class AndroidDevice
    {
        /// <summary>The id of the notification the user opened the app from; 0 when none.</summary>
        public static int clickedNotificationId;

        public static List<string> toasts { get; } = new List<string>();
    }

    public class AndroidJavaObject : IDisposable
    {
        readonly string className;
        readonly object[] state;

        public AndroidJavaObject(string className, params object[] args)
        {
            this.className = className;
            state = args;
        }

        public void Call(string methodName, params object[] args)
        {
            Call<object>(methodName, args);
        }

        public T Call<T>(string methodName, params object[] args)
        {
            switch (className + "." + methodName)
            {
                case "android.app.Activity.getClickedPnId":
                    return (T)(object)AndroidDevice.clickedNotificationId;
                case "android.app.Activity.clearClickedPnId":
                    AndroidDevice.clickedNotificationId = 0;
                    return default(T);
                case "android.widget.Toast.show":
                    AndroidDevice.toasts.Add(Convert.ToString(state[1]));
                    return default(T);
            }
            throw new InvalidOperationException("No Java method " + className + "." + methodName);
        }

        public T CallStatic<T>(string methodName, params object[] args)
        {
            if (className + "." + methodName == "android.widget.Toast.makeText")
                return (T)(object)new AndroidJavaObject("android.widget.Toast", args);
            throw new InvalidOperationException("No static Java method " + className + "." + methodName);
        }

        public T GetStatic<T>(string fieldName)
        {
            switch (className + "." + fieldName)
            {
                case "com.unity3d.player.UnityPlayer.currentActivity":
                    return (T)(object)new AndroidJavaObject("android.app.Activity");
                case "android.widget.Toast.LENGTH_SHORT":
                    return (T)(object)0;
            }
            throw new InvalidOperationException("No static Java field " + className + "." + fieldName);
        }

        public void Dispose()
        {
        }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(className)
        {
        }
    }
}
