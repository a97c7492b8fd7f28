/*
 * Builds the key-hint line for a menu screen from the `StateKey` passed to `SetText`. Each hint
 * shows the current binding from `Option`, converted to a display name by
 * `Option.GetStrKeyNameMG`, so rebinding changes the hints the next time `SetText` runs.
 */
using UnityEngine;
using UnityEngine.UI;

public class MenuGuidePloc : MonoBehaviour
{
	public void SetText(MenuGuidePloc.StateKey state)
	{
		this.TextGuide.text = this.GetStrGuide(state);
	}

	/// <summary>
	/// Screens differ in which hints they show. In the `menu` state, the attack-2 back hint is
	/// added only when `isTitle` is false. The `setKey` state shows only the up/down select hint.
	/// The `loadGame` state also adds the menu-key delete hint.
	/// </summary>
	private string GetStrGuide(MenuGuidePloc.StateKey state)
	{
		string text = "";
		if (state == MenuGuidePloc.StateKey.menu)
		{
			text = text + MenuGuidePloc.STR_SELE + World.RETURN2;
			text = text + this.GetStrKeyAtk1() + World.RETURN2;
			if (!this.isTitle)
			{
				text += this.GetStrKeyAtk2R();
			}
		}
		else if (state == MenuGuidePloc.StateKey.oution)
		{
			text = text + MenuGuidePloc.STR_SELE + World.RETURN2;
			text += this.GetStrKeyAtk2R();
		}
		else if (state == MenuGuidePloc.StateKey.setKey)
		{
			text += MenuGuidePloc.STR_SELE;
		}
		else if (state == MenuGuidePloc.StateKey.info)
		{
			text = text + this.GetStrKeyAtk1R() + World.RETURN2;
			text += this.GetStrKeyAtk2R();
		}
		else if (state == MenuGuidePloc.StateKey.loadGame)
		{
			text = text + MenuGuidePloc.STR_SELE + World.RETURN2;
			text = text + this.GetStrKeyAtk1() + World.RETURN;
			text = text + this.GetStrKeyAtk2R() + World.RETURN;
			text += this.GetStrKeyMenu();
		}
		return text;
	}

	public string GetStrKeyAtk1()
	{
		string key = Option.KeyAtk1.ToString() ?? "";
		return "きめる：" + Option.GetStrKeyNameMG(key);
	}

	public string GetStrKeyAtk1R()
	{
		string key = Option.KeyAtk1.ToString() ?? "";
		return "もどる：" + Option.GetStrKeyNameMG(key);
	}

	public string GetStrKeyAtk2R()
	{
		string key = Option.KeyAtk2.ToString() ?? "";
		return "もどる：" + Option.GetStrKeyNameMG(key);
	}

	public string GetStrKeyMenu()
	{
		string key = Option.KeyMenu.ToString() ?? "";
		return "けす：" + Option.GetStrKeyNameMG(key);
	}

	private static readonly string STR_SELE = "えらぶ：↑↓";

	public bool isTitle;

	public Text TextGuide;

	public enum StateKey
	{
		menu,
		oution,
		setKey,
		info,
		loadGame
	}
}
