/*
 * Drives a 2D rigidbody's horizontal running from a left/right input value and, when flagMoveY is
 * set, steers it vertically toward a seek target's height. Init caches sibling components and sets
 * flagInit only if every required one exists; until then WorkStdRun does nothing. CheckCycle
 * raises flagCycle once per World.TIME_LOW_FPS interval. Force application and the vertical step
 * run only on such a tick, while facing and animation updates run on every call. flagRun records
 * whether the run animation state is on and is shared by the input handling and SetRunOff.
 */
using UnityEngine;

public class ObjWStdRun : MonoBehaviour {
  // Flags
  public bool existAnmRun;
  public bool existAnmStp;
  public bool flagMoveY;

  // Objects
  Rigidbody2D rigid2D;
  Animator animator;
  ObjData objData;
  ObjPLSeek objPLSeek;


  float ForceRunEnt;
  float SpeedMaxRunEnt;
  bool flagInit;
  Vector2 posInit;
  float offsetYPL;
  bool flagRun;
  bool flagCycle = true;

  float timerCycle;

  // プロパティ（外部参照用）
  public bool ExistAnmStp { get { return existAnmStp; } }

  // 走りのスピード
  public float ForceRun {
    get {
      // Only ForceRun passes through World.GetBoostFPSVal on read; SpeedMaxRun is returned exactly
      // as stored.
      return World.GetBoostFPSVal(ForceRunEnt);
    }
    private set {
      ForceRunEnt = value;
    }
  }
  // 走りの最大速度
  public float SpeedMaxRun {
    get {
      return SpeedMaxRunEnt;
    }
    private set {
      SpeedMaxRunEnt = value;
    }
  }

  public void Init(float _forceRun, float _speedMaxRun) {
    Init(_forceRun, _speedMaxRun, 0f);
  }
  /// <summary>
  /// flagMoveY must already be set, because it decides whether ObjPLSeek is fetched and required.
  /// posInit becomes the vertical target whenever no player is found.
  /// </summary>
  public void Init(float _forceRun, float _speedMaxRun, float _offsetYPL) {
    rigid2D = this.GetComponent<Rigidbody2D>();
    animator = this.GetComponent<Animator>();
    objData = this.GetComponent<ObjData>();
    if (flagMoveY) {
      objPLSeek = this.GetComponent<ObjPLSeek>();
    }

    posInit = new Vector2(this.transform.position.x, this.transform.position.y);
    
    SetRunSpeed(_forceRun, _speedMaxRun);

    offsetYPL = _offsetYPL;

    // If any required component is missing, flagInit stays false and WorkStdRun stays a no-op.
    if (rigid2D != null
      && animator != null && objData != null) {
      if (flagMoveY) {
        if (objPLSeek != null) {
          flagInit = true;
        }
      } else {
        flagInit = true;
      }
    }
  }

  // 外部参照関数
  public void SetRunSpeed(float _forceRun, float _speedMaxRun) {
    ForceRun = _forceRun;
    SpeedMaxRun = _speedMaxRun;
  }

  public void WorkStdRun(float keyLR) {
    if (flagInit) {
      CheckCycle();
      WorkStdRunLocal(keyLR);
    }
  }



  void WorkStdRunLocal(float keyLR) {
    // 移動
    float absVelX = System.Math.Abs(rigid2D.velocity.x);
    if (flagCycle) {
      // Force is added only below the cap, and absVelX is re-read and clamped so the stop check
      // below never sees more than SpeedMaxRun. With SpeedMaxRun 4, speeds from 4 to 5 get neither
      // push nor braking; above 5 a force opposite the motion is applied.
      if (absVelX < SpeedMaxRun) {
        rigid2D.AddForce(new Vector2(keyLR * ForceRun, 0f));
        absVelX = System.Math.Abs(rigid2D.velocity.x);
        if (absVelX > SpeedMaxRun) {
          absVelX = SpeedMaxRun;
        }
      } else if (absVelX > SpeedMaxRun * 1.25f) {
        // 最高速度を超えていた場合、減速する
        float forceFript = World.GetBoostFPSVal(absVelX);
        int firctDir = 1;
        if (rigid2D.velocity.x < 0f) {
          firctDir = -1;
        }
        rigid2D.AddForce(new Vector2(-firctDir * forceFript, 0f));
      }
      if (flagMoveY) {
        WorkMoveY();
      }
      // Cleared so the physics part waits for the next CheckCycle tick.
      flagCycle = false;
    }

    if (keyLR != 0) {
      // 左右キーが入力されたら移動処理
      if (keyLR == 1f) {
        if ((objData.FlagLR == ObjData.FLAG_RIGHT && !flagRun) 
          || objData.FlagLR == ObjData.FLAG_LEFT) {
          flagRun = true;
          objData.SetFlagLeft(false);
          if (existAnmRun) {
            animator.SetBool(AnmTrg.RunFlag, true);
          }
        }
      } else {
        if ((objData.FlagLR == ObjData.FLAG_LEFT && !flagRun) 
          || objData.FlagLR == ObjData.FLAG_RIGHT) {
          flagRun = true;
          objData.SetFlagLeft(true);
          if (existAnmRun) {
            animator.SetBool(AnmTrg.RunFlag, true);
          }
        }
      }
    } else {
      // キーが押されていない場合、移動していたら停止処理
      if (flagRun) {
        flagRun = false;
        animator.SetBool(AnmTrg.RunFlag, false);
        if (existAnmStp) {
          // The stop trigger needs more than half the cap; with SpeedMaxRun 4, absVelX must exceed
          // 2.
          if(absVelX > SpeedMaxRun * 0.5f) {
            animator.SetTrigger(AnmTrg.StpTrigger);
          }
        }
      }
    }
  }

  /// <summary>
  /// The target height is the player's Y plus offsetYPL when the player is found, otherwise
  /// posInit.y. Within 0.05 of it, vertical motion is damped by WorkUpDownStop.
  /// </summary>
  void WorkMoveY() {
    float spdMax = SpeedMaxRun * 0.7f;
    float myVelY = System.Math.Abs(rigid2D.velocity.y);

    float posPLY = posInit.y;
    if (objPLSeek.CheckPlayerFind()) {
      posPLY = objPLSeek.GetPLPos().y + offsetYPL;
    }

    bool find = false;
    int velYAbsMul = 1;
    if (posPLY + 0.05f < this.transform.position.y) {
      find = true;
      velYAbsMul = -1;
    } else {
      if (posPLY - 0.05f > this.transform.position.y) {
        find = true;
      } else {
        // 上下移動停止
        WorkUpDownStop();
      }
    }

    if (find) {
      float coefVelY = 0f;
      // Between 0.05 and 0.2 from the target, coefVelY stays 0, so no force is added and the
      // current vertical speed carries on; farther out the force is scaled by 0.5.
      if (posPLY + 0.2f < this.transform.position.y || posPLY - 0.2f > this.transform.position.y) {
        coefVelY = 0.5f;
      } else if (this.transform.position.y > posPLY + 3.5f || this.transform.position.y < posPLY - 3.5f) {
        coefVelY = 1.5f;
      }

      if (myVelY < spdMax) {
        rigid2D.AddForce(new Vector2(0f, ForceRun * 0.7f * velYAbsMul * coefVelY));
        myVelY = System.Math.Abs(rigid2D.velocity.y);
        if (myVelY > spdMax) {
          rigid2D.velocity = new Vector2(rigid2D.velocity.x, SpeedMaxRun * velYAbsMul);
        }
      } else {
        // 最高速度を超えていた場合、減速する
        if (myVelY > spdMax) {
          float forceFript = World.GetBoostFPSVal(myVelY);
          int firctDir = 1;
          if (rigid2D.velocity.y < 0f) {
            firctDir = -1;
          }
          rigid2D.AddForce(new Vector2(0f, -firctDir * forceFript));
        }
      }
    }
  }

  /// <summary>
  /// Upward speed above 0.1 shrinks by a quarter per tick, for example 2, then 1.5, then 1.125; any
  /// other vertical speed, including any downward speed, is zeroed at once.
  /// </summary>
  void WorkUpDownStop() {
    if (flagCycle) {
      // 上下の停止作業
      float velY = rigid2D.velocity.y;
      float velYVal = 0f;
      if(velY > 0.1f) {
        velYVal = velY * 0.75f;
      }
      rigid2D.velocity = new Vector2(rigid2D.velocity.x, velYVal);
    }
  }


  /// <summary>
  /// Ends the run state without firing the stop trigger.
  /// </summary>
  public void SetRunOff() {
    if (flagRun) {
      flagRun = false;
      if (existAnmRun) {
        animator.SetBool (AnmTrg.RunFlag, false);
      }
    }
  }

  public float GetRunSpeed() {
    return System.Math.Abs(rigid2D.velocity.x);
  }

  /// <summary>
  /// Subtracting the interval keeps the remainder, so ticks hold their average rate, but one call
  /// raises at most one tick even when deltaTime spans several intervals.
  /// </summary>
  void CheckCycle() {
    timerCycle += Time.deltaTime;
    if (timerCycle >= World.TIME_LOW_FPS) {
      timerCycle -= World.TIME_LOW_FPS;
      flagCycle = true;
    }
  }
}
