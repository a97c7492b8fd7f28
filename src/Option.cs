/*
 * Holds player settings in static members: the game mode with its enemy stat multipliers, the
 * full-screen flag, BGM and SE volumes clamped to 0–100, and rebindable key codes read by InfoKey.
 * The mode is stored in SysData and read through GemeMode on each access, so the mode flags and
 * coefficients follow SysData. GetStrKeyName shortens KeyCode names for display.
 */
using UnityEngine;
using System.Collections.Generic;

static public class Option
{
    // 定数
    public static readonly int VER_OPTION = 2;   // 2 未満はキー設定を読まない (SaveDataCtrl.InputOption)
    public static readonly string UrlManual = "https://example.com/manual/";

    // ディクショナリ
    // KeyCode 名の短縮 (LeftShift → LShift、Keypad8 → Num8)
    private static readonly Dictionary<string,string> DictKeyName = new Dictionary<string,string> {
        { "Keypad", "Num" }, { "Alpha", "" }, { "JoystickButton", "Pad" },
        { "Left", "L" }, { "Right", "R" }, { "Control", "Ctrl" }
    };

    // ゲームモード
    public enum GemeModes
    {
        Immortal,
        Treat,
        Trick,
        Special
    }

    // =============================
    // getter
    // =============================
    public static float CoefModeEnmHP
    {
        get
        {
            // Special raises enemy HP by half (coefficient 1.5); every other mode leaves it at
            // 1.0.
            if(FlagSpecial)
            {
                return 1.5f;
            }

            return 1.0f;
        }
    }
    public static float CoefModeEnmAtk
    {
        get
        {
            if(FlagSpecial)
            {
                return 1.25f;
            }

            return 1.0f;
        }
    }

    // ==========================
    // ゲームモード
    // ==========================
    static public bool       FlagFullScreen { get; set; }

    /// <summary>
    /// Relies on the enum order Immortal 0, Treat 1, Trick 2, Special 3, so it is true for Trick
    /// and Special; reordering GemeModes changes its meaning.
    /// </summary>
    static public bool       FlagOVTreat    { get { return (int)GemeMode > (int)GemeModes.Treat; } }
    
    static public GemeModes  GemeMode
    {
        get { return SysData.GetGameMode(); }
        set { SysData.SetGameMode(value); }
    }
    
    static public bool       FlagImmortal   { get { return (GemeMode == GemeModes.Immortal); } }
    
    static public bool       FlagSpecial    { get { return (GemeMode == GemeModes.Special); } }

    // ==========================
    // 音量
    // ==========================
    static private float volumeBGM = 50.0f;
    static private float volumeSE = 50.0f;

    static public float VolumeBGM
    {
        get { return volumeBGM; }
        set
        {
            // Out-of-range values are clamped rather than rejected: setting 120 stores 100, and
            // setting -5 stores 0.
            if(value < 0.0f)
            {
                volumeBGM = 0.0f;
            }
            else if(value > 100.0f)
            {
                volumeBGM = 100.0f;
            }
            else
            {
                volumeBGM = value;
            }
        }
    }
    static public float VolumeSE
    {
        get { return volumeSE; }
        set
        {
            if(value < 0.0f)
            {
                volumeSE = 0.0f;
            }
            else if(value > 100.0f)
            {
                volumeSE = 100.0f;
            }
            else
            {
                volumeSE = value;
            }
        }
    }

    // ==========================
    // キー
    // ==========================
    // キー入力
    static public KeyCode  KeyAtk1    { get; set; }
    static public KeyCode  KeyAtk2    { get; set; }
    static public KeyCode KeyShift    { get; set; }
    static public KeyCode  KeyMenu    { get; set; }
    
    static public KeyCode  Key2ndUp   { get; set; }
    static public KeyCode  Key2ndDown { get; set; }
    static public KeyCode  Key2ndLeft { get; set; }
    static public KeyCode  Key2ndRight{ get; set; }
    
    static public KeyCode  KeyDog     { get; set; }

    // =============================
    // メソッド
    // =============================
    static public float GetNumVolumeBGM()
    {
        // Turns the 0–100 setting into a 0–1 factor, so 75 gives 0.75.
        return (VolumeBGM * 0.01f);
    }

    static public float GetNumVolumeSE()
    {
        return (VolumeSE * 0.01f);
    }


    // キー名
    static public string GetStrKeyName(string keyName,int len, bool flagEnd2)
    {
        string str = keyName;

        // Each dictionary key is replaced wherever it appears, so LeftShift becomes LShift,
        // LeftControl becomes LCtrl, and Alpha1 becomes 1.
        foreach(KeyValuePair<string, string> kv in DictKeyName)
        {
            str = str.Replace(kv.Key,kv.Value);
        }

        // Truncates only when the name is longer than len. With flagEnd2 the last two characters
        // are kept: Joystick1Button15 with len 8 becomes Joysti plus 15, giving Joysti15. If len
        // is below 2 it cuts plainly, and a negative len makes Substring throw.
        if (str.Length > len)
        {
            if (flagEnd2 && len >= 2 && str.Length >= 2)
            {
                str = str.Substring(0, len - 2) + str.Substring(str.Length - 2, 2);
            }
            else
            {
                str = str.Substring(0, len);
            }
        }

        return str;
    }

    static public string GetStrKeyNameMG(string keyName)
    {
        // Eight characters is the limit used here; GetStrKeyNameEV uses ten, and neither keeps the
        // two-character ending.
        return GetStrKeyName(keyName,8,false);
    }

    static public string GetStrKeyNameEV(string keyName)
    {
        return GetStrKeyName(keyName,10,false);
    }
}
