/*
 * Keeps layer and sorting-layer names as strings and exposes each layer as an int property that
 * looks up its index with LayerMask.NameToLayer on every read. Each Str field and its property
 * must stay paired; the sorting-layer names have no index property.
 */
using UnityEngine;

static public class NameLyr
{
    // 文字列
    public static readonly string StrDefault       = "Default";
    public static readonly string StrBack          = "Back";
    public static readonly string StrPlayer        = "Player";
    public static readonly string StrPlayerPass    = "PlayerPass";
    public static readonly string StrEnemy         = "Enemy";
    public static readonly string StrEnemyPass     = "EnemyPass";
    public static readonly string StrEnemyThr      = "EnemyThr";
    public static readonly string StrAttckP        = "AttckP";
    public static readonly string StrAttckE        = "AttckE";
    public static readonly string StrAttckW        = "AttckW";
    public static readonly string StrPlayerInv     = "PlayerInv";
    public static readonly string StrEnemyDnf      = "EnemyDnf";
    public static readonly string StrEnemyGrd      = "EnemyGrd";
    public static readonly string StrEnemyEfcOnly  = "EnemyEfcOnly";
    public static readonly string StrPicture       = "Picture";
    
    // ソートレイヤー
    public static readonly string SR_BackObj       = "BackObj";
    /// <summary>
    /// SR_ names are sorting layers, which set draw order and form a separate list from physics
    /// layers, so NameToLayer does not apply to them.
    /// </summary>
    public static readonly string SR_ObjCharUD     = "ObjCharUD";
    public static readonly string SR_ObjectOV      = "ObjectOV";
 

    // プロパティ
    public static int Default        { get { return LayerMask.NameToLayer(StrDefault);} }
    /// <summary>
    /// NameToLayer returns -1 when the name is not defined in the project's layer settings, so a
    /// renamed layer shows up here as -1 rather than as an error.
    /// </summary>
    public static int Back           { get { return LayerMask.NameToLayer(StrBack);} }
    /// <summary>
    /// Each property returns a layer index, not a mask; a layer at index 9 needs 1 &lt;&lt; 9,
    /// which is 512, wherever a LayerMask is expected.
    /// </summary>
    public static int Player         { get { return LayerMask.NameToLayer(StrPlayer); } }
    public static int PlayerPass     { get { return LayerMask.NameToLayer(StrPlayerPass);}}
    public static int Enemy          { get { return LayerMask.NameToLayer(StrEnemy); }}
    public static int EnemyPass      { get { return LayerMask.NameToLayer(StrEnemyPass); }}
    public static int EnemyThr       { get { return LayerMask.NameToLayer(StrEnemyThr); }}
    public static int AttckP         { get { return LayerMask.NameToLayer(StrAttckP); }}
    public static int AttckE         { get { return LayerMask.NameToLayer(StrAttckE); }}
    public static int AttckW         { get { return LayerMask.NameToLayer(StrAttckW); }}
    public static int PlayerInv      { get { return LayerMask.NameToLayer(StrPlayerInv); }}
    public static int EnemyDnf        { get { return LayerMask.NameToLayer(StrEnemyDnf); } }
    public static int EnemyGrd      { get { return LayerMask.NameToLayer(StrEnemyGrd); } }
    public static int EnemyEfcOnly      { get { return LayerMask.NameToLayer(StrEnemyEfcOnly); } }
    public static int Picture        { get { return LayerMask.NameToLayer(StrPicture); } }
    
}
