/*
 * Stores an object's facing, initial position, layer and message offset. A facing change becomes
 * either a sprite flip or an animator turn, and is passed on to a linked shadow; event animation
 * numbers are forwarded to the Animator.
 */
using UnityEngine;

//オブジェクト共通データ（向き・初期位置・アニメ番号など）
public class ObjData : MonoBehaviour
{
    //アニメ番号 -1は切替なし、ANM_ENDは待機へ戻す
    public const int ANM_END = -2;
    /// <summary>
    /// FlagLR is -1 or 1, so other code multiplies x differences by it to measure distance ahead.
    /// </summary>
    public const float FLAG_LEFT = -1f;
    public const float FLAG_RIGHT = 1f;

    //背景と一緒に動くか（Inspector設定）
    public enum SyncBacks { None, BackB, BackC }
    public SyncBacks SyncBack = SyncBacks.None;

    //非対称キャラ（左向きは反転せずアニメで切り替える）
    public bool Asymmetry { get; private set; }
    public float FlagLR { get; private set; } = FLAG_RIGHT;
    public bool FlagLeft { get; private set; }
    public int OILayer { get; private set; }
    public float OffsetYMsg { get; private set; }
    public Vector2 PosInit { get; private set; }

    //影
    private SdwCtrl scSdw;

    //配置と向きの初期化
    public void InitData(int oILayer, float posX, float posY, bool asymmetry, bool flagLeft)
    {
        OILayer = oILayer;
        Asymmetry = asymmetry;
        PosInit = new Vector2(posX, posY);
        transform.position = new Vector3(posX, posY, transform.position.z);
        // Facing starts right, so only flagLeft true turns here, flipping the scale or triggering
        // the animator.
        SetFlagLeft(flagLeft);
    }

    //画像だけを左右反転する
    public void ReverseImage()
    {
        transform.localScale = new Vector3(-transform.localScale.x, transform.localScale.y, transform.localScale.z);
    }

    //アニメ番号をアニメーターへ渡す
    public void SetChangeAnm(int anm)
    {
        // ANM_END fires the end trigger; -1 and any other negative value do nothing; 0 or more
        // sets EvtInt and then fires EvtTrigger.
        if (anm == ANM_END)
        {
            GetComponent<Animator>().SetTrigger(AnmTrg.EndTrigger);
        }
        else if (anm >= 0)
        {
            Animator animator = GetComponent<Animator>();
            animator.SetInteger(AnmTrg.EvtInt, anm);
            animator.SetTrigger(AnmTrg.EvtTrigger);
        }
    }

    //指定の向きにする
    public void SetFlagLeft(bool left)
    {
        if (left != FlagLeft)
            SetTurn();
    }

    //メッセージ表示位置
    public void SetOffsetYMsg(float y)
    {
        OffsetYMsg = y;
    }

    //影をつなぐ
    public void SetScSdw(SdwCtrl sdw)
    {
        scSdw = sdw;
        // The shadow must be non-null, since it is initialised right away with this transform.
        scSdw.InitForObjData(transform);
    }

    //振り向く
    public void SetTurn()
    {
        FlagLeft = !FlagLeft;
        FlagLR = FlagLeft ? FLAG_LEFT : FLAG_RIGHT;

        // An asymmetric object without an Animator changes its flags only, with no visible turn.
        if (Asymmetry)
        {
            Animator animator = GetComponent<Animator>();
            if (animator != null)
            {
                animator.SetBool(AnmTrg.LeftFlag, FlagLeft);
                animator.SetTrigger(AnmTrg.TurnTrigger);
            }
        }
        else
        {
            ReverseImage();
        }

        if (scSdw != null)
            scSdw.SetLR(FlagLeft);
    }
}
