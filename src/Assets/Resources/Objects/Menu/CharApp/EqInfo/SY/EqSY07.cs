/*
 * Builds the ordered action scripts for the SY07 weapon's eight attacks and supplies GetPosRound,
 * a wrap-around lookup into World.TableRound. GetListAtkInfo first initializes four picture-info
 * fields through SetPictInfo. It then appends to each attack's ListAction, in playback order, an
 * animation id, sounds, float waits, effect spawns with EfcInfo hit data, moves, AtkActionInspi
 * entries and cancel switches. Attack 63 calls GetPosRound inside a nested loop to lay out a ring
 * of efcBlue spawns. The restTime local is shared across attacks and is not reassigned before
 * every use, so the value a wait reads comes from the last assignment above it.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 武器SY07：開く禁書
/// </summary>
public class EqSY07 : EqInfoBase
{
    // <static>.
    /// <summary>攻撃0.60の時間</summary>
    private static readonly float TIME_ATK60 = 0.433f;
    /// <summary>攻撃0.60の時間：効果音</summary>
    private static readonly float TIME_SHOT_ATK60 = 6f / 60;

    /// <summary>攻撃0.61の時間</summary>
    private static readonly float TIME_ATK61 = 0.417f;
    /// <summary>攻撃0.61の時間：効果音</summary>
    private static readonly float TIME_SHOT_ATK61 = 0f / 60;
    /// <summary>攻撃0.62の時間</summary>
    private static readonly float TIME_ATK62 = 0.417f;
    /// <summary>攻撃0.62の時間：効果音</summary>
    private static readonly float TIME_SHOT_ATK62 = 0f / 60;
    /// <summary>攻撃0.63の時間：効果音</summary>
    private static readonly float TIME_SHOT_ATK63 = 0.183f;

    /// <summary>攻撃0.64の時間</summary>
    private static readonly float TIME_ATK64 = 0.517f;
    /// <summary>攻撃0.64の時間：効果音</summary>
    private static readonly float TIME_SHOT_ATK64 = 6f / 60;

    /// <summary>攻撃0.65の時間</summary>
    private static readonly float TIME_ATK65 = 69f / 60;
    /// <summary>攻撃0.65の時間：効果音</summary>
    private static readonly float TIME_SHOT_ATK65 = 0.85f;
    /// <summary>攻撃0.65の時間：前</summary>
    private static readonly float TIME_PICT_ATK65 = 6f / 60;

    /// <summary>攻撃0.66の時間</summary>
    private static readonly float TIME_ATK66 = 0.517f;
    /// <summary>攻撃0.66の時間：効果音</summary>
    private static readonly float TIME_SHOT_ATK66 = 0f / 60;

    /// <summary>
    /// 攻撃キー１情報.
    /// </summary>
    public static readonly AtkKeyInfo AtkKey1Info = new AtkKeyInfo(
        BtnOpes.Manual,
        new List<int>() { 0, 1, 2, 3 },
        4, 7);
    /// <summary>
    /// 攻撃キー２情報.
    /// </summary>
    public static readonly AtkKeyInfo AtkKey2Info = new AtkKeyInfo(
        BtnOpes.Manual,
        new List<int>() { 5, 6 },
        NON_FKEY_COMB, 6);

    // <public>.
    //-----プレファブ--------------------------------
    /// <summary>小説縮小効果</summary>
    public GameObject efcSYAtk60;
    /// <summary>小説縮小効果</summary>
    public GameObject efcSYAtk61;
    /// <summary>小説縮小効果</summary>
    public GameObject efcSYAtk62;
    /// <summary>ブルー</summary>
    public GameObject efcBlue;
    /// <summary>ブルーファイナル</summary>
    public GameObject efcNczm;
    /// <summary>ブルーファイナル</summary>
    public GameObject efcKszm;

    /// <summary>エネルギー吸収</summary>
    public GameObject efcGain01;

    /// <summary>小説攻撃音</summary>
    public GameObject seBookAt1;
    /// <summary>小説攻撃音</summary>
    public GameObject seBookAt2;
    /// <summary>ブルーの発生音</summary>
    public GameObject seShotBlue;
    /// <summary>ブルーファイナルの発生音</summary>
    public GameObject seNkzm;
    /// <summary>ラクリマジェリーシアターの発生音</summary>
    public GameObject seKszm;

    /// <summary>
    /// 攻撃情報リストの取得.
    /// </summary>
    /// <returns>攻撃情報リスト</returns>
    public override List<ObjWAtk.AtkInfo> GetListAtkInfo()
    {
        // Must come before any use of the four PI_GAIN01 fields below; attacks 63 and 65 pass them
        // to picture actions.
        SetPictInfo();

        List<ObjWAtk.AtkInfo> listAtkInfo = new List<ObjWAtk.AtkInfo>();

        // 通常攻撃60.
        ObjWAtk.AtkInfo atkInfo60 = new ObjWAtk.AtkInfo();

        // 連鎖が可能なら格闘着地アニメも待機.
        atkInfo60.SetFlagWaitChainAnm();

        atkInfo60.ListAction.Add(new ObjWAtk.AtkAction((int)AtkAnms.BookAtk1));

        // 効果音.
        atkInfo60.ListAction.Add(new ObjWAtk.AtkAction(seBookAt1));

        // The wait is 6f / 60 = 0.1 s to the hit, followed by 0.433 - 0.1 = 0.333 s of rest, so
        // attack 60 lasts 0.433 s.
        atkInfo60.ListAction.Add(new ObjWAtk.AtkAction(TIME_SHOT_ATK60));

        // 小説エフェクト.
        EfcData.EfcInfo atkInfo60Main = new EfcData.EfcInfo(
            EfcData.attribute.blow, ObjShake.Impacts.low,
            new Vector2(3f, 0f), 15f, EfcData.StopPwrs.light, true);
        atkInfo60.ListAction.Add(new ObjWAtk.AtkAction(
            efcSYAtk60, new Vector2(1.25f, -0.3f), atkInfo60Main));

        float restTime = TIME_ATK60 - TIME_SHOT_ATK60;
        atkInfo60.ListAction.Add(new ObjWAtk.AtkAction(restTime));

        listAtkInfo.Add(atkInfo60);

        // 通常攻撃61.
        ObjWAtk.AtkInfo atkInfo61 = new ObjWAtk.AtkInfo();

        // 連鎖が可能なら格闘着地アニメも待機.
        atkInfo61.SetFlagWaitChainAnm();

        atkInfo61.ListAction.Add(new ObjWAtk.AtkAction((int)AtkAnms.BookAtk2));

        // TIME_SHOT_ATK61 is 0, so the effect and seBookAt2 are queued at once and the whole 0.417
        // s follows as restTime; here the sound comes after the effect, unlike in attack 60.
        atkInfo61.ListAction.Add(new ObjWAtk.AtkAction(TIME_SHOT_ATK61));

        // 小説エフェクト.
        EfcData.EfcInfo atkInfo61Main = new EfcData.EfcInfo(
            EfcData.attribute.blow, ObjShake.Impacts.low,
            new Vector2(4f, 0f), 15f, EfcData.StopPwrs.light, true);
        atkInfo61.ListAction.Add(new ObjWAtk.AtkAction(
            efcSYAtk61, new Vector2(1.2f, -0.35f), atkInfo61Main));

        // 効果音.
        atkInfo61.ListAction.Add(new ObjWAtk.AtkAction(seBookAt2));

        restTime = TIME_ATK61 - TIME_SHOT_ATK61;
        atkInfo61.ListAction.Add(new ObjWAtk.AtkAction(restTime));

        listAtkInfo.Add(atkInfo61);

        // 通常攻撃62.
        ObjWAtk.AtkInfo atkInfo62 = new ObjWAtk.AtkInfo();

        // 連鎖が可能なら格闘着地アニメも待機.
        atkInfo62.SetFlagWaitChainAnm();

        atkInfo62.ListAction.Add(new ObjWAtk.AtkAction((int)AtkAnms.BookAtk3));

        // The same zero-length wait as attack 61; the effect uses Vector2.zero in its EfcInfo and
        // is followed by a 0.417 s rest.
        atkInfo62.ListAction.Add(new ObjWAtk.AtkAction(TIME_SHOT_ATK62));

        // 小説エフェクト.
        EfcData.EfcInfo atkInfo62Main = new EfcData.EfcInfo(
            EfcData.attribute.blow, ObjShake.Impacts.low,
            Vector2.zero, 15f, EfcData.StopPwrs.light, true);
        atkInfo62.ListAction.Add(new ObjWAtk.AtkAction(
            efcSYAtk62, new Vector2(0f, -0.44f), atkInfo62Main));

        // 効果音.
        atkInfo62.ListAction.Add(new ObjWAtk.AtkAction(seBookAt2));

        restTime = TIME_ATK62 - TIME_SHOT_ATK62;
        atkInfo62.ListAction.Add(new ObjWAtk.AtkAction(restTime));

        listAtkInfo.Add(atkInfo62);

        // 特殊攻撃63.
        ObjWAtk.AtkInfo atkInfo63 = new ObjWAtk.AtkInfo();

        // Unlike attacks 60–62, attack 63 makes no SetFlagWaitChainAnm call.
        atkInfo63.ListAction.Add(new ObjWAtk.AtkAction((int)AtkAnms.BookAtk4));

        // ここから中断可能になる
        atkInfo63.ListAction.Add(new ObjWAtk.AtkAction(ObjWAtk.StateCancels.Possible));

        // 横ピクチャ.
        atkInfo63.ListAction.Add(new ObjWAtk.AtkAction(efcGain01, PI_GAIN01_H_B));

        // This 0.15 s between the pictures is subtracted from TIME_SHOT_ATK63 in the next wait:
        // 0.183 - 0.15 = 0.033 s.
        atkInfo63.ListAction.Add(new ObjWAtk.AtkAction(0.15f));

        // 縦ピクチャ.
        atkInfo63.ListAction.Add(new ObjWAtk.AtkAction(efcGain01, PI_GAIN01_V_B));

        // 攻撃終了待ち.
        atkInfo63.ListAction.Add(new ObjWAtk.AtkAction(TIME_SHOT_ATK63 - 0.15f));

        // A single cold EfcInfo instance is reused by every efcBlue spawn in the loop. Assigning
        // it to atkInfo60Main rebinds the variable only, so attack 60 keeps its own instance.
        atkInfo60Main = new EfcData.EfcInfo(
            EfcData.attribute.cold, ObjShake.Impacts.low,
            Vector2.zero, 1.5f, EfcData.StopPwrs.none, false);

        // nIndex runs 0, 9, …, 171, which is 20 steps. Each step adds 5 radii × 2 directions = 10
        // efcBlue spawns, one seShotBlue and a 0.08 s wait, giving 200 spawns and 1.6 s of waits
        // in all.
        for (int nIndex = 0; nIndex <= 171; nIndex += 9)
        {
            Vector2 posA = GetPosRound(nIndex);
            // The negated index mirrors posA and is wrapped by GetPosRound; for example, nIndex 9
            // reads index -18, which becomes NUM_TABLE_ROUND - 18.
            Vector2 posB = GetPosRound(-(nIndex + 9));
            for (int nIndex2 = 0; nIndex2 < 5; nIndex2++)
            {
                // The radius multiplier takes the values 5, 6, 7, 8 and 9 and scales the table
                // entry into the last Vector2 argument, so each direction gets five spawns at
                // growing scale.
                float wRadix = 5f + (nIndex2 * 1f);
                // The spawn offset (-0.03, 1.55) is the same position the PI_GAIN01_H_B and
                // PI_GAIN01_V_B pictures use.
                atkInfo63.ListAction.Add(new ObjWAtk.AtkAction(
                    efcBlue, new Vector2(-0.03f, 1.55f), atkInfo60Main,
                    new Vector2(wRadix * posA.x, wRadix * posA.y)));
                atkInfo63.ListAction.Add(new ObjWAtk.AtkAction(
                    efcBlue, new Vector2(-0.03f, 1.55f), atkInfo60Main,
                    new Vector2(wRadix * posB.x, wRadix * posB.y)));
            }
            // 効果音.
            atkInfo63.ListAction.Add(new ObjWAtk.AtkAction(seShotBlue));

            atkInfo63.ListAction.Add(new ObjWAtk.AtkAction(0.08f));
        }

        // ここから中断不可能
        atkInfo63.ListAction.Add(new ObjWAtk.AtkAction(ObjWAtk.StateCancels.None));

        // restTime here still holds the value last set for attack 62, 0.417 s, because attack 63
        // never reassigns it.
        atkInfo63.ListAction.Add(new ObjWAtk.AtkAction(restTime));

        listAtkInfo.Add(atkInfo63);

        // 特殊攻撃64.
        ObjWAtk.AtkInfo atkInfo64 = new ObjWAtk.AtkInfo();

        // Attack 64 runs a 0.1 s wait, then the efcNczm spawn with seNkzm, then 0.517 - 0.1 =
        // 0.417 s of rest.
        atkInfo64.ListAction.Add(new ObjWAtk.AtkAction((int)AtkAnms.BookSmn1));

        atkInfo64.ListAction.Add(new ObjWAtk.AtkAction(seBookAt1));

        atkInfo64.ListAction.Add(new ObjWAtk.AtkAction(TIME_SHOT_ATK64));

        // 小説エフェクト.
        atkInfo60Main = new EfcData.EfcInfo(
            EfcData.attribute.blow, ObjShake.Impacts.low,
            new Vector2(3f, 0f), 15f, EfcData.StopPwrs.light, false);
        atkInfo64.ListAction.Add(new ObjWAtk.AtkAction(
            efcNczm, new Vector2(2.12f, -0.53f), atkInfo60Main));

        // ブルーファイナルの音.
        atkInfo64.ListAction.Add(new ObjWAtk.AtkAction(seNkzm));

        restTime = TIME_ATK64 - TIME_SHOT_ATK64;
        atkInfo64.ListAction.Add(new ObjWAtk.AtkAction(restTime));

        listAtkInfo.Add(atkInfo64);

        // リマジ攻撃65.
        ObjWAtk.AtkInfo atkInfo65 = new ObjWAtk.AtkInfo();

        // 連鎖が可能なら格闘着地アニメも待機.
        atkInfo65.SetFlagWaitChainAnm();

        atkInfo65.ListAction.Add(new ObjWAtk.AtkAction((int)AtkAnms.BookSmn2A));

        // ここから中断可能になる
        atkInfo65.ListAction.Add(new ObjWAtk.AtkAction(ObjWAtk.StateCancels.Possible));

        // 指差ピクチャ.
        atkInfo65.ListAction.Add(new ObjWAtk.AtkAction(TIME_PICT_ATK65));
        // Passes -50 to an AtkActionInspi after the 0.1 s TIME_PICT_ATK65 wait and before the two
        // pictures.
        atkInfo65.ListAction.Add(new ObjWAtk.AtkAction(new ObjWAtk.AtkActionInspi(-50)));

        atkInfo65.ListAction.Add(new ObjWAtk.AtkAction(efcGain01, PI_GAIN01_H_K));

        atkInfo65.ListAction.Add(new ObjWAtk.AtkAction(0.15f));

        atkInfo65.ListAction.Add(new ObjWAtk.AtkAction(efcGain01, PI_GAIN01_V_K));

        // Ten rounds of +6 plus a 0.05 s wait: 60 in total through AtkActionInspi and 0.5 s of
        // waiting, which the following wait subtracts.
        for (int i = 0; i < 10; ++i)
        {
            atkInfo65.ListAction.Add(new ObjWAtk.AtkAction(new ObjWAtk.AtkActionInspi(6)));
            atkInfo65.ListAction.Add(new ObjWAtk.AtkAction(0.05f));
        }

        // 攻撃終了待ち.
        atkInfo65.ListAction.Add(new ObjWAtk.AtkAction(
            TIME_SHOT_ATK65 - TIME_PICT_ATK65 - 0.15f - 0.5f));

        // リマジ表示.
        atkInfo60Main = new EfcData.EfcInfo(
            EfcData.attribute.slash, ObjShake.Impacts.low,
            new Vector2(5f, 0f), 8f, EfcData.StopPwrs.light, false);
        // The spawn lands at the 0.85 s mark. The preceding waits are 0.1 + 0.15 + 0.5, plus 0.85
        // - 0.1 - 0.15 - 0.5 = 0.1, which adds up to TIME_SHOT_ATK65.
        atkInfo65.ListAction.Add(new ObjWAtk.AtkAction(
            efcKszm, new Vector2(1.4f, -0.44f), atkInfo60Main));

        // The move has a negative x, as attack 66 also does with -4.
        atkInfo65.ListAction.Add(new ObjWAtk.AtkAction(new Vector2(-6f, 0f), ObjWAtk.Kinds.move));

        // リマジの音.
        atkInfo65.ListAction.Add(new ObjWAtk.AtkAction(seKszm));

        // ここから中断不可能
        atkInfo65.ListAction.Add(new ObjWAtk.AtkAction(ObjWAtk.StateCancels.None));

        // 69 / 60 = 1.15 s in total, minus the 0.85 s shot mark, leaves 0.3 s; cancelling is
        // switched to None just before this rest.
        restTime = TIME_ATK65 - TIME_SHOT_ATK65;
        atkInfo65.ListAction.Add(new ObjWAtk.AtkAction(restTime));

        listAtkInfo.Add(atkInfo65);

        // リマジ攻撃66.
        ObjWAtk.AtkInfo atkInfo66 = new ObjWAtk.AtkInfo();

        atkInfo66.ListAction.Add(new ObjWAtk.AtkAction((int)AtkAnms.BookSmn2B));

        // With a zero wait, the efcKszm spawn, the (-4, 0) move and seKszm follow the animation at
        // once, and a 0.517 s rest comes after them.
        atkInfo66.ListAction.Add(new ObjWAtk.AtkAction(TIME_SHOT_ATK66));

        atkInfo60Main = new EfcData.EfcInfo(
            EfcData.attribute.slash, ObjShake.Impacts.low,
            new Vector2(5f, 0f), 8f, EfcData.StopPwrs.light, false);
        atkInfo66.ListAction.Add(new ObjWAtk.AtkAction(
            efcKszm, new Vector2(1.4f, -0.44f), atkInfo60Main));

        atkInfo66.ListAction.Add(new ObjWAtk.AtkAction(new Vector2(-4f, 0f), ObjWAtk.Kinds.move));

        // リマジの音.
        atkInfo66.ListAction.Add(new ObjWAtk.AtkAction(seKszm));

        restTime = TIME_ATK66 - TIME_SHOT_ATK66;
        atkInfo66.ListAction.Add(new ObjWAtk.AtkAction(restTime));

        listAtkInfo.Add(atkInfo66);

        // 特殊攻撃64.
        atkInfo64 = new ObjWAtk.AtkInfo();

        // A three-hit variant of attack 64, appended last; it keeps the same first wait of 0.1 s.
        atkInfo64.ListAction.Add(new ObjWAtk.AtkAction((int)AtkAnms.BookSmn1));

        atkInfo64.ListAction.Add(new ObjWAtk.AtkAction(seBookAt1));

        atkInfo64.ListAction.Add(new ObjWAtk.AtkAction(TIME_SHOT_ATK64));

        // 小説エフェクト.
        atkInfo60Main = new EfcData.EfcInfo(
            EfcData.attribute.blow, ObjShake.Impacts.low,
            new Vector2(3f, 0f), 13f, EfcData.StopPwrs.light, false);
        // Heavier hit data (mid impact, heavy stop, a larger vector) is kept for the third efcNczm
        // only; the first two spawns use atkInfo60Main.
        EfcData.EfcInfo atkInfo64Last = new EfcData.EfcInfo(
            EfcData.attribute.blow, ObjShake.Impacts.mid,
            new Vector2(6f, 0f), 14f, EfcData.StopPwrs.heavy, false);
        atkInfo64.ListAction.Add(new ObjWAtk.AtkAction(
            efcNczm, new Vector2(1.82f, -0.53f), atkInfo60Main));

        // ブルーファイナルの音.
        atkInfo64.ListAction.Add(new ObjWAtk.AtkAction(seNkzm));

        // The three spawns step 0.5 to the right in x (1.82, 2.32, 2.82), with 0.025 s between
        // each.
        atkInfo64.ListAction.Add(new ObjWAtk.AtkAction(0.025f));
        atkInfo64.ListAction.Add(new ObjWAtk.AtkAction(
            efcNczm, new Vector2(2.32f, -0.53f), atkInfo60Main));

        // ブルーファイナルの音.
        atkInfo64.ListAction.Add(new ObjWAtk.AtkAction(seNkzm));

        atkInfo64.ListAction.Add(new ObjWAtk.AtkAction(0.025f));
        atkInfo64.ListAction.Add(new ObjWAtk.AtkAction(
            efcNczm, new Vector2(2.82f, -0.53f), atkInfo64Last));

        // ブルーファイナルの音.
        atkInfo64.ListAction.Add(new ObjWAtk.AtkAction(seNkzm));

        restTime = TIME_ATK64 - TIME_SHOT_ATK64;
        // Subtracts the two 0.025 s waits: 0.417 - 0.05 = 0.367 s, so this variant also totals 0.1
        // + 0.05 + 0.367 = 0.517 s, like the single-hit attack 64.
        atkInfo64.ListAction.Add(new ObjWAtk.AtkAction(restTime - 0.05f));

        listAtkInfo.Add(atkInfo64);

        return listAtkInfo;
    }

    // <private>.
    //--------ピクチャ情報-------------
    private PictData.PictInfo PI_GAIN01_H_B = new PictData.PictInfo();
    private PictData.PictInfo PI_GAIN01_V_B = new PictData.PictInfo();
    /// <summary>
    /// The _K pair serves attack 65 and the _B pair serves attack 63; SetPictInfo fills all four
    /// fields.
    /// </summary>
    private PictData.PictInfo PI_GAIN01_H_K = new PictData.PictInfo();
    private PictData.PictInfo PI_GAIN01_V_K = new PictData.PictInfo();

    /// <summary>
    ///ピクチャ情報の設定.
    /// </summary>
    private void SetPictInfo()
    {
        // Within each pair, the horizontal and vertical entries differ only in the integer (-20 vs
        // 70). The _K pair sits at (-0.5, -0.3) with 0.45, and the _B pair sits at the efcBlue
        // spawn offset with 1.6.
        PI_GAIN01_H_K.Init(new Vector2(-0.5f, -0.3f), -20, 0.45f, true);
        PI_GAIN01_V_K.Init(new Vector2(-0.5f, -0.3f), 70, 0.45f, true);

        PI_GAIN01_H_B.Init(new Vector2(-0.03f, 1.55f), -20, 1.6f, true);
        PI_GAIN01_V_B.Init(new Vector2(-0.03f, 1.55f), 70, 1.6f, true);
    }

    // <static>.
    //----換算--------------
    /// <summary>
    /// 場所向きの取得.
    /// </summary>
    /// <param name="angle">角度</param>
    /// <returns>場所向き</returns>
    public static Vector2 GetPosRound(int angle)
    {
        // Brings any int into the range 0 to NUM_TABLE_ROUND - 1 in steps of one table length. The
        // loop count grows with how far the angle lies outside that range, and the loops only end
        // if NUM_TABLE_ROUND is positive.
        while (angle < 0)
        {
            angle += World.NUM_TABLE_ROUND;
        }
        while (angle >= World.NUM_TABLE_ROUND)
        {
            angle -= World.NUM_TABLE_ROUND;
        }
        // Builds a new Vector2 from the x and y of the wrapped table entry.
        return new Vector2(World.TableRound[angle].x, World.TableRound[angle].y);
    }
}
