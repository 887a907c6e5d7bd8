/*
 * Additive sub-scene loading. Each loaded scene carries a tagged SubScene component.
 * SubSceneManager finds these by scene name, caches them in a dictionary, loads missing scenes
 * asynchronously, and applies each scene's lighting preset before passing it to the caller.
 * SubSceneConfig maps layer names to scene folders.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

namespace Zalvevex.Common
{
	public class SubScene : MonoBehaviour
	{
		public const string TAG = "SubScene";

		[SerializeField, HideInInspector]
		protected string _scenePath;
		public string Path
		{
			get { return _scenePath; }
			set { _scenePath = value; }
		}

		protected string _name;
		public string SceneName
		{
			get
			{
				if (string.IsNullOrEmpty(_name))
				{
					// For "Assets/Scenes/Forest.unity", start is 14 and length is 6, giving
					// "Forest". The result is cached once computed.
					int start = _scenePath.LastIndexOf("/") + 1;
					int length = _scenePath.LastIndexOf(".") - start;
					_name = _scenePath.Substring(start, length);
				}

				return _name;
			}
		}

		[SerializeField]
		protected LightingPreset _lightingPreset;

		[SerializeField]
		protected GameObject _sceneObjects;
		public GameObject SceneObjects
		{
			get { return _sceneObjects; }
		}

		protected GameObject _root;
		protected bool _isRootCached = false;
		public GameObject Root
		{
			get
			{
				if (!_isRootCached)
				{
					_root = gameObject;
					_isRootCached = true;
				}
				
				return _root;
			}
		}

		public LightingPreset LightingPreset
		{
			get { return _lightingPreset; }
			set { _lightingPreset = value; }
		}
	}

	[System.Serializable]
	public class SubSceneLayer
	{
		public string name;
		public string sceneFolderPath;
	}

	public class SubSceneConfig : ScriptableObject
	{
		[SerializeField]
		protected List<SubSceneLayer> _layers;
		public List<SubSceneLayer> Layers
		{
			get { return _layers; }
		}

		public string LayerFolderPath(string layerName)
		{
			// Returns the folder of the first layer with this name, or null when none matches.
			var layer = _layers.Find(l => l.name == layerName);
			return layer != null ? layer.sceneFolderPath : null;
		}
	}

	public class SubSceneManager : Manager<SubSceneManager>
	{
		public static bool IsSubSceneLoaded(string sceneName)
		{
			return GetSubScene(sceneName) != null;
		}

		public static SubScene GetSubScene(string sceneName)
		{
			SubScene scene;
			// The cache is checked first. Otherwise every object tagged SubScene is scanned and
			// cached under its own name until the requested one is found, so objects after the
			// match are picked up only by a later call.
			if (Instance._scenes.TryGetValue(sceneName, out scene))
			{
				return scene;
			}

			var sceneObjs = GameObject.FindGameObjectsWithTag(SubScene.TAG);
			foreach (var sceneObj in sceneObjs)
			{
				scene = sceneObj.GetComponent<SubScene>();
				if (scene != null)
				{
					Instance._scenes[scene.SceneName] = scene;
					if (scene.SceneName == sceneName)
						return scene;
				}
			}
			return null;
		}

		public static IEnumerable<SubScene> GetAllSubScenes()
		{
			return Instance._scenes.Values;
		}

		public static void LoadSubScene(string sceneName, Action<SubScene> callback, string odrTag = null)
		{
			// Loads run as coroutines on the singleton instance, so StopLoadRoutines cancels every
			// pending load.
			Instance.StartCoroutine(LoadRoutine(sceneName, callback, string.IsNullOrEmpty(odrTag) ? string.Empty : odrTag.ToLower()));
		}

		public static void UnloadSubScene(string sceneName, bool unloadResources = false)
		{
			if (SceneManager.GetSceneByName(sceneName).IsValid())
			{
				// The cache entry is dropped only when a scene of that name is currently valid.
				SceneManager.UnloadSceneAsync(sceneName);
				Instance._scenes.Remove(sceneName);
			}
			
			// Bez tego NIE odczyta resourców i nie zwolni pamięci
			if (unloadResources)
			{
				Resources.UnloadUnusedAssets();
			}
		}

		public static void StopLoadRoutines()
		{
			Instance.StopAllCoroutines();
		}

		private AsyncOperation _loadOp = null;
		public static float LoadProgress
		{
			// Reports 1 when no load is in progress, so an idle manager reads as complete.
			get { return Instance._loadOp != null ? Instance._loadOp.progress : 1.0f; }
		}

		private Dictionary<string, SubScene> _scenes = new Dictionary<string, SubScene>();

		protected static System.Collections.IEnumerator LoadRoutine(string sceneName, Action<SubScene> callback, string odrTag)
		{
			SubScene subScene = GetSubScene( sceneName );
			if( subScene == null)
			{
				// Load scene local
				Instance._loadOp = SceneManager.LoadSceneAsync( sceneName, LoadSceneMode.Additive);

				if (Instance._loadOp != null)
				{
					yield return Instance._loadOp;
				}

				Instance._loadOp = null;

				subScene = GetSubScene( sceneName );
			}

			// The callback still runs, with null, if the loaded scene has no SubScene component.
			if (subScene != null && subScene.LightingPreset != null)
			{
				subScene.LightingPreset.Apply();
			}

			// Wywołujemy Callback
			callback( subScene );
		}
	}
}
