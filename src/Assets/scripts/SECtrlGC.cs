/*
 * Plays a sound effect by cloning the prefab mapped to a value of SEs under FolderSE; only
 * NoSelect has a prefab.
 */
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
		// Walks children from last to first so immediate destruction cannot shift indices not yet
		// visited.
		for (int i = FolderSE.transform.childCount - 1; i >= 0; i--) {
			DestroyImmediate (FolderSE.transform.GetChild (i).gameObject);
		}
	}
}
