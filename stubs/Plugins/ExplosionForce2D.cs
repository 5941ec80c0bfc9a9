// Stand-in for the ExplosionForce2D plug-in: an explosion's push on a Rigidbody2D.
using UnityEngine;

public static class ExplosionForce2D
{
    // Pushes the body away from the explosion (its x and y only) with explosionForce at the centre, falling off
    // linearly to nothing at explosionRadius; upwardsModifier moves the centre down that far, so the push lifts.
    public static void AddExplosionForce(Rigidbody2D body, float explosionForce, float explosionRadius, Vector3 explosionPosition, float upwardsModifier)
    {
        Vector2 centre = new Vector2(explosionPosition.x, explosionPosition.y - upwardsModifier);
        Vector2 dir = (Vector2)body.transform.position - centre;
        float distance = dir.magnitude;
        if (distance > explosionRadius) return;
        body.AddForce(dir.normalized * explosionForce * (1f - distance / explosionRadius));
    }
}
