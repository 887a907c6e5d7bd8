/*
 * Stores a scene's ambient and fog settings as an asset. ReadCurrentSceneData copies the same
 * twelve RenderSettings values that Apply writes back, so a scene captured now can have its
 * lighting restored later. Sub-scene loading applies a scene's preset once the scene has been
 * found.
 */
using UnityEngine;
using Zalvevex.Common.PropertyDrawers;
using UnityEngine.Rendering;

namespace Zalvevex.Common
{
	public class LightingPreset : ScriptableObject
	{
		public AmbientMode ambientMode;
		/// <summary>
		/// Each Toggle names a controlling field and the values of that field for which this field
		/// applies; here that is the trilight gradient colors.
		/// </summary>
		[Toggle("ambientMode", "Trilight")]
		public Color skyColor;
		[Toggle("ambientMode", "Trilight")]
		public Color equatorColor;
		[Toggle("ambientMode", "Trilight")]
		public Color groundColor;
		[Toggle("ambientMode", "Flat")]
		public Color ambientColor;
		/// <summary>
		/// Unity's Range attribute limits only the inspector slider to 0–8; values set from code
		/// are not clamped.
		/// </summary>
		[Range(0, 8)]
		public float ambientIntensity;

		public bool fogEnabled;
		[Toggle("fogEnabled")]
		public Color fogColor;
		[Toggle("fogEnabled")]
		public FogMode fogMode;
		/// <summary>
		/// Density applies to both exponential modes, while the start and end below belong to
		/// linear fog only.
		/// </summary>
		[Toggle("fogMode", "Exponential", "ExponentialSquared")]
		public float fogDensity;
		[Toggle("fogMode", "Linear")]
		public float fogStart;
		[Toggle("fogMode", "Linear")]
		public float fogEnd;

		public void ReadCurrentSceneData()
		{
			ambientMode = RenderSettings.ambientMode;
			equatorColor = RenderSettings.ambientEquatorColor;
			skyColor = RenderSettings.ambientSkyColor;
			groundColor = RenderSettings.ambientGroundColor;
			ambientColor = RenderSettings.ambientLight;
			ambientIntensity = RenderSettings.ambientIntensity;

			fogEnabled = RenderSettings.fog;
			fogMode = RenderSettings.fogMode;
			fogColor = RenderSettings.fogColor;
			fogDensity = RenderSettings.fogDensity;
			fogStart = RenderSettings.fogStartDistance;
			fogEnd = RenderSettings.fogEndDistance;
		}

		public void Apply()
		{
			RenderSettings.ambientEquatorColor = equatorColor;
			RenderSettings.ambientSkyColor = skyColor;
			RenderSettings.ambientGroundColor = groundColor;
			RenderSettings.ambientLight = ambientColor;
			RenderSettings.ambientIntensity = ambientIntensity;

			RenderSettings.fog = fogEnabled;
			RenderSettings.fogMode = fogMode;
			RenderSettings.fogColor = fogColor;
			RenderSettings.fogDensity = fogDensity;
			RenderSettings.fogStartDistance = fogStart;
			RenderSettings.fogEndDistance = fogEnd;
			RenderSettings.ambientMode = ambientMode;
		}
	}
}
