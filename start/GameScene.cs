/*
 * Builds the game scene from code. BuildGame, registered under GameScene, creates the
 * GameController with its components, the camera, the area with its walls and holders, the event
 * controller with message texts and a yes/no selector, the HUD, the menu, stage select and boss
 * bar. It then passes the GameController and the player prefab to StagePrefabs.Fill. The helpers
 * wire fields directly or by name through reflection, and Cached keeps one object per name so that
 * shared sounds, pictures and effects are built once per build.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

// ゲームシーン（Unity エディタで組んだ GameScene とそのプレハブの代わり）
// ステージのプレハブ（StageData01～05）は StagePrefabs.Fill が入れる
public static partial class Scenes
{
    static partial void RegisterGame() { SceneManager.Register("GameScene", BuildGame); }

    /// <summary>
    /// Must be set before Menu, SubMenu and MoveSel run, because their UiSe calls read it.
    /// </summary>
    static GameObject folderSE;
    /// <summary>
    /// Recreated at the start of each BuildGame, so the cache lasts one build. All builders share
    /// the keys, so a name requested through two builders returns whichever object was made first.
    /// </summary>
    static Dictionary<string, GameObject> prefabs;

    static void BuildGame()
    {
        prefabs = new Dictionary<string, GameObject>();

        // GameController（GameProc が最初：InfoKey.Update を読む側より先に）
        GameObject gc = Kit.Obj("GameController", null, NameTag.GameController,
            typeof(GameProc), typeof(ObjEventGC), typeof(FadeCtrl), typeof(SaveDataCtrl), typeof(GCAreaProc),
            typeof(SECtrlGC), typeof(PSysSnowCtrl), typeof(StageData01), typeof(StageData02),
            typeof(StageData03), typeof(StageData04), typeof(StageData05));
        folderSE = Kit.Obj("FolderSE", null, null);
        gc.GetComponent<FadeCtrl>().fade = Art("fade");
        SECtrlGC seGC = gc.GetComponent<SECtrlGC>();
        seGC.FolderSE = folderSE;
        seGC.SENoSelect = Sound("seNoSelect");

        // メインカメラ
        Kit.Obj("Main Camera", null, NameTag.MainCamera, typeof(Camera), typeof(CmrCtrl), typeof(ObjShake), typeof(ObjData), typeof(Animator))
            .transform.position = new Vector3(0f, 0f, -10f);

        // エリア（壁・プレイヤー・オブジェクト・敵・イベントの置き場）
        GameObject area = Kit.Obj("AreaCtrl", null, NameTag.AreaCtrl, typeof(AreaCtrlProc));
        area.GetComponent<AreaCtrlProc>().msgClear = Label("msgClear");
        GameObject walls = Kit.Child(area, "Walls", typeof(WallsCtrl));
        WallsCtrl wc = walls.GetComponent<WallsCtrl>();
        // With the default zero collider offset, the boxes are centred on their positions. WallB's
        // top is -3.15 + 0.3 = -2.85, and WallB and WallT span x -60 to 140.
        wc.WallB = Wall(walls, "WallB", NameTag.Ground, 40f, -3.15f, 200f, 0.6f);       // 床（上面 World.POS_BTM_Y）
        wc.WallT = Wall(walls, "WallT", NameTag.Wall, 40f, 8f, 200f, 1f);
        wc.WallL = Wall(walls, "WallL", NameTag.Wall, -7.85f, 0f, 1f, 30f);
        wc.WallR = Wall(walls, "WallR", NameTag.Wall, 7.85f, 0f, 1f, 30f);
        // The top is -2.35 + 0.15 = -2.2, above the floor, so downed enemies rest on this line; it
        // gets its own EnemyDnf layer.
        wc.DNFLine = Wall(walls, "DNFLine", NameTag.StepObj, 40f, -2.35f, 200f, 0.3f); // ダウンした敵の床（上面 World.POS_DNF_Y）
        wc.DNFLine.layer = NameLyr.EnemyDnf;
        // Creates the empty holders for players, objects, enemies and events under the area.
        foreach (string n in new[] { "Players", "Objects", "Enemys", "Events" }) Kit.Child(area, n);

        // イベント
        GameObject ev = Kit.Obj("EventCtrl", null, NameTag.EventCtrl, typeof(EventCtrlProc), typeof(EvSECtrl));
        EvSECtrl evSE = ev.GetComponent<EvSECtrl>();
        evSE.seGetEq = Sound("seGetEq");
        evSE.seJajan = Sound("seJajan");
        EventCtrlProc evc = ev.GetComponent<EventCtrlProc>();
        GameObject canvas = Kit.Obj("TempCanvas", null, null);
        // All three message boxes share the same canvas object.
        evc.Text1 = MsgText(ev, "Text1", canvas);
        evc.Text2 = MsgText(ev, "Text2", canvas);
        evc.Text3 = MsgText(ev, "Text3", canvas);
        evc.SelectYN = SelectYN();

        // 画面の表示物（HUD）
        GameObject inspi = Kit.Obj("InspiCtrl", null, null, typeof(InspiProc));
        inspi.GetComponent<InspiProc>().InspiBar = Kit.Child(inspi, "InspiBar", typeof(SpriteRenderer));
        GameObject eqIcon = Kit.Obj("EqIconCtrl", null, null, typeof(EqIconProc));
        EqIconProc eip = eqIcon.GetComponent<EqIconProc>();
        eip.GoEqIconSY = Kit.Child(eqIcon, "EqIconSY", typeof(EqIconSYCtrl));
        eip.SEShiftEq = Sound("SEShiftEq");
        // Fills eqIcon00 to eqIcon15, since the 00 format pads to two digits.
        for (int i = 0; i < 16; i++) SetField(eip.GoEqIconSY.GetComponent<EqIconSYCtrl>(), "eqIcon" + i.ToString("00"), Art("eqIcon" + i.ToString("00")));
        // Built and then hidden; GameProc receives the references for later use.
        eqIcon.SetActive(false);
        Text time = Label(null, "TextTime", "");
        Kit.Add(time.gameObject, typeof(TextTimeCtrl));
        time.gameObject.SetActive(false);
        Kit.Obj("LowFPS", null, null, typeof(LowFPSProc), typeof(SpriteRenderer));

        GameProc gp = gc.GetComponent<GameProc>();
        gp.bgmPlayer = Kit.Prefab("bgmPlayer", null, typeof(BGMPlayerCtrl), typeof(AudioSource));
        gp.menuCtrl = Menu();
        gp.moveSelCtrl = MoveSel();
        gp.bossBarCtrl = BossBar();
        gp.goEqIconCtrl = eqIcon;
        gp.goInspiCtrl = inspi;
        gp.goTextTime = time;

        // Hands the stage data components on gc, together with the player prefab, to the stage
        // setup.
        StagePrefabs.Fill(gc, Player());
    }

    // ---- 部品 ----

    // 当たりのある壁（Rigidbody2D なしの非トリガー）
    internal static GameObject Wall(GameObject parent, string name, string tag, float x, float y, float w, float h)
    {
        // There is no Rigidbody2D, so this box acts as a static collider.
        GameObject go = Kit.Child(parent, name, typeof(BoxCollider2D));
        go.tag = tag;
        go.transform.position = new Vector3(x, y, 0f);
        go.GetComponent<BoxCollider2D>().size = new Vector2(w, h);
        return go;
    }

    // 絵だけのプレハブ（名前ごとに一つ）
    internal static GameObject Art(string name)
    {
        return Cached(name, () => Kit.Prefab(name, null, typeof(SpriteRenderer)));
    }

    // 効果音のプレハブ
    static GameObject Sound(string name)
    {
        return Cached(name, () => {
            GameObject go = Kit.Prefab(name, null, typeof(AudioSource), typeof(PlaySECtrl));
            // Every sound prefab gets timePlay 0.5.
            go.GetComponent<PlaySECtrl>().timePlay = 0.5f;
            return go;
        });
    }

    // 文字の絵（メッセージ画像）のプレハブ：名前をそのまま表示する
    static GameObject Label(string name)
    {
        return Cached(name, () => {
            GameObject go = Kit.Prefab(name, null, typeof(RectTransform), typeof(Text));
            // The displayed text is the name itself.
            go.GetComponent<Text>().text = name;
            return go;
        });
    }

    static Text Label(GameObject parent, string name, string text)
    {
        // A null parent makes a root object; otherwise a child under the parent.
        GameObject go = parent == null ? Kit.Obj(name, null, null, typeof(RectTransform), typeof(Text))
            : Kit.Child(parent, name, typeof(RectTransform), typeof(Text));
        Text t = go.GetComponent<Text>();
        t.text = text;
        return t;
    }

    internal static GameObject Cached(string name, Func<GameObject> make)
    {
        // make runs only on the first request for a name.
        if (!prefabs.TryGetValue(name, out GameObject go)) prefabs[name] = go = make();
        return go;
    }

    static void SetField(object target, string field, object value)
    {
        // The field must be a public instance field of exactly this name; otherwise GetField
        // returns null and SetValue throws.
        target.GetType().GetField(field).SetValue(target, value);
    }

    // UI の効果音（プレハブはシーンの置き場を指せないので folder なし）
    static void UiSe(GameObject go, GameObject folder)
    {
        // go must already carry SeCtrlForUIProc.
        SeCtrlForUIProc s = go.GetComponent<SeCtrlForUIProc>();
        s.FolderSE = folder;
        s.seSelect = Sound("seSelect");
        s.seOpen = Sound("seOpen");
        s.seClose = Sound("seClose");
    }

    static Text MsgText(GameObject parent, string name, GameObject canvas)
    {
        Text t = Label(parent, name, "");
        TextCtrl tc = (TextCtrl)Kit.Add(t.gameObject, typeof(TextCtrl));
        tc.MsgBack = Art("MsgBack");
        tc.MsgTailS = Art("MsgTailS");
        tc.MsgTailT = Art("MsgTailT");
        tc.nextMsg = Art("nextMsg");
        tc.goTempCanvas = canvas;
        return t;
    }

    static GameObject SelectYN()
    {
        return Cached("SelectYN", () => {
            GameObject go = Kit.Prefab("SelectYN", null, typeof(SelectYNCtrl), typeof(SeCtrlForUIProc));
            // The selector frame is a sprite child of the cached prefab, so it is created once per
            // build.
            go.GetComponent<SelectYNCtrl>().selectYN_flame = Kit.Child(go, "selectYN_flame", typeof(SpriteRenderer));
            UiSe(go, null);
            return go;
        });
    }

    // メニュー画面（サブメニューはどれも閉じた状態）
    static GameObject Menu()
    {
        GameObject menu = Kit.Obj("MenuCtrl", null, null, typeof(MenuProc), typeof(SeCtrlForUIProc), typeof(MenuGuidePloc));
        UiSe(menu, folderSE);
        MenuProc mp = menu.GetComponent<MenuProc>();
        mp.isTitle = false;
        // The five menu lines are fixed text; the label is hidden again before returning.
        mp.TextMn = Label(menu, "TextMn", "アクセサリ１\nアクセサリ２\nオプション\nゲームデータ\nタイトルに戻る");
        mp.TextGuide = Label(menu, "TextGuide", "");
        Cursor(menu, out mp.selector, out mp.selectIcon);
        // The menu serves as its own guide controller, since MenuGuidePloc sits on the same
        // object.
        mp.guideCtrl = menu;
        MenuGuidePloc guide = menu.GetComponent<MenuGuidePloc>();
        guide.isTitle = false;
        // The menu and its guide write to the same Text.
        guide.TextGuide = mp.TextGuide;

        GameObject opt = SubMenu("OptionCtrl", typeof(OptionProc));
        OptionProc op = opt.GetComponent<OptionProc>();
        op.isTitle = false;
        op.TextOpt = Label(opt, "TextOpt", "");
        Cursor(opt, out op.selector, out op.selectIcon);
        op.sampleSE = Sound("sampleSE");
        mp.optionCtrl = opt;

        GameObject key = SubMenu("KeySetCtrl", typeof(KeySetProc));
        KeySetProc kp = key.GetComponent<KeySetProc>();
        kp.isTitle = false;
        kp.TextOpt = Label(key, "TextKey", "");
        Cursor(key, out kp.selector, out kp.selectIcon);
        mp.keySetCtrl = key;

        GameObject eq = SubMenu("EquipCtrl", typeof(EquipProc));
        EquipProc ep = eq.GetComponent<EquipProc>();
        ep.TextEq = Label(eq, "TextEq", "");
        ep.TextEqInfo = Label(eq, "TextEqInfo", "");
        Cursor(eq, out ep.selector, out ep.selectIcon);
        ep.EqImgCtrl = Kit.Child(eq, "EqImgCtrl", typeof(EqImgProc));
        EqImgProc img = ep.EqImgCtrl.GetComponent<EqImgProc>();
        img.GoEqImgSY = Kit.Child(ep.EqImgCtrl, "EqImgSY", typeof(EqImgSYCtrl));
        for (int i = 0; i < 16; i++) SetField(img.GoEqImgSY.GetComponent<EqImgSYCtrl>(), "eqImg" + i.ToString("00"), Art("eqImg" + i.ToString("00")));
        mp.equipCtrl = eq;

        GameObject info = SubMenu("InfoCtrl", typeof(InfoProc));
        InfoProc ip = info.GetComponent<InfoProc>();
        ip.TextInf = Label(info, "TextInf", "");
        ip.TextInfoPers = Kit.Child(info, "TextInfoPers", typeof(TextInfoPersCtrl));
        TextInfoPersCtrl pers = ip.TextInfoPers.GetComponent<TextInfoPersCtrl>();
        // 5 stages × 4 numbers × 11 digits (0 to 9 plus Per) gives 220 hidden sprite children,
        // each stored in the field of the same name.
        for (int s = 1; s <= 5; s++) {
            GameObject stg = Kit.Child(ip.TextInfoPers, "textStg" + s, typeof(TextInfoPerCtrl));
            SetField(pers, "textStg" + s, stg);
            for (int n = 1; n <= 4; n++) {
                GameObject num = Kit.Child(stg, "textNums" + n, typeof(TextNumCtrl));
                SetField(stg.GetComponent<TextInfoPerCtrl>(), "textNums" + n, num);
                foreach (string d in new[] { "0", "1", "2", "3", "4", "5", "6", "7", "8", "9", "Per" }) {
                    GameObject digit = Kit.Child(num, "textNum_" + d, typeof(SpriteRenderer));
                    digit.SetActive(false);
                    SetField(num.GetComponent<TextNumCtrl>(), "textNum_" + d, digit);
                }
            }
        }
        mp.infoCtrl = info;

        mp.TextMn.gameObject.SetActive(false);
        mp.TextGuide.gameObject.SetActive(false);
        // The whole menu starts hidden, with every submenu inactive from SubMenu.
        menu.SetActive(false);
        return menu;
    }

    static GameObject SubMenu(string name, Type proc)
    {
        // Every submenu gets SeCtrlForUIProc wired to the scene's FolderSE and starts inactive.
        GameObject go = Kit.Obj(name, null, null, proc, typeof(SeCtrlForUIProc));
        UiSe(go, folderSE);
        go.SetActive(false);
        return go;
    }

    // ステージセレクト
    static GameObject MoveSel()
    {
        GameObject ms = Kit.Obj("MoveSelCtrl", null, null, typeof(MoveSelProc), typeof(SeCtrlForUIProc));
        UiSe(ms, folderSE);
        MoveSelProc mp = ms.GetComponent<MoveSelProc>();
        mp.TextGuide = Label(ms, "TextGuideMS", "");
        mp.TextGuide.gameObject.SetActive(false);
        mp.smObj_I = Kit.Child(ms, "smObj_I", typeof(Animator));
        mp.smObj_C = Kit.Child(ms, "smObj_C", typeof(Animator));
        mp.smObj_E = Kit.Child(ms, "smObj_E", typeof(Animator));
        for (int i = 1; i <= 5; i++) SetField(mp, "stgImg" + i, Kit.Child(ms, "stgImg" + i, typeof(SelStgImgCtrl), typeof(SpriteRenderer)));
        mp.gudieL = Kit.Child(ms, "gudieL", typeof(UIMoveCtrl));
        mp.gudieR = Kit.Child(ms, "gudieR", typeof(UIMoveCtrl));
        // Both guides share speed and range and differ only in start direction; they sit at x -6
        // and 6.
        foreach (GameObject g in new[] { mp.gudieL, mp.gudieR }) {
            UIMoveCtrl u = g.GetComponent<UIMoveCtrl>();
            u.Time1Move = 0.5f;
            u.RangeMove = 0.3f;
            u.StartDirec = g == mp.gudieL ? UIMoveCtrl.MoveDirecs.left : UIMoveCtrl.MoveDirecs.Right;
        }
        mp.gudieL.transform.localPosition = new Vector3(-6f, 0.9f, 0f);
        mp.gudieR.transform.localPosition = new Vector3(6f, 0.9f, 0f);
        mp.seAmnMove = Sound("seAmnMove");
        ms.SetActive(false);
        return ms;
    }

    // ボスバー
    static GameObject BossBar()
    {
        GameObject bb = Kit.Obj("BossBarCtrl", null, null, typeof(BossBarCtrl));
        BossBarCtrl b = bb.GetComponent<BossBarCtrl>();
        // Wires the four bar parts and the timer sprite by field name.
        foreach (string n in new[] { "BossBar0", "BossBar1", "BossBar2", "BossBar3", "BossTime" }) SetField(b, n, Kit.Child(bb, n, typeof(SpriteRenderer)));
        b.SeTimeUp = Sound("SeTimeUp");
        b.MsgTimeUp = Label("MsgTimeUp");
        // Twelve boss name labels, each showing its own field name as text.
        foreach (string n in new[] { "BNYukidora", "BNSizu", "BNInu", "BNGNyudo", "BNKit", "BNSpc", "BNMgr", "BNDgg", "BNMjo", "BNAmn", "BNDmk", "BNSZSP" }) SetField(b, n, Label(n));
        bb.SetActive(false);
        return bb;
    }

    // ---- プレイヤーのプレハブ ply_sy ----
    static GameObject Player()
    {
        GameObject p = Kit.Prefab("ply_sy", NameTag.Player, typeof(ObjData), typeof(Rigidbody2D), typeof(Animator),
            typeof(CapsuleCollider2D), typeof(SpriteRenderer), typeof(SYCtrl), typeof(PlayerCtrl), typeof(ObjWStdRun),
            typeof(ObjWDogCrg), typeof(ObjWAtk), typeof(ObjWSpecial));
        p.layer = NameLyr.Player;
        // The 1.6-tall capsule centred at -2.05 reaches down to -2.85, which is WallB's top.
        p.transform.position = new Vector3(0f, -2.05f, 0f);   // 床の上
        p.GetComponent<Rigidbody2D>().gravityScale = SYCtrl.GRAVI_DEFAULT;
        p.GetComponent<Rigidbody2D>().constraints = RigidbodyConstraints2D.FreezeRotation;
        p.GetComponent<CapsuleCollider2D>().size = new Vector2(0.6f, 1.6f);

        SYCtrl sy = p.GetComponent<SYCtrl>();
        sy.EqSYCtrl = Kit.Child(p, "EqSYCtrl", typeof(EqSYCtrlProc));
        Type[] eqs = { typeof(EqSY00), typeof(EqSY01), typeof(EqSY02), typeof(EqSY03), typeof(EqSY04), typeof(EqSY05),
            typeof(EqSY06), typeof(EqSY07), typeof(EqSY08), typeof(EqSY09), typeof(EqSY10), typeof(EqSY11) };
        // Index i pairs eqs[i] with EqSYEfcs[i], and both arrays hold twelve entries.
        for (int i = 0; i < eqs.Length; i++) {
            Component eq = Kit.Add(sy.EqSYCtrl, eqs[i]);
            foreach (string group in EqSYEfcs[i].Split(' ')) {
                // Substring(2) drops the kind letter and colon, so s:seSwing1,seSwing2 gives kind
                // s with fields seSwing1 and seSwing2, each filled through Efc.
                foreach (string field in group.Substring(2).Split(',')) SetField(eq, field, Efc(group[0], field));
            }
        }
        sy.sdw = Kit.Child(p, "sdw", typeof(SdwCtrl), typeof(SpriteRenderer));
        sy.sdw.transform.localPosition = new Vector3(0f, -0.8f, 0f);
        sy.efcCancel = Efc('i', "efcCancel");

        PlayerCtrl pc = p.GetComponent<PlayerCtrl>();
        pc.loseMsg = Label("loseMsg");
        // These components go on the cached loseMsg label, so any later Label("loseMsg") returns
        // the same object with them attached.
        Kit.Add(pc.loseMsg, typeof(Rigidbody2D));
        Kit.Add(pc.loseMsg, typeof(LoseMsgCtrl));
        pc.BarrierCt = Sound("BarrierCt");
        pc.goDgBar = Kit.Child(p, "goDgBar", typeof(DgBarProc), typeof(SpriteRenderer));
        DgBarProc dg = pc.goDgBar.GetComponent<DgBarProc>();
        dg.DangerBar = Kit.Child(pc.goDgBar, "DangerBar", typeof(SpriteRenderer));
        dg.DangerBarBack = Kit.Child(pc.goDgBar, "DangerBarBack", typeof(SpriteRenderer));
        pc.efcDnf = EfcDnf();

        ObjWStdRun run = p.GetComponent<ObjWStdRun>();
        run.existAnmRun = true;
        run.existAnmStp = true;

        ObjWDogCrg dog = p.GetComponent<ObjWDogCrg>();
        dog.IsPlayer = true;
        dog.existAnmCcl = true;
        dog.reflecter = Kit.Prefab("reflecter", NameTag.Reflecter, typeof(CapsuleCollider2D), typeof(EfcData), typeof(ReflecterCtrl));
        dog.reflecter.layer = NameLyr.AttckW;
        // The reflecter stays inactive on the AttckW layer until it is used.
        dog.reflecter.SetActive(false);

        p.GetComponent<ObjWAtk>().IsPlayer = true;

        ObjWSpecial spc = p.GetComponent<ObjWSpecial>();
        spc.IconGC = Kit.Child(p, "IconGC", typeof(SpriteRenderer));
        spc.IconIB = Kit.Child(p, "IconIB", typeof(SpriteRenderer));
        spc.IconGC.SetActive(false);
        spc.IconIB.SetActive(false);
        spc.pictGC = Efc('i', "pictGC");
        spc.efcIB = Efc('p', "efcIB");
        spc.SEShiftEq = Sound("SEShiftEq");
        spc.seIB = Sound("seIB");
        spc.CtBarCtrl = Kit.Child(p, "CtBarCtrl", typeof(CtBarProc));
        CtBarProc ct = spc.CtBarCtrl.GetComponent<CtBarProc>();
        ct.CtBar = Kit.Child(spc.CtBarCtrl, "CtBar", typeof(SpriteRenderer));
        ct.DangerBarBack = Kit.Child(spc.CtBarCtrl, "DangerBarBack", typeof(SpriteRenderer));
        return p;
    }

    // EqSY00～11 のプレハブ欄（GetListAtkInfo での使い方で種類を決める）
    // p=近接の攻撃（EfcPermCtrl）、c=飛び道具（EfcCollCtrl + Rigidbody2D）、s=効果音、i=挿し絵（PictAct1Shot）、g=闘志の絵（PictActGain）
    static readonly string[] EqSYEfcs = {
        "p:efcAtk00,efcAtk00sp s:seSwing1,seSwing2,seSwish1,seStepStart,seHitHi",
        "p:efcIce01,efcIce02P c:efcTrr s:seSwing1,seSwing2,seClothOn,seIceberg g:efcGain01",
        "c:efcWan01,efcWan02,efcWanB p:efcWan11_12,efcWan13 s:seSwing3",
        "c:efcBBry01,efcBBGmg p:efcBBShot i:efcBBry02 g:efcGain01 s:seBBKick",
        "p:efcTail30,efcTail31,efcTdr01,efcAtk34,efcAtk34Sub g:efcGain01 s:seTailAtk01,seTdr01,sePiriri",
        "p:efcSYAtk40,efcSYAtk41,efcSYAtk41b,efcSYAtk41c,efcSYAtk43,efcRockSP s:seRock1,seRock2,seRock3,seRockSP",
        "p:efcGrc01,efcGrc02 c:efcGrc03 g:efcInspUp s:seStepStart,seGrc2,seGrc3,seSwing1,seSwing2",
        "p:efcSYAtk60,efcSYAtk61,efcSYAtk62,efcNczm,efcKszm c:efcBlue g:efcGain01 s:seBookAt1,seBookAt2,seShotBlue,seNkzm,seKszm",
        "p:efcSYAtk70A,efcSYAtk70B,efcSYAtk70,efcSYAtk71 c:efcCuterP,efcCuterP2 g:efcGain01 s:seSwish1,seKitAtk1,seKitAtk2",
        "p:efcSYAtk80,efcSYAtk80b,efcSYAtk81,efcSYAtk81b c:efcFFox s:seFFox,seFFox2",
        "p:efcSYAtk90,efcSYAtk90b,efcSYAtk90c,efcSYAtk92,efcSYAtk93,efcSYAtk94 g:efcGain01 s:seSwing3,stepStart01,seCBoxHit,seCBoxClose",
        "p:efcExp02,efcHanaR,efcHanaB c:efcTane s:seSwing1,seSwing2 g:efcGain01 i:pictFBesm,pictGrass",
    };

    // 攻撃・絵のプレハブ
    internal static GameObject Efc(char kind, string name)
    {
        // Sounds go through Sound and share its cache entry.
        if (kind == 's') return Sound(name);
        return Cached(name, () => {
            GameObject go;
            if (kind == 'p') {
                go = Kit.Prefab(name, null, typeof(SpriteRenderer), typeof(BoxCollider2D), typeof(EfcData), typeof(EfcPermCtrl));
                // A p effect is a 1.5 by 1.2 trigger box that ends after 0.3 s, with hit offsets
                // of 0.05 and 0.1.
                go.GetComponent<BoxCollider2D>().isTrigger = true;
                go.GetComponent<BoxCollider2D>().size = new Vector2(1.5f, 1.2f);
                EfcPermCtrl pc = go.GetComponent<EfcPermCtrl>();
                pc.efcHit = EfcHit();
                pc.timeEnd = 0.3f;
                pc.timeOffsetHitSt = 0.05f;
                pc.timeOffsetHitEd = 0.1f;
                pc.flagIsLR = true;
            } else if (kind == 'c') {
                go = Kit.Prefab(name, null, typeof(SpriteRenderer), typeof(Rigidbody2D), typeof(BoxCollider2D), typeof(EfcData), typeof(EfcCollCtrl));
                // A c effect has no gravity and a 0.5 box, ends after 1 s, and hits walls.
                go.GetComponent<Rigidbody2D>().gravityScale = 0f;
                go.GetComponent<BoxCollider2D>().size = new Vector2(0.5f, 0.5f);
                EfcCollCtrl cc = go.GetComponent<EfcCollCtrl>();
                cc.efcHit = EfcHit();
                cc.timeEnd = 1f;
                cc.direc = EfcCollCtrl.EnDirec.LR;
                cc.wallHit = true;
            } else {
                // Other kinds are pictures: g uses PictActGain, and any other letter uses
                // PictAct1Shot.
                go = Kit.Prefab(name, null, typeof(SpriteRenderer), typeof(PictData), kind == 'g' ? typeof(PictActGain) : typeof(PictAct1Shot));
            }
            // Every non-sound effect goes on the Picture layer.
            go.layer = NameLyr.Picture;
            return go;
        });
    }

    static GameObject EfcHit()
    {
        // One efcHit is shared by all p and c effects.
        return Cached("efcHit", () => {
            GameObject go = Kit.Prefab("efcHit", null, typeof(SpriteRenderer), typeof(AudioSource), typeof(EfcHitCtrl));
            go.GetComponent<EfcHitCtrl>().timeAnimation = 0.2f;
            go.GetComponent<EfcHitCtrl>().timeSE = 0.3f;
            return go;
        });
    }

    // ダウン（負け）の演出：EfcDnfProc は AudioSource を使う
    static GameObject EfcDnf()
    {
        return Cached("efcDnf", () => {
            GameObject go = Kit.Prefab("efcDnf", null, typeof(AudioSource), typeof(EfcDnfProc));
            // The star prefab is made inside this builder and is not cached under its own name.
            go.GetComponent<EfcDnfProc>().efcDnfStar = Kit.Prefab("efcDnfStar", null, typeof(SpriteRenderer), typeof(EfcDnfStarCtrl));
            return go;
        });
    }
}
