/*
 * Keeps one in-memory save record, a SysInfo held in the static ThisDataEnt and reached through
 * ThisData, and offers static helpers that read and change it: checkpoint progress, equipment
 * slots and ownership, per-stage area clears and game mode. SetLastArea records where the player
 * is and then lets CheckFrontArea push the furthest-reached checkpoint forward, so the front
 * checkpoint is never behind the last one through that path. SysInfo packs owned equipment and
 * each stage's area clears from bool arrays into integer bitmasks for GetCsvDataSc, which writes
 * the record as text. LoadGameInfo is a small read-only snapshot of date and last checkpoint built
 * from the same record.
 */
using UnityEngine;
using System.Text;
using System.Collections.Generic;

public static class SysData
{
    public static SysInfo ThisData
    {
        get => ThisDataEnt;
        set => ThisDataEnt = value;
    }

    public static int NumLoadFile { get; set; }

    private static readonly int POS_ENTRANCE = 0;
    private static readonly int POS_CENTER = 1;
    private static readonly int POS_ENDPOINT = 2;

    /// <summary>
    /// Length of each ACStage array and the number of bits packed per stage by GetAreaClear and
    /// SetAreaClear, so area numbers run from 0 to 15.
    /// </summary>
    private static readonly int COUNT_AREACLEAR_MAX = 16;

    // CheckEq用の装備番号 (NameEq.TextNameSY の並び)
    public enum GameVer { Fm25Anm = 7 } // しょうかんの書


    /// <summary>
    /// Mutable save record. The constructor runs Clear(false), so every array exists and the
    /// defaults are set before any accessor touches it.
    /// </summary>
    public class SysInfo
    {
        public static readonly int COUNT_ELEMENT = 17;
        /// <summary>
        /// Upper bound for Laps, CountWin and CountLose. Their setters clamp to the range 0..999999
        /// instead of throwing, so Laps++ at 999999 stays at 999999 and a negative value becomes 0.
        /// </summary>
        public static readonly int COUNT_VAL_MAX = 999999;

        private int LapsEnt;
        private int CountWinEnt;
        private int CountLoseEnt;

        public string Date { get; set; }

        public string MakeVer { get; set; }

        public int Laps
        {
            get => LapsEnt;
            set
            {
                if (value < 0)
                { 
                    LapsEnt = 0;
                }
                else if (value > COUNT_VAL_MAX)
                { 
                    LapsEnt = COUNT_VAL_MAX;
                }
                else
                { 
                    LapsEnt = value;
                }
            }
        }

        public int Troubleshooter { get; set; }

        public int Difficulty { get; set; }


        public int FrontStage { get; set; }

        public int FrontPoint { get; set; }

        public int LastStage { get; set; }

        public int LastPoint { get; set; }

        public int Eq1Now { get; set; }

        public int Eq2Now { get; set; }

        /// <summary>
        /// Ownership flag per equipment number. After Clear(false) it has 16 entries, and indices 0
        /// and 1 start owned.
        /// </summary>
        public bool[] EqPoss { get; set; }

        public int CountWin
        {
            get => CountWinEnt;
            set
            {
                if (value < 0)
                { 
                    CountWinEnt = 0;
                }
                else if (value > COUNT_VAL_MAX)
                { 
                    CountWinEnt = COUNT_VAL_MAX;
                }
                else
                { 
                    CountWinEnt = value;
                }
            }
        }

        public int CountLose
        {
            get => CountLoseEnt;
            set
            {
                if (value < 0)
                { 
                    CountLoseEnt = 0;
                }
                else if (value > COUNT_VAL_MAX)
                { 
                    CountLoseEnt = COUNT_VAL_MAX;
                }
                else
                { 
                    CountLoseEnt = value;
                }
            }
        }

        public bool[] ACStage01 { get; set; }

        public bool[] ACStage02 { get; set; }

        public bool[] ACStage03 { get; set; }

        public bool[] ACStage04 { get; set; }

        public bool[] ACStage05 { get; set; }


        public SysInfo()
        {
            Clear(false);
        }


        /// <summary>
        /// Unpacks bit i of saveVal into EqPoss[i] for bits 0–15 and ignores higher bits. Example:
        /// saveVal 5 (binary 101) sets entries 0 and 2 true and all others false.
        /// </summary>
        public void SetEqPoss(int saveVal)
        {
            for (int i = 0; i < 16; i++)
            {
                EqPoss[i] = ((saveVal >> i) & 1) == 1 ? true : false;
            }
        }

        /// <summary>
        /// Inverse of SetEqPoss, where entry i contributes 1 &lt;&lt; i. With the default flags (0
        /// and 1 owned) the result is 3.
        /// </summary>
        public int GetEqPoss()
        {
            int result = 0;
            for (int i = 0; i < 16; i++)
            {
                result += (EqPoss[i] ? 1 : 0) << i;
            }

            return result;
        }

        /// <summary>
        /// A stageNum of 0–4 picks ACStage01 to ACStage05, and bit i of saveVal becomes area i. Any
        /// other stageNum writes nothing.
        /// </summary>
        public void SetAreaClear(int saveVal, int stageNum)
        {
            bool clear = false;
            for (int i = 0; i < COUNT_AREACLEAR_MAX; i++)
            {
                clear = ((saveVal >> i) & 1) == 1 ? true : false;
                if(stageNum == 0)
                {
                    ACStage01[i] = clear;
                }
                else if (stageNum == 1)
                {
                    ACStage02[i] = clear;
                }
                else if (stageNum == 2)
                {
                    ACStage03[i] = clear;
                }
                else if (stageNum == 3)
                {
                    ACStage04[i] = clear;
                }
                else if (stageNum == 4)
                {
                    ACStage05[i] = clear;
                }
            }
        }

        /// <summary>
        /// Packs the chosen stage's flags the same way as GetEqPoss. A stageNum outside 0–4 returns
        /// 0, which cannot be told apart from a stage with no clears.
        /// </summary>
        public int GetAreaClear(int stageNum)
        {
            int result = 0;
            if (stageNum == 0)
            {
                for (int i = 0; i < COUNT_AREACLEAR_MAX; i++)
                { 
                    result += (ACStage01[i] ? 1 : 0) << i;
                }
            }
            else if (stageNum == 1)
            {
                for (int i = 0; i < COUNT_AREACLEAR_MAX; i++)
                {
                    result += (ACStage02[i] ? 1 : 0) << i;
                }
            }
            else if (stageNum == 2)
            {
                for (int i = 0; i < COUNT_AREACLEAR_MAX; i++)
                {
                    result += (ACStage03[i] ? 1 : 0) << i;
                }
            }
            else if (stageNum == 3)
            {
                for (int i = 0; i < COUNT_AREACLEAR_MAX; i++)
                {
                    result += (ACStage04[i] ? 1 : 0) << i;
                }
            }
            else if (stageNum == 4)
            {
                for (int i = 0; i < COUNT_AREACLEAR_MAX; i++)
                {
                    result += (ACStage05[i] ? 1 : 0) << i;
                }
            }

            return result;
        }

        /// <summary>
        /// When isLaps is true, a new lap starts: date, progress, counters and area clears reset
        /// and Laps goes up by one, while Difficulty, Eq1Now, Eq2Now and EqPoss carry over. When
        /// isLaps is false, everything resets, including Laps to 0, Difficulty to 1, Eq1Now to 1,
        /// Eq2Now to 0, and ownership to items 0 and 1 only.
        /// </summary>
        public void Clear(bool isLaps)
        {
            if(isLaps)
            {
                Date = "";
                MakeVer = "";
                Laps++;
                Troubleshooter = 0;
                FrontStage = 0;
                FrontPoint = 0;
                LastStage = 0;
                LastPoint = 0;
                CountWin = 0;
                CountLose = 0;
                ACStage01 = new bool[COUNT_AREACLEAR_MAX];
                ACStage02 = new bool[COUNT_AREACLEAR_MAX];
                ACStage03 = new bool[COUNT_AREACLEAR_MAX];
                ACStage04 = new bool[COUNT_AREACLEAR_MAX];
                ACStage05 = new bool[COUNT_AREACLEAR_MAX];
            }
            else
            {
                Date = "";
                MakeVer = "";
                Laps = 0;
                Troubleshooter = 0;
                Difficulty = 1;
                FrontStage = 0;
                FrontPoint = 0;
                LastStage = 0;
                LastPoint = 0;
                Eq1Now = 1;
                Eq2Now = 0;
                EqPoss = new bool[16];
                EqPoss[0] = true;
                EqPoss[1] = true;
                CountWin = 0;
                CountLose = 0;
                ACStage01 = new bool[COUNT_AREACLEAR_MAX];
                ACStage02 = new bool[COUNT_AREACLEAR_MAX];
                ACStage03 = new bool[COUNT_AREACLEAR_MAX];
                ACStage04 = new bool[COUNT_AREACLEAR_MAX];
                ACStage05 = new bool[COUNT_AREACLEAR_MAX];
            }
        }

    }


    public static int GetFrontAreaStage()
    {
        return ThisData.FrontStage;
    }

    public static int GetFrontAreaPoint()
    {
        return ThisData.FrontPoint;
    }

    /// <summary>
    /// Converts the stored front stage through GameInfo.GetSNum and casts the front point to
    /// MoveSelProc.Points. It then returns the AreaIndex of the matching move position.
    /// </summary>
    public static int GetFrontAreaIndex()
    {
        return MoveSelProc
            .GetAreaMovePos(GameInfo.GetSNum(GetFrontAreaStage()), (MoveSelProc.Points)GetFrontAreaPoint())
            .AreaIndex;
    }

    /// <summary>
    /// Keeps FrontStage/FrontPoint at the furthest checkpoint, compared by stage first and point
    /// second. Example: with front (2,1), a last of (2,2) moves the front to (2,2), a last of (1,2)
    /// leaves it as is, and a last of (3,0) moves it to (3,0).
    /// </summary>
    private static void CheckFrontArea()
    {
        if (ThisData.LastStage > ThisData.FrontStage)
        {
            ThisData.FrontStage = ThisData.LastStage;
            ThisData.FrontPoint = ThisData.LastPoint;
        }
        else if (ThisData.LastStage == ThisData.FrontStage)
        {
            if (ThisData.LastPoint > ThisData.FrontPoint)
            {
                ThisData.FrontPoint = ThisData.LastPoint;
            }
        }
    }

    /// <summary>
    /// Overwrites the front checkpoint without the comparison that CheckFrontArea makes, so it can
    /// move progress backwards.
    /// </summary>
    public static void SetFrontAreaStage(int frontStage, MoveSelProc.Points point)
    {
        ThisData.FrontStage = frontStage;
        ThisData.FrontPoint = (int)point;
    }

    public static int GetLastAreaStage()
    {
        return ThisData.LastStage;
    }

    public static int GetLastAreaIndex()
    {
        return MoveSelProc
            .GetAreaMovePos(GameInfo.GetSNum(GetLastAreaStage()), (MoveSelProc.Points)ThisData.LastPoint)
            .AreaIndex;
    }

    /// <summary>
    /// Maps an area index of the current stage to its checkpoint kind by comparing it with the
    /// entrance, center and end positions. An index that matches none of them leaves point at
    /// POS_ENTRANCE.
    /// </summary>
    public static void SetLastArea(int index)
    {
        int point = 0;

        if (index == MoveSelProc.GetAreaMovePosS(GameInfo.StageNum).AreaIndex)
        {
            point = POS_ENTRANCE;
        }
        else if (index == MoveSelProc.GetAreaMovePosC(GameInfo.StageNum).AreaIndex)
        {
            point = POS_CENTER;
        }
        else if (index == MoveSelProc.GetAreaMovePosE(GameInfo.StageNum).AreaIndex)
        {
            point = POS_ENDPOINT;
        }

        // LastPoint and LastStage must be stored before CheckFrontArea runs, because it compares
        // them against the front values.
        ThisData.LastPoint = point;
        ThisData.LastStage = (int)GameInfo.StageNum;
        CheckFrontArea();
    }

    public static int GetEq1()
    {
        return ThisData.Eq1Now;
    }

    public static int GetEq2()
    {
        return ThisData.Eq2Now;
    }

    public static void SetEq1(int eqIndex)
    {
        ThisData.Eq1Now = eqIndex;
    }

    public static void SetEq2(int eqIndex)
    {
        ThisData.Eq2Now = eqIndex;
    }

    public static void ExchangetEq()
    {
        int temp = ThisData.Eq1Now;
        ThisData.Eq1Now = ThisData.Eq2Now;
        ThisData.Eq2Now = temp;
    }

    /// <summary>
    /// Lists owned equipment numbers in ascending order. With the defaults it returns [0, 1].
    /// </summary>
    public static List<int> GetIndexListEq()
    {
        List<int> idxList = new List<int>();
        for (int i = 0; i < 16; i++)
        {
            if(ThisData.EqPoss[i])
            {
                idxList.Add(i);
            }
        }

        return idxList;
    }

    /// <summary>
    /// Numbers outside 0..EqPoss.Length-1 are ignored rather than throwing, and adding an item
    /// already owned changes nothing.
    /// </summary>
    public static void AddEq(int numEq)
    {
        if(numEq >= 0 && numEq < ThisData.EqPoss.Length)
        {
            ThisData.EqPoss[numEq] = true;
        }
    }

    /// <summary>
    /// Besides clearing ownership, it empties any slot holding the removed item by setting that
    /// slot to 0. If both slots hold the item, both are reset.
    /// </summary>
    public static void RmvEq(int numEq)
    {
        if (numEq >= 0 && numEq < ThisData.EqPoss.Length)
        {
            ThisData.EqPoss[numEq] = false;
            if(GetEq1() == numEq)
            {
                SetEq1(0);
            }
            if (GetEq2() == numEq)
            {
                SetEq2(0);
            }
        }
    }

    /// <summary>
    /// Out-of-range numbers report false instead of throwing.
    /// </summary>
    public static bool CheckEq(int numEq)
    {
        bool result = false;
        if (numEq >= 0 && numEq < ThisData.EqPoss.Length)
        {
            result = ThisData.EqPoss[numEq];
        }

        return result;
    }

    /// <summary>
    /// Marks one area as cleared. areaNum must be 0–15 and stageNum 0–4, otherwise nothing changes,
    /// and marking an already cleared area again has no effect.
    /// </summary>
    public static void AddAreaClear(int areaNum, int stageNum)
    {
        if (areaNum >= 0 && areaNum < COUNT_AREACLEAR_MAX)
        {
            if (stageNum == 0)
            {
                ThisData.ACStage01[areaNum] = true;
            }
            else if (stageNum == 1)
            {
                ThisData.ACStage02[areaNum] = true;
            }
            else if (stageNum == 2)
            {
                ThisData.ACStage03[areaNum] = true;
            }
            else if (stageNum == 3)
            {
                ThisData.ACStage04[areaNum] = true;
            }
            else if (stageNum == 4)
            {
                ThisData.ACStage05[areaNum] = true;
            }
        }
    }

    /// <summary>
    /// Counts the cleared areas of one stage, giving a value from 0 to 16. A stageNum outside 0–4
    /// gives 0.
    /// </summary>
    public static int GetNumAreaClear(int stageNum)
    {
        int cnt = 0;
        if (stageNum == 0)
        {
            foreach (bool clear in ThisData.ACStage01)
            {
                cnt += clear ? 1 : 0;
            }
        }
        else if (stageNum == 1)
        {
            foreach (bool clear in ThisData.ACStage02)
            {
                cnt += clear ? 1 : 0;
            }
        }
        else if (stageNum == 2)
        {
            foreach (bool clear in ThisData.ACStage03)
            {
                cnt += clear ? 1 : 0;
            }
        }
        else if (stageNum == 3)
        {
            foreach (bool clear in ThisData.ACStage04)
            {
                cnt += clear ? 1 : 0;
            }
        }
        else if (stageNum == 4)
        {
            foreach (bool clear in ThisData.ACStage05)
            {
                cnt += clear ? 1 : 0;
            }
        }

        return cnt;
    }

    /// <summary>
    /// Read-only snapshot of a save's date and last checkpoint, built by GetLoadGameInfo. Later
    /// changes to ThisData do not alter an existing snapshot.
    /// </summary>
    public class LoadGameInfo
    {
        public string Date { get; private set; }

        public int LastStage { get; private set; }

        public int LastPoint { get; private set; }


        public LoadGameInfo(string _Date, int _LastStage, int _LastPoint)
        {
            Date = _Date;
            LastStage = _LastStage;
            LastPoint = _LastPoint;
        }

        /// <summary>
        /// An empty Date marks a slot with no saved game. Both Clear methods set Date to empty.
        /// </summary>
        public bool CheckVoid()
        {
            return Date == "";
        }

        /// <summary>
        /// A LastPoint of 0 gives the entrance label and 1 gives the middle label; any other value,
        /// including unknown ones, gives the end label. The stage is shown 1-based with two digits,
        /// so LastStage 0 with LastPoint 1 produces "CheckPoint：Stage01 中間".
        /// </summary>
        public string GetStrCPInfo()
        {
            string str = " ";

            if (LastPoint == POS_ENTRANCE)
            {
                str += "入口";
            }
            else if (LastPoint == POS_CENTER)
            {
                str += "中間";
            }
            else
            {
                str += "終点";
            }

            return $"CheckPoint：Stage{(LastStage + 1).ToString("00")}{str}";
        }

        public void Clear()
        {
            Date = "";
            LastStage = 0;
            LastPoint = 0;
        }
    }

    public static LoadGameInfo GetLoadGameInfo()
    {
        return new LoadGameInfo(ThisData.Date, ThisData.LastStage, ThisData.LastPoint);
    }


    /// <summary>
    /// Backing store for ThisData, created when the type is initialized. Assigning ThisData
    /// replaces the whole record rather than copying fields into it.
    /// </summary>
    public static SysInfo ThisDataEnt = new SysInfo();

    /// <summary>
    /// Difficulty is stored as an int and cast to the enum. After Clear(false) it is 1.
    /// </summary>
    public static Option.GemeModes GetGameMode()
    {
        return (Option.GemeModes)ThisData.Difficulty;
    }

    public static void SetGameMode(Option.GemeModes val)
    {
        ThisData.Difficulty = (int)val;
    }


    public static void ClearData(bool isLaps)
    {
        ThisData.Clear(isLaps);
    }


    /// <summary>
    /// Writes two CRLF-terminated lines, the current time and Application.version. It then writes
    /// one SEP-separated line of 17 values ending in CRLF: Laps, Troubleshooter, Difficulty, front
    /// and last stage/point, both equipment slots, the EqPoss bitmask, win and lose counts, and the
    /// five area-clear bitmasks. The position of each value is the layout, so reordering these
    /// appends changes the format. The date written is the time of the call, not ThisData.Date.
    /// </summary>
    public static string GetCsvDataSc()
    {
        StringBuilder sb = new StringBuilder();
        sb.Append(GetStrNowDate() + SaveDataCtrl.CRLF);
        sb.Append(Application.version + SaveDataCtrl.CRLF);
        sb.Append(ThisData.Laps + SaveDataCtrl.SEP.ToString());
        sb.Append(ThisData.Troubleshooter + SaveDataCtrl.SEP.ToString());
        sb.Append(ThisData.Difficulty + SaveDataCtrl.SEP.ToString());
        sb.Append(ThisData.FrontStage + SaveDataCtrl.SEP.ToString());
        sb.Append(ThisData.FrontPoint + SaveDataCtrl.SEP.ToString());
        sb.Append(ThisData.LastStage + SaveDataCtrl.SEP.ToString());
        sb.Append(ThisData.LastPoint + SaveDataCtrl.SEP.ToString());
        sb.Append(ThisData.Eq1Now + SaveDataCtrl.SEP.ToString());
        sb.Append(ThisData.Eq2Now + SaveDataCtrl.SEP.ToString());
        sb.Append(ThisData.GetEqPoss() + SaveDataCtrl.SEP.ToString());
        sb.Append(ThisData.CountWin + SaveDataCtrl.SEP.ToString());
        sb.Append(ThisData.CountLose + SaveDataCtrl.SEP.ToString());
        sb.Append(ThisData.GetAreaClear(0) + SaveDataCtrl.SEP.ToString());
        sb.Append(ThisData.GetAreaClear(1) + SaveDataCtrl.SEP.ToString());
        sb.Append(ThisData.GetAreaClear(2) + SaveDataCtrl.SEP.ToString());
        sb.Append(ThisData.GetAreaClear(3) + SaveDataCtrl.SEP.ToString());
        sb.Append(ThisData.GetAreaClear(4) + SaveDataCtrl.CRLF);
        return sb.ToString();
    }

    /// <summary>
    /// DateTime.Now.ToString() uses the current culture's default format, so the text differs
    /// between locales.
    /// </summary>
    private static string GetStrNowDate()
    {
        return System.DateTime.Now.ToString();
    }

}
