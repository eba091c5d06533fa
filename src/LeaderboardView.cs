/*
 * Shows a leaderboard panel driven by a LeaderboardController. Show requests data, then either
 * draws the cached leaderboard at once or shows a loading animation until OnLoaded fires. Rows are
 * drawn through an NGUI UIWrapContent whose index range runs from -Count to 0. Each reused row
 * turns its negative real index into a record position and a rank.
 */
using System;
using Evvezo.Utils;
using Evvezo.PianoChallenge;
using PianoChallenges;

internal class LeaderboardView : UnityEngine.MonoBehaviour
{
    [UnityEngine.SerializeField]
    private UIWrapContent listWrap;

    [UnityEngine.SerializeField] UnityEngine.GameObject loadingAnimation;

    [UnityEngine.SerializeField] UnityEngine.GameObject listView;

    [UnityEngine.SerializeField] UnityEngine.GameObject errorPanel;

    private LeaderboardController leaderboardController;

    private LeaderboardModel leaderboard;


    public void Init(LeaderboardController leaderboardController)
    {
        this.leaderboardController = leaderboardController;

        if (leaderboardController != null)
        {
            // Removing the handler before adding it stops it from being subscribed twice when both
            // Init and OnEnable run.
            leaderboardController.OnLoaded -= OnLeaderboardLoaded;
            leaderboardController.OnLoaded += OnLeaderboardLoaded;
        }
    }

    void OnEnable()
    {
        if (leaderboardController != null)
        {
            leaderboardController.OnLoaded -= OnLeaderboardLoaded;
            leaderboardController.OnLoaded += OnLeaderboardLoaded;
        }
    }

    void OnDisable()
    {
        if (leaderboardController != null)
        {
            // While the view is disabled, loads finished by the controller do not reach it;
            // OnEnable adds the handler back.
            leaderboardController.OnLoaded -= OnLeaderboardLoaded;
        }
    }

    void OnLeaderboardLoaded(LeaderboardModel leaderboard)
    {
        loadingAnimation.SetActive(false);

        this.leaderboard = leaderboard;

        Refresh();
    }

    public void Show()
    {
        gameObject.SetActive(true);

        errorPanel.SetActive(false);

        if (leaderboardController is GlobalLeaderboardController)
        {
            AnalyticsHelper.Instance.LogEvent("Global Leaderboard");
        }
        else if (leaderboardController is FriendLeaderboardController)
        {
            AnalyticsHelper.Instance.LogEvent("Friend Leaderboard");
        }

        bool cached = leaderboardController.RequestData();

       
        loadingAnimation.SetActive(!cached);

        if (cached)
        {
            // already load from cached
            leaderboard = leaderboardController.Leaderboard;
            Refresh();
        }
        else
        {
          
            listView.SetActive(false);

            // wait until done request
        }
    }

    public void Hide()
    {
        gameObject.SetActive(false);
    }

    private void Refresh()
    {
        // The range -Count..0 makes realIndex count down as 0, -1, -2. With three records minIndex
        // is -3, which gives four indices, 0 through -3.
        listWrap.maxIndex = 0;

        if (leaderboard == null)
        {
            listWrap.minIndex = 0;
            listView.SetActive(false);
            errorPanel.SetActive(false);
        }
        else
        {
            listView.SetActive(true);

            listWrap.minIndex = -leaderboard.records.Count;

            listWrap.onInitializeItem -= OnItemNeedInitialized;
            listWrap.onInitializeItem += OnItemNeedInitialized;
        }
    }

    private void OnItemNeedInitialized(UnityEngine.GameObject gameObj, int wrapIndex, int realIndex)
    {
        // must convert to a positive number
        int index = UnityEngine.Mathf.Abs(realIndex);

        // An index past the last record, such as 3 when there are three records, hides that row.
        if (leaderboard == null || index >= leaderboard.records.Count)
        {
            gameObj.SetActive(false);
        }
        else
        {
            gameObj.SetActive(true);
            // leaderboard.rank is the rank of the first record, so with rank 10 the record at
            // index 2 shows 12.
            gameObj.GetComponent<LeaderboardItemView>().InitUI(leaderboard.records[index], leaderboard.rank + index);
        }
    }

   
}
