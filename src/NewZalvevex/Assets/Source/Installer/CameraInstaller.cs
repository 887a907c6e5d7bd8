/*
 * Binds the three scene virtual cameras into the container under the ids home, gameplay and
 * bonfire, so consumers pick one by injecting with that id.
 */
using Cinemachine;
using UnityEngine;
using UnityEngine.Serialization;
using Zenject;

namespace Zalvevex
{
    public class CameraInstaller : MonoInstaller
    {
        /// <summary>
        /// References serialized under the name defaultCamera still load into this field.
        /// </summary>
        [SerializeField] [FormerlySerializedAs("defaultCamera")]
        public CinemachineVirtualCamera homeScreenCamera;
        [SerializeField] 
        public CinemachineVirtualCamera gameplayCamera;
        [SerializeField] 
        public CinemachineVirtualCamera bonfireCamera;

        public override void InstallBindings()
        {
            Container.BindInstance(homeScreenCamera).WithId("home");
            Container.BindInstance(gameplayCamera).WithId("gameplay");
            Container.BindInstance(bonfireCamera).WithId("bonfire");
        }
    }
}
