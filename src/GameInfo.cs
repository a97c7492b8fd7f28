/*
 * Holds global game state as static properties: the current stage, the screen state (game, menu,
 * event, area move, move select), a player-stop flag, and two percentage values exposed as 0–1
 * coefficients. Most setters are private, so changes go through the Set methods. SetStateMenu and
 * SetStateMoveSelect set the state and the matching PlayerStop value together. ClearStatics resets
 * the main fields at game start.
 */
using UnityEngine;

static public class GameInfo
{
    // Enum
    public enum SNum
    {
        Stage1 = 0,
        Stage2,
        Stage3,
        Stage4,
        Stage5
    }

    public enum States
    {
        Game,
        Menu,
        Event,
        AreaMove,
        MoveSelect,
    }

    public enum StatesPL
    {
        Normal,
        Invincible,
        Down,
    }

    // スタティック変数
    public static SNum  StageNum      { get; private set; }
    public static bool  FlagBttle     { get; private set; }
    public static States    State        { get; private set; }
    public static bool  PlayerStop    { get; private set; }
    public static bool  FlagMoveSelect{ get; private set; }

    /// <summary>
    /// ValInspi is a percentage; CoefInspi scales it by 0.01 with no clamping, so 250 gives 2.5.
    /// </summary>
    public static float ValInspi { get; set; }
    public static float CoefInspi
    {
        get { return ValInspi * 0.01f; }
    }

    public static float ValDanger { get; set; }
    /// <summary>
    /// Only the upper end is clamped: ValDanger 40 gives 0.4, 150 gives 1.0, and a negative value
    /// passes through as a negative coefficient.
    /// </summary>
    public static float CoefDanger
    {
        get
        {
            float val = ValDanger * 0.01f;
            if(val >  1.0f)
                val =  1.0f;

            return val;
        }
    }

    public static StatesPL StatePL { get; set; }
    public static bool FlagGroundOff { get; set; }

    public static bool FlagTitleBack { get; set; }

    // =============================
    // 開始時クリア
    // =============================
    static public void ClearStatics()
    {
        // StatePL, FlagGroundOff and FlagTitleBack are not reset here and keep their previous
        // values.
        StageNum     = SNum.Stage1;
        FlagBttle    = false;
        State        = States.Game;
        PlayerStop   = false;
        FlagMoveSelect = false;

        ValInspi        = 0.0f;

        ValDanger       = 0.0f;
    }

    // =============================
    // セット
    // =============================
    static public void SetState(States _state)
    {
        State = _state;
    }

    /// <summary>
    /// Turning the move off only returns to Game while the state is still AreaMove, so a Menu or
    /// Event state set in the meantime is not overwritten.
    /// </summary>
    static public void SetStateMove(bool flag)
    {
        if(flag)
        {
            State = States.AreaMove;
        }
        else
        {
            if(State == States.AreaMove)
            {
                State = States.Game;
            }
        }
    }

    static public void SetPlayerStop(bool stop)
    {
        PlayerStop = stop;
    }

    static public void SetFlagBttle(bool flag)
    {
        FlagBttle = flag;
    }

    static public void SetFlagMoveSelect(bool flag)
    {
        FlagMoveSelect = flag;
    }

    /// <summary>
    /// Unlike SetStateMove, closing always sets Game and releases PlayerStop, whatever the state
    /// was before.
    /// </summary>
    static public void SetStateMenu(bool flag)
    {
        if(flag)
        {
            SetState(States.Menu);
            SetPlayerStop(true);
        }
        else
        {
            SetState(States.Game);
            SetPlayerStop(false);
        }
    }

    static public void SetStateMoveSelect(bool flag)
    {
        if(flag)
        {
            SetState(States.MoveSelect);
            SetPlayerStop(true);
        }
        else
        {
            SetState(States.Game);
            SetPlayerStop(false);
        }
    }

    // =======================
    // ステージ
    // =======================
    static public void SetStageNum(int num)
    {
        SetStageNum(GetSNum(num));
    }

    static public void SetStageNum(SNum num)
    {
        StageNum = num;
    }
    
    /// <summary>
    /// Maps 0–4 to Stage1–Stage5; any other number, such as 7 or -1, falls back to Stage1.
    /// </summary>
    static public SNum GetSNum(int num)
    {
        SNum sNum = SNum.Stage1;

        if(num == 0)
        {
            sNum = SNum.Stage1;
        }
        else if(num == 1)
        {
            sNum = SNum.Stage2;
        }
        else if(num == 2)
        {
            sNum = SNum.Stage3;
        }
        else if(num == 3)
        {
            sNum = SNum.Stage4;
        }
        else if(num == 4)
        {
            sNum = SNum.Stage5;
        }

        return sNum;
    }
}
