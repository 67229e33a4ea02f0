/*
 * After each frame's updates, drops emitter particles whose energy exceeds burstEnergy, spawning
 * explosionObject at each one's position when it is assigned.
 */
using System;
using UnityEngine;

[System.Serializable]
public class rainscript : UnityEngine.MonoBehaviour
{
	public float burstEnergy = 10f;
	public UnityEngine.Transform explosionObject;
	public virtual void LateUpdate()
	{
		UnityEngine.Particle[] particles = this.particleEmitter.particles;
		// kept holds the surviving indices. With burstEnergy 10 and energies 3, 12, 8, 15, the
		// result keeps particles 0 and 2 and spawns two explosions.
		int[] kept = new int[particles.Length];
		int count = 0;
		int w;
		for(w = 0; w < this.particleEmitter.particleCount; w++) if(particles[w].energy > burstEnergy)
			{
				particles[w].color = UnityEngine.Color.yellow;
				if(explosionObject) UnityEngine.Object.Instantiate(explosionObject, particles[w].position, UnityEngine.Quaternion.identity);
			}
			else
			{
				kept[count++] = w;
			}
		UnityEngine.Particle[] result = new UnityEngine.Particle[count];
		for(int z = 0; z < count; z++)
		{
			result[z] = particles[kept[z]];
		}
		this.particleEmitter.particles = result;
	}

	public virtual void Main()
	{
	}
}
