using Evvezo.PianoChallenge;
using UnityEngine;

/// <summary>
/// One player's row on the battle result: name, score, whether they lost, and the diamonds won or
/// lost.
/// </summary>
public class ResultOnlineItemView : MonoBehaviour
{
    [SerializeField]
    private UILabel lbName;
    [SerializeField]
    private UILabel lbScore;
    [SerializeField]
    private UILabel lbRuby;
    [SerializeField]
    private GameObject lostMark;

    public void RefreshItem(ServerPlayerView player, bool lost)
    {
        lbName.text = player.user_name;
        lbScore.text = player.score.ToString();
        lostMark.SetActive(lost);
    }

    /// <summary>
    /// The winner takes the victory reward; every other player loses the bet.
    /// </summary>
    public void ShowRubyResult(int rank)
    {
        lbRuby.text = rank == 0
            ? "+" + BattleManager.Instance.CalculateVictoryReward()
            : "-" + SingletonMono<GameManager>.Instance.GameConfigs.rubyForOnline;
    }
}
