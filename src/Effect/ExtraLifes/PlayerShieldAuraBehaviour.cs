/*
 * Shows a shield aura on the player while extra lives remain. It registers itself as an
 * extra-lives listener in the core context and changes the aura only when the count crosses zero,
 * playing an explosion when the last life goes.
 */
using Zalvevex.Effect.ExtraLifes;
using UnityEngine;
using Zenject;

public class PlayerShieldAuraBehaviour : MonoBehaviour, IExtraLifesChangeListener
{
    public GameObject aura;
    public ParticleSystem auraExplosion;

    private int _count;

    [Inject]
    void Init(Contexts contexts)
    {
        var entity = contexts.core.CreateEntity();
        entity.AddExtraLifesChangeListener(this);
    }

    void Awake()
    {
        aura.SetActive(false);
    }

    public void OnExtraLifesChanged(int newCount)
    {
        if (newCount == _count)
        {
            return;
        }

        // Acts only on a change between none and some: 2 to 1 does nothing, 0 to 3 shows the aura,
        // and 1 to 0 hides it and plays the explosion.
        if ((newCount > 0) != (_count > 0))
        {
            if (newCount > 0)
            {
                SetAuraActive(true);
            }
            else
            {
                SetAuraActive(false);
                auraExplosion.Play();
            }
        }

        _count = newCount;
    }

    private void SetAuraActive(bool isActive)
    {
        aura.SetActive(isActive);
    }
}
