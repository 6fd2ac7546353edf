/*
 * Makes this object follow the object tagged "Player" along x only, keeping the x gap measured in
 * Start, while y and z stay fixed.
 */
using UnityEngine;

public class cameraTracksPlayer : MonoBehaviour {
	Transform player;
	float offsetX; // horizontal distance kept between camera and player
	void Start () {
		GameObject playerObject = GameObject.FindGameObjectWithTag ("Player");
		// With no Player found, player stays null and Update does nothing.
		if (playerObject == null) {
			return;
		}
		player = playerObject.transform;
		// For example, camera x 2 and player x -3 give an offset of 5, so a player at x 10 puts
		// the camera at 15.
		offsetX = transform.position.x - player.position.x;
	}
	
	void Update () {
		if (player != null) {
			Vector3 position = transform.position;
			position.x = player.position.x + offsetX;
			transform.position = position;
		}
	}
}
