using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Builds and tears down one playable area at a time from prebuilt AreaInfo records, and translates
/// between area indices counted across all stages and indices counted within one stage.
/// </summary>
public class AreaCtrlProc : MonoBehaviour {
    //const
    public static readonly float DEF_PLAYERPOS = 9999f;//引数に入れるとデフォ位置になってくれる
    /// <summary>
    /// Added to the right wall's computed position in SetAreaWalls.
    /// </summary>
    private static readonly float WALLR_OFFSET = 7.85f;//暫定調整

    /// <summary>
    /// One entry per area across every stage, indexed by the global area index that SetArea takes.
    /// </summary>
    private List<AreaInfo> listAreaInfo = new List<AreaInfo>();
    public List<AreaInfo> ListAreaInfo { get { return listAreaInfo; } set { listAreaInfo = value; } }
    /// <summary>
    /// Set by SetArea only after the index passes its range check, so it keeps the previous value
    /// when SetArea returns early.
    /// </summary>
    public static int AreaNum {get; private set;}//通算(全ステージ)
    /// <summary>
    /// Derived from AreaNum by subtracting the area counts of all earlier stages;
    /// SysData.AddAreaClear records clears under this value together with the stage number.
    /// </summary>
    public static int AreaNumLocal {get; private set;}//ローカル(ステージ別)

    /// <summary>
    /// Each entry is the number of areas in one stage, in stage order; the three index conversion
    /// methods walk its running sums.
    /// </summary>
    private List<int> listAreaIndexHead = new List<int>();
    public List<int> ListAreaIndexHead { get { return listAreaIndexHead; } set { listAreaIndexHead = value; } }

    //Prefab material
    public GameObject msgClear;

    //Proc
    private WallsCtrl wallsProc;

    //Mem
    private GameObject my_back;
    private Transform tfBackB, tfBackC;
    private Transform tfObjects, tfEnemys, tfPlayers, tfPlayer, tfEvents;
    /// <summary>
    /// Running number passed as the first InitData argument to each spawned object; SetArea resets
    /// it to 0 and AddObjectThisArea continues counting from where SetArea stopped.
    /// </summary>
    private int objOILThisArea;
    /// <summary>
    /// Same running numbering for enemies, kept separately from objects so each list starts at 0.
    /// </summary>
    private int enmOILThisArea;

    public enum AreaKinds {
        home, rest, safe, batl, boss, danger
    }

    public enum AreaWeathers {
        Indoor, Outdoor, AbsSunny, Snowstorm
    }

    public enum AreaEncKinds {
        normal, offAll, offGnd, upGnd, lowDNF
    }

    //エリア番号 (ステージ内ローカル、EventListSt04のセーブ位置)
    public enum EnArea {
        A00 = 0, A01 = 1, A04 = 4, A05 = 5, A06 = 6, A08 = 8, A11 = 11, A12 = 12
    }


    void Start () {
        // Every other method depends on these child lookups; they return null if a child with that
        // exact name is missing.
        wallsProc = transform.Find("Walls").GetComponent <WallsCtrl> ();

        tfPlayers = transform.Find("Players");
        tfObjects = transform.Find("Objects");
        tfEnemys = transform.Find("Enemys");
        tfEvents = transform.Find("Events");
    }

    ///////////////////
    //アリア切替
    ///////////////////
    public bool SetArea(int index) {
        // Passes the sentinel for both coordinates, so the player spawns where the area's
        // PlayerInfo says, with its stored facing.
        return SetArea(index, new Vector2(DEF_PLAYERPOS,DEF_PLAYERPOS), false);
    }
    /// <summary>
    /// Returns true only for home or rest areas, which are also saved as the last area; an
    /// out-of-range index changes nothing and returns false.
    /// </summary>
    public bool SetArea (int index, Vector2 playerPos, bool playerLeft) {
        bool ret = false;

        // Only the upper bound is checked here; a negative index still reaches
        // ListAreaInfo[index].
        if (index < ListAreaInfo.Count) {
            AreaNum = index;
            // The stage is resolved before the local index, because GetAreaIndexFromAI needs the
            // stage to know how many earlier areas to subtract.
            int stagei = GetStageIndex(index);
            GameInfo.SetStageNum (stagei);
            AreaNumLocal = GetAreaIndexFromAI(stagei, AreaNum);
            World.SetAreaSize(ListAreaInfo[index].Backs.Width);

            EventListAll.UpdateData();

            #region //Area Enms
            AreaEnms.ClearData();
            #endregion

            // Old objects go first so the new ones fill the parent transforms from child index 0.
            ClearArea();
            GameInfo.SetFlagMoveSelect(false);

            //背景
            my_back = Instantiate(ListAreaInfo[index].Backs.Go);
            // Must run after the back is instantiated: the sync-back objects spawned below are
            // parented to the transforms found here.
            GetTFBacks();

            ///////////////////
            //Wall
            ///////////////////
            SetAreaWalls(index);

            ///////////////////
            //Player
            ///////////////////
            GameObject player;           
            float x = playerPos.x;
            bool  l = playerLeft;
            // Example: playerPos (12, 9999) keeps x = 12 and playerLeft, but takes y from
            // PlayerInfo.PosY.
            if (x == DEF_PLAYERPOS) {
                x = ListAreaInfo[index].PlayerInfo.PosX;
                l = ListAreaInfo[index].PlayerInfo.FlagLeft;
            }
            float y = playerPos.y;
            if (y == DEF_PLAYERPOS) {
                y = ListAreaInfo[index].PlayerInfo.PosY;
            }
            player = Instantiate (
                ListAreaInfo[index].PlayerInfo.Go, new Vector3 (x, y), Quaternion.identity, tfPlayers);
			// The player always receives number 0, the same number the first area object gets
			// below.
			player.GetComponent<ObjData> ().
				InitData (0, x, y,
			          ListAreaInfo [index].PlayerInfo.Asymmetry, l);
            tfPlayer = player.transform;

            ///////////////////
            //Objs
            ///////////////////
            objOILThisArea = 0;
            // The variable player is reused for each spawned object; the real player transform is
            // already saved in tfPlayer.
            foreach (AreaCtrlProc.ObjInfo e in ListAreaInfo[index].ListAreaObj) {
                bool flag = false;
                ObjData e_objData = e.Go.GetComponent<ObjData>();

                // An object asking for a back layer that this background lacks falls through to
                // the Events or Objects parent instead.
                if (e_objData.SyncBack != ObjData.SyncBacks.None) {
                    if (tfBackB != null && e_objData.SyncBack == ObjData.SyncBacks.BackB) {
                        player = Instantiate(e.Go, tfBackB);
                        flag = true;
                    } else if (tfBackC != null && e_objData.SyncBack == ObjData.SyncBacks.BackC) {
                        player = Instantiate(e.Go, tfBackC);
                        flag = true;
                    }
                }
                if (flag == false) {
                    if (e.FlagEventObj) {
                        player = Instantiate(e.Go, tfEvents);
                    } else {
                        player = Instantiate(e.Go, tfObjects);
                    }
                }
                player.GetComponent<ObjData>().InitData(objOILThisArea, e.PosX, e.PosY, e.Asymmetry, e.FlagLeft);
                objOILThisArea++;
            }

            ///////////////////
            //Enemies
            ///////////////////
            enmOILThisArea = 0;
            foreach (AreaCtrlProc.ObjInfo e in ListAreaInfo[index].ListEnemy) {
                player = Instantiate (e.Go, tfEnemys);
                EnemyCtrl enmProc = player.GetComponent <EnemyCtrl> ();
                enmProc.InitDataEnm(enmOILThisArea, e.PosX, e.PosY, e.Asymmetry, e.FlagLeft, e.FlagOnDnf, e.ChType);
                // Enemies placed by SetArea get this AI level; AddEnemyThisArea does not set one.
                enmProc.SetLevelAI (2.5f);

                #region //Area Enms
                AreaEnms.AddEnmData (player);
                #endregion

                enmOILThisArea++;
            }

            // Battle is on for batl, boss and danger areas; CheckAllEnemyDown later switches it
            // off for every kind except danger.
            GameInfo.SetFlagBttle (ListAreaInfo[index].CheckButtleArea());
            if (ListAreaInfo [index].AreaKind == AreaKinds.home || ListAreaInfo [index].AreaKind == AreaKinds.rest) {
                SysData.SetLastArea (index);
                ret = true;
            }
        }
        return ret;
    }

    //
    //Sub function
    //
    private void SetAreaWalls (int index) {
        //InOut
        wallsProc.SetAreaWalls(ListAreaInfo[index].EncKind);
        //Position
        float panelR_X = (ListAreaInfo [index].Backs.Width - 1) * World.SIZE_1MAP + WALLR_OFFSET;
        wallsProc.SetPosXWallR(panelR_X);
    }

    /// <summary>
    /// Finds the two back layers among the background's direct children; only children whose world
    /// x is exactly 0 count.
    /// </summary>
    private void GetTFBacks () {
        tfBackB = tfBackC = null;
        for (int i = 0; i < my_back.transform.childCount; i ++) {
            Transform tf = my_back.transform.GetChild(i);
            if (tf.position.x == 0) {
                if(tf.gameObject.GetComponent<BackBCtrl>() != null) {
                    // If several children qualify, the last one found wins; a child holding both
                    // components is taken as BackB only.
                    tfBackB = tf;
                }
                else if(tf.gameObject.GetComponent<BackCCtrl>() != null) {
                    tfBackC = tf;
                }
            }
        }
    }

    ///////////////////
    //Area OBJ Set Seads Only
    ///////////////////
    public GameObject AddObjectThisArea (ObjInfo info) {
        GameObject ret = null;
        ObjData data = info.Go.GetComponent<ObjData>();
        // Unlike SetArea, a sync-back object whose back layer is missing is not spawned at all:
        // the method returns null and the counter does not advance.
        if (data.SyncBack != ObjData.SyncBacks.None) {
            if (tfBackB != null && data.SyncBack == ObjData.SyncBacks.BackB) {
                ret = Instantiate(info.Go, tfBackB);
            } else if(tfBackC != null && data.SyncBack == ObjData.SyncBacks.BackC) {
                ret = Instantiate(info.Go, tfBackC);
            }
        } else if (info.FlagEventObj) {
            ret = Instantiate(info.Go, tfEvents);
        } else {
            ret = Instantiate(info.Go, tfObjects);
        }
        if(ret != null) {
            float x = info.PosX;
            // Same sentinel value as DEF_PLAYERPOS, but here it places the object at the main
            // camera's x.
            if (x == 9999f) {
                x = Camera.main.transform.position.x;
            }
			ret.GetComponent<ObjData> ().
				InitData (objOILThisArea, x, info.PosY, info.Asymmetry, info.FlagLeft);
            objOILThisArea ++;
        }
        return ret;
    }

    /// <summary>
    /// Always spawns under Enemys and registers the enemy in AreaEnms, as SetArea does for the
    /// area's own enemies.
    /// </summary>
    public GameObject AddEnemyThisArea (AreaCtrlProc.ObjInfo info) {
        GameObject go = Instantiate (info.Go, tfEnemys);
        EnemyCtrl enmProc = go.GetComponent <EnemyCtrl> ();
        enmProc.InitDataEnm(enmOILThisArea, info.PosX, info.PosY, info.Asymmetry, info.FlagLeft, info.FlagOnDnf, info.ChType);
        enmOILThisArea ++;

        AreaEnms.AddEnmData (go);

        return go;
    }

    ///////////////////
    //アリア内敵全滅チェック
    ///////////////////
    public void CheckAllEnemyDown () {
        bool flagAllDown = true;
        // Children without EnemyCtrl are ignored, and an empty Enemys parent counts as all down.
        foreach (Transform tf in tfEnemys) {
            EnemyCtrl proc = tf.GetComponent <EnemyCtrl> ();
            if (proc != null && proc.FlagOnDnfNow == false) {
                flagAllDown = false;
                break;
            }
        }

        if (flagAllDown == true) {
            // Only batl and danger areas show the clear message and record a clear; a boss area
            // with all enemies down does neither here.
            if (ListAreaInfo[AreaNum].AreaKind == AreaKinds.batl ||
                ListAreaInfo[AreaNum].AreaKind == AreaKinds.danger) {
                if (tfPlayer != null) {
                    Instantiate (msgClear, tfPlayer);
                }
                SysData.AddAreaClear (AreaNumLocal, (int)GameInfo.StageNum);
            }
            // A danger area keeps its battle flag and music even after every enemy is down.
            if (ListAreaInfo[AreaNum].AreaKind != AreaKinds.danger) {
                GameObject.FindGameObjectWithTag (NameTag.GameController).GetComponent <GameProc> ().StartBGMNormal (GameInfo.StageNum);
                GameInfo.SetFlagBttle (false);
            }
        }
    }

    ///////////////////
    //アリア内オブジェクト全削除
    ///////////////////
    public void ClearArea () {
        if(ListAreaInfo.Count > 0) {
            //背景
            if (my_back != null) {
                // The background uses deferred Destroy, which is enough because GetTFBacks
                // re-scans the new background after it is instantiated.
                Destroy (my_back);
            }

            //objects
            if (tfObjects != null) {
                // The count is captured first, and child 0 is destroyed each pass, because
                // DestroyImmediate detaches the child at once and shifts the remaining indices
                // down.
                int num = tfObjects.childCount;
                for (int i = 0; i < num; i ++) {
                    // Immediate destruction matters: with deferred Destroy, old children would
                    // stay until the end of the frame and offset the child indices GetObj uses.
                    DestroyImmediate (tfObjects.GetChild(0).gameObject);
                }
            }

            //events
            if (tfEvents != null) {
                int num = tfEvents.childCount;
                for (int i = 0; i < num; i ++) {
                    DestroyImmediate (tfEvents.GetChild(0).gameObject);
                }
            }

            //enemies
            if (tfEnemys != null) {
                int num = tfEnemys.childCount;
                for (int i = 0; i < num; i ++) {
                    DestroyImmediate (tfEnemys.GetChild(0).gameObject);
                }
            }

            //player
            if (tfPlayers != null) {
                int num = tfPlayers.childCount;
                for (int i = 0; i < num; i ++) {
                    DestroyImmediate (tfPlayers.GetChild(0).gameObject);
                }
            }
        }
    }

    ///////////////////
    //インデックスから取得(ローカル。ステージ別)
    ///////////////////
    public GameObject GetObj (int index) {
        if(index == -1) {
            return GetPlayer();
        }
        else if (index >= 0 && index < tfObjects.childCount) {
            return tfObjects.GetChild(index).gameObject;
        }
        return null;
    }
    public GameObject GetEvtObj (int index) {
        if (index == -1) {
            return GetPlayer();
        } else if (index >= 0 && index < tfEvents.childCount) {
            return tfEvents.GetChild(index).gameObject;
        }
        return null;
    }
    /// <summary>
    /// Searches by ObjEvent.ObjName in a fixed order (Events, Enemys, BackB, BackC) and returns the
    /// first match; reserved names map to the player and the main camera.
    /// </summary>
    public GameObject GetEvtObj (string name) {
        if(name == NameEObj.Player) {
            return GetPlayer();
        }
        else if (name == NameEObj.Camera) {
            return Camera.main.gameObject;
        }

        GameObject ret = null;
        //events
        for (int i = 0; i < tfEvents.childCount; i++) {
            ret = tfEvents.GetChild(i).gameObject;
            // No null check here because only prefabs carrying ObjEvent get FlagEventObj and are
            // routed to Events.
            if (name == ret.GetComponent<ObjEvent>().ObjName) {
                return ret;
            }
        }
        //enemy
        for (int i = 0; i < tfEnemys.childCount; i++) {
            ret = tfEnemys.GetChild(i).gameObject;
            ObjEvent evtObj = ret.GetComponent<ObjEvent>();
            if (evtObj != null && name == evtObj.ObjName) {
                return ret;
            }
        }
        //back
        if(tfBackB != null) {
            for (int i = 0; i < tfBackB.childCount; i++) {
                ret = tfBackB.GetChild(i).gameObject;
                ObjEvent evtObj = ret.GetComponent<ObjEvent>();
                if (evtObj != null && name == evtObj.ObjName) {
                    return ret;
                }
            }
        }

        if (tfBackC != null) {
            for (int i = 0; i < tfBackC.childCount; i++) {
                ret = tfBackC.GetChild(i).gameObject;
                ObjEvent evtObj = ret.GetComponent<ObjEvent>();
                if (evtObj != null && name == evtObj.ObjName) {
                    return ret;
                }
            }
        }

        return null;
    }

    /// <summary>
    /// Relies on SetArea having spawned exactly one child under Players; it throws if Players is
    /// empty.
    /// </summary>
    public GameObject GetPlayer () {
        return tfPlayers.GetChild (0).gameObject;
    }

    //全ステージ通算
    public int GetStageIndex (int AreaIndex) {
        int ret = 0;
        int count = 0;
        foreach (int e in ListAreaIndexHead) {
            count += e;
            if (AreaIndex < count) {
                break;
            }
            ret ++;
        }
        return ret;
    }

    //ローカル→全ステージ通算
    public int GetAreaIndexFromLI (int stageIndex, int localAreaIndex) {
        int ret = localAreaIndex;
        if (stageIndex < ListAreaIndexHead.Count) {
            for (int i = 0; i < stageIndex; i++) {
                ret += ListAreaIndexHead[i];
            }
        }
        return ret;
    }

    //全ステージ通算→ローカル
    public int GetAreaIndexFromAI(int stageIndex, int allAreaIndex)
    {
        int allHeadAreaNum = 0;
        if (stageIndex < ListAreaIndexHead.Count)
        {
            for (int i = 0; i < stageIndex; i++)
            {
                allHeadAreaNum += ListAreaIndexHead[i];
            }
        }

        return allAreaIndex - allHeadAreaNum;
    }

    //
    //Info class
    //
    public class AreaInfo {
        public BackInfo Backs {get; private set;}
        public List<ObjInfo> ListAreaObj {get; private set;}
        public List<ObjInfo> ListEnemy {get; private set;}
        public ObjInfo PlayerInfo {get; private set;}
        public AreaKinds AreaKind {get; private set;}
        public AreaWeathers AreaWeather {get; private set;}
        public bool FlagBattle {get; private set;}//Not using
        public AreaEncKinds EncKind {get; private set;}

        public AreaInfo (AreaKinds _AreaKind, AreaWeathers _AreaWeather) {
            AreaKind = _AreaKind;
            AreaWeather = _AreaWeather;
            ListAreaObj = new List<ObjInfo>();
            ListEnemy = new List<ObjInfo>();
        }

        public bool CheckButtleArea () {
            return (AreaKind == AreaKinds.batl || AreaKind == AreaKinds.boss || AreaKind == AreaKinds.danger);
        }

        /// <summary>
        /// Same kinds for which SetArea saves the last area and returns true.
        /// </summary>
        public bool CheckHomeArea () {
            return (AreaKind == AreaKinds.home || AreaKind == AreaKinds.rest);
        }

        public void Clear () {
            ListAreaObj.Clear();
            ListEnemy.Clear();
        }

        public void SetEncKind (AreaEncKinds _EncKind) {
            EncKind = _EncKind;
        }

        /// <summary>
        /// Replaces any earlier background, so each area keeps only one.
        /// </summary>
        public void AddListBack (GameObject _Go, int _Width) {
            Backs = new AreaCtrlProc.BackInfo (_Go, _Width);
        }

        /// <summary>
        /// These overloads read any position not passed in from the prefab's own transform at the
        /// time of the call.
        /// </summary>
        public void AddListAreaObj (GameObject _Go) {
            AddListAreaObj (_Go, _Go.transform.position.x, _Go.transform.position.y);
        }
        public void AddListAreaObj (GameObject _Go, float _PosX) {
            AddListAreaObj(_Go, _PosX, _Go.transform.position.y);
        }
        public void AddListAreaObj (GameObject _Go, float _PosX, float _PosY) {
            ListAreaObj.Add (new AreaCtrlProc.ObjInfo(_Go, _PosX, _PosY));
        }
		public void AddListAreaObj (GameObject _Go, float _PosX, bool _Asymmetry, bool _FragLeft) {
			AddListAreaObj (_Go, _PosX, _Go.transform.position.y, _Asymmetry, _FragLeft);
		}
		public void AddListAreaObj (GameObject _Go, float _PosX, float _PosY, bool _Asymmetry, bool _FragLeft) {
			ListAreaObj.Add (new AreaCtrlProc.ObjInfo (_Go, _PosX, _PosY, _Asymmetry, _FragLeft));
		}

        public void AddListEnemy (GameObject _Go, float _PosX, bool _Asymmetry, bool _FragLeft, bool _FlagOnDnf, EnEnm.ChTypes _ChTypes) {
            AddListEnemy(_Go, _PosX, _Go.transform.position.y, _Asymmetry, _FragLeft, _FlagOnDnf, _ChTypes);
        }
        /// <summary>
        /// Overloads without a type argument default to EnEnm.ChTypes.NAT.
        /// </summary>
        public void AddListEnemy (GameObject _Go, float _PosX, float _PosY, bool _Asymmetry, bool _FragLeft, bool _FlagOnDnf) {
            ListEnemy.Add (new AreaCtrlProc.ObjInfo (_Go, _PosX, _PosY, _Asymmetry, _FragLeft, _FlagOnDnf, EnEnm.ChTypes.NAT));
        }
        public void AddListEnemy (GameObject _Go, float _PosX, bool _Asymmetry, bool _FragLeft, bool _FlagOnDnf) {
            AddListEnemy (_Go, _PosX, _Go.transform.position.y, _Asymmetry, _FragLeft, _FlagOnDnf, EnEnm.ChTypes.NAT);
        }
        public void AddListEnemy (GameObject _Go, float _PosX, float _PosY, bool _Asymmetry, bool _FragLeft, bool _FlagOnDnf, EnEnm.ChTypes _ChTypes) {
            ListEnemy.Add (new AreaCtrlProc.ObjInfo (_Go, _PosX, _PosY, _Asymmetry, _FragLeft, _FlagOnDnf, _ChTypes));
        }

        /// <summary>
        /// Replaces the previous player entry; SetArea reads PosX, PosY and FlagLeft from it when
        /// given the sentinel.
        /// </summary>
        public void SetPlayer (GameObject _Go, float _PosX, bool _Asymmetry, bool _FragLeft) {
            SetPlayer (_Go, _PosX, _Go.transform.position.y, _Asymmetry, _FragLeft);
        }
        public void SetPlayer (GameObject _Go, float _PosX, float _PosY, bool _Asymmetry, bool _FragLeft) {
            PlayerInfo = new AreaCtrlProc.ObjInfo (_Go, _PosX, _PosY, _Asymmetry, _FragLeft);
        }
    }

    public class BackInfo {
        public GameObject Go {get; private set;}
        public int Width {get; private set;}

        public BackInfo (GameObject _Go, int _Width) {
            Go = _Go;
            Width = _Width;
        }
    }

    /// <summary>
    /// Immutable spawn record shared by area objects, enemies and the player start.
    /// </summary>
    public class ObjInfo {
        public GameObject Go {get; private set;}
        public float PosX {get; private set;}
        public float PosY {get; private set;}
        public bool Asymmetry {get; private set;}
        public bool FlagLeft {get; private set;}
        public bool FlagOnDnf {get; private set;}
        public bool FlagEventObj { get; private set; }//LayerSetup, ewObj
        public EnEnm.ChTypes ChType { get; private set; }

        public ObjInfo(GameObject _Go, float _PosX, float _PosY) {
			Init (_Go, _PosX, _PosY, false, false, false, EnEnm.ChTypes.NAT);
        }
		public ObjInfo(GameObject _Go, float _PosX, float _PosY, bool _Asymmetry, bool _FragLeft) {
			Init (_Go, _PosX, _PosY, _Asymmetry, _FragLeft, false, EnEnm.ChTypes.NAT);
		}
        public ObjInfo(GameObject _Go, float _PosX, float _PosY, bool _Asymmetry, bool _FragLeft, bool _FlagOnDnf, EnEnm.ChTypes _ChType) {
            Init (_Go, _PosX, _PosY, _Asymmetry, _FragLeft, _FlagOnDnf, _ChType);
        }

		private void Init(GameObject _Go, float _PosX, float _PosY, bool _Asymmetry, bool _FragLeft, bool _FlagOnDnf, EnEnm.ChTypes _ChType) {
            {
                Go = _Go;
                PosX = _PosX;
                PosY = _PosY;
                Asymmetry = _Asymmetry;
                FlagLeft = _FragLeft;
                FlagOnDnf = _FlagOnDnf;
                ChType = _ChType;

                // Computed once from the prefab; SetArea and AddObjectThisArea use it to place the
                // object under Events rather than Objects.
                FlagEventObj = (this.Go.GetComponent<ObjEvent>() != null);
            }
        }
    }
}
