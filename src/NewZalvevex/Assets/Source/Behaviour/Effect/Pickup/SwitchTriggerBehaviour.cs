/*
 * On any trigger entry, emits a core entity naming this switch's actor; the entering collider
 * itself is not inspected.
 */
using UnityEngine;

namespace Zalvevex.Effect.Pickup {
    public class SwitchTriggerBehaviour : TriggerBehaviour
    {

        public SwitchTriggerBehaviour():base(){}

        protected override void OnTriggerEnter(Collider other)
        {
            CoreEntity entity = _contexts.core.CreateEntity();
            entity.AddSwitchCollision(_actor);
        }

    }
}
