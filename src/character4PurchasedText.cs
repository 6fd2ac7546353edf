/*
 * Hides this price text when "player4Purchased" is 1. The flag is read only in Awake, so it
 * reflects the value saved when the object woke.
 */
using UnityEngine;
using UnityEngine.UI;

public class character4PurchasedText : MonoBehaviour {
	int player4purchased;
	public Text text;
	void Awake(){
		player4purchased = PlayerPrefs.GetInt ("player4Purchased");
	}
	void Start () {
		
	}
	
	void Update () {
		if (player4purchased == 1) {
			text.enabled = false;
		} 
		else {
			text.enabled = true;
		}

	}
}
