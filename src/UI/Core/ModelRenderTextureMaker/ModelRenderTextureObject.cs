/*
 * Renders one pooled model into a RenderTexture that this object creates. Intiialize creates the
 * texture, spawns the model under modelPosition from the object pool, and points the camera at the
 * texture. ClearReferences returns the model to the pool, then releases and destroys the texture
 * and detaches the camera.
 */
using Zalvevex.Common;

using UnityEngine;

using Zenject;

namespace Zalvevex.UI
{
    public class ModelRenderTextureObject : MonoBehaviour
    {
        public Camera cam;
        public Transform modelPosition;

        GameObject _modelGameObject;
        RenderTexture _renderTexture;

        [Inject]
        readonly ObjectPoolService _objectPoolService;

        public RenderTexture RenderTexture
        {
            get { return _renderTexture; }
        }

        public Camera Camera
        {
            get { return cam; }
        }

        public RenderTexture Intiialize(GameObject prefab, int textureWidth, int textureHeight)
        {
            // The 24 is the depth buffer bit count, which lets the camera depth-sort the model's
            // geometry.
            _renderTexture = new RenderTexture(textureWidth, textureHeight, 24);

            _modelGameObject = _objectPoolService.Create(prefab);
            _modelGameObject.transform.SetParent(modelPosition.transform);
            _modelGameObject.transform.localPosition = Vector3.zero;
            _modelGameObject.transform.localRotation = Quaternion.identity;

            // The camera now draws into the texture and not to the screen. The same texture is
            // returned to the caller for display.
            cam.targetTexture = _renderTexture;

            return _renderTexture;
        }

        public void ClearReferences()
        {
            DestroyGameObject();
            ReleaseTexture();
        }

        public void DestroyGameObject()
        {
            if (_modelGameObject != null)
            {
                _objectPoolService.Destroy(_modelGameObject);
            }
        }

        void ReleaseTexture()
        {
            // The field is cleared after destruction, so a second call finds null and does
            // nothing.
            if (_renderTexture != null)
            {
                _renderTexture.Release();
                Destroy(_renderTexture);
                _renderTexture = null;

                // Detaches the camera so it no longer targets the destroyed texture.
                cam.targetTexture = null;
            }
        }
    }
}
