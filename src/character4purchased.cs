/*
 * Hides the coin price image when "player4Purchased" is 1. The flag is read only in Awake, so it
 * reflects the saved value at that time.
 */
using UnityEngine;
using UnityEngine.UI;

public class character4purchased : MonoBehaviour {
	int player4purchased;
	public Image coin;
	void Awake(){
		player4purchased = PlayerPrefs.GetInt ("player4Purchased");
	}
	void Start () {
		
	}
	
	void Update () {
		if (player4purchased == 1) {
			coin.enabled = false;
		} 
		else {
			coin.enabled = true;
		}

	}
}
