/*
 * Shows a message that rises at 7.5 units per second through its Rigidbody2D. Each frame it is
 * kept at the camera's X, and it destroys itself after 2.9 seconds.
 */
using UnityEngine;

public class LoseMsgCtrl : MonoBehaviour
{
	private static readonly float VELOCITY_Y = 7.5f;
	private static readonly float TIME_DEL = 2.9f;
	private float timerDel = TIME_DEL;

	private Transform tfCamera;

	void Start(){
		tfCamera = Camera.main.transform;
		// Aligning here as well as in Update keeps the first frame from drawing it off-centre.
		transform.position = new Vector3(tfCamera.position.x, transform.position.y, transform.position.z);
		GetComponent<Rigidbody2D>().velocity = new Vector2(0f, VELOCITY_Y);
	}
	void Update(){
		transform.position = new Vector3(tfCamera.position.x, transform.position.y, transform.position.z);

		timerDel -= Time.deltaTime;
		if(timerDel <= 0f){
			Destroy(gameObject);
		}
	}
}
