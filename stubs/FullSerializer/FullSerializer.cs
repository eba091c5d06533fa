// Stands in for FullSerializer (fsData, fsJsonParser, fsResult, fsSerializer, fsIgnore), handed on to Newtonsoft.Json.
using System;
using System.IO;
using System.Reflection;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json.Serialization;

namespace FullSerializer
{
    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Property)]
    public sealed class fsIgnoreAttribute : Attribute
    {
    }

    /// <summary>A parsed or serialized JSON value.</summary>
    public class fsData
    {
        internal readonly JToken token;

        internal fsData(JToken token)
        {
            this.token = token;
        }

        /// <summary>The compact JSON text.</summary>
        public override string ToString()
        {
            return token.ToString(Formatting.None);
        }
    }

    public static class fsJsonParser
    {
        /// <summary>Throws JsonReaderException when the input is not one JSON value.</summary>
        public static fsData Parse(string input)
        {
            // Unlike FullSerializer, whose Parse returns an fsResult and hands the value back
            // through an out fsData, this stub returns the fsData directly and reports bad input
            // by throwing.
            using (var reader = new JsonTextReader(new StringReader(input)) { DateParseHandling = DateParseHandling.None })
            {
                JToken token = JToken.ReadFrom(reader);
                if (reader.Read())
                    throw new JsonReaderException("Unexpected text after the JSON value at position " + reader.LinePosition);
                return new fsData(token);
            }
        }
    }

    public struct fsResult
    {
        string message;

        internal static fsResult Fail(string message)
        {
            return new fsResult { message = message };
        }

        public bool Failed { get { return message != null; } }

        public bool Succeeded { get { return message == null; } }

        public string FormattedMessages { get { return message ?? ""; } }
    }

    /// <summary>
    /// Public fields and read-write properties, except those marked [fsIgnore]; enums by name.
    /// A value that does not fit gives a failed result instead of an exception.
    /// </summary>
    public class fsSerializer
    {
        readonly JsonSerializer serializer = JsonSerializer.Create(new JsonSerializerSettings
        {
            ContractResolver = new MemberResolver(),
            ObjectCreationHandling = ObjectCreationHandling.Replace,
            Converters = { new StringEnumConverter() }
        });

        class MemberResolver : DefaultContractResolver
        {
            protected override JsonProperty CreateProperty(MemberInfo member, MemberSerialization memberSerialization)
            {
                JsonProperty p = base.CreateProperty(member, memberSerialization);
                if (member.IsDefined(typeof(fsIgnoreAttribute), true) || (member is PropertyInfo property && !property.CanWrite))
                    p.Ignored = true;
                else
                    p.Writable = true;
                return p;
            }
        }

        public fsResult TrySerialize<T>(T instance, out fsData data)
        {
            try
            {
                var writer = new JTokenWriter();
                serializer.Serialize(writer, instance);
                data = new fsData(writer.Token);
                return default(fsResult);
            }
            catch (JsonException e)
            {
                data = null;
                return fsResult.Fail(e.Message);
            }
        }

        /// <summary>On failure the instance is left as it was.</summary>
        public fsResult TryDeserialize<T>(fsData data, ref T instance)
        {
            try
            {
                // Deserialize builds a new object that replaces the one passed in, whereas
                // FullSerializer fills a non-null instance in place. So members missing from the
                // JSON take the new object's initial values, not the passed object's.
                instance = serializer.Deserialize<T>(new JTokenReader(data.token));
                return default(fsResult);
            }
            catch (JsonException e)
            {
                return fsResult.Fail(e.Message);
            }
        }
    }
}
