/*
 * Colors the selected carousel skin's rarity particles with the average of its rarity colors. It
 * also fades a set of "equipped" particle rays in or out, depending on whether that skin is
 * equipped. One reusable tween drives the rays' alpha, and each selection retargets it from the
 * current alpha, so a fade can reverse midway without jumping.
 */
using DG.Tweening;
using Zalvevex;
using Zalvevex.Inventory.Skins;
using Zalvevex.UI.Carousel;
using UnityEngine;
using Zenject;

public class SkinWindowParticles : SwiperElementSelectedBehaviour<CarouselElement>
{
    [Inject] private readonly SkinsService _skinService;

    public ParticleSystem _skinRarityParticles;
    public ParticleSystem[] _skinEquipedParticles;

    /// <summary>
    /// Holds one material per ray system, at the same index as the particle array. Reading
    /// .material gives each renderer its own material instance.
    /// </summary>
    Material[] _skinEquipedMaterials;
    Tweener _tween;
    float _alpha = 1;

    protected override void Awake()
    {
        base.Awake();
        _skinEquipedMaterials = new Material[_skinEquipedParticles.Length];
        for (int i = 0; i < _skinEquipedParticles.Length; i++)
        {
            _skinEquipedMaterials[i] = _skinEquipedParticles[i].GetComponent<ParticleSystemRenderer>().material;
        }
        // Built paused and not auto-killed so Refresh can retarget and replay the same tween; the
        // end value set here is replaced before every play.
        _tween = DOTween.To(() => _alpha,
            SetAlpha,
            0f, 0.3f)
            .SetAutoKill(false)
            .Pause()
            .SetEase(Ease.InOutSine);
    }
    
    protected override void Refresh(CarouselElement selected)
    {
        // The loop averages the rarity colors at full alpha: colors (1,0,0) and (0,0,1) give
        // (0.5,0,0.5). With no colors the result stays black.
        Rarity rarity = _skinService.GetRarityMap(selected.DataCache as PlayerSkin);
        Color col = new Color(0,0,0, 1);
        int colorsLength = rarity.colors.Length;

        for (int i = 0; i < colorsLength; i++)
        {
            col.r += rarity.colors[i].r/colorsLength;
            col.g += rarity.colors[i].g/colorsLength;
            col.b += rarity.colors[i].b/colorsLength;
        }

        ParticleSystem.MainModule rarityParticles = _skinRarityParticles.main;
        rarityParticles.startColor = col;

        bool equipped = false;
        if (selected.DataCache is PlayerSkin)
        {
            equipped = _skinService.IsEquiped(selected.DataCache as PlayerSkin);
        }
        
        if (equipped)
        {
            fadeInRays();    
        }
        else
        {
            fadeOutRays();   
        }
    }

    private void fadeOutRays()
    {
        // A duration of -1 keeps the current duration; ChangeEndValue then sets 0.3 s for fading
        // out, against 0.5 s in fadeInRays.
        _tween.ChangeStartValue(_alpha, -1).ChangeEndValue(0f, 0.3f).Play();
    }

    void SetAlpha(float aNewValue)
    {
        // The tint stays mid-gray and only alpha changes; _alpha tracks it so the next fade starts
        // from here.
        Color col = new Color(0.5f, 0.5f, 0.5f, aNewValue);
        _alpha = aNewValue;

        foreach (var item in _skinEquipedMaterials)
        {
            item.SetColor("_TintColor", col);
        }
    }

    private void fadeInRays()
    {
        _tween.ChangeStartValue(_alpha, -1).ChangeEndValue(1f, 0.5f).Play();
    }
}
