/*
 * Enumerates serializable input states: waiting for touches, moving a character, zooming or
 * rotating the camera.
 */
using System;
[Serializable]
public enum ControlState
{
	WaitingForFirstTouch,
	WaitingForSecondTouch,
	MovingCharacter,
	WaitingForMovement,
	ZoomingCamera,
	RotatingCamera,
	WaitingForNoFingers,
}
