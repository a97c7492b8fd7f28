/*
 * Base for equipment definitions. It numbers attack animations in blocks of ten per weapon and
 * names the button styles. Its AtkKeyInfo turns a key's chain count and input state into an attack
 * index. Each subclass returns its attacks from GetListAtkInfo.
 */
using System.Collections.Generic;
using UnityEngine;

abstract public class EqInfoBase : MonoBehaviour {

	//--------メンバ定数--------
	public static readonly int NON_FKEY_COMB = -1;
	public static readonly int NON_CHANGE_ATK = -1;

	//--------オブジェクトアニメーション列挙--------
	public enum AtkAnms {
		//--------剣--------
		SwingHandF1 = 0,
		SwingHandW1 = 1,
		ChangeSZ = 2,
		SZStamp = 3,
		//--------爆弾--------
		ThrowUpHandB1 = 10,
		SwingWan1 = 11,
		SwingWan2 = 12,
		SwingWan3 = 13,
		//--------蹴り飛ばし--------
		KickBB1 = 20,
		KickBB2 = 21,
		ShotBB = 22,
		EatBB = 23,
		//--------尻尾--------
		TailAtk = 30,
		TailSpin = 31,
		TailAtkC = 32,
		TailSpin3 = 33,
		TailPause = 34,
		//--------拳銃--------
		RGSet = 40,
		RGSwing1 = 41,
		RGSwing2 = 42,
		RGEq = 43,
		RGJumpA = 44,
		//--------叩く薙ぎ払う--------
		SwingHandB1 = 50,
		//--------直線ダッシュ--------
		SLDash1 = 51,
		SLDash2 = 52,
		SwingHandF2 = 53,
		//--------本--------
		BookAtk1 = 60,
		BookAtk2 = 61,
		BookAtk3 = 62,
		BookAtk4 = 63,
		BookSmn1 = 64,
		BookSmn2A = 65,
		BookSmn2B = 66,
		//--------モールアンドモール--------
		MRMS1 = 70,
		MRMS2 = 71,
		SwingHandB3 = 72,
		SwingHandF3 = 73,
		//--------炎--------
		FireSwing1 = 80,
		FireSwing2 = 81,
		FireSpin = 82,
		SwingHandF4 = 83,
		//--------CaptainBOX--------
		CBoxAtk = 90,
		CBoxJump = 91,
		CBoxRide = 92,
		CBoxIN = 93,
		//--------OmniFlowFinish--------
		OFAtk1 = 100,
		OFAtk2 = 101,
		OFAtk3 = 102,
		//--------ボス共通--------
		StpAnm = 170,
	}

	//--------ボタン操作列挙--------
	public enum BtnOpes {
		Charge, Auto, Manual,
	}

	//--------内部クラス--------
	public class AtkKeyInfo {
		//メンバ変数
		public BtnOpes BtnOpe { get; private set; }
		private List<int> AtkSetMenuLocal;
		private int IndexASM;
		public int AndFAtkIndex { get; private set; } = NON_FKEY_COMB;
		public int ChangeAtkIndex { get; private set; } = NON_CHANGE_ATK;

		//コンストラクタ
		public AtkKeyInfo(BtnOpes _BtnOpe, List<int> _AtkSetMenu, int _AndFAtkIndex, int _ChangeAtkIndex) {
			BtnOpe = _BtnOpe;
			// Copied, so later edits to the caller's list don't change this key's chain.
			AtkSetMenuLocal = new List<int>(_AtkSetMenu);
			AndFAtkIndex = _AndFAtkIndex;
			ChangeAtkIndex = _ChangeAtkIndex;
		}
		//コンストラクタ
		public AtkKeyInfo(BtnOpes _BtnOpe, List<int> _AtkSetMenu, int _AndFAtkIndex) {
			BtnOpe = _BtnOpe;
			AtkSetMenuLocal = new List<int>(_AtkSetMenu);
			AndFAtkIndex = _AndFAtkIndex;
		}
		//コンストラクタ
		public AtkKeyInfo(BtnOpes _BtnOpe, List<int> _AtkSetMenu) {
			BtnOpe = _BtnOpe;
			AtkSetMenuLocal = new List<int>(_AtkSetMenu);
		}
		//IndexASM取得
		public void SetIndexASM(int index){
			// IndexASM is added to every result and stays 0 until set here.
			IndexASM = index;
		}
		//AtkSetMenu番号取得メソッド
		public int GetAtkSetMenu(int countChain, bool flagOnFKey, bool flagChange){
			// A change attack wins over a direction-key attack, which wins over the chain, and
			// each applies only when its offset is not -1. In the chain case, with IndexASM 10,
			// list {0, 1, 2, 3} and countChain 6, 6 % 4 = 2 gives 12. The list must not be empty,
			// since % by zero throws.
			int retIndex = 0;

			//Change時専用にこっち
			if(ChangeAtkIndex != NON_CHANGE_ATK && flagChange == true) {
				//方向キーか装備変更なら、専用から取得
				retIndex = IndexASM + ChangeAtkIndex;
			}else if(AndFAtkIndex != NON_FKEY_COMB && flagOnFKey == true) {
				//方向キーが押されてる かつ　そっちを持つ際はそっちを優先する
				retIndex = IndexASM + AndFAtkIndex;
			} else {
				//通常の攻撃なら
				int targetIndex = countChain % AtkSetMenuLocal.Count;

				//マイナスの時は何もせんとこ
				if(targetIndex < AtkSetMenuLocal.Count) {
					retIndex = IndexASM + AtkSetMenuLocal[targetIndex];
				}
			}

			return retIndex;
		}
	}

	//--------メンバメソッド--------
	//攻撃情報取得
	abstract public List<ObjWAtk.AtkInfo> GetListAtkInfo();
}
