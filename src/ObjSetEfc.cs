/*
 * Clones the effect prefab under this object, initializes it with the given info and this object
 * as owner, places it on this object, and stamps it with the next shared generation number.
 */
using UnityEngine;

//エフェクト生成
public class ObjSetEfc : MonoBehaviour
{
    //生成するエフェクト（EfcPermCtrl）
    public GameObject efcGo;

    //自分に付いて動くエフェクトを作る
    public GameObject CreateEfc(EfcData.EfcInfo info)
    {
        GameObject goTemp = Instantiate(efcGo, transform);
        goTemp.GetComponent<EfcPermCtrl>().Init(info, gameObject);
        goTemp.transform.position = new Vector3(transform.position.x, transform.position.y, transform.position.z);

        //世代番号を更新する(0は使わない)
        ObjWAtk.SEfcSNumIndex += 1;
        goTemp.GetComponent<EfcData>().SetSNum(ObjWAtk.SEfcSNumIndex);

        return goTemp;
    }
}
