/*
 * Records whether each of the last 10 frames took at least World.TIME_LOW_FPS and shows its
 * renderer when 6 or more did. Each frame it also passes World a boost factor equal to how many
 * times longer than the threshold the frame took.
 */
using UnityEngine;

public class LowFPSProc : MonoBehaviour
{
	private bool[] ListIsWngFPS = new bool[10];
	private Renderer myRend;
	private int indexListIsWngFPS;
	private bool flagShow;

	void Start(){
		myRend = GetComponent<Renderer>();
		myRend.material.color = new Color(1f, 1f, 1f, 0f);
		World.SetBoostFPS(0f);
	}
	void Update(){
		CheckLowFPS();
	}

	private void CheckLowFPS(){
		if(Time.deltaTime >= World.TIME_LOW_FPS){
			ListIsWngFPS[indexListIsWngFPS] = true;
			// A frame of twice the threshold gives a boost of 2; a frame under the threshold
			// resets it to 0.
			World.SetBoostFPS(Time.deltaTime / World.TIME_LOW_FPS);
		}else{
			ListIsWngFPS[indexListIsWngFPS] = false;
			World.SetBoostFPS(0f);
		}

		// The index wraps at 10, so the array is a ring holding the newest 10 results.
		indexListIsWngFPS++;
		if(indexListIsWngFPS >= 10){
			indexListIsWngFPS = 0;
		}

		int i = 0;
		foreach(bool b in ListIsWngFPS){
			if(b){
				i++;
			}
		}

		if(i >= 6){
			flagShow = true;
		}else{
			flagShow = false;
		}

		if(flagShow){
			// Alpha is only written when it changes between 0 and 1.
			if(myRend.material.color.a == 0f){
				myRend.material.color = new Color(1f, 1f, 1f, 1f);
			}
		}else{
			if(myRend.material.color.a == 1f){
				myRend.material.color = new Color(1f, 1f, 1f, 0f);
			}
		}
	}
}
