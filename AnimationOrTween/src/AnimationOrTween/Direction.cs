/*
 * Directions carry signed values: Reverse is -1, Forward is 1 and Toggle is 0.
 */
using UnityEngine;

namespace AnimationOrTween
{
	public enum Direction { Reverse = -1, Toggle = 0, Forward = 1, } }
