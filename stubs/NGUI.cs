// Stand-in for the NGUI and HUDText UI packages: the widgets' values, the tweens and the HUD text,
// with nothing drawn.
using System;
using System.Collections.Generic;
using UnityEngine;

public class UILabel : MonoBehaviour
{
    public string text;
}

public class UIPanel : MonoBehaviour
{
    public int depth;
}

public class UISlider : MonoBehaviour
{
    public float value;
}

public class UIPlaySound : MonoBehaviour
{
    public float volume = 1;
}

public class UIFollowTarget : MonoBehaviour
{
    public Transform target;
}

public class EventDelegate
{
    public delegate void Callback();
    readonly Callback callback;

    EventDelegate(Callback callback) { this.callback = callback; }

    public static void Add(List<EventDelegate> list, Callback callback) => list.Add(new EventDelegate(callback));

    public static void Execute(List<EventDelegate> list)
    {
        foreach (EventDelegate d in list.ToArray()) d.callback();
    }
}

public class UIToggle : MonoBehaviour
{
    public List<EventDelegate> onChange = new List<EventDelegate>();
    bool current;

    /// <summary>A new value runs onChange.</summary>
    public bool value
    {
        get => current;
        set
        {
            if (value == current) return;
            current = value;
            EventDelegate.Execute(onChange);
        }
    }
}

/// <summary>Moves its factor from 0 to 1 (forward) or back over duration seconds, a step each frame.</summary>
public abstract class UITweener : MonoBehaviour
{
    public float duration = 1;
    public float factor;
    int direction;

    public void PlayForward() => direction = 1;
    public void PlayReverse() => direction = -1;
    public void Play() => PlayForward();

    public void ResetToBeginning()
    {
        factor = 0;
        Apply(factor);
    }

    void Update()
    {
        if (direction == 0) return;
        factor = Math.Clamp(factor + direction * Time.deltaTime / duration, 0, 1);
        Apply(factor);
        if (factor == 0 || factor == 1) direction = 0;
    }

    protected abstract void Apply(float f);
}

public class TweenScale : UITweener
{
    public Vector3 from = Vector3.one, to = Vector3.one;
    protected override void Apply(float f) => transform.localScale = Vector3.Lerp(from, to, f);
}

public class TweenAlpha : UITweener
{
    public float from = 1, to = 1;
    public float value = 1;
    protected override void Apply(float f) => value = from + (to - from) * f;
}

public static class NGUITools
{
    /// <summary>
    /// Unlike NGUI's AddChild, which also resets the child's local rotation and scale and gives it
    /// the parent's layer, this stub resets only the local position.
    /// </summary>
    public static GameObject AddChild(GameObject parent, GameObject prefab)
    {
        GameObject go = (GameObject)UnityEngine.Object.Instantiate(prefab, Vector3.zero, Quaternion.identity);
        go.transform.parent = parent.transform;
        go.transform.localPosition = Vector3.zero;
        return go;
    }
}

public class HUDText : MonoBehaviour
{
    /// <summary>What it shows, in order.</summary>
    public List<string> shown = new List<string>();
    /// <summary>
    /// Only records the text and ignores the colour and stay duration; the real HUDText draws the
    /// text in that colour and keeps it on screen for that long.
    /// </summary>
    public void Add(object obj, Color c, float stayDuration) => shown.Add(obj.ToString());
}

public class HUDRoot : MonoBehaviour
{
    public static GameObject go;
    void Awake() { go = gameObject; }
}
