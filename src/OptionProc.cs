/*
 * Shows and edits the options panel: game mode, screen mode, BGM and SE volume, key setting and
 * the manual, rebuilding the cursor and text after each change. OpenMenu places the panel at the
 * camera and draws it, Update polls keys each frame while it is active, and Close saves the
 * options and applies the full-screen choice. Values are written straight into the static Option
 * class as keys are pressed, except full screen, which only takes effect on close. On the title
 * side the game-mode row is drawn blank and cannot be selected, and BGM changes are not passed to
 * GameProc.
 */
using UnityEngine;
using UnityEngine.UI;

public class OptionProc : MonoBehaviour
{
	/* 定数 */
	private static readonly Vector2 INITPOS_SELECTOR = new Vector2( -0.85f, 2.12f );	// セレクターの初期座標
	private static readonly Vector2 INITPOS_SELECTICON = new Vector2( -2.4f, 2.12f );	// セレクターアイコンの初期座標
	private static readonly string[] strCont = {"ゲームモード※\u3000     ", "スクリーンモード\u3000\u3000 ", "Volume BGM\u3000\u3000\u3000\u3000 ", "Volume SE \u3000\u3000\u3000\u3000\u3000", "キーせってい\u3000\u3000\u3000\u3000 ", "マニュアルを見る\u3000\u3000 "};	// 表示内容

	private const float MOVEDIST_SELECT = -0.5f;	// カーソル移動距離
	private const string TITLE_SET = "＜Settings＞ \u3000\u3000\u3000（←→で、せってい）";	// 選択内容（通常時タイトル）
	/// <summary>
	/// Used together with TITLE_SET2_FOOT in place of TITLE_SET on the key and manual rows, with
	/// the name of the Atk1 key between the two parts.
	/// </summary>
	private const string TITLE_SET2_HEAD = "＜Settings＞ \u3000\u3000\u3000（";	// 選択内容（メッセージ時タイトル・頭）
	private const string TITLE_SET2_FOOT = "で、きめる）";	// 選択内容（メッセージ時タイトル・足）
	
	public bool isTitle;			// タイトルフラグ
	public Text TextOpt;			// オプションテキスト
	public GameObject selector;		// 選択子
	public GameObject selectIcon;	// 選択陣
	public GameObject sampleSE;		// サンプルSE

	GameProc scGameGP;				// ゲームプロシージャ
	SaveDataCtrl scGameSave;		// セーブデータコントローラー
	SeCtrlForUIProc scSeCFUI;		// SEコントロールスクリプト
	
	enum menus	// 選択メニュー
	{
		game,		// ゲームモード
		screen,		// スクリーンモード
		volBgm,		// Volume BGM
		volSe,		// Volume SE
		key,		// キー設定
		manual,		// マニュアル
	}
	/// <summary>
	/// Backing field, always written through selectMenu so that it stays inside the range of the
	/// active side.
	/// </summary>
	menus selectMenuEnt;		// 実体
	menus selectMenu {
		// Wraps out-of-range values. In game, manual + 1 becomes game and game - 1 becomes manual;
		// on the title side the range starts at screen, so screen - 1 (game) becomes manual and
		// manual + 1 becomes screen.
		set { if( isTitle == true ){
				if( value > menus.manual ){			selectMenuEnt = menus.screen;	// ゲームモードがセレクト出来ない
				}else if ( value < menus.screen ){	selectMenuEnt = menus.manual;
				}else{								selectMenuEnt = value;
				}
			}else{ if( value > menus.manual ){		selectMenuEnt = menus.game;
				}else if ( value < menus.game ){	selectMenuEnt = menus.manual;
				}else{								selectMenuEnt = value;
				}
			}
		}
		get { return selectMenuEnt; }
	}
	/// <summary>
	/// Set only when the panel is left through the key-setting row; MenuProc reads it after the
	/// panel closes to open key setting.
	/// </summary>
	public bool flagKeyConf { get; private set; }	// キーコンフィグフラグ

	// 初期化
	void Start ()
	{
		GameObject objGameCtrl;
		if( isTitle == true ){
			// On the title side the save controller is found by object name and scGameGP stays
			// null, which is why the BGM branches call SetBGMVolume only in game.
			objGameCtrl = GameObject.Find( "TitleCtrl" );
		}else{
			objGameCtrl = GameObject.FindGameObjectWithTag( NameTag.GameController ); 
			scGameGP = objGameCtrl.GetComponent<GameProc>();
		}
		scGameSave = objGameCtrl.GetComponent<SaveDataCtrl>();
	}
	
	// 更新
	void Update()
	{
		CheckKey();
	}
	
	// メニュー起動
	public void OpenMenu()
	{
		if( scSeCFUI == null ){ scSeCFUI = GetComponent<SeCtrlForUIProc>(); }
		scSeCFUI.Play(SeCtrlForUIProc.SEs.Opne);
		
		// Cleared on every open so that an earlier key-setting exit is not reported again.
		flagKeyConf = false;	// キーコンフィグフラグリセット
		this.gameObject.SetActive(true);
		Vector3 posCamera = Camera.main.transform.position;			// カメラ座標を取得
		this.gameObject.transform.position = new Vector3( posCamera.x, posCamera.y, this.transform.position.z );	// 座標をカメラと同じにする
		SetCursor();
		TextOpt.gameObject.SetActive(true);
		// SetCursor runs first because it can move a title-side selection off the hidden game row.
		SetText();
	}
	
	// オプションを閉じる
	void Close()
	{
		scGameSave.SaveOption();	// オプションを保存
		TextOpt.gameObject.SetActive(false);
		this.gameObject.SetActive(false);
		// Full screen is toggled only here, and only when the chosen setting differs from the
		// current state.
		if( Option.FlagFullScreen != Screen.fullScreen ){
			Screen.fullScreen = !Screen.fullScreen;
		}
	}

	// 入力処理
	void CheckKey()
	{
		// ↑
		if( InfoKey.OnUp == true ){
			scSeCFUI.Play(SeCtrlForUIProc.SEs.Select);
			// Decrement and increment go through the selectMenu setter, which wraps past either
			// end.
			selectMenu--;
			SetCursor();
			SetText();

		// ↓
		}else if( InfoKey.OnDown == true ){
			scSeCFUI.Play(SeCtrlForUIProc.SEs.Select);
			selectMenu++;
			SetCursor();
			SetText();

		// ←
		}else if( InfoKey.OnLeft == true ){
			// Game mode cycles in opposite directions on left and right, while the two-state
			// screen flag simply flips on either key.
			if( selectMenu == menus.game ){
				scSeCFUI.Play(SeCtrlForUIProc.SEs.Select);
				ChangeGameMode( true );
				SetText();
			}else if( selectMenu == menus.screen ){
				scSeCFUI.Play(SeCtrlForUIProc.SEs.Select);
				Option.FlagFullScreen = !Option.FlagFullScreen;
				SetText();
			}else if( selectMenu == menus.volBgm ){
				// Volume moves in steps of 5 per press; GetVolumeStr shows the result as a 21-slot
				// bar.
				Option.VolumeBGM -= 5.0f;
				if( isTitle == false ){
					scGameGP.SetBGMVolume();
				}	
				SetText();
			}else if( selectMenu == menus.volSe ){
				Option.VolumeSE -= 5.0f;
				SetText();
				// A copy of sampleSE is spawned so that the new SE level can be heard at once.
				Instantiate( sampleSE );
			}

		// →
		}else if( InfoKey.OnRight == true ){
			if( selectMenu == menus.game ){
				scSeCFUI.Play(SeCtrlForUIProc.SEs.Select);
				ChangeGameMode( false );
				SetText();
			}else if( selectMenu == menus.screen ){
				scSeCFUI.Play(SeCtrlForUIProc.SEs.Select);
				Option.FlagFullScreen = !Option.FlagFullScreen;
				SetText();
			}else if( selectMenu == menus.volBgm ){
				Option.VolumeBGM += 5.0f;
				if( isTitle == false ){
					scGameGP.SetBGMVolume();
				}	
				SetText();
			}else if( selectMenu == menus.volSe ){
				Option.VolumeSE += 5.0f;
				SetText();
				Instantiate( sampleSE );
			}
			
		// Z
		}else if( InfoKey.OnAtk1 == true || InfoKey.OnReturn == true ){
			if( selectMenu == menus.key ){
				flagKeyConf = true;
				// Closing here lets MenuProc see flagKeyConf and open the key-setting panel.
				Close();
			}else if( selectMenu == menus.manual ){
				// Option.UrlManual goes through System.Uri so that the absolute form of the
				// address is opened; a string that is not an absolute URI makes the Uri
				// constructor throw.
				Application.OpenURL( new System.Uri(Option.UrlManual).AbsoluteUri );
			}
			
		// X、C、ESC
		}else if( InfoKey.OnAtk2 == true || InfoKey.OnEsc == true ){
			scSeCFUI.Play(SeCtrlForUIProc.SEs.Close);
			Close();
		}
	}
	
	// カーソル移動
	void SetCursor()
	{
		// The selection field starts at game (value 0), so on the title side the first OpenMenu
		// moves it onto screen here.
		if( isTitle == true && selectMenu == menus.game ){
			selectMenu = menus.screen;	// ゲームモードがセレクト出来ない
		}

		// 選択メニュー毎の移動距離
		float moveVal = (float)selectMenu * MOVEDIST_SELECT;
		
		// セレクター座標設定
		float posX = this.transform.position.x + INITPOS_SELECTICON.x;
		float posY = this.transform.position.y + INITPOS_SELECTICON.y + (float)moveVal;
		selectIcon.transform.position = new Vector3( posX, posY, selectIcon.transform.position.z );

		// セレクター座標設定
		posX = this.transform.position.x + INITPOS_SELECTOR.x;
		posY = this.transform.position.y + INITPOS_SELECTOR.y + (float)moveVal;
		selector.transform.position = new Vector3( posX, posY, selectIcon.transform.position.z );
	}

	// テキスト表示
	void SetText()
	{
		string text  = "";
		text += GetTitleLineText()		+ World.RETURN2;
		// ゲームモードが選択が必要ならば
		if( isTitle == true ){
			// On the title side an empty line takes the place of the game-mode line, so the later
			// rows keep the positions that the cursor offsets expect.
			text += World.RETURN2;
		}else{
			text += strCont[0] + GetGameModeStr( )	+ World.RETURN2;	// ゲームモード
		}
		text += strCont[1] + GetScreenStr( )		+ World.RETURN2;	// スクリーンモード
		text += strCont[2] + GetVolumeStr( (int)Option.VolumeBGM )	+ World.RETURN2;	// Volume BGM
		text += strCont[3] + GetVolumeStr( (int)Option.VolumeSE )	+ World.RETURN2;	// Volume SE
		text += strCont[4]				+ World.RETURN2;	// キー設定
		text += strCont[5]				+ World.RETURN2;	// マニュアル

		text += World.RETURN2;
		if( isTitle == false ){    
			text += GetGameModeInfo()						;	// ゲームモードの詳細
		}
		TextOpt.text = text;
	}

	// ゲームモードを文字列で取得
	string GetGameModeStr( )
	{
		string str = "< ";
		
		if( Option.GemeMode == Option.GemeModes.Immortal ){
			str += "イモータル";
		}else if( Option.GemeMode == Option.GemeModes.Treat ){
			str += "トリート";
		}else if( Option.GemeMode == Option.GemeModes.Trick ){
			str += "トリック";
		}else if( Option.GemeMode == Option.GemeModes.Special ){
			str += "スペシャル";
		}else{
			str += "ノーマル";
		}
		
		str += " >";
		return str;
	}
	
	// スクリーンモードを文字列で取得
	string GetScreenStr( )
	{
		string str = "< ";
		
		if( Option.FlagFullScreen == true ){
			str += "フルスクリーン";
		}else{
			str += "ウィンドウ";
		}
		
		str += " >";
		return str;
	}

	// 音量を文字列で取得
	string GetVolumeStr( int value )
	{
		string str = "<";
		// Example: 50 gives stack 10, so the bar is ten dashes, "|" and ten dashes; 105 and above,
		// or -5 and below, put stack outside 0 to 20, and no marker is drawn.
		int stack = value / 5;
		for( int i=0; i<21; i++ ){
			if( i == stack ){
				str += "|";
			}else{
				str += "-";
			}
		}

		str += "> ";
		return str;
	}
	
	// ゲームモードを変更
	string ChangeGameMode( bool selectLeft )
	{
		// Right goes Immortal to Treat to Trick to Special and back to Immortal, and left goes the
		// other way; any other mode jumps to Special on left or to Immortal on right.
		string str = "< ";
		
		// 左で選択してい場合
		if( selectLeft == true ){
			if( Option.GemeMode == Option.GemeModes.Immortal ){
				Option.GemeMode = Option.GemeModes.Special;
			}else if( Option.GemeMode == Option.GemeModes.Treat ){
				Option.GemeMode = Option.GemeModes.Immortal;
			}else if( Option.GemeMode == Option.GemeModes.Trick ){
				Option.GemeMode = Option.GemeModes.Treat;
			}else if( Option.GemeMode == Option.GemeModes.Special ){
				Option.GemeMode = Option.GemeModes.Trick;
			}else{
				Option.GemeMode = Option.GemeModes.Special;
			}
		// 右
		}else{
			if( Option.GemeMode == Option.GemeModes.Immortal ){
				Option.GemeMode = Option.GemeModes.Treat;
			}else if( Option.GemeMode == Option.GemeModes.Treat ){
				Option.GemeMode = Option.GemeModes.Trick;
			}else if( Option.GemeMode == Option.GemeModes.Trick ){
				Option.GemeMode = Option.GemeModes.Special;
			}else if( Option.GemeMode == Option.GemeModes.Special ){
				Option.GemeMode = Option.GemeModes.Immortal;
			}else{
				Option.GemeMode = Option.GemeModes.Immortal;
			}
		}
		return str;
	}
	
	// タイトル行のテキストを取得
	string GetTitleLineText()
	{
		string str = TITLE_SET;
		// On the rows that are confirmed with the Atk1 key, the header names that key instead of
		// the left/right hint.
		if( selectMenu == menus.key || selectMenu == menus.manual ){
			str = TITLE_SET2_HEAD + Option.KeyAtk1.ToString() + TITLE_SET2_FOOT;
		}
		return str;
	}
	
	// ゲームモードの詳細を取得
	string GetGameModeInfo()
	{
		string str = "";
				
		switch( Option.GemeMode ){
			case Option.GemeModes.Immortal :	// 【イモータル】
				str = "※危険状態でダメージを受けても"			+ World.RETURN;
				str += "　負けにならないモードです"; break;
			case Option.GemeModes.Treat :		// 【トリート】
				str = "※おばけのおもてなしを受けられる"	+ World.RETURN;
				str += "　かわいいモードです（難易度：低）"; break;
			case Option.GemeModes.Trick :		// 【トリック】
				str = "※おばけにいたずらしてもらえる"			+ World.RETURN;
				str += "　うれしいモードです（難易度：高）"; break;
			case Option.GemeModes.Special :		// 【スペシャル】
				str = "※おばけが強くなり、ボス戦が時間切れで負けになる"			+ World.RETURN;
				str += "　なぜならとくべつなモードだからです（難易度：特）"; break;
			default :
				str = "※データがバグっています"			+ World.RETURN;
				str += "　不明なモードです（数値異常）"; break;
		}
		
		return str;
	}
}
