/*
 * Remembers the current BGM choice, maps stage numbers to per-stage normal and battle tracks, and
 * applies the option volume to the AudioSource.
 */
using UnityEngine;

//BGM再生
public class BGMPlayerCtrl : MonoBehaviour
{
    //イベント・ボス曲と、ステージごとの通常曲・戦闘曲
    public enum Bgms
    {
        B_Ai_Ai_Ai, B_One_Arcadia, Crystal_Battle, ImagineEmergency, Niziwokakerumai, WELCOMEB4CK,
        Normal1, Normal2, Normal3, Normal4, Normal5,
        Battle1, Battle2, Battle3, Battle4, Battle5,
    }

    //再生中の曲
    public Bgms BgmNow { get; private set; }
    private bool flagPlay;

    //同じ曲が鳴っている時はそのまま
    public void StartBGM(Bgms bgm)
    {
        // Repeating the current track leaves its position untouched; any other track resets the
        // AudioSource time to 0.
        if (flagPlay && bgm == BgmNow)
            return;

        flagPlay = true;
        BgmNow = bgm;
        GetComponent<AudioSource>().time = 0f;
    }

    public void StartBGMNormal(GameInfo.SNum stage)
    {
        // The stage value is an offset into the five consecutive Normal entries, so stage value 2
        // gives Normal3; StartBGMBattle works the same way from Battle1.
        StartBGM(Bgms.Normal1 + (int)stage);
    }

    public void StartBGMBattle(GameInfo.SNum stage)
    {
        StartBGM(Bgms.Battle1 + (int)stage);
    }

    public void SetVolume()
    {
        GetComponent<AudioSource>().volume = Option.GetNumVolumeBGM();
    }
}
