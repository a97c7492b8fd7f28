/*
 * Keeps the weather and snow volume. Indoor and AbsSunny force Level0; SetSnow takes effect only
 * Outdoor or in a Snowstorm; the random changes apply Outdoor only.
 */
using UnityEngine;

//雪（天候）のパーティクル
public class PSysSnowCtrl : MonoBehaviour
{
    //雪の量（Level0 は降らない）
    public enum Volumes { Level0, Level1, Level2, Level3, Level4, Level5 }

    public AreaCtrlProc.AreaWeathers Weather { get; private set; }
    public Volumes VolumeNow { get; private set; }

    public void Init()
    {
        Weather = AreaCtrlProc.AreaWeathers.Indoor;
        VolumeNow = Volumes.Level0;
    }

    //屋内・快晴は雪なし
    public void SetWeather(AreaCtrlProc.AreaWeathers w)
    {
        Weather = w;
        if (w == AreaCtrlProc.AreaWeathers.Indoor || w == AreaCtrlProc.AreaWeathers.AbsSunny)
            VolumeNow = Volumes.Level0;
    }

    public void SetSnow(Volumes v)
    {
        if (Weather == AreaCtrlProc.AreaWeathers.Outdoor || Weather == AreaCtrlProc.AreaWeathers.Snowstorm)
            VolumeNow = v;
    }

    //屋外の天候変化（吹雪まではいかない）
    public void SetRand()
    {
        if (Weather == AreaCtrlProc.AreaWeathers.Outdoor)
            VolumeNow = (Volumes)Random.Range((int)Volumes.Level0, (int)Volumes.Level4);
    }

    //ホームエリアは弱めに
    public void SetRandHome()
    {
        if (Weather == AreaCtrlProc.AreaWeathers.Outdoor)
            VolumeNow = (Volumes)Random.Range((int)Volumes.Level0, (int)Volumes.Level2);
    }
}
