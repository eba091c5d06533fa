// Stands in for MiniJSON (MiniJSON.Json), handing the JSON text on to Newtonsoft.Json.
using System.Collections.Generic;
using System.IO;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace MiniJSON
{
    public static class Json
    {
        public static string Serialize(object obj)
        {
            return JsonConvert.SerializeObject(obj);
        }

        /// <summary>
        /// Objects become Dictionary&lt;string, object&gt;, arrays List&lt;object&gt;, numbers long or double;
        /// null or malformed text gives null.
        /// </summary>
        public static object Deserialize(string json)
        {
            if (json == null)
                return null;
            try
            {
                using (var reader = new JsonTextReader(new StringReader(json)) { DateParseHandling = DateParseHandling.None })
                    return ToPlain(JToken.ReadFrom(reader));
            }
            catch (JsonReaderException)
            {
                return null;
            }
        }

        static object ToPlain(JToken token)
        {
            if (token is JObject obj)
            {
                var dict = new Dictionary<string, object>();
                foreach (JProperty p in obj.Properties())
                    dict[p.Name] = ToPlain(p.Value);
                return dict;
            }
            if (token is JArray array)
            {
                var list = new List<object>();
                foreach (JToken item in array)
                    list.Add(ToPlain(item));
                return list;
            }
            return ((JValue)token).Value;
        }
    }
}
