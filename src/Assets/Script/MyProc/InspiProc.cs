/*
 * Keeps a 0 to 100 value in GameInfo.ValInspi, drains it in fixed 0.05-second steps while the game
 * is in its Game state and draining is enabled, and slides the gauge in or out with a four-state
 * show/hide machine. IncInspi, DecInspi and ClearInspi change the value and can start a slide.
 * Update first handles draining, then advances any slide, then counts down a temporary drain
 * multiplier. Last, it calls SetPos, which places the gauge relative to the camera's locked X and
 * raises InspiBar in proportion to the value.
 */
using UnityEngine;

public class InspiProc : MonoBehaviour
{
	public GameObject InspiBar;

	/// <summary>
	/// Drain per step at 50 or more; at 20 steps a second this is 50 per second, versus 25 per
	/// second below 50, before the multiplier is applied.
	/// </summary>
	private static readonly float VAL_DEC_EQU50 = 2.5f;
	private static readonly float VAL_DEC_LES50 = 1.25f;
	private static readonly float VAL_DEFAULT_KEISU = 1f;
	private static readonly Vector2 POS_INIT = new Vector2(-5.55f, 1.85f);
	private static readonly float POS_HIDE = -2f;
	private static readonly float TIME_HIDE = 0.1f;
	/// <summary>
	/// At value 0 the bar sits 1.1 below the gauge's Y; each point adds LEN_BAR_VAL1, so 100 raises
	/// it 2.2.
	/// </summary>
	private static readonly float POSY_INIT_BAR = POS_INIT.y - 1.1f;
	private static readonly float LEN_BAR_VAL1 = 0.022f;
	public float ValInspi
	{
		get{return GameInfo.ValInspi;}
		private set{GameInfo.ValInspi = value;}
	}

	private CmrCtrl scCamera;

	private float posXReHide = POS_HIDE;
	private float timerDec;
	private float keisuDec = VAL_DEFAULT_KEISU;
	private bool flagDec;
	private float timerHide;

	private enum States{hide, hiding, showing, show}
	private States state;

	private float timerKeisu;

	void Start(){
		scCamera = Camera.main.GetComponent<CmrCtrl>();

		ValInspi = 0f;
	}
	void Update(){
		if(GameInfo.State == GameInfo.States.Game){

			if(flagDec){
				// Subtracting the step instead of zeroing keeps the leftover time, and only one
				// step runs per frame, so a long frame's backlog drains over the following frames.
				if(timerDec >= 0.05f){
					WorkDecInspi();
					timerDec -= 0.05f;
				}

				timerDec += Time.deltaTime;
			}

		}else if(state == States.show || state == States.showing){
			SetShowHide(false);
		}

		if(state == States.hiding || state == States.showing){
			WorkHide();
		}

		WorkDecKeisu();

		SetPos();
	}

	private void WorkHide(){
		timerHide -= Time.deltaTime;
		if(state == States.hiding){
			if(timerHide > 0f){
				// Hiding moves the offset from 0 to POS_HIDE; at 0.04 left, rate is 0.6 and the
				// offset is -1.2.
				float rate = 1f - timerHide / TIME_HIDE;
				posXReHide = POS_HIDE * rate;

			}else{
				posXReHide = POS_HIDE;
				state = States.hide;
				// Once inactive, Update stops running until SetShowing reactivates the object.
				this.gameObject.SetActive(false);
			}

		}else if(state == States.showing){
			if(timerHide > 0f){
				float rate = timerHide / TIME_HIDE;
				posXReHide = POS_HIDE * rate;

			}else{
				posXReHide = 0f;
				state = States.show;
			}
		}
	}
	private void SetHiding(){
		if(state == States.showing){
			// Reversing a half-done slide inverts the time left so the gauge moves on from where
			// it is: showing with 0.03 left gives an offset of -0.6, and hiding with 0.07 left
			// gives the same -0.6.
			timerHide = TIME_HIDE - timerHide;
		}else{
			timerHide = TIME_HIDE;
		}

		state = States.hiding;
	}
	private void SetShowing(){
		if(state == States.hiding){
			timerHide = TIME_HIDE - timerHide;
		}else{
			timerHide = TIME_HIDE;
		}

		this.gameObject.SetActive(true);
		state = States.showing;
	}

	private void WorkDecInspi(){
		// An empty gauge slides itself out.
		if(ValInspi > 0f){
			if(ValInspi < 50f){
				DecInspi(VAL_DEC_LES50);
			}else{
				DecInspi(VAL_DEC_EQU50);
			}

		}else{
			if(state == States.show || state == States.showing){
				SetHiding();
			}
		}
	}
	private void SetPos(){
		float posX = scCamera.GetLockPLPosX() + POS_INIT.x + posXReHide;
		transform.position = new Vector3(posX, transform.position.y, 0f);

		float posY = POSY_INIT_BAR + ValInspi * LEN_BAR_VAL1;
		InspiBar.transform.position = new Vector3(posX, posY, 0f);
	}

	public void IncInspi(float val){
		ValInspi += val;

		if(ValInspi > 100f){
			ValInspi = 100f;
		}else if(ValInspi < 0f){
			ValInspi = 0f;
		}

		if(state == States.hide || state == States.hiding){
			// The gauge only reappears once the value exceeds one below-50 drain step.
			if(ValInspi > VAL_DEC_LES50){
				SetShowing();
			}
		}
	}
	public void DecInspi(float val){
		// keisuDec scales the drain; the clamp keeps 0 to 100 even with a negative amount or
		// multiplier.
		ValInspi -= val * keisuDec;

		if(ValInspi > 100f){
			ValInspi = 100f;
		}else if(ValInspi < 0f){
			ValInspi = 0f;
		}
	}

	public void ClearInspi(){

		ValInspi = 0f;

		if(state == States.show || state == States.showing){
			SetHiding();
		}
	}
	public void SetFlagDec(bool flag){
		flagDec = flag;
	}

	public void SetShowHide(bool flagShow){
		if(flagShow){
			if(state == States.hide || state == States.hiding){
				if(ValInspi > VAL_DEC_LES50){
					SetShowing();
				}
			}

		}else{
			if(state == States.show || state == States.showing){
				SetHiding();
			}
		}
	}

	/// <summary>
	/// A non-positive duration is ignored; a later call replaces the current multiplier and
	/// restarts its timer.
	/// </summary>
	public void SetDecKeisu(float keisu, float useTime){
		if(useTime > 0f){
			keisuDec = keisu;
			timerKeisu = useTime;
		}
	}
	private void WorkDecKeisu(){
		if(timerKeisu > 0f){
			timerKeisu -= Time.deltaTime;
			if(timerKeisu <= 0f){
				timerKeisu = 0f;
				keisuDec = VAL_DEFAULT_KEISU;
			}
		}
	}

	/// <summary>
	/// Same placement as SetPos but without the camera's locked X.
	/// </summary>
	public void ClearPos(){
		float posX = POS_INIT.x + posXReHide;
		transform.position = new Vector3(posX, transform.position.y, 0f);

		float posY = POSY_INIT_BAR + ValInspi * LEN_BAR_VAL1;
		InspiBar.transform.position = new Vector3(posX, posY, 0f);
	}
}
