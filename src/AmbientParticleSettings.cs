/*
 * Holds paired minimum and maximum size and emission values, with no logic of its own.
 */
using UnityEngine;

class AmbientParticleSettings
{
    public AmbientParticleSettings()
    {
    }

    public float minSize;
    public float maxSize;
    public float minEmission;
    public float maxEmission;
}
