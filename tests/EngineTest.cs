using System;
using System.IO;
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

        public void Dispose()
        {
            Host.Reset();
        }
    }
}
