/*
 * Simulates a train whose speed V falls by F per second while distance D accumulates, and scrolls
 * four background layers by D at different rates; SpeedUp adds speed up to MaxSpeed.
 */
using UnityEngine;

public class Train : MonoBehaviour
{
		public float F = 0.15f;

		public float MaxSpeed = 3;
		public float Acceleration = 0.6f;

		public float V;
		public float D;
		
		public MeshRenderer		background1;
		public MeshRenderer		background2;
		public MeshRenderer		background3;
		public MeshRenderer		background4;

		void Update ()
		{
				if (V > 0) {
						float t = Time.deltaTime;
						float V1 = V - F * t;
			
						// If speed would go negative this frame, the step is cut to the time V / F
						// until it stops: V 0.1, F 0.15 and a one second frame give t 0.667.
						if (V1 <= 0) {
								V1 = 0;
								t = V / F;
						}
			
						// Average of start and end speed times the step; the example above adds
						// 0.033.
						D += (V + V1) * t * 0.5f;
			
						V = V1;
				}

				background1.material.mainTextureOffset = new Vector2 (D * 0.03f, 0);
				background2.material.mainTextureOffset = new Vector2 (D * 0.07f, 0);
				background3.material.mainTextureOffset = new Vector2 (D * 0.3f, 0);
				background4.material.mainTextureOffset = new Vector2 (D * 0.5f, 0);
		}

		public void Reset ()
		{
				// MaxSpeed and Acceleration keep their current values.
				F = 0.15f;
				V = 0;
				D = 0;
		}
	
		public void SpeedUp (float s)
		{
				// At the default Acceleration, s of 1.5 adds 0.9.
				V += Acceleration * s;
		
				if (V > MaxSpeed) {
						V = MaxSpeed;
				}
		}
}
