// Stand-in for the effect pack plug-in: EffectSettings, which sends its effect object to Target at MoveSpeed
// units a second until it has gone MoveDistance (setting MoveDistance starts a new flight).
using UnityEngine;

public class EffectSettings : MonoBehaviour
{
    public GameObject Target;
    public float MoveSpeed = 1f;
    float moveDistance, moved;

    public float MoveDistance { get { return moveDistance; } set { moveDistance = value; moved = 0f; } }

    void Update()
    {
        if (Target == null || moved >= moveDistance) return;
        float step = Mathf.Min(MoveSpeed * Time.deltaTime, moveDistance - moved);
        transform.position = Vector3.MoveTowards(transform.position, Target.transform.position, step);
        moved += step;
    }
}
