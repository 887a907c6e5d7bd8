/*
 * Shows the swiper's render texture on this object's RawImage, which RequireComponent makes sure
 * is present.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Zalvevex.Inventory.Skins
{
    [RequireComponent(typeof(RawImage))]
    public class CarouselRenderTexture : MonoBehaviour
    {
        public HorizontalSwiper swiper;

        RawImage _image;

        void Start()
        {
            _image = GetComponent<RawImage>();
            // The texture is read once in Start, so a later change on the swiper will not appear
            // here.
            _image.texture = swiper.SwiperRenderTexture;
        }
    }
}
