/*
 * Displays a level number whose colour shows any modifier, and hides itself through its
 * CanvasGroup outside active play states.
 */
using Entitas;
using TMPro;
using UnityEngine;
using Zenject;
using Color = UnityEngine.Color;

namespace Zalvevex.Combat
{
	public class LevelBehaviour : MonoBehaviour, ILevelView, IGameStateListener
	{
		public TextMeshProUGUI label;

		CanvasGroup _canvasGroup;

		[Inject]
		protected void Init(Contexts contexts)
		{
			contexts.meta.CreateEntity().AddGameStateListener(this);
			_canvasGroup = GetComponent<CanvasGroup>();
		}
		
		public void SetLevel(int level)
		{
			label.SetText("{0}", level);
			label.color = Color.white;
		}

		public void SetLevelModifier(int level, int modifier)
		{
			// Shows the modified level: level 5 with modifier -2 shows 3 in red, and modifier 0
			// stays white.
			SetLevel(level + modifier);
			
			var col = UnityEngine.Color.white;
			if (modifier < 0)
			{
				col = UnityEngine.Color.red;
			}
			else if (modifier > 0)
			{
				col = UnityEngine.Color.green;
			}

			label.color = col;
		}

		public void StateChanged(GameState prev, GameState current)
		{
			if (current == GameState.MainMenu || current == GameState.GameOver)
			{
				_canvasGroup.alpha = 0f;
			}
			else
			{
				// Only a fully hidden panel is made visible, so any other alpha set elsewhere is
				// kept.
				if (_canvasGroup.alpha == 0f)
				{
					_canvasGroup.alpha = 1f;
				}
			}
		}
	}
}
