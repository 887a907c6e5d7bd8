/*
 * Drives a projectile trap's visuals: starting it fires the rush animation and turns the model
 * toward the travel direction.
 */
using UnityEngine;
using Zalvevex.Traps;
using Zalvevex.Common;
using Zenject;

public class FurryHornsBehaviour : MonoBehaviour, ITrapBehaviour, IProjectileBehaviour {
    [SerializeField]
    public Animator animator;
    [SerializeField]
    public GameObject projectileGameObject;

    [Inject]
    readonly Contexts _contexts;
    public FurryHornsBehaviour(){}

    #region ITrapBehaviour
    public void Enable()
    {
    }

    public void Disable()
    {
    }

    public void Alert()
    {
    }

    public void StartProjectile(Vector3 direction, float velocity)
    {
        animator.SetTrigger("rushTrigger");
        // The vertical part is zeroed so the model only turns horizontally, e.g. direction (1,
        // 0.5, 0) looks toward position + (1, 0, 0).
        projectileGameObject.transform.LookAt(projectileGameObject.transform.position + new Vector3(direction.x, 0, direction.z));
    }
    #endregion
}
