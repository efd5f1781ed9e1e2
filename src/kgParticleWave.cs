/*
 * Bends the particles of the ParticleSystem on this object into an arc that runs from the system's
 * position to targetPoint and bulges towards wavePoint. Every Update, in the editor too, it reads
 * the live particles and places each one along the line by its age. It then pushes each particle
 * sideways by a Hermite-weighted share of the wave offset, resizes it and writes them all back.
 */
using UnityEngine;
[ExecuteInEditMode]
public class kgParticleWave : MonoBehaviour
{
public Transform targetPoint;
public Transform wavePoint;
public Vector2 sizeRange = new Vector2(1,12);
/// <summary>
/// GetParticles fills at most this many entries, so particles beyond 1000 are left unmoved.
/// </summary>
private ParticleSystem.Particle[] _particles = new ParticleSystem.Particle[1000];
void Update()
{
 if((targetPoint != null) && (wavePoint != null) && (GetComponent<ParticleSystem>() != null) && (GetComponent<ParticleSystem>().isPlaying))
 {
  int particleCount = GetComponent<ParticleSystem>().GetParticles(_particles);
  Vector3 origin = GetComponent<ParticleSystem>().transform.position;
  Vector3 end = targetPoint.position;
  Vector3 wave = wavePoint.position;
  // Projection of wavePoint onto the origin-to-target line; the bulge is largest where a particle
  // passes this point.
  Vector3 onLine = origin + (end-origin).normalized * Vector3.Dot(wave-origin,(end-origin).normalized);
  Debug.DrawLine(origin,onLine);
  for(int i=0; i<particleCount; i++)
  {
   // Age fraction of the particle: 0 at birth, 1 at death.
   float lifetime = 1-(_particles[i].lifetime / _particles[i].startLifetime);
   Vector3 startToEnd = Vector3.Lerp(origin,end,lifetime);
   // Rises from 0 to 1 between origin and onLine, then falls back to 0 towards the end; e.g.
   // onLine 4 from origin, particle at 2 gives 0.5.
   float magnitue = ((startToEnd-origin).magnitude < (onLine-origin).magnitude) ? (startToEnd-origin).magnitude / (onLine-origin).magnitude : (startToEnd-end).magnitude / (onLine-end).magnitude;
   Vector3 perpOffset = startToEnd + Vector3.Lerp(Vector3.zero,wave-onLine,kgMathfx.Hermite(0,1,magnitue));
   _particles[i].position = perpOffset;
   // Size is the larger of the age-based growth and the bulge-based size.
   _particles[i].size = Mathf.Max(Mathf.Lerp(sizeRange.x,sizeRange.y,lifetime),Mathf.Lerp(sizeRange.x,sizeRange.y/2,magnitue));
  }
  GetComponent<ParticleSystem>().SetParticles(_particles,particleCount);
 }
}
}
