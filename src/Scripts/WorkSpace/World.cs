/*
 * Holds shared world constants (map sizes, vertical positions, wall bounds), a 360-entry
 * sine/cosine table, and settings that other code changes at runtime: area size, an FPS boost
 * factor and the current DNF height. Init must run before TableRound is read, or every entry is
 * still a zero vector.
 */
using System;
using UnityEngine;

public static class World
{
    public static readonly float TIME_LOW_FPS = 0.03334f;
    public static readonly float TIME_WNG_FPS = 1f / 20f;
    public static float BoostFPS { get; private set; }

    public static readonly float MARGIN_CAMERA = 0.1f;
    public static readonly float MARGIN_CAMERA_HALF = 0.05f;

    public static readonly float SIZE_1MAP = 12.8f;
    public static readonly float SIZE_2MAP = SIZE_1MAP * 2;
    public static readonly float SIZE_3MAP = SIZE_1MAP * 3;
    public static readonly float SIZE_HALFMAP = 6.4f;
    public static readonly float SIZE_MAP3P4 = 9.6f;
    /// <summary>
    /// Seven map widths: 7 × 12.8 = 89.6.
    /// </summary>
    public static readonly float SIZE_MAPMAX = SIZE_1MAP * 7;

    public static readonly float POS_BTM_Y_CENTER = -3.15f;
    public static readonly float POS_BTM_Y = -2.85f;
    public static readonly float POS_DNF_Y = -2.2f;
    public static readonly float POS_DNF_Y_LOW = -2.5f;
    /// <summary>
    /// Equals -2.85 - (-2.2) = -0.65.
    /// </summary>
    public static readonly float OFFSET_DNF = POS_BTM_Y - POS_DNF_Y;


    public static readonly float POS_DLINE_Y = -8.1f;

    public static readonly float POS_WALLSD_T = 16f;
    public static readonly float POS_WALLSD_B = -8.6f;
    public static readonly float POS_WALLSD_L = -17f;
    public static readonly float POS_WALLSD_R = 94f;

    public static readonly float DOX_PLAYER_R = 4.5f;
    public static readonly float DOX_GATE_R = 5.5f;
    public static readonly float POS_TREE_Y = 0.825f;
    public static readonly int NUM_TABLE_ROUND = 360;
    public static readonly string RETURN = "\n";
    public static readonly string RETURN2 = RETURN + RETURN;
    public static float PosNowDNFY { get; private set; } = POS_DNF_Y;
    private static bool flagInit = false;

    private static Vector2[] posCoef = new Vector2[NUM_TABLE_ROUND];

    public static bool FlagInit
    {
        get
        {
            return flagInit;
        }
    }

    /// <summary>
    /// Returns the shared array itself, so a caller's writes change the table for everyone.
    /// </summary>
    public static Vector2[] TableRound
    {
        get
        {
            return posCoef;
        }
    }

    public static int AreaSize { get; private set; }

    public static float AreaRangeMax
    {
        get
        {
            // Span from the first map to the last. AreaSize 3 gives 2 × 12.8 = 25.6, and AreaSize
            // 0 gives -12.8.
            return ((AreaSize - 1) * SIZE_1MAP);
        }
    }

    public static void Init()
    {
        float rx, ry;

        for (int i = 0; i < NUM_TABLE_ROUND; i++)
        {
            // Entry i is (sin, cos) of i degrees, and the constant converts degrees to radians.
            // Index 0 is (0, 1) and index 90 is (1, 0).
            rx = (float)Math.Sin(0.017453292519943295 * i);
            ry = (float)Math.Cos(0.017453292519943295 * i);

            posCoef[i] = new Vector2(rx, ry);
            flagInit = true;
        }
    }


    public static void SetAreaSize(int size)
    {
        AreaSize = size;
    }

    /// <summary>
    /// Caps the factor at 3 but sets no lower bound.
    /// </summary>
    public static void SetBoostFPS(float fb)
    {
        if(fb > 3f)
        {
            fb = 3f;
        }

        BoostFPS = fb;
    }

    public static float GetBoostFPSVal(float baseVal)
    {
        float ret = baseVal;
        // A factor of 0, the default, means no boost, so baseVal comes back unchanged; a factor of
        // 2 doubles it.
        if(BoostFPS != 0)
        {
            ret = baseVal * BoostFPS;
        }

        return ret;
    }

    public static void SetPosNowDNFY(bool setLow)
    {
        PosNowDNFY = (!setLow) ? POS_DNF_Y : POS_DNF_Y_LOW;
    }
}
