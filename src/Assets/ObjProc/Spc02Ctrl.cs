using UnityEngine;

public class Spc02Ctrl : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        GetComponent<ObjEvent>().Init(NameEObj.Spc);
    }
}
