/*
 * Rocks the object back and forth about its z axis while GameInfo.FlagBttle is true, and
 * deactivates it once the flag is false.
 */
using UnityEngine;

/*********************************************************/
//危険マーク画像を左右回転するクラス
/*********************************************************/
public class DnfMarkCtrl : MonoBehaviour
{
    //回転速度
    private const float SPEED_ROT = 62.5f;

    //回転向き
    private float rolLR = 1f;

    void Update()
    {
        if(GameInfo.FlagBttle){
            // 62.5 degrees per second, with rolLR giving the direction.
            float rot = SPEED_ROT * rolLR * Time.deltaTime;
            transform.Rotate(0, 0, rot);

            //左右切り替わり
            if(transform.rotation.z >= 0.175f){
                rolLR = -1f;
            }
            else if(transform.rotation.z <= -0.175f){
                rolLR = 1f;
            }
        }
        else{
            // After deactivation Update no longer runs, so the object stays off.
            if(gameObject.activeSelf){
                gameObject.SetActive(false);
            }
        }
    }

    public void SetOILayer(int oILayar)
    {
        Renderer rend = transform.GetComponent<Renderer>();
        if(rend != null){
            // Adds to the current order, so repeated calls accumulate.
            rend.sortingOrder += oILayar;
        }
    }
}
