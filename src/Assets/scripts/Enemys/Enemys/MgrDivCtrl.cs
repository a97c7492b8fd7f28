/*
 * Moves a spawned effect body along a straight diagonal and removes it after three seconds. Init,
 * called right after instantiation, sets its x position, mirroring and velocity. Start, which
 * Unity runs before the first Update, then sets up one or two damage effects with this object as
 * owner. SetOIL lowers the sprite sorting orders by an amount the caller passes.
 */
using UnityEngine;

public class MgrDivCtrl : MonoBehaviour {

    // ユーザー定義
    private static readonly float ROTATION_R = 293f;
    private static readonly float ROTATION_L = 67f;
    private static readonly float DMG_ATK_PL = 25f;

    // Inspector設定
    public GameObject myEfc;
    public GameObject myEfcP;
    public GameObject goBody;
    public float AtkPower;
    public bool flagHITEmn;

    // 動的変数
    EfcPermCtrl myEPC;
    EfcPermCtrl myEPCP;
    float timerEnd = 3f;

    /// <summary>
    /// Falls at 18.5 and moves sideways at 7.4 (0.4 × 18.5). Right gives velocity (7.4, -18.5);
    /// left mirrors the sprite, rotates it to 67 degrees and gives (-7.4, -18.5). Only x is set, so
    /// y comes from the spawn point.
    /// </summary>
    public void Init(float posX, bool left) {
        float wFall = 18.5f;
        float wSent = wFall * 0.4f;
        if (left) {
            transform.rotation = Quaternion.Euler(0, 0, ROTATION_L);
            transform.localScale = new Vector3(-transform.localScale.x
                    , transform.localScale.y, transform.localScale.z);
            wSent *= -1;
        }
        transform.position = new Vector3(posX, transform.position.y, transform.position.z);
        GetComponent<Rigidbody2D>().velocity = new Vector2(wSent, -wFall);
    }

    /// <summary>
    /// With flagGnd the vertical speed is negated, so the object rises at 18.5. Left keeps the
    /// prefab orientation with (7.4, 18.5); right mirrors, rotates to 293 degrees and gives (-7.4,
    /// 18.5). Without flagGnd it behaves like the two-argument overload.
    /// </summary>
    public void Init(float posX, bool left, bool flagGnd) {
        float wFall = 18.5f;
        float wSent = wFall * 0.4f;
        // isGnd真時TopRTopL専用だから左の角度は考えない
        if (flagGnd) {
            wFall = wFall * -1f;
            if (!left) {
                transform.rotation = Quaternion.Euler(0, 0, ROTATION_R);
                transform.localScale = new Vector3(-transform.localScale.x
                        , transform.localScale.y, transform.localScale.z);
                wSent *= -1;
            }
        } else {
            if (left) {
                transform.rotation = Quaternion.Euler(0, 0, ROTATION_L);
                transform.localScale = new Vector3(-transform.localScale.x
                        , transform.localScale.y, transform.localScale.z);
                wSent *= -1;
            }
        }
        transform.position = new Vector3(posX, transform.position.y, transform.position.z);
        GetComponent<Rigidbody2D>().velocity = new Vector2(wSent, -wFall);
    }

    /// <summary>
    /// myEfc uses the Inspector AtkPower. myEfcP is set up only when flagHITEmn is true and uses
    /// DMG_ATK_PL: 25, or 31.25 with Option.FlagSpecial.
    /// </summary>
    void Start() {
        myEPC = myEfc.GetComponent<EfcPermCtrl>();
        float atkPwr = DMG_ATK_PL;
        EfcData.EfcInfo efcInfo = new EfcData.EfcInfo(EfcData.attribute.slash
            , ObjShake.Impacts.high, new Vector2(6f, 0f), AtkPower, EfcData.StopPwrs.heavy, false);
        myEPC.Init(efcInfo, gameObject);
        if (flagHITEmn) {
            if (Option.FlagSpecial) {
                atkPwr *= 1.25f;
            }
            myEPCP = myEfcP.GetComponent<EfcPermCtrl>();
            efcInfo = new EfcData.EfcInfo(EfcData.attribute.slash
                , ObjShake.Impacts.high, new Vector2(6f, 0f), atkPwr, EfcData.StopPwrs.heavy, false);
            myEPCP.Init(efcInfo, gameObject);
        }
    }

    /// <summary>
    /// timerEnd starts at 3 s, and the object destroys itself on the frame it reaches zero.
    /// </summary>
    void Update() {
        if (timerEnd > 0) {
            timerEnd -= Time.deltaTime;
            if (timerEnd <= 0) {
                DestroyImmediate(gameObject);
            }
        }
    }

    /// <summary>
    /// Lowers this sprite's order by 2 × addVal and goBody's by 2 × addVal + 1, which keeps the
    /// body one step below; addVal 3 gives -6 and -7.
    /// </summary>
    public void SetOIL(int addVal) {
        int addCharaL = (addVal) * 2;
        int addCharaG = (addVal) * 2 + 1;
        var sRenL = gameObject.GetComponent<SpriteRenderer>();
        sRenL.sortingOrder -= addCharaL;
        if (goBody != null) {
            var sRenG = goBody.GetComponent<SpriteRenderer>();
            sRenG.sortingOrder -= addCharaG;
        }
    }
}
