/*
 * Makes the attached camera render objects with a replacement shader chosen by each object's
 * RenderType tag.
 */
using UnityEngine;

[RequireComponent(typeof(Camera))]
public class ShowTransparentEffect : MonoBehaviour
{
	Camera _camera;
	void Awake()
	{
		_camera = GetComponent<Camera>();
	}

	void Start()
	{
		var shader = Shader.Find("Replacement/ReplacementShowTransparent");
		_camera.SetReplacementShader(shader, "RenderType");
	}
}
