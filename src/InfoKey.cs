/*
 * Polls keyboard and gamepad input on each call to Update and stores the results in static
 * properties that other code reads during the frame. Keys come from fixed arrow keys plus
 * rebindable codes held in Option. The Horizontal and Vertical axes are turned into the same
 * On/Press/Off flags by remembering the last stick direction. Every flag is overwritten on each
 * call, so Update must run once per frame before the readers. It also tracks how long no input has
 * been seen.
 */
using UnityEngine;

static public class InfoKey
{
    // キー情報
    static public float KeyLR { get; private set;}

    static public bool OnLeft { get; private set;}
    static public bool OnRight{ get; private set;}
    static public bool OnUp   { get; private set;}
    static public bool OnDown { get; private set;}
    static public bool OffUp  { get; private set;}
    static public bool OffDown{ get; private set;}
    static public bool PressUp{ get; private set;}
    static public bool PressDown{ get; private set; }

    static public bool OnEsc  { get; private set;}
    static public bool OnReturn { get; private set;}
    static public bool PressAtk1{ get; private set;}
    static public bool PressAtk2{ get; private set;}
    static public bool PressShift{ get; private set;}
    static public bool OnAtk1 { get; private set;}
    static public bool OnAtk2 { get; private set;}
    static public bool OnShift{ get; private set;}
    static public bool OnMenu { get; private set;}
    static public bool PressMenu { get; private set;}

    static public bool OnDog  { get; private set; }

    static public bool OffShift { get; private set; }

    /// <summary>
    /// Seconds since the last frame with any input counted by CheckAnyKeyOn; it grows by
    /// Time.deltaTime on each Update.
    /// </summary>
    static public float TimerNoKey{ get; private set; }

    // スティック判定
    const float BORDER_STICK = 0.3f;

    /// <summary>
    /// The last stick direction seen on each axis (a PLS_ value, or 0 inside the dead zone) is kept
    /// between frames, so a press event fires only on the frame the stick enters a new direction.
    /// </summary>
    static float KeyLRStick;
    static float KeyUDStick;

    // 左右押下状態
    public const float PLS_LEFT =  -1.0f;
    public const float PLS_RIGHT=   1.0f;
    public const float PLS_UP   =   1.0f;
    public const float PLS_DOWN =  -1.0f;
    public const float PLS_NONE =   0.0f;
    
    // 更新
    static public void Update()
    {
        // Direction and button flags are filled first because CheckAnyKeyOn reads them to decide
        // whether to reset the idle timer.
        CheckDirectionKey();
        CheckButtonKey();

        TimerNoKey += Time.deltaTime;

        if(CheckAnyKeyOn())
        {
            TimerNoKey = 0.0f;
        }
    }

    static public void CheckDirectionKey()
    {
        // キーチェック
        OnUp =      Input.GetKeyDown(KeyCode.UpArrow ) ||  Input.GetKeyDown(Option.Key2ndUp);
        OnDown =    Input.GetKeyDown(KeyCode.DownArrow) ||  Input.GetKeyDown(Option.Key2ndDown);
        OnLeft =    Input.GetKeyDown(KeyCode.LeftArrow) ||  Input.GetKeyDown(Option.Key2ndLeft);
        OnRight =   Input.GetKeyDown(KeyCode.RightArrow)||  Input.GetKeyDown(Option.Key2ndRight);

        OffUp =     Input.GetKeyUp  (KeyCode.UpArrow  ) ||  Input.GetKeyUp(Option.Key2ndUp);
        OffDown =   Input.GetKeyUp  (KeyCode.DownArrow)||  Input.GetKeyUp(Option.Key2ndDown);

        PressUp =   Input.GetKey    (KeyCode.UpArrow  ) ||  Input.GetKey(Option.Key2ndUp);
        PressDown = Input.GetKey    (KeyCode.DownArrow) ||  Input.GetKey(Option.Key2ndDown);

        // KeyLR is rebuilt from scratch each frame: left alone gives -1, right alone gives 1, and
        // both held cancel to 0.
        KeyLR = InfoKey.PLS_NONE;

        if(Input.GetKey(KeyCode.LeftArrow) || Input.GetKey(Option.Key2ndLeft))
        {
            KeyLR = InfoKey.PLS_LEFT;
        }

        if(Input.GetKey(KeyCode.RightArrow) || Input.GetKey(Option.Key2ndRight))
        {
            if(KeyLR == InfoKey.PLS_LEFT)
            {
                KeyLR = InfoKey.PLS_NONE;
            }
            else
            {
                KeyLR = InfoKey.PLS_RIGHT;
            }
        }

        // ==============================
        // xbox 横
        // ==============================
        float horz = Input.GetAxis("Horizontal");

        // The stick counts only at 0.3 or more from center. For example, horz -0.5 after a
        // centered frame sets OnLeft and KeyLR to -1; holding it the next frame keeps KeyLR at -1
        // but no longer forces OnLeft. A stick reading overrides the keyboard KeyLR.
        if(Mathf.Abs(horz) >= BORDER_STICK)
        {
            if(horz < 0.0f)
            {
                if(KeyLRStick != InfoKey.PLS_LEFT)
                {
                    OnLeft = true;
                }

                KeyLRStick = InfoKey.PLS_LEFT;
                KeyLR = InfoKey.PLS_LEFT;
            }
            else
            {
                if(KeyLRStick != InfoKey.PLS_RIGHT)
                {
                    OnRight = true;
                }

                KeyLRStick = InfoKey.PLS_RIGHT;
                KeyLR = InfoKey.PLS_RIGHT;       
            }
        }
        else
        {
            // スティックを離した
            KeyLRStick = 0;
        }
        
        // ==============================
        // xbox 縦
        // ==============================
        float vert = Input.GetAxis("Vertical");

        if(Mathf.Abs(vert) >= BORDER_STICK)
        {
            if(vert < 0.0f)
            {
                if(KeyUDStick != InfoKey.PLS_DOWN)
                {
                    OnDown = true;
                }
                
                KeyUDStick = InfoKey.PLS_DOWN;
                PressDown = true;
            }
            else
            {
                if(KeyUDStick != InfoKey.PLS_UP)
                {
                    OnUp = true;
                }
                
                KeyUDStick = InfoKey.PLS_UP;
                PressUp = true;
            }
        }
        else
        {
            // スティックを離した
            if(KeyUDStick == InfoKey.PLS_UP)
            {
                OffUp = true;
            }
            else if(KeyUDStick == InfoKey.PLS_DOWN)
            {
                OffDown = true;
            }

            KeyUDStick = 0;
        }

    }


    // ボタンキー
    static public void CheckButtonKey()
    {
        // Escape and Return are fixed keys; the other buttons read their bindings from Option on
        // every call, so a rebind takes effect on the next Update.
        OnEsc =       Input.GetKeyDown(KeyCode.Escape);
        OnReturn =    Input.GetKeyDown(KeyCode.Return);

        OnAtk1  =     Input.GetKeyDown(Option.KeyAtk1);
        OnAtk2  =     Input.GetKeyDown(Option.KeyAtk2);
        OnShift =     Input.GetKeyDown(Option.KeyShift);
        OnMenu  =     Input.GetKeyDown(Option.KeyMenu);
        OnDog  =      Input.GetKeyDown(Option.KeyDog);

        PressAtk1   = Input.GetKey(Option.KeyAtk1);
        PressAtk2   = Input.GetKey(Option.KeyAtk2);
        PressShift  = Input.GetKey(Option.KeyShift);
        PressMenu   = Input.GetKey(Option.KeyMenu);

        OffShift    = Input.GetKeyUp(Option.KeyShift);
    }

    /// <summary>
    /// OnReturn and OffShift are not part of this check, so pressing only Return does not reset
    /// TimerNoKey.
    /// </summary>
    static bool CheckAnyKeyOn()
    {
        return (OnEsc  || OnAtk1 || OnAtk2 || OnShift || OnMenu || OnDog ||
                PressAtk1 || PressAtk2 || PressShift || PressMenu || OnUp ||
                OnDown || OnLeft || OnRight || PressUp || PressDown || KeyLR != 0.0f);
    }

    static public void ClearTimerNoKey()
    {
        TimerNoKey = 0.0f;
    }

// -----------------------------------
//
// キーコンフィグ
//
// -----------------------------------    

    // キー設定をデフォルトにする
    static public void SetKeyDefault()
    {
        // Writes the default bindings into Option; until something sets them, the Option key
        // properties hold KeyCode.None, the enum's default value.
        Option.KeyAtk1     = KeyCode.Z;
        Option.KeyAtk2     = KeyCode.X;
        Option.KeyShift    = KeyCode.LeftShift;
        Option.KeyMenu     = KeyCode.C;

        Option.Key2ndUp    = KeyCode.Keypad8;
        Option.Key2ndDown  = KeyCode.Keypad2;
        Option.Key2ndLeft  = KeyCode.Keypad4;
        Option.Key2ndRight = KeyCode.Keypad6;

        Option.KeyDog      = KeyCode.LeftControl;
    }

}
