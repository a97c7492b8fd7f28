/*
 * At Start it sets the message offset and registers the Kpa event. It then picks an animator state
 * from scenario 1's save value and the story state.
 */
using UnityEngine;

public class KpaCtrl : MonoBehaviour
{
    private static readonly float OFFSET_Y_MSG = 1.55f;

    private Animator animator;
    private ObjData objData;
    private ObjEvent objEvent;

    private void Start()
    {
        animator = GetComponent<Animator>();
        objData = GetComponent<ObjData>();
        objEvent = GetComponent<ObjEvent>();

        objData.SetOffsetYMsg(OFFSET_Y_MSG);

        objEvent.Init(NameEObj.Kpa);

        int value = EventListAll.GetSaveValSc(1);
        EventListAll.StateStory state = EventListAll.GetStateStory();
        // テレビ話で登場済み
        if (value >= IDCtrl.VAL_SAVE_WAITNEXTTV
            && (int)state >= 3)
        {
            // The integer is set before the trigger so that the transition it fires sees the new
            // value.
            animator.SetInteger(AnmTrg.EvtInt, 2);
            animator.SetTrigger(AnmTrg.EvtTrigger);
        }
        // クリア済みステージへ移動済み（直前のLevel05でゲットイベント）
        else if (value >= IDCtrl.VAL_SAVE_TVBREAK)
        {
            animator.SetInteger(AnmTrg.EvtInt, 1);
            animator.SetTrigger(AnmTrg.EvtTrigger);
        }
    }
}
