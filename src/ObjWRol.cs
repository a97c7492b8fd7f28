/*
 * Runs a timed roll, with WorkRol called once per frame until it returns true. Its first call
 * loads timeStateOver with TimeRol. On the opening frame the object switches to the pass layer,
 * sets the roll animation flag and trigger, flips a left-facing character and launches with
 * SpeedIV, with x signed by FlagLR. At zero, ClearRol restores layer, facing and animation, and
 * horizontal speed is cut to 80%. ReRol relaunches mid-roll and sets timeStateOver slightly below
 * TimeRol minus its offset so the opening-frame test does not fire again.
 */
using UnityEngine;


public class ObjWRol : MonoBehaviour
{
    // Rigidbody2D のコンポーネント参照
    private Rigidbody2D rigid2D;
    // Animator のコンポーネント参照
    private Animator animator;
    // ObjData のコンポーネント参照
    private ObjData objData;
    // ObjWStdRun のコンポーネント参照
    private ObjWStdRun objWStdRun;

    // 初期化フラグ
    private bool flagInit;
    // アクティブ時の１発目フラグ
    private bool flagAct;

    // 無敵状態解除までの遅延処理制御用変数
    private float timeStateOver;

    // 自身のゲームオブジェクトのレイヤー無敵状態解除用
    private int numToLayerNormal;
    // 自分のゲームオブジェクトのレイヤー無敵用
    private int numToLayerPass;

    // 左右反転のフラグ
    private bool asymmetry;

    // 前フレームの横方向フラグ
    float nowFlagLR;

    // アクセサ
    // 開始から無敵幅解除までの遅延時間
    public float TimeRol { get; private set; }
    // 跳ねた時の初速（ｘ＝左右の速度、ｙ＝上下の速度）
    public Vector2 SpeedIV { get; private set; }
    // 経過時間
    public float TimeElapsed { get { return this.TimeRol - this.timeStateOver; } }



    // 横回転を初期化する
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

        // レイヤー情報と通過用レイヤー情報を保存する
        if (this.gameObject.tag == NameTag.Player)
        { // 操作キャラ用
            this.numToLayerNormal = NameLyr.Player;
            this.numToLayerPass = NameLyr.PlayerPass;
        }
        else
        { // その他キャラ用
            this.numToLayerNormal = NameLyr.Enemy;
            this.numToLayerPass = NameLyr.EnemyPass;
        }

        // flagInit requires all four components; otherwise WorkRol returns true on every call
        // without acting.
        if ((this.rigid2D != null) && (this.animator != null)
            && (this.objData != null) && (this.objWStdRun != null))
        { // ゲームオブジェクトが取得できている場合
            // 各値を指定値にする
            this.SetElement(0.0f, Vector2.zero, false);

            // 初期化フラグを成立させる
            this.flagInit = true;
        }
    }


    // 以下の要素を指定する
    // 演出開始から無敵解除までの遅延時間
    // 跳ねた時の初速（ｘ＝左右の速度、ｙ＝上下の速度）
    public void SetElement(float _TimeRol, Vector2 _SpeedIV, bool _asymmetry)
    {
        this.TimeRol = _TimeRol;
        this.SpeedIV = _SpeedIV;
        this.asymmetry = _asymmetry;
    }


    // 横回転処理を行う
    // 戻り値：であるなら奪取完了
    public bool WorkRol()
    {
        // 初期状態の戻り値を非奪取完了として扱う
        bool flagEnd = false;

        // 初期化済みであるか調べる
        if (this.flagInit == true)
        { // 初期化済みであるならば
            // アクティブ時の１発目であるか調べる
            if (this.flagAct == false)
            { // アクティブ時の１発目であるならば
                // 方向を記憶する
                this.nowFlagLR = this.objData.FlagLR;

                // 演出開始から無敵幅解除までの遅延時間を保存
                this.timeStateOver = this.TimeRol;

                // フラグを成立させる
                this.flagAct = true;
            }

            // 横回転処理を行う
            flagEnd = this.WorkRolLocal();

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

        // flagAct stays set until this returns true or ClearRol runs, so setup happens once per
        // roll.
        return flagEnd;    // 戻り値を返す
    }

    // 横回転処理を行う
    // 戻り値：であるなら奪取完了
    private bool WorkRolLocal()
    {
        // 初期状態の戻り値を非奪取完了として扱う
        bool flagEnd = false;

        // 演出開始から無敵幅解除までの遅延処理を見る
        if (this.timeStateOver == this.TimeRol)
        { // 演出開始から無敵幅解除までの遅延時間であるならば
            // 移動等に使っているスクリプトの動作を止める
            this.objWStdRun.SetRunOff();

            // アニメーション遷移イベント処理２に移行
            this.animator.SetBool(AnmTrg.RolFlag, true);
            // RolFlag stays true for the whole roll; ClearRol clears it together with firing
            // EndTrigger.
            this.animator.SetTrigger(AnmTrg.RolTrigger);
            // The flip below is undone in ClearRol. The launch after it signs only x by FlagLR:
            // FlagLR -1 with SpeedIV (4, 3) gives velocity (-4, 3).
            if (this.asymmetry == false)
            { // キャラが非対称であるならば
                if (this.objData.FlagLeft == true)
                { // キャラを反転させる
                    this.objData.ReverseImage();
                }
            }

            // レイヤーを通過用にする
            this.gameObject.layer = this.numToLayerPass;

            // 跳ねた時の初速（ｘ＝左右の速度、ｙ＝上下の速度）を得る
            this.rigid2D.velocity = new Vector2(
                this.objData.FlagLR * this.SpeedIV.x, this.SpeedIV.y);
        }
        else if (this.timeStateOver <= 0.0f)
        { // 演出開始から無敵幅解除までの遅延時間が待機時間以下であるならば
            // 経過時間の浮動小数点誤差調整
            this.timeStateOver = 0.0f;

            // 横回転の為のあらゆることから抜ける
            this.ClearRol(false);

            // 移動速度を弱める
            this.rigid2D.velocity = new Vector2(
                this.rigid2D.velocity.x * 0.8f, this.rigid2D.velocity.y);


            // 奪取完了フラグを立てる
            flagEnd = true;
        }
        // 演出開始から無敵幅解除までの遅延時間を減らす
        if (this.timeStateOver > 0.0f)
        { // 演出開始から無敵幅解除までの遅延時間が待機時間超である場合
            // 演出開始から無敵幅解除までの遅延時間を減らす
            this.timeStateOver -= Time.deltaTime;
        }

        // timeStateOver is clamped to 0 and decremented only while positive, so TimeElapsed stays
        // within 0..TimeRol. The end branch passes false to ClearRol so the velocity survives and
        // is then damped, for example 5 to 4 horizontally.
        return flagEnd;    // 戻り値を返す
    }

    // 横回転の為のあらゆることから抜ける
    // レイヤーも元に戻す
    public void ClearRol(bool stopVelocity)
    { ClearRol(stopVelocity, true); }
    /// <summary>
    /// With resetLayer false the current layer is left in place; the one-argument overload always
    /// resets it.
    /// </summary>
    public void ClearRol(bool stopVelocity, bool resetLayer)
    {
        if (resetLayer)
        {
            // レイヤーを通常に戻す
            this.gameObject.layer = this.numToLayerNormal;
        }

        // キャラが非対称であり、非対称の対応をしていない場合
        if (this.asymmetry == false)
        { // キャラが左向きである場合
            if (this.objData.FlagLeft == true)
            { // 右向きにする
                this.objData.ReverseImage();
            }
        }

        // 動きを止めるならば
        if (stopVelocity)
        { // 移動を止める
            // Without stopVelocity the current velocity is kept, which is what the normal roll end
            // relies on before damping it.
            this.rigid2D.velocity = Vector2.zero;
        }


        // アニメーション遷移イベント処理１に移行
        this.animator.SetBool(AnmTrg.RolFlag, false);
        // Runs on every clear, including one forced from outside mid-roll, so the animator always
        // leaves the roll state.
        this.animator.SetTrigger(AnmTrg.EndTrigger);


        // フラグをOFFにする
        this.flagAct = false;
    }


    // 再び横回転を行う
    // （引数１）：跳ねた時の初速（ｘ＝左右の速度、ｙ＝上下の速度）
    // （引数２）：戻す時間
    public void ReRol(Vector2 _SpeedIV, float timeDecOffset)
    {
        // 跳ねた時の初速（ｘ＝左右の速度、ｙ＝上下の速度）を得る
        this.rigid2D.velocity = new Vector2(
            this.objData.FlagLR * _SpeedIV.x, _SpeedIV.y);

        // 横回転の時間を再開始する
        this.timeStateOver = this.TimeRol - timeDecOffset - 0.001f;
    }
}
