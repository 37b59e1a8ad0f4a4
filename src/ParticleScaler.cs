using UnityEngine;

/// <summary>
/// Scales an effect and its particles as one: whenever particleScale changes, the effect's
/// transform is set to that uniform scale.
/// </summary>
public class ParticleScaler : MonoBehaviour
{
    public int particleScale = 1;

    private int appliedScale;

    void Update()
    {
        if (particleScale != appliedScale)
        {
            appliedScale = particleScale;
            transform.localScale = Vector3.one * particleScale;
        }
    }
}
