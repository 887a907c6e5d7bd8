/*
 * Base class for animation behaviours that hold the entity they animate; InitActorAnimationSystem
 * assigns that entity through SetEntity.
 */
using Entitas;
using UnityEngine;

public class AnimationBehaviour<T> : MonoBehaviour where T : class, IEntity
{
    protected T _myEntity;

    public void SetEntity(T entity)
    {
        _myEntity = entity;
    }
}
