using UnityEngine;
using UnityEngine.UI;

public class Level3CoinUnlock : MonoBehaviour {
	public int level3Unlocked;
	public int coins;
	public Button level3Button;
	public Image unlock3Image;
	int level3cost = 3500;
	void Awake(){
		level3Unlocked = PlayerPrefs.GetInt ("level3Unlocked");
		coins = PlayerPrefs.GetInt ("Coins");
	}
	void Start () {
		
	}
	
	/// <summary>
	/// Re-reads the flag and balance every frame, so an unlock from another script also hides the
	/// button and lock image, and coins spent elsewhere in this scene are not spent again.
	/// </summary>
	void Update () {
		level3Unlocked = PlayerPrefs.GetInt ("level3Unlocked");
		coins = PlayerPrefs.GetInt ("Coins");
		if (level3Unlocked == 1) {	// level 3 buttons being disabled, if purchased
			level3Button.enabled = false;
			unlock3Image.enabled = false;
		} 
		else {
			level3Button.enabled = true;
			unlock3Image.enabled = true;
		}
	}
	public void unlockLevel3Coins(){
		if (level3Unlocked == 1) {
			return;	
		} 
		// Coins must be more than 3500, so exactly 3500 is not enough. For example, 4000 coins
		// leave 500 after the purchase.
		if (coins > level3cost) { // if you have enough coins, level is purchased
			level3Unlocked = 1;
			coins -= level3cost;
			PlayerPrefs.SetInt ("level3Unlocked", level3Unlocked);
			PlayerPrefs.SetInt ("Coins", coins);
		}
		else {
			return;
		}
	}
}
