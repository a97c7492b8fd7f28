using UnityEngine;

//背景B 目印 (AreaCtrlProcが子から探す)
public class BackBCtrl : MonoBehaviour {
}
