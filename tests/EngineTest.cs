using System;
using System.IO;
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
            Host.Reset();
            Application.persistentDataPath = Directory.CreateTempSubdirectory("game-test").FullName;
        }

        /// <summary>The player's start: the GameManager object and its first frame.</summary>
        protected static GameManager StartGame()
        {
            GameManager game = new GameObject("GameManager").AddComponent<GameManager>();
            Host.Step();
            return game;
        }

        public void Dispose()
        {
            Host.Reset();
        }
    }
}
