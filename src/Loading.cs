/*
 * Drives the menu screen. On first entry it shows native banners and an interstitial behind a
 * loading panel, then reveals the start panel after six seconds. On a return it skips straight to
 * the mode panel. Button handlers store the chosen mode and level in PlayerPrefs under "Mode" and
 * "Level" before loading the next scene, where other scripts read them back, and each mode or
 * level choice calls the ad manager first.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
public class Loading : MonoBehaviour
{
    /// <summary>
    /// UI panels shown and hidden by the handlers below. Each must be assigned in the Inspector,
    /// because Start and the menu handlers use them without a null check.
    /// </summary>
    public GameObject loading;
    public GameObject GameStart, ModePanel,LevelPanel;

    // Use this for initialization
    void Start()
    {
        // A nonzero garageCarSelect marks a return to this scene. It is set back to 0 in the else
        // branch, so a later fresh load takes the ad-and-loading path again.
        if (BackButtons.garageCarSelect == 0)
        {
            admob.Admob.Instance().showNativeBannerRelative(new admob.AdSize(280,80),admob.AdPosition.TOP_RIGHT,0,"YOUR_NATIVE_AD_UNIT_ID_1", "Native1");
            admob.Admob.Instance().showNativeBannerRelative(new admob.AdSize(280,80),admob.AdPosition.TOP_LEFT,0,"YOUR_NATIVE_AD_UNIT_ID_2", "Native2");
            admob.Admob.Instance().showNativeBannerRelative(new admob.AdSize(280,250),admob.AdPosition.BOTTOM_LEFT,0,"YOUR_NATIVE_AD_UNIT_ID_3","Native3");
            admob.Admob.Instance().showNativeBannerRelative(new admob.AdSize(280,250),admob.AdPosition.BOTTOM_RIGHT,0,"YOUR_NATIVE_AD_UNIT_ID_4", "Native4");


			AdsManager.Instance.ShowInterstitial();
			loading.gameObject.SetActive (true);
            GameStart.gameObject.SetActive(false);
            ModePanel.gameObject.SetActive(false);
            LevelPanel.gameObject.SetActive(false);
			// After six seconds TapToplay removes the fourth banner and shows the start panel. The
			// loading panel stays active.
			Invoke ("TapToplay", 6.0f);
		}
        else
        {
            BackButtons.garageCarSelect = 0;
            // A zero-delay Invoke schedules ModeSelectMenu instead of calling it inline. That path
            // shows only the third banner.
            Invoke("ModeSelectMenu", 0.0f);
        }
		// Keeps the device screen awake from here on. The setting is global, not limited to this
		// scene.
		Screen.sleepTimeout = SleepTimeout.NeverSleep;


    }
    // Update is called once per frame
    void Update()
    {
        
    }
    public void gameStart()
    {
        // Drops the two bottom banners before leaving. The top banners are not removed here.
        admob.Admob.Instance().removeNativeBanner("Native3");
        admob.Admob.Instance().removeNativeBanner("Native4");
        SceneManager.LoadScene("garage");
    }
    public void ModeSelectMenu()
    {
        admob.Admob.Instance().showNativeBannerRelative(new admob.AdSize(280,250),admob.AdPosition.BOTTOM_LEFT,0,"YOUR_NATIVE_AD_UNIT_ID_3","Native3");
        ModePanel.gameObject.SetActive(true);
        GameStart.gameObject.SetActive(false);
        loading.gameObject.SetActive(false);
        LevelPanel.gameObject.SetActive(false);
    }
	public void TapToplay()
	{
		admob.Admob.Instance().removeNativeBanner ("Native4");
		GameStart.gameObject.SetActive (true);
		
	}
	public void freeMode()
    {
        ShowAds();

        // Mode 1 skips level selection. gameControl reads this key to decide whether to show a lap
        // path.
        PlayerPrefs.SetInt ("Mode", 1);
        SceneManager.LoadScene("AdLoading");
    }
	public void ChampionMode()
    {
        ShowAds();
        // Mode 2 waits for a level button on LevelPanel, which then writes "Level" and loads the
        // scene.
        PlayerPrefs.SetInt("Mode", 2);
        LevelPanel.gameObject.SetActive(true);
    }

    public void Level1()
    {
        ShowAds();
        // ManagePositionCar and gameControl read level numbers 1 to 6. Levels 3 and above share
        // the four-car grid, and levels 4 and above share the second soundtrack.
        PlayerPrefs.SetInt("Level", 1);
        SceneManager.LoadScene("AdLoading");
    }
    public void Level2()
    {
        ShowAds();
        PlayerPrefs.SetInt("Level", 2);
        SceneManager.LoadScene("AdLoading");
    }
    public void Level3()
    {
        ShowAds();
        PlayerPrefs.SetInt("Level", 3);
        SceneManager.LoadScene("AdLoading");
    }
    public void Level4()
    {
        ShowAds();
        PlayerPrefs.SetInt("Level", 4);
        SceneManager.LoadScene("AdLoading");
    }
    public void Level5()
    {
        ShowAds();
        PlayerPrefs.SetInt("Level", 5);
         SceneManager.LoadScene("AdLoading");
    }
    public void Level6()
    {
        ShowAds();
        PlayerPrefs.SetInt("Level", 6);
        SceneManager.LoadScene("AdLoading");
    }
    void ShowAds()
    {
        AdsManager.Instance.ShowUnityAddAndAdmob();
    }

    public void Moregames()
    {
        // Opens an external store page through the system browser or store app.
        Application.OpenURL("https://play.google.com/store/apps/developer?id=Nordenia");
    }

    public void rateus()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.mivevik.cars.drive.nitro.suv.apps");
    }
}
