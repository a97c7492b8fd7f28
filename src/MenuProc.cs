/*
 * Drives the menu that serves both the title screen and in-game use, with isTitle choosing which
 * entries, cursor cycle and sub-panels apply. OpenMenu places the menu at the camera, resets the
 * selection and guide text, and from then on Update either polls input through CheckKey or, while
 * a sub-panel is open, waits for every watched sub-panel to become inactive. Decision opens a
 * sub-panel (accessory, options, info or load game) and sets flagSubMenu, which suspends input
 * here until Update sees the panels closed. Leaving options through its key-setting row chains
 * straight into the key-setting panel via flagOptionEnd.
 */
using UnityEngine;
using UnityEngine.UI;

public class MenuProc : MonoBehaviour
{
	/* 定数 */
	private static readonly Vector2 INITPOS_SELECTOR = new Vector2( -4.0f, 2.4f );		// セレクターの初期座標
	private static readonly Vector2 INITPOS_SELECTICON = new Vector2( -5.8f, 2.4f );	// セレクターアイコンの初期座標

	/// <summary>
	/// Vertical step per row in world units; it is negative so that higher row numbers sit lower on
	/// screen.
	/// </summary>
	private const float MOVEDIST_SELECT = -0.6f;	// カーソル移動距離
	
	public bool isTitle;			// タイトルフラグ

	public Text TextMn;				// メニュー文章
	public Text TextGuide;			// 案内文章
	public GameObject selector;		// 選択子
	public GameObject selectIcon;	// 選択陣
	
	public GameObject optionCtrl;	// オプションコントローラー
	public GameObject keySetCtrl;	// キーセットコントローラー
	public GameObject equipCtrl;	// アクセサリ加工コントローラー
	public GameObject infoCtrl;		// デモ情報コントローラー
	public GameObject guideCtrl;	// ガイドコントローラー
	/// <summary>
	/// Looked up only on the title side, as the child named "LoadGameCtrl", inside OpenMenu; it
	/// stays null in game.
	/// </summary>
	GameObject loadGameCtrl;		// ロードゲームコントローラー

	EqIconProc scEqIconProc;		// アクセサリICONスクリプト

	SeCtrlForUIProc scSeCFUI;		// UISEスクリプト
	
	enum Menus						// メニュー
	{
		equip1,		// 【アクセサリ１】
		equip2,		// 【アクセサリ２】
		option,		// 【オプション】
		info,		// 【ゲームデータ】
		title,		// 【タイトルに戻る】

		gameStart,	// 【ゲームはじめる】
		gameExit	// 【ゲームやめる】
	}
	/// <summary>
	/// In game this cycles equip1, equip2, option, info, title; the title side uses selectMenuTitle
	/// instead, and each side reads only its own field.
	/// </summary>
	Menus selectMenu;	// 選択メニュー
	Menus selectMenuTitle;	// 選択メニュー（タイトル）
	/// <summary>
	/// True while a sub-panel is open; it suspends CheckKey and is cleared by Update once every
	/// watched sub-panel is inactive.
	/// </summary>
	bool flagSubMenu;	// サブメニューフラグ
	/// <summary>
	/// Set when options opens; CheckKey can only read it after the options panel has closed, which
	/// lets the menu find out whether key setting was requested.
	/// </summary>
	bool flagOptionEnd;	// オプション終了フラグ

	/// <summary>
	/// Set by the return-to-title entry; the next Update outside sub-menu mode then closes the
	/// menu.
	/// </summary>
	public bool FlagEnd { get; set; }		// 終了フラグ
	/// <summary>
	/// Raised by Close and cleared by OpenMenu, so it reports that the menu has been closed since
	/// it was last opened.
	/// </summary>
	public bool FlagMenuClose { get; set; }	// メニュー閉じた瞬間フラグ
	
	void Update()
	{
		// サブメニュー表示中
		if( flagSubMenu == true ){
			// サブメニューが一つも開いていない状態？
			bool flagClose = false;
			// The title side watches loadGameCtrl in place of infoCtrl.
			if( isTitle == true ){	// タイトル側の場合
				if( optionCtrl.activeSelf == false && keySetCtrl.activeSelf == false && equipCtrl.activeSelf == false
				 && loadGameCtrl.activeSelf == false ){
					flagClose = true;
				}
			}else{						// ゲーム中側の場合
				if( optionCtrl.activeSelf == false && keySetCtrl.activeSelf == false
				 && equipCtrl.activeSelf == false	&& infoCtrl.activeSelf == false ){
					flagClose = true;
				}
			}
			// Sub-menu mode ends here, but input is not read until the next frame because the else
			// branch is skipped in this one.
			if( flagClose == true ){
				flagSubMenu = false;
				selectIcon.SetActive(true);
				guideCtrl.GetComponent<MenuGuidePloc>().SetText(MenuGuidePloc.StateKey.menu);
			}

		}else{
			if( FlagEnd == true ){
				Close();
			}
			// CheckKey still runs in the same frame that Close was called.
			CheckKey();
		}
	}
	
	void Close()
	{
		FlagMenuClose = true;
		if( isTitle == false ){
			scEqIconProc.Close();
		}
		TextMn.gameObject.SetActive(false);
		TextGuide.gameObject.SetActive(false);
		this.gameObject.SetActive(false);
	}

	public void OpenMenu()
	{
		// Lazy lookup; CheckKey uses scSeCFUI with no null check, so OpenMenu has to run before
		// any input is handled.
		if( scSeCFUI == null ){ scSeCFUI = GetComponent<SeCtrlForUIProc>(); }
		scSeCFUI.Play(SeCtrlForUIProc.SEs.Opne);

		this.gameObject.SetActive(true);
		Vector3 posCamera = Camera.main.transform.position;			// カメラ座標を取得
		// Centres the menu on the camera in x and y while keeping its own z; SetCursor works from
		// this position, so it has to be set first.
		this.gameObject.transform.position = new Vector3( posCamera.x, posCamera.y, this.transform.position.z );	// 座標をカメラと同じにする

		if( isTitle == false ){
			// アクセサリICONスクリプト取得
			if( scEqIconProc == null ){
				GameObject objGame = GameObject.FindGameObjectWithTag( NameTag.GameController );
				// Resolves only when an object carries the GameController tag; otherwise
				// scEqIconProc stays null and no icons open.
				if( objGame != null ){ scEqIconProc = objGame.GetComponent<GameProc>().GetEqIconProc(); }
			}
			// アクセサリICON出現
			if( scEqIconProc != null ){
				scEqIconProc.Open(EqIconProc.Modes.Meun);
			}
		}else{	// タイトルの場合
			// ゲームロードコントローラー取得
			Transform tranLoadGame = this.transform.Find("LoadGameCtrl");
			if( tranLoadGame != null ){ loadGameCtrl = tranLoadGame.gameObject; }
		}

		TextMn.gameObject.SetActive(true);
		TextGuide.gameObject.SetActive(true);
		// The selection is reset before SetCursor places the cursor on it: gameStart on the title
		// side, equip1 in game.
		InitSelectMenu();
		SetCursor();
		guideCtrl.GetComponent<MenuGuidePloc>().SetText(MenuGuidePloc.StateKey.menu);
		FlagEnd = false;
		FlagMenuClose = false;
	}

	// 入力処理
	void CheckKey()
	{
		// オプションの終了フラグセット済み？
		if( flagOptionEnd == true ){
			flagOptionEnd = false;
			// キーコンフィグフラグだった？
			if( optionCtrl.GetComponent<OptionProc>().flagKeyConf == true ){
				keySetCtrl.GetComponent<KeySetProc>().OpenMenu();
				guideCtrl.GetComponent<MenuGuidePloc>().SetText(MenuGuidePloc.StateKey.setKey);
				flagSubMenu = true;
				selectIcon.SetActive(false);
			}
		}
		// 更にサブメニューのフラグは立っていない
		if( flagSubMenu == false ){
			// ↑
			if( InfoKey.OnUp == true ){
				scSeCFUI.Play(SeCtrlForUIProc.SEs.Select);
				DecSelectMenu();
				SetCursor();

			// ↓
			}else if( InfoKey.OnDown == true ){
				scSeCFUI.Play(SeCtrlForUIProc.SEs.Select);
				IncSelectMenu();
				SetCursor();

			// Z、ENTER、ATK1
			}else if( InfoKey.OnAtk1 == true || InfoKey.OnReturn == true ){
				Decision();

			// X、Ｃ、C、アクセサリへ
			}else if( InfoKey.OnAtk2 == true || InfoKey.OnMenu == true ){
				// On the title screen these keys do nothing; only ESC closes the menu there.
				if( isTitle == false ){
					scSeCFUI.Play(SeCtrlForUIProc.SEs.Close);
					Close();
				}
			// ESC
			}else if( InfoKey.OnEsc == true ){
				scSeCFUI.Play(SeCtrlForUIProc.SEs.Close);
				Close();
			}
		}
	}
	
	// カーソル移動
	void SetCursor()
	{
		// 選択メニュー毎の移動距離
		float moveVal = GetValSelectMenu() * MOVEDIST_SELECT;
		
		// セレクター座標設定
		float posX = this.transform.position.x + INITPOS_SELECTICON.x;
		// Example: in game with option selected, GetValSelectMenu gives 2, so moveVal is -1.2 and
		// the icon sits at menu y + 2.4 - 1.2 = y + 1.2.
		float posY = this.transform.position.y + INITPOS_SELECTICON.y + (float)moveVal;
		selectIcon.transform.position = new Vector3( posX, posY, selectIcon.transform.position.z );

		// セレクター座標設定
		posX = this.transform.position.x + INITPOS_SELECTOR.x;
		posY = this.transform.position.y + INITPOS_SELECTOR.y + (float)moveVal;
		selector.transform.position = new Vector3( posX, posY, selectIcon.transform.position.z );
	}
	
	// 選択
	void Decision()
	{
		Menus selectM;
		if( isTitle == true ){
			selectM = selectMenuTitle;
		}else{
			selectM = selectMenu;
		}

		// 【アクセサリ１】
		if( selectM == Menus.equip1 ){
			equipCtrl.GetComponent<EquipProc>().OpenEquip( EquipProc.EqNums.Eq1, scEqIconProc );
			flagSubMenu = true;

		// 【アクセサリ２】
		}else if( selectM == Menus.equip2 ){
			equipCtrl.GetComponent<EquipProc>().OpenEquip( EquipProc.EqNums.Eq2, scEqIconProc );
			flagSubMenu = true;

		// 【オプション】
		}else if( selectM == Menus.option ){
			optionCtrl.GetComponent<OptionProc>().OpenMenu();
			guideCtrl.GetComponent<MenuGuidePloc>().SetText(MenuGuidePloc.StateKey.oution);
			flagSubMenu = true;
			flagOptionEnd = true;

		// 【デモ情報】
		}else if( selectM == Menus.info ){
			infoCtrl.GetComponent<InfoProc>().OpenMenu();
			guideCtrl.GetComponent<MenuGuidePloc>().SetText(MenuGuidePloc.StateKey.info);
			flagSubMenu = true;

		// 【タイトルに戻る】
		}else if( selectM == Menus.title ){
			GameObject objGameCtrl = GameObject.FindGameObjectWithTag( NameTag.GameController );
			// The game controller handles the return to the title; FlagEnd makes the next Update
			// close this menu.
			objGameCtrl.GetComponent<GameProc>().TitleBack();
			FlagEnd = true;

		// 【ゲームやめる】
		}else if( selectM == Menus.gameExit ){
			Application.Quit();

		// 【ゲームはじめる】
		}else if( selectM == Menus.gameStart ){
			loadGameCtrl.GetComponent<LoadGameCtrl>().OpenLoadGame();
			guideCtrl.GetComponent<MenuGuidePloc>().SetText(MenuGuidePloc.StateKey.loadGame);
			flagSubMenu = true;
		}

		// サブメニュー表示ならセレクターを見えなくする
		if( flagSubMenu == true ){ selectIcon.SetActive(false); }
	}

	// 選択メニューの初期化
	void InitSelectMenu()
	{
		if( isTitle == true ){	// タイトルの場合
			selectMenuTitle = Menus.gameStart;

		}else{					// ゲーム中側の場合
			selectMenu = Menus.equip1;
		}
	}

	// 選択メニューをインクリメント
	void IncSelectMenu()
	{
		if( isTitle == true ){	// タイトルの場合
			// Title cycle: gameStart to option to gameExit and back to gameStart; any value
			// outside this cycle is left unchanged.
			switch( selectMenuTitle ){
				case Menus.gameStart :	selectMenuTitle = Menus.option;		break;
				case Menus.option:		selectMenuTitle = Menus.gameExit;	break;
				case Menus.gameExit:	selectMenuTitle = Menus.gameStart;	break;
			}
		}else{
			// Game cycle: equip1 to equip2 to option to info to title and back to equip1.
			switch( selectMenu ){
				case Menus.equip1 :		selectMenu = Menus.equip2;		break;
				case Menus.equip2 :		selectMenu = Menus.option;		break;
				case Menus.option :		selectMenu = Menus.info;		break;
				case Menus.info :		selectMenu = Menus.title;		break;
				case Menus.title :		selectMenu = Menus.equip1;		break;
			}
		}
	}

	// 選択メニューをデクリメント
	void DecSelectMenu()
	{
		if( isTitle == true ){	// タイトルの場合
			// Each side runs the reverse of IncSelectMenu, so the cursor wraps from the first row
			// to the last.
			switch( selectMenuTitle ){
				case Menus.gameStart :	selectMenuTitle = Menus.gameExit;	break;
				case Menus.option:		selectMenuTitle = Menus.gameStart;	break;
				case Menus.gameExit:	selectMenuTitle = Menus.option;		break;
			}
		}else{
			switch( selectMenu ){
				case Menus.equip1 :		selectMenu = Menus.title;		break;
				case Menus.equip2 :		selectMenu = Menus.equip1;		break;
				case Menus.option :		selectMenu = Menus.equip2;		break;
				case Menus.info :		selectMenu = Menus.option;		break;
				case Menus.title :		selectMenu = Menus.info;		break;
			}
		}
	}
	
	// 選択メニューから値を取得
	float GetValSelectMenu()
	{
		// Converts the current selection into its row index on the active side, which SetCursor
		// multiplies by MOVEDIST_SELECT; any value outside that side's list maps to row 0.
		float moveVal;
		if( isTitle == true ){	// タイトルの場合
			switch( selectMenuTitle ){
				case Menus.gameStart :	moveVal = 0.0f;		break;
				case Menus.option:		moveVal = 1.0f;		break;
				case Menus.gameExit:	moveVal = 2.0f;		break;
				default:				moveVal = 0.0f;		break;
			}
		}else{
			switch( selectMenu ){
				case Menus.equip1 :		moveVal = 0.0f;		break;
				case Menus.equip2 :		moveVal = 1.0f;		break;
				case Menus.option :		moveVal = 2.0f;		break;
				case Menus.info :		moveVal = 3.0f;		break;
				case Menus.title :		moveVal = 4.0f;		break;
				default:				moveVal = 0.0f;		break;
			}
		}
		return moveVal;
	}
}
