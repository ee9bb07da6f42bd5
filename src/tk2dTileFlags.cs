using UnityEngine;

/// <summary>
/// Tileflags, packed into a single int
/// </summary>
[System.Flags]
public enum tk2dTileFlags
{
	None			= 0,
	    /// <summary>
	    /// Flags occupy bits 24 to 26, leaving the lower bits of the int free.
	    /// </summary>
	    FlipX           = (1 << 24),
	    FlipY           = (1 << 25),
	    Rot90           = (1 << 26)
}
