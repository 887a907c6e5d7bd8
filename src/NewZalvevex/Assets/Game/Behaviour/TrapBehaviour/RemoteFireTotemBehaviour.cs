/*
 * Switches a fire totem trap between shooting and idle by toggling an animator bool, particle
 * emission and a collider object together; Awake disables it so every instance starts off.
 */
using UnityEngine;

namespace Zalvevex.Traps
{
public class RemoteFireTotemBehaviour : MonoBehaviour, ITrapBehaviour {

    [SerializeField]
    public GameObject colliderCache;

    [SerializeField]
    public ParticleSystem[] particleSystems;
    Animator _animator;

    public RemoteFireTotemBehaviour(){}

    void Awake()
    {
        // Searches children, including inactive ones; the animator may be absent, which Enable and
        // Disable check before using it.
        _animator = GetComponentInChildren<Animator>(true);
        Disable();
    }

    #region ITrapBehaviour
    public void Enable()
    {
        if (_animator)
            _animator.SetBool("isShooting", true);

        foreach(ParticleSystem ps in particleSystems)
        {
            // emission returns a struct module, so it is copied to a local before enabled is set
            // on it.
            var emission = ps.emission;
            emission.enabled = true;
        }
        colliderCache.SetActive(true);
    }

    public void Disable()
    {

        if (_animator)
            _animator.SetBool("isShooting", false);

        foreach (ParticleSystem ps in particleSystems)
        {
            var emission = ps.emission;
            emission.enabled = false;
        }        
        colliderCache.SetActive(false);
    }

    public void Alert()
    {
    }
    #endregion
}
}
