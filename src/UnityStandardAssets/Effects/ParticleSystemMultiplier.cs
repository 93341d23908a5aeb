/*
 * Scales each active particle system on this object or its children at Start: size and speed by
 * multiplier, lifetime halfway between multiplier and 1. It then clears and replays each system so
 * the new values take effect.
 */
using UnityEngine;


namespace UnityStandardAssets.Effects
{
    public class ParticleSystemMultiplier : MonoBehaviour
    {
     
        public float multiplier = 1;


     
    
        private void Start()
        {
            var systems = GetComponentsInChildren<ParticleSystem>();
            foreach (ParticleSystem system in systems)
            {
          
                var main = system.main;
                main.startSizeMultiplier = multiplier;
                main.startSpeedMultiplier = multiplier;
                // For multiplier 3, the lifetime multiplier is 2.
                main.startLifetimeMultiplier = Mathf.Lerp(multiplier, 1, 0.5f);
                system.Clear();
                system.Play();
            }
        }
    }
}
