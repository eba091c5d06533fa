/*
 * Exercises the cross-promotion list with its popup and item view, the screenshot share flow,
 * cached file downloads, the tween helpers and several small UI components. Each test runs inside
 * an EngineTest whose frames are advanced with Host.Step or Host.Run. Most tests create
 * GameObjects directly, seed private fields with SetField or read them with GetField, then check
 * what is visible. Singletons such as CrossPromotionManager.Instance, DownloadFileUtil.Instance
 * and AudioEffect.Instance are driven as the game drives them. Application.openedURLs collects
 * every URL the code opens, so taps on store buttons can be checked.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Evvezo.PianoChallenge;
using Evvezo.Utils.MessageBus;
using ProjectConstants;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    public class CrossPromotionTests : EngineTest
    {
        /// <summary>A record as the game config holds it; its images are files that are not there.</summary>
        static string Record(string name, string androidLink)
        {
            // The persistentDataPath folder as a file URL; no image files are written there, so
            // the records are parsed without their images.
            string folder = "file://" + Application.persistentDataPath + "/";
            // Six '#'-separated fields in this order: two image URLs, an ios/ path, the Android
            // link, the name and the name with _ko appended. The tests rely on the fourth field
            // being what Items exposes as storeLink.
            return folder + name + ".png#" + folder + name + "_icon.png#ios/" + name + "#" + androidLink + "#" + name + "#" + name + "_ko";
        }

        [Fact]
        public void ThePopupShowsAButtonPerValidRecordAndATapOpensItsStore()
        {
            // Four records: "Empty" has an empty link and the last has only five fields. The
            // assertion below shows both are dropped, leaving Drums and Guitar in input order.
            CrossPromotionManager.Instance.Init(new List<string> { Record("Drums", "android/Drums"), Record("Empty", ""), Record("Guitar", "android/Guitar"), "a#b#c#d#Short" });
            Assert.Equal(new[] { "android/Drums", "android/Guitar" }, CrossPromotionManager.Instance.Items.Select(i => i.storeLink));
            // Fifty random picks are expected to reach both remaining items. A picker that never
            // returned one of them would fail this check.
            var picked = Enumerable.Range(0, 50).Select(_ => CrossPromotionManager.Instance.GetRandomItem().name).Distinct();
            Assert.Equal(new[] { "Drums", "Guitar" }, picked.OrderBy(n => n));

            CrossPromotionButton pooled = null;
            // Runs on the popup before it opens. It gets one inactive pooled button and a disabled
            // UIGrid on its grid, so the test can see the pool reused and the grid switched back
            // on.
            Host.Prepare<CrossPromotionPopup>(popup =>
            {
                pooled = new GameObject("pooled").AddComponent<CrossPromotionButton>();
                pooled.gameObject.SetActive(false);
                SetField(popup, "pool", new[] { pooled });
                GetField<Transform>(popup, "grid").gameObject.AddComponent<UIGrid>().enabled = false;
            });
            // The popup opens with null data and is shown after one frame.
            SceneManager.Instance.OpenPopup(Scenes.CrossPromotionPopup, null);
            Host.Step();
            var grid = GetField<Transform>(Scene<CrossPromotionPopup>("CrossPromotionPopup"), "grid");
            // The first item takes the pooled button and reactivates it; the second is a new
            // instance of the item prefab, which Instantiate names itemCross(Clone).
            Assert.Same(pooled.transform, grid.GetChild(0));
            Assert.True(pooled.gameObject.activeSelf);
            Assert.Equal("itemCross(Clone)", grid.GetChild(1).name);
            Assert.True(grid.GetComponent<UIGrid>().enabled);

            // Tapping the second row opens Guitar's Android link, the only URL opened so far.
            grid.GetChild(1).GetComponent<CrossPromotionButton>().OnClickPlay();
            Assert.Equal(new[] { "android/Guitar" }, Application.openedURLs);
        }

        [Fact]
        public void TheItemViewShowsALocalizedNamePicksAgainOnATapAndRetitles()
        {
            CrossPromotionManager.Instance.Init(new List<string> { Record("Drums", "android/Drums") });
            // The view titles its item by the localized name, so Drums shows as Drum Beats.
            Localization.Set("English", new Dictionary<string, string> { { "Drums", "Drum Beats" }, { "Piano", "Piano Keys" } });
            // Adding the component is enough for it to pick an item and fill lblTitle; no frame is
            // stepped.
            var view = new GameObject("promo").AddComponent<CrossPromotionItemView>();
            UILabel title = GetField<UILabel>(view, "lblTitle");
            Assert.Equal("Drum Beats", title.text);

            // With the list reinitialized to only Piano, the tap opens the link of the item on
            // display (Drums), then picks again from the new list and retitles to Piano Keys.
            CrossPromotionManager.Instance.Init(new List<string> { Record("Piano", "android/Piano") });
            view.OnClickPlay();
            Assert.Equal(new[] { "android/Drums" }, Application.openedURLs);
            Assert.Equal("Piano Keys", title.text);

            Localization.Set("Korean", new Dictionary<string, string> { { "Piano", "피아노" } });
            // A LanguageChanged message makes the view retitle from the table set for Korean, with
            // no new pick.
            MessageBus.Announce(new Message(MessageBusType.LanguageChanged));
            Assert.Equal("피아노", title.text);
        }
    }

    public class ShareTests : EngineTest
    {
        [Fact]
        public void AShareCapturesTheScreenAtTheFrameEndAndEndsWithoutASignIn()
        {
            // ShareScreenshot raises isTakingScreenshot and waits for the end of the frame before
            // it reads the screen.
            var share = new GameObject("share").AddComponent<SocialPost>();
            share.ShareScreenshot();
            Assert.True(share.isTakingScreenshot);
            // The share popup is not open before that frame ends.
            Assert.Null(GameObject.Find("ShareFacebookPopUp"));
            Host.Step();
            // The popup receives the encoded screenshot as its Data.
            var png = (byte[])Scene<SSController>("ShareFacebookPopUp").Data;
            // The first four bytes begin the PNG signature. The big-endian integers at offsets 16
            // and 20 are the IHDR width and height, and they must match the screen.
            Assert.Equal(new byte[] { 137, 80, 78, 71 }, png.Take(4));
            Assert.Equal(Screen.width, System.Buffers.Binary.BinaryPrimitives.ReadInt32BigEndian(png.AsSpan(16)));
            Assert.Equal(Screen.height, System.Buffers.Binary.BinaryPrimitives.ReadInt32BigEndian(png.AsSpan(20)));
            Assert.False(share.isTakingScreenshot);
            // After the capture the waiting indicator shows and the share icon stays hidden until
            // the share ends.
            Assert.True(share.waitingObject.activeSelf);
            Assert.False(share.shareIcon.activeSelf);

            // A second share while one is pending is ignored, so the flag stays false.
            share.ShareScreenshot();
            Assert.False(share.isTakingScreenshot);

            // ShareProgress ends the pending share: the indicator hides, the icon shows, and a new
            // share is accepted.
            share.ShareProgress("my song");
            Assert.False(share.waitingObject.activeSelf);
            Assert.True(share.shareIcon.activeSelf);
            share.ShareScreenshot();
            Assert.True(share.isTakingScreenshot);

            // Cancelling also clears the flag, and the next share starts.
            share.SendCancel();
            Assert.False(share.isTakingScreenshot);
            share.ShareScreenshot();
            Assert.True(share.isTakingScreenshot);
        }
    }

    public class DownloadTests : EngineTest
    {
        [Fact]
        public void AFileIsFetchedWithProgressCachedAndAnsweredFromTheCache()
        {
            string path = Path.Combine(Application.persistentDataPath, "song.bytes");
            byte[] data = Enumerable.Range(0, 200 * 1024).Select(i => (byte)i).ToArray();
            File.WriteAllBytes(path, data);
            string url = "file://" + path;
            var progress = new List<float>();
            WWW got = null;
            DownloadFileUtil.Instance.OnDownloadFile(url, w => got = w, progress.Add, 5f);
            Host.Run(1f);
            Assert.Equal(data, got.bytes);
            Assert.Contains(progress, p => p > 0f && p < 1f);
            // The finished download is stored in ResourceLoaderManager under its URL.
            Assert.Same(got, ResourceLoaderManager.Instance.GetWWW(url));

            WWW again = null;
            // The repeat request is answered from that cache before any frame runs. It gets the
            // same WWW object, and the last progress reported is 1.
            DownloadFileUtil.Instance.OnDownloadFile(url, w => again = w, progress.Add, 5f);
            Assert.Same(got, again);
            Assert.Equal(1f, progress.Last());
        }

        [Fact]
        public void AFailingAddressIsRetriedThenAnsweredWithNullAndAnEmptyOneDoesNothing()
        {
            string url = "file://" + Path.Combine(Application.persistentDataPath, "missing.bytes");
            int attempts = 0;
            var answers = new List<WWW>();
            // The progress callback counts tries. With 2 as the last argument the test expects
            // three calls, one first try plus two retries, followed by a single null answer.
            DownloadFileUtil.Instance.OnDownloadFile(url, answers.Add, p => attempts++, 1f, 2);
            Host.Run(2f);
            Assert.Equal(3, attempts);
            Assert.Equal(new WWW[] { null }, answers);
            // A failed download leaves nothing cached for its URL.
            Assert.Null(ResourceLoaderManager.Instance.GetWWW(url));

            // An empty URL gets no answer and no progress call, so the totals stay at one answer
            // and three calls.
            DownloadFileUtil.Instance.OnDownloadFile("", answers.Add, p => attempts++, 1f);
            Host.Run(1f);
            Assert.Single(answers);
            Assert.Equal(3, attempts);
        }
    }

    public class TweenTests : EngineTest
    {
        /// <summary>
        /// These methods are reached only by the name strings passed to PianoUtils, so they can
        /// stay private. Renaming one breaks the callback.
        /// </summary>
        class Receiver : MonoBehaviour
        {
            internal readonly List<float> values = new List<float>();
            internal int finished;

            void OnValue(float value)
            {
                values.Add(value);
            }

            void OnFinished()
            {
                finished++;
            }
        }

        [Fact]
        public void AMoveSnapsToTheStartMovesOverItsTimeAndCallsBack()
        {
            var target = new GameObject("note");
            target.transform.localPosition = new Vector3(7f, 7f, 0f);
            var receiver = new GameObject("receiver").AddComponent<Receiver>();
            // Moves from (0,100,0) to zero on a linear ease over 1 s, then calls OnFinished on the
            // receiver. The starting position of 7,7 is overwritten at once.
            PianoUtils.DoTweenMoveEaseType(target, receiver.gameObject, new Vector3(0f, 100f, 0f), Vector3.zero, "OnFinished", iTween.EaseType.linear, 1f);
            Assert.Equal(new Vector3(0f, 100f, 0f), target.transform.localPosition);
            Host.Run(0.5f, 0.25f);
            // On a linear ease, half the time gives half the distance: 100 − 100 × 0.5 = 50.
            Assert.Equal(50f, target.transform.localPosition.y);
            Assert.Equal(0, receiver.finished);
            Host.Run(0.5f, 0.25f);
            Assert.Equal(Vector3.zero, target.transform.localPosition);
            Assert.Equal(1, receiver.finished);
        }

        [Fact]
        public void AValueTweenCallsTheUpdateWithEachValueAndTheFinishAtTheEnd()
        {
            var receiver = new GameObject("receiver").AddComponent<Receiver>();
            // Tweens from 0 to 10 over 1 s after a 0.5 s delay and reports each value to OnValue.
            PianoUtils.DoTweenValueTo(receiver.gameObject, 0f, 10f, "OnValue", "OnFinished", 1f, 0.5f);
            Host.Step(0.25f);
            // After 0.25 s the tween is still in its delay, so nothing has been reported.
            Assert.Empty(receiver.values);
            Host.Run(1.5f, 0.25f);
            // Five values, each a quarter of the range apart, one per 0.25 s step. They begin with
            // 0 when the delay ends and stop at 10, and a single finish call follows.
            Assert.Equal(new[] { 0f, 2.5f, 5f, 7.5f, 10f }, receiver.values);
            Assert.Equal(1, receiver.finished);
        }
    }

    public class UiComponentTests : EngineTest
    {
        [Fact]
        public void ScrollPumpTextAndNoteDieMoveTheirParts()
        {
            // AutoScroll has a scrollView of its own; after two frames it has moved up by 0.1,
            // checked to four decimals.
            var scroll = new GameObject("scroll").AddComponent<AutoScroll>();
            Host.Step();
            Host.Step();
            Assert.Equal(0.1f, scroll.scrollView.transform.localPosition.y, 4);

            var pump = new GameObject("pump").AddComponent<ControllPump>();
            // The pump tweens to (0,100,0) in 0.5 s. ShowPump plays the tween forward and HidePump
            // plays it back to zero.
            pump.tweenPos.to = new Vector3(0f, 100f, 0f);
            pump.tweenPos.duration = 0.5f;
            pump.ShowPump();
            Host.Run(0.5f, 0.25f);
            Assert.Equal(pump.tweenPos.to, pump.tweenPos.transform.localPosition);
            pump.HidePump();
            Host.Run(0.5f, 0.25f);
            Assert.Equal(Vector3.zero, pump.tweenPos.transform.localPosition);

            var area = new GameObject("area").AddComponent<TextArea>();
            Animator animator = area.gameObject.AddComponent<Animator>();
            // After its first frame the text area hides its label.
            Host.Step();
            Assert.False(area.lable.gameObject.activeSelf);
            // Show sets the label's text, shows it and plays the TextAreaShow animator state; Hide
            // hides the label again.
            area.Show("Perfect");
            Assert.Equal("Perfect", area.lable.text);
            Assert.True(area.lable.gameObject.activeSelf);
            Assert.Equal("TextAreaShow", animator.state);
            area.Hide();
            Assert.False(area.lable.gameObject.activeSelf);

            var die = new GameObject("die").AddComponent<NoteDie>();
            // Setup(960) must leave the sprite's vertical scale at 200.
            die.Setup(960f);
            Assert.Equal(200f, die.sprite.transform.localScale.y);
        }

        [Fact]
        public void RateAudioAndCountDownReportWhatTheyDid()
        {
            // When tapped, the star reports through onStarClick the index it was given.
            var star = new GameObject("star").AddComponent<RateItemView>();
            int reported = -1;
            star.onStarClick = index => reported = index;
            star.SetIndex(3);
            star.OnClickStar();
            Assert.Equal(3, reported);

            var clip = new AudioClip();
            // PlaySound puts the clip on AudioEffect's private audioSource and plays it once,
            // without looping.
            AudioEffect.Instance.PlaySound(clip);
            AudioSource source = GetField<AudioSource>(AudioEffect.Instance, "audioSource");
            Assert.Same(clip, source.clip);
            Assert.True(source.isPlaying);
            Assert.False(source.loop);

            var countDown = new GameObject("countDown").AddComponent<CountDownController>();
            countDown.countDownSprite = new[] { new GameObject("1"), new GameObject("2"), new GameObject("3") };
            bool completed = false;
            countDown.countDownCompleted = () => completed = true;
            // The loop samples which object is shown once per simulated second. The digits count
            // down from 3 and the start object follows. The completion callback fires only after
            // the fourth second, when start is hidden again.
            countDown.StartCountDown(3);
            var shown = new List<string>();
            for (int second = 0; second < 4; second++)
            {
                shown.Add(countDown.start.activeSelf ? "start" : countDown.countDownSprite.Single(s => s.activeSelf).name);
                Assert.False(completed);
                Host.Run(1f, 0.25f);
            }
            Assert.Equal(new[] { "3", "2", "1", "start" }, shown);
            Assert.True(completed);
            Assert.False(countDown.start.activeSelf);
        }

        [Fact]
        public void GlobalDataKeepsTheFirstOfANameAndMainThreadRunsQueuedActions()
        {
            var first = new GameObject("Keeper");
            // A second GlobalData on an object with the same name destroys that object, so its
            // reference compares equal to null, as destroyed Unity objects do. The first object
            // survives the scene load.
            first.AddComponent<GlobalData>();
            var second = new GameObject("Keeper");
            second.AddComponent<GlobalData>();
            Assert.True(second == null);
            Host.LoadScene();
            Assert.Same(first, GameObject.Find("Keeper"));

            var mainThread = new GameObject("main").AddComponent<DoOnMainThread>();
            int ranOn = 0;
            // The action is queued from a pool thread and waited for, yet it has not run. It runs
            // on the test's own thread at the next frame.
            Task.Run(() => mainThread.QueueOnMainThread(() => ranOn = Thread.CurrentThread.ManagedThreadId)).Wait();
            Assert.Equal(0, ranOn);
            Host.Step();
            Assert.Equal(Thread.CurrentThread.ManagedThreadId, ranOn);
        }
    }
}
