/*
 * Runs the main menu scene: Awake reads the saved NightLevels progress from PlayerPrefs and
 * unlocks that many level buttons, and Start prepares ads, resets the time scale and shows only
 * the main panel. The three UIPanels (MAinMenuPanel, LevelSelectionPanel and LoadingPanel) are
 * switched only by setting their alpha to 0 or 1, and each handler sets all three so that exactly
 * one is visible. The button handlers move between the main menu and level selection, open the
 * more-apps page or the store listing, toggle sound, and load a numbered scene while the loading
 * panel is shown.
 */
using UnityEngine;
using ChartboostSDK;
using UnityEngine.UI;



public class MAinMenu : MonoBehaviour {
	
	/// <summary>
	/// Level buttons in order. Awake reads indices 0 to 9, so this array needs at least ten entries
	/// or Awake throws.
	/// </summary>
	public UIButton[] NightLevels;
	/// <summary>
	/// Lock sprites. Awake uses only indices 0 to 8, so nine entries are enough, and none of its
	/// branches ever disables button 0.
	/// </summary>
	public UISprite[] NLock;
	/// <summary>
	/// Two sound-state icons: index 0 is active while sound plays and index 1 while the camera
	/// audio is muted. Start and both sound handlers always set them to opposite states.
	/// </summary>
	public GameObject[] SOUNDS;
	
	void Awake()
	{
        // A first launch has no key yet, so progress starts at 1, which unlocks only the first
        // button.
        if (!PlayerPrefs.HasKey("NightLevels"))
        {
            PlayerPrefs.SetInt("NightLevels", 1);
        }
		// For a stored value N from 1 to 10, exactly one of the branches below runs. It enables
		// buttons 0 to N-1 and hides locks 0 to N-2. For N = 3, buttons 0 to 2 become clickable,
		// locks 0 and 1 are hidden and locks 2 to 8 stay shown. Any other value matches no branch,
		// so the buttons and locks keep their scene settings.
		if( PlayerPrefs.GetInt("NightLevels")== 1){
			
			NightLevels[0].isEnabled = true;
			NightLevels[1].isEnabled = false;
			NightLevels[2].isEnabled = false;
			NightLevels[3].isEnabled = false;
			NightLevels[4].isEnabled = false;
			NightLevels[5].isEnabled = false;
			NightLevels[6].isEnabled = false;
			NightLevels[7].isEnabled = false;
			NightLevels[8].isEnabled = false;
			NightLevels[9].isEnabled = false;
			
			NLock[0].enabled = true;
			NLock[1].enabled = true;
			NLock[2].enabled = true;
			NLock[3].enabled = true;
			NLock[4].enabled = true;
			NLock[5].enabled = true;
			NLock[6].enabled = true;
			NLock[7].enabled = true;
			NLock[8].enabled = true;
			
		}

		if( PlayerPrefs.GetInt("NightLevels")== 2){

			NightLevels[0].isEnabled = true;
			NightLevels[1].isEnabled = true;
			NightLevels[2].isEnabled = false;
			NightLevels[3].isEnabled = false;
			NightLevels[4].isEnabled = false;
			NightLevels[5].isEnabled = false;
			NightLevels[6].isEnabled = false;
			NightLevels[7].isEnabled = false;
			NightLevels[8].isEnabled = false;
			NightLevels[9].isEnabled = false;
			
			NLock[0].enabled = false;
			NLock[1].enabled = true;
			NLock[2].enabled = true;
			NLock[3].enabled = true;
			NLock[4].enabled = true;
			NLock[5].enabled = true;
			NLock[6].enabled = true;
			NLock[7].enabled = true;
			NLock[8].enabled = true;
			

		}


		if( PlayerPrefs.GetInt("NightLevels")== 3){

			NightLevels[0].isEnabled = true;
			NightLevels[1].isEnabled = true;
			NightLevels[2].isEnabled = true;
			NightLevels[3].isEnabled = false;
			NightLevels[4].isEnabled = false;
			NightLevels[5].isEnabled = false;
			NightLevels[6].isEnabled = false;
			NightLevels[7].isEnabled = false;
			NightLevels[8].isEnabled = false;
			NightLevels[9].isEnabled = false;
			
			NLock[0].enabled = false;
			NLock[1].enabled = false;
			NLock[2].enabled = true;
			NLock[3].enabled = true;
			NLock[4].enabled = true;
			NLock[5].enabled = true;
			NLock[6].enabled = true;
			NLock[7].enabled = true;
			NLock[8].enabled = true;

		}


		if( PlayerPrefs.GetInt("NightLevels")== 4){

			NightLevels[0].isEnabled = true;
			NightLevels[1].isEnabled = true;
			NightLevels[2].isEnabled = true;
			NightLevels[3].isEnabled = true;
			NightLevels[4].isEnabled = false;
			NightLevels[5].isEnabled = false;
			NightLevels[6].isEnabled = false;
			NightLevels[7].isEnabled = false;
			NightLevels[8].isEnabled = false;
			NightLevels[9].isEnabled = false;
			
			NLock[0].enabled = false;
			NLock[1].enabled = false;
			NLock[2].enabled = false;
			NLock[3].enabled = true;
			NLock[4].enabled = true;
			NLock[5].enabled = true;
			NLock[6].enabled = true;
			NLock[7].enabled = true;
			NLock[8].enabled = true;

		}
		
		if( PlayerPrefs.GetInt("NightLevels")== 5){

			NightLevels[0].isEnabled = true;
			NightLevels[1].isEnabled = true;
			NightLevels[2].isEnabled = true;
			NightLevels[3].isEnabled = true;
			NightLevels[4].isEnabled = true;
			NightLevels[5].isEnabled = false;
			NightLevels[6].isEnabled = false;
			NightLevels[7].isEnabled = false;
			NightLevels[8].isEnabled = false;
			NightLevels[9].isEnabled = false;
			
			NLock[0].enabled = false;
			NLock[1].enabled = false;
			NLock[2].enabled = false;
			NLock[3].enabled = false;
			NLock[4].enabled = true;
			NLock[5].enabled = true;
			NLock[6].enabled = true;
			NLock[7].enabled = true;
			NLock[8].enabled = true;
		}


		if( PlayerPrefs.GetInt("NightLevels")== 6){

			NightLevels[0].isEnabled = true;
			NightLevels[1].isEnabled = true;
			NightLevels[2].isEnabled = true;
			NightLevels[3].isEnabled = true;
			NightLevels[4].isEnabled = true;
			NightLevels[5].isEnabled = true;
			NightLevels[6].isEnabled = false;
			NightLevels[7].isEnabled = false;
			NightLevels[8].isEnabled = false;
			NightLevels[9].isEnabled = false;
			
			NLock[0].enabled = false;
			NLock[1].enabled = false;
			NLock[2].enabled = false;
			NLock[3].enabled = false;
			NLock[4].enabled = false;
			NLock[5].enabled = true;
			NLock[6].enabled = true;
			NLock[7].enabled = true;
			NLock[8].enabled = true;
		}

		if( PlayerPrefs.GetInt("NightLevels")== 7){

			NightLevels[0].isEnabled = true;
			NightLevels[1].isEnabled = true;
			NightLevels[2].isEnabled = true;
			NightLevels[3].isEnabled = true;
			NightLevels[4].isEnabled = true;
			NightLevels[5].isEnabled = true;
			NightLevels[6].isEnabled = true;
			NightLevels[7].isEnabled = false;
			NightLevels[8].isEnabled = false;
			NightLevels[9].isEnabled = false;
			
			NLock[0].enabled = false;
			NLock[1].enabled = false;
			NLock[2].enabled = false;
			NLock[3].enabled = false;
			NLock[4].enabled = false;
			NLock[5].enabled = false;
			NLock[6].enabled = true;
			NLock[7].enabled = true;
			NLock[8].enabled = true;
		}

		if( PlayerPrefs.GetInt("NightLevels")== 8){
			NightLevels[0].isEnabled = true;
			NightLevels[1].isEnabled = true;
			NightLevels[2].isEnabled = true;
			NightLevels[3].isEnabled = true;
			NightLevels[4].isEnabled = true;
			NightLevels[5].isEnabled = true;
			NightLevels[6].isEnabled = true;
			NightLevels[7].isEnabled = true;
			NightLevels[8].isEnabled = false;
			NightLevels[9].isEnabled = false;
			
			NLock[0].enabled = false;
			NLock[1].enabled = false;
			NLock[2].enabled = false;
			NLock[3].enabled = false;
			NLock[4].enabled = false;
			NLock[5].enabled = false;
			NLock[6].enabled = false;
			NLock[7].enabled = true;
			NLock[8].enabled = true;
		}
		
		if( PlayerPrefs.GetInt("NightLevels")== 9){
			NightLevels[0].isEnabled = true;
			NightLevels[1].isEnabled = true;
			NightLevels[2].isEnabled = true;
			NightLevels[3].isEnabled = true;
			NightLevels[4].isEnabled = true;
			NightLevels[5].isEnabled = true;
			NightLevels[6].isEnabled = true;
			NightLevels[7].isEnabled = true;
			NightLevels[8].isEnabled = true;
			NightLevels[9].isEnabled = false;
			
			NLock[0].enabled = false;
			NLock[1].enabled = false;
			NLock[2].enabled = false;
			NLock[3].enabled = false;
			NLock[4].enabled = false;
			NLock[5].enabled = false;
			NLock[6].enabled = false;
			NLock[7].enabled = false;
			NLock[8].enabled = true;
		}

		// At the top value every button is enabled and all nine locks are hidden.
		if( PlayerPrefs.GetInt("NightLevels")== 10){
			NightLevels[0].isEnabled = true;
			NightLevels[1].isEnabled = true;
			NightLevels[2].isEnabled = true;
			NightLevels[3].isEnabled = true;
			NightLevels[4].isEnabled = true;
			NightLevels[5].isEnabled = true;
			NightLevels[6].isEnabled = true;
			NightLevels[7].isEnabled = true;
			NightLevels[8].isEnabled = true;
			NightLevels[9].isEnabled = true;
			
			NLock[0].enabled = false;
			NLock[1].enabled = false;
			NLock[2].enabled = false;
			NLock[3].enabled = false;
			NLock[4].enabled = false;
			NLock[5].enabled = false;
			NLock[6].enabled = false;
			NLock[7].enabled = false;
			NLock[8].enabled = false;
		}
		
	}
	
	// Use this for initialization
	void Start () {

		// Ad content is requested and cached before any show call in this class. Chartboost caches
		// per location, so showInterstitial below uses the same Default location that is cached
		// here.
		Ads_Manager.ADMOB_INT_REQUEST();
		Chartboost.cacheInterstitial( CBLocation.Default );
		Chartboost.cacheRewardedVideo(CBLocation.HomeScreen);

        // Time.timeScale carries over between scene loads, so this puts the menu back at normal
        // speed whatever value an earlier scene left.
        Time.timeScale = 1;

        // GameObject.Find returns only active objects, so these panels must stay active. Hiding
        // them with alpha 0 instead of SetActive(false) keeps them findable by every handler
        // below.
        GameObject.Find("MAinMenuPanel").GetComponent<UIPanel>().alpha = 1;
        GameObject.Find("LevelSelectionPanel").GetComponent<UIPanel>().alpha = 0;

        GameObject.Find("LoadingPanel").GetComponent<UIPanel>().alpha = 0;
		
		// Resets the icons to the sound-on state. The camera's AudioSource mute flag is not
		// changed here.
		SOUNDS[0].SetActive(true);
		SOUNDS[1].SetActive(false);

		Chartboost.showInterstitial( CBLocation.Default );
		// Caches the page that MoreGameButton later shows.
		Chartboost.cacheMoreApps( CBLocation.Default );
	}
	
	// Update is called once per frame
	void Update () {
		


		
		
	}
	
	/// <summary>
	/// Moves from the main menu to level selection by changing panel alpha only, without loading
	/// anything.
	/// </summary>
	public void PlayGameButton()
	{
     GameObject.Find("MAinMenuPanel").GetComponent<UIPanel>().alpha = 0;
     GameObject.Find("LevelSelectionPanel").GetComponent<UIPanel>().alpha = 1;
     GameObject.Find("LoadingPanel").GetComponent<UIPanel>().alpha = 0;
	}
	
	public void MoreGameButton()
	{
		Chartboost.showMoreApps( CBLocation.Default );
	}
	
	public void RateGameButton()
	{
		// Opens the game's store listing through a market: URI, which the device's store app
		// handles.
		Application.OpenURL("market://details?id=com.zenvelin.ninjagirlkiller");
	}

	
	/// <summary>
	/// Mutes the AudioSource on the object named Camera and switches to the muted icon, and soudoff
	/// reverses both. An object named Camera with an AudioSource must exist, or this throws.
	/// </summary>
	public void Soundon()
	{	
		GameObject.Find("Camera").GetComponent<AudioSource>().mute = true;
		SOUNDS[0].SetActive(false);
		SOUNDS[1].SetActive(true);
	}
	
	public void soudoff()
	{
		GameObject.Find ("Camera").GetComponent<AudioSource>().mute = false;
		SOUNDS[0].SetActive(true);
		SOUNDS[1].SetActive(false);
	}



	
	/// <summary>
	/// Returns to the main menu and shows an interstitial through Ads_Manager every time the player
	/// leaves level selection.
	/// </summary>
	public void LevelSBackButton()
	{
		GameObject.Find("MAinMenuPanel").GetComponent<UIPanel>().alpha = 1;
		GameObject.Find("LevelSelectionPanel").GetComponent<UIPanel>().alpha = 0;
		GameObject.Find("LoadingPanel").GetComponent<UIPanel>().alpha = 0;
		Ads_Manager.ShowInterstitial();
	}

	
	/// <summary>
	/// Loads build scene index 1. The panel changes after the load call still run, so the loading
	/// panel is shown until the new scene replaces this one. Level2 to Level10 follow the same
	/// pattern, each with its own index.
	/// </summary>
	public void Level1()
	{
        Application.LoadLevel(1);

        GameObject.Find("MAinMenuPanel").GetComponent<UIPanel>().alpha = 0;
		GameObject.Find("LevelSelectionPanel").GetComponent<UIPanel>().alpha = 0;
		GameObject.Find("LoadingPanel").GetComponent<UIPanel>().alpha = 1;
	}
	
	public void Level2()
	{
        Application.LoadLevel(2);

        GameObject.Find("MAinMenuPanel").GetComponent<UIPanel>().alpha = 0;
		GameObject.Find("LevelSelectionPanel").GetComponent<UIPanel>().alpha = 0;
		GameObject.Find("LoadingPanel").GetComponent<UIPanel>().alpha = 1;
	}
	
	public void Level3()
	{
        Application.LoadLevel(3);

        GameObject.Find("MAinMenuPanel").GetComponent<UIPanel>().alpha = 0;
		GameObject.Find("LevelSelectionPanel").GetComponent<UIPanel>().alpha = 0;
		GameObject.Find("LoadingPanel").GetComponent<UIPanel>().alpha = 1;
	}
	
	public void Level4()
	{
        Application.LoadLevel(4);
        GameObject.Find("MAinMenuPanel").GetComponent<UIPanel>().alpha = 0;
		GameObject.Find("LevelSelectionPanel").GetComponent<UIPanel>().alpha = 0;
		GameObject.Find("LoadingPanel").GetComponent<UIPanel>().alpha = 1;
	}
	
	public void Level5()
	{
        Application.LoadLevel(5);

        GameObject.Find("MAinMenuPanel").GetComponent<UIPanel>().alpha = 0;
		GameObject.Find("LevelSelectionPanel").GetComponent<UIPanel>().alpha = 0;
		GameObject.Find("LoadingPanel").GetComponent<UIPanel>().alpha = 1;
	}
	
	public void Level6()
	{
        Application.LoadLevel(6);

        GameObject.Find("MAinMenuPanel").GetComponent<UIPanel>().alpha = 0;
		GameObject.Find("LevelSelectionPanel").GetComponent<UIPanel>().alpha = 0;
		GameObject.Find("LoadingPanel").GetComponent<UIPanel>().alpha = 1;
	}
	
	public void Level7()
	{
        Application.LoadLevel(7);

        GameObject.Find("MAinMenuPanel").GetComponent<UIPanel>().alpha = 0;
		GameObject.Find("LevelSelectionPanel").GetComponent<UIPanel>().alpha = 0;
		GameObject.Find("LoadingPanel").GetComponent<UIPanel>().alpha = 1;
	}

	public void Level8()
	{
        Application.LoadLevel(8);
        GameObject.Find("MAinMenuPanel").GetComponent<UIPanel>().alpha = 0;
		GameObject.Find("LevelSelectionPanel").GetComponent<UIPanel>().alpha = 0;
		GameObject.Find("LoadingPanel").GetComponent<UIPanel>().alpha = 1;
	}

	public void Level9()
	{
        Application.LoadLevel(9);

        GameObject.Find("MAinMenuPanel").GetComponent<UIPanel>().alpha = 0;
		GameObject.Find("LevelSelectionPanel").GetComponent<UIPanel>().alpha = 0;
		GameObject.Find("LoadingPanel").GetComponent<UIPanel>().alpha = 1;
	}

	
	public void Level10()
	{
        // Index 10 is the highest scene loaded from this menu, one for each of the ten NightLevels
        // buttons.
        Application.LoadLevel(10);
        GameObject.Find("MAinMenuPanel").GetComponent<UIPanel>().alpha = 0;
		GameObject.Find("LevelSelectionPanel").GetComponent<UIPanel>().alpha = 0;
		GameObject.Find("LoadingPanel").GetComponent<UIPanel>().alpha = 1;
	}
}
