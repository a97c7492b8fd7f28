/*
 * Moves and resizes the orthographic camera between modes. In one mode it follows the player's
 * clamped x; it can zoom in for event battles and zoom back out, shift temporarily by an offset,
 * or hold still and then glide back to the player. SetCmrMode, SetWaitPLock and SetPosOffset set
 * up a state and start a timer. Update then blends position and size each frame from the remaining
 * time, and WorkTimer counts all timers down at the end of the frame. Zoom and offset block each
 * other: a zoom request first ends any offset, and an offset is refused while a zoom timer runs.
 */
using UnityEngine;

/*********************************************************/
//カメラ管理クラス
/*********************************************************/
public class CmrCtrl : MonoBehaviour
{
    //カメラモード変化列挙子
    public enum CameraMode
    {
        Default = 0,    //マップは基本原点近くのため固定
        PlayerCenter,   //プレイヤーがステージ端近くに接近すると要画面外のおそれがあるためプレイヤーの中心位置に持ってくる

        EventZoom,      //イベント戦闘(サイズ大)の開始終了時にサイズ変更でズーム
        EventWide,      //EventZoom終了時（PlayerCenter以外の画面モードに戻る前）にサイズ変更でズーム

        PlayerReLock,   //位置固定を失敗した時の場合（プレイヤーの決められた反応を満たした場合PlayerCenterになる）

        WaitPLock,      //エンド目前ボス戦の討伐演出完了から1秒間ボスを映すためにずっと固定にしておく
    }

    //カメラ位置オフセット状態
    private enum PosOffsetState
    {
        None = 0,
        Set,
        Move,
        MoveOff,
    }

    //カメラ移動待ち状態
    private enum WaitPLState
    {
        None = 0,
        Wait,
        ReSet,
    }

    //ズーム状態
    private enum ZoomState
    {
        None = 0,
        Zoom,
        Approach,
        Leave,
    }

    private const float POS_CAMERA_Z = -10f;    //カメラZ座標
    private const float DEFAULT_MAP_RANGE = 12.8f;    //通常マップの範囲

    //EventZoom、EventWideのサイズ変化に必要な時間
    public static readonly float TIME_ZOOM_INOUT = 0.2f;

    //EventZoomのY軸オフセット下（負）方向移動値
    public static readonly float OFFSET_Y_ZOOM = -0.36f;

    private const float TIME_START_PLOCK = 0.25f;   //PlayerCenterからWaitPLockモードになった後復帰する時開始に時間おいて細かく再計算しないように
    /// <summary>
    /// Length of the glide in WorkWaitPL from the held camera position back to the player-locked x.
    /// </summary>
    public static readonly float TIME_RE_PLOCK = 0.1f;   //再計算で場所を戻す時

    private const float RANGE_ADD_PLOCK = 1f;       //PlayerCenter位置計算する時に余裕元からとる

    //ワイドモードでのサイズ
    private const float SIZE_DEFAULT = 3.6f;
    //アップのモードでのサイズ
    private const float SIZE_EVENT = 2.88f;

    //メッセージ表示Yオフセット
    private static readonly float OFFSET_Y_MSG = 1f;

    //注目するプレイヤーオブジェクト
    private GameObject goPlayer;

    //カメラモード
    public CameraMode CmrMode{ get; private set; } = CameraMode.Default;
    //カメラ位置
    public Vector3 Pos{
        get{
            if(CmrMode == CameraMode.PlayerCenter){
                // Returns the player's raw position, not the clamped x the camera actually uses.
                return goPlayer.transform.position;
            }
            else{
                return transform.position;
            }
        }
    }

    //オブジェクト情報
    private ObjData objData;

    //カメラコンポーネント
    private Camera thisCamera;

    //ズーム状態
    private ZoomState zoomState;
    /// <summary>
    /// Counts down from TIME_ZOOM_INOUT during a zoom-in or zoom-out; while it is above zero,
    /// CheckUsePosOffset refuses offsets.
    /// </summary>
    private float timerZoom;

    //カメラポジションオフセット
    public bool FlagPosOffset{ get; private set; } = false;
    /// <summary>
    /// Full displacement from the move's start to FinOffsPos; WorkPosOffset removes it gradually as
    /// timerPosOffs runs out.
    /// </summary>
    private Vector2 PosOffset = Vector2.zero;
    private Vector2 FinOffsPos = Vector2.zero;
    private PosOffsetState posOffsState;
    private float timerPosOffs;

    //カメラ移動待ち
    private WaitPLState waitPLState = WaitPLState.None;
    private float timerWaitPL;
    /// <summary>
    /// Where the camera was when SetWaitPLock was called; the ReSet glide starts from this x.
    /// </summary>
    private Vector2 PosWaitInit = Vector2.zero;

    //各コンポーネント参照
    private void Start()
    {
        objData = this.GetComponent<ObjData>();
        // Update and the zoom code use thisCamera, so they rely on a Camera component on the same
        // object.
        thisCamera = this.GetComponent<Camera>();

        //オブジェクト情報を補正
        objData.SetOffsetYMsg(OFFSET_Y_MSG);

        //カメラモードの初期化
        FlagPosOffset = false;
        CmrMode = CameraMode.Default;
    }

    private void Update()
    {
        //変化にズーム時間がかかるよう調整
        if(CmrMode == CameraMode.PlayerCenter){
            // While an offset is active the position is left to WorkPosOffset, so the two don't
            // fight over the camera.
            if(!FlagPosOffset){
                LockPlayer();           //プレイヤーX軸位置をステージ範囲内に
            }

            //ズーム状態インアウト計算
            if(zoomState == ZoomState.Leave){
                if(timerZoom > 0f){
                    // Maps timerZoom 0.2…0 to rate 1…0; the factor 5 is 1 / TIME_ZOOM_INOUT and
                    // must change with it.
                    float rate = timerZoom * 5f;

                    //デフォルトからPlayerCenterになる時のズーム計算
                    //スケールは SIZE_EVENT => SIZE_DEFAULT
                    //Y軸移動値は OFFSET_Y_ZOOM(負) => 0
                    float scale = SIZE_DEFAULT + (SIZE_DEFAULT - SIZE_EVENT) * rate * -1f;
                    // Zoom-out size is 3.6 − 0.72 × rate: rate 1 gives 2.88 (zoomed in), 0.5 gives
                    // 3.24, and 0 gives 3.6.
                    thisCamera.orthographicSize = scale;

                    // Works out to −0.36 × rate: −0.36 at the start of zoom-out, −0.18 halfway, 0
                    // at the end.
                    float posY = -OFFSET_Y_ZOOM * rate * -1f;
                    transform.position = new Vector3(transform.position.x, posY, POS_CAMERA_Z);
                }
                else{
                    // Once the timer reaches zero, size and y are set to their exact end values,
                    // with no rounding drift.
                    thisCamera.orthographicSize = SIZE_DEFAULT;
                    transform.position = new Vector3(transform.position.x, 0f, POS_CAMERA_Z);
                    timerZoom = 0f;
                    zoomState = ZoomState.None;
                }
            }
        }
        else if(CmrMode == CameraMode.EventZoom){
            //ズーム状態イン計算
            if(zoomState == ZoomState.Approach){
                if(timerZoom > 0f){
                    float rate = timerZoom * 5f;

                    //スケールは SIZE_DEFAULT => SIZE_EVENT
                    float scale = SIZE_EVENT + (SIZE_DEFAULT - SIZE_EVENT) * rate * 1f;
                    // Zoom-in size is 2.88 + 0.72 × rate, so it goes from 3.6 at rate 1 to 2.88 at
                    // rate 0.
                    thisCamera.orthographicSize = scale;

                    //Y軸移動値は 0 => OFFSET_Y_ZOOM(負)
                    float posY = OFFSET_Y_ZOOM + -OFFSET_Y_ZOOM * rate * 1f;
                    transform.position = new Vector3(transform.position.x, posY, POS_CAMERA_Z);
                }
                else{
                    thisCamera.orthographicSize = SIZE_EVENT;
                    transform.position = new Vector3(transform.position.x, OFFSET_Y_ZOOM, POS_CAMERA_Z);
                    timerZoom = 0f;
                    // In Zoom, another EventZoom request won't restart the approach, and EventWide
                    // or PlayerCenter start a zoom-out.
                    zoomState = ZoomState.Zoom;
                }
            }
        }
        else if(CmrMode == CameraMode.EventWide){
            //ズーム状態アウト計算
            if(zoomState == ZoomState.Leave){
                if(timerZoom > 0f){
                    float rate = timerZoom * 5f;

                    //スケールは　SIZE_EVENT => SIZE_DEFAULT
                    float scale = SIZE_DEFAULT + (SIZE_DEFAULT - SIZE_EVENT) * rate * -1f;
                    thisCamera.orthographicSize = scale;

                    //Y軸移動値は OFFSET_Y_ZOOM(負) => 0
                    float posY = -OFFSET_Y_ZOOM * rate * -1f;
                    transform.position = new Vector3(transform.position.x, posY, POS_CAMERA_Z);
                }
                else{
                    thisCamera.orthographicSize = SIZE_DEFAULT;
                    transform.position = new Vector3(transform.position.x, 0f, POS_CAMERA_Z);
                    timerZoom = 0f;
                    zoomState = ZoomState.None;
                }
            }
        }
        else if(CmrMode == CameraMode.WaitPLock){
            // Only this mode runs the hold-and-glide; the other modes leave waitPLState alone.
            WorkWaitPL();
        }

        // The offset runs after the zoom blending, so a moving offset overrides the zoom position
        // this frame. Timers count down last, so every blend reads this frame's value before it is
        // reduced.
        WorkPosOffset();    //カメラ位置オフセット計算
        WorkTimer();        //タイマ計算
    }

    //タイマ計算
    private void WorkTimer()
    {
        if(timerZoom > 0f){
            timerZoom -= Time.deltaTime;

            if(timerZoom < 0f){
                timerZoom = 0f;
            }
        }

        if(timerPosOffs > 0f){
            timerPosOffs -= Time.deltaTime;

            if(timerPosOffs < 0f){
                timerPosOffs = 0f;
            }
        }

        if(timerWaitPL > 0f){
            timerWaitPL -= Time.deltaTime;

            if(timerWaitPL < 0f){
                timerWaitPL = 0f;
            }
        }
    }

    //カメラ位置オフセット計算サブメソッド
    private void WorkPosOffset()
    {
        if(posOffsState == PosOffsetState.Move || posOffsState == PosOffsetState.MoveOff){
            if(timerPosOffs > 0f){
                float rate = timerPosOffs * 5f;

                // Position is the target minus the remaining share of the offset. Example: from x
                // 2 with offset 1, the target is 3 and rate 0.5 gives 2.5.
                float posX = FinOffsPos.x + PosOffset.x * rate * -1f;
                float posY = FinOffsPos.y + PosOffset.y * rate * -1f;

                transform.position = new Vector3(posX, posY, POS_CAMERA_Z);
            }
            else{
                transform.position = new Vector3(FinOffsPos.x, FinOffsPos.y, POS_CAMERA_Z);

                // A finished Move stays in Set, with the offset kept. A finished MoveOff clears
                // FlagPosOffset, and the player lock resumes.
                if(posOffsState == PosOffsetState.Move){
                    posOffsState = PosOffsetState.Set;
                }
                else{
                    posOffsState = PosOffsetState.None;
                    FlagPosOffset = false;
                }
            }
        }
    }

    //カメラ移動待ちのX軸計算サブメソッド
    private void WorkWaitPL()
    {
        if(waitPLState == WaitPLState.Wait){
            if(timerWaitPL <= 0f){
                // After the hold time runs out, a TIME_RE_PLOCK-long glide begins.
                waitPLState = WaitPLState.ReSet;
                timerWaitPL = TIME_RE_PLOCK;
            }
        }
        else if(waitPLState == WaitPLState.ReSet){
            //位置をだんだん戻す
            float posX = GetLockPLPosX();
            // Straight-line glide from PosWaitInit.x to the locked x. Example: start 5, target 3,
            // and 0.05 of 0.1 s left gives 3 + 0.5 × 2 = 4.
            float adX = (timerWaitPL / TIME_RE_PLOCK) *  (PosWaitInit.x - posX);

            //今回の移動座標＝ターゲット座標＋残りの距離＊(残り時間/全体時間)
            transform.position = new Vector3(posX + adX, transform.position.y, POS_CAMERA_Z);

            if(timerWaitPL <= 0f){
                waitPLState = WaitPLState.None;
                // The glide ends back in PlayerCenter, where LockPlayer takes over each frame.
                CmrMode = CameraMode.PlayerCenter;
            }
        }
    }

    //カメラモード変化
    public void SetCmrMode(CmrCtrl.CameraMode mode)
    {
        if(mode == CameraMode.EventZoom){
            // If an offset is active, CheckUseZoom starts ending it and returns false, so no
            // zoom-in starts; the mode still becomes EventZoom at the end.
            if(CheckUseZoom()){
                if(zoomState != ZoomState.Zoom){
                    zoomState = ZoomState.Approach;
                    timerZoom = TIME_ZOOM_INOUT;
                }
                GetPlayerInfo();    //プレイヤー取得
            }
        }
        else if(mode == CameraMode.EventWide){
            CmrMode = mode;
            CheckUseZoom();
            // Zooms out from Zoom or Approach; the blend always starts from SIZE_EVENT and
            // OFFSET_Y_ZOOM.
            if(zoomState != ZoomState.None){
                zoomState = ZoomState.Leave;
                timerZoom = TIME_ZOOM_INOUT;
            }
        }
        else if(mode == CameraMode.PlayerCenter){
            CmrMode = mode;
            CheckUseZoom();
            if(zoomState != ZoomState.None){
                zoomState = ZoomState.Leave;
                timerZoom = TIME_ZOOM_INOUT;
            }
        }

        // Every call ends in the requested mode, whatever happened above.
        CmrMode = mode;
    }

    //WaitPLock待ちモード設定
    public void SetWaitPLock(float waitTime)
    {
        // The hold-and-glide is only armed when coming from PlayerCenter; from another mode the
        // camera just stays in WaitPLock.
        if(CmrMode == CameraMode.PlayerCenter){
            timerWaitPL = waitTime;
            PosWaitInit = new Vector2(transform.position.x, transform.position.y);
            waitPLState = WaitPLState.Wait;
        }

        CmrMode = CameraMode.WaitPLock;
    }

    //以下PosOffsetの処理メソッド
    //カメラ位置オフセットを終了に戻すように設定（場所変化を解除）
    public void SetPosOffset()
    {
        SetPosOffset(Vector2.zero);
    }
    //カメラ位置オフセットを設定（この場所から変化を始める）
    public void SetPosOffset(Vector2 offset)
    {
        // Refused while timerZoom runs, so an offset never starts during a zoom-in or zoom-out.
        if(CheckUsePosOffset()){
            if(offset != Vector2.zero){
                //オフセット値が０以外の時
                //オフセット開始位置処理開始
                FlagPosOffset = true;

                posOffsState = PosOffsetState.Move;
                timerPosOffs = TIME_ZOOM_INOUT;

                // Target is the current position plus the offset, and it is reached after
                // TIME_ZOOM_INOUT.
                FinOffsPos = new Vector2(transform.position.x + offset.x, transform.position.y + offset.y);
                PosOffset = new Vector2(offset.x, offset.y);
            }
            else{
                //オフセット値が０の場合で、かつまだ更新をやめていない時
                //オフセット戻る処理開始
                if(FlagPosOffset && posOffsState != PosOffsetState.MoveOff){
                    posOffsState = PosOffsetState.MoveOff;
                    timerPosOffs = TIME_ZOOM_INOUT;

                    if(goPlayer == null){
                        if(!GetPlayerInfo()){
                            return;
                        }
                    }

                    float posX = GetLockPLPosX();

                    float posY = 0f;
                    // In EventZoom the return goes to the zoomed y (−0.36); otherwise it goes to y
                    // 0.
                    if(CmrMode == CameraMode.EventZoom){
                        //EventZoomの場合終了すると
                        //InとOutの逆処理のため zoom移動値は0に戻る
                        posY = OFFSET_Y_ZOOM;
                    }

                    FinOffsPos = new Vector2(posX, posY);
                    // Setting PosOffset to the target minus the current position makes the same
                    // blend in WorkPosOffset start exactly where the camera is now.
                    PosOffset = new Vector2(posX - transform.position.x, posY - transform.position.y);
                }
            }
        }
    }

    //以下PlayerCenterの処理メソッド

    //カメラの位置固定をプレイヤーに設定し、ステージ範囲内に留まるように
    private void LockPlayer()
    {
        if(goPlayer == null){
            if(!GetPlayerInfo()){
                return;
            }
        }

        float posLocX = GetLockPLPosX();

        // The y is always 0 in player lock; the Leave blend in Update then overrides it during a
        // zoom-out.
        float posLocY = 0f;
        transform.position = new Vector3(posLocX, posLocY, transform.position.z);
    }

    //PlayerCenter位置を取得
    public float GetLockPLPosX()
    {
        if(goPlayer == null){
            if(!GetPlayerInfo()){
                return 0f;
            }
        }

        Vector3 posPlayer = goPlayer.transform.position;

        float posX = posPlayer.x;

        // Same clamp as the boss bar: [0.1, AreaRangeMax − 0.1], or 0 if the range is 0; it
        // returns 0 when no player is found.
        if(World.AreaRangeMax == 0f){
            posX = 0f;
            posX = 0f;
        }
        else{
            float rangeMin = 0.1f;
            float rangeMax = World.AreaRangeMax - 0.1f;
            if(posPlayer.x < rangeMin){
                posX = rangeMin;
            }
            else if(posPlayer.x > rangeMax){
                posX = rangeMax;
            }
        }
        return posX;
    }

    //プレイヤーオブジェクト情報を取得
    private bool GetPlayerInfo()
    {
        bool getSucces = true;

        if(goPlayer == null){
            // Looked up by tag once, then cached, so later calls skip the search.
            goPlayer = GameObject.FindGameObjectWithTag(NameTag.Player);
            if(goPlayer == null){
                getSucces = false;
            }
        }
        return getSucces;
    }

    //ズーム可能であるか
    public bool CheckUseZoom()
    {
        bool zok = true;
        // An active offset blocks zooming; calling SetPosOffset() with no argument starts moving
        // it back.
        if(FlagPosOffset){
            zok = false;
            SetPosOffset(); //PosOffsetのモードを終了させる
        }

        return zok;
    }

    //ポジションオフセット可能であるか
    public bool CheckUsePosOffset()
    {
        bool pok = true;
        // Any zoom timer still running makes an offset request fail.
        if(timerZoom > 0f){
            pok = false;
        }

        return pok;
    }
}
