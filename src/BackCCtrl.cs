using UnityEngine;

//背景C 目印 (AreaCtrlProcが子から探す)
public class BackCCtrl : MonoBehaviour {
}
