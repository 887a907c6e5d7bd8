// Stand-in for UnityEngine.Animator: holds the parameters and the state set by the game (no animation runs).
using System.Collections.Generic;

namespace UnityEngine
{
    public class Animator : Behaviour
    {
        private readonly Dictionary<int, object> parameters = new Dictionary<int, object>();

        public static int StringToHash(string name)
        {
            unchecked
            {
                int hash = (int)2166136261;
                foreach (char c in name)
                {
                    hash = (hash ^ c) * 16777619;
                }
                return hash;
            }
        }

        public int playedState { get; private set; }

        /// <summary>
        /// Triggers stay set here, because nothing consumes them the way Unity's transitions do.
        /// </summary>
        public void SetTrigger(int id) => parameters[id] = true;

        public void SetTrigger(string name) => SetTrigger(StringToHash(name));

        public void SetBool(int id, bool value) => parameters[id] = value;

        public void SetBool(string name, bool value) => SetBool(StringToHash(name), value);

        public bool GetBool(int id) => parameters.TryGetValue(id, out object v) && v is bool b && b;

        public void SetFloat(int id, float value) => parameters[id] = value;

        public float GetFloat(int id) => parameters.TryGetValue(id, out object v) && v is float f ? f : 0f;

        public void SetInteger(int id, int value) => parameters[id] = value;

        public void SetInteger(string name, int value) => SetInteger(StringToHash(name), value);

        public int GetInteger(int id) => parameters.TryGetValue(id, out object v) && v is int i ? i : 0;

        /// <summary>
        /// Layer and normalizedTime are ignored here, and only the state hash is kept.
        /// </summary>
        public void Play(int stateNameHash, int layer, float normalizedTime) => playedState = stateNameHash;

        public void Play(string stateName) => playedState = StringToHash(stateName);
    }
}
