/*
 * Runs a timed guard, with WorkGrd called once per frame until it returns true. Init stores the
 * duration and facing mode and looks up components. The first WorkGrd call loads timeStateOver
 * with TimeGrd, and on the opening frame the object switches to the guard layer, triggers the
 * guard animation and turns the EnemyCtrl barrier on. Once the countdown reaches zero, ClearGrd
 * undoes all of this. ClearGrd can also be called directly to end a guard early and reset flagAct.
 */
using UnityEngine;


public class ObjWGrd : MonoBehaviour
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
    // 自分のゲームオブジェクトのレイヤーガード用
    private int numToLayerGrd;

    // 左右反転のフラグ
    private bool asymmetry;


    // アクセサ
    // 開始から無敵幅解除までの遅延時間
    public float TimeGrd { get; private set; }
    // 経過時間
    public float TimeElapsed { get { return this.TimeGrd - this.timeStateOver; } }



    // ガードを初期化する
    // （引数１）：開始から無敵幅解除までの遅延時間
    // （引数２）：判定オブジェクトが非対称アニメであるか
    public void Init(float _TimeRol, bool _asymmetry)
    {
        // Rigidbody2D コンポーネントを取得する
        this.rigid2D = this.gameObject.GetComponent<Rigidbody2D>();

        // Animator コンポーネントを取得する
        this.animator = this.gameObject.GetComponent<Animator>();

        // ObjData コンポーネント取得
        this.objData = this.gameObject.GetComponent<ObjData>();

        // ObjWStdRun コンポーネント取得
        this.objWStdRun = this.gameObject.GetComponent<ObjWStdRun>();

        // レイヤー情報とガード用レイヤー情報を保存する
        if (this.gameObject.tag == NameTag.Player)
        { // 操作キャラ用
            this.numToLayerNormal = NameLyr.Player;
        }
        else
        { // その他キャラ用
            this.numToLayerNormal = NameLyr.Enemy;
            // Guard layer for non-player characters. WorkRolLocal and ClearGrd reach the barrier
            // through EnemyCtrl, which must be on the same object.
            this.numToLayerGrd = NameLyr.EnemyGrd;
        }

        // flagInit needs all four components; without it WorkGrd returns true on every call and
        // does nothing.
        if ((this.rigid2D != null) && (this.animator != null)
            && (this.objData != null) && (this.objWStdRun != null))
        { // ゲームオブジェクトが取得できている場合
            // 各値を指定値にする
            this.TimeGrd = _TimeRol;
            this.asymmetry = _asymmetry;

            // 初期化フラグを成立させる
            this.flagInit = true;
        }
    }

    // ガード処理を行う
    // 戻り値：であるなら奪取完了
    public bool WorkGrd()
    {
        bool flagEnd;

        // 初期化済みであるか調べる
        if (this.flagInit == true)
        { // 初期化済みであるならば
            // アクティブ時の１発目であるか調べる
            if (this.flagAct == false)
            { // 演出開始から無敵幅解除までの遅延時間を保存
                // The equality test in WorkRolLocal identifies the opening frame because the
                // countdown only starts after that test.
                this.timeStateOver = this.TimeGrd;

                // フラグを成立させる
                this.flagAct = true;
            }

            // ガード処理を行う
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

        return flagEnd;    // 戻り値を返す
    }

    // ガード処理を行う
    // 戻り値：であるなら奪取完了
    private bool WorkRolLocal()
    {
        // 初期状態の戻り値を非奪取完了として扱う
        bool flagEnd = false;

        // 演出開始から無敵幅解除までの遅延処理を見る
        if (this.timeStateOver == this.TimeGrd)
        { // 演出開始から無敵幅解除までの遅延時間であるならば
            // 移動等に使っているスクリプトの動作を止める
            this.objWStdRun.SetRunOff();

            // アニメーション遷移イベント処理２に移行
            this.animator.SetTrigger(AnmTrg.GrdTrigger);
            // A left-facing character is flipped for the guard when asymmetry is false, and
            // ClearGrd flips it back.
            if (this.asymmetry == false)
            { // キャラが非対称でないなら
                if (this.objData.FlagLeft == true)
                { // キャラを反転させる
                    this.objData.ReverseImage();
                }
            }

            // レイヤーをガード用にする
            this.gameObject.layer = this.numToLayerGrd;

            // バリア状態オン
            this.GetComponent<EnemyCtrl>().SetFlagBarrier(true);
        }
        else if (this.timeStateOver <= 0.0f)
        { // 演出開始から無敵幅解除までの遅延時間が待機時間以下であるならば
            // 経過時間の浮動小数点誤差調整
            this.timeStateOver = 0.0f;

            // ガードを解除する
            this.ClearGrd();

            // 奪取完了フラグを立てる
            flagEnd = true;
        }
        // 演出開始から無敵幅解除までの遅延時間を減らす
        if (this.timeStateOver > 0.0f)
        { // 演出開始から無敵幅解除までの遅延時間が待機時間超である場合
            // 演出開始から無敵幅解除までの遅延時間を減らす
            this.timeStateOver -= Time.deltaTime;
        }

        // The clamp to 0 and the decrement guarded by > 0 keep timeStateOver from going negative,
        // so TimeElapsed ends at exactly TimeGrd. With TimeGrd 0.5 and 0.25 s frames: call 1
        // starts (0.25 left), call 2 waits (0 left), and call 3 clears the guard and returns true.
        return flagEnd;    // 戻り値を返す
    }

    // ガードを解除する
    public void ClearGrd()
    {
        // レイヤーを通常に戻す
        this.gameObject.layer = this.numToLayerNormal;

        // バリア状態オフ
        this.GetComponent<EnemyCtrl>().SetFlagBarrier(false);

        // キャラが非対称であり、非対称の対応をしていない場合
        if (this.asymmetry == false)
        { // キャラが左向きである場合
            // Undoes the flip made on the guard's opening frame, which also happens only when
            // asymmetry is false.
            if (this.objData.FlagLeft == true)
            { // 右向きにする
                this.objData.ReverseImage();
            }
        }

        // フラグをOFFにする
        this.flagAct = false;
    }
}
