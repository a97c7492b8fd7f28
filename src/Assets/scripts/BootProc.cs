/*
 * Prepares the boot scene in Awake: it asks the SaveDataCtrl on the same object whether usable
 * save data exists and stores that in FlagBoot. Only when it does, it loads options and applies
 * screen and quality settings.
 */
using UnityEngine;
using UnityEngine.SceneManagement;


/// <summary>
/// ブートシーン管理クラス
/// </summary>
public class BootProc : MonoBehaviour
{
    public int ScreenWidth;
    public int ScreenHeight;

    /// <summary>ブート完了フラグ</summary>
    public bool FlagBoot { get; set; }


    SaveDataCtrl scSaveData;


    private void Awake()
    {
        // セーブデータコントローラの取得
        scSaveData = GetComponent<SaveDataCtrl>();

        // 操作権限をもつセーブデータがあるかチェック
        FlagBoot = scSaveData.Init();
        if (FlagBoot)
        {
            // 環境設定をロード
            scSaveData.LoadOption();

            // スクリーン設定
            if (Application.platform == RuntimePlatform.WindowsPlayer
                || Application.platform == RuntimePlatform.OSXPlayer
                || Application.platform == RuntimePlatform.LinuxPlayer)
            {
                // Runs after LoadOption so Option.FlagFullScreen holds the loaded setting; other
                // platforms keep their resolution.
                Screen.SetResolution(ScreenWidth, ScreenHeight, Option.FlagFullScreen);
            }

            // 品質設定変更（HIGH）
            QualitySettings.SetQualityLevel(QualitySettings.names.Length - 2, true);
        }
    }


}
