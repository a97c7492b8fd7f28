/*
 * Forwards to Debug.Log; calls are removed without UNITY_EDITOR.
 */
using System.Diagnostics;
using UnityEngine;

// ログ出力は stripping されて本番には最適化で消す
public static class DebugLogger
{
    [Conditional("UNITY_EDITOR")]
    public static void Log(object o)
    {
        UnityEngine.Debug.Log(o);
    }
}
