/*
 * Runs the player's damage, invincibility and defeat handling. Init must run first: it finds the
 * components and the inspiration controller, and stores the callback and the two timers. Each
 * frame Update counts down the start-stop timer, checks ground contact and empties the hit lists.
 * WorkDmg applies at most one hit per frame. A hit either spawns a barrier effect or, during
 * battle, changes inspiration or the danger value, knocks the player back and shakes the camera.
 * After that, the RTCMode coroutine runs the defeat sequence and the area reload, or InvMode
 * grants timed invincibility. WorkDeathLine and SetDead lead into the same two branches, and the
 * static GameInfo.StatePL records which one is active.
 */
using UnityEngine;

public class PlayerCtrl : BasePECtrl {
  /// <summary>
  /// Seconds that SetTimerFirstStop loads into TimerFirstStop, keeping FlagFirstStop true for that
  /// long.
  /// </summary>
  static readonly float TIME_WAIT_STAGEHEAD = 1.0f;
	public GameObject loseMsg;		// リトライメッセージ
  public GameObject BarrierCt;
  public GameObject goDgBar;
  
  Renderer myRend;

	InspiProc scInspiCtrl;	// プレイヤアクションのインスピレーションコントローラー
	
	public delegate void DRCheckChainOut(bool flagDmg);

  // 自分以外のフラグ
	DRCheckChainOut dRCheckChainOut;

  static float HitGameTime;

	/// <summary>
	/// Set once the player enters the defeat path; WorkDmg, WorkDeathLine and SetDead all check it
	/// to avoid starting RTCMode again, and nothing here clears it.
	/// </summary>
	bool flagRTC;

	// コードによって外部より設定される支援ダメージ、フレーム時間
	float TimeDmg; // ダメージを受けた後の攻撃受け付けない時間
	float TimeDwn; // ダウンした後の経過を受け付けない時間

  // プロパティ
  public bool FlagFirstStop { get {return TimerFirstStop > 0f;} }


  /// <summary>
  /// Starts at 0.1, so FlagFirstStop is true for roughly the first 0.1 s. Update keeps subtracting
  /// while it is positive, so it can end slightly below zero.
  /// </summary>
  float TimerFirstStop = 0.1f;
  

  // 以下、外部参照アセッサ
	public void Init(float _HpMax, float _TimeDmg, float _TimeDwn, DRCheckChainOut dr) {
    // コンポーネントの検索
    animator = GetComponent<Animator>();
    rigid2D = GetComponent<Rigidbody2D>();
    coll2D = GetComponent<CapsuleCollider2D>();
    myRend = GetComponent<Renderer>();
    scObjShake = Camera.main.GetComponent<ObjShake>();

		// インスピレーションコントローラを検索
    GameObject goGC = GameObject.FindGameObjectWithTag(NameTag.GameController);
    // Needs an object tagged GameController that carries GameProc, or this line throws.
    scInspiCtrl = goGC.GetComponent<GameProc>().GetInspiProc();

		// 自分以外を検索
		dRCheckChainOut = dr;

    State = States.Normal;
		FlagArmor = false;
		FlagStan = false;

    HpMax = _HpMax;
    Hp = HpMax;

    numToLayerNormal = NameLyr.Player;
    numToLayerPass = NameLyr.PlayerPass;

		// タイマー値の取得
		TimeDmg = _TimeDmg;
		TimeDwn = _TimeDwn;

    // GameInfo.StatePL is static, so Init resets it and releases the player stop; otherwise a Down
    // state and stop set by RTCMode would persist.
    GameInfo.StatePL = GameInfo.StatesPL.Normal;
    GameInfo.SetPlayerStop(false);
	}

  // １フレーム毎に更新
	void Update() {
    if (TimerFirstStop > 0f) {
      TimerFirstStop -= Time.deltaTime;
    }
    CheckInGround();

		// 各衝突コリジョン判定（何も対策しなかった場合、複数のコリジョンに上書きされる）
    CheckHitEfc();
	}

  void CheckHitEfc() {
		bool flagDmg = false;

    // Collision hits are checked before trigger hits; if a collision applies damage, flagDmg makes
    // the trigger list get cleared without being used.
    if (HitColEfcGOList.Count > 0) {
      // こちらは最後にヒットしたオブジェクトを採用
      bool flagData;
      foreach(Collision2D col in HitColEfcGOList) {
        flagData = false;
        if (col != null && col.gameObject != null) {
          // Effects tagged eEfc always qualify, while a Reflecter qualifies only when its flagPL
          // is false.
          if (col.gameObject.tag == NameTag.eEfc) {
            flagData = true;
          } else if (col.gameObject.tag == NameTag.Reflecter) {
            if(!col.gameObject.GetComponent<ReflecterCtrl>().flagPL) {
              flagData = true;
            }
          }
          // EFCObjから取り出して自身の体との当たり判定に置き換える
          if (flagData) {
            EfcData efcData = col.gameObject.GetComponent<EfcData>();
            // The first effect that passes CheckSNum is applied and the loop ends, so several
            // overlapping effects cause only one hit.
            if (CheckSNum(efcData)) {
              // ダメージ処理
              float hitX = col.contacts[0].point.x;
              WorkDmg(efcData,hitX);
              // ダメージが終了し、次の攻撃ポイントに移る前に終了→ダメージは１つ
			        flagDmg = true;
              break;
            }
          }
        }
      }
      // The lists are cleared every frame, even when nothing was applied, so hits never carry over
      // to a later frame.
      HitColEfcGOList.Clear();
    }

    if (HitTrgEfcGOList.Count > 0) {
			if (!flagDmg) { // ダメージが決まってないのならトリガー判定採用
        foreach(Collider2D col in HitTrgEfcGOList) {
          if (col != null && col.gameObject.tag == NameTag.eEfc) {
            EfcData efcData = col.gameObject.GetComponent<EfcData>();

						// 親参照の場合がある
						bool flagParent = false;
						// A trigger collider without EfcData uses its parent's; flagParent tells
						// SetPermHitEfc which object to mark.
						if (efcData == null) {
							efcData = col.gameObject.transform.parent.gameObject.GetComponent<EfcData>();
							flagParent = true;
						}

            // EFCObjから取り出して自身の体との当たり判定に置き換える
            if (CheckSNum(efcData)) {
							// これ以降、当たり判定しないように設定する（ポイント設定的な）
							SetPermHitEfc(col.gameObject,flagParent);

							// For triggers the knockback direction comes from the effect owner's
							// position, not from a contact point.
							float hitX = efcData.GoMaster.transform.position.x;
              // ダメージ処理
              WorkDmg(efcData,hitX);
              // ダメージが終了し、次の攻撃ポイントに移る前に終了→ダメージは１つ
              break;
            }
          }
        }
			}
      HitTrgEfcGOList.Clear();
    }

    if (HitEfcList.Count > 0) {
      HitEfcList.Clear();
    }
  }

  void WorkDmg(EfcData efcData, float hitX) {
    // A barrier only spawns its effect as a child and takes no damage. Otherwise the hit counts
    // only during battle and before the defeat path has begun.
    if (FlagBarrier) {
      // バリアー
      if (BarrierCt != null) {
        Instantiate (BarrierCt, this.transform);
      }
    } else {
      // ゲームが中断中は被ダメージ演出不要
      if (GameInfo.FlagBttle && !flagRTC) {
        // ダメージ
        if(State == States.Attck) {
          // Getting hit during an attack also stuns the player.
          FlagStan = true;
        }
		    dRCheckChainOut(true);
        
        // ダメージ数分、インスピレーションを増やす
        float offsetDmg = efcData.DamageHp * Option.CoefModeEnmAtk;
        if (offsetDmg > 0f) {
          float offsetInc = offsetDmg + offsetDmg * GameInfo.CoefInspi;
          // Once the danger value is running, a further hit defeats the player unless
          // Option.FlagImmortal is set.
          if ((GameInfo.ValDanger > 0f) && (!Option.FlagImmortal)) {
            // 死亡ライン（ここで死ぬ場合は0地点でインスピが増減できなくなっている）なので、復活演出へ
			      flagRTC = true;
		        animator.SetBool(AnmTrg.RTCFlag, true);
          } else {
            // 死亡ラインが未開始の場合、死亡ラインをスタートする
            if (GameInfo.ValDanger <= 0f) {
              // The first hit starts the danger value: with ValInspi 40 and offsetInc 18 it
              // becomes 58, and IncInspi(18) follows.
              GameInfo.ValDanger = GameInfo.ValInspi + offsetInc;
            }
            // インスピレーションのリスタートを通知する
            IncInspi(offsetInc);
          }
        }

        animator.SetTrigger (AnmTrg.DmgTrigger);

        // ダメージ位置と、被ダメ者の位置から飛ぶ方向を決める
        float coefX = 1f;
        // A hit from the right gives coefX −1 and pushes the player left.
        if (hitX > this.transform.position.x) {
          coefX = -1f;
        }

        // 攻撃された方向に飛ばされる
        float AddForceX = rigid2D.velocity.x + (efcData.HitMove.x * coefX);
        float AddForceY = rigid2D.velocity.y + (efcData.HitMove.y);
        rigid2D.velocity = new Vector2(AddForceX, AddForceY);
        
        SetShake(efcData.Impact);

        // どちらの処理に行くかを分ける（演出は見えないが、死ぬ場合も無敵になっている）
        if (flagRTC) {
          // 死亡
          Instantiate(efcDnf, this.transform.parent)
            .GetComponent<EfcDnfProc>().Init(this.transform.position);
          GameInfo.StatePL = GameInfo.StatesPL.Down;
          StartCoroutine("RTCMode");
        } else if (GameInfo.StatePL != GameInfo.StatesPL.Down) {
          // 無敵
          GameInfo.StatePL = GameInfo.StatesPL.Invincible;
          // Invincibility starts only when the player is not already Down.
          StartCoroutine("InvMode");
        }
      }
    }
  }

  // プレイヤー衝突時の無敵ワークコルーチン
  System.Collections.IEnumerator InvMode() {
    //レイヤーを敵とプレイヤーが衝突しないレイヤーに切り替え
    gameObject.layer = NameLyr.PlayerInv;

    // The layer switches immediately. The blinking adds 7 × 0.1 s, so invincibility lasts TimeDmg
    // + 0.7 s.
    yield return new WaitForSeconds(TimeDmg);

    //プレイヤーの表示を7回点滅 
    for (int count = 7; count > 0; count--) {
      myRend.material.color = new Color(1f, 1f, 1f, 0.25f);
      yield return new WaitForSeconds(0.05f);
      myRend.material.color = new Color(1f, 1f, 1f, 1f);
      yield return new WaitForSeconds(0.05f);
    }

    //点滅後にレイヤーをプレイヤーのレイヤーに戻す
    // レイヤーが変わってるということは、別処理が無敵コルーチン中に入っているかもしれない。
    // その場合はレイヤ変更を行わない(他のコルーチンで変更が起こる想定で対処)
    if(!CheckOthLayer()) {
      gameObject.layer = NameLyr.Player;
    }
    // 通常状態へ戻す
    GameInfo.StatePL = GameInfo.StatesPL.Normal;
  }

  System.Collections.IEnumerator RTCMode() {
    // 死亡時の処理
    SetState(States.DontFight);

    // レイヤーを敵とプレイヤーが衝突しないレイヤーに切り替え
    gameObject.layer = NameLyr.PlayerPass;

    // プレイヤーが待機状態に入る
    GameInfo.SetPlayerStop(true);

    // Counted once per defeat, because flagRTC blocks re-entry.
    SysData.ThisData.CountLose += 1;

    // Sequence: wait TimeDwn + 0.1 s, show loseMsg, wait 1 s, then reload the last area. This
    // needs GCAreaProc on the game controller.
    yield return new WaitForSeconds(TimeDwn + 0.1f);
    Instantiate(loseMsg);

    // ゲームオーバー処理に入る前に少し待つ
    yield return new WaitForSeconds(1f);
    int areaNumRetry = SysData.GetLastAreaIndex();
    GameObject goGC = GameObject.FindGameObjectWithTag(NameTag.GameController);
    goGC.GetComponent<GCAreaProc>().ChangeArea(new GCAreaProc.DestData(areaNumRetry));
  }


	/// <summary>
	/// Forwards to the InspiProc found in Init.
	/// </summary>
	public void IncInspi(float val) {
		scInspiCtrl.IncInspi(val);
	}

  public void SetFlagDec(bool flag) {
    scInspiCtrl.SetFlagDec(flag);
  }

  /// <summary>
  /// Teleports the player to ObjData.PosInit and uses a fixed 50 for the danger value instead of
  /// effect data. Velocity is set to (0, 1) with no sideways knockback.
  /// </summary>
  protected override void WorkDeathLine() {
    if (!flagRTC) {
      // ダメージ
      if(State == States.Attck) {
        FlagStan = true;
      }
      dRCheckChainOut(true);

      // 開始点に移動
      Vector2 offsetInit = this.GetComponent<ObjData>().PosInit;
      this.transform.position =
        new Vector3(offsetInit.x,offsetInit.y,this.transform.position.z);

      // Only the defeat branch requires battle; outside battle the teleport, animation and shake
      // still run. Example: ValInspi 30 with no danger value running gives ValDanger 80, and
      // inspiration is not increased.
      if ((GameInfo.ValDanger > 0f) && GameInfo.FlagBttle && !Option.FlagImmortal) {
        // 死亡ライン（ここで死ぬ場合は0地点でインスピが増減できなくなっている）なので、復活演出へ
		    flagRTC = true;
		    animator.SetBool(AnmTrg.RTCFlag, true);
      } else if (GameInfo.ValDanger <= 0f) {
        // 死亡ラインが未開始の場合、死亡ラインをスタートする
        GameInfo.ValDanger = GameInfo.ValInspi + 50f;
      }
      animator.SetTrigger (AnmTrg.DmgTrigger);
      rigid2D.velocity = new Vector2(0f, 1f);
      
      SetShake(ObjShake.Impacts.high);

      // どちらの処理に行くかを分ける（演出は見えないが、死ぬ場合も無敵になっている）
      if (flagRTC) {
        // 死亡
        Instantiate(efcDnf, this.transform.parent)
          .GetComponent<EfcDnfProc>().Init(this.transform.position);
        GameInfo.StatePL = GameInfo.StatesPL.Down;
        StartCoroutine("RTCMode");
      } else if (GameInfo.StatePL != GameInfo.StatesPL.Down) {
        // 無敵
        GameInfo.StatePL = GameInfo.StatesPL.Invincible;
        StartCoroutine("InvMode");
      }
    }
  }
  /// <summary>
  /// Restarts the stop window at 1 s.
  /// </summary>
  public void SetTimerFirstStop() {
    TimerFirstStop = TIME_WAIT_STAGEHEAD;
  }
  /// <summary>
  /// Forces defeat regardless of barrier, danger value or the immortal option, but only during
  /// battle and only once.
  /// </summary>
  public void SetDead() {
    if (GameInfo.FlagBttle && !flagRTC) {
      // ダメージ
      if(State == States.Attck) {
        FlagStan = true;
      }
      // 死亡
      flagRTC = true;
      animator.SetBool(AnmTrg.RTCFlag, true);
      
      SetShake(ObjShake.Impacts.high);

      animator.SetTrigger (AnmTrg.DmgTrigger);

      // どちらの処理に行くかを分ける（演出は見えないが、死ぬ場合も無敵になっている）
      if (flagRTC) {
        // 死亡
        Instantiate(efcDnf, this.transform.parent)
          .GetComponent<EfcDnfProc>().Init(this.transform.position);
        GameInfo.StatePL = GameInfo.StatesPL.Down;
        StartCoroutine("RTCMode");
      }
    }
  }

  /// <summary>
  /// Returns the DgBarProc found on goDgBar.
  /// </summary>
  public DgBarProc getDgBarProc() {
    return goDgBar.GetComponent<DgBarProc>();
  }
}
