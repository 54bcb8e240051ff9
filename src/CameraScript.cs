/*
 * Moves the camera along x after the player, keeping its own y and z, with x clamped between the
 * objects tagged CamBeginBarrier and CamFinishBarrier.
 */
using UnityEngine;

public class CameraScript : MonoBehaviour {
	private Transform player;
	private Transform camBegin;
	private Transform camFinish;

	// Use this for initialization
	void Start () {
		player = GameObject.FindGameObjectWithTag ("Player").transform;
		camBegin = GameObject.FindGameObjectWithTag ("CamBeginBarrier").transform;
		camFinish = GameObject.FindGameObjectWithTag ("CamFinishBarrier").transform;
	}
	
	// Update is called once per frame
	void Update () {
		Vector3 targetPosition;
		if (player.position.x <= camBegin.position.x) {
			targetPosition = new Vector3 (camBegin.position.x, transform.position.y, transform.position.z);
		} else if (player.position.x >= camFinish.position.x) {
			targetPosition = new Vector3 (camFinish.position.x, transform.position.y, transform.position.z);
		} else {
			targetPosition = new Vector3 (player.position.x, transform.position.y, transform.position.z);
		}
		// Lerp clamps its factor to 0..1, so once Time.time reaches 1 the camera lands exactly on
		// the target every frame.
		transform.position = Vector3.Lerp (transform.position, targetPosition, Time.time);
	}
}
