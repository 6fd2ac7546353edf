using UnityEngine;

/// <summary>
/// Buys and selects characters. "PlayerSet" holds the chosen number from 1 to 4, and the costs are
/// fixed here.
/// </summary>
public class characterMenu : MonoBehaviour {
	public int playerSet;
	public int coins;
	public int player2purchased;
	public int player3purchased;
	public int player4purchased;
	int player2cost = 500;
	int player3cost = 1500;
	int player4cost = 4000;
	void Awake(){ // gets saved sets
		playerSet = PlayerPrefs.GetInt ("PlayerSet");
		// coins is cached here, so coins spent by other scripts in this scene are not seen.
		coins = PlayerPrefs.GetInt ("Coins");
		player2purchased = PlayerPrefs.GetInt ("player2Purchased");// chas player 2 been purchased
		player3purchased = PlayerPrefs.GetInt ("player3Purchased");// chas player 3 been purchased
		player4purchased = PlayerPrefs.GetInt ("player4Purchased");// chas player 4 been purchased
	}
	void Start () {
		
	}
	
	void Update () {
		
	}
	public void character1Selected(){ //character one, is forever purchased
		playerSet = 1;
		PlayerPrefs.SetInt ("PlayerSet", playerSet);

	}
	/// <summary>
	/// An owned character is simply selected. Otherwise it is bought only when coins exceed 500, so
	/// exactly 500 fails.
	/// </summary>
	public void character2Selected(){ // character two, has you bought it or can you afford it
		if (player2purchased == 1) {
			playerSet = 2;
			PlayerPrefs.SetInt ("PlayerSet", playerSet);
			return;
		}
		if (coins > player2cost) {
			playerSet = 2;
			player2purchased = 1;
			// For example, 800 coins leave 300. The selection, balance and ownership are saved
			// together.
			coins -= player2cost;
			PlayerPrefs.SetInt ("PlayerSet", playerSet);
			PlayerPrefs.SetInt ("Coins", coins);
			PlayerPrefs.SetInt ("player2Purchased", player2purchased);
		} 
		else {
			return;
		}
	}
	public void character3Selected(){ // character 3, has you bought it, or can you afford it
		if (player3purchased == 1) {
			playerSet = 3;
			PlayerPrefs.SetInt ("PlayerSet", playerSet);
			return;
		}
		// Needs more than 1500 coins. For example, 2000 coins leave 500.
		if (coins > player3cost) {
			playerSet = 3;
			player3purchased = 1;
			coins -= player3cost;
			PlayerPrefs.SetInt ("PlayerSet", playerSet);
			PlayerPrefs.SetInt ("Coins", coins);
			PlayerPrefs.SetInt ("player3Purchased", player3purchased);
		} 
		else {
			return;
		}
	}

	public void character4Selected(){ // character 4, has you bought it, or can you afford it
		if (player4purchased == 1) {
			playerSet = 4;
			PlayerPrefs.SetInt ("PlayerSet", playerSet);
			return;
		}
		// Needs more than 4000. A failed purchase leaves "PlayerSet" unchanged.
		if (coins > player4cost) {
			playerSet = 4;
			player4purchased = 1;
			coins -= player4cost;
			PlayerPrefs.SetInt ("PlayerSet", playerSet);
			PlayerPrefs.SetInt ("Coins", coins);
			PlayerPrefs.SetInt ("player4Purchased", player4purchased);
		} 
		else {
			return;
		}
	}
}
