/*
 * Spawns the seGo prefab once under this object's parent. It spawns in Start when TimeSetOn is
 * zero or less, and otherwise once TimeSetOn seconds have accumulated in Update.
 */
using UnityEngine;

public class SEOneShotCtrl : MonoBehaviour
{
    // SE ゲームオブジェクト
    public GameObject seGo;   // SEゲームオブジェクト
    public float TimeSetOn;   // Seオンまでの秒数

    private float timerSet;
    private bool flagEnd = false;

    private void Start()
    {
        if (TimeSetOn <= 0f) { CreateSEGO(); }
    }

    private void Update()
    {
        if (flagEnd == false)
        {
            timerSet += Time.deltaTime;
            if (timerSet >= TimeSetOn) { CreateSEGO(); }
        }
    }

    /// <summary>
    /// SE作成
    /// </summary>
    private void CreateSEGO()
    {
        Instantiate(seGo, transform.parent);
        flagEnd = true;
    }

}
