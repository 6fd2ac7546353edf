/*
 * Hides this price text when "player2Purchased" is 1. The flag is read only in Awake, so it
 * reflects the value saved when the object woke.
 */
using UnityEngine;
using UnityEngine.UI;

public class characterPurchased2Text : MonoBehaviour {
	int player2purchased;
	public Text text;
	void Awake(){
		player2purchased = PlayerPrefs.GetInt ("player2Purchased");
	}
	void Start () {
		
	}
	
	void Update () {
		if (player2purchased == 1) {
			text.enabled = false;
		} 
		else {
			text.enabled = true;
		}

	}
}
