/*
 * Shows and sets a saved ad switch. Update re-reads the "adControl" preference every frame and
 * swaps the image sprite to match. ChangeAds only ever writes it from 0 to 1.
 */
using UnityEngine;
using UnityEngine.UI;

public class AdsButton : MonoBehaviour {
	public int adControl;
	public Image adImage;
	public Sprite On;
	public Sprite Off;
	void Awake(){
		adControl = PlayerPrefs.GetInt ("adControl");
	}
	void Start () {
		
	}
	
	void Update () {
		adControl = PlayerPrefs.GetInt ("adControl");
		// A stored value other than 0 or 1 leaves the sprite as it was.
		if (adControl == 1) {
			adImage.sprite = Off;
		}
		else if (adControl == 0) {
			adImage.sprite = On;
		}
	}
	public void ChangeAds() { // turns off the ad
		// There is no branch that sets the value back to 0.
		if (adControl == 0) {
			adControl = 1;
			PlayerPrefs.SetInt ("adControl", adControl);
			adImage.sprite = Off;
		} 
		else if (adControl == 1) {
			return;
		}
	}
}
