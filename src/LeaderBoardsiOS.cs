/*
 * Authenticates the local player with Unity's Social API on start, then on request totals
 * per-level star counts from PlayerPrefs and reports that total as one leaderboard score.
 * Reporting and showing both do nothing unless authentication has succeeded, and the report
 * callback opens the leaderboard UI whether or not the report succeeded.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.SocialPlatforms;
using UnityEngine.SocialPlatforms.GameCenter;


public class LeaderBoardsiOS : MonoBehaviour
{
    public int WeGotStars;
    public string leaderboardDistanceId = "YOUR_LEADERBOARD_ID";

    void Start()
    {
        Social.localUser.Authenticate(HandleAuthenticated);
    }

    public void LeaderBaordScore()
    {
        CountStars();
        ReportScoreDistance(leaderboardDistanceId, WeGotStars);
    }

    void HandleAuthenticated(bool success)
    {
        Debug.Log("*** HandleAuthenticated: success = " + success);
    }

    public void ReportScoreDistance(string leaderboardDistanceId, long score)
    {
        if (Social.localUser.authenticated)
        {
            Social.ReportScore(score, leaderboardDistanceId, HandleScoreReported);
        }
    }

    public void HandleScoreReported(bool success)
    {
        Debug.Log("*** HandleScoreReported: success = " + success);
        ShowLeaderboard();
    }

    public void ShowLeaderboard()
    {
        if (Social.localUser.authenticated)
        {
            Social.ShowLeaderboardUI();
        }
    }

    void CountStars()
    {
        WeGotStars = 0;
        for(int i = 0; i < 150; i++)
        {
            // Keys with no saved value add 0, so levels not yet played leave the total unchanged.
            WeGotStars = WeGotStars + PlayerPrefs.GetInt("Level" + i + "Stars");
        }
    }


}
