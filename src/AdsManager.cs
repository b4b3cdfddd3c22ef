using UnityEngine;
using UnityEngine.Advertisements;

/// <summary>
/// Shows the full-screen ads. It lives on a GameObject of its own that survives scene loads.
/// </summary>
public class AdsManager : MonoBehaviour
{
    private static AdsManager instance;

    public static AdsManager Instance
    {
        get
        {
            // Created on first use, which also loads the first interstitial.
            if (instance == null)
            {
                GameObject manager = new GameObject("AdsManager");
                DontDestroyOnLoad(manager);
                instance = manager.AddComponent<AdsManager>();
                admob.Admob.Instance().loadInterstitial();
            }
            return instance;
        }
    }

    public void ShowInterstitial()
    {
        if (admob.Admob.Instance().isInterstitialReady())
        {
            admob.Admob.Instance().showInterstitial();
            admob.Admob.Instance().loadInterstitial();
        }
    }

    public void ShowUnityAddAndAdmob()
    {
        if (Advertisement.IsReady())
        {
            Advertisement.Show();
        }
        else
        {
            ShowInterstitial();
        }
    }
}
