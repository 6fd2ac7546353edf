using UnityEngine;

/// <summary>
/// Serializable so that the array in managerVars can be edited in the Inspector.
/// </summary>
[System.Serializable]
public class charactersData {
	[SerializeField]
	public GameObject characterPrefab;
	[SerializeField]
	public Sprite characterImage;
	[SerializeField]
	public string characterName;
	[SerializeField]
	public int characterPrice;
	[SerializeField]
	public AnimationClip walkAnimation;  // animation for the character running
	[SerializeField]
	public AnimationClip idleAnimation; // animation for the character standing still
	[SerializeField]
	public AnimationClip jumpAnimation; // animation for the character jumping
	/// <summary>
	/// Color32 channels run from 0 to 255, and an alpha of 0 is fully transparent.
	/// </summary>
	[SerializeField]
	public Color32 particlesColor; // color of the particles the character leaves behind
	 
}
