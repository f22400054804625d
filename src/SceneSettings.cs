/*
 * Plain data holder for a scene-initialized flag plus detail, tree and terrain distance, density,
 * error and level-of-detail values; it has no logic.
 */
using UnityEngine;

public class SceneSettings
{
    public SceneSettings()
    {
    }

    public bool sceneInitialized;
    public float detailObjectDistance;
    public float detailObjectDensity;
    public float treeDistance;
    public float nearTerrainPixelError;
    public float terrainTreesBillboardStart;
    public int maxMeshTrees;
    public int heightmapMaximumLOD;
}
