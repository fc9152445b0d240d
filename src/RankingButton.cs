/*
 * Button that sets up the leaderboard manager and opens the leaderboard on click.
 */
using UnityEngine;

public class RankingButton : MonoBehaviour
{
    void Start()
    {
        LeaderBoardManager.Instance.Initialize();
    }

	public void OnClickedRanking()
	{
        LeaderBoardManager.Instance.OpenLeaderBoard();
	}
}
