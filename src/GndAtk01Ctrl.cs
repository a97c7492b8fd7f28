/*
 * Runs a ground attack that owns a separate hit effect, created through ObjSetEfc at Start. The
 * attack ends when a non-sliding attack lands on terrain, when it times out (5 s, or 1.5 s when
 * sliding), or at once when its master is gone. After flagEnd is set, it waits 0.25 s and then
 * destroys the hit effect and itself. SetMasterGO must be called before the first Update, since a
 * null goMaster destroys the object straight away.
 */
using UnityEngine;

public class GndAtk01Ctrl : MonoBehaviour
{
    private float timerEnd      = 0.25f;
    private float timerTimeover = 5.0f;
    public bool sideSlide;

    private GameObject goMaster;
    private GameObject myEfc;
    private bool flagEnd;
	// Use this for initialization
	void Start () {
        if (sideSlide)
        {
            timerTimeover = 1.5f;
            // Sliding attacks move left at 5.5 units per second through the Rigidbody2D and never
            // end on landing.
            GetComponent<Rigidbody2D>().velocity = new Vector2( -5.5f, 0.0f);
        }

        ObjSetEfc scObjSetEfc = GetComponent<ObjSetEfc>();
        // ヒット判定発生
        myEfc = scObjSetEfc.CreateEfc( new EfcData.EfcInfo( EfcData.attribute.blow, ObjShake.Impacts.mid, Vector2.zero, 50.0f, EfcData.StopPwrs.heavy, true));
    }
	
	// Update is called once per frame
	void Update () {

        if (flagEnd)
        {
            // timerEnd only counts down while flagEnd is set, which gives the 0.25 s delay before
            // removal.
            if (timerEnd > 0.0f)
            {
                timerEnd -= Time.deltaTime;
                if (timerEnd <= 0.0f)
                {
                    // ヒット判定削除
                    if (myEfc != null)
                    {
                        DestroyImmediate(myEfc);
                    }
                    DestroyImmediate(this.gameObject);
                }
            }
        }
        else
        {
            //タイムオーバー
            if (timerTimeover > 0.0f)
            {
                timerTimeover -= Time.deltaTime;
                if (timerTimeover <= 0.0f)
                {
                    flagEnd = true;
                }
            }
            //主人が死ぬと自分も消える
            if (goMaster == null)
            {
                if (myEfc != null)
                {
                    DestroyImmediate(myEfc);
                }
                DestroyImmediate(this.gameObject);
            }
        }
	}

    private void OnCollisionEnter2D(Collision2D other)
    {
        if ( !sideSlide )
        {
            if (!(flagEnd))
            {
                if ((other.transform.tag == NameTag.StepObj) || (other.transform.tag == NameTag.Ground))
                {
                    flagEnd = true;
                    // The hit effect goes at the moment of landing, while this object lingers for
                    // timerEnd. Landing on a StepObj also shakes the main camera hard.
                    Destroy(myEfc);
                    if (other.transform.tag == NameTag.StepObj)
                    {
                        Camera.main.GetComponent<ObjShake>().DamegeShake(ObjShake.Impacts.high);
                    }
                }
            }
        }
    }

    public void SetMasterGO(GameObject go)
    {
        goMaster = go;
    }
}
