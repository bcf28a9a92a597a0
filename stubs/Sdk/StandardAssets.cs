/*
 * Stand-ins for the Unity Standard Assets scripts the car's jet names (not the assets themselves): the camera follow
 * script keeps its distance and damping; the jet's force and particles are plain components switched on and off.
 */
using UnityEngine;

public class SmoothFollow : MonoBehaviour
{
	public float distance = 10;
	public float distanceDamping = 2;
}

public class AfterburnerPhysicsForce : MonoBehaviour { }

public class JetParticleEffect : MonoBehaviour { }
