/*
 * Toggles an Animator's OffFlag bool to show or hide the effect and mirrors the state in flagON;
 * Init must run first.
 */
using UnityEngine;

//Amn2B のエフェクト（全速モード中のオーラ）
public class Amn2BFQCtrl : MonoBehaviour
{
    public bool flagON;

    private Animator animator;

    public void Init()
    {
        animator = GetComponent<Animator>();
    }

    //オン・オフでアニメを切り替え
    public void SetAnm(bool on)
    {
        flagON = on;
        animator.SetBool(AnmTrg.OffFlag, !on);
    }
}
