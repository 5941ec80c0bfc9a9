/*
 * Declares a sprite-particle flag enum with values 0, 1 and 2, and a padding-style enum.
 */
using UnityEngine;

public enum SpFlag {
	None = 0,
	JustCreated = 1,
	MarkedForDestruction = 2
}

public enum SpPadStyle { Transparent, Clamp, Repeat }
