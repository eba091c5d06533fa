/*
 * Tests a column-keyed data table, three components that change a transform's y scale or y
 * position from the screen's shape when they start, a call that lowers the resolution once the
 * frame ends, and the audio manager's play path, counted through a native call. The screen and
 * sound tests derive from EngineTest, so each starts on a reset engine; the table test needs none.
 */
using System;
using Evvezo.Utils;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    public class DataTableTests
    {
        [Fact]
        public void RowsFillByColumnAndMissingColumnsReadNull()
        {
            var table = new DataTable();
            table.Columns.AddRange(new[] { "id", "name" });
            table.AddRow(new object[] { 1, "C major" });

            Assert.Equal(1, table[0]["id"]);
            Assert.Equal("C major", table[0]["name"]);
            // A column that was never added reads as null instead of throwing.
            Assert.Null(table[0]["price"]);
            // A row with fewer values than there are columns is refused, not padded.
            Assert.Throws<IndexOutOfRangeException>(() => table.AddRow(new object[] { 2 }));
        }
    }

    public class ScreenFitTests : EngineTest
    {
        static Transform Fit<T>(Vector3 scale, Vector3 position) where T : Component
        {
            var go = new GameObject();
            // The component is added while the object is inactive, so its start-up waits until
            // SetActive(true), after scale and position are set.
            go.SetActive(false);
            go.transform.localScale = scale;
            go.transform.localPosition = position;
            go.AddComponent<T>();
            go.SetActive(true);
            return go.transform;
        }

        [Fact]
        public void WideScreensScaleAndMoveTallScreensKeepTheFirstAndThird()
        {
            // Both expected scales agree with height over width divided by 16:9: 1024/768 ÷ 16/9 =
            // 0.75, and 2340/1080 ÷ 16/9 = 1.21875; the position 400 × 0.75 gives 300.
            Screen.SetResolution(768, 1024, true);
            Assert.Equal(new Vector3(1f, 0.75f, 1f), Fit<AutoScaleYByScreen>(Vector3.one, Vector3.zero).localScale);
            Assert.Equal(new Vector3(1f, 0.75f, 1f), Fit<AutoScaleYByScreen2>(Vector3.one, Vector3.zero).localScale);
            Assert.Equal(new Vector3(0f, 300f, 0f), Fit<AutoPosYByScreenRatio>(Vector3.one, new Vector3(0f, 400f, 0f)).localPosition);

            Screen.SetResolution(1080, 2340, true);
            // On the tall screen only AutoScaleYByScreen2 stretches; the other two leave scale and
            // position unchanged.
            Assert.Equal(Vector3.one, Fit<AutoScaleYByScreen>(Vector3.one, Vector3.zero).localScale);
            Assert.Equal(1.21875f, Fit<AutoScaleYByScreen2>(Vector3.one, Vector3.zero).localScale.y, 4);
            Assert.Equal(new Vector3(0f, 400f, 0f), Fit<AutoPosYByScreenRatio>(Vector3.one, new Vector3(0f, 400f, 0f)).localPosition);
        }

        [Fact]
        public void ResolutionHDShrinksAfterTheFrameEnds()
        {
            Screen.SetResolution(1080, 1920, true);
            CheckScreenAPI.Instance.ResolutionHD();
            // The width is still 1080 here because the change waits for the end of the frame,
            // which Host.Step supplies.
            Assert.Equal(1080, Screen.width);

            Host.Step();
            Assert.Equal(720, Screen.width);
            Assert.Equal(1280, Screen.height);
        }
    }

    public class KeySoundTests : EngineTest
    {
        [Fact]
        public void InitializeLoadsThePackedSoundsAndCancelSoundDropsPlays()
        {
            AudioManager audio = AudioManager.Instance;
            audio.Initialize();
            Assert.True(audio.Initialized);

            // Plays are counted from this point, so any plays made during initialization don't
            // affect the checks.
            int before = NativeAudio.PlayCount();
            audio.PlaySound(60);
            Assert.Equal(before + 1, NativeAudio.PlayCount());
            audio.cancelSound = true;
            audio.PlaySound(60);
            Assert.Equal(before + 1, NativeAudio.PlayCount());
        }
    }
}

namespace Game.Tests
{
    static class NativeAudio
    {
        /// <summary>
        /// Reads the native library's play counter through the named entry point.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("nama", EntryPoint = "nama_playCount")]
        public static extern int PlayCount();
    }
}
