/*
 * Builds the ordered action scripts for the SY08 weapon's six attacks. GetListAtkInfo first fills
 * the two picture-info fields through SetPictInfo. It then creates one AtkInfo per attack and
 * appends actions to its ListAction in playback order: an animation id, sounds, float waits,
 * effect spawns carrying EfcInfo hit data, moves, and cancel or through-state switches. In each
 * attack the float waits add up to that attack's TIME_ATK constant, because the closing restTime
 * is derived from the earlier waits. Entries are appended in a fixed order: attack 70, attack 71,
 * three variants of attack 72, then a second attack 71.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 武器SY08：弾けるハサミ
/// </summary>
public class EqSY08 : EqInfoBase
{
    // <static>.
    /// <summary>攻撃0.70の時間</summary>
    private static readonly float TIME_ATK70 = 1.183f;
    /// <summary>攻撃0.70Aの時間：効果音</summary>
    private static readonly float TIME_SHOT_ATK70A = 0.417f;
    /// <summary>攻撃0.70Bの時間：効果音</summary>
    private static readonly float TIME_SHOT_ATK70B = 0.517f;

    /// <summary>攻撃0.71の時間</summary>
    private static readonly float TIME_ATK71 = 0.517f;
    /// <summary>攻撃0.71の時間：効果音</summary>
    private static readonly float TIME_SHOT_ATK71 = 0.217f;

    /// <summary>攻撃0.72の時間</summary>
    private static readonly float TIME_ATK72 = 0.267f;
    /// <summary>攻撃0.72の時間：効果音</summary>
    private static readonly float TIME_SHOT_ATK72 = 6f / 60;

    /// <summary>
    /// 攻撃キー１情報.
    /// </summary>
    public static readonly AtkKeyInfo AtkKey1Info = new AtkKeyInfo(
        BtnOpes.Manual,
        new List<int>() { 2, 3 },
        NON_FKEY_COMB, 4);
    /// <summary>
    /// 攻撃キー２情報.
    /// </summary>
    public static readonly AtkKeyInfo AtkKey2Info = new AtkKeyInfo(
        BtnOpes.Manual, new List<int>() { 0 },
        1, 5);

    // <public>.
    //-----プレファブ--------------------------------
    /// <summary>A小説縮小効果</summary>
    public GameObject efcSYAtk70A;
    /// <summary>B小説縮小効果</summary>
    public GameObject efcSYAtk70B;
    /// <summary>小説乱舞効果</summary>
    public GameObject efcSYAtk70;
    /// <summary>カラスを生く効果</summary>
    public GameObject efcSYAtk71;
    /// <summary>ハサミを向く効果ブルー</summary>
    public GameObject efcCuterP;
    /// <summary>ハサミを向く効果レッド</summary>
    public GameObject efcCuterP2;

    /// <summary>エネルギー吸収</summary>
    public GameObject efcGain01;

    /// <summary>攻撃０.72の音</summary>
    public GameObject seSwish1;
    /// <summary>攻撃０.70の音</summary>
    public GameObject seKitAtk1;
    /// <summary>攻撃０.71の音</summary>
    public GameObject seKitAtk2;

    /// <summary>
    /// 攻撃情報リストの取得.
    /// </summary>
    /// <returns>攻撃情報リスト</returns>
    public override List<ObjWAtk.AtkInfo> GetListAtkInfo()
    {
        // Runs first so PI_GAIN01_H_M and PI_GAIN01_V_M are set up before attack 70 hands them to
        // its picture actions; every call re-applies the same arguments.
        SetPictInfo();

        List<ObjWAtk.AtkInfo> listAtkInfo = new List<ObjWAtk.AtkInfo>();

        // 通常攻撃70.
        ObjWAtk.AtkInfo atkInfo70 = new ObjWAtk.AtkInfo();

        atkInfo70.ListAction.Add(new ObjWAtk.AtkAction((int)AtkAnms.MRMS1));

        atkInfo70.ListAction.Add(new ObjWAtk.AtkAction(seKitAtk1));

        // The first wait of 0.417 s places the first slash effect, efcSYAtk70A, at the
        // TIME_SHOT_ATK70A mark.
        atkInfo70.ListAction.Add(new ObjWAtk.AtkAction(TIME_SHOT_ATK70A));

        // 小説エフェクト.
        EfcData.EfcInfo atkInfo70Main = new EfcData.EfcInfo(
            EfcData.attribute.slash, ObjShake.Impacts.low,
            new Vector2(3f, 0f), 7f, EfcData.StopPwrs.light, true);
        atkInfo70.ListAction.Add(new ObjWAtk.AtkAction(
            efcSYAtk70A, new Vector2(0.25f, 0.75f), atkInfo70Main));

        // Waits only the gap between the two marks, 0.517 - 0.417 = 0.1 s, because the earlier
        // wait has already been spent; the second hit then lands with a mid impact and a heavy
        // stop.
        atkInfo70.ListAction.Add(new ObjWAtk.AtkAction(TIME_SHOT_ATK70B - TIME_SHOT_ATK70A));

        // 小説エフェクト.
        atkInfo70Main = new EfcData.EfcInfo(
            EfcData.attribute.slash, ObjShake.Impacts.mid,
            new Vector2(-2f, 0f), 10f, EfcData.StopPwrs.heavy, true);
        atkInfo70.ListAction.Add(new ObjWAtk.AtkAction(
            efcSYAtk70B, new Vector2(1.88f, -0.78f), atkInfo70Main));

        // Cancelling stays Possible from here until the None switch that follows the three
        // efcSYAtk70 spawns.
        atkInfo70.ListAction.Add(new ObjWAtk.AtkAction(ObjWAtk.StateCancels.Possible));

        // 横ピクチャ.
        atkInfo70.ListAction.Add(new ObjWAtk.AtkAction(efcGain01, PI_GAIN01_H_M));

        // Falls between the horizontal and vertical pictures; this 0.15 s is part of the 0.6 s
        // subtracted in restTime below.
        atkInfo70.ListAction.Add(new ObjWAtk.AtkAction(0.15f));

        // 縦ピクチャ.
        atkInfo70.ListAction.Add(new ObjWAtk.AtkAction(efcGain01, PI_GAIN01_V_M));

        // 小説エフェクト.
        atkInfo70Main = new EfcData.EfcInfo(
            EfcData.attribute.slash, ObjShake.Impacts.low,
            Vector2.zero, 6f, EfcData.StopPwrs.light, true);
        // A 0.05 s wait (stored as 0.049999997) before the first of three efcSYAtk70 spawns. The
        // same atkInfo70Main instance goes to all three, whose y steps from -0.4 to -0.2 to 0 with
        // 0.2 s between them.
        atkInfo70.ListAction.Add(new ObjWAtk.AtkAction(0.049999997f));
        atkInfo70.ListAction.Add(new ObjWAtk.AtkAction(
            efcSYAtk70, new Vector2(1.9f, -0.4f), atkInfo70Main));

        atkInfo70.ListAction.Add(new ObjWAtk.AtkAction(0.2f));
        atkInfo70.ListAction.Add(new ObjWAtk.AtkAction(
            efcSYAtk70, new Vector2(1.9f, -0.2f), atkInfo70Main));

        atkInfo70.ListAction.Add(new ObjWAtk.AtkAction(0.2f));
        atkInfo70.ListAction.Add(new ObjWAtk.AtkAction(
            efcSYAtk70, new Vector2(1.9f, 0f), atkInfo70Main));

        atkInfo70.ListAction.Add(new ObjWAtk.AtkAction(ObjWAtk.StateCancels.None));

        // The 0.6 is the sum of the hard-coded waits after shot B: 0.15 + 0.05 + 0.2 + 0.2.
        // Worked: 1.183 - 0.517 - 0.6 = 0.066 s, so the waits in attack 70 total 1.183 s; changing
        // any of those four waits without changing this 0.6 alters the attack's length.
        float restTime = TIME_ATK70 - TIME_SHOT_ATK70B - 0.6f;
        atkInfo70.ListAction.Add(new ObjWAtk.AtkAction(restTime));

        listAtkInfo.Add(atkInfo70);

        // 通常攻撃71.
        ObjWAtk.AtkInfo atkInfo71 = new ObjWAtk.AtkInfo();

        // Attack 71 plays seKitAtk2 twice, 0.117 s apart, then moves by (12.5, 0) before its
        // slash.
        atkInfo71.ListAction.Add(new ObjWAtk.AtkAction((int)AtkAnms.MRMS2));

        atkInfo71.ListAction.Add(new ObjWAtk.AtkAction(seKitAtk2));

        atkInfo71.ListAction.Add(new ObjWAtk.AtkAction(0.117f));

        atkInfo71.ListAction.Add(new ObjWAtk.AtkAction(seKitAtk2));

        atkInfo71.ListAction.Add(new ObjWAtk.AtkAction(new Vector2(12.5f, 0f), ObjWAtk.Kinds.move));

        // Remaining time to the shot mark after the 0.117 s wait above: 0.217 - 0.117 = 0.1 s.
        atkInfo71.ListAction.Add(new ObjWAtk.AtkAction(TIME_SHOT_ATK71 - 0.117f));

        // 小説エフェクト.
        atkInfo70Main = new EfcData.EfcInfo(
            EfcData.attribute.slash, ObjShake.Impacts.low,
            new Vector2(3f, 0f), 15f, EfcData.StopPwrs.light, true);
        atkInfo71.ListAction.Add(new ObjWAtk.AtkAction(
            efcSYAtk71, new Vector2(1.1f, -0.35f), atkInfo70Main));

        // 0.517 - 0.217 = 0.3 s, which brings attack 71 to 0.517 s in total.
        restTime = TIME_ATK71 - TIME_SHOT_ATK71;
        atkInfo71.ListAction.Add(new ObjWAtk.AtkAction(restTime));

        listAtkInfo.Add(atkInfo71);

        // 通常攻撃72１.
        ObjWAtk.AtkInfo atkInfo72 = new ObjWAtk.AtkInfo();

        // 連鎖が可能なら格闘着地アニメも待機.
        atkInfo72.SetFlagWaitChainAnm();

        // The three attack 72 variants share their timing: a 0.1 s wait from 6f / 60, then 0.267 -
        // 0.1 = 0.167 s. They differ in animation, stop strength, spawned prefab and the last
        // Vector2 argument.
        atkInfo72.ListAction.Add(new ObjWAtk.AtkAction((int)AtkAnms.SwingHandB3));

        // 効果音.
        atkInfo72.ListAction.Add(new ObjWAtk.AtkAction(seSwish1));

        atkInfo72.ListAction.Add(new ObjWAtk.AtkAction(TIME_SHOT_ATK72));

        // ハサミを向くエフェクト.
        atkInfo70Main = new EfcData.EfcInfo(
            EfcData.attribute.slash, ObjShake.Impacts.low,
            new Vector2(1f, 0f), 5f, EfcData.StopPwrs.none, false);
        // Unlike variants two and three, this variant uses StopPwrs.none; its trailing (8, 0.2) is
        // mirrored by (8, -0.2) in variant two.
        atkInfo72.ListAction.Add(new ObjWAtk.AtkAction(
            efcCuterP, new Vector2(0.8f, -0.42f), atkInfo70Main, new Vector2(8f, 0.2f)));

        restTime = TIME_ATK72 - TIME_SHOT_ATK72;
        atkInfo72.ListAction.Add(new ObjWAtk.AtkAction(restTime));

        listAtkInfo.Add(atkInfo72);

        // 通常攻撃72２.
        atkInfo72 = new ObjWAtk.AtkInfo();

        // 連鎖が可能なら格闘着地アニメも待機.
        atkInfo72.SetFlagWaitChainAnm();

        atkInfo72.ListAction.Add(new ObjWAtk.AtkAction((int)AtkAnms.SwingHandF3));

        // 効果音.
        atkInfo72.ListAction.Add(new ObjWAtk.AtkAction(seSwish1));

        atkInfo72.ListAction.Add(new ObjWAtk.AtkAction(TIME_SHOT_ATK72));

        // ハサミを向くエフェクト.
        atkInfo70Main = new EfcData.EfcInfo(
            EfcData.attribute.slash, ObjShake.Impacts.low,
            new Vector2(1f, 0f), 5f, EfcData.StopPwrs.light, false);
        atkInfo72.ListAction.Add(new ObjWAtk.AtkAction(
            efcCuterP, new Vector2(0.8f, -0.45f), atkInfo70Main, new Vector2(8f, -0.2f)));

        restTime = TIME_ATK72 - TIME_SHOT_ATK72;
        atkInfo72.ListAction.Add(new ObjWAtk.AtkAction(restTime));

        listAtkInfo.Add(atkInfo72);

        // 通常攻撃72３.
        atkInfo72 = new ObjWAtk.AtkInfo();

        // 連鎖が可能なら格闘着地アニメも待機.
        atkInfo72.SetFlagWaitChainAnm();

        atkInfo72.ListAction.Add(new ObjWAtk.AtkAction((int)AtkAnms.SwingHandB3));

        // 効果音.
        atkInfo72.ListAction.Add(new ObjWAtk.AtkAction(seSwish1));

        atkInfo72.ListAction.Add(new ObjWAtk.AtkAction(TIME_SHOT_ATK72));

        // ハサミを向くエフェクト.
        atkInfo70Main = new EfcData.EfcInfo(
            EfcData.attribute.slash, ObjShake.Impacts.low,
            new Vector2(1f, 0f), 5f, EfcData.StopPwrs.light, false);
        // Three efcCuterP2 spawns with no wait between them, so they are queued at the same moment
        // and differ only in the x of the last argument: 7, 8 and 9.
        atkInfo72.ListAction.Add(new ObjWAtk.AtkAction(
            efcCuterP2, new Vector2(0.8f, -0.42f), atkInfo70Main, new Vector2(7f, 0f)));

        atkInfo72.ListAction.Add(new ObjWAtk.AtkAction(
            efcCuterP2, new Vector2(0.8f, -0.42f), atkInfo70Main, new Vector2(8f, 0f)));

        atkInfo72.ListAction.Add(new ObjWAtk.AtkAction(
            efcCuterP2, new Vector2(0.8f, -0.42f), atkInfo70Main, new Vector2(9f, 0f)));

        restTime = TIME_ATK72 - TIME_SHOT_ATK72;
        atkInfo72.ListAction.Add(new ObjWAtk.AtkAction(restTime));

        listAtkInfo.Add(atkInfo72);

        // 通常攻撃71.
        atkInfo71 = new ObjWAtk.AtkInfo();

        // A second copy of attack 71 that moves by (17.5, 0) instead of (12.5, 0) and is wrapped
        // in a through state.
        atkInfo71.ListAction.Add(new ObjWAtk.AtkAction((int)AtkAnms.MRMS2));

        atkInfo71.ListAction.Add(new ObjWAtk.AtkAction(seKitAtk2));

        atkInfo71.ListAction.Add(new ObjWAtk.AtkAction(0.117f));

        atkInfo71.ListAction.Add(new ObjWAtk.AtkAction(seKitAtk2));

        atkInfo71.ListAction.Add(new ObjWAtk.AtkAction(new Vector2(17.5f, 0f), ObjWAtk.Kinds.move));

        // The through state is switched on here, before the wait and the slash, and switched off
        // only by the matching false action at the end of this attack.
        atkInfo71.ListAction.Add(new ObjWAtk.AtkAction(ObjWAtk.State.through, true));

        atkInfo71.ListAction.Add(new ObjWAtk.AtkAction(TIME_SHOT_ATK71 - 0.117f));

        // 小説エフェクト.
        atkInfo70Main = new EfcData.EfcInfo(
            EfcData.attribute.slash, ObjShake.Impacts.low,
            new Vector2(3f, 0f), 15f, EfcData.StopPwrs.light, true);
        atkInfo71.ListAction.Add(new ObjWAtk.AtkAction(
            efcSYAtk71, new Vector2(1.1f, -0.35f), atkInfo70Main));

        restTime = TIME_ATK71 - TIME_SHOT_ATK71;
        atkInfo71.ListAction.Add(new ObjWAtk.AtkAction(restTime));

        atkInfo71.ListAction.Add(new ObjWAtk.AtkAction(ObjWAtk.State.through, false));

        listAtkInfo.Add(atkInfo71);

        return listAtkInfo;
    }

    // <private>.
    //--------ピクチャ情報-------------
    private PictData.PictInfo PI_GAIN01_H_M = new PictData.PictInfo();
    /// <summary>
    /// This field and PI_GAIN01_H_M get their values from SetPictInfo, not here; until it runs they
    /// hold a default-constructed PictInfo.
    /// </summary>
    private PictData.PictInfo PI_GAIN01_V_M = new PictData.PictInfo();

    /// <summary>
    ///ピクチャ情報の設定.
    /// </summary>
    private void SetPictInfo()
    {
        // Both picture infos share the position (0.2, -0.3) and the 0.5 and true arguments; only
        // the integer differs, -20 for horizontal and 70 for vertical.
        PI_GAIN01_H_M.Init(new Vector2(0.2f, -0.3f), -20, 0.5f, true);
        PI_GAIN01_V_M.Init(new Vector2(0.2f, -0.3f), 70, 0.5f, true);
    }
}
