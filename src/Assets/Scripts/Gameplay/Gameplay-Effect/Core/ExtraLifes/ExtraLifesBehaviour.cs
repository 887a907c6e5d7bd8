/*
 * UI panel that shows one pooled icon per extra life. In Awake it registers itself as an
 * extra-lives listener through a new core entity, prewarms the pool with 3 icons and destroys any
 * children already under the panel. OnExtraLifesChanged then adds or removes icons by the
 * difference between the displayed count and the new count. The icons are kept in a stack, so the
 * most recently added ones are removed first.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Entitas;
using Zalvevex.Common;
using UnityEngine;
using Zenject;

namespace Zalvevex.Effect.ExtraLifes
{
    public class ExtraLifesPanelBehaviour : MonoBehaviour, IExtraLifesChangeListener
    {
        [SerializeField] public GameObject LifesIconPrefab;

        [Inject] private readonly Contexts _contexts;
        [Inject] private readonly ObjectPoolService _objectPool;

        private Stack<ExtraLifesPanelElement> _displayedIcons;
        private Transform _transformCache;

        private void Awake()
        {
            var entity = _contexts.core.CreateEntity();
            entity.AddExtraLifesChangeListener(this);
            
            _displayedIcons = new Stack<ExtraLifesPanelElement>();
            _objectPool.Prewarm(LifesIconPrefab, 3);

            _transformCache = transform;
            
            ClearPanel();
        }

        private void ClearPanel()
        {
            foreach (Transform child in transform)
                Destroy(child.gameObject);
        }

        public void Clear()
        {
            foreach (var icon in _displayedIcons)
                _objectPool.Destroy(icon.gameObject);
            
            _displayedIcons.Clear();
        }
        
        public void OnExtraLifesChanged(int newCount)
        {
            if (_displayedIcons.Count == newCount) return;

            // Going from 3 shown icons to a count of 1 pops and hides 2; going from 1 to 4 creates
            // 3.
            if (_displayedIcons.Count > newCount)
                RemoveIcons(_displayedIcons.Count - newCount);
            else
                AddIcons(newCount - _displayedIcons.Count);
        }

        private void RemoveIcons(int count)
        {
            for (var i = 0; i < count; i++)
            {
                var icon = _displayedIcons.Pop();
                // The icon goes back to the pool only when its hide animation calls back, so it
                // stays visible while animating.
                icon.Hide(() => _objectPool.Destroy(icon.gameObject));
            }
        }

        private void AddIcons(int count)
        {
            for (var i = 0; i < count; i++)
            {
                var icon = _objectPool.Create(LifesIconPrefab);
                icon.transform.SetParent(_transformCache);
                icon.transform.localPosition = Vector3.zero;
                icon.transform.localScale = Vector3.one;
                
                var panelElement = icon.GetComponent<ExtraLifesPanelElement>();
                panelElement.Show();
                
                _displayedIcons.Push(icon.GetComponent<ExtraLifesPanelElement>());
            }
        }
    }
}
