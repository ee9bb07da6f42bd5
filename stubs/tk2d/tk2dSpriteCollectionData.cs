using UnityEngine;

/// <summary>
/// Stand-in for 2D Toolkit's sprite collection: only the type, which ISpriteCollectionForceBuild
/// names.
/// </summary>
public class tk2dSpriteCollectionData : MonoBehaviour {
}
