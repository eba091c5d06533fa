// Stand-in for the Unity engine's services: Application, Screen, Debug, PlayerPrefs,
// JsonUtility, Resources and WWW.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Reflection;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;

namespace UnityEngine
{
    public enum LogType
    {
        Error,
        Assert,
        Warning,
        Log,
        Exception
    }

    public static class Application
    {
        public delegate void LogCallback(string condition, string stackTrace, LogType type);

        public static event LogCallback logMessageReceived;

        internal static bool quitRequested;

        static string dataPath = Path.Combine(AppContext.BaseDirectory, "PersistentData");

        public static string version { get; set; } = "1.0.0";

        /// <summary>
        /// Always Android here, whatever the machine, while Unity reports the platform it runs on.
        /// </summary>
        public static RuntimePlatform platform { get { return RuntimePlatform.Android; } }

        /// <summary>
        /// Settable here and fixed until set. In Unity it is read-only and reflects the device's
        /// network.
        /// </summary>
        public static NetworkReachability internetReachability { get; set; } = NetworkReachability.ReachableViaLocalAreaNetwork;

        /// <summary>Where PlayerPrefs and the game's files are kept; a host or test points it at its own folder.</summary>
        public static string persistentDataPath
        {
            get
            {
                Directory.CreateDirectory(dataPath);
                return dataPath;
            }
            set { dataPath = value; }
        }

        /// <summary>Every address OpenURL was given, oldest first.</summary>
        public static List<string> openedURLs { get; } = new List<string>();

        public static bool isQuitting { get { return quitRequested; } }

        /// <summary>
        /// Only records the address, whereas Unity hands it to the system to open.
        /// </summary>
        public static void OpenURL(string url)
        {
            openedURLs.Add(url);
        }

        /// <summary>
        /// Only raises a flag, whereas Unity closes the player.
        /// </summary>
        public static void Quit()
        {
            quitRequested = true;
        }

        internal static void Restart()
        {
            quitRequested = false;
            openedURLs.Clear();
            internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
            PlayerPrefs.Forget();
        }

        internal static void Log(string message, string stackTrace, LogType type)
        {
            Console.WriteLine((type == LogType.Log ? "" : type + ": ") + message);
            logMessageReceived?.Invoke(message, stackTrace, type);
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            // The stack trace passed to logMessageReceived is empty for these calls, where Unity
            // passes the caller's.
            Application.Log(Convert.ToString(message), "", LogType.Log);
        }

        public static void LogWarning(object message)
        {
            Application.Log(Convert.ToString(message), "", LogType.Warning);
        }

        public static void LogError(object message)
        {
            Application.Log(Convert.ToString(message), "", LogType.Error);
        }

        public static void LogException(Exception exception)
        {
            Application.Log(exception.GetType().Name + ": " + exception.Message, exception.StackTrace, LogType.Exception);
        }
    }

    public static class Screen
    {
        public static int width { get; set; } = 1080;

        public static int height { get; set; } = 1920;

        public static bool fullScreen { get; set; } = true;

        public static void SetResolution(int width, int height, bool fullscreen)
        {
            Screen.width = width;
            Screen.height = height;
            fullScreen = fullscreen;
        }
    }

    /// <summary>Keeps its values in one JSON file under Application.persistentDataPath.</summary>
    public static class PlayerPrefs
    {
        static Dictionary<string, object> values;
        static string loadedFrom;

        static string FilePath { get { return Path.Combine(Application.persistentDataPath, "PlayerPrefs.json"); } }

        static Dictionary<string, object> Values
        {
            get
            {
                string path = FilePath;
                if (values == null || loadedFrom != path)
                {
                    values = File.Exists(path)
                        ? JsonConvert.DeserializeObject<Dictionary<string, object>>(File.ReadAllText(path))
                        : new Dictionary<string, object>();
                    loadedFrom = path;
                }
                return values;
            }
        }

        /// <summary>Drops what was not saved; the next read loads the file again.</summary>
        internal static void Forget()
        {
            values = null;
        }

        public static int GetInt(string key, int defaultValue = 0)
        {
            return Values.TryGetValue(key, out object v) && (v is long || v is int) ? Convert.ToInt32(v) : defaultValue;
        }

        public static void SetInt(string key, int value)
        {
            Values[key] = (long)value;
        }

        public static string GetString(string key, string defaultValue = "")
        {
            return Values.TryGetValue(key, out object v) && v is string s ? s : defaultValue;
        }

        public static void SetString(string key, string value)
        {
            Values[key] = value;
        }

        public static bool HasKey(string key)
        {
            return Values.ContainsKey(key);
        }

        /// <summary>
        /// Unity also writes PlayerPrefs when the application quits. Here values reach the file
        /// only through Save.
        /// </summary>
        public static void Save()
        {
            File.WriteAllText(FilePath, JsonConvert.SerializeObject(Values));
        }
    }

    /// <summary>Unity's rules: public and [SerializeField] fields of [Serializable] types, no properties, no dictionaries.</summary>
    public static class JsonUtility
    {
        static readonly JsonSerializerSettings settings = new JsonSerializerSettings { ContractResolver = new FieldResolver(), ObjectCreationHandling = ObjectCreationHandling.Replace };

        class FieldResolver : DefaultContractResolver
        {
            protected override List<MemberInfo> GetSerializableMembers(Type objectType)
            {
                var members = new List<MemberInfo>();
                for (Type t = objectType; t != null && t != typeof(object); t = t.BaseType)
                    foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                        if ((f.IsPublic || f.IsDefined(typeof(SerializeField), false)) && !f.IsNotSerialized && Serializable(f.FieldType))
                            members.Add(f);
                return members;
            }

            static bool Serializable(Type t)
            {
                if (t.IsArray)
                    return Serializable(t.GetElementType());
                if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>))
                    return Serializable(t.GetGenericArguments()[0]);
                if (t.IsPrimitive || t.IsEnum || t == typeof(string) || t.Namespace == "UnityEngine")
                    return true;
                return !t.IsGenericType && !t.IsAbstract && t.IsDefined(typeof(SerializableAttribute), false);
            }

            protected override JsonProperty CreateProperty(MemberInfo member, MemberSerialization memberSerialization)
            {
                JsonProperty p = base.CreateProperty(member, memberSerialization);
                p.Readable = true;
                p.Writable = true;
                return p;
            }
        }

        public static string ToJson(object obj)
        {
            return obj == null ? "" : JsonConvert.SerializeObject(obj, settings);
        }

        /// <summary>
        /// Unity's FromJson rejects JSON that is not an object, such as a top-level array. This
        /// hands it to Json.NET as is.
        /// </summary>
        public static T FromJson<T>(string json)
        {
            return string.IsNullOrEmpty(json) ? default(T) : JsonConvert.DeserializeObject<T>(json, settings);
        }
    }

    public class TextAsset : Object
    {
        public TextAsset(byte[] bytes)
        {
            this.bytes = bytes;
        }

        public byte[] bytes { get; }

        public string text { get { return System.Text.Encoding.UTF8.GetString(bytes); } }
    }

    /// <summary>Reads Resources/ beside the assemblies; a path names a file without its extension.</summary>
    public static class Resources
    {
        public static Object Load(string path)
        {
            string full = Path.Combine(AppContext.BaseDirectory, "Resources", path);
            string folder = Path.GetDirectoryName(full);
            if (!Directory.Exists(folder))
                return null;
            foreach (string file in Directory.GetFiles(folder, Path.GetFileName(full) + ".*"))
                if (Path.GetFileNameWithoutExtension(file) == Path.GetFileName(full))
                    return new TextAsset(File.ReadAllBytes(file)) { name = Path.GetFileName(full) };
            return null;
        }
    }

    /// <summary>
    /// Reads file:// itself, over frames as Unity loads it: 16 KiB more each frame from the one after
    /// it was made, so progress moves and the end (or the error) comes a frame later at the soonest.
    /// http(s) goes through HttpClient; a failure ends with an error.
    /// </summary>
    public class WWW : IDisposable
    {
        const int FileBytesPerFrame = 16 * 1024;
        static readonly HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(15) };
        readonly Task<byte[]> request;
        readonly int startFrame = Host.frame;
        byte[] data;
        string failure;

        public WWW(string url)
        {
            this.url = url;
            if (url != null && url.StartsWith("file://", StringComparison.OrdinalIgnoreCase))
            {
                try
                {
                    data = File.ReadAllBytes(new Uri(url).LocalPath);
                }
                catch (Exception e)
                {
                    failure = e.Message;
                }
                return;
            }
            request = Task.Run(() => client.GetByteArrayAsync(url));
        }

        public string url { get; }

        /// <summary>The bytes of the file that have arrived by this frame.</summary>
        long fileLoaded { get { return data == null ? 0 : Math.Min(data.Length, (long)(Host.frame - startFrame) * FileBytesPerFrame); } }

        public bool isDone
        {
            get
            {
                if (request != null)
                    return request.IsCompleted;
                return Host.frame > startFrame && (data == null || fileLoaded == data.Length);
            }
        }

        public float progress
        {
            get
            {
                if (request != null || data == null || data.Length == 0)
                    return isDone ? 1f : 0f;
                return (float)fileLoaded / data.Length;
            }
        }

        public string error
        {
            get
            {
                if (request != null && request.IsCompleted)
                    return request.IsFaulted ? request.Exception.GetBaseException().Message : null;
                return isDone ? failure : null;
            }
        }

        public byte[] bytes
        {
            get
            {
                if (request != null && request.IsCompletedSuccessfully)
                    return request.Result;
                return isDone ? data : null;
            }
        }

        public string text { get { return bytes == null ? null : System.Text.Encoding.UTF8.GetString(bytes); } }

        /// <summary>
        /// Gives a blank 2x2 texture and never decodes the bytes, unlike Unity, which loads the
        /// image from them.
        /// </summary>
        public Texture2D texture { get { return bytes == null ? null : new Texture2D(2, 2); } }

        /// <summary>
        /// Unity's Dispose also aborts a running download. This only drops file data, so an HTTP
        /// request still runs to its end.
        /// </summary>
        public void Dispose()
        {
            data = null;
        }
    }
}
