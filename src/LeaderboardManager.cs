/*
 * Submits a score to one leaderboard and then opens the leaderboard screen through the
 * VoxelBusters native game services binding. InitializeLeaderBoardAndSubmitScore is the entry
 * point. It signs the local user in if needed, then creates the leaderboard object, reports the
 * score and shows the UI. Every step is keyed by GLOBAL_LEADERBOARD_ID.
 */
using UnityEngine;
using VoxelBusters.NativePlugins;
using VoxelBusters.Utility;

public class LeaderboardManager : MonoBehaviour
{
    /// <summary>
    /// Set in the Inspector; every service call in this class uses it.
    /// </summary>
    public string GLOBAL_LEADERBOARD_ID;
    private Leaderboard m_curLeaderboard;

    private eLeaderboardTimeScope TIME_SCOPE = eLeaderboardTimeScope.ALL_TIME;
    private int m_maxScoreResults = 20;

    /// <summary>
    /// Does nothing when game services are unavailable.
    /// </summary>
    public void InitializeLeaderBoardAndSubmitScore(int scoreToReport)
    {
        if (NPBinding.GameServices.IsAvailable())
        {
            if (!NPBinding.GameServices.LocalUser.IsAuthenticated)
            {
                // Sign-in is asynchronous, so the method returns right away. The success callback
                // resets LoginFail to 0 and calls this method again, now authenticated. On failure
                // the score is dropped.
                NPBinding.GameServices.LocalUser.Authenticate((bool _success, string _error) => {
                    if (_success)
                    {
                        PlayerPrefs.SetInt("LoginFail", 0);
                        InitializeLeaderBoardAndSubmitScore(scoreToReport);
                    }
                    else
                    {
                        return;
                    }
                });
                return;
            }
            // The score is reported and the UI shown only when a leaderboard object comes back.
            if (CreateLeaderboardWithGlobalID() != null)
            {
                ReportScore(scoreToReport);
                ShowLeaderBoard();
            }
        }
    }
    private Leaderboard CreateLeaderboardWithGlobalID()
    {
        m_curLeaderboard = NPBinding.GameServices.CreateLeaderboardWithGlobalID(GLOBAL_LEADERBOARD_ID);
        // Caps the entries fetched for this leaderboard at m_maxScoreResults, which starts at 20.
        m_curLeaderboard.MaxResults = m_maxScoreResults;

        return m_curLeaderboard;
    }

    public void ReportScore(int scoreToReport)
    {
        // Results are only logged; neither success nor failure changes any state.
        NPBinding.GameServices.ReportScoreWithGlobalID(GLOBAL_LEADERBOARD_ID, scoreToReport, (bool _success, string _error) => {           
            if (_success)
            {
                Debug.Log(string.Format("Request to report score to leaderboard with GID= {0} finished successfully.", GLOBAL_LEADERBOARD_ID));
                Debug.Log(string.Format("New score= {0}.", scoreToReport));               
            }
            else
            {
                Debug.Log(string.Format("Request to report score to leaderboard with GID= {0} failed.", GLOBAL_LEADERBOARD_ID));
                Debug.Log(string.Format("Error= {0}.", _error.GetPrintableString()));
            }
        });
    }
    public void ShowLeaderBoard()
    {
       
        // The close callback logs the same message whether or not an error string is passed.
        NPBinding.GameServices.ShowLeaderboardUIWithGlobalID(GLOBAL_LEADERBOARD_ID, TIME_SCOPE, (string _error) => {
            Debug.Log("Closed leaderboard UI.");
        });
    }

}
