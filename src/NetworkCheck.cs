/*
 * Free-cash popup for a rewarded video. Each button first checks reachability. If the network is
 * reachable, the ad dialog opens and the rewarded video plays. If not, a no-connection panel
 * appears, and the play, back and watch buttons are hidden until that panel is dismissed.
 * NotEnoughCashInst is optional and is null-checked wherever it is used.
 */
using UnityEngine;
using UnityEngine.UI;

public class NetworkCheck : MonoBehaviour 
{
    public string RewardedCashValue;
    public Text RewardedCashValue_Text;

    public GameObject InstNoConnection;
    public GameObject PlayButton;
    public GameObject BackButton;
    public GameObject UpperWatchVideoButton;
    public GameObject ViewVideoAdDialoge;

    [Space(5)]
    [Header("Optional - Only For Unlocking Scenes.")]
    [Tooltip("Optional - Only For Unlocking Scenes.")]
    public GameObject NotEnoughCashInst;
    
   

    public void Start()
    {
        // RewardedCashValue is only displayed here, because the reward itself is paid elsewhere.
        RewardedCashValue_Text.text = RewardedCashValue;
    }

    /// <summary>
    /// Returns true only when the reachability type is a carrier or local network. This reports the
    /// type of network available, not whether a request will succeed.
    /// </summary>
    public bool InternetCheck()
    {

        bool CheckInternet = false;
        if (Application.internetReachability == NetworkReachability.ReachableViaCarrierDataNetwork || Application.internetReachability == NetworkReachability.ReachableViaLocalAreaNetwork)
        {
            CheckInternet = true;
        }    
        return CheckInternet;
    }
    

    public void FreeCashButtonPressed()
    {
        if (InternetCheck())
        {
            ViewVideoAdDialoge.SetActive(true);
            if (NotEnoughCashInst != null)
            {
                NotEnoughCashInst.SetActive(false);
            }
        }
        else
        {
            InstNoConnection.SetActive(true);
            UpperWatchVideoButton.SetActive(false);
            PlayButton.SetActive(false);
            BackButton.SetActive(false);
            if (NotEnoughCashInst != null)
            {
                NotEnoughCashInst.SetActive(false);
            }
        }

    }

    public void ViewVideoInst_CanclePressed()
    {
        ViewVideoAdDialoge.SetActive(false);
        UpperWatchVideoButton.SetActive(true);
        PlayButton.SetActive(true);
        BackButton.SetActive(true);
    }

    public void ViewVideoInst_ShowAdButtonPressed()
    {
        // The check is made again because the connection may have dropped while the dialog was
        // open.
        if (InternetCheck())
        {
            Debug.Log("Connected!");
            ViewVideoAdDialoge.SetActive(false);
            UpperWatchVideoButton.SetActive(true);
            PlayButton.SetActive(true);
            BackButton.SetActive(true);
            // The hidden buttons are restored before the video starts.
            AdNetwork.ShowUnityRewardedVideoAdd();
           
        }

        else
        {
            InstNoConnection.SetActive(true);
            ViewVideoAdDialoge.SetActive(false);
            UpperWatchVideoButton.SetActive(false);
            PlayButton.SetActive(false);
            BackButton.SetActive(false);
        }

    }

    public void NoConnectionInstOKPressed()
    {
        UpperWatchVideoButton.SetActive(true);
        PlayButton.SetActive(true);
        BackButton.SetActive(true);
        InstNoConnection.SetActive(false);
    }

}
