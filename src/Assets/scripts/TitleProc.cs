/*
 * Runs the title scene. After a fade-in, a press-any-key message bobs up and down until a key
 * press hides it and opens the menu, and the bobbing resumes once the menu reports it has closed.
 * StartGame saves, fades out, then loads GameScene asynchronously while the loading display shows
 * progress. FlagGameLoad stops all key and message handling once loading begins.
 */
using System.Collections;
using System.Collections.Generic;

using UnityEngine;
using UnityEngine.SceneManagement;


/// <summary>
/// タイトルシーン管理クラス
/// </summary>
public class TitleProc : MonoBehaviour
{
    // ロードコントローラ参照
    public GameObject loadingCtrl;

    public GameObject PAKmsg;
    public GameObject menuCtrl;

    static readonly float TIME_MOVE_PAK = 2.0f;
    static readonly float LEN_MOVE_PAK = 0.25f;
    /// <summary>
    /// ResetPAK puts the message back at this fixed position, while bob heights are measured from
    /// the y read in Start.
    /// </summary>
    static readonly Vector3 POS_INIT_PAK = new Vector3(0.0f, -1.80f, 0.0f);

    enum StatePAKs
    {
        Up, Down, Off
    }
    float timerMovePAK = TIME_MOVE_PAK;
    float posYInitPAK;


    /// <summary>ゲームロード状態を判定する</summary>
    public bool FlagGameLoad { get; private set; }


    // 各クラスコントローラ参照用
    LoadingProc scLoadingCtrl;
    SaveDataCtrl scSaveData;
    FadeCtrl scFadeCtrl;
    MenuProc scMenuProc;
    /// <summary>
    /// Starts as Up, the first enum value, so the message bobs from the first frame.
    /// </summary>
    StatePAKs statePAK;


    /// <summary>
    /// ゲーム開始時の初期化処理
    /// </summary>
    void Start()
    {
        scFadeCtrl = GetComponent<FadeCtrl>();
        scSaveData = GetComponent<SaveDataCtrl>();
        scLoadingCtrl = loadingCtrl.GetComponent<LoadingProc>();

        posYInitPAK = PAKmsg.transform.position.y;

        scMenuProc = menuCtrl.GetComponent<MenuProc>();

        // 操作権限をもつセーブデータがあるかチェック
        scSaveData.Init();
        // 環境設定をロード
        scSaveData.LoadOption();

        scFadeCtrl.FadeIn(Time.time);

        FlagGameLoad = false;
    }

    /// <summary>
    /// きっかけ処理
    /// </summary>
    void Update()
    {
        // Refreshed before any key checks so InfoKey.OnEsc reflects this frame.
        InfoKey.Update();

        if (!FlagGameLoad)
        {
            if (Input.anyKeyDown)
            {
                // Keys pressed while the menu is open are left to the menu.
                if(statePAK != StatePAKs.Off)
                {
                    if (InfoKey.OnEsc)
                    {
                        Application.Quit();
                    }
                    statePAK = StatePAKs.Off;
                    scMenuProc.OpenMenu();
                }
            }
            if(statePAK == StatePAKs.Off)
            {
                if(scMenuProc.FlagMenuClose)
                {
                    ResetPAK();
                }
            }
            WorkPAK();
        }

    }

    private void WorkPAK()
    {
        if (statePAK == StatePAKs.Off)
        {
            if(PAKmsg.activeSelf)
            {
                PAKmsg.SetActive(false);
            }
        }
        else
        {
            timerMovePAK -= Time.deltaTime;
            if (timerMovePAK <= 0.0f)
            {
                timerMovePAK = 0.0f;
            }

            float posy;
            if (statePAK == StatePAKs.Up)
            {
                // Rises from the baseline as the timer runs down: with the timer at 2.0, 1.0 and
                // 0, the offset is 0, 0.125 and 0.25.
                posy = posYInitPAK + LEN_MOVE_PAK - (LEN_MOVE_PAK * (timerMovePAK / TIME_MOVE_PAK));
            }
            else
            {
                // Mirrors the rise, falling from baseline plus 0.25 back to the baseline.
                posy = posYInitPAK + LEN_MOVE_PAK * (timerMovePAK / TIME_MOVE_PAK);
            }
            PAKmsg.transform.position = new Vector3(PAKmsg.transform.position.x, posy, PAKmsg.transform.position.z);

            // The clamp above makes this exact comparison reachable; each leg then restarts and
            // the direction flips.
            if (timerMovePAK == 0.0f)
            {
                timerMovePAK = TIME_MOVE_PAK;
                statePAK = statePAK == StatePAKs.Up ? StatePAKs.Down : StatePAKs.Up;
            }
        }
    }

    private void ResetPAK()
    {
        if(statePAK == StatePAKs.Off)
        {
            PAKmsg.SetActive(true);
            PAKmsg.transform.position = POS_INIT_PAK;
            timerMovePAK = TIME_MOVE_PAK;
            statePAK = StatePAKs.Up;
        }
    }

    /// <summary>
    /// 新規ゲーム開始処理
    /// </summary>
    public void StartGame()
    {
        // Set first so Update ignores input during the fade and load.
        FlagGameLoad = true;
        // セーブデータの上書き
        scSaveData.SaveData();
        scFadeCtrl.FadeOut(Time.time);
        // Waits the fade duration before showing the loading display and starting the load.
        StartCoroutine(LoadGame(FadeCtrl.TIME_FADE));
    }

    /// <summary>
    /// シーン遷移
    /// </summary>
    /// <param name="waitTime">フェードアウト秒数</param>
    /// <returns></returns>
    private IEnumerator LoadGame(float waitTime)
    {
        yield return new WaitForSeconds(waitTime);

        loadingCtrl.SetActive(true);
        scLoadingCtrl = loadingCtrl.GetComponent<LoadingProc>();
        scLoadingCtrl.SetLoadValue(0);

        AsyncOperation async = SceneManager.LoadSceneAsync("GameScene");
        while (!async.isDone)
        {
            // Polled every 0.1 seconds; SetLoadValue shows the fraction as a whole percent.
            scLoadingCtrl.SetLoadValue(async.progress);
            yield return new WaitForSeconds(0.1f);
        }
    }

}
