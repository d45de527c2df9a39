/*
 * When a level completes, starts every assigned particle system 0.7 s later and stops them at 1.5
 * s, so they emit for about 0.8 s.
 */
using DG.Tweening;
using UnityEngine;

public class LevelCompleteParticles : MonoBehaviour, IAnyLevelCompleteListener
{
    [SerializeField]
    private ParticleSystem[] _particleSystems;

    private void Awake()
    { 
        Contexts.sharedInstance.game.CreateEntity().AddAnyLevelCompleteListener(this);
    }

    public void OnAnyLevelComplete(GameEntity entity)
    {
        // Both delays are counted from the completion event, not from each other.
        DOVirtual.DelayedCall(0.7f, () =>
        {
            foreach (var particle in _particleSystems)
            {
                particle.Play();
            }
        });

        DOVirtual.DelayedCall(1.5f, () =>
        {
            foreach (var particle in _particleSystems)
            {
                particle.Stop();
            }
        });
    }
}
