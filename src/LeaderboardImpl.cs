/*
 * Connects the game to a Google Play Games leaderboard through Unity's Social API, signing the
 * player in on demand before it shows the leaderboard or posts a score.
 */
using UnityEngine;
using UnityEngine.SocialPlatforms;
using GooglePlayGames;
public class LeaderboardImpl : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {
        PlayGamesPlatform.DebugLogEnabled = true;
        // Activate makes PlayGamesPlatform the Social.Active platform, which the casts to
        // PlayGamesPlatform in the score callback and in OnLogOut rely on.
        PlayGamesPlatform.Activate();
    }

    public void LogIn(int score)
    {
        Social.localUser.Authenticate((bool success) => {
            if (success) {
                
                Debug.Log("Login Success" + score);
                // After sign-in the score is posted again, now through the authenticated branch;
                // on failure it is only logged and then dropped.
                OnAddScoreToLeaderBoard(score);
            }
            else {
                
                Debug.Log("Login failed" + score);
            }
        });
    }

   
    public void OnShowLeaderBoard()
    {
        if (Social.localUser.authenticated)
        {
            Social.ShowLeaderboardUI();
        }
        else
        {
            Social.localUser.Authenticate((bool success) => {
                if (success)
                {
                    Social.ShowLeaderboardUI();
                }
                else
                {

                    Debug.Log("Login failed");
                }
            });
        }
    }
    public void OnAddScoreToLeaderBoard(int score)
    {
        if (Social.localUser.authenticated)
        {
            Social.ReportScore(score, GPGSIds.leaderboard_high_score, (bool success) => 
            {
                // A successfully reported score is followed by opening the high-score leaderboard
                // UI.
                if (success)
                {
                   
                    ((PlayGamesPlatform)Social.Active).ShowLeaderboardUI(GPGSIds.leaderboard_high_score);
                }
                else
                {
                    
                    Debug.Log("Add Score Fail");
                }
                    
                    
            });

        }
        else
        {
            LogIn(score);
        }
    }
    public void OnLogOut()
    {
        ((PlayGamesPlatform)Social.Active).SignOut();
    }

}
