//エリア/イベントオブジェクト番号 (Usa系イベント用)
public static class AreaEvCtrl
{
    // エリア番号 (ステージ内ローカル)
    public enum AreaID
    {
        Ryu2 = 2,   // ステージ5
        Usa3 = 3,   // ステージ1
        Usa4 = 4,
        Usa11 = 11,
    }

    // エリア内のイベントオブジェクト番号
    public enum ObjID
    {
        EvOs = 0,   // = EventListSt01.EnScenarioA04.Usa03
    }
}
