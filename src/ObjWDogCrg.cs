/*
 * Runs three timed dash moves, each called once per frame until it returns true: a forward dash
 * (WorkDog), a charge with an optional cancel phase (WorkCrg) and a backward boost (WorkBst). The
 * three share flagAct, timeStateOver and flagCycle. On a move's first call timeStateOver is loaded
 * with its duration, and the Local method spots the opening frame because the value still equals
 * that duration. It then sets animation, layer, facing and speed, counts down by Time.deltaTime,
 * and restores layer and facing at zero. CheckCycle paces force steps to a fixed period, and Init
 * must run before any of this.
 */
using UnityEngine;


public class ObjWDogCrg : MonoBehaviour
{
    // ダッシュ覚醒の残像オブジェクト
    public GameObject reflecter;

    // 射突キャンセル演出のアニメーションがあるか
    public bool existAnmCcl;
    // 射突中に重力を０にするか
    public bool crgZeroG;
    // 操作キャラであるか
    public bool IsPlayer;

    // Rigidbody2D のコンポーネント参照
    private Rigidbody2D rigid2D;
    // Animator のコンポーネント参照
    private Animator animator;
    // ObjData のコンポーネント参照
    private ObjData objData;
    // ObjWStdRun のコンポーネント参照
    private ObjWStdRun objWStdRun;
    // PlayerCtrl のコンポーネント参照
    private PlayerCtrl playerCtrl;

    // 初期化フラグ
    private bool flagInit;
    // アクティブ時の１発目フラグ
    private bool flagAct;
    // 射突のキャンセルフラグ
    private bool flagCcl;

    // 無敵状態解除までの遅延処理制御用変数
    private float timeStateOver;

    // 自身のゲームオブジェクトのレイヤー無敵状態解除用
    private int numToLayerNormal;
    // 自分のゲームオブジェクトのレイヤー無敵用
    private int numToLayerPass;

    // 重力の保存値
    private float tempGravityScale;
    // 固定周期更新用タイマー
    private float timerCycle;

    // 重力拡大値
    public static readonly float GRAVI_DEFAULT = 0.25f;

    /// <summary>
    /// Amount passed to PlayerCtrl.IncInspi when a player-controlled charge starts, on WorkCrg's
    /// first call.
    /// </summary>
    private static readonly float INSPI_INC_CRG = 5;

    /// <summary>
    /// Amount passed to PlayerCtrl.IncInspi when a player-controlled charge switches into its
    /// cancel phase.
    /// </summary>
    private static readonly float INSPI_INC_CCL = 5;

    /// <summary>
    /// Amount passed to PlayerCtrl.IncInspi when a player-controlled dash starts.
    /// </summary>
    private static readonly float INSPI_INC_DOG = 5;


    // アクセサ
    // 自身が表示する反射オブジェクト
    public GameObject myReflecter { get; private set; }
    // 移動突開始から無敵解除までの遅延時間
    public float TimeDog { get; private set; }
    // 射突開始から無敵解除までの遅延時間
    public float TimeCrg { get; private set; }
    // ブースト開始から無敵解除までの遅延時間
    public float TimeBst { get; private set; }
    // 射突キャンセルした時の無敵解除までの遅延時間
    public float TimeCcl { get; private set; }
    // 射突で突進した時の初速
    public float SpeedIVCrg { get; private set; }
    // ブーストで突進した時の初速
    public float SpeedIVBst { get; private set; }
    // 移動突画像の横サイズ・当たり判定倍率
    public float SizeMagXDog { get; private set; }



    // 攻撃ダッシュを初期化する
    public void Init()
    {
        // Rigidbody2D コンポーネントを取得する
        this.rigid2D = this.gameObject.GetComponent<Rigidbody2D>();

        // Animator コンポーネントを取得する
        this.animator = this.gameObject.GetComponent<Animator>();

        // ObjData コンポーネント取得
        this.objData = this.gameObject.GetComponent<ObjData>();

        // ObjWStdRun コンポーネント取得
        this.objWStdRun = this.gameObject.GetComponent<ObjWStdRun>();

        // Only player-controlled objects fetch PlayerCtrl, and every later IncInspi call is
        // guarded by the same IsPlayer check.
        if (this.IsPlayer)
        { // 操作キャラ用
            // PlayerCtrl コンポーネント取得
            this.playerCtrl = this.gameObject.GetComponent<PlayerCtrl>();
        }

        // 残像を作る
        this.myReflecter = Object.Instantiate(
            this.reflecter, this.gameObject.transform.parent
        );

        // レイヤー情報と通過用レイヤー情報を保存する
        if (this.gameObject.tag == NameTag.Player)
        { // 操作キャラ用
            // The layer pair follows the tag, not IsPlayer, so the two are checked independently.
            // numToLayerPass is applied while a move is active and numToLayerNormal when it ends.
            this.numToLayerNormal = NameLyr.Player;
            this.numToLayerPass = NameLyr.PlayerPass;
        }
        else
        { // その他キャラ用
            this.numToLayerNormal = NameLyr.Enemy;
            this.numToLayerPass = NameLyr.EnemyPass;
        }

        // The afterimage has already been spawned above, and that order matters because SetElement
        // initialises its ReflecterCtrl. If any of the four components is missing, flagInit stays
        // false and every Work method returns true at once without acting.
        if ((this.rigid2D != null) && (this.animator != null)
            && (this.objData != null) && (this.objWStdRun != null))
        { // ゲームオブジェクトが取得できている場合
            // 各値を指定値にする
            SetElement(0.0f, 0.0f, 0.0f, 0.0f, 0.0f, 0.0f, 1.0f);

            // 初期化フラグを成立させる
            this.flagInit = true;
        }
    }


    // 破棄時に呼ばれる
    private void OnDestroy()
    {
        // 自分の残像が存在する場合
        if (this.myReflecter != null)
        { // 自分の残像を破棄する
            // The afterimage was placed under this object's parent rather than under this object,
            // so destroying this object does not take it along. It is removed here explicitly.
            Object.Destroy(this.myReflecter);
        }
    }


    // 足移動ダッシュ用の要素を指定する
    public void SetElement(
        float _TimeCrg, float _TimeCcl, float _SpeedIVCrg
    )
    {
        // Updates only the charge values and does not re-size the afterimage, unlike the
        // seven-argument overload.
        this.TimeCrg = _TimeCrg;
        this.TimeCcl = _TimeCcl;
        this.SpeedIVCrg = _SpeedIVCrg;
    }


    // ブースト突進用の要素を指定する
    public void SetElement(
        float _TimeBst, float _SpeedIVBst
    )
    {
        // Updates only the boost values and leaves the afterimage as it is.
        this.TimeBst = _TimeBst;
        this.SpeedIVBst = _SpeedIVBst;
    }


    // 以下の要素を指定する
    // 演出開始から無敵解除までの遅延時間
    // 射突開始から無敵解除までの遅延時間
    // 射突キャンセル時の無敵解除までの遅延時間
    // 射突で移動する速度
    // 移動突の横サイズ
    public void SetElement(
        float _TimeDog, float _TimeCrg, float _TimeCcl,
        float _SpeedIVCrg, float _SizeMagXDog
    )
    {
        // Forwards the current TimeBst and SpeedIVBst, so a caller that supplies only dash and
        // charge values keeps the boost settings already stored.
        this.SetElement(
            _TimeDog, _TimeCrg, this.TimeBst, _TimeCcl,
            _SpeedIVCrg, SpeedIVBst, _SizeMagXDog
        );
    }
    // 以下の要素を指定する
    // 演出開始から無敵解除までの遅延時間
    // 射突開始から無敵解除までの遅延時間
    // ブースト開始から無敵解除までの遅延時間
    // 射突キャンセル時の無敵解除までの遅延時間
    // 射突で移動する速度
    // ブーストで移動する速度
    // 移動突の横サイズ
    public void SetElement(
        float _TimeDog, float _TimeCrg, float _TimeBst, float _TimeCcl,
        float _SpeedIVCrg, float _SpeedIVBst, float _SizeMagXDog
    )
    {
        this.TimeDog = _TimeDog;
        this.TimeCrg = _TimeCrg;
        this.TimeBst = _TimeBst;
        this.TimeCcl = _TimeCcl;
        this.SpeedIVCrg = _SpeedIVCrg;
        this.SpeedIVBst = _SpeedIVBst;
        this.SizeMagXDog = _SizeMagXDog;

        // キャラの当たり判定情報を取得する
        CapsuleCollider2D collider = this.GetComponent<CapsuleCollider2D>();
        // The afterimage gets the collider box widened by SizeMagXDog. For example, a 1.0 x 2.0
        // collider with SizeMagXDog 1.5 gives 1.5 x 2.0, while Init passes 1.0 and leaves it
        // unchanged. A CapsuleCollider2D must be present because its size and offset are read
        // directly.
        Vector2 size = new Vector2(
            collider.size.x * this.SizeMagXDog,
            collider.size.y
        );

        // タグを調べる
        bool flagPlayer = false;
        // タグが一致するか調べる
        if (this.gameObject.tag == NameTag.Player)
        { // 引数の対象タグと一致する場合
            // フラグを立てる
            flagPlayer = true;
        }
        // 自分の残像オブジェクトを初期化する
        this.myReflecter.GetComponent<ReflecterCtrl>()
            .Init(
                size, collider.offset, flagPlayer
            );
    }


    // 前進ダッシュ処理を行う
    // 戻り値：であるなら奪取完了
    public bool WorkDog(bool asymmetry, int key) { return WorkDog(false, asymmetry, key); }
    /// <summary>
    /// Single-animation form: oneAnm is true, so the sprite is never flipped for a left-facing
    /// dash.
    /// </summary>
    public bool WorkDog(int key) { return WorkDog(true, false, key); }

    // 前進ダッシュ処理を行う
    // 戻り値：であるなら奪取完了
    private bool WorkDog(bool oneAnm, bool asymmetry, int key)
    {
        // 初期状態の戻り値を非奪取完了として扱う
        bool flagEnd = false;

        // 初期化済みであるか調べる
        if (this.flagInit == true)
        { // 初期化済みであるならば
            // アクティブ時の１発目であるか調べる
            if (this.flagAct == false)
            { // 演出開始から無敵解除までの遅延時間を保存
                // WorkDogLocal decrements only after its checks, so timeStateOver equals TimeDog
                // exactly on the first call, which selects the start branch. With TimeDog 0.5 and
                // 0.25 s frames: call 1 starts (0.25 left), call 2 waits (0 left), and call 3 ends
                // and returns true.
                this.timeStateOver = this.TimeDog;

                // フラグを成立させる
                this.flagAct = true;

                // The barrier is cleared through PlayerCtrl for the player and through EnemyCtrl
                // otherwise, so a non-player object needs an EnemyCtrl component.
                if (this.IsPlayer)
                { // 操作キャラ用
                    // 闘志獲得
                    playerCtrl.IncInspi(INSPI_INC_DOG);

                    // バリア状態オフ
                    this.GetComponent<PlayerCtrl>().SetFlagBarrier(false);
                }
                else
                { // その他キャラ用
                    // バリア状態オフ
                    this.GetComponent<EnemyCtrl>().SetFlagBarrier(false);
                }
            }

            // ブースト＋ダッシュ時にコマ送り処理対象にならない問題があったので
            // 固定周期処理を呼び出す処理をフレーム処理に追加する
            CheckCycle();

            // ダッシュ処理を行う
            flagEnd = this.WorkDogLocal(oneAnm, asymmetry, key);

            // 奪取完了であるか調べる
            if (flagEnd == true)
            { // 奪取完了であるならば
                // フラグをOFFにする
                this.flagAct = false;
            }
        }
        else
        {
            // 非初期化済みとして扱って奪取完了とする
            flagEnd = true;
        }

        // flagAct stays set between calls until this returns true. It is shared with WorkCrg and
        // WorkBst, so a move's setup runs only when the previous move has finished.
        return flagEnd;    // 戻り値を返す
    }

    /// <summary>
    /// Set by CheckCycle and consumed by the first Local method that reads it, so a force step
    /// happens at most once per World.TIME_LOW_FPS period. It starts true so the first call applies
    /// a step at once. CheckCycle carries the surplus over: with a period of 0.05 and 0.02 s
    /// frames, the timer reads 0.02, 0.04, then 0.06, raises the flag and keeps 0.01.
    /// </summary>
    private bool flagCycle = true;

    // 前進ダッシュ処理を行う
    // 戻り値：であるなら奪取完了
    private bool WorkDogLocal(bool oneAnm, bool asymmetry, int key)
    {
        // 初期状態の戻り値を非奪取完了として扱う
        bool flagEnd = false;


        // 固定周期の処理タイミングであるか調べる
        if (flagCycle)
        {
            // The tick is spent before the speed test, so it is used up even when the character is
            // already at SpeedMaxRun.
            flagCycle = false;
            // キャラクターが加速しきっていない場合
            // 加速しきっている場合、動かさずこの処理を抜ける
            if (Mathf.Abs(rigid2D.velocity.x) < objWStdRun.SpeedMaxRun)
            {
                // キャラクターを前にダッシュさせる
                rigid2D.AddForce(this.transform.right * key 
                    * (objWStdRun.ForceRun));
            }
        }
        // key 0 adds no force and keeps the current facing. 1 clears the left flag, and any other
        // nonzero value sets it.
        if (key != 0)
        {
            if (key == 1)
            {
                this.objData.SetFlagLeft(false);
            }
            else
            {
                this.objData.SetFlagLeft(true);
            }
        }

        // 自分の残像オブジェクトをプレイヤーの位置にする
        this.myReflecter.transform.position =
            this.transform.position;

        // 演出開始から無敵状態解除までの遅延処理を見る
        if (this.timeStateOver == this.TimeDog)
        { // 演出開始から無敵状態解除までの遅延時間であるならば

            // 移動等に使っているスクリプトの動作を止める
            this.objWStdRun.SetRunOff();

            // アニメーション遷移イベント処理１に移行
            this.animator.SetTrigger(AnmTrg.DogTrigger);
            // Flipping is skipped for the single-animation form and for asymmetric characters.
            // Otherwise a left-facing character is reversed for the dash.
            if (oneAnm == false && asymmetry == false)
            { // キャラが非対称であり、キャラを左向きにしている場合
                if (this.objData.FlagLeft == true)
                { // キャラを反転させる
                    this.objData.ReverseImage();
                }
            }

            // レイヤーを通過用にする
            this.gameObject.layer = this.numToLayerPass;

            // 自分の残像を有効にする
            this.myReflecter.SetActive(true);
        }
        else if (this.timeStateOver <= 0.0f)
        { // 演出開始から無敵状態解除までの遅延時間が待機時間以下であるならば

            // 自分の残像を無効にする
            this.myReflecter.SetActive(false);

            // レイヤーを通常に戻す
            this.gameObject.layer = this.numToLayerNormal;

            // Mirrors the start-branch flip so the image is restored as the dash ends, on the same
            // frame the afterimage is hidden and the layer reset.
            if (oneAnm == false && asymmetry == false)
            { // キャラが非対称であり、キャラを左向きにしていた場合
                if (this.objData.FlagLeft == true)
                { // 左向きから右向きに戻す
                    this.objData.ReverseImage();
                }
            }

            // 奪取完了フラグを立てる
            flagEnd = true;
        }

        // 演出開始から無敵状態解除までの遅延時間を減らす
        this.timeStateOver -= Time.deltaTime;

        return flagEnd;    // 戻り値を返す
    }

    // 射突処理を行う
    // （引数１）：対象オブジェクトが非対称アニメであるか
    // 戻り値：であるなら奪取完了
    public bool WorkCrg(bool asymmetry) { return WorkCrg(asymmetry, false); }
    // 突進を行う
    // （引数１）：オブジェクトが非対称アニメであるか
    // （引数２）：ブーストキャンセルであるか
    // 戻り値：であるなら奪取完了
    public bool WorkCrg(bool asymmetry, bool cancel)
    {
        // 初期状態の戻り値を非奪取完了として扱う
        bool flagEnd = false;

        // 初期化済みであるか調べる
        if (this.flagInit == true)
        { // 初期化済みであるならば
            // アクティブ時の１発目であるか調べる
            if (this.flagAct == false)
            { // 各値を初期化
                // 演出開始から無敵状態解除までの遅延時間を保存
                this.timeStateOver = this.TimeCrg;

                // フラグを成立させる
                this.flagAct = true;
                // Clearing flagCcl lets each new charge enter its cancel phase again.
                this.flagCcl = false;

                // 初期値を保存する
                this.tempGravityScale = this.rigid2D.gravityScale;

                // 射突中の重力を設定する
                this.rigid2D.gravityScale =
                    (this.crgZeroG) ? 0.0f : GRAVI_DEFAULT;

                if (this.IsPlayer)
                { // 操作キャラ用
                    // 闘志獲得
                    playerCtrl.IncInspi(INSPI_INC_CRG);
                }
            }

            // ブーストキャンセルであるか調べる
            if (cancel == true)
            { // ブーストキャンセルであるならば
                // ブーストのキャンセルが有効であるか確認する
                if (this.timeStateOver == this.TimeCrg)
                { // まだ射突動作の途中であるならば
                    // 戻り値を完了として返す
                    flagEnd = true;

                    // フラグをOFFにする
                    this.flagAct = false;
                }
                else
                {
                    // Reached only after WorkCrgLocal has run and lowered timeStateOver below
                    // TimeCrg; a cancel requested before that ends the charge at once, with no
                    // cancel phase. flagCcl makes this switch happen once per charge.
                    if (this.flagCcl == false)
                    { // 演出開始から無敵状態解除までの遅延時間を保存
                        // Restarting the countdown at TimeCcl lets WorkCrgCansel detect its
                        // opening frame with the same equality test.
                        this.timeStateOver = this.TimeCcl;

                        // フラグを成立させる
                        this.flagCcl = true;

                        if (this.IsPlayer)
                        { // 操作キャラ用
                            // 闘志獲得
                            playerCtrl.IncInspi(INSPI_INC_CCL);
                        }
                    }

                    // ダッシュキャンセル処理を行う
                    flagEnd = this.WorkCrgCansel(asymmetry);

                    // Both flags are cleared so the next WorkCrg call starts a new charge instead
                    // of resuming the cancel.
                    if (flagEnd == true)
                    { // 完了であるならば
                        // フラグをOFFにする
                        this.flagAct = false;
                        this.flagCcl = false;
                    }
                }
            }
            else
            {
                // ブースト＋ダッシュ時にコマ送り処理対象にならない問題があったので
                // 固定周期処理を呼び出す処理をフレーム処理に追加する
                CheckCycle();

                // ダッシュ処理を行う
                flagEnd = this.WorkCrgLocal(asymmetry);

                // 奪取完了であるか調べる
                if (flagEnd == true)
                { // 奪取完了であるならば
                    // フラグをOFFにする
                    this.flagAct = false;
                }
            }
        }
        else
        {
            // 非初期化済みとして扱って奪取完了とする
            flagEnd = true;
        }


        // Runs for every completion, including an immediate cancel and the end of a cancel phase.
        // It returns gravityScale to the value saved on the first call, and a charge that never
        // completes keeps the charge gravity.
        if (flagEnd)
        { // 奪取完了であるならば

            // 初期値を復元する
            this.rigid2D.gravityScale = this.tempGravityScale;
        }


        return flagEnd;    // 戻り値を返す
    }

    // 射突処理を行う
    // 戻り値：であるなら奪取完了
    private bool WorkCrgLocal(bool asymmetry)
    {
        // 初期状態の戻り値を非奪取完了として扱う
        bool flagEnd = false;

        // 演出開始から無敵状態解除までの遅延処理を見る
        if (this.timeStateOver == this.TimeCrg)
        { // 演出開始から無敵状態解除までの遅延時間であるならば
            // 移動等に使っているスクリプトの動作を止める
            this.objWStdRun.SetRunOff();

            // アニメーション遷移イベント処理１に移行
            this.animator.SetTrigger(AnmTrg.CrgTrigger);
            // The flip happens when the object's own Asymmetry and the argument differ, an
            // exclusive-or; equal values leave the image alone. The end branch uses the same test
            // to undo it.
            if (this.objData.Asymmetry && asymmetry == false 
                || this.objData.Asymmetry == false && asymmetry != false)
            { // キャラが非対称であるならば
                if (this.objData.FlagLeft == true)
                { // キャラを反転させる
                    this.objData.ReverseImage();
                }
            }

            // レイヤーを通過用にする
            this.gameObject.layer = this.numToLayerPass;

            // キャラクターを前に突進させる
            this.rigid2D.velocity = new Vector2(
                this.objData.FlagLR * this.SpeedIVCrg, 0.0f);
        }
        else if (this.timeStateOver > 0.0f)
        { // 演出開始から無敵状態解除までの遅延時間が待機時間超であるならば
            // 固定周期の処理タイミングであるか調べる
            if (flagCycle)
            {
                flagCycle = false;
                // Decelerates against the current horizontal direction, treating a velocity of
                // exactly 0 as rightward. The force is World.GetBoostFPSVal of the current speed
                // times 4.1, applied only on a CheckCycle tick.
                int flagVel = 1;
                if (this.rigid2D.velocity.x < 0)
                {
                    flagVel = -1;
                }
                float vel = World.GetBoostFPSVal(Mathf.Abs(rigid2D.velocity.x));

                // キャラクターの速度を減らす
                this.rigid2D.AddForce(
                    new Vector2(
                        -flagVel * (vel * 4.1f), 0.0f));
            }
        }
        else if (this.timeStateOver <= 0.0f)
        { // 演出開始から無敵状態解除までの遅延時間が待機時間以下であるならば

            // レイヤーを通常に戻す
            this.gameObject.layer = this.numToLayerNormal;

            if (this.objData.Asymmetry && asymmetry == false
                || this.objData.Asymmetry == false && asymmetry != false)
            { // キャラが非対称であり、キャラを左向きにしていた場合
                if (this.objData.FlagLeft == true)
                { // 左向きから右向きに戻す
                    this.objData.ReverseImage();
                }
            }

            // 移動速度を弱める
            this.rigid2D.velocity = new Vector2(
                this.rigid2D.velocity.x * 0.8f, this.rigid2D.velocity.y);

            // After the charge, horizontal speed has just been cut to 80% (10 becomes 8). The stop
            // animation fires only for objects whose ObjWStdRun declares one.
            if (this.objWStdRun.existAnmStp == true)
            { // 動きを止めるアニメーション用パラメータがある場合
                // 停止アニメーションに遷移する
                this.animator.SetTrigger(AnmTrg.StpTrigger);
            }


            // 奪取完了フラグを立てる
            flagEnd = true;
        }
        // 演出開始から無敵状態解除までの遅延時間を減らす
        this.timeStateOver -= Time.deltaTime;

        return flagEnd;    // 戻り値を返す
    }

    // 射突キャンセル処理を行う
    // 戻り値：であるなら奪取完了
    private bool WorkCrgCansel(bool asymmetry)
    {
        // 初期状態の戻り値を非奪取完了として扱う
        bool flagEnd = false;

        // 演出開始から無敵状態解除までの遅延処理を見る
        if (this.timeStateOver == this.TimeCcl)
        { // 演出開始から無敵状態解除までの遅延時間であるならば
            // レイヤーを通常に戻す
            this.gameObject.layer = this.numToLayerNormal;

            // キャラが非対称の場合に向きを調整する
            if (asymmetry == false)
            { // 左向きでない場合
                // Only the argument decides the flip here; objData.Asymmetry is not consulted as
                // it is in the charge.
                if (this.objData.FlagLeft)
                { // 画像を反転する。
                    this.objData.ReverseImage();
                }
            }

            // ブースト方向に向く
            this.objData.SetTurn();

            // キャラクター移動を止める
            this.rigid2D.velocity = Vector2.zero;

            // キャンセル演出があるか調べる
            if (this.existAnmCcl == true)
            { // アニメーション遷移イベント処理３に移行
                // The cancel animation is optional. In either case velocity was zeroed and the
                // layer returned to normal on this first frame, so the cancel phase gives no
                // pass-through time.
                this.animator.SetTrigger(AnmTrg.CclTrigger);
            }
        }
        else if (this.timeStateOver <= 0.0f)
        { // 演出開始から無敵状態解除までの遅延時間が待機時間以下であるならば
            // Ends TimeCcl after the cancel began, and WorkCrg restores gravity once this returns
            // true.
            if (this.objWStdRun.existAnmStp == true)
            { // 動きを止めるアニメーション用パラメータがある場合
                // 停止アニメーションに遷移する
                this.animator.SetTrigger(AnmTrg.StpTrigger);
            }

            // 奪取完了フラグを立てる
            flagEnd = true;
        }
        // 演出開始から無敵状態解除までの遅延時間を減らす
        this.timeStateOver -= Time.deltaTime;

        return flagEnd;    // 戻り値を返す
    }


    // ブースト処理を行う
    // 戻り値：であるなら奪取完了
    public bool WorkBst(bool asymmetry)
    {
        // 初期状態の戻り値を非奪取完了として扱う
        bool flagEnd = false;

        // 初期化済みであるか調べる
        if (this.flagInit == true)
        { // 初期化済みであるならば
            // アクティブ時の１発目であるか調べる
            if (this.flagAct == false)
            { // アクティブ時の１発目であるならば
                // 各値を初期化
                // 演出開始から無敵状態解除までの遅延時間を保存
                this.timeStateOver = this.TimeBst;

                // フラグを成立させる
                this.flagAct = true;
                // Gravity is saved and set to 0 for the whole boost, then restored by the
                // completion check below.
                this.flagCcl = false;

                // 初期値を保存する
                this.tempGravityScale = this.rigid2D.gravityScale;

                // 動かないように重力を０にする
                this.rigid2D.gravityScale = 0.0f;
            }

            // ブースト＋ダッシュ時にコマ送り処理対象にならない問題があったので
            // 固定周期処理を呼び出す処理をフレーム処理に追加する
            CheckCycle();

            // ダッシュ処理を行う
            flagEnd = WorkBstLocal(asymmetry);

            // 奪取完了であるか調べる
            if (flagEnd == true)
            { // 奪取完了であるならば
                // フラグをOFFにする
                this.flagAct = false;
            }
        }
        else
        {
            // 非初期化済みとして扱って奪取完了とする
            flagEnd = true;
        }

        // Restores the gravity saved on the boost's first call once it completes, including when
        // not initialised.
        if (flagEnd)
        { // 奪取完了であるならば

            // 初期値を復元する
            this.rigid2D.gravityScale = this.tempGravityScale;
        }


        return flagEnd;    // 戻り値を返す
    }

    // ブースト処理を行う
    // 戻り値：であるなら奪取完了
    private bool WorkBstLocal(bool asymmetry)
    {
        // 初期状態の戻り値を非奪取完了として扱う
        bool flagEnd = false;

        // 演出開始から無敵状態解除までの遅延処理を見る
        if (this.timeStateOver == this.TimeBst)
        { // 演出開始から無敵状態解除までの遅延時間であるならば
            // 移動等に使っているスクリプトの動作を止める
            this.objWStdRun.SetRunOff();

            // アニメーション遷移イベント処理１に移行
            this.animator.SetTrigger(AnmTrg.BstTrigger);
            // Only the argument decides the flip. The launch below uses -FlagLR, so the boost
            // moves against the facing: FlagLR 1 with SpeedIVBst 6 gives a horizontal velocity of
            // -6.
            if (asymmetry == false)
            { // キャラが非対称であるならば
                if (this.objData.FlagLeft == true)
                { // キャラを反転させる
                    this.objData.ReverseImage();
                }
            }

            // レイヤーを通過用にする
            this.gameObject.layer = this.numToLayerPass;

            // キャラクターを後ろに突進させる
            this.rigid2D.velocity = new Vector2(
                -(this.objData.FlagLR * this.SpeedIVBst), 0.0f);
        }
        else if (this.timeStateOver > 0.0f)
        { // 演出開始から無敵状態解除までの遅延時間が待機時間超であるならば
            // 固定周期の処理タイミングであるか調べる
            if (flagCycle)
            {
                flagCycle = false;
                // Same deceleration as the charge: the force opposes motion, GetBoostFPSVal(|vx|)
                // * 4.1, once per tick.
                int flagVel = 1;
                if (this.rigid2D.velocity.x < 0)
                {
                    flagVel = -1;
                }
                float vel = World.GetBoostFPSVal(Mathf.Abs(rigid2D.velocity.x));

                // キャラクターの速度を減らす
                this.rigid2D.AddForce(
                    new Vector2(
                        -flagVel * (vel * 4.1f), 0.0f));
            }
        }
        else if (this.timeStateOver <= 0.0f)
        { // 演出開始から無敵状態解除までの遅延時間が待機時間以下であるならば
            // レイヤーを通常に戻す
            this.gameObject.layer = this.numToLayerNormal;

            if (asymmetry == false)
            { // キャラが非対称であり、キャラを左向きにしていた場合
                if (this.objData.FlagLeft == true)
                { // 左向きから右向きに戻す
                    this.objData.ReverseImage();
                }
            }

            // 移動速度を弱める
            this.rigid2D.velocity = new Vector2(
                this.rigid2D.velocity.x * 0.8f, this.rigid2D.velocity.y);

            // As with the charge, speed drops to 80% and the stop animation fires only when
            // ObjWStdRun has one.
            if (this.objWStdRun.existAnmStp == true)
            { // 動きを止めるアニメーション用パラメータがある場合
                // 停止アニメーションに遷移する
                this.animator.SetTrigger(AnmTrg.StpTrigger);
            }


            // 奪取完了フラグを立てる
            flagEnd = true;
        }
        // 演出開始から無敵状態解除までの遅延時間を減らす
        this.timeStateOver -= Time.deltaTime;

        return flagEnd;    // 戻り値を返す
    }


    // 固定周期周りの処理
    private void CheckCycle()
    {
        // 装飾用の固定周期更新用タイマーに加算する
        this.timerCycle += Time.deltaTime;

        // 装飾用の固定周期更新用タイマーの値が
        // 命令１回分の時間以上であるか確認する
        if (this.timerCycle >= World.TIME_LOW_FPS)
        { // 命令１回分の時間以上である場合
            // 命令１回分の時間を引く
            this.timerCycle -= World.TIME_LOW_FPS;

            // フラグを成立させる
            this.flagCycle = true;
        }
    }
}
