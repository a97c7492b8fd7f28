/*
 * Builds the boot and title scenes in code and sets which physics layers collide. Register hands
 * the boot and title builders, and the game scene's through RegisterGame, to SceneManager by scene
 * name. BuildTitle creates the title controller first, wires each text, cursor and sub-menu object
 * into fields of the components that drive them, and leaves the menu, load and loading objects
 * inactive. SetLayers turns the MEETS pair list into Physics2D collision settings.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

// Boot・Title シーンの組み立てとレイヤー衝突マトリクス（Unity のシーンファイルとプロジェクト設定の代わり）
public static partial class Scenes
{
    // GameScene の登録（GameScene.cs が書く）
    static partial void RegisterGame();

    public static void Register()
    {
        SceneManager.Register("BootScene", BuildBoot);
        SceneManager.Register("TitleScene", BuildTitle);
        // RegisterGame is a partial method, so if no other part of Scenes implements it the call
        // is dropped and only two scenes are registered.
        RegisterGame();
    }

    // =============================
    // レイヤー衝突マトリクス：ここに挙げた組だけ出会う（Default はダウンした敵の床 EnemyDnf 以外の全部と出会う）
    // =============================
    static readonly string[] LAYERS = { "Back", "Player", "PlayerPass", "Enemy", "EnemyPass", "EnemyThr", "AttckP", "AttckE",
                                        "AttckW", "PlayerInv", "EnemyDnf", "EnemyGrd", "EnemyEfcOnly", "Picture" };
    /// <summary>
    /// Each entry is an unordered pair; SetLayers checks both orders, and any pair not listed,
    /// including a layer with itself such as Player-Player, is set not to collide.
    /// </summary>
    static readonly string[] MEETS = {
        "Player-Enemy", "Player-EnemyGrd", "Enemy-Enemy", "Enemy-EnemyGrd", "EnemyGrd-EnemyGrd", "EnemyDnf-EnemyDnf", // 体どうし（踏みつけ）
        "AttckE-Player", "AttckE-AttckP", "AttckE-AttckW",                                                              // 敵の攻撃
        "AttckP-Enemy", "AttckP-EnemyGrd", "AttckP-EnemyThr", "AttckP-EnemyEfcOnly", "AttckP-AttckW",                   // 味方の攻撃
        "AttckW-Player", "AttckW-Enemy", "AttckW-EnemyGrd", "AttckW-EnemyThr"                                           // 反射（両陣営）
    };

    public static void SetLayers()
    {
        foreach (string a in LAYERS)
        {
            foreach (string b in LAYERS)
            {
                // For a = Enemy, b = AttckP, Enemy-AttckP is absent but AttckP-Enemy is listed, so
                // meet is true; each pair is visited in both orders with the same result.
                bool meet = Array.IndexOf(MEETS, a + "-" + b) >= 0 || Array.IndexOf(MEETS, b + "-" + a) >= 0;
                Physics2D.IgnoreLayerCollision(LayerMask.NameToLayer(a), LayerMask.NameToLayer(b), !meet);
            }
        }
        // Default is not in LAYERS, so the loop leaves its pairs unchanged; only Default against
        // EnemyDnf is switched off.
        Physics2D.IgnoreLayerCollision(LayerMask.NameToLayer("Default"), NameLyr.EnemyDnf, true);
    }

    // =============================
    // ブートシーン：BootProc が Awake で保存先を作り、設定を読む
    // =============================
    static void BuildBoot()
    {
        // Engine defers Awake to its frame step, so the screen size below is already set when
        // BootProc's Awake runs.
        BootProc boot = Kit.Obj("BootCtrl", null, null, typeof(SaveDataCtrl), typeof(BootProc)).GetComponent<BootProc>();
        boot.ScreenWidth = 1280;
        boot.ScreenHeight = 720;
    }

    // =============================
    // タイトルシーン
    // =============================
    static void BuildTitle()
    {
        // Reset on each build so entries from an earlier title build do not carry over.
        prefabs = new Dictionary<string, GameObject>();
        folderSE = null;

        // タイトル管理（最初に作る：InfoKey.Update がほかの読み手より先に走る）
        GameObject goTitle = Kit.Obj("TitleCtrl", null, null, typeof(TitleProc), typeof(FadeCtrl), typeof(SaveDataCtrl));
        Kit.Obj("Main Camera", null, NameTag.MainCamera, typeof(Camera)).transform.position = new Vector3(0f, 0f, -10f);
        FadeCtrl fade = goTitle.GetComponent<FadeCtrl>();
        fade.fade = Kit.Prefab("fade", null, typeof(SpriteRenderer));
        fade.NoScroll = true;

        GameObject canvas = Kit.Obj("Canvas", null, null);
        TitleProc title = goTitle.GetComponent<TitleProc>();
        title.PAKmsg = Txt(canvas, "PAKmsg", "PRESS ANY KEY", true).gameObject;
        title.PAKmsg.transform.position = new Vector3(0f, -1.8f, 0f);
        Runner.Watch(title.PAKmsg);
        title.loadingCtrl = Kit.Obj("LoadingCtrl", null, null, typeof(LoadingProc));
        title.loadingCtrl.GetComponent<LoadingProc>().TextLdg = Txt(title.loadingCtrl, "TextLdg", "", true);
        // Hidden only after TextLdg is wired; under Engine an inactive object's components get no
        // Awake or Update until it is activated.
        title.loadingCtrl.SetActive(false);

        // タイトルメニュー
        GameObject goMenu = Kit.Obj("MenuCtrlT", null, null, typeof(MenuProc), typeof(SeCtrlForUIProc));
        MenuProc menu = goMenu.GetComponent<MenuProc>();
        menu.isTitle = true;
        menu.TextMn = Txt(canvas, "TextMn", "ゲームはじめる\n\nオプション\n\nゲームやめる", false);
        menu.TextGuide = Txt(canvas, "TextGuide", "", false);
        Cursor(goMenu, out menu.selector, out menu.selectIcon);
        UiSe(goMenu, null);
        title.menuCtrl = goMenu;

        // ゲームロード（MenuCtrlT の子）と削除確認の YN
        GameObject goLoad = Kit.Child(goMenu, "LoadGameCtrl", typeof(LoadGameCtrl), typeof(SeCtrlForUIProc));
        LoadGameCtrl load = goLoad.GetComponent<LoadGameCtrl>();
        // TextLoad and msgDelData hang from the canvas, not from LoadGameCtrl, so hiding the load
        // controller does not hide them.
        load.TextLoad = Txt(canvas, "TextLoad", "", false);
        Cursor(goLoad, out load.selector, out load.selectIcon);
        load.msgDelData = Kit.Obj("msgDelData", canvas.transform, null, typeof(SpriteRenderer));
        load.msgDelData.SetActive(false);
        load.SelectYN = Kit.Prefab("SelectYN", null, typeof(SelectYNCtrl), typeof(SeCtrlForUIProc));
        load.SelectYN.GetComponent<SelectYNCtrl>().selectYN_flame = Kit.Child(load.SelectYN, "selectYN_flame", typeof(SpriteRenderer));
        UiSe(load.SelectYN, null);
        UiSe(goLoad, null);
        goLoad.SetActive(false);

        // オプション・キー設定・アクセサリ（タイトルでは開かない）
        OptionProc opt = SubMenu("OptionCtrl", typeof(OptionProc)).GetComponent<OptionProc>();
        opt.isTitle = true;
        opt.TextOpt = Txt(canvas, "TextOpt", "", false);
        Cursor(opt.gameObject, out opt.selector, out opt.selectIcon);
        opt.sampleSE = Sound("sampleSE");
        KeySetProc key = SubMenu("KeySetCtrl", typeof(KeySetProc)).GetComponent<KeySetProc>();
        key.isTitle = true;
        key.TextOpt = Txt(canvas, "TextKey", "", false);
        Cursor(key.gameObject, out key.selector, out key.selectIcon);
        menu.optionCtrl = opt.gameObject;
        menu.keySetCtrl = key.gameObject;
        menu.equipCtrl = SubMenu("EquipCtrl", typeof(EquipProc));
        MenuGuidePloc guide = Kit.Obj("GuideCtrl", null, null, typeof(MenuGuidePloc)).GetComponent<MenuGuidePloc>();
        guide.isTitle = true;
        // The guide and the menu share one Text object, so both write to the same label.
        guide.TextGuide = menu.TextGuide;
        menu.guideCtrl = guide.gameObject;
        // Deactivated last, after every field is wired; the menu and the LoadGameCtrl under it get
        // Awake only once the menu is activated.
        goMenu.SetActive(false);
    }

    static Text Txt(GameObject parent, string name, string text, bool active)
    {
        Text t = Label(parent, name, text);
        t.gameObject.SetActive(active);
        return t;
    }

    // 選択子と選択陣（位置は表示として書き出す）
    static void Cursor(GameObject menu, out GameObject selector, out GameObject selectIcon)
    {
        selector = Kit.Child(menu, "selector", typeof(SpriteRenderer));
        selectIcon = Kit.Child(menu, "selectIcon", typeof(SpriteRenderer));
        Runner.Watch(selectIcon);
    }
}
