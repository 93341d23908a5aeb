// Stand-in for TweenPosition, the position tween of the NGUI asset (not in the project): no
// animation, the tween's end is reached at once.
using UnityEngine;

public class TweenPosition : MonoBehaviour
{
    public Vector3 from;
    public Vector3 to;

    public void PlayForward() => transform.localPosition = to;

    public void PlayReverse() => transform.localPosition = from;
}
