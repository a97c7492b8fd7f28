/*
 * Shows five stage percentages by handing each value to its own TextInfoPerCtrl row, after first
 * moving the whole group to the requested height.
 */
using UnityEngine;

public class TextInfoPersCtrl : MonoBehaviour
{
	public GameObject textStg1;	// テキストステージ1観測数字コントローラー
	public GameObject textStg2;	// テキストステージ2観測数字コントローラー
	public GameObject textStg3;	// テキストステージ3観測数字コントローラー
	public GameObject textStg4;	// テキストステージ4観測数字コントローラー
	public GameObject textStg5;	// テキストステージ5観測数字コントローラー

	TextInfoPerCtrl scTextStg1;			// テキストステージ1観測数字コントローラースクリプト
	TextInfoPerCtrl scTextStg2;			// テキストステージ2観測数字コントローラースクリプト
	TextInfoPerCtrl scTextStg3;			// テキストステージ3観測数字コントローラースクリプト
	TextInfoPerCtrl scTextStg4;			// テキストステージ4観測数字コントローラースクリプト
	TextInfoPerCtrl scTextStg5;			// テキストステージ5観測数字コントローラースクリプト
	
	// 初期化
	void Init(){
		scTextStg1 = textStg1.GetComponent<TextInfoPerCtrl>();
		scTextStg2 = textStg2.GetComponent<TextInfoPerCtrl>();
		scTextStg3 = textStg3.GetComponent<TextInfoPerCtrl>();
		scTextStg4 = textStg4.GetComponent<TextInfoPerCtrl>();
		scTextStg5 = textStg5.GetComponent<TextInfoPerCtrl>();
	}

	// テキストステージ:パーセント設定
	public void SetTextPers( float PosY, int stg1, int stg2, int stg3, int stg4, int stg5 )
	{
		// Init runs lazily and is keyed on the first row only, so all five references are set
		// together on the first call.
		if( scTextStg1 == null ){ Init(); }
		// Ｙ座標再設定
		if( PosY != this.transform.position.y ){
			this.transform.position = new Vector3( this.transform.position.x, PosY, this.transform.position.z );
		}
		// テキストステージ1観測数字コントローラーへセット
		scTextStg1.SetTextPer( stg1 );
		scTextStg2.SetTextPer( stg2 );
		scTextStg3.SetTextPer( stg3 );
		scTextStg4.SetTextPer( stg4 );
		scTextStg5.SetTextPer( stg5 );
	}
}
