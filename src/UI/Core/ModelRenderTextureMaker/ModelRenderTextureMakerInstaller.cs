/*
 * Registers the assigned ModelRenderTextureMaker instance with the container so that other
 * components can have it injected.
 */
using UnityEngine;

using Zenject;

namespace Zalvevex.UI
{
    public class ModelRenderTextureMakerInstaller : MonoInstaller
    {
        public ModelRenderTextureMaker modelRenderTextureMaker;

        public override void InstallBindings()
        {
            Container.BindInstance(modelRenderTextureMaker);
        }
    }
}
