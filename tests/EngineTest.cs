using System;
using System.IO;
using System.Reflection;
using Evvezo.PianoChallenge;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Game.Tests
{
    /// <summary>Each test starts on an empty engine with a data folder of its own.</summary>
    public abstract class EngineTest : IDisposable
    {
        protected EngineTest()
        {
            Restart();
            Application.persistentDataPath = Directory.CreateTempSubdirectory("game-test").FullName;
        }

        /// <summary>
        /// The app ends and starts again on the same data: the engine restarts and the game's static
        /// singletons are made anew.
        /// </summary>
        protected static void Restart()
        {
            Host.Reset();
            foreach (Type type in typeof(GameManager).Assembly.GetTypes())
            {
                if (type.ContainsGenericParameters)
                    continue;
                FieldInfo instance = type.GetField("instance", BindingFlags.Static | BindingFlags.NonPublic);
                if (instance != null && !instance.IsInitOnly)
                    instance.SetValue(null, null);
                if (type.BaseType != null && type.BaseType.IsGenericType && type.BaseType.GetGenericTypeDefinition() == typeof(Singleton<>))
                    type.BaseType.GetField("singleton", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, null);
            }
            // The names GlobalData keeps across scene loads start empty, as in a new process.
            ((System.Collections.IDictionary)typeof(GlobalData).GetField("cache", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null)).Clear();
        }

        /// <summary>The player's start: the GameManager object and its first frame.</summary>
        protected static GameManager StartGame()
        {
            GameManager game = new GameObject("GameManager").AddComponent<GameManager>();
            Host.Step();
            return game;
        }

        /// <summary>Sets what the scene would have set on a private serialized field.</summary>
        protected static void SetField(object target, string field, object value)
        {
            target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).SetValue(target, value);
        }

        protected static T GetField<T>(object target, string field)
        {
            return (T)target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(target);
        }

        protected static T Scene<T>(string name) where T : Component
        {
            GameObject go = GameObject.Find(name);
            return go == null ? null : go.GetComponent<T>();
        }

        public void Dispose()
        {
            Host.Reset();
        }
    }
}
