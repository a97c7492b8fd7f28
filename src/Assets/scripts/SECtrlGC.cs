using UnityEngine;

public class SECtrlGC : MonoBehaviour {

	public enum SEs
	{
		NoSelect = 0,
	}

	public GameObject FolderSE;

	public GameObject SENoSelect;


	public void Play (SEs eSe)
	{		
		GameObject objDraw = null;

		if (eSe == SEs.NoSelect) {
			objDraw = SENoSelect;
		} 
		if (objDraw != null) {
			Instantiate (objDraw, FolderSE.transform);
		}
	}

	public void ClearAll ()
	{
		foreach(Transform n in FolderSE.transform) {
			DestroyImmediate (n.gameObject);
		}
	}
}
