//攻撃キーの連続技 (AtkKeyInfoのリストに入れる攻撃番号 = GetListAtkInfo内の並び)
public static class BtnData {
	/// <summary>
	/// Each value is an index into the attack list, so the order must match GetListAtkInfo.
	/// </summary>
	public enum Kinds {
		L = 0,	//1番目の攻撃
		R = 1,	//2番目
		I = 2,	//3番目
		O = 3,	//4番目
	}
}
