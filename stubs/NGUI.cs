// Small working replacement for NGUI, the UI kit: the widgets keep the values GameUI sets, and
// their drawing, the renderer's part, is not rebuilt. TweenPosition really moves its object.
using UnityEngine;


public class UISprite : MonoBehaviour
{
    public string spriteName;
    public float fillAmount = 1;
}

public class UILabel : MonoBehaviour
{
    public string text;
}

public class UISlider : MonoBehaviour
{
    public float value;
}

/// <summary>
/// Moves its object from where it was to a target over a duration of game time, in its own Update.
/// </summary>
public class TweenPosition : MonoBehaviour
{
    private Vector3 from;
    private Vector3 to;
    private float duration;
    private float elapsed;
    private bool running;

    /// <summary>
    /// Starts, or restarts from where the object now is, a move to pos over duration seconds.
    /// </summary>
    public static void Begin(GameObject go, float duration, Vector3 pos)
    {
        TweenPosition tween = go.GetComponent<TweenPosition>();
        if (!tween)
        {
            tween = go.AddComponent<TweenPosition>();
        }
        tween.from = go.transform.position;
        tween.to = pos;
        tween.duration = duration;
        tween.elapsed = 0;
        tween.running = true;
    }

    void Update()
    {
        if (!running)
        {
            return;
        }
        elapsed = elapsed + Time.deltaTime;
        float t = elapsed / duration;
        transform.position = new Vector3(Mathf.Lerp(from.x, to.x, t), Mathf.Lerp(from.y, to.y, t), Mathf.Lerp(from.z, to.z, t));
        running = t < 1;
    }
}
