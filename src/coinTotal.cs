using UnityEngine;
using UnityEngine.UI;

public class coinTotal : MonoBehaviour {
	public int coins; // total coins
	public int coin; // this gamesd coins
	Text text; // ingame text, "+#"
	void Awake(){
		text = GetComponent<Text>();
		coins = PlayerPrefs.GetInt ("Coins"); // gets the coins from before
	}
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		// Reads the saved total every frame, so spending and pickups elsewhere show at once.
		coins = PlayerPrefs.GetInt ("Coins");
		text.text = "" + coins; // displays the total amount of coins.
	}
	public void AddUpTheCoins(){
	}
}
