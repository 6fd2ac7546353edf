/*
 * Fires the animator's "slider" trigger every frame while openSlider is true, and "sliderOff"
 * otherwise. characterSelect sets that flag.
 */
using UnityEngine;

public class characterSlider : MonoBehaviour {
	public bool openSlider;
	Animator animator;
	void Awake () {
		animator = GetComponent<Animator> ();
	}
	
	void Start () {
	}

	void Update () {
		if (openSlider) {
			animator.SetTrigger ("slider");
		} else {
			animator.SetTrigger ("sliderOff");
		}
	}


}
