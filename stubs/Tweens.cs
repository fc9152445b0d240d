// Stand-ins for iTween and LeanTween. iTween.DrawPath is the editor's gizmo drawing, a renderer's
// work, so it draws nothing; LeanTween's spline move is done frame by frame.
using System;
using UnityEngine;

public static class iTween
{
    public static void DrawPath(Vector3[] path) { }
}

public static class LeanTween
{
    public static LTDescr moveSplineLocal(GameObject gameObject, Vector3[] path, float time)
    {
        LTDescr tween = gameObject.AddComponent<LTDescr>();
        tween.path = path;
        tween.time = time;
        return tween;
    }
}

/// <summary>Moves its object's localPosition through the path's points over time seconds, then calls onComplete.</summary>
public class LTDescr : MonoBehaviour
{
    internal Vector3[] path;
    internal float time;
    float passed;
    Action onComplete;

    public LTDescr setOnComplete(Action onComplete)
    {
        this.onComplete = onComplete;
        return this;
    }

    void Update()
    {
        if (passed >= time) return;
        passed = Math.Min(passed + Time.deltaTime, time);
        float along = passed / time * (path.Length - 1);
        int from = Math.Min((int)along, path.Length - 2);
        transform.localPosition = Vector3.Lerp(path[from], path[from + 1], along - from);
        if (passed >= time) onComplete?.Invoke();
    }
}
