/*
 * Shows video and rewarded ads and pays rewards into PlayerPrefs. Start fetches both ad kinds and
 * installs listeners that mute audio and freeze time while an ad plays, then restore both when it
 * ends or fails. Update polls whether a rewarded ad is ready. It enables the skip and extra-hoop
 * buttons and, once per spell of availability, offers a randomly chosen 50 or 100 diamond reward.
 * The button handlers set RewardKey and RewardAmount before calling Show, so the reward listener,
 * which runs later, knows what to pay.
 */
using UnityEngine;
using UnityEngine.UI;
using Heyzap;
using UnityEngine.SceneManagement;

public class RewardAdsManager : MonoBehaviour
{
    /// <summary>
    /// Offer objects for the 50 and 100 diamond rewards; Update shows one pair, and hides all four
    /// when no rewarded ad is ready or a reward has been taken.
    /// </summary>
    public GameObject Reward50Pass;
    public GameObject Reward50Fail;
    public GameObject Reward100Pass;
    public GameObject Reward100Fail;

    /// <summary>
    /// Panels switched on when a diamond offer is claimed, before the ad's result is known.
    /// </summary>
    public GameObject ShowGiven50;
    public GameObject ShowGiven50Fail;
    public GameObject ShowGiven100;
    public GameObject ShowGiven100Fail;

    public GameObject GetSkipsButton;
    public GameObject ExtraHoopButton;

    /// <summary>
    /// RewardChosen marks that an offer was picked during the current spell of availability, and
    /// RewardTaken marks that a diamond offer was claimed; both are used as 0/1 flags.
    /// </summary>
    int RandomPickReward;
    int RewardChosen;
    int RewardTaken;
    // The saved key and amount that a rewarded ad pays once it is watched to the end.
    string RewardKey;
    int RewardAmount;

    // Video
    private static HZVideoAd.AdDisplayListener videoListener;

    // Rewards
    private static HZIncentivizedAd.AdDisplayListener incentivizedListener;

    void Start()
    {
        // Fetching here lets IsAvailable in Update turn true once an ad has loaded.
        HZVideoAd.Fetch();
        HZIncentivizedAd.Fetch();

        HZVideoAd.AdDisplayListener listener = delegate (string adState, string adTag)
        {
            // A Time.timeScale of 0 freezes time-scaled gameplay while the ad covers the screen;
            // each end state below sets volume and time scale back to 1.
            if (adState.Equals("show"))
            {
                AudioListener.volume = 0;
                Time.timeScale = 0;
            }

            if (adState.Equals("hide"))
            {
                AudioListener.volume = 1;
                Time.timeScale = 1;
            }

            if (adState.Equals("failed"))
            {
                AudioListener.volume = 1;
                Time.timeScale = 1;
            }

            if (adState.Equals("available"))
            {
            }

            if (adState.Equals("fetch_failed"))
            {
                AudioListener.volume = 1;
                Time.timeScale = 1;
            }

            if (adState.Equals("audio_starting"))
            {
                AudioListener.volume = 0f;
                Time.timeScale = 0;
            }

            if (adState.Equals("audio_finished"))
            {
                AudioListener.volume = 1;
                Time.timeScale = 1;
            }

        };

        HZVideoAd.SetDisplayListener(listener);

        // Same pause and mute handling for rewarded ads; a complete result pays the reward that the
        // button asked for, and an incomplete or failed ad pays nothing.
        HZIncentivizedAd.AdDisplayListener rewardListener = delegate (string adState, string adTag)
        {
            if (adState.Equals("show"))
            {
                AudioListener.volume = 0;
                Time.timeScale = 0;
            }

            if (adState.Equals("hide"))
            {
                AudioListener.volume = 1;
                Time.timeScale = 1;
            }

            if (adState.Equals("failed"))
            {
                AudioListener.volume = 1;
                Time.timeScale = 1;
                // Clearing the key means a failed ad pays nothing even if a complete result
                // arrives afterwards.
                RewardKey = null;
            }

            if (adState.Equals("fetch_failed"))
            {
                AudioListener.volume = 1;
                Time.timeScale = 1;
            }

            if (adState.Equals("audio_starting"))
            {
                AudioListener.volume = 0f;
                Time.timeScale = 0;
            }

            if (adState.Equals("audio_finished"))
            {
                AudioListener.volume = 1;
                Time.timeScale = 1;
            }

            // The null check stops a second complete result, or one arriving while no reward key
            // is set, from paying. Example: after GiveMe50Diamonds with a saved DiamondTotal of
            // 120, this writes 170.
            if (adState.Equals("incentivized_result_complete") && RewardKey != null)
            {
                PlayerPrefs.SetInt(RewardKey, PlayerPrefs.GetInt(RewardKey) + RewardAmount);
                RewardKey = null;
            }

            if (adState.Equals("incentivized_result_incomplete"))
            {
                RewardKey = null;
            }
        };

        HZIncentivizedAd.SetDisplayListener(rewardListener);
    }
    void Update()
    {
        if (HZIncentivizedAd.IsAvailable())
        {
            GetSkipsButton.GetComponent<Button>().interactable = true;
            ExtraHoopButton.GetComponent<Button>().interactable = true;

            // Picks only once per spell of availability, and never after a reward was taken.
            if (RewardChosen == 0 && RewardTaken == 0)
            {
                RewardChosen = 1;

                // With int arguments Range returns 0 to 29, so values 0 to 23 (24 of 30, 80%)
                // offer 50 diamonds and 24 to 29 (20%) offer 100.
                RandomPickReward = UnityEngine.Random.Range(0, 30);

                if (RandomPickReward <= 23)
                {
                    Reward50Pass.SetActive(true);
                    Reward50Fail.SetActive(true);
                }

                if (RandomPickReward > 23)
                {
                    Reward100Pass.SetActive(true);
                    Reward100Fail.SetActive(true);
                }
            }
        }
        else
        {
            GetSkipsButton.GetComponent<Button>().interactable = false;
            ExtraHoopButton.GetComponent<Button>().interactable = false;
            Reward50Pass.SetActive(false);
            Reward50Fail.SetActive(false);
            Reward100Pass.SetActive(false);
            Reward100Fail.SetActive(false);

            // Resetting allows a fresh pick the next time an ad becomes available.
            RewardChosen = 0;
        }

        // Hides the offers every frame after a claim; in this class RewardTaken is never set back
        // to 0.
        if (RewardTaken == 1)
        {
            Reward50Pass.SetActive(false);
            Reward50Fail.SetActive(false);
            Reward100Pass.SetActive(false);
            Reward100Fail.SetActive(false);
        }
    }

    public void GetSkipToken()
    {
        // The token is added by the listener once the ad is watched to the end.
        RewardKey = "SkipTokens";
        RewardAmount = 1;
        HZIncentivizedAd.Show();
        // Resets UIManager.Adcounter, as each ad handler here does.
        UIManager.Adcounter = 0;
    }

    public void WatchVideoAndRestart()
    {
        // Sets no reward key; it flags an extra-hoop restart and reloads the active scene right
        // after Show, whatever the ad's result.
        HZIncentivizedAd.Show();
        GameManager.ExtraHoopRestart = true;
        GameManager.HoopsThisLevelGlobal = 0;
        UIManager.CanShootHoops = true;
        UIManager.Adcounter = 0;
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex);
    }

    /// <summary>
    /// Claims the 50 diamond offer; the diamonds come only through the listener, but the panels and
    /// RewardTaken change at once.
    /// </summary>
    public void GiveMe50Diamonds()
    {
        RewardKey = "DiamondTotal";
        RewardAmount = 50;
        HZIncentivizedAd.Show();
        ShowGiven50.SetActive(true);
        ShowGiven50Fail.SetActive(true);
        Reward50Pass.SetActive(false);
        Reward50Fail.SetActive(false);
        UIManager.Adcounter = 0;

        RewardTaken = 1;
    }

    /// <summary>
    /// Same as GiveMe50Diamonds, for 100 diamonds and the 100 panels.
    /// </summary>
    public void GiveMe100Diamonds()
    {
        RewardKey = "DiamondTotal";
        RewardAmount = 100;
        HZIncentivizedAd.Show();
        ShowGiven100.SetActive(true);
        ShowGiven100Fail.SetActive(true);
        Reward100Pass.SetActive(false);
        Reward100Fail.SetActive(false);
        UIManager.Adcounter = 0;

        RewardTaken = 1;
    }
}
