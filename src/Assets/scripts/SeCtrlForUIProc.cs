/*
 * Plays UI sound effects by cloning the prefab mapped to a value of SEs. The clone goes under
 * FolderSE, or under this object's parent when FolderSE is unset. ClearAll destroys FolderSE's
 * children.
 */
using UnityEngine;

public class SeCtrlForUIProc : MonoBehaviour
{
	public enum SEs
	{
		Select = 0,
		Opne,
		Close,
	}

	public GameObject FolderSE;

	public GameObject seSelect;
	public GameObject seOpen;
	public GameObject seClose;

	public void Play (SEs eSe)
	{		
		GameObject objDraw = null;

		switch (eSe) {
		case SEs.Select:
			objDraw = seSelect;
			break;
		case SEs.Opne:
			objDraw = seOpen;
			break;
		case SEs.Close:
			objDraw = seClose;
			break;
		default:
			objDraw = null;
			break;
		}

		// Unassigned prefab fields and unmapped enum values spawn nothing.
		if (objDraw != null) {
			if (FolderSE != null) {
				Instantiate (objDraw, FolderSE.transform);
			} else {
				Instantiate (objDraw, transform.parent);
			}
		}
	}

	public void ClearAll ()
	{
		// Clones parented under this object's parent are never cleared here.
		if (FolderSE != null) {
			for (int i = FolderSE.transform.childCount - 1; i >= 0; i--) {
				DestroyImmediate (FolderSE.transform.GetChild (i).gameObject);
			}
		}
	}
}
