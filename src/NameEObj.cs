/*
 * Provides object name strings as static readonly fields, each holding text identical to its field
 * name. They are grouped into general names and, after the heading comment, enemy names. A field
 * can be renamed without changing the string it holds, but editing the quoted text changes what
 * every user of the field compares against.
 */
using UnityEngine;

static public class NameEObj
{
    /// <summary>
    /// Because these are static readonly rather than const, the strings are read at run time and
    /// cannot appear as switch case labels or attribute arguments, which require compile-time
    /// constants.
    /// </summary>
    public static readonly string NoName = "NoName";
    public static readonly string Camera = "Camera";
    public static readonly string Player = "Player";

    // わんこ
    public static readonly string Wankosoba = "Wankosoba";

    /// <summary>
    /// Amane, YukiDra, Sizu and Maya come before the enemy heading, so they sit in the general
    /// group alongside Wankosoba.
    /// </summary>
    public static readonly string Amane = "Amane";
    public static readonly string YukiDra = "YukiDra";

    public static readonly string Sizu = "Sizu";
    public static readonly string Maya = "Maya";

// ----------
// 敵の名前
// ----------
    public static readonly string Kon01 = "Kon01";
    public static readonly string Kon02 = "Kon02";
    public static readonly string Usa01 = "Usa01";
    public static readonly string Usa03 = "Usa03";
    public static readonly string Gst01 = "Gst01";
    public static readonly string Usa04 = "Usa04";
    /// <summary>
    /// Usa04_2 is a separate string from Usa04; an exact-text comparison against Usa04 does not
    /// match it.
    /// </summary>
    public static readonly string Usa04_2 = "Usa04_2";
    public static readonly string Ktn01_Y = "Ktn01_Y";
    public static readonly string Ktn01_B = "Ktn01_B";
    public static readonly string ZGRS =    "ZGRS";
    public static readonly string Ekin =    "Ekin";
    public static readonly string ObkPwe =  "ObkPwe";
    public static readonly string Nek   =   "Nek";
    public static readonly string UsaGrass= "UsaGrass";
    public static readonly string Oss   =   "Oss";
    public static readonly string Oss02 =   "Oss02";
    public static readonly string Gry   =   "Gry";
    public static readonly string Obk01Ev = "Obk01Ev";
    public static readonly string Inu   =   "Inu";
    public static readonly string IOne  =   "IOne";
    public static readonly string ITwo  =   "ITwo";
    public static readonly string TTouhu =  "TTouhu";
    public static readonly string Ykw01 =   "Ykw01";
    public static readonly string Usa02 =   "Usa02";
    public static readonly string Kum01 =   "Kum01";
    public static readonly string Kum02 =   "Kum02";
    public static readonly string Znb   =   "Znb";
    public static readonly string Bnd01 =   "Bnd01";
    public static readonly string Bnd02 =   "Bnd02";
    public static readonly string Rga   =   "Rga";
    public static readonly string Ido   =   "Ido";
    public static readonly string Kpa   =   "Kpa";
    public static readonly string Ktg   =   "Ktg";
    public static readonly string Htm   =   "Htm";
    public static readonly string Pen01 =   "Pen01";
    public static readonly string Kit   =   "Kit";
    public static readonly string Spc   =   "Spc";
    public static readonly string Ic    =   "Ic";
    /// <summary>
    /// GateSCS3A02 is listed under the enemy heading; only its string value matters, not where it
    /// appears.
    /// </summary>
    public static readonly string GateSCS3A02 = "GateSCS3A02";
    public static readonly string Ho     =   "Ho";
    public static readonly string Tuno   =   "Tuno";
    public static readonly string Kdm   =   "Kdm";
    public static readonly string PenP01 =  "PenP01";
    public static readonly string PenP02 =  "PenP02";
    public static readonly string PenG01 =  "PenG01";
    public static readonly string PenG02 =  "PenG02";
    public static readonly string PenG03 =  "PenG03";
    public static readonly string Mgr    =  "Mgr";
    public static readonly string Smk01  =  "Smk01";
    public static readonly string Dmk01  =  "Dmk01";
    public static readonly string Dp     =  "Dp";
    public static readonly string Nco     =  "Nco";
    public static readonly string Mdni   =  "Mdni";
    public static readonly string Usa05  =  "Usa05";
    public static readonly string Nb     =  "Nb";
    public static readonly string Mmk    =  "Mmk";
    public static readonly string Mjo    =  "Mjo";
    public static readonly string Smr    =  "Smr";
    public static readonly string Zmk    =  "Zmk";
    public static readonly string Sru    =  "Sru";
    public static readonly string Ngo    =  "Ngo";
    public static readonly string Rbk    =  "Rbk";
    public static readonly string Usa06  =  "Usa06";
}
