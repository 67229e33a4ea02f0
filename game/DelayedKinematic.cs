/*
 * Waits one second after the component starts, then makes the attached rigidbody kinematic so
 * physics stops moving it. Start hands Unity an enumerator to run as a coroutine, and the nested
 * generator builds a fresh state machine whose MoveNext advances through numbered states.
 */
using System;
using System.Collections;
using Boo.Lang;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class DelayedKinematic : MonoBehaviour
{
	public IEnumerator Start()
	{
		return new DelayedKinematicGenerator(this).GetEnumerator();
	}

	[Serializable]
	internal sealed class DelayedKinematicGenerator : GenericGenerator<WaitForSeconds>
	{
		internal DelayedKinematic owner;

		public DelayedKinematicGenerator(DelayedKinematic owner)
		{
			this.owner = owner;
		}

		public override System.Collections.Generic.IEnumerator<WaitForSeconds> GetEnumerator()
		{
			return new DelayedKinematicEnumerator(owner);
		}

		[Serializable]
		internal sealed class DelayedKinematicEnumerator : GenericGeneratorEnumerator<WaitForSeconds>, IEnumerator
		{
			internal DelayedKinematic owner;

			public DelayedKinematicEnumerator(DelayedKinematic owner)
			{
				this.owner = owner;
			}

			public override bool MoveNext()
			{
				switch (_state)
				{
					case 0:
						// State 0 yields a one-second wait and records state 2, so the next call
						// after the wait resumes below.
						return Yield(2, new WaitForSeconds(1f));
					case 2:
						owner.rigidbody.isKinematic = true;
						// Moves to the finished state 1 and returns false, ending the coroutine;
						// any further call falls to default.
						YieldDefault(1);
						return false;
					default:
						return false;
				}
			}
		}
	}
}
