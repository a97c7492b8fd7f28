/*
 * Runs the key-binding screen: each frame `Update` calls `CheckKey`, which moves a wrapping row
 * cursor with Up/Down and then acts on the selected row. On one of the nine binding rows, the next
 * key pressed (unless it is on the blocked list) is written into the matching `Option` field. Any
 * other binding that already used that key gets the row's previous key, so the two bindings swap.
 * The default row resets every binding through `InfoKey`. The back row saves options and hides the
 * panel. `OpenMenu` caches the sound component that `CheckKey` uses and redraws the cursor and
 * text.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class KeySetProc : MonoBehaviour
{
	/// <summary>
	/// Wraps around at both ends: stepping past `back` lands on `keyEq1`, and stepping below
	/// `keyEq1` (the value -1) lands on `back`.
	/// </summary>
	private KeySetProc.menus selectMenu
	{
		get
		{
			return this.selectMenuEnt;
		}
		set
		{
			if (value > KeySetProc.menus.back)
			{
				this.selectMenuEnt = KeySetProc.menus.keyEq1;
				return;
			}
			if (value < KeySetProc.menus.keyEq1)
			{
				this.selectMenuEnt = KeySetProc.menus.back;
				return;
			}
			this.selectMenuEnt = value;
		}
	}

	/// <summary>
	/// Picks where the `SaveDataCtrl` lives: the `TitleCtrl` object on the title screen, or the
	/// object tagged as game controller in play. `Close` saves options through it.
	/// </summary>
	private void Start()
	{
		GameObject gameObject;
		if (this.isTitle)
		{
			gameObject = GameObject.Find("TitleCtrl");
		}
		else
		{
			gameObject = GameObject.FindGameObjectWithTag(NameTag.GameController);
		}
		this.scGameSave = gameObject.GetComponent<SaveDataCtrl>();
	}

	private void Update()
	{
		this.CheckKey();
	}

	/// <summary>
	/// Centres the panel on the main camera in x and y, keeping its own z, before placing the
	/// cursor, so the cursor positions are relative to the new panel position.
	/// </summary>
	public void OpenMenu()
	{
		if (this.scSeCFUI == null)
		{
			this.scSeCFUI = base.GetComponent<SeCtrlForUIProc>();
		}
		this.scSeCFUI.Play(SeCtrlForUIProc.SEs.Opne);
		base.gameObject.SetActive(true);
		Vector3 position = Camera.main.transform.position;
		base.gameObject.transform.position = new Vector3(position.x, position.y, base.transform.position.z);
		this.SetCursor();
		this.TextOpt.gameObject.SetActive(true);
		this.SetText();
	}

	/// <summary>
	/// Options are saved before the panel is deactivated. The full-screen mode is toggled only when
	/// the stored flag differs from the current screen state.
	/// </summary>
	private void Close()
	{
		this.scGameSave.SaveOption();
		this.TextOpt.gameObject.SetActive(false);
		base.gameObject.SetActive(false);
		if (Option.FlagFullScreen != Screen.fullScreen)
		{
			Screen.fullScreen = !Screen.fullScreen;
		}
	}

	/// <summary>
	/// Order matters: Up/Down are handled first and Left/Right are swallowed. Because of that,
	/// arrow presses never reach `SetKeyConfig` or the confirm check.
	/// </summary>
	private void CheckKey()
	{
		if (InfoKey.OnUp)
		{
			this.scSeCFUI.Play(SeCtrlForUIProc.SEs.Select);
			this.selectMenu--;
			this.SetCursor();
			this.SetText();
			return;
		}
		if (InfoKey.OnDown)
		{
			this.scSeCFUI.Play(SeCtrlForUIProc.SEs.Select);
			this.selectMenu++;
			this.SetCursor();
			this.SetText();
			return;
		}
		if (InfoKey.OnLeft || InfoKey.OnRight)
		{
			return;
		}
		// While a binding row is selected, `CheckKey` returns here every frame. Attack 1 and
		// Return therefore act as candidate keys on these rows (Return is then rejected by the
		// blocked list), not as confirm.
		if (this.selectMenu >= KeySetProc.menus.keyEq1 && this.selectMenu <= KeySetProc.menus.key2ndRight)
		{
			this.SetKeyConfig();
			return;
		}
		if (InfoKey.OnAtk1 || InfoKey.OnReturn)
		{
			if (this.selectMenu == KeySetProc.menus.keyDef)
			{
				this.scSeCFUI.Play(SeCtrlForUIProc.SEs.Select);
				this.SetKeyDefault();
				this.scSeCFUI.Play(SeCtrlForUIProc.SEs.Select);
				return;
			}
			if (this.selectMenu == KeySetProc.menus.back)
			{
				this.scSeCFUI.Play(SeCtrlForUIProc.SEs.Close);
				this.Close();
			}
		}
	}

	/// <summary>
	/// Frames with no usable key yield `None` or a blocked key and return early without touching
	/// any binding.
	/// </summary>
	private void SetKeyConfig()
	{
		KeyCode keyCode = this.GetKeyCode();
		if (KeySetProc.CheckDNUseKey(keyCode))
		{
			return;
		}
		this.CheckKeyOverlap(keyCode);
		this.SetText();
	}

	/// <summary>
	/// Returns the first pressed key in `Enum.GetValues` order, so if two keys go down in the same
	/// frame only the lower-valued one is reported. Returns `None` when nothing was pressed this
	/// frame.
	/// </summary>
	private KeyCode GetKeyCode()
	{
		KeyCode result = KeyCode.None;
		if (Input.anyKeyDown)
		{
			foreach (object obj in Enum.GetValues(typeof(KeyCode)))
			{
				KeyCode keyCode = (KeyCode)obj;
				if (Input.GetKeyDown(keyCode))
				{
					result = keyCode;
					break;
				}
			}
		}
		return result;
	}

	/// <summary>
	/// Stores the new key in the selected row and keeps the old key in `b` for the swap below.
	/// </summary>
	private void CheckKeyOverlap(KeyCode setKeyCode)
	{
		KeyCode b = KeyCode.None;
		if (this.selectMenu == KeySetProc.menus.keyEq1)
		{
			b = Option.KeyAtk1;
			Option.KeyAtk1 = setKeyCode;
		}
		else if (this.selectMenu == KeySetProc.menus.keyEq2)
		{
			b = Option.KeyAtk2;
			Option.KeyAtk2 = setKeyCode;
		}
		else if (this.selectMenu == KeySetProc.menus.keyShift)
		{
			b = Option.KeyShift;
			Option.KeyShift = setKeyCode;
		}
		else if (this.selectMenu == KeySetProc.menus.keyDog)
		{
			b = Option.KeyDog;
			Option.KeyDog = setKeyCode;
		}
		else if (this.selectMenu == KeySetProc.menus.keyMenu)
		{
			b = Option.KeyMenu;
			Option.KeyMenu = setKeyCode;
		}
		else if (this.selectMenu == KeySetProc.menus.key2ndUp)
		{
			// Sub-direction rows accept a key only while the menu key is held, and never the menu
			// key itself. Otherwise `b` stays `None` and nothing changes.
			if (InfoKey.PressMenu && setKeyCode != Option.KeyMenu)
			{
				b = Option.Key2ndUp;
				Option.Key2ndUp = setKeyCode;
			}
		}
		else if (this.selectMenu == KeySetProc.menus.key2ndDown)
		{
			if (InfoKey.PressMenu && setKeyCode != Option.KeyMenu)
			{
				b = Option.Key2ndDown;
				Option.Key2ndDown = setKeyCode;
			}
		}
		else if (this.selectMenu == KeySetProc.menus.key2ndLeft)
		{
			if (InfoKey.PressMenu && setKeyCode != Option.KeyMenu)
			{
				b = Option.Key2ndLeft;
				Option.Key2ndLeft = setKeyCode;
			}
		}
		else if (this.selectMenu == KeySetProc.menus.key2ndRight && InfoKey.PressMenu && setKeyCode != Option.KeyMenu)
		{
			b = Option.Key2ndRight;
			Option.Key2ndRight = setKeyCode;
		}
		// `b` is `None` when the row was rejected or had no previous key; then no sound plays and
		// no swap happens. Only the first other binding equal to the new key receives the old one.
		// Example: Atk1=Z and Atk2=X, with `keyEq1` selected, pressing X gives Atk1=X and b=Z.
		// Atk1 is skipped as the selected row, so Atk2 becomes Z.
		if (b != KeyCode.None)
		{
			this.scSeCFUI.Play(SeCtrlForUIProc.SEs.Select);
			if (setKeyCode == Option.KeyAtk1 && this.selectMenu != KeySetProc.menus.keyEq1)
			{
				Option.KeyAtk1 = b;
				return;
			}
			if (setKeyCode == Option.KeyAtk2 && this.selectMenu != KeySetProc.menus.keyEq2)
			{
				Option.KeyAtk2 = b;
				return;
			}
			if (setKeyCode == Option.KeyShift && this.selectMenu != KeySetProc.menus.keyShift)
			{
				Option.KeyShift = b;
				return;
			}
			if (setKeyCode == Option.KeyDog && this.selectMenu != KeySetProc.menus.keyDog)
			{
				Option.KeyDog = b;
				return;
			}
			if (setKeyCode == Option.KeyMenu && this.selectMenu != KeySetProc.menus.keyMenu)
			{
				Option.KeyMenu = b;
				return;
			}
			if (setKeyCode == Option.Key2ndUp && this.selectMenu != KeySetProc.menus.key2ndUp)
			{
				Option.Key2ndUp = b;
				return;
			}
			if (setKeyCode == Option.Key2ndDown && this.selectMenu != KeySetProc.menus.key2ndDown)
			{
				Option.Key2ndDown = b;
				return;
			}
			if (setKeyCode == Option.Key2ndLeft && this.selectMenu != KeySetProc.menus.key2ndLeft)
			{
				Option.Key2ndLeft = b;
				return;
			}
			if (setKeyCode == Option.Key2ndRight && this.selectMenu != KeySetProc.menus.key2ndRight)
			{
				Option.Key2ndRight = b;
			}
		}
	}

	private void SetKeyDefault()
	{
		InfoKey.SetKeyDefault();
		this.SetText();
	}

	/// <summary>
	/// Each row sits 0.46 units lower than the previous one. For `keyDog` (index 3) the offset is
	/// -1.38, so the icon's y is the panel y + 2.18 - 1.38 = panel y + 0.80. The selector reuses
	/// the icon's z.
	/// </summary>
	private void SetCursor()
	{
		float num = (float)this.selectMenu * -0.46f;
		float x = base.transform.position.x + KeySetProc.INITPOS_SELECTICON.x;
		float num2 = base.transform.position.y + KeySetProc.INITPOS_SELECTICON.y + num;
		this.selectIcon.transform.position = new Vector3(x, num2, this.selectIcon.transform.position.z);
		x = base.transform.position.x + KeySetProc.INITPOS_SELECTOR.x;
		num2 = base.transform.position.y + KeySetProc.INITPOS_SELECTOR.y + num;
		this.selector.transform.position = new Vector3(x, num2, this.selectIcon.transform.position.z);
	}

	/// <summary>
	/// The header line depends on the row: the default and back rows show the confirm hint, the
	/// sub-direction rows show the hold-menu hint, and the other binding rows show the press-a-key
	/// hint.
	/// </summary>
	private void SetText()
	{
		string text = "";
		if (this.selectMenu == KeySetProc.menus.keyDef || this.selectMenu == KeySetProc.menus.back)
		{
			text = text + KeySetProc.TITLE_KEY_MENU + World.RETURN2;
		}
		else if (this.selectMenu >= KeySetProc.menus.key2ndUp && this.selectMenu <= KeySetProc.menus.key2ndRight)
		{
			text = text + KeySetProc.TITLE_KEY_SUB + World.RETURN2;
		}
		else
		{
			text = text + KeySetProc.TITLE_KEY + World.RETURN2;
		}
		// Entries 0–8 of `strCont` label the nine bindings in `menus` order, followed by the
		// current key name. Entries 9 and 10 are the default and back rows, with no key shown.
		text = text + KeySetProc.strCont[0] + Option.KeyAtk1.ToString() + World.RETURN2;
		text = text + KeySetProc.strCont[1] + Option.KeyAtk2.ToString() + World.RETURN2;
		text = text + KeySetProc.strCont[2] + Option.KeyShift.ToString() + World.RETURN2;
		text = text + KeySetProc.strCont[3] + Option.KeyDog.ToString() + World.RETURN2;
		text = text + KeySetProc.strCont[4] + Option.KeyMenu.ToString() + World.RETURN2;
		text = text + KeySetProc.strCont[5] + Option.Key2ndUp.ToString() + World.RETURN2;
		text = text + KeySetProc.strCont[6] + Option.Key2ndDown.ToString() + World.RETURN2;
		text = text + KeySetProc.strCont[7] + Option.Key2ndLeft.ToString() + World.RETURN2;
		text = text + KeySetProc.strCont[8] + Option.Key2ndRight.ToString() + World.RETURN2;
		text = text + KeySetProc.strCont[9] + World.RETURN2;
		text += KeySetProc.strCont[10];
		this.TextOpt.text = text;
	}

	/// <summary>
	/// Returns true when `key` is in `DNUseKeyList`, meaning it must not be bound.
	/// </summary>
	public static bool CheckDNUseKey(KeyCode key)
	{
		bool result = false;
		foreach (KeyCode keyCode in KeySetProc.DNUseKeyList)
		{
			if (key == keyCode)
			{
				result = true;
				break;
			}
		}
		return result;
	}

	private static readonly Vector2 INITPOS_SELECTOR = new Vector2(-0.85f, 2.18f);

	private static readonly Vector2 INITPOS_SELECTICON = new Vector2(-2.4f, 2.18f);

	private const float MOVEDIST_SELECT = -0.46f;

	private static readonly string[] strCont = new string[]
	{
		"こうげき１\u3000\u3000\u3000\u3000\u3000 ",
		"こうげき２\u3000\u3000\u3000\u3000\u3000 ",
		"そうびきりかえ\u3000\u3000\u3000 ",
		"かいひ\u3000\u3000\u3000         ",
		"メニュー\u3000\u3000\u3000\u3000\u3000\u3000 ",
		"サブ↑\u3000\u3000\u3000\u3000\u3000\u3000\u3000 ",
		"サブ↓\u3000\u3000\u3000\u3000\u3000\u3000 \u3000",
		"サブ←\u3000\u3000\u3000\u3000\u3000\u3000 \u3000",
		"サブ→\u3000\u3000\u3000\u3000\u3000\u3000 \u3000",
		"デフォルトにする\u3000\u3000 ",
		"もどる\u3000\u3000\u3000\u3000\u3000\u3000\u3000 "
	};

	private const string TITLE_KEY = "＜Key Config＞\u3000\u3000 （せっていするキーをおす）";

	private const string TITLE_KEY_MENU = "＜Key Config＞\u3000\u3000 （きめる：こうげき１キー）";

	private const string TITLE_KEY_SUB = "＜Key Config＞\u3000（メニューキー＋せっていするキーをおす）";

	/// <summary>
	/// Includes `None`, so a frame with no key press is rejected by the same check. The arrow keys
	/// and Escape are also listed, so they cannot be bound.
	/// </summary>
	private static readonly List<KeyCode> DNUseKeyList = new List<KeyCode>
	{
		KeyCode.None,
		KeyCode.Escape,
		KeyCode.UpArrow,
		KeyCode.DownArrow,
		KeyCode.RightArrow,
		KeyCode.LeftArrow,
		KeyCode.Return
	};

	public bool isTitle;

	public Text TextOpt;

	public GameObject selector;

	public GameObject selectIcon;

	private SaveDataCtrl scGameSave;

	private SeCtrlForUIProc scSeCFUI;

	private KeySetProc.menus selectMenuEnt;

	/// <summary>
	/// The numeric order drives wrap-around, the cursor offset, the binding-row range checks and
	/// the `strCont` indexes. Reordering members would affect all of them.
	/// </summary>
	private enum menus
	{
		keyEq1,
		keyEq2,
		keyShift,
		keyDog,
		keyMenu,
		key2ndUp,
		key2ndDown,
		key2ndLeft,
		key2ndRight,
		keyDef,
		back
	}
}
