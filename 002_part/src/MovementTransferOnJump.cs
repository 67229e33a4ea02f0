using System;
/// <summary>
/// How platform movement carries over when jumping, from None up to PermaLocked.
/// </summary>
[Serializable]
public enum MovementTransferOnJump
{
	None,
	InitTransfer,
	PermaTransfer,
	PermaLocked,
}
