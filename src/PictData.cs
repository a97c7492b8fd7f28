/*
 * Places a picture effect from a PictInfo and keeps a copy for the action components. Init offsets
 * the object from its current local position and sets its scale, facing and z rotation. It then
 * stores the info, with ScaleInit replaced by the scale it applied, and raises FlagInit, which
 * PictAct1Shot and PictActGain wait for. Facing left is shown either through Animator parameters
 * or by mirroring the x offset and, if asked, the x scale.
 */
using UnityEngine;

/// <summary>
/// Effects add to Animator class
/// </summary>
public class PictData : MonoBehaviour {
    /// <summary>
    /// When set, facing left is passed to the Animator instead of mirroring the transform.
    /// </summary>
    public bool asymmetry;
    private bool FlagInitEnt = false;
    private PictInfo myPictInfoEnt = new PictInfo();
    public bool FlagInit
    {
        get
        {
            return FlagInitEnt;
        }
    }

    public PictInfo myPictInfo
    {
        get
        {
            return myPictInfoEnt;
        }
    }

    /// <summary>
    /// Effect picture information class
    /// </summary>
    public class PictInfo
    {
        private bool FlagSCScaleEnt;
        public Vector2 OffsetInit
        {
            get;
            private set;
        }

        public Vector2 ScaleInit
        {
            get;
            private set;
        }

        public float ZRotateInit
        {
            get;
            private set;
        }

        public float TimeActInit
        {
            get;
            private set;
        }

        public bool FlagLeftInit
        {
            get;
            private set;
        }

        public bool FlagSCScale
        {
            get
            {
                return FlagSCScaleEnt;
            }
        }

        /// <summary>
        /// This overload stores a zero scale and sets FlagSCScale, which tells PictData.Init to
        /// keep the object's current local scale.
        /// </summary>
        public void Init(Vector2 offset, float zRotate, float timeAct, bool flagLeft)
        {
            Init(offset, Vector3.zero, zRotate, timeAct, flagLeft);
            FlagSCScaleEnt = true;
        }
        public void Init(Vector2 offset, Vector3 scale, float zRotate, float timeAct, bool flagLeft)
        {
            OffsetInit = new Vector2(offset.x, offset.y);
            ScaleInit = new Vector2(scale.x, scale.y);
            ZRotateInit = zRotate;
            TimeActInit = timeAct;
            FlagLeftInit = flagLeft;
        }
        /// <summary>
        /// Copy carries the five values that Init sets, but not FlagSCScale.
        /// </summary>
        public void Copy(PictInfo original)
        {
            OffsetInit = new Vector2(original.OffsetInit.x, original.OffsetInit.y);
            ScaleInit = new Vector2(original.ScaleInit.x, original.ScaleInit.y);
            ZRotateInit = original.ZRotateInit;
            TimeActInit = original.TimeActInit;
            FlagLeftInit = original.FlagLeftInit;
        }
        public void SetScaleInit(Vector2 val)
        {
            ScaleInit = new Vector2(val.x, val.y);
        }
        public void SetOffsetInit(Vector2 val)
        {
            OffsetInit = new Vector2(val.x, val.y);
        }
    }

    public void Init(PictInfo pictInfo, bool flagLeft)
    {
        Vector3 scale = new Vector3(pictInfo.ScaleInit.x
                                  , pictInfo.ScaleInit.y
                                  , 1.0f);
        if (pictInfo.FlagSCScale)
        {
            scale = transform.localScale;
        }
        int direction = 1; ;
        if (flagLeft)
        {
            if (asymmetry)
            {
                Animator anim = GetComponent<Animator>();
                if (anim != null)
                {
                    // LeftFlag is forced to true, and TurnTrigger fires only if it was false
                    // before, so repeated left inits do not fire the turn again. This branch does
                    // not mirror the x offset.
                    bool leftFlag = anim.GetBool(AnmTrg.LeftFlag);
                    anim.SetBool(AnmTrg.LeftFlag, true);
                    bool nowFlag = anim.GetBool(AnmTrg.LeftFlag);
                    if (leftFlag != nowFlag)
                    {
                        anim.SetTrigger(AnmTrg.TurnTrigger);
                    }
                }
            }
            else
            {
                // Symmetric effects facing left always mirror the x offset, but they mirror the x
                // scale only when FlagLeftInit is set.
                if (pictInfo.FlagLeftInit)
                {
                    scale = new Vector3(scale.x * -1.0f
                                      , scale.y
                                      , scale.z);
                }
                direction = -1;
            }
        }
        // The offset is added to the current local position and z is forced to 0, so calling Init
        // twice applies the offset twice.
        float posX = transform.localPosition.x + pictInfo.OffsetInit.x * direction;
        float posY = transform.localPosition.y + pictInfo.OffsetInit.y;
        transform.localPosition = new Vector3(posX
                                            , posY
                                            , 0.0f);
        transform.localScale = scale;
        // This sets the world rotation, not the local one.
        transform.rotation = Quaternion.Euler(0.0f, 0.0f, pictInfo.ZRotateInit);
        myPictInfoEnt.Copy(pictInfo);
        // The applied scale, mirroring included, replaces ScaleInit, so PictActGain shrinks from
        // the scale actually shown.
        myPictInfoEnt.SetScaleInit(scale);
        FlagInitEnt = true;
    }
}
