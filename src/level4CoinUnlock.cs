using UnityEngine;
using UnityEngine.UI;

public class level4CoinUnlock : MonoBehaviour {
	public int level4Unlocked;
	public int coins;
	public Button level4Button;
	public Image unlock4Image;
	public Text unlock4Text;
	int level4cost = 9000;
	void Awake(){
		level4Unlocked = PlayerPrefs.GetInt ("level4Unlocked");
		coins = PlayerPrefs.GetInt ("Coins");
	}
	void Start () {
		
	}
	
	/// <summary>
	/// Polls the flag and balance every frame, so unlocks made elsewhere hide the button and image
	/// straight away, and coins spent elsewhere are not counted.
	/// </summary>
	void Update () {
		level4Unlocked = PlayerPrefs.GetInt ("level4Unlocked");
		coins = PlayerPrefs.GetInt ("Coins");
		if (level4Unlocked == 1) {	// level 4 buttons being disabled, if purchased
			level4Button.enabled = false;
			unlock4Image.enabled = false;
		} 
		else {
			level4Button.enabled = true;
			unlock4Image.enabled = true;
		}
	}
	public void unlockLevel4Coins(){
		if (level4Unlocked == 1) {
			return;	
		} 
		// Needs more than 9000 coins, so exactly 9000 fails. For example, 10000 coins leave 1000.
		if (coins > level4cost) { // if you have enough coins, level is purchased
			level4Unlocked = 1;
			coins -= level4cost;
			PlayerPrefs.SetInt ("level4Unlocked", level4Unlocked);
			PlayerPrefs.SetInt ("Coins", coins);
		}
		else {
			return;
		}
	}
}
