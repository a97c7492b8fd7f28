//アマネ(ステージ5エリア2)イベントのセーブ値
public static class Amn01EvCtrl
{
    public enum VALSAVE
    {
        WAIT = 0,   // イベント前 (AmnCtrl.EVTVAL_EV_STG5E 未満)
    }
}
