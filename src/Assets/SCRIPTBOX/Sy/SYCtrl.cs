/*
 * Drives a player character each frame. Start wires the sibling run, dodge/charge, attack and
 * special components into playerCtrl and the equipment controller. Update reads input through
 * CheckKeyInput, which turns double taps, key combinations and Shift presses into state changes on
 * playerCtrl. It then runs the current state's Work call, whose true return means the action has
 * finished. CheckActEndReserv then starts a reserved attack or falls back to Normal. Shift also
 * exchanges equipment and lowers run speed while it is held, and three command-window timers tick
 * down at the end of each input pass.
 */
using UnityEngine;

public class SYCtrl : MonoBehaviour
{
    public GameObject EqSYCtrl;
    public GameObject sdw;
    public GameObject efcCancel;

    private Rigidbody2D rigid2D;
    private Animator animator;
    private PlayerCtrl playerCtrl;
    private ObjData objData;
    private ObjWStdRun objWStdRun;
    private ObjWDogCrg objWDogCrg;
    private ObjWAtk objWAtk;
    private ObjWSpecial objWSpecial;
    private SdwCtrl scSdw;
    private EqSYCtrlProc scEqSYCtrl;
    private EqIconProc scEqIconCtrl;

    private PictData.PictInfo PI_BATU01 = new PictData.PictInfo();

    /// <summary>
    /// Set in SetPressLRKey: true when the horizontal key equals objData.FlagLR. It selects the
    /// "AndF" attack key variants and is passed to WorkAtk.
    /// </summary>
    private bool flagOnFKye;

    /// <summary>
    /// Double-tap windows. A first tap sets a timer to COMMAND_INPUT_TIME and UpdateTimerKeys
    /// counts it down. A second press while it is still above zero forms a command.
    /// </summary>
    private float timeCommandRightkey;
    private float timeCommandLeftkey;
    private float timeCommandDownkey;

    /// <summary>
    /// Seconds Shift has been held. The TIME_PRESS_SHIFT thresholds below lower run speed in steps.
    /// </summary>
    private float timerPressShift;
    private static readonly float TIME_PRESS_SHIFT_1 = 0.25f;
    private static readonly float TIME_PRESS_SHIFT_2 = 0.5f;
    private static readonly float TIME_PRESS_SHIFT_3 = 1.5f;

    private float forceRun = 120;
    private float speedMaxRun = 6;

    private float speedIVCrg = 25;

    /// <summary>
    /// Becomes true once equipment has been exchanged on this Shift press, or once Shift has been
    /// held past TIME_PRESS_SHIFT_3. While true, releasing Shift does not exchange again.
    /// </summary>
    private bool flagNotChangeEq;

    /// <summary>
    /// Latched during Charge when the key points opposite the facing, passed to WorkCrg, and
    /// cleared when the charge ends.
    /// </summary>
    private bool flagCcl;

    /// <summary>
    /// A random extra of 0 to 4 seconds added to the 8-second idle wait.
    /// </summary>
    private float valTimerNoKeyRand;

    private ObjWSpecial.eSPKind spKind;

    public static readonly float GRAVI_DEFAULT = 3;

    private static readonly float COMMAND_INPUT_TIME = 0.3f;

    private static readonly float TIME_CRG = 0.367f;
    private static readonly float TIME_CCL = 0.267f;
    private static readonly float TIME_DOG = 0.417f;
    private static readonly float TIME_DMG = 0.267f;
    private static readonly float TIME_DWN = 0.317f;

    private static readonly float OFFSET_Y_MSG = 1.8f;

    private static readonly float TIME_EVTINT_WAIT = 8;
    private static readonly float TIME_EVTINT_WAIT_ADDRAND = 4;
    private static readonly int ANM_EVTINT_WAIT = 2;

    private enum States
    {
        Normal,
        Charge,
        Dodge,
        Attck,
        Damage
    }

    // Start is called before the first frame update
    void Start()
    {
        rigid2D = GetComponent<Rigidbody2D>();
        animator = GetComponent<Animator>();
        playerCtrl = GetComponent<PlayerCtrl>();
        objData = GetComponent<ObjData>();
        objWStdRun = GetComponent<ObjWStdRun>();
        objWDogCrg = GetComponent<ObjWDogCrg>();
        objWAtk = GetComponent<ObjWAtk>();
        objWSpecial = GetComponent<ObjWSpecial>();
        scSdw = sdw.GetComponent<SdwCtrl>();

        // CheckChainOut is handed to playerCtrl as a callback.
        playerCtrl.Init(100, TIME_DMG, TIME_DWN, CheckChainOut);
        objWStdRun.Init(forceRun, speedMaxRun);
        objWDogCrg.Init();
        objWDogCrg.SetElement(TIME_DOG, TIME_CRG, TIME_CCL, speedIVCrg, 1.5f);
        objWAtk.Init(scSdw, rigid2D.gravityScale);
        objWSpecial.Init(rigid2D.gravityScale);

        // The equipment controller receives the attack, player and special components, so it is
        // initialised after them.
        scEqSYCtrl = EqSYCtrl.GetComponent<EqSYCtrlProc>();
        scEqSYCtrl.Init(objWAtk, playerCtrl, objWSpecial);

        GameObject gmctrl = GameObject.FindGameObjectWithTag(NameTag.GameController);
        scEqIconCtrl = gmctrl.GetComponent<GameProc>().GetEqIconProc();

        SetPictInfo();

        scSdw.SetOffsetRightX(-0.07f);

        objData.SetScSdw(scSdw);
        scSdw.SetLR(objData.FlagLeft);
        scSdw.SetAirAnm(this.gameObject);

        objData.SetOffsetYMsg(OFFSET_Y_MSG);
    }

    // Update is called once per frame
    void Update()
    {
        // True only in Normal state with no horizontal input. It is passed to SetFlagDec at the
        // end of the frame.
        bool flagIdle = false;
        float keyLR = InfoKey.KeyLR;

        CheckSpIcon();

        // While stopped, velocity is zeroed and input is ignored. A Shift slowdown in progress is
        // also undone so the run speed is not left reduced.
        if (GameInfo.PlayerStop || playerCtrl.FlagFirstStop)
        {
            rigid2D.velocity = Vector2.zero;
            keyLR = 0;
            if (timerPressShift > 0)
            {
                timerPressShift = 0;
                objWStdRun.SetRunSpeed(forceRun, speedMaxRun);
            }
        }
        else
        {
            CheckKeyInput();
        }

        // Each branch runs its state's work. A true return means the action ended, and
        // CheckActEndReserv chooses the next state.
        if (playerCtrl.State == BasePECtrl.States.Normal)
        {
            objWStdRun.WorkStdRun(keyLR);
            if (keyLR == 0)
            {
                flagIdle = true;
            }
        }
        else if (playerCtrl.State == BasePECtrl.States.Charge)
        {
            // The absolute difference is 2 only for opposite directions, for example keyLR -1
            // against FlagLR 1.
            if ((!flagCcl) && Mathf.Abs(keyLR - objData.FlagLR) == 2)
            {
                flagCcl = true;
            }

            if (objWDogCrg.WorkCrg(false, flagCcl))
            {
                CheckActEndReserv(keyLR);
                flagCcl = false;
            }
        }
        else if (playerCtrl.State == BasePECtrl.States.Dodge)
        {
            if (objWDogCrg.WorkDog((int)keyLR))
            {
                CheckActEndReserv(keyLR);
            }
        }
        else if (playerCtrl.State == BasePECtrl.States.Attck)
        {
            // When an attack finishes, a stun chain is cleared first. A cancelled attack turns
            // into a Dodge and spawns the cancel effect as a child.
            if (scEqSYCtrl.WorkAtk(flagOnFKye, playerCtrl.FlagStan))
            {
                if (playerCtrl.FlagStan)
                {
                    scEqSYCtrl.ClearChainStan();
                    playerCtrl.SetFlagStanOff();
                }

                if (objWAtk.flagCancel)
                {
                    playerCtrl.SetState(BasePECtrl.States.Dodge);
                    Instantiate(efcCancel, transform).GetComponent<PictData>().Init(PI_BATU01, false);
                }
                else
                {
                    CheckActEndReserv(keyLR);
                }
            }
        }
        else if (playerCtrl.State == BasePECtrl.States.Special)
        {
            if (objWSpecial.WorkSpecial(spKind))
            {
                CheckActEndReserv(keyLR);
            }
        }

        // Runs every frame, whatever the state.
        objWSpecial.UpdateSY();

        // Idle animation: with a random extra of 1.5, it fires after 9.5 seconds without input.
        // The no-key timer is then cleared and a new extra is drawn.
        if (GameInfo.State == GameInfo.States.Game && InfoKey.TimerNoKey >= (TIME_EVTINT_WAIT + valTimerNoKeyRand))
        {
            InfoKey.ClearTimerNoKey();
            valTimerNoKeyRand = Random.Range(0, TIME_EVTINT_WAIT_ADDRAND);
            animator.SetInteger(AnmTrg.EvtInt, ANM_EVTINT_WAIT);
            animator.SetTrigger(AnmTrg.EvtTrigger);
        }

        playerCtrl.SetFlagDec(flagIdle);
    }

    /// <summary>
    /// Resets EndTrigger after every animator update, so an EndTrigger set by CheckChainOut that no
    /// transition consumed does not carry over. Defining this callback also leaves root motion to
    /// this method, which applies none.
    /// </summary>
    void OnAnimatorMove()
    {
        if (animator)
        {
            animator.ResetTrigger(AnmTrg.EndTrigger);
        }
    }

    /// <summary>
    /// The first chain handles direction taps and the second handles attack, Shift, Down and Dog
    /// keys. Shift hold and release are handled next, and the timers tick last.
    /// </summary>
    private void CheckKeyInput()
    {
        SetPressLRKey();

        // Right within its own window charges facing right, and Right within the Left window
        // dodges; both work only in Normal. Example: Right at t=0 sets 0.3, and Right again at
        // t=0.2 finds 0.1 left and charges. Outside Normal a second tap changes nothing and does
        // not reopen the window.
        if (InfoKey.OnRight)
        {
            if (timeCommandRightkey > 0)
            {
                if (playerCtrl.State == BasePECtrl.States.Normal)
                {
                    playerCtrl.SetState(BasePECtrl.States.Charge);
                    objData.SetFlagLeft(false);
                    timeCommandRightkey = 0;
                    timeCommandLeftkey = 0;
                }
            }
            else if (timeCommandLeftkey > 0)
            {
                if (playerCtrl.State == BasePECtrl.States.Normal)
                {
                    playerCtrl.SetState(BasePECtrl.States.Dodge);
                    timeCommandRightkey = 0;
                    timeCommandLeftkey = 0;
                }
            }
            else
            {
                timeCommandRightkey = COMMAND_INPUT_TIME;
            }
        }
        else if (InfoKey.OnLeft)
        {
            if (timeCommandLeftkey > 0)
            {
                if (playerCtrl.State == BasePECtrl.States.Normal)
                {
                    playerCtrl.SetState(BasePECtrl.States.Charge);
                    objData.SetFlagLeft(true);
                    timeCommandRightkey = 0;
                    timeCommandLeftkey = 0;
                }
            }
            else if (timeCommandRightkey > 0)
            {
                if (playerCtrl.State == BasePECtrl.States.Normal)
                {
                    playerCtrl.SetState(BasePECtrl.States.Dodge);
                    timeCommandRightkey = 0;
                    timeCommandLeftkey = 0;
                }
            }
            else
            {
                timeCommandLeftkey = COMMAND_INPUT_TIME;
            }
        }
        else if (InfoKey.OnDown)
        {
            if (timeCommandDownkey > 0)
            {
                if (playerCtrl.State == BasePECtrl.States.Normal)
                {
                    if (objWSpecial.CheckAct(ObjWSpecial.eSPKind.GC))
                    {
                        spKind = ObjWSpecial.eSPKind.GC;
                        playerCtrl.SetState(BasePECtrl.States.Special);
                        timeCommandDownkey = 0;
                    }
                }
            }
            else
            {
                timeCommandDownkey = COMMAND_INPUT_TIME;
            }
        }


        // Atk1 pressed while Atk2 is held starts the IB special from Normal or Attack. Starting it
        // from Attack first cancels the attack and ends the chain. The press then still goes to
        // SetAtkKeyDown, flagged as a request only in Normal, and a true result starts an attack.
        if (InfoKey.OnAtk1)
        {
            if (InfoKey.PressAtk2)
            {
                if (playerCtrl.State == BasePECtrl.States.Normal || playerCtrl.State == BasePECtrl.States.Attck)
                {
                    if (objWSpecial.CheckAct(ObjWSpecial.eSPKind.IB))
                    {
                        if (playerCtrl.State == BasePECtrl.States.Attck)
                        {
                            objWAtk.SetCansel();
                            CheckChainOut(false);
                        }

                        spKind = ObjWSpecial.eSPKind.IB;
                        playerCtrl.SetState(BasePECtrl.States.Special);
                    }
                }
            }

            EqSYCtrlProc.KeyAtks tmpKA = (flagOnFKye ? EqSYCtrlProc.KeyAtks.Key1AndF : EqSYCtrlProc.KeyAtks.Key1);
            bool tmpReq = (playerCtrl.State == BasePECtrl.States.Normal);
            if (scEqSYCtrl.SetAtkKeyDown(EqSYCtrlProc.KeyActions.Down, tmpKA, tmpReq, false))
            {
                SetAtk();
            }
        }
        else if (InfoKey.OnAtk2)
        {
            if (InfoKey.PressAtk1)
            {
                if (playerCtrl.State == BasePECtrl.States.Normal || playerCtrl.State == BasePECtrl.States.Attck)
                {
                    if (objWSpecial.CheckAct(ObjWSpecial.eSPKind.IB))
                    {
                        if (playerCtrl.State == BasePECtrl.States.Attck)
                        {
                            objWAtk.SetCansel();
                            CheckChainOut(false);
                        }

                        spKind = ObjWSpecial.eSPKind.IB;
                        playerCtrl.SetState(BasePECtrl.States.Special);
                    }
                }
            }

            EqSYCtrlProc.KeyAtks tmpKA = (flagOnFKye ? EqSYCtrlProc.KeyAtks.Key2AndF : EqSYCtrlProc.KeyAtks.Key2);
            bool tmpReq = (playerCtrl.State == BasePECtrl.States.Normal);
            if (scEqSYCtrl.SetAtkKeyDown(EqSYCtrlProc.KeyActions.Down, tmpKA, tmpReq, false))
            {
                SetAtk();
            }
        }
        else if (InfoKey.OnShift)
        {
            CheckChainOut(false);
            flagNotChangeEq = false;
            if (!objWSpecial.CheckCT())
            {
                if (playerCtrl.State == BasePECtrl.States.Attck)
                {
                    if (scEqSYCtrl.SetAtkKeyDown(EqSYCtrlProc.KeyActions.Down, scEqSYCtrl.GetShiftChainKey(), false, true))
                    {
                        SetAtk();
                    }

                    SysData.ExchangetEq();

                    scEqIconCtrl.Open(EqIconProc.Modes.ShiftUI);

                    flagNotChangeEq = true;
                    objWStdRun.SetRunSpeed(forceRun, speedMaxRun * 0.4f);

                    objWSpecial.SetCT();
                }
                else if (playerCtrl.State == BasePECtrl.States.Normal && scEqSYCtrl.CheckTimeChain())
                {
                    SysData.ExchangetEq();
                    scEqIconCtrl.Open(EqIconProc.Modes.ShiftUI);

                    flagNotChangeEq = true;
                    objWStdRun.SetRunSpeed(forceRun, speedMaxRun * 0.4f);
                    objWSpecial.SetCT();

                    if (scEqSYCtrl.SetAtkKeyDown(EqSYCtrlProc.KeyActions.Down, scEqSYCtrl.GetShiftChainKey(), true, true))
                    {
                        SetAtk();
                    }
                }
            }
        }
        else if (InfoKey.OnDown)
        {
            if (playerCtrl.State == BasePECtrl.States.Attck)
            {
                objWAtk.SetCansel();
            }
            CheckChainOut(false);
        }
        else if (InfoKey.OnDog && playerCtrl.State == BasePECtrl.States.Normal)
        {
            if (InfoKey.KeyLR == -1)
            {
                playerCtrl.SetState(BasePECtrl.States.Charge);
                objData.SetFlagLeft(true);
                timeCommandRightkey = 0;
                timeCommandLeftkey = 0;
            }
            else if (InfoKey.KeyLR == 1)
            {
                playerCtrl.SetState(BasePECtrl.States.Charge);
                objData.SetFlagLeft(false);
                timeCommandRightkey = 0;
                timeCommandLeftkey = 0;
            }
            else
            {
                playerCtrl.SetState(BasePECtrl.States.Dodge);
                timeCommandRightkey = 0;
                timeCommandLeftkey = 0;
            }
        }

        // While Shift is held: at 0.25 seconds max speed drops to 4.2, at 0.5 seconds to 2.4, and
        // at 1.5 seconds release stops exchanging equipment. Releasing restores speed. A release
        // before any exchange or 1.5-second hold exchanges equipment, if CheckCT is false.
        if (InfoKey.PressShift)
        {
            timerPressShift += Time.deltaTime;
            if (!flagNotChangeEq)
            {
                if (timerPressShift >= TIME_PRESS_SHIFT_3)
                {
                    flagNotChangeEq = true;
                }
                else if (timerPressShift >= TIME_PRESS_SHIFT_2)
                {
                    objWStdRun.SetRunSpeed(forceRun, speedMaxRun * 0.4f);
                }
                else if (timerPressShift >= TIME_PRESS_SHIFT_1)
                {
                    objWStdRun.SetRunSpeed(forceRun, speedMaxRun * 0.7f);
                }
            }
        }
        else if (InfoKey.OffShift)
        {
            timerPressShift = 0;
            objWStdRun.SetRunSpeed(forceRun, speedMaxRun);
            if (!flagNotChangeEq)
            {
                if (!objWSpecial.CheckCT())
                {
                    SysData.ExchangetEq();
                    scEqIconCtrl.Open(EqIconProc.Modes.ShiftUI);
                    objWSpecial.SetCT();
                }
            }
        }

        // Runs after all the checks, so a window opened this frame already loses this frame's
        // deltaTime.
        UpdateTimerKeys();
    }

    private void SetPressLRKey()
    {
        // Any horizontal input outside Attack ends the attack chain.
        flagOnFKye = (InfoKey.KeyLR == objData.FlagLR);
        if (playerCtrl.State != BasePECtrl.States.Attck && InfoKey.KeyLR != 0)
        {
            CheckChainOut(false);
        }
    }

    /// <summary>
    /// Timers can end slightly below zero. The checks test for values above zero, so a negative
    /// value means the window is closed. The equipment controller's key timers tick here too.
    /// </summary>
    private void UpdateTimerKeys()
    {
        // Rightkey
        if (timeCommandRightkey > 0)
        {
            timeCommandRightkey -= Time.deltaTime;
        }

        // Leftkey
        if (timeCommandLeftkey > 0)
        {
            timeCommandLeftkey -= Time.deltaTime;
        }

        // Downkey
        if (timeCommandDownkey > 0)
        {
            timeCommandDownkey -= Time.deltaTime;
        }

        scEqSYCtrl.UpdateKeyTimer();
    }

    /// <summary>
    /// Called when an action ends. If CheckAtkReservePre allows it, a key opposite the facing runs
    /// one WorkStdRun step with that key and counts as forward. CheckAtkReserve then decides
    /// whether to start an attack; otherwise the state returns to Normal.
    /// </summary>
    private void CheckActEndReserv(float keyLR)
    {
        bool flagActSet = false;

        if (!GameInfo.PlayerStop && scEqSYCtrl.CheckAtkReservePre())
        {
            bool tmpflagOnFKye;
            if (Mathf.Abs(keyLR - objData.FlagLR) == 2)
            {
                objWStdRun.WorkStdRun(keyLR);
                tmpflagOnFKye = true;
            }
            else
            {
                tmpflagOnFKye = flagOnFKye;
            }

            if (scEqSYCtrl.CheckAtkReserve(tmpflagOnFKye))
            {
                SetAtk();
                flagActSet = true;
            }
        }

        if (!flagActSet)
        {
            playerCtrl.SetState(BasePECtrl.States.Normal);
        }
    }

    private void SetAtk()
    {
        // Running is switched off and the attack is prepared before the state becomes Attack.
        objWStdRun.SetRunOff();
        objWAtk.WoakAtkPre();
        playerCtrl.SetState(BasePECtrl.States.Attck);
    }

    private void CheckChainOut(bool flagDmg)
    {
        // The end trigger fires only when ClearChain reports a chain was cleared and the cause was
        // not damage. With flagDmg true the chain is cleared silently.
        if (scEqSYCtrl.ClearChain(flagDmg))
        {
            if (!flagDmg)
            {
                animator.SetTrigger(AnmTrg.EndTrigger);
            }
        }
    }

    private void SetPictInfo()
    {
        // Display settings for the cancel effect spawned in Update.
        PI_BATU01.Init(new Vector2(0, -0.4f), 0, 0.283f, true);
    }

    /// <summary>
    /// Refreshes special availability. CheckAct's result is discarded here. GC is checked only in
    /// Normal and IB in Normal or Attack, matching where each special can start; otherwise both are
    /// switched off.
    /// </summary>
    private void CheckSpIcon()
    {
        if (GameInfo.State == GameInfo.States.Game)
        {
            if (playerCtrl.State == BasePECtrl.States.Normal)
            {
                objWSpecial.CheckAct(ObjWSpecial.eSPKind.GC);
                objWSpecial.CheckAct(ObjWSpecial.eSPKind.IB);
            }
            else if (playerCtrl.State == BasePECtrl.States.Attck)
            {
                objWSpecial.CheckAct(ObjWSpecial.eSPKind.IB);
                objWSpecial.OffIcon(ObjWSpecial.eSPKind.GC);
            }
            else
            {
                objWSpecial.OffIcon(ObjWSpecial.eSPKind.GC);
                objWSpecial.OffIcon(ObjWSpecial.eSPKind.IB);
            }
        }
        else
        {
            objWSpecial.OffIcon(ObjWSpecial.eSPKind.GC);
            objWSpecial.OffIcon(ObjWSpecial.eSPKind.IB);
        }
    }
}
