using System;
/// <summary>
/// Movement states for the character. Names are kept so serialized values stay stable.
/// </summary>
[Serializable]
public enum CharacterState
{
	Idle,
	Walking,
	Trotting,
	Running,
	Jumping,
}
