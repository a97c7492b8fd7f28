/*
 * Holds tag names as strings equal to their field names; Untagged, MainCamera, Player and
 * GameController are Unity's built-in tags, and the others must be defined in the project's tag
 * settings.
 */
using UnityEngine;

static public class NameTag
{
    public static readonly string Untagged = "Untagged";
    public static readonly string MainCamera = "MainCamera";
    public static readonly string Player = "Player";
    public static readonly string GameController = "GameController";
    public static readonly string pEfc = "pEfc";
    public static readonly string eEfc = "eEfc";
    public static readonly string Enemy = "Enemy";
    public static readonly string Wall = "Wall";
    public static readonly string AreaCtrl = "AreaCtrl";
    public static readonly string EventCtrl = "EventCtrl";
    public static readonly string SaveData = "SaveData";
    public static readonly string Ground = "Ground";
    public static readonly string StepObj = "StepObj";
    public static readonly string Reflecter = "Reflecter";

}
