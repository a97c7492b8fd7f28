using UnityEngine;

// アニメーターのトリガー、フラグ等参照用の文字列の静的クラス
// AnmTrg.LeftFlag　等の形で参照します。
public static class AnmTrg
{
	// アニメーションのトリガー種別を示す列挙型
	public enum Trgtype
	{
		/// <summary>
		/// Trigger, Flag and Int match the "trigger;", "frag;" and "int;" tags on the names below,
		/// meaning trigger, bool and int Animator parameters. Their declaration order fixes their
		/// values as 0, 1 and 2. Each string equals its field name and must match the parameter
		/// name in the Animator Controller exactly, case included. Renaming only one side leaves
		/// the Animator with no such parameter. The readonly strings are set once when the type
		/// initialises and are shared by every caller.
		/// </summary>
		Trigger, Flag, Int
	};

	// frag; パラメータ向き左
	public static readonly string LeftFlag = "LeftFlag";

	// frag; 走っているか
	public static readonly string RunFlag = "RunFlag";

	// frag; 空中にいるか
	public static readonly string AirFlag = "AirFlag";

	// trigger; 空中から戻ったか
	public static readonly string AirOffTrigger = "AirOffTrigger";

	// frag; 特殊なステップを踏んでいるか
	public static readonly string StepFlag = "StepFlag";

	// frag; インターバル攻撃のチャージ中か
	public static readonly string RTCFlag = "RTCFlag";

	// frag; 回転アクション中か
	public static readonly string RolFlag = "RolFlag";

	// trigger; 専用軸変更アクション
	public static readonly string TurnTrigger = "TurnTrigger";

	// trigger; ダッシュ停止
	public static readonly string StpTrigger = "StpTrigger";

	// trigger; 空中移動アクション
	public static readonly string AirTrigger = "AirTrigger";

	// trigger; チャージアクション
	public static readonly string CrgTrigger = "CrgTrigger";

	// trigger; 回避アクション
	public static readonly string DogTrigger = "DogTrigger";

	// trigger; ブースターアクション
	public static readonly string BstTrigger = "BstTrigger";

	// trigger; 慣性移動アクション
	public static readonly string CclTrigger = "CclTrigger";

	// trigger; 特殊回転アクション
	public static readonly string RolTrigger = "RolTrigger";

	// trigger; 着地アクション
	public static readonly string GrdTrigger = "GrdTrigger";

	// trigger; 空中攻撃アクション
	public static readonly string AprTrigger = "AprTrigger";

	// int; 攻撃という結果を起こすか
	public static readonly string AtkInt = "AtkInt";

	// trigger; 攻撃アクション
	public static readonly string AtkTrigger = "AtkTrigger";

	// trigger; ダメージ、無敵、硬直アクション
	public static readonly string DmgTrigger = "DmgTrigger";

	// trigger; 特定の敵についていったり、（特殊演出などで）動けなくするアクション
	public static readonly string StepTrigger = "StepTrigger";

	// trigger; イベント終了状態に入る 
	public static readonly string EndTrigger = "EndTrigger";

	// int; このアクションにどんな効果がついているかを示す数値
	public static readonly string EvtInt = "EvtInt";

	// trigger; 非固定のイベントアクション
	public static readonly string EvtTrigger = "EvtTrigger";

	// trigger; ブロックを破壊するアクション
	public static readonly string BrkTrigger = "BrkTrigger";

	// frag; ブロックを壊し終えたか
	public static readonly string BrkFlag = "BrkFlag";

	// frag; イベント終了演出用のフラグ
	public static readonly string OffFlag = "OffFlag";

	// trigger; リセット攻撃
	public static readonly string RstTrigger = "RstTrigger";

	// frag; 周囲にアプローチ対象があるか
	public static readonly string NearFlag = "NearFlag";

	// frag; アプローチ対象を見ているか
	public static readonly string SelectFlag = "SelectFlag";

	// frag; YetFlag
	public static readonly string YetFlag = "YetFlag";

	// trigger; 持ち替え
	public static readonly string ChangeTrigger = "ChangeTrigger";

	// trigger; 特殊接触用
	public static readonly string TouchTrigger = "TouchTrigger";
}
