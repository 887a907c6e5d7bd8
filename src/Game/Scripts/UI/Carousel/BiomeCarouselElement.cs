/*
 * Builds a carousel preview of a biome from its preview tileset and greys it out while the biome
 * is locked. When injected, it registers itself as an unlocked-biome listener on a new meta
 * entity. An unlock of its own biome then refreshes both the materials and the bonfire particles.
 */
using Zalvevex.Board;
using Zalvevex.Common;
using UnityEngine;
using Zenject;

namespace Zalvevex.UI.Carousel
{
    public class BiomeCarouselElement : CarouselElement, IUnlockedBiomeListener
    {
        private Contexts _contexts;
        private BiomeService _biomeService;
        private BoardConfig _boardConfig;
        private Biome _biome;
        private BonfireBehaviour _bonfire;

        [Inject]
        private void Init(Contexts contexts, ObjectPoolService poolService, BiomeService biomeService, BoardConfig boardConfig)
        {
            _contexts = contexts;
            _biomeService = biomeService;
            _boardConfig = boardConfig;

            _contexts.meta.CreateEntity().AddUnlockedBiomeListener(this);
        }

        protected override void CreateObject(ScriptableObject data)
        {
            var biome = data as Biome;
            _biome = biome;

            var tileset = biome.tilesets.Find(b => b.isPreview);
            var previewSize = tileset.GetPreviewSize();

            for (int i = 0; i < previewSize.x; i++)
            {
                for (int j = 0; j < previewSize.y; j++)
                {
                    var g = GameObject.Instantiate(tileset.GetTile(i, j).GetPrefab(), _transform);
                    // Offsets are counted from index 1, so the tile at (1,1) sits at _zero. With
                    // tileSize 2, column 0 lands at -2 and column 2 at +2.
                    g.transform.localPosition = _zero + (i - 1) * Vector3.right * _boardConfig.tileSize + (j - 1) * Vector3.forward * _boardConfig.tileSize;
                    var bonfire = g.GetComponent<BonfireBehaviour>();
                    if (bonfire != null)
                    {
                        // If several tiles carry a bonfire, only the last one found is kept.
                        _bonfire = bonfire;
                    }
                }
            }

            _transform.localRotation = Quaternion.Euler(0, 315, 0);
        }

        protected override void Refresh()
        {
            bool isUnlocked = _biomeService.IsUnlocked(_biome);
            SetUnlockedMaterial(isUnlocked);

            if (_bonfire != null)
            {
                _bonfire.SetBonfireParticle(isUnlocked);
            }
        }

        public void OnBiomeUnlocked(Biome biome)
        {
            // Unlock events for other biomes are ignored.
            if (_biome == biome)
            {
                Refresh();
            }
        }
    }
}
