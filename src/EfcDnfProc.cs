/*
 * Shows a burst effect. Init moves the object to pos and scales its sound by the SE volume option.
 * It then spawns star children at every 30th index of World.TableRound, each with that table
 * direction and the shared 0.75 s lifetime, plus one optional extra child prefab. Once 0.75 s have
 * passed, Update destroys the whole object, children included.
 */
using UnityEngine;

public class EfcDnfProc : MonoBehaviour
{
    private const float TIME_DEL = 0.75f;

    public GameObject efcDnfStar;
    public GameObject efcDnfOriginal;

    private float timer = 0.0f;

	// Use this for initialization
	public void Init (Vector3 pos)
    {
        transform.position = new Vector3(pos.x, pos.y, pos.z);
        GetComponent<AudioSource>().volume *= Option.GetNumVolumeSE();
        // The index i goes 0, 30, 60 and so on while it stays below World.NUM_TABLE_ROUND.
        for (int i = 0; i < World.NUM_TABLE_ROUND; i += 30)
        {
            GameObject efcDnfStarGO = Instantiate(efcDnfStar, transform) as GameObject;
            efcDnfStarGO.GetComponent<EfcDnfStarCtrl>().Init(GetPosRound(i), TIME_DEL);
        }

        if(efcDnfOriginal != null)
        {
            Instantiate(efcDnfOriginal, transform);
        }
    }
	
	// Update is called once per frame
	void Update ()
    {
        if (timer >= TIME_DEL)
        {
            Destroy(this.gameObject);
        }
        else
        {
            timer += Time.deltaTime;
        }
	}

    /// <summary>
    /// 指定角度から移動方向取得メソッド
    /// </summary>
    /// <param name="angle">角度</param>
    /// <returns>移動方向</returns>
    public static Vector2 GetPosRound(int angle)
    {
        // Negative angles clamp to 0 instead of wrapping. Values at or above NUM_TABLE_ROUND wrap
        // by repeated subtraction, so NUM_TABLE_ROUND + 5 gives 5.
        if (angle < 0)
        {
            angle = 0;
        }
        while (angle >= World.NUM_TABLE_ROUND)
        {
            angle -= World.NUM_TABLE_ROUND;
        }
        return new Vector2(World.TableRound[angle].x
                          ,World.TableRound[angle].y);

    }
}
