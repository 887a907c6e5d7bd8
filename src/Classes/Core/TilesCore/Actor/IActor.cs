/*
 * An object backed by a GameObject that can be positioned and turned.
 */
using UnityEngine;

namespace Zalvevex
{
    public interface IActor
    {
        GameObject GetGameObject();
        void SetPosition(Vector3 position);
        void SetRotation(Vector3 forward);
    }
}
