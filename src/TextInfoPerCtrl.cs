/*
 * Shows an integer percentage on four single-glyph number slots, filling them from left to right
 * with the digits, a percent sign and blanks.
 */
using UnityEngine;

public class TextInfoPerCtrl : MonoBehaviour
{
	public GameObject textNums1;	// 数字１コントローラー
	public GameObject textNums2;	// 数字２コントローラー
	public GameObject textNums3;	// 数字３コントローラー
	public GameObject textNums4;	// 数字４コントローラー

	TextNumCtrl scTextNum1;			// 数字１スクリプト
	TextNumCtrl scTextNum2;			// 数字２スクリプト
	TextNumCtrl scTextNum3;			// 数字３スクリプト
	TextNumCtrl scTextNum4;			// 数字４スクリプト

	// 初期化
	void Init(){
		scTextNum1 = textNums1.GetComponent<TextNumCtrl>();
		scTextNum2 = textNums2.GetComponent<TextNumCtrl>();
		scTextNum3 = textNums3.GetComponent<TextNumCtrl>();
		scTextNum4 = textNums4.GetComponent<TextNumCtrl>();
	}
	
	// テキスト数字：パーセント設定
	public void SetTextPer( int num )
	{
		// Init runs lazily and is keyed on the first slot only, so all four references are set
		// together on the first call.
		if( scTextNum1 == null ){ Init(); }
		if( num < 0 ){	// 負数なら
			scTextNum1.SetText( TextNumCtrl.Nums.none );
			scTextNum2.SetText( TextNumCtrl.Nums.none );
			scTextNum3.SetText( TextNumCtrl.Nums.none );
			scTextNum4.SetText( TextNumCtrl.Nums.none );
		}else if ( num < 10 ){	// ０〜９だったら
			scTextNum1.SetText( (TextNumCtrl.Nums)num );
			scTextNum2.SetText( TextNumCtrl.Nums.nPer );
			scTextNum3.SetText( TextNumCtrl.Nums.none );
			scTextNum4.SetText( TextNumCtrl.Nums.none );
		}else if ( num < 100 ){	// 10〜99だったら
			int stack10 = num / 10;
			int stack1 = num % 10;
			scTextNum1.SetText( (TextNumCtrl.Nums)stack10 );
			scTextNum2.SetText( (TextNumCtrl.Nums)stack1 );
			scTextNum3.SetText( TextNumCtrl.Nums.nPer );
			scTextNum4.SetText( TextNumCtrl.Nums.none );
		}else{	// それ以外なら
			scTextNum1.SetText( TextNumCtrl.Nums.n1 );
			scTextNum2.SetText( TextNumCtrl.Nums.n0 );
			scTextNum3.SetText( TextNumCtrl.Nums.n0 );
			scTextNum4.SetText( TextNumCtrl.Nums.nPer );
		}
	}
}
