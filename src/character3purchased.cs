/*
 * Hides the coin price image when "player3Purchased" is 1. The flag is read only in Awake, so it
 * reflects the value saved when the object woke.
 */
using UnityEngine;
using UnityEngine.UI;

public class character3purchased : MonoBehaviour {
	int player3purchased;
	public Image coin;
	void Awake(){
		player3purchased = PlayerPrefs.GetInt ("player3Purchased");
	}
	void Start () {
		
	}
	
	void Update () {
		if (player3purchased == 1) {
			coin.enabled = false;// player 3 purchase image is disabled
		} 
		else {
			coin.enabled = true;
		}

	}
} 
