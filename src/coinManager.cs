using UnityEngine;
using UnityEngine.UI;

public class coinManager : MonoBehaviour {
	public int coins; // how many coins has been collected all time
	public int coin; // how many coins you have in this game
	public int newCoins;
	public bool moreCoin; // when picking up a coin, += coins and coin
	Text text; // the in game text, "+#
	void Awake(){
		text = GetComponent<Text>();
		coins = PlayerPrefs.GetInt ("Coins");  // gets current coins from before, takes the total and adds in game coins total into it
	}
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		// Set from outside. A frame adds one coin, however many times the flag was set.
		if (moreCoin == true) {
			moreCoin = false;
			coin = coin + 1; // each coin adds to this games coins
			coins = coins + 1; // and total all time coins
			PlayerPrefs.SetInt ("Coins", coins); //saves the amount of coins for the next go.

		}
		// Shows only this run's coins, for example "+3".
		text.text = "+" + coin; // ingame score is +# and displayed when picking up a coin 
	}
}
