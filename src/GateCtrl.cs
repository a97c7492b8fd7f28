/*
 * Controls an area exit gate. After a short delay in play it shows the gate icon and enables its
 * trigger, and while the player stands inside, the up key changes area in the direction given by
 * positionL0C1R2. With NoUseBattle set, a battle closes the gate and shows a no-use icon only
 * while the player is within range. Leaving Game state also closes the gate, but waitTimer is not
 * reset, so the gate opens again on the next Game frame.
 */
using UnityEngine;

public class GateCtrl : MonoBehaviour {
    public int positionL0C1R2;
    private const float TIME_WAIT = 1.0f;
    private const float RANGE_SHOW_NMICON = 2.5f;

    GCAreaProc.Callers position
    {
        get {
            GCAreaProc.Callers pos = GCAreaProc.Callers.MapL;
            // 1 gives MapC and 2 gives MapR; any other value, including 0, gives MapL.
            if (positionL0C1R2 == 1)
            {
                pos = GCAreaProc.Callers.MapC;
            }
            else if (positionL0C1R2 == 2) {
                pos = GCAreaProc.Callers.MapR;
            }

            return pos;
        }
    }

    public GameObject Guide;
    public GameObject gateIcon;
    public GameObject NMIcon;

    public bool NoUseBattle; // バトル中に使用不可

    GCAreaProc scGCAreaProc;

    GameObject myNMIcon;
    ObjPLSeek scNMIconsPLSeek;

    bool flagInRange;
    bool flagOpen;
    bool flagInNotGame;
    bool flagIsNUBattle;

    /// <summary>
    /// Seconds the gate stays closed; it counts down only in Game state.
    /// </summary>
    float waitTimer = TIME_WAIT;

    // Use this for initialization
    void Start () {
        GameObject GC = GameObject.FindGameObjectWithTag(NameTag.GameController);
        scGCAreaProc = GC.GetComponent<GCAreaProc>();

        // 表示
        if (NMIcon != null) {
            // The no-use icon is a child, so it moves with the gate; its ObjPLSeek does the range
            // check.
            myNMIcon = Instantiate(NMIcon, transform);
            if (myNMIcon != null) {
                scNMIconsPLSeek = myNMIcon.GetComponent<ObjPLSeek>();
            }
        }
    }
	
	// Update is called once per frame
	void Update () {
        if (GameInfo.State == GameInfo.States.Game) {
            if (flagInNotGame == true) {
                flagInNotGame = false;
            }

            if (NoUseBattle == true) {
                if (GameInfo.FlagBttle == true) {
                    // The setup for a battle runs once, tracked by flagIsNUBattle.
                    if (flagIsNUBattle == false) {
                        flagIsNUBattle = true;
                        gateIcon.SetActive(false);

                        myNMIcon.SetActive(true);
                        GetComponent<BoxCollider2D>().enabled = false;

                        flagOpen = false;
                    }

                    // アイコン表示
                    if (scNMIconsPLSeek.CheckInRange(RANGE_SHOW_NMICON) == true) {
                        if (myNMIcon.activeSelf == false) {
                            myNMIcon.SetActive(true);
                        }
                    }
                    else {
                        if (myNMIcon.activeSelf == true) {
                            myNMIcon.SetActive(false);
                        }
                    }
                }
                else {
                    if (flagIsNUBattle == true) {
                        flagIsNUBattle = false;
                        myNMIcon.SetActive(false);
                    }
                }                
            }

            // While blocked by battle, the gate neither opens nor reacts to input.
            if (flagIsNUBattle == false) {
                CheckGateOpen();
            }
        }
        else {
            if (flagInNotGame == false) {
                // Closing on leaving play runs once per stay outside Game, tracked by
                // flagInNotGame.
                flagInNotGame = true;

                gateIcon.SetActive(false);
                GetComponent<BoxCollider2D>().enabled = false;
                flagOpen = false;
            }
        }
    }

    private void CheckGateOpen()
    {
        if (flagOpen == false) {
            if (waitTimer <= 0.0f) {
                gateIcon.SetActive(true);
                GetComponent<BoxCollider2D>().enabled = true;
                flagOpen = true;
            }
            else {
                // With TIME_WAIT at 1.0 and 60 frames per second, about 60 frames pass before the
                // gate opens.
                waitTimer -= Time.deltaTime;
            }
        }
        else{
            if (flagInRange == true) {
                WorkGate();
            }
        }
    }

    private void WorkGate()
    {
        // Up does nothing while the player's state is Down; the guide is hidden before the area
        // change.
        if (InfoKey.OnUp == true && GameInfo.StatePL != GameInfo.StatesPL.Down) {
            Guide.SetActive(false);
            scGCAreaProc.ChangeArea(position);
        }
    }

    private void OnTriggerEnter2D(Collider2D other)
    {
        // Only the player-tagged collider counts; the guide shows while the player is inside.
        if (other.gameObject.tag == NameTag.Player) {
            if (flagInRange == false) {
                flagInRange = true;
                Guide.SetActive(true);
            }
        }
    }

    private void OnTriggerExit2D(Collider2D other)
    {
        if (other.gameObject.tag == NameTag.Player) {
            if (flagInRange == true) {
                flagInRange = false;
                Guide.SetActive(false);
            }
        }
    }
}
