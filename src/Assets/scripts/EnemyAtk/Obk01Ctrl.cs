/*
 * Drives one enemy each frame as a state machine over enemyCtrl.State: Normal runs AI and
 * movement, Attck plays a prebuilt attack sequence, and Charge runs a dash through ObjWDogCrg
 * until it reports completion. The character type picks the AI: COW uses AICow, and every other
 * type except BSK and SCM uses AINat. Both selectors can switch the type, so the behaviour
 * alternates at runtime. A selector either starts a charge through SetCrg, or stores
 * indexNextAttck and a cooldown in TimerResetNext, after which CheckSetAtk launches that attack
 * once the player is within its range.
 */
using UnityEngine;

public class Obk01Ctrl : EnemyBase
{
    static readonly float MAX_HP = 40f;                         //最大体力

    static readonly float TIME_WARNING = 5f;                   //警告状態の持続時間
    static readonly float TIME_ANM_DMG = 0.267f;

    static readonly Vector2 FFSET_EFC1 = new Vector2( 1f, -0.4f);//パンチエフェクトのオフセット

    /// <summary>
    /// Charge kinds handled by SetCrg: AROUND ends when the player is lost, BACK_S and BACK_L end
    /// after a short or long timer, and NO_CRG starts no charge.
    /// </summary>
    enum EnTypeCrg {
        NORMAL,
        BACK_S,
        BACK_L,
        AROUND,
        NO_CRG
    };

    static readonly float TIME_RSV_CCL_S = 0.17f;               //突進後の硬直時間:短
    static readonly float TIME_RSV_CCL_L = 0.3f;               //突進後の硬直時間:長

    static readonly float FORCE_RUN = 100f;                     //ノーマル時の走る速度
    static readonly float SPEED_MAX_RUN = 2.7f;                 //ノーマル時の最大速度

    /// <summary>
    /// SetAtkInfo adds one AtkInfo per member in this same order, so Kick=0, KickJ=1, FB=2 and
    /// FBSlow=3 line up with the ListAtkInfo entries; reordering either side breaks the pairing.
    /// </summary>
    enum EnAtkInd {
        Kick,
        KickJ,
        FB,
        FBSlow

    }

    /// <summary>
    /// CheckSetAtk reads RangeMax and TimeAll from these; SetAtkInfo reads the animation, effect
    /// timing and effect info.
    /// </summary>
    static readonly ElemAtk EA_01 = new ElemAtk(                    //パンチ♰
        0, 0.717f, 0.417f, 0.7f, 2.2f, 0f,
        new EfcData.EfcInfo(EfcData.attribute.blow, ObjShake.Impacts.mid, new Vector2(3f, 0f), 20f, EfcData.StopPwrs.light, true));

    static readonly ElemAtk EA_01J = new ElemAtk(                    //パンチ
        0, 0.717f, 0.417f, 0.7f, 1.7f, 0f,
        new EfcData.EfcInfo(EfcData.attribute.blow, ObjShake.Impacts.mid, new Vector2(3f, 0f), 14f, EfcData.StopPwrs.light, true));

    static readonly ElemAtk EA_02 = new ElemAtk(                     //火炎放射
        1, 0.717f, 0.417f, 0.9f, 7.5f, 0f,
        new EfcData.EfcInfo(EfcData.attribute.heat, ObjShake.Impacts.mid, new Vector2(3f, 0f), 15f, EfcData.StopPwrs.light, false));

    static readonly ElemAtk EA_02S = new ElemAtk(                     //火炎放射
        1, 0.717f, 0.417f, 1.1f, 7.5f, 0f,
        new EfcData.EfcInfo(EfcData.attribute.heat, ObjShake.Impacts.mid, new Vector2(3f, 0f), 20f, EfcData.StopPwrs.light, false));



    public GameObject sdw;
    public GameObject efcUsa01;
    public GameObject efcFB01;

    static readonly Vector2 OFFSET_EFC_FB = new Vector2(0.1f,0.1f);

    /// <summary>
    /// Set only while charging; once true it tells WorkCrg to wind the charge down, and it is
    /// cleared when the charge completes.
    /// </summary>
    private ObjWDogCrg objWDogCrg;
    private bool flagCcl = false;
    /// <summary>
    /// True only for AROUND charges, so the charge stops once the player is neither found nor
    /// within 1.5 units.
    /// </summary>
    private bool flagCrgPLSeek = false;

    /// <summary>
    /// Countdown for BACK_S/BACK_L charges; when it crosses zero, flagCcl is raised.
    /// </summary>
    private float TimerCcl = 0f;
    /// <summary>
    /// Cooldown before the next attack selection; it is decremented only inside CheckAI, so it runs
    /// on AI time, not wall-clock time.
    /// </summary>
    private float TimerResetNext = 0f;


    void Start()
    {
        // Must come before the ChType checks below, which read enemyCtrl.
        enemyCtrl = GetComponent<EnemyCtrl>();

        EnemyBase.BasicInfo infoBsc = new EnemyBase.BasicInfo
                (TIME_ANM_DMG, FORCE_RUN, SPEED_MAX_RUN,
                 new EnemyBase.FindInfo(5.7f, 3f, World.SIZE_1MAP, World.SIZE_MAP3P4));

        // Types other than NAT and COW pass null search info to Init.
        EnemyBase.SearchInfo infoSch = null;
        if(enemyCtrl.ChType == EnEnm.ChTypes.NAT) { 
            infoSch = new EnemyBase.SearchInfo(0.9f, 0.8f);
        }else if(enemyCtrl.ChType == EnEnm.ChTypes.COW){
            infoSch = new EnemyBase.SearchInfo(0.6f, 0.7f);
        }

        Init(infoBsc, infoSch);

        objWDogCrg = GetComponent<ObjWDogCrg>();

        enemyCtrl.Init(EnemyCtrl.Types.Normal, MAX_HP, TIME_WARNING, sdw);
        objWDogCrg.Init();
        objWDogCrg.SetElement(0.433f, 0.267f, 11f);
        
        // ObjWAtk is initialised before SetAtkInfo, which appends to its ListAtkInfo.
        objWAtk.Init();
        SetAtkInfo();


    }


    void Update()
    {
        // When UpdateEx returns false, the whole frame is skipped, including AI and charge
        // handling.
        if (!UpdateEx()) return;

        //AI
        if (enemyCtrl.State == EnemyCtrl.States.Normal && TimerAct <= 0f) {
            CheckAI(false);
        }


        if (enemyCtrl.State == EnemyCtrl.States.Normal) {
            WorkNormal();
        }else if(enemyCtrl.State == EnemyCtrl.States.Attck)//攻撃
        {
            if(WorkAttck()){//攻撃終了
                EndAct(EnemyCtrl.States.Attck);
            }
        }
        else if (enemyCtrl.State == EnemyCtrl.States.Charge)//突進
        {

            // Once flagCcl is raised it stays raised, so neither check below runs again for this
            // charge.
            if (!flagCcl) //CCL中フラグが折れていなかったら
            {
                if(flagCrgPLSeek){ //追跡しての停止
                    if(!objPLSeek.CheckPlayerFind() && !objPLSeek.CheckInRange(1.5f)){ 
                        flagCcl = true;
                    }
                }

                if(TimerCcl > 0f){
                    TimerCcl -= Time.deltaTime;
                    if(TimerCcl <= 0f){
                        flagCcl = true;
                    }
                }
            }


            // WorkCrg returns true when the charge is over. The state is set to Normal before
            // EndAct, so that CheckAI(true) inside it sees Normal and can choose movement or start
            // an attack straight away.
            if (objWDogCrg.WorkCrg(false, flagCcl))
            {
                enemyCtrl.SetState(EnemyCtrl.States.Normal);
                EndAct(EnemyCtrl.States.Charge);
                flagCcl = false;
                flagCrgPLSeek = false;
            }

        }
    }



    void CheckAI(bool afterCrg)
    {
        // BSK and SCM get no selector here; for them only the TimerResetNext countdown below
        // advances.
        if(enemyCtrl.ChType == EnEnm.ChTypes.COW){
            AICow(afterCrg);

        }else if(enemyCtrl.ChType != EnEnm.ChTypes.BSK &&
                 enemyCtrl.ChType != EnEnm.ChTypes.SCM ) { 
            AINat(afterCrg);
        }



        if (TimerResetNext > 0f)
        {
            TimerResetNext -= Time.deltaTime;
        }

    }




    void AINat(bool afterCrg){
        

        // On first sighting the Nat type turns aggressive; on losing the player it schedules a
        // return after 1.5 unless one is already set.
        if(Situation == Situations.Find){ //見つかったならやるきだーす
            SetTactics(EnemyBase.EnTactics.B_Active);
        }else if(Situation == Situations.Lost && GetTactics() != EnemyBase.EnTactics.S_RTB) {
            ReserveRTB(1.5f);
        }


        // CheckPLBack returning true means the player is seen but not yet met; approach handling
        // is then done there and no attack is considered.
        if (enemyCtrl.FlagFindPL && !CheckPLBack()) {

            if (TimerResetNext <= 0f)
            {
                // A new move is chosen only after the cooldown expires; otherwise the previously
                // chosen attack is retried below.
                AIAtkSelectNat(afterCrg);
            }


            // A started attack clears the cooldown, so the next AI pass after the attack picks a
            // fresh move.
            if (CheckSetAtk()) {
                TimerResetNext = 0f;
            }else{

                if (enemyCtrl.State == EnemyCtrl.States.Normal)
                {

                    if (GetTactics() == EnemyBase.EnTactics.B_Leave)
                    {
                        // Leave faces away from the player (OrientedPlayerRe) and walks.
                        objPLSeek.OrientedPlayerRe();
                        AiMove = EnMove.move;
                    }
                    else
                    {
                        objPLSeek.OrientedPlayer();

                        if (GetTactics() == EnemyBase.EnTactics.B_Active)
                        {
                            AiMove = EnMove.move;
                        }
                        else if (GetTactics() == EnemyBase.EnTactics.B_Passive)
                        {
                            AiMove = EnMove.wait;
                        }
                        else if (GetTactics() == EnemyBase.EnTactics.B_Leave)
                        {
                            objPLSeek.OrientedPlayerRe();
                            AiMove = EnMove.move;
                        }
                        else
                        {
                            AiMove = EnMove.wait;
                        }
                    }
                }
            }
        }
    }


    void AICow(bool afterCrg){

        // Unlike Nat, the Cow type starts out passive and waits 3 instead of 1.5 before returning.
        if(Situation == Situations.Find){ //見つかったならやるきだーす
            SetTactics(EnemyBase.EnTactics.B_Passive);
        }else if(Situation == Situations.Lost && GetTactics() != EnemyBase.EnTactics.S_RTB) {
            ReserveRTB(3f);
        }

        if (enemyCtrl.FlagFindPL && !CheckPLBack() ){

            if (TimerResetNext <= 0f)
            {
                AIAtkSelectCow(afterCrg);
            }


            if (CheckSetAtk()) {
                TimerResetNext = 0f;
            }else{

                if (enemyCtrl.State == EnemyCtrl.States.Normal)
                {

                    if (GetTactics() == EnemyBase.EnTactics.B_Leave)
                    {
                        objPLSeek.OrientedPlayerRe();
                        AiMove = EnMove.move;
                    }
                    else
                    {
                        objPLSeek.OrientedPlayer();

                        if (GetTactics() == EnemyBase.EnTactics.B_Active)
                        {
                            AiMove = EnMove.move;
                        }else{
                            AiMove = EnMove.wait;
                        }
                    }
                }
            }
        }
    }


    bool CheckPLBack(){
        bool flag = false;

        //離れることのできるムーブなら
        if (objPLSeek.CheckPlayerFind() && !objPLSeek.CheckPlayerMeet()) {

            if (enemyCtrl.State == EnemyCtrl.States.Normal)
            {
                objPLSeek.OrientedPlayer();

                // Closes in while farther than 2 units, otherwise holds position.
                if (objPLSeek.Distance > 2f)
                {
                    AiMove = EnMove.move;
                }
                else
                {
                    AiMove = EnMove.wait;
                }
            }

            flag = true;
        }

        return flag;
    }



    void AIAtkSelectNat(bool afterCrg)
    {
        bool flag = false;
        //次の動きを決める
        float rsvTime = UnityEngine.Random.Range(0.90f, 2.50f);

        // Random.Range with ints excludes the upper bound, so rnd is 0–99. After a charge it is
        // 30–99, which skips the three charge bands below 30, so a charge is never chained
        // straight into another; the remaining 70 values give toggle 30/70, leave 10/70, active
        // 30/70.
        bool flagOOO = objPLSeek.CheckOOO(transform.position.x);
        int rnd = UnityEngine.Random.Range(0, 100);

        if (afterCrg) rnd = UnityEngine.Random.Range(30, 100);


        if(rnd < 10) //突進 いつでもﾟ+. (*∇＜)ﾟ+.ﾟ
        {

            SetCrg(EnTypeCrg.AROUND);

            flag = true;
        }
        else if (rnd < 20) //突進 
        {

            //自動運転
            if (!flagOOO)
            {
                
                // The back charge is used only when CheckOOO is false; otherwise it falls back to
                // AROUND.
                SetCrg(EnTypeCrg.BACK_S);
            }
            else
            {
                
                SetCrg(EnTypeCrg.AROUND);

            }

            flag = true;
        }else if (rnd < 30) //突進 
        {

            //自動運転
            if (!flagOOO)
            {
                
                SetCrg(EnTypeCrg.BACK_L);

                // A long back charge also switches this enemy to the Cow AI for later decisions.
                enemyCtrl.SetChType(EnEnm.ChTypes.COW);
            }
            else
            {
                
                SetCrg(EnTypeCrg.AROUND);
            }

            flag = true;
        }
        else if (rnd < 60) //交戦的
        {
            // Toggles between passive and active; switching to passive uses a shorter cooldown of
            // 0.4–1.2.
            if(GetTactics() != EnemyBase.EnTactics.B_Passive){
                SetTactics(EnemyBase.EnTactics.B_Passive);
                rsvTime = UnityEngine.Random.Range(0.40f, 1.20f);    
            }else{
                SetTactics(EnemyBase.EnTactics.B_Active);
            }

        }
        else if (rnd < 70) //帰る
        {

            // Leaving is refused when CheckOOO or CheckCTW is true; only otherwise does it
            // retreat, with a 0.7–1.3 cooldown.
            if(flagOOO){
                SetTactics(EnemyBase.EnTactics.B_Active);
            }else if(objPLSeek.CheckCTW(transform.position.x)){
                SetTactics(EnemyBase.EnTactics.B_Active);
            }else{
                SetTactics(EnemyBase.EnTactics.B_Leave);
                rsvTime = UnityEngine.Random.Range(0.70f, 1.30f);
            }
        }
        else  //戦う かえるのをやめる
        {
            SetTactics(EnemyBase.EnTactics.B_Active);
        }
            


        // Charges skip this because SetCrg already cleared TimerResetNext; other outcomes queue a
        // kick, 50/50 between Kick and KickJ, and wait rsvTime before choosing again.
        if (!flag) {
            rnd = UnityEngine.Random.Range(0, 100);
            if (rnd < 50)
            {
                indexNextAttck = (int)EnAtkInd.Kick;
            }
            else
            {
                indexNextAttck = (int)EnAtkInd.KickJ;
            }

            TimerResetNext = rsvTime;
        }
    }


    void AIAtkSelectCow(bool afterCrg)
    {
        bool flag = false;
        //次の動きを決める
        int rnd = UnityEngine.Random.Range(0, 100);
        float rsvTime = UnityEngine.Random.Range(0.90f, 4f);

        bool flagOOO = objPLSeek.CheckOOO(transform.position.x);
        // flagIR is whether the player is found within 3 units.
        bool flagIR = objPLSeek.CheckPlayerFind(3f);


        // This case takes priority over the random bands. The same rnd then decides the 50% switch
        // back to Nat: for example, rnd 37 charges AROUND and becomes NAT, while rnd 63 charges
        // and stays COW.
        if (flagIR && flagOOO)
        {
            if(!objPLSeek.CheckPlayerFind()){ //フィールドに入ってきた時用
                objData.SetTurn();

            }

            SetCrg(EnTypeCrg.AROUND);


            if (rnd < 50)
            {
                enemyCtrl.SetChType(EnEnm.ChTypes.NAT);
            }

            flag = true;

        }
        else if (rnd < 20) //GYU
        {

            // When the player is within 3 units the long back charge is used, otherwise the short
            // one.
            if (objPLSeek.CheckInRange(3f))
            {
                
                SetCrg(EnTypeCrg.BACK_L);
            }
            else
            {
                
                SetCrg(EnTypeCrg.BACK_S);
            }


            flag = true;
        }
        else if (rnd < 30) //GYU
        {
            if (GetTactics() != EnemyBase.EnTactics.B_Passive) {
                SetCrg(EnTypeCrg.BACK_L);
                enemyCtrl.SetChType(EnEnm.ChTypes.COW);
            }
            else
            {
                SetCrg(EnTypeCrg.BACK_L);

            }

            flag = true;
        }
        else if (rnd < 50) //吠える mooo
        {
            if(GetTactics() != EnemyBase.EnTactics.B_Passive){
                SetTactics(EnemyBase.EnTactics.B_Passive);
                rsvTime = UnityEngine.Random.Range(0.40f, 1f);    
            }else{
                SetTactics(EnemyBase.EnTactics.B_Active);
            }
        }
        else if (rnd < 90) //帰る
        {

            // Retreats for 1.5–2.5 only when the player is within 3 units and neither CheckOOO nor
            // CheckCTW holds; otherwise stays active.
            if(flagIR && !flagOOO && !objPLSeek.CheckCTW(transform.position.x)){
                SetTactics(EnemyBase.EnTactics.B_Leave);
                rsvTime = UnityEngine.Random.Range(1.5f, 2.5f);
            }
            else
            {
                SetTactics(EnemyBase.EnTactics.B_Active);
            }
        }
        else  //戦う かえるのをやめる
        {
            SetTactics(EnemyBase.EnTactics.B_Active);
        }



        if (!flag) {
            rnd = UnityEngine.Random.Range(0, 100);
            // A queued Cow attack is 70% FBSlow and 30% FB.
            if (rnd < 70)
            {
                indexNextAttck = (int)EnAtkInd.FBSlow;
            }
            else
            {
                indexNextAttck = (int)EnAtkInd.FB;
            }

            TimerResetNext = rsvTime;
        }

    }



    bool CheckSetAtk(){
        float dis = 0f;
        float totalTime = 0f;
        bool flag = false;

        // Looks up the queued attack's reach and duration; an index outside EnAtkInd starts
        // nothing.
        if (indexNextAttck == (int)EnAtkInd.Kick) {
            dis = EA_01.RangeMax;
            totalTime = EA_01.TimeAll;

        }else if (indexNextAttck == (int)EnAtkInd.KickJ){
            dis = EA_01J.RangeMax;
            totalTime = EA_01J.TimeAll;

        }else if (indexNextAttck == (int)EnAtkInd.FB) {
            dis = EA_02.RangeMax;
            totalTime = EA_02.TimeAll;

        }else if (indexNextAttck == (int)EnAtkInd.FBSlow){ 
            dis = EA_02S.RangeMax;
            totalTime = EA_02S.TimeAll;

        }else{
            return false;
        }


        // The attack starts only when the player is found within that attack's RangeMax; otherwise
        // the index stays queued and is checked again on later AI passes.
        if (objPLSeek.CheckPlayerFind(dis))
        {
            flag = true;
        }

        if (flag)
        {
            objWAtk.WoakAtkPre();
            enemyCtrl.SetState(EnemyCtrl.States.Attck);
            AiMove = EnMove.wait;
            // Update holds off CheckAI while TimerAct is above zero, so the AI stays quiet for the
            // attack's whole duration.
            TimerAct = totalTime;
            flagSetRun = true;
        }

        return flag;
    }





    void EndAct(EnemyCtrl.States actSt){

        // Only the end of a charge triggers follow-up AI; for an attack, this method does nothing.
        if(actSt == EnemyCtrl.States.Charge){
            if(!objPLSeek.CheckPlayerFind()){ //フィールドに入ってきた時
                objData.SetTurn();

            }

            // afterCrg=true narrows the Nat selector to its non-charge bands.
            CheckAI(true);
        }

    }


    void SetCrg(EnTypeCrg type)
    {
        // AROUND calls SetTurn when the player is not found, while BACK_S/BACK_L call it when the
        // player is found, which is the opposite condition.
        if (type == EnTypeCrg.AROUND) {
            if (!objPLSeek.CheckPlayerFind()) { //フィールドに入ってきた時用
                objData.SetTurn();
            }

            flagCrgPLSeek = true;
        } else if (type == EnTypeCrg.BACK_S) {
            if (objPLSeek.CheckPlayerFind()) { //シーカー用
                objData.SetTurn();
            }

            TimerCcl = TIME_RSV_CCL_S;
        } else if (type == EnTypeCrg.BACK_L) {
            if (objPLSeek.CheckPlayerFind()) { //シーカー用
                objData.SetTurn();
            }

            TimerCcl = TIME_RSV_CCL_L;
        } else if (type == EnTypeCrg.NO_CRG) {
            // NO_CRG only clears the cooldown and leaves the state unchanged.
            TimerResetNext = 0f;
            return;
        }
        enemyCtrl.SetState(EnemyCtrl.States.Charge);
        TimerResetNext = 0f;
    }


    /////////////////////////////////////////////////////////////////////////////////////////


    void SetAtkInfo()
    {

        ///////////////////////////Kick
        ObjWAtk.AtkInfo infoA = new ObjWAtk.AtkInfo();

        // Each sequence is: play the animation, wait TimeSetEfc, spawn the effect, then wait the
        // after-effect time plus rest.
        infoA.ListAction.Add(new ObjWAtk.AtkAction(EA_01.AnmAtkInt));
        infoA.ListAction.Add(new ObjWAtk.AtkAction(EA_01.TimeSetEfc));

        // Both offset components are scaled by localScale.y and read once at Start: with scale
        // 1.5, (1, -0.4) becomes (1.5, -0.6).
        Vector2 v2 = new Vector2(FFSET_EFC1.x * transform.localScale.y, FFSET_EFC1.y * transform.localScale.y);
        infoA.ListAction.Add(new ObjWAtk.AtkAction(efcUsa01, v2, EA_01.FEfcInfo));

        infoA.ListAction.Add(new ObjWAtk.AtkAction(EA_01.TimeAftEfc + EA_01.TimeRest));
        objWAtk.ListAtkInfo.Add(infoA);


        ///////////////////////////KickJ
        infoA = new ObjWAtk.AtkInfo();

        infoA.ListAction.Add(new ObjWAtk.AtkAction(EA_01J.AnmAtkInt));
        infoA.ListAction.Add(new ObjWAtk.AtkAction(EA_01J.TimeSetEfc));

        v2 = new Vector2(FFSET_EFC1.x * transform.localScale.y, FFSET_EFC1.y * transform.localScale.y);
        infoA.ListAction.Add(new ObjWAtk.AtkAction(efcUsa01, v2, EA_01J.FEfcInfo));

        infoA.ListAction.Add(new ObjWAtk.AtkAction(EA_01J.TimeAftEfc + EA_01J.TimeRest));
        objWAtk.ListAtkInfo.Add(infoA);

        ///////////////////////////FB
        infoA = new ObjWAtk.AtkInfo();

        infoA.ListAction.Add(new ObjWAtk.AtkAction(EA_02.AnmAtkInt));
        infoA.ListAction.Add(new ObjWAtk.AtkAction(EA_02.TimeSetEfc));
        // The fire effect offset is not scaled; the trailing vector is (7, 0) here against (4, 0)
        // for FBSlow.
        infoA.ListAction.Add(new ObjWAtk.AtkAction(efcFB01, new Vector2(OFFSET_EFC_FB.x, OFFSET_EFC_FB.y), EA_02.FEfcInfo,new Vector2(7f,0f)));
        infoA.ListAction.Add(new ObjWAtk.AtkAction(EA_02.TimeAftEfc + EA_02.TimeRest));
        objWAtk.ListAtkInfo.Add(infoA);


        ///////////////////////////FBS
        infoA = new ObjWAtk.AtkInfo();

        infoA.ListAction.Add(new ObjWAtk.AtkAction(EA_02S.AnmAtkInt));
        infoA.ListAction.Add(new ObjWAtk.AtkAction(EA_02S.TimeSetEfc));
        infoA.ListAction.Add(new ObjWAtk.AtkAction(efcFB01, new Vector2(OFFSET_EFC_FB.x, OFFSET_EFC_FB.y), EA_02S.FEfcInfo,new Vector2(4f,0f)));
        infoA.ListAction.Add(new ObjWAtk.AtkAction(EA_02S.TimeAftEfc + EA_02S.TimeRest));
        objWAtk.ListAtkInfo.Add(infoA);


    }






}
