/*
 * Base for carousel entries built from a ScriptableObject. Subclasses create the visual objects,
 * and the base caches their materials so a subclass's Refresh can switch them between a normal and
 * a grayscale shader. SetData runs these steps in a fixed order: base setup, CreateObject,
 * material caching, then Refresh.
 */
using System.Collections.Generic;
using Zalvevex.Common.GUI;
using UnityEngine;

namespace Zalvevex.UI.Carousel
{
    public abstract class CarouselElement : ScrolledListElement<ScriptableObject>
    {
        public Shader grayScaleShader;
        public Shader normalShader;
        public Renderer ignoredRenderer;

        [Range(0, 1)]
        public float grayscaleIntensity = 0.8f;

        private List<Material> _mats;
        private int _propertyId;

        public Vector3 rotation = new Vector3(0, 180, 0);
        protected Vector3 _zero = Vector3.zero;

        protected abstract void Refresh();
        protected abstract void CreateObject(ScriptableObject data);

        public override void SetData(ScriptableObject data, Transform parentTransform)
        {
            // _GSF is the float property that SetUnlockedMaterial writes the grayscale intensity
            // into.
            _propertyId = Shader.PropertyToID("_GSF");
            base.SetData(data, parentTransform);
            _mats = new List<Material>(5);
            CreateObject(data);
            CacheMaterials(_transform);
            Refresh();
        }

        protected void SetUnlockedMaterial(bool isUnlocked)
        {
            foreach (var mat in _mats)
            {
                mat.shader = isUnlocked ? normalShader : grayScaleShader;
                // The intensity is written only for the grayscale shader; unlocked materials just
                // get the normal shader back.
                if (!isUnlocked)
                {
                    mat.SetFloat(_propertyId, grayscaleIntensity);
                }
            }
        }

        protected void CacheMaterials(Transform t)
        {
            var renderers = _transform.GetComponentsInChildren<Renderer>();
            foreach (var rend in renderers)
            {
                // Renderer.material returns this renderer's own material instance, so shader swaps
                // affect only this element. Particle system renderers, the ignoredRenderer and
                // duplicate materials are never cached.
                var mat = rend.material;
                bool isParticle = rend.GetComponent<ParticleSystem>() != null;
                if (!_mats.Contains(mat) && !isParticle)
                {
                    if (ignoredRenderer == null || rend != ignoredRenderer)
                    {
                        _mats.Add(mat);
                    }
                }
            }
        }
    }
}
