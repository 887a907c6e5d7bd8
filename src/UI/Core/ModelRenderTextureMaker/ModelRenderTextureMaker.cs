using System.Collections.Generic;

using Zalvevex.Common;

using UnityEngine;

using Zenject;


namespace Zalvevex.UI
{
    public class ModelRenderTextureMaker : MonoBehaviour
    {
        public GameObject prefab;
        List<ModelRenderTextureObject> _renderTextures = new List<ModelRenderTextureObject>();

        const float _modelsPositionOffset = 5f;

        [Inject]
        readonly ObjectPoolService _objectPoolService;

        public RenderTexture GetRenderTexture(GameObject modelPrefab, int textureWidth = 512, int textureHeight = 512, string animToPlay = null)
        {
            var modelObject = _objectPoolService.Create(prefab);
            var mrto        = modelObject.GetComponent<ModelRenderTextureObject>();

            var result = mrto.Intiialize(modelPrefab, textureWidth, textureHeight);

            var freeIndex = _renderTextures.IndexOf(null);
            var modelIndex = freeIndex == -1
                           ? _renderTextures.Count
                           : freeIndex;
            var newPosition = _modelsPositionOffset * modelIndex;

            mrto.transform.SetParent(transform);
            mrto.transform.localPosition = new Vector3(newPosition, 0.0f, 0.0f);
            mrto.transform.localRotation = Quaternion.Euler(new Vector3(0.0f, 180.0f, 0.0f));

            if (freeIndex != -1)
            {
                _renderTextures[freeIndex] = mrto;
            }
            else
            {
                _renderTextures.Add(mrto);
            }

            if (animToPlay != null)
            {
                modelObject.GetComponentInChildren<Animator>().Play(animToPlay);
            }

            return result;
        }

        public void RemoveTexture(RenderTexture texture)
        {
            var mrto = FindMRTO(texture);

            if (mrto != null)
            {
                mrto.ClearReferences();

                var index = _renderTextures.IndexOf(mrto);

                _renderTextures[index] = null;
                _objectPoolService.Destroy(mrto.gameObject);
            }
        }

        public void SetCameraActive(bool active, RenderTexture texture)
        {
            var mrto = FindMRTO(texture);

            if (mrto != null)
            {
                mrto.Camera.gameObject.SetActive(active);
            }
        }

        ModelRenderTextureObject FindMRTO(RenderTexture texture)
        {
            /*
            we get an error that tell "the object you are trying to access is fake null..."
            that's normal in Unity 2017 ->
            that's why we need to use "obj != null" instead of just "obj"

            on previous unity version "null" means "null"
            on recent version of unity that can be null but if it has been destroyed won't be equal to null... if that make sense to you
            */
            return _renderTextures.Find(obj => obj != null && obj.RenderTexture == texture);
        }
    }
}
