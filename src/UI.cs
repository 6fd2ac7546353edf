/*
 * Holds the main menu state. Awake caches the saved coins, character purchases, level unlocks and
 * ads flag from PlayerPrefs. OnEnable loads the managerVars asset from Resources and reads the
 * death count and banner flag. Of the button handlers, only restartGame and rate have bodies: the
 * first saves preferences and reloads the "game" scene, and the second opens the URL held in the
 * loaded asset.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class UI : MonoBehaviour {
	public int timesDied;
	public int bannerRequested;
	public int HighScore;
	public int L2HighScore;
	public int L3HighScore;
	public int L4HighScore;
	public managerVars vars;
	public GameObject firstMenu;
	public GameObject inGameMenu;
	public GameObject pauseMenu;
	public GameObject gameOverMenu;
	public GameObject gameTitle;
	public GameObject currentCharacter;
	public GameObject character;
	public GameObject rateButton;
	public GameObject leaderBoardButton;
	public GameObject FPSText;
	public int selectedCharacter;
	public AudioSource characterSpeaker;
	public AudioSource characterSpeaker2;
	public AudioSource coinSpeaker;
	public AudioSource gameSpeaker;
	public int player2purchased;
	public int player3purchased;
	public int player4purchased;
	public int level2Unlocked;
	public int level3Unlocked;
	public int level4Unlocked;
	public int coins;
	public float totTime;
	public bool noAdsIAPOwned;
	public int noAdsIAPIntOwned;
	public float secTime = 2f;
	void Awake(){ // gets saved sets
		coins = PlayerPrefs.GetInt ("Coins");
		player2purchased = PlayerPrefs.GetInt ("player2Purchased");
		player3purchased = PlayerPrefs.GetInt ("player3Purchased");
		player4purchased = PlayerPrefs.GetInt ("player4Purchased");
		level2Unlocked = PlayerPrefs.GetInt ("level2Unlocked");
		level3Unlocked = PlayerPrefs.GetInt ("level3Unlocked");
		level4Unlocked = PlayerPrefs.GetInt ("level4Unlocked");
		noAdsIAPIntOwned = PlayerPrefs.GetInt ("noAdsOwned");
	}
	void OnEnable(){
		// vars is reloaded on every enable, and rate reads from it, so rate relies on OnEnable
		// having run first.
		vars = Resources.Load<managerVars> ("managerVarsContainer");
		timesDied = PlayerPrefs.GetInt ("timesDied");
		bannerRequested = PlayerPrefs.GetInt ("bannerRequested");
		// Only the saved value becomes 1 here; the bannerRequested field keeps the 0 it read for
		// this run.
		if (bannerRequested == 0) {
			PlayerPrefs.SetInt ("bannerRequested", 1);
		}
	}
	void Start () {
		
	}
	
	void Update () {
		
	}
	public void rewardsVideo(){
		
	}
	public void restoreButton(){
		
	}
	public void adsButton(){
		
	}
	public void shareButton(){
		
	}
	public void unlockAllLevels(){
		
	}
	public void restartGame(){
		// Saving before the load writes out all preference changes made so far, such as coins and
		// unlocks.
		PlayerPrefs.Save ();
		SceneManager.LoadScene ("game");
	}
	public void rate(){ // opens the store page set in managerVars
		Application.OpenURL (vars.rateButtonUrl);
	}
	public void leaderBoard(){
		
	}
}
