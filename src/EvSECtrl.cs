/*
 * Plays a one-shot sound effect by instantiating the prefab picked by NameSE as a child of this
 * object; an unassigned prefab spawns nothing.
 */
using UnityEngine;

public class EvSECtrl : MonoBehaviour {
    public enum NameSE
    {
        getEq,
        Jajan
    }

    public GameObject seGetEq;
    public GameObject seJajan;

    public void SetSE(NameSE name)
    {
        GameObject obj;
        switch (name) {
            case NameSE.getEq:
                obj = seGetEq;
                break;
            case NameSE.Jajan:
                obj = seJajan;
                break;
            default:
                obj = null;
                break;            
        }

        if (obj != null) {
            Instantiate(obj, transform);
        }
    }
}
