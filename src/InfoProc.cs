/*
 * Shows a read-only panel of play statistics. OpenMenu plays the open sound, centres the panel on
 * the camera and builds the text once from SysData and the stage-clear flags. Any confirm or
 * cancel key closes the panel. Area-clear percentages are handed to a separate TextInfoPersCtrl
 * with a vertical offset, while SetText pads the main text with blank lines for rows it leaves
 * out.
 */
using UnityEngine;
using UnityEngine.UI;

public class InfoProc : MonoBehaviour
{
	public Text TextInf;

	public GameObject TextInfoPers;

	private SeCtrlForUIProc scSeCFUI;
	private TextInfoPersCtrl scInfoPers;

	private static readonly string TITLE_INF = "＜Info＞ ";
	private static readonly string INDENT = "　　　　　　　　　　 ";

	/// <summary>
	/// Row labels padded with full-width spaces. strContB holds the suffix for the label at the
	/// same index.
	/// </summary>
	private static readonly string[] strContF = {
		"周回　　　　　　　　 ",
		"勝敗　　　　　　　　 ",
		"バトルエリア攻略　　 "
	};
	private static readonly string[] strContB = {
		"周目",
		"",
		"%"
	};

	void Update(){
		CheckKey();
	}

	public void OpenMenu(){
		if(scSeCFUI == null){
			scSeCFUI = GetComponent<SeCtrlForUIProc>();
		}
		scSeCFUI.Play(SeCtrlForUIProc.SEs.Opne);

		if(scInfoPers == null){
			scInfoPers = TextInfoPers.GetComponent<TextInfoPersCtrl>();
		}

		gameObject.SetActive(true);

		Vector3 posCamera = Camera.main.transform.position;
		gameObject.transform.position = new Vector3(posCamera.x, posCamera.y, transform.position.z);

		TextInf.gameObject.SetActive(true);

		SetText();
	}

	private void Close(){
		TextInf.gameObject.SetActive(false);
		gameObject.SetActive(false);
	}

	private void CheckKey(){
		if(InfoKey.OnAtk1 || InfoKey.OnAtk2 || InfoKey.OnEsc || InfoKey.OnReturn){
			scSeCFUI.Play(SeCtrlForUIProc.SEs.Close);
			Close();
		}
	}

	private void SetText(){
		string textAdd = "";

		// Counts omitted rows so the trailing padding keeps the text height steady. A hidden lap
		// row adds 1, and each locked stage adds 2.
		int nullLines = 0;

		textAdd += TITLE_INF + World.RETURN2;

		if(SysData.ThisData.Laps == 0){
			nullLines++;
		}else{
			// The lap count is shown as Laps+1, so a stored 1 displays as 2.
			textAdd += strContF[0] + (SysData.ThisData.Laps+1).ToString() + strContB[0] + World.RETURN2;
		}
		textAdd += strContF[1] + SysData.ThisData.CountWin.ToString() + "勝 " + SysData.ThisData.CountLose.ToString() + "敗" + World.RETURN2;

		// Percentages are sent before the area header is appended, and scInfoPers draws them.
		SetTextAreaClear();
		textAdd += strContF[2] + World.RETURN;

		textAdd += INDENT + "Stage1" + World.RETURN2;
		if(EventListAll.FlagStg1Clr){
			textAdd += INDENT + "Stage2" + World.RETURN2;

		}else{
			nullLines += 2;
		}
		if(EventListAll.FlagStg2Clr){
			textAdd += INDENT + "Stage3" + World.RETURN2;

		}else{
			nullLines += 2;
		}
		if(EventListAll.FlagStg3Clr){
			textAdd += INDENT + "Stage4" + World.RETURN2;

		}else{
			nullLines += 2;
		}
		if(EventListAll.FlagStg4Clr){
			textAdd += INDENT + "Stage5" + World.RETURN2;

		}else{
			nullLines += 2;
		}
		for(int i = 0; i < nullLines; i++){
			textAdd += World.RETURN;
		}

		TextInf.text = textAdd;
	}
	private void SetTextAreaClear(){
		// The offset starts at 1.5 and drops by 0.5 when the lap row is shown.
		float pos1 = 1.5f;
		if(SysData.ThisData.Laps > 0){
			pos1 -= 0.5f;
		}
		int per1 = GetAreaClearPerNum(0);
		// -1 marks stages whose previous stage is not yet cleared.
		int per2 = -1;
		int per3 = -1;
		int per4 = -1;
		int per5 = -1;

		if(EventListAll.FlagStg1Clr){
			per2 = GetAreaClearPerNum(1);
		}
		if(EventListAll.FlagStg2Clr){
			per3 = GetAreaClearPerNum(2);
		}
		if(EventListAll.FlagStg3Clr){
			per4 = GetAreaClearPerNum(3);
		}
		if(EventListAll.FlagStg4Clr){
			per5 = GetAreaClearPerNum(4);
		}

		scInfoPers.SetTextPers(pos1, per1, per2, per3, per4, per5);
	}
	private int GetAreaClearPerNum(int stageNum){
		int val1;
		switch(stageNum){
			case 0:
				val1 = StageData01.CountAreaBtl;
				break;
			case 1:
				val1 = StageData02.CountAreaBtl;
				break;
			case 2:
				val1 = StageData03.CountAreaBtl;
				break;
			case 3:
				val1 = StageData04.CountAreaBtl;
				break;
			case 4:
				val1 = StageData05.CountAreaBtl;
				break;
		default:
				val1 = 0;
				break;
		}

		// Integer percentage, truncated: 7 of 12 areas gives 700/12 = 58.
		val1 = SysData.GetNumAreaClear(stageNum) * 100 / val1;

		return val1;
	}
}
