/*
 * Shows a shadow under a player or enemy by switching its material between opaque black and fully
 * transparent. With JumpOff set, and unless ClearJumpOFFAndSetON ran before Start, the shadow
 * starts hidden. Trigger contact then decides visibility: touching Ground shows it, and leaving
 * Ground hides it and, after 0.05 s, switches the owner's Animator to its air state unless landing
 * cancels that. SetAirAnm supplies that Animator and the owner's controller. InitForObjData
 * supplies the transform that SetLR follows horizontally. SetDnfMode adds a per-frame height check
 * against a line computed in Start.
 */
using UnityEngine;

public class SdwCtrl : MonoBehaviour {
  // 静的処理
  enum EnPos {OnGround, OnObjct, InAir};

  /// <summary>
  /// Delay, in seconds, between leaving ground and starting the air animation.
  /// </summary>
  static readonly float TIME_AIR_SET = 0.05f;

  // オブジェクト参照
  Animator anmAirSet;

  // パブリック
  public bool JumpOff;
  public bool FlagOn {get; private set;}

  // プライベート
  bool JumpOffRcl;
  /// <summary>
  /// Set by ClearJumpOFFAndSetON; makes Start ignore JumpOff so the shadow stays visible.
  /// </summary>
  bool flagConstON;

  PlayerCtrl playerCtrl;
  EnemyCtrl enemyCtrl;
  ObjData scObjData;
  Transform masterTF;
  bool isPlayer;

  float timerAirSet;
  bool flagAirWait;

  float offsetRightX;
  float offsetRightX_base;
  float timerClearOffset;

  bool flagDnf;
  /// <summary>
  /// True means the shadow is currently shown in the height-check mode.
  /// </summary>
  bool flagOnDnf = true;
  float posYDnfLift;

  // 初期化
  void Start () {
    // Start reads flagConstON, so forcing the shadow on only affects Start if it happens before
    // Start runs.
    if (flagConstON) {
      JumpOffRcl = false;
    } else {
      JumpOffRcl = JumpOff;
    }
    if (JumpOffRcl) {
      // JumpOffなら、非表示状態にする
      GetComponent<Renderer>().material.color = new Color(0f,0f,0f,0f);
      FlagOn = false;
    }

    CapsuleCollider2D col = GetComponent<CapsuleCollider2D>();
    if (col != null) {
      posYDnfLift = World.POS_DNF_Y + col.size.y * this.transform.localScale.y;  
    }
    
  }

  void Update() {
    // When the delay expires, the air animation starts only if no landing has cleared flagAirWait
    // in the meantime.
    if (timerAirSet > 0f) {
      timerAirSet -= Time.deltaTime;
      if (timerAirSet <= 0f) {
        if (flagAirWait) {
          StartAirAnm();
        }
      }
    }

    if (flagDnf) {
      if (flagOnDnf) {
        // on状態　off状態になる地点を検査
        if (this.transform.position.y > posYDnfLift) {
          flagOnDnf = false;
          GetComponent<Renderer>().material.color = new Color(0f,0f,0f,0f);
        }
      } else {
        // off状態　on状態になる地点を検査
        if (this.transform.position.y <= posYDnfLift) {
          flagOnDnf = true;
          GetComponent<Renderer>().material.color = new Color(0f,0f,0f,1f);
        }
      }
    }
    // Ends a one-time offset from SetOneTimeOffsetX, restores the base offset and re-applies the
    // side from scObjData.FlagLeft.
    if (timerClearOffset > 0f) {
      timerClearOffset -= Time.deltaTime;
      if (timerClearOffset <= 0f) {
        timerClearOffset = 0f;
        offsetRightX = offsetRightX_base;
        SetLR(scObjData.FlagLeft);
      }
    }
  }

  public void InitForObjData(Transform tf) {
    masterTF = tf;
  }
  public void SetOffsetRightX(float offset) {
    offsetRightX = offset;
    offsetRightX_base = offset;
  }
  public void SetLR(bool left) {
    if (masterTF != null) {
      float offsetMul;
      if (left) {
        offsetMul = -1f;
      } else {
        offsetMul = 1f;
      }
      // Example: owner x 3 with offset 0.5 facing left gives x 2.5. The y position is kept and z
      // becomes 0.
      this.transform.position = new Vector3(masterTF.position.x + (offsetRightX * offsetMul), this.transform.position.y);
    }
  }

  /// <summary>
  /// Replaces the offset for timeClear seconds; offsetRightX_base is left unchanged for the
  /// restore.
  /// </summary>
  public void SetOneTimeOffsetX(ObjData _scObjData, float offset, float timeClear) {
    scObjData = _scObjData;
    offsetRightX = offset;
    timerClearOffset = timeClear;
    SetLR(scObjData.FlagLeft);
  }

  void OnTriggerStay2D (Collider2D other) {
    // Contacts matter only while JumpOff behaviour is active.
    if (JumpOffRcl) {
      EnPos enPos = CheckStep(other.gameObject);
      if (!FlagOn) {
        // Only Ground sets FlagOn and shows the shadow; enemies and step objects still end or
        // cancel the air state.
        if (enPos != EnPos.InAir) {
          if (enPos == EnPos.OnGround) {
            // 地面は有効
            FlagOn = true;
            GetComponent<Renderer>().material.color = new Color(0f,0f,0f,1f);
          }
          // どのエリアでもActive STARTすると、AIRからIDLEへ移動する
          if (anmAirSet != null) {
            // If the air state has already started, it is cleared and AirOffTrigger fires.
            // Otherwise a pending delayed start is cancelled.
            if(anmAirSet.GetBool(AnmTrg.AirFlag)) {
              // 待つ設定
              anmAirSet.SetBool(AnmTrg.AirFlag, false);
              anmAirSet.SetTrigger(AnmTrg.AirOffTrigger);
              flagAirWait = false;
            } else {
              // 空中ではない場合、AIR処理を停止する
              if (flagAirWait && (timerAirSet > 0f)) {
                flagAirWait = false;
              }
            }
          }
        }
      }
    }
  }

  void OnTriggerExit2D (Collider2D other) {
    if (JumpOffRcl) {
      EnPos enPos = CheckStep(other.gameObject);
      // Only leaving Ground hides the shadow; leaving an enemy or step object does not.
      if (FlagOn && enPos == EnPos.OnGround) {
        // 地面を抜けたら無効
        FlagOn = false;
        GetComponent<Renderer>().material.color = new Color(0f,0f,0f,0f);
        if (anmAirSet != null) {
          // ひとまず音速で空中にいるように見せる
          timerAirSet = TIME_AIR_SET;
          flagAirWait = true;
        }
      }
    }
  }

  /// <summary>
  /// A StepObj on the EnemyDnf layer counts as ground only when this shadow is also on EnemyDnf;
  /// otherwise it counts as air.
  /// </summary>
  EnPos CheckStep(GameObject go) {
    EnPos enPos = EnPos.InAir;

    if (go.tag == NameTag.Ground) {
      // 地面
      enPos = EnPos.OnGround;
    } else if (go.tag == NameTag.Enemy) {
      // 敵
      enPos = EnPos.OnObjct;
    } else if (go.tag == NameTag.StepObj) {
      // 踏み台
      if (go.layer == NameLyr.EnemyDnf) {
        if (this.gameObject.layer == NameLyr.EnemyDnf) {
          enPos = EnPos.OnGround;
        }
      } else {
        enPos = EnPos.OnObjct;
      }
    }

    return enPos;
  }

  void StartAirAnm() {
    anmAirSet.SetBool(AnmTrg.AirFlag, true);

    BasePECtrl.States state;
    // Reads State from whichever controller SetAirAnm stored.
    if (isPlayer) {
      state = playerCtrl.State;
    } else {
      state = enemyCtrl.State;
    }

    // AirFlag is always set, but AirTrigger fires only in the Normal state.
    if (state == BasePECtrl.States.Normal) {
      anmAirSet.SetTrigger(AnmTrg.AirTrigger);
    }
  }

  public void SetAirAnm(GameObject go) {
    anmAirSet = go.GetComponent<Animator>();

    // The Player tag decides whether the owner is treated as player or enemy.
    if (go.tag == NameTag.Player) {
      playerCtrl = go.GetComponent<PlayerCtrl>();
      enemyCtrl = null;
      isPlayer = true;
    } else {
      playerCtrl = null;
      enemyCtrl = go.GetComponent<EnemyCtrl>();
      isPlayer = false;
    }
  }

  public void SetDnfMode() {
    flagDnf = true;
  }

  // 外部参照専用の関数
  public void SetOnOff(bool show) {
    if (show) {
      GetComponent<Renderer>().material.color = new Color(0f,0f,0f,1f);
    } else {
      GetComponent<Renderer>().material.color = new Color(0f,0f,0f,0f);
    }
  }
  /// <summary>
  /// Also blocks JumpOff from being re-applied if Start has not yet run.
  /// </summary>
  public void ClearJumpOFFAndSetON() {
    // 強制ONモード
    JumpOffRcl = false;
    GetComponent<Renderer>().material.color = new Color(0f,0f,0f,1f);
    flagConstON = true;
  }
}
