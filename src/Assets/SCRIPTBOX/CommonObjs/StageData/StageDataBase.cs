/*
 * Sets up a stage from its data. InitStage finds the area and event controllers by tag, takes the
 * GCAreaProc and SaveDataCtrl components from this object, calls LoadData(0) if nothing is loaded
 * yet, and then calls the subclass's InitDest and InitArea in that order. Subclasses fill
 * ListMapSize and ThisStabeNum, which GetMRMCPosX and ConvAreaIndex then read.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public abstract class StageDataBase : MonoBehaviour
{
    protected abstract void InitDest();
    protected abstract void InitArea();
    protected List<int> ListMapSize = new List<int>();
    protected AreaCtrlProc scAreaCtrl;
    protected EventCtrlProc scEventCtrl;
    protected GCAreaProc scGCAreaProc;
    protected SaveDataCtrl scSaveData;
    protected int ThisStabeNum { get; set; }

    public void InitStage()
    {
        scAreaCtrl = GameObject.FindGameObjectWithTag(NameTag.AreaCtrl).GetComponent<AreaCtrlProc>();
        scEventCtrl = GameObject.FindGameObjectWithTag(NameTag.EventCtrl).GetComponent<EventCtrlProc>();
        scGCAreaProc = GetComponent<GCAreaProc>();
        scSaveData = GetComponent<SaveDataCtrl>();
        scSaveData = GetComponent<SaveDataCtrl>();

        if (!scSaveData.FlagLoaded)
        {
            scSaveData.LoadData(0);
        }

        InitDest();
        InitArea();
    }

    protected float GetMRMCPosX(int areaIndexLocal)
    {
        float addX = 0;
        if (areaIndexLocal < ListMapSize.Count)
        {
            // A list entry of 3 gives (3 - 1) * World.SIZE_1MAP. An index at or past the end of
            // the list gives 0.
            addX = (ListMapSize[areaIndexLocal] - 1) * World.SIZE_1MAP;
        }
        return addX;
    }

    public int ConvAreaIndex(int areaIndexLocal)
    {
        return scAreaCtrl.GetAreaIndexFromLI(ThisStabeNum, areaIndexLocal);
    }
}
