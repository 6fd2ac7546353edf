/*
 * Hides the coin price image when "player2Purchased" is 1. The flag is read only in Awake, so it
 * reflects the saved value at that time.
 */
using UnityEngine;
using UnityEngine.UI;

public class characterPurchased : MonoBehaviour {
	int player2purchased;
	public Image coin;
	void Awake(){
		player2purchased = PlayerPrefs.GetInt ("player2Purchased");
	}
	void Start () {
		
	}
	
	void Update () {
		if (player2purchased == 1) {
			coin.enabled = false;
		} 
		else {
			coin.enabled = true;
		}

	}
}
