/*
 * Handles a player's two special moves, GC and IB, and a cooldown timer. CheckAct decides from
 * GameInfo whether a move is available and shows or hides its icon. WorkSpecial then runs the
 * chosen move once per frame until it returns true, using the shared flagAct and timeStateOver
 * countdown, with setup on the frame where timeStateOver still equals the move's fixed duration.
 * GC converts ValDanger into ValInspi, while IB empties the gauge, spawns an effect and holds a
 * barrier. SetCT starts a cooldown that UpdateSY counts down and, for the attack value only,
 * mirrors to the cooldown bar.
 */
using UnityEngine;


public class ObjWSpecial : MonoBehaviour
{
    // 生命回復選択可能可視化アイコンオブジェクト
    public GameObject IconGC;
    // 見切り選択可能可視化アイコンオブジェクト
    public GameObject IconIB;
    // 生命回復演出オブジェクト
    public GameObject pictGC;
    // 見切り効果エフェクトオブジェクト
    public GameObject efcIB;
    // 潜在発現可能反応音オブジェクト
    public GameObject SEShiftEq;
    // 見切り音オブジェクト
    public GameObject seIB;
    // クールタイムバー制御オブジェクト
    public GameObject CtBarCtrl;

    // Rigidbody2D のコンポーネント参照
    private Rigidbody2D rigid2D;
    // Animator のコンポーネント参照
    private Animator animator;
    // PlayerCtrl のコンポーネント参照
    private PlayerCtrl playerCtrl;
    // ObjWAtk のコンポーネント参照
    private ObjWAtk objWAtk;
    // Inspi のコンポーネント参照
    private InspiProc inspiProc;
    // CtBarProc のコンポーネント参照
    private CtBarProc ctBarProc;

    // 見切り効果エフェクトの判定情報
    private ObjWAtk.AtkAction actIB;

    // 序文表示情報
    private PictData.PictInfo PI_HEAL =
        new PictData.PictInfo();


    // 初期化フラグ
    private bool flagInit;
    // アクティブ時の１発目フラグ
    private bool flagAct;

    // 無敵状態解除までの遅延処理制御用変数
    private float timeStateOver;

    // 重力初期値
    private float gravityDefault;

    // クールタイムタイマー
    private float timerCTShift;
    // クールバー動作フラグ
    private bool flagCTBar;

    // アニメーション遷移イベント処理
    // 定数　生命回復演出の段落ちアニメーション遷移開始のタイミング
    private static readonly float TIME_GC = 0.433f;
    // 定数　見切りまでの待機時間
    private static readonly float TIME_IB = 0.417f;

    // 定数　生命回復のアニメーション遷移処理の攻撃種類値
    private const int ANM_INT_GC = 83;
    // 定数　潜在解放のアニメーション遷移イベント処理２のTransitionイベント値
    private static readonly int ANM_EVTINT_IB = 5;

    /// <summary>
    /// Effect settings for IB. SetPictInfo wraps them, with efcIB and an offset, into actIB, which
    /// WorkIBLocal passes to ObjWAtk.CreateEfc.
    /// </summary>
    private static readonly EfcData.EfcInfo EEIB = new EfcData.EfcInfo
        (EfcData.attribute.cold, ObjShake.Impacts.mid,
            new Vector2(0.0f, 0.0f), 15.0f, EfcData.StopPwrs.heavy, false);

    // クールタイム設定パターン変更への移行用クールタイム加算値
    public static readonly float TIME_CT_SHIFT_CHANGE = 0.2f;
    // クールタイム設定パターン攻撃への移行用クールタイム加算値
    public static readonly float TIME_CT_SHIFT_ATTCK = 1.75f;


    // 潜在発現効果を選択できる場合に表示するアイコン種類
    public enum eSPKind
    {
        GC,
        IB,
    }



    // スペシャル系を初期化する
    public void Init(float _gravityDefault)
    {
        // Gravity that IB restores when it starts, supplied by the caller.
        this.gravityDefault = _gravityDefault;

        // Rigidbody2D コンポーネントを取得する
        this.rigid2D = this.gameObject.GetComponent<Rigidbody2D>();

        // Animator コンポーネントを取得する
        this.animator = this.gameObject.GetComponent<Animator>();

        // 操作キャラ用の攻撃処理
        this.playerCtrl = this.gameObject.GetComponent<PlayerCtrl>();

        // ObjWAtk コンポーネント取得
        this.objWAtk = this.gameObject.GetComponent<ObjWAtk>();


        // CtBarProc コンポーネント取得
        this.ctBarProc = this.CtBarCtrl.GetComponent<CtBarProc>();


        // フィールド情報の取得
        GameObject field = GameObject.FindGameObjectWithTag(NameTag.GameController);
        // The gauge handler comes from the GameProc on the object tagged GameController.
        this.inspiProc = field.GetComponent<GameProc>().GetInspiProc();



        // 序文情報を初期化する
        this.SetPictInfo();


        // flagInit covers only these four components; when it is false, WorkGC and WorkIB return
        // true at once without acting.
        if ((this.rigid2D != null) && (this.animator != null)
            && (this.playerCtrl != null) && (this.objWAtk != null))
        { // ゲームオブジェクトが取得できている場合
            // 初期化フラグを成立させる
            this.flagInit = true;
        }

        // クールバータイマーを停止する
        this.flagCTBar = false;
    }


    // スペシャルクールタイムタイマー更新
    public void UpdateSY()
    {
        // クールタイムタイマーが０より大きいなら
        if (this.timerCTShift > 0.0f)
        { // 減らす
            this.timerCTShift -= Time.deltaTime;

            // クールタイムタイマーが０以下になっていたら
            if (this.timerCTShift <= 0.0f)
            { // ０に補正する
                // Reaching zero stops bar updates before the check below, so the bar gets no
                // update on that last frame.
                this.flagCTBar = false;
                this.timerCTShift = 0.0f;
            }

            // クールタイムタイマーが０以下になっていなかったら
            if (this.flagCTBar == true)
            { // クールタイム表示処理に反映を伝える
                // The bar value is the remaining time times 50: 1.75 s gives 87.5, and 0.5 s gives
                // 25.
                this.ctBarProc.ValCTTime = this.timerCTShift * 50.0f;
            }
        }
    }



    // スペシャル系を処理する
    // 戻り値：であるなら奪取完了
    public bool WorkSpecial(eSPKind kind)
    {
        // 初期状態の戻り値を非奪取完了として扱う
        bool flagEnd = false;

        // 種類を調べる
        if (kind == eSPKind.GC)
        { // 生命回復である場合
            // 生命回復処理を実行する
            flagEnd = this.WorkGC();
        }
        else if (kind == eSPKind.IB)
        { // 見切りであるならば
            // 見切り処理を実行する
            flagEnd = this.WorkIB();
        }

        // Both moves share flagAct and timeStateOver, so one must return true before the other is
        // started.
        return flagEnd;    // 戻り値を返す
    }


    // 生命回復処理を行う
    // 戻り値：であるなら奪取完了
    public bool WorkGC()
    {
        // 初期状態の戻り値を非奪取完了として扱う
        bool flagEnd = false;

        // 初期化済みであるか調べる
        if (this.flagInit == true)
        { // 初期化済みであるならば

            // アクティブ時の１発目であるか調べる
            if (this.flagAct == false)
            { // 演出開始から演出開始までの遅延時間を保存
                // WorkGCLocal decrements after its checks, so timeStateOver equals TIME_GC only on
                // the first call, which selects the start branch. The move ends on the first call
                // after 0.433 s of frame time has been subtracted.
                this.timeStateOver = TIME_GC;

                // フラグを成立させる
                this.flagAct = true;
            }

            // 生命回復処理を行う
            flagEnd = this.WorkGCLocal();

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

        return flagEnd;    // 戻り値を返す
    }


    // 生命回復処理を行う
    // 戻り値：であるなら奪取完了
    private bool WorkGCLocal()
    {
        // 初期状態の戻り値を非奪取完了として扱う
        bool flagEnd = false;

        // 演出開始から無敵状態解除までの遅延処理を見る
        if (this.timeStateOver == TIME_GC)
        { // 演出開始から無敵解除開始までの遅延時間であるならば

            // アニメーション遷移処理をＯＮ
            this.animator.SetInteger(AnmTrg.AtkInt, ANM_INT_GC);
            this.animator.SetTrigger(AnmTrg.AtkTrigger);

            // 生命回復演出を生成する
            GameObject obj = Object.Instantiate(
                this.pictGC, this.gameObject.transform);
            // PI_HEAL was prepared in Init through SetPictInfo; the picture is parented to this
            // character.
            obj.GetComponent<PictData>().Init(PI_HEAL, false);

            // The sound object is placed under the parent rather than under this character.
            GameObject objSE = Object.Instantiate(
                this.SEShiftEq, this.gameObject.transform.parent);

            // 危険度の値を闘志へ変換する
            float dangerConversion = GameInfo.ValDanger;
            // At most 50 danger is converted, and ValInspi rises by twice the amount taken.
            // ValDanger 30 becomes 0 with +60; ValDanger 80 becomes 30 with +100.
            if (GameInfo.ValDanger >= 50.0f)
            { // 変換キャップで消費
                dangerConversion = 50.0f;
            }
            GameInfo.ValDanger -= dangerConversion;
            GameInfo.ValInspi += dangerConversion * 2;
            // 闘志の演出表示準備を行う
            this.inspiProc.SetShowHide(true);
        }
        // 演出開始から無敵状態解除までの遅延処理を見る
        else if (this.timeStateOver <= 0.0f)
        { // 演出開始から演出開始までの遅延時間が待機時間以下であるならば
            // 奪取完了フラグを立てる
            flagEnd = true;
        }
        // 演出開始から演出開始までの遅延時間を減らす
        this.timeStateOver -= Time.deltaTime;

        return flagEnd;    // 戻り値を返す
    }


    // 見切り処理を行う
    // 戻り値：であるなら奪取完了
    public bool WorkIB()
    {
        // 初期状態の戻り値を非奪取完了として扱う
        bool flagEnd = false;

        // 初期化済みであるか調べる
        if (this.flagInit == true)
        { // 初期化済みであるならば

            // アクティブ時の１発目であるか調べる
            if (this.flagAct == false)
            { // 演出開始から演出開始までの遅延時間を保存
                // Setup on IB's first call: motion stops, gravity returns to the Init value, and
                // the armour and pass-through flags are cleared before the opening frame.
                this.timeStateOver = TIME_IB;

                // フラグを成立させる
                this.flagAct = true;

                // 移動を止める
                this.rigid2D.velocity = Vector2.zero;
                // 重力
                this.rigid2D.gravityScale = this.gravityDefault;
                // アーマー状態をオフにする
                this.playerCtrl.SetFlagArmor(false);
                // すり抜けオフ
                this.playerCtrl.SetFlagThrough(false);
            }

            // 見切り処理を行う
            flagEnd = this.WorkIBLocal();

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

        return flagEnd;    // 戻り値を返す
    }


    // 見切り処理を行う
    // 戻り値：であるなら奪取完了
    private bool WorkIBLocal()
    {
        // 初期状態の戻り値を非奪取完了として扱う
        bool flagEnd = false;

        // 演出開始から無敵状態解除までの遅延処理を見る
        if (this.timeStateOver == TIME_IB)
        { // 演出開始から無敵解除開始までの遅延時間であるならば

            // アニメーション遷移処理をＯＮ
            this.animator.SetInteger(AnmTrg.EvtInt, ANM_EVTINT_IB);
            this.animator.SetTrigger(AnmTrg.EvtTrigger);

            // The opening frame of IB empties the gauge through InspiProc, spawns the effect
            // through ObjWAtk using actIB, and raises the barrier until the TIME_IB countdown
            // expires.
            GameObject obj = Object.Instantiate(
                this.seIB, this.gameObject.transform.parent);


            // ゲージ情報を空にする
            this.inspiProc.ClearInspi();

            // 見切りの攻撃効果エフェクトを作る
            this.objWAtk.CreateEfc(this.actIB);


            // バリア状態をオンにする
            this.playerCtrl.SetFlagBarrier(true);
        }
        // 待機時間がゼロになっているかを判定
        else if (this.timeStateOver <= 0.0f)
        { // 演出開始から無敵解除開始までの遅延時間が待機時間以下であるならば
            // バリア状態をオフにしておく
            this.playerCtrl.SetFlagBarrier(false);

            // 奪取完了フラグを立てる
            flagEnd = true;
        }
        // 演出開始から演出開始までの遅延時間を減らす
        this.timeStateOver -= Time.deltaTime;

        // The barrier is lowered on the same call that returns true, so it lasts from the opening
        // frame until TIME_IB has elapsed.
        return flagEnd;    // 戻り値を返す
    }


    // 見切りができる状態かアイコン表示の更新
    // 戻り値：できる場合true
    public bool CheckAct(eSPKind kind)
    {
        bool flagEnd = false;
        if (kind == eSPKind.GC)
        { // 生命回復である場合
            // GC is offered only when there is danger to convert and ValInspi is at or below 0.
            if ((GameInfo.ValDanger > 0) && (GameInfo.ValInspi <= 0))
            { // 危険度が０より大きく、かつ闘志が０以下の場合
                flagEnd = true;

                // アイコンを表示
                if (this.IconGC.activeSelf == false)
                {
                    this.IconGC.SetActive(true);
                }
            }
            else
            { // アイコンが表示中なら
                if (this.IconGC.activeSelf == true)
                { // アイコンを非表示にする
                    this.IconGC.SetActive(false);
                }
            }
        }
        else if (kind == eSPKind.IB)
        { // 見切りである場合
            // IB needs ValInspi of at least 80. Availability is returned even outside battle, but
            // the icon is shown only while GameInfo.FlagBttle is true.
            if (GameInfo.ValInspi >= 80.0f)
            { // 闘志が足りている場合
                flagEnd = true;

                // アイコンを表示
                if (GameInfo.FlagBttle && this.IconIB.activeSelf == false)
                {
                    this.IconIB.SetActive(true);
                }
            }
            else
            { // アイコンが表示中なら
                if (this.IconIB.activeSelf == true)
                { // アイコンを非表示にする
                    this.IconIB.SetActive(false);
                }
            }
        }

        return flagEnd;    // 戻り値を返す
    }


    // 潜在発現アイコンの表示を消す
    public void OffIcon(eSPKind kind)
    {
        // Hides the icon without changing any game value; CheckAct may show it again on its next
        // call.
        if (kind == eSPKind.GC)
        { // 生命回復である場合
            // アイコンが表示中なら
            if (this.IconGC.activeSelf == true)
            { // アイコンを非表示にする
                this.IconGC.SetActive(false);
            }
        }
        else if (kind == eSPKind.IB)
        { // 見切りである場合
            // アイコンが表示中なら
            if (this.IconIB.activeSelf == true)
            { // アイコンを非表示にする
                this.IconIB.SetActive(false);
            }
        }
    }

    // クールタイムタイマーチェック
    public bool CheckCT()
    {
        // True while a cooldown set by SetCT is still being counted down in UpdateSY.
        return (this.timerCTShift > 0.0f) ? (true) : (false);
    }


    // クールタイムタイマーセット
    public void SetCT()
    {
        // Default cooldown is TIME_CT_SHIFT_CHANGE, which does not drive the bar.
        this.SetCT(TIME_CT_SHIFT_CHANGE);
    }
    public void SetCT(float time)
    {
        // クールタイムタイマーをセットする
        this.timerCTShift = time;

        // クールタイム値が攻撃用か調べる
        if (time == TIME_CT_SHIFT_ATTCK)
        { // 攻撃用ならば、クールバー動作フラグオン
            // The bar runs only when the time equals TIME_CT_SHIFT_ATTCK exactly; any other value
            // sets the timer alone and leaves flagCTBar unchanged.
            this.flagCTBar = true;
        }
    }


    // 各序文情報を初期化する
    private void SetPictInfo()
    {
        // 基本挿し絵情報を初期化する
        this.PI_HEAL.Init(
            new Vector2(0.0f, -0.48f), 0.0f, 0.417f, true);

        // 見切り効果エフェクトの判定情報を設定する
        this.actIB = new ObjWAtk.AtkAction( 
            this.efcIB, new Vector2(0, -0.3f), EEIB );
    }
}
