//装備攻撃のアニメ番号 (= EqInfoBase.AtkAnms の値、TIME_ATKnn の番号)
public static class EqAnmData {
	/// <summary>
	/// Values are shared with EqInfoBase.AtkAnms and the TIME_ATKnn constants; for example, 24
	/// pairs with TIME_ATK24.
	/// </summary>
	public enum Nums {
		//--------蹴り飛ばし(EqSY03)--------
		S03_E01_0002 = 20,	//KickBB1
		S03_E06_0002 = 21,	//KickBB2
		S03_E03_0001 = 22,	//ShotBB
		S03_E07_0001 = 23,	//EatBB
		S03_E08_0001 = 24,
		//--------尻尾(EqSY04)--------
		S04_E01_0001 = 30,	//TailAtk
		S04_E02_0001 = 31,	//TailSpin
		S04_E03_0001 = 32,	//TailAtkC
		S04_E04_0001 = 33,	//TailSpin3
		S04_E05_0001 = 34,	//TailPause
	}
}
