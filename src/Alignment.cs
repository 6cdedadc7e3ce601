/*
 * Lists six corner and top or bottom middle placements, plus a zero None.
 */
using UnityEngine;

public enum Alignment
{
	None = 0,
		LeftTop = 1,
	RightTop = 2,
	LeftBot = 3,
	RightBot = 4,
		MiddleTop = 5,
	MiddleBot = 6

}
