/*
 * Turns a trigger area around a Master object into an event prompt. When the player enters, a
 * guide object is spawned at Master's position plus a guide offset and kept hidden. Each frame in
 * normal play, ERCWork shows the guide while the chosen meet condition holds, and the up key
 * starts Master's event. An auto-start event instead starts at once, calling SetTurn on the player
 * when CheckPlayerFindMe is false. Nothing runs while Master's FlagTrgWork is false, and the
 * trigger is switched off outside Game state, while returning to the title, or in battle unless
 * UseBattle is set.
 */
using UnityEngine;

public class EventRangeCtrl : MonoBehaviour {
    public GameObject Master;
    public GameObject Guide;

    public bool BackActive; // 自分がプレイヤーより後
    public bool FlagNoRect; // trueならプレイヤーが入ってくる以外に条件なし
    public bool PlayerStop; // range条件より優先 プレイヤー一時停止
    public bool MoveSelect; // 移動セレクト設定
    public bool UseBattle; // バトル中に使用

    /// <summary>
    /// Box offset used while Master faces left; left at Vector2.zero, the box is never moved.
    /// </summary>
    public Vector2 TurnLeftPos;

    /// <summary>
    /// Spawned on entering and destroyed on exiting, so it is null while the player is outside.
    /// </summary>
    GameObject myGuide;

    ObjData scMasterOD;
    ObjEvent scMasterOE;
    ObjPLSeek scMasterOPS;
    /// <summary>
    /// Player's ObjData, captured on entry and used to turn the player for an auto-started event.
    /// </summary>
    ObjData scPLOD;

    BoxCollider2D myBC2;
    Vector2 BC2DOffsInit;

    bool flagInRange;
    bool flagInNotGame;

    /// <summary>
    /// Copy of FlagNoRect taken in Start; later changes to the public field have no effect.
    /// </summary>
    bool flagNoRect;

    private void Start()
    {
        scMasterOD = Master.GetComponent<ObjData>();
        scMasterOE = Master.GetComponent<ObjEvent>();
        scMasterOPS = Master.GetComponent<ObjPLSeek>();
        myBC2 = GetComponent<BoxCollider2D>();
        // Initial offset is kept so that facing right can restore it after a left flip.
        BC2DOffsInit = new Vector2(myBC2.offset.x, myBC2.offset.y);
        flagNoRect = FlagNoRect;
    }

    void Update()
    {
        if (scMasterOE.FlagTrgWork) {
            if (TurnLeftPos != Vector2.zero) {
                if (!scMasterOD.FlagLeft) {
                    myBC2.offset = new Vector3(BC2DOffsInit.x, BC2DOffsInit.y, transform.localPosition.z);
                }
                else {
                    // Facing left uses TurnLeftPos with X negated; for example (1.5, 0.2) gives an
                    // offset of (-1.5, 0.2).
                    myBC2.offset = new Vector3(-TurnLeftPos.x, TurnLeftPos.y, transform.localPosition.z);
                }
            }

            if (GameInfo.FlagTitleBack == false && GameInfo.State == GameInfo.States.Game
                && (GameInfo.FlagBttle == false || UseBattle == true)) { // バトルなしのメインゲーム以外は当たり判定オフ

                if (flagInNotGame == true) {
                    flagInNotGame = false;
                    GetComponent<BoxCollider2D>().enabled = true;
                }

                if (flagInRange == true) {
                    ERCWork();
                }
            }
            else {
                if (flagInNotGame == false) {
                    flagInNotGame = true;
                }

                // Hiding the guide here keeps a prompt from staying on screen in menus, battle or
                // the title return.
                GetComponent<BoxCollider2D>().enabled = false;

                if (myGuide && myGuide.activeInHierarchy == true) {
                    myGuide.SetActive(false);
                }
            }
        }
    }

    private void ERCWork()
    {
        bool flagOpDisp = false;

        // Picks the show condition: being inside the trigger is enough, BackActive uses
        // CheckPlayerFindMe, otherwise CheckPlayerMeet is used.
        if (flagNoRect == true) { // trigerだけが条件の場合
            flagOpDisp = true;
        }
        else if (BackActive == true) {
            if (scMasterOPS.CheckPlayerFindMe() == true) {
                flagOpDisp = true;
            }
        }
        else {
            if (scMasterOPS.CheckPlayerMeet() == true) {
                flagOpDisp = true;
            }
        }

        // Auto-start ignores flagOpDisp and the key: the event starts on the first in-range frame,
        // then the auto flag is set to false so it fires once.
        if (scMasterOE.FlagAutoStart == true) {
            if (!scMasterOPS.CheckPlayerFindMe()) {
                scPLOD?.SetTurn();
            }

            scMasterOE.StartScEv();
            myGuide.SetActive(false);
            scMasterOE.SetAutoStart(false);
        }
        else {
            if (flagOpDisp == true) {
                // Move-select is switched on only when the guide first appears; hiding the guide
                // or leaving the range switches it off again.
                if (myGuide.activeInHierarchy == false) {
                    myGuide.SetActive(true);
                    if (MoveSelect == true) {
                        GameInfo.SetFlagMoveSelect(true);
                    }
                }

                // The up key starts the event only while the show condition holds.
                if (InfoKey.OnUp == true) {
                    scMasterOE.StartScEv();
                    myGuide.SetActive(false);
                }
            }
            else {
                if (myGuide.activeInHierarchy == true) {
                    myGuide.SetActive(false);
                    if (MoveSelect == true) {
                        GameInfo.SetFlagMoveSelect(false);
                    }
                }
            }
        }
    }

    private void OnTriggerEnter2D(Collider2D other)
    {
        if (scMasterOE.FlagTrgWork) {
            if (other.gameObject.tag == NameTag.Player) {
                if (flagInRange == false) {
                    flagInRange = true;

                    // Guide position is Master's position plus ObjEvent's offsets; for example
                    // Master at (4, 1) with offsets (0, 1.5) gives (4, 2.5).
                    float X = Master.transform.position.x + scMasterOE.GuideOffsetX;
                    float Y = Master.transform.position.y + scMasterOE.GuideOffsetY;

                    myGuide = Instantiate(Guide);
                    myGuide.transform.position = new Vector3(X, Y);

                    // Parented to this range and hidden until ERCWork decides to show it.
                    myGuide.transform.parent = transform;
                    myGuide.SetActive(false);

                    scPLOD = other.gameObject.GetComponent<ObjData>();
                }
            }
        }
    }

    private void OnTriggerExit2D(Collider2D other)
    {
        if (scMasterOE.FlagTrgWork) {
            if (other.gameObject.tag == NameTag.Player) {
                if (flagInRange == true) {
                    flagInRange = false;

                    // Destroying the guide and clearing move-select undo what entering and ERCWork
                    // set up.
                    Destroy(myGuide);

                    if (MoveSelect == true) {
                        GameInfo.SetFlagMoveSelect(false);
                    }
                }
            }
        }
    }
}
