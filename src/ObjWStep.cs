/*
 * Turns an object into a stompable platform for Enemy- or Player-tagged bodies that rest on it
 * from above. OnCollisionStay2D sets flagSteped and remembers the stepper on each qualifying
 * contact. WorkStep, called by the owner, runs CheckStep, which consumes that flag and advances
 * two timers. After enough contact it reserves the stepped state, which is applied once
 * flagStateAtk is false. The collider is then resized and the stepper drawn above this object;
 * half a second without contact restores the resting collider.
 */
using UnityEngine;

// 汎用の踏み台処理
// 自分には踏まれた時、相手には踏んだ処理を行う
public class ObjWStep : MonoBehaviour {
	// 内部タイマー
	static readonly float TIME_STEP_ON = 0.1f;
  static readonly float TIME_STEP_OFF = 0.5f;

// 踏み状態
  public enum EnStep {none,steped}

  // オブジェクト
  CapsuleCollider2D col2D;
  Animator animator;

	// 変数
	EnStep StateStepEnt;
  float sizeColStepOn;
  float sizeColStepOff;
  float sizeColOffStepOn;
  float sizeColOffStepOff;

  float TimerStepOn;
  float TimerStepOff;

  bool flagSteped;
  bool flagRsvSteped;

  GameObject goSteper;

	public float ValScale = 1f;

	// プロパティ定義
  public EnStep StateStep {
    get {
      return StateStepEnt;
    }
    set {
      StateStepEnt = value;
    }
  }

  // Use this for initialization
  void Start () {
    // Animator設定
    animator =this.GetComponent<Animator>();

    col2D = GetComponent<CapsuleCollider2D>();

    // Scale値
    ValScale = this.transform.localScale.y;

    sizeColStepOff = col2D.size.y;
    sizeColOffStepOff = col2D.offset.y;
	}

  /// <summary>
  /// Call after Start, because this overload copies the resting size and offset that Start
  /// captures, making the stepped shape identical to the resting one.
  /// </summary>
  public void Init() {
    Init(sizeColStepOff,sizeColOffStepOff);
  }
  public void Init(float _sizeColStepOn,float _sizeColOffStepOn) {
    sizeColStepOn = _sizeColStepOn;
    sizeColOffStepOn = _sizeColOffStepOn;
	}

  public void WorkStep(bool flagStateAtk) {
    CheckStep();
    if (flagRsvSteped && !flagStateAtk) {
      flagRsvSteped = false;
      SetStepOn();
    }
  }

  /// <summary>
  /// TimerStepOn only grows on calls that saw contact and is reset only by SetStepOff, so 0.1 s of
  /// contact need not be continuous. Any contact resets TimerStepOff; it fires SetStepOff once
  /// after 0.5 s without contact, even if the object was never stepped on.
  /// </summary>
  void CheckStep() {
    if (flagSteped) {
      flagSteped = false;
      if (TimerStepOn < TIME_STEP_ON) {
        TimerStepOn += Time.deltaTime;
        if (TimerStepOn >= TIME_STEP_ON) {
          flagRsvSteped = true;
        }
      }
      TimerStepOff = 0f;
    } else {
      if (TimerStepOff < TIME_STEP_OFF) {
        TimerStepOff += Time.deltaTime;
        if (TimerStepOff >= TIME_STEP_OFF) {
          SetStepOff();
        }
      }
    }
  }

  void SetStepOn() {
    animator.SetBool (AnmTrg.StepFlag, true);
    animator.SetTrigger (AnmTrg.StepTrigger);
		col2D.size = new Vector2(col2D.size.x, sizeColStepOn);
		col2D.offset = new Vector2(col2D.offset.x, sizeColOffStepOn);

    // 状態を記録
    StateStep = EnStep.steped;

    // 次のカウントは停止
    TimerStepOff = 0f;

    // 次にレイヤー検査
    Renderer rend0 = this.GetComponent<Renderer> ();
    Renderer rend1 = goSteper.GetComponent<Renderer> ();
    if (rend0.sortingOrder > rend1.sortingOrder) {
      int tmp = rend0.sortingOrder;
      rend0.sortingOrder = rend1.sortingOrder;
      rend1.sortingOrder = tmp;
    }
    CheckLayer ();
  }
  public void SetStepOff() {
    animator.SetBool (AnmTrg.StepFlag, false);
    animator.SetTrigger (AnmTrg.EndTrigger);
    col2D.size = new Vector2(col2D.size.x, sizeColStepOff);
    col2D.offset = new Vector2(col2D.offset.x, sizeColOffStepOff);
    // 状態を記録
    StateStep = EnStep.none;
    // 次のカウントは停止
    TimerStepOn = 0f;
  }

  void OnCollisionStay2D (Collision2D other) {
    // フラグ管理型
    if (other.gameObject.tag == NameTag.Enemy || other.gameObject.tag == NameTag.Player) {
      if (other.gameObject.transform.position.y > this.transform.position.y) {
        // 自分と相手のサイズ・オブジェクトScaleを検査して差分を吸収して干渉させる
        float otherValScale = other.gameObject.transform.localScale.y;
        float thisColHalfSizeY = (col2D.size.y * 0.5f) * ValScale;
        CapsuleCollider2D targetCol2D = other.gameObject.GetComponent<CapsuleCollider2D>();
        float othColHalfSizeY = (targetCol2D.size.y * 0.5f) * otherValScale;
        // Contact counts only when the scaled capsule centres are at least 90% of the summed
        // half-heights apart. Heights 1 and 1 at scales 1 and 2 give half-heights of 0.5 and 1.0,
        // so Nmi = 1.35. The other object must have a CapsuleCollider2D.
        float Nmi = thisColHalfSizeY + othColHalfSizeY - (thisColHalfSizeY + othColHalfSizeY)*0.1f;
        float thisOffsetY = this.transform.position.y + col2D.offset.y * ValScale;
        float targetOffsetY = other.gameObject.transform.position.y + targetCol2D.offset.y * otherValScale;
        if (Mathf.Abs(thisOffsetY - targetOffsetY) >= Nmi) {
          flagSteped = true;
          goSteper = other.gameObject;
        }
      }
    }
  }

  /// <summary>
  /// After a swap, the stepper's own ObjWStep, if it is itself stepped, rechecks against its
  /// stepper, so the ordering spreads up a stack of stepped objects.
  /// </summary>
  void CheckLayer() {
    Renderer rend0 = this.GetComponent<Renderer> ();
    Renderer rend1 = goSteper.GetComponent<Renderer> ();
    if (rend0.sortingOrder > rend1.sortingOrder) {
      int tmp = rend0.sortingOrder;
      rend0.sortingOrder = rend1.sortingOrder;
      rend1.sortingOrder = tmp;
      ObjWStep scStep = goSteper.GetComponent<ObjWStep>();
      if (scStep != null) {
        scStep.CheckLayerOutSide();
      }
    }
  }
  public void CheckLayerOutSide() {
    if (StateStep == EnStep.steped) {
      CheckLayer ();
    }
  }
}
