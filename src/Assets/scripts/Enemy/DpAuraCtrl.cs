/*
 * Mirrors the facing of the ObjData given to Init by flipping scale.x, and passes attack or end
 * animation requests to the Animator. Init must run before Update.
 */
using UnityEngine;

public class DpAuraCtrl : MonoBehaviour {
    public enum eAnm {
        act,
        atk1,
        atk2,
        end
    }
    
    Animator animator;
    ObjData scDpOD;
    bool myLeftFlag;
    public void Init(ObjData scOD) {
        this.scDpOD = scOD;
        animator = GetComponent<Animator>();
    }
    void Update() {
        if(scDpOD.FlagLeft != myLeftFlag) {
            this.myLeftFlag = scDpOD.FlagLeft;
            // Left facing means negative scale.x: with scale.x 1.5 and FlagLeft true the sign
            // flips to -1.5, and a scale that already matches the flag is left alone.
            if(transform.localScale.x < 0 && !myLeftFlag || transform.localScale.x > 0 && myLeftFlag) {
                var posX = transform.localScale.x * -1;
                transform.localScale = new Vector3(posX, transform.localScale.y, transform.localScale.z);
            }
        }
    }
    /// <summary>
    /// act, atk1 and atk2 set AtkInt to 0, 1 and 2 before firing AtkTrigger, and any other value
    /// fires EndTrigger. An inactive object gets no parameters set.
    /// </summary>
    public void SetAnm(eAnm anm) {
        if (gameObject.activeSelf == false) {
            return;
        }
        if(anm == eAnm.act) {
            animator.SetInteger(AnmTrg.AtkInt, 0);
            animator.SetTrigger(AnmTrg.AtkTrigger);
            return;
        }
        if (anm == eAnm.atk1) {
            animator.SetInteger(AnmTrg.AtkInt, 1);
            animator.SetTrigger(AnmTrg.AtkTrigger);
            return;
        }
        if (anm == eAnm.atk2) {
            animator.SetInteger(AnmTrg.AtkInt, 2);
            animator.SetTrigger(AnmTrg.AtkTrigger);
            return;
        }
        animator.SetTrigger(AnmTrg.EndTrigger);
    }
}
