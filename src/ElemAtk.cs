/*
 * Holds one player attack's animation timing, recovery time, hit range and effect data. The
 * constructor and SetAll store raw values; TimeRest, and TimeAll through it, apply the Option
 * adjustments on every read, so the stored value stays unchanged. CheckAtkRange sorts a distance
 * into ok, over or under.
 */
using UnityEngine;

// プレイヤーの攻撃エレメント情報クラス
public class ElemAtk
{
	// プレイヤーが攻撃の空振りにより硬直する秒数
	private float timeRest;

	// アクションないの攻撃を発動したいカウント
	// プレイヤーの攻撃モーション配置番号
	//     z0   z1   z2    z3
	//    --------------------
	// x0 l-k  l-j  l-j   l-w
	// x1 r-k  r-j  r-j   r-w
	public int AnmAtkInt { get; private set; }

	// アニメーションの開始〜終了までにかかる秒数
	public float TimeAnm { get; private set; }

	// 攻撃判定及びエフェクト出現までの秒数
	public float TimeSetEfc { get; private set; }

	// プレイヤーが攻撃の空振りにより硬直する秒数（オプション設定により補正）
	public float TimeRest
	{
		get
		{
			float rtn = timeRest;

			// FlagSpecial is checked first, so FlagOVTreat matters only when it is off; with both
			// off, recovery is lengthened, e.g. 0.5 to 0.65, 1.0 to 1.1, while values above 1.8
			// stay as they are.
			if (Option.FlagSpecial)
			{
				// 長い硬直ほど短縮する
				if (rtn > 0.6f)
				{
					// Example under FlagSpecial: 0.8 becomes 0.76, 1.0 becomes 0.9, 2.0 becomes
					// 1.7; 0.6 or less is left unchanged.
					if (rtn <= 0.9f) rtn *= 0.95f;
					else if (rtn <= 1.8f) rtn *= 0.9f;
					else rtn *= 0.85f;
				}
			}
			else if (!Option.FlagOVTreat)
			{
				// 短い硬直ほど延長する
				if (rtn <= 0.6f) rtn *= 1.3f;
				else if (rtn <= 0.9f) rtn *= 1.2f;
				else if (rtn <= 1.8f) rtn *= 1.1f;
			}

			return rtn;
		}
		private set { timeRest = value; }
	}

	// アニメーション秒数 + 硬直秒数
	public float TimeAll { get { return TimeAnm + TimeRest; } }

	// エフェクトを出してから攻撃モーションを終了するまでの秒数
	public float TimeAftEfc { get { return TimeAnm - TimeSetEfc; } }

	// 攻撃判定の距離の最大値
	public float RangeMax { get; private set; }

	// 攻撃判定の距離の最小値
	public float RangeMin { get; private set; }

	// プレイヤーが発生させるエフェクト情報クラス
	public EfcData.EfcInfo FEfcInfo { get; private set; }

	// 攻撃範囲が合致しているかの型
	public enum RangeIn
	{
		ok, over, under
	};

	// コンストラクタ
	// 以下、引数に順
	public ElemAtk
	(
		int _AnmAtkInt, float _TimeAnm, float _TimeSetEfc, float _TimeRest,
		float _RangeMax, float _RangeMin = 0f,
		EfcData.EfcInfo _FEfcInfo = null
	)
	{
		SetAll(_AnmAtkInt, _TimeAnm, _TimeSetEfc, _TimeRest, _RangeMax, _RangeMin, _FEfcInfo);

		return;
	}

	// 引数に順にすべて設定する
	public void SetAll
	(
		int _AnmAtkInt, float _TimeAnm, float _TimeSetEfc, float _TimeRest,
		float _RangeMax, float _RangeMin,
		EfcData.EfcInfo _FEfcInfo
	)
	{
		AnmAtkInt = _AnmAtkInt;
		TimeAnm = _TimeAnm;
		TimeSetEfc = _TimeSetEfc;
		// Goes through the private setter, which stores the raw value; the adjustment happens only
		// when TimeRest is read.
		TimeRest = _TimeRest;
		RangeMax = _RangeMax;
		RangeMin = _RangeMin;
		FEfcInfo = _FEfcInfo;

		return;
	}

	// 攻撃後の硬直秒数を設定する
	public void SetTimeRest(float _TimeRest)
	{
		TimeRest = _TimeRest;
		return;
	}

	// 攻撃範囲を返す
	// @param0 dist; 調べる距離
	public RangeIn CheckAtkRange(float dist)
	{
		RangeIn rtn = RangeIn.ok;
		// Both bounds are inclusive: with RangeMax 2 and RangeMin 0.5, a distance of 2 is ok, 2.5
		// is over and 0.3 is under.
		if (dist > RangeMax) rtn = RangeIn.over;
		else if (dist < RangeMin) rtn = RangeIn.under;
		return rtn;
	}
}
