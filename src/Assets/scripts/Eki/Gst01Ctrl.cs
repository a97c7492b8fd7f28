/*
 * Sets up an event character that faces the player every frame. It registers an event only in
 * Stage1's local area 6, choosing it by whether Stage2 has been cleared. The trigger callbacks set
 * the animator's NearFlag while the player overlaps the object.
 */
using UnityEngine;

public class Gst01Ctrl : MonoBehaviour
{
    private static readonly float GUIDE_OFFSET_Y = 2f;
    private static readonly float OFFSET_Y_MSG = 2f;

    private Animator animator;
    private ObjData objData;
    private ObjEvent objEvent;
    private ObjPLSeek objPLSeek;

    private void Start()
    {
        animator = GetComponent<Animator>();
        objData = GetComponent<ObjData>();
        objEvent = GetComponent<ObjEvent>();
        objPLSeek = GetComponent<ObjPLSeek>();
        objData.SetOffsetYMsg(OFFSET_Y_MSG);

        InitEvent();
    }

    private void Update()
    {
        // プレイヤーの方を向く
        objPLSeek.OrientedPlayer();
    }

    // イベントの初期化
    private void InitEvent()
    {
        // In any other stage or area no event is registered, and there is no progress table to
        // fall back on.
        if (GameInfo.StageNum == GameInfo.SNum.Stage1
            && AreaCtrlProc.AreaNumLocal == 6)
        {
            // Before Stage2 is cleared, event 0 is used; after the clear, event 1.
            if (!EventListAll.FlagStg2Clr)
            {
                SetEvent(0);
            }
            else
            {
                SetEvent(1);
            }
        }
    }

    // イベント設定
    private void SetEvent(int num)
    {
        objEvent.Init(NameEObj.Gst01, new Vector2(0f, GUIDE_OFFSET_Y), num, true);
    }

    // 近くへ
    private void OnTriggerEnter2D(Collider2D other)
    {
        // NearFlag follows Player-tagged colliders; with several overlapping, the first exit
        // clears it.
        if (other.gameObject.tag == NameTag.Player)
        {
            animator.SetBool(AnmTrg.NearFlag, true);
        }
    }

    // 離れ
    private void OnTriggerExit2D(Collider2D other)
    {
        if (other.gameObject.tag == NameTag.Player)
        {
            animator.SetBool(AnmTrg.NearFlag, false);
        }
    }
}
