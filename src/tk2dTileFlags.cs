/*
 * Tile flip and rotation flags; each value is a distinct single bit, so they combine with bitwise
 * OR.
 */
using System;
using UnityEngine;

[Flags]
public enum tk2dTileFlags
{
	None = 0,
	FlipX = 16777216,
	FlipY = 33554432,
	Rot90 = 67108864
}
