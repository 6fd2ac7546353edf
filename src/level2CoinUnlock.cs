using UnityEngine;
using UnityEngine.UI;

public class level2CoinUnlock : MonoBehaviour {
	public int level2Unlocked;
	public int coins;
	public Button level2Button;
	public Image unlock2Image;
	public Text unlock2Text;
	int level2cost = 1500;
	void Awake(){
		level2Unlocked = PlayerPrefs.GetInt ("level2Unlocked");
		coins = PlayerPrefs.GetInt ("Coins");
	}
	void Start () {
		
	}
	
	/// <summary>
	/// Polls the saved flag and balance every frame, so a score unlock or another script also hides
	/// these, and a purchase spends only the coins the player still has.
	/// </summary>
	void Update () {
		level2Unlocked = PlayerPrefs.GetInt ("level2Unlocked");
		coins = PlayerPrefs.GetInt ("Coins");
		if (level2Unlocked == 1) {	// level 2 buttons being disabled, if purchased
			level2Button.enabled = false;
			unlock2Image.enabled = false;
		} 
		else {
			level2Button.enabled = true;
			unlock2Image.enabled = true;
		}
	}
	public void unlockLevel2Coins(){
		if (level2Unlocked == 1) {
			return;	
		} 
		// Needs more than 1500 coins. For example, 1600 coins leave 100, and both the flag and the
		// balance are saved.
		if (coins > level2cost) { // if you have enough coins, level is purchased
			level2Unlocked = 1;
			coins -= level2cost;
			PlayerPrefs.SetInt ("level2Unlocked", level2Unlocked);
			PlayerPrefs.SetInt ("Coins", coins);
		}
		else {
			return;
		}
	}
}
