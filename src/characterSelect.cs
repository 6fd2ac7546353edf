/*
 * Toggles the character slider. Each call flips openSlide between 0 and 1 and sets openSlider on
 * the first characterSlider found in the scene to match.
 */
using UnityEngine;

public class characterSelect : MonoBehaviour {
	Animator animator;
	public bool openSlider;
	public int openSlide;

	void Awake () {
		animator = GetComponent<Animator> ();
	}
	
	void Start () {
	}

	void Update () {
	}

	public void openSelectionSlider(){ // a bool to activate the character select menu
	// A value other than 0 or 1 makes this call do nothing.
	if (openSlide == 0) {
				openSlide = 1;
				FindObjectOfType < characterSlider > ().openSlider = true;
			} else if (openSlide == 1) {
				openSlide = 0;
				FindObjectOfType<characterSlider> ().openSlider = false;
			}
	}

}
