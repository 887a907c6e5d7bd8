/*
 * Base asset for one tutorial step: Play stores the caller's callback, and a subclass calls Finish
 * to record the result and report it back.
 */
using System;
using UnityEngine;

namespace Zalvevex.Tutorial
{
    public abstract class TutorialStep : ScriptableObject
    {
        [NonSerialized]
        private bool _isFinished;

        public bool IsFinished
        {
            get { return _isFinished; }
            private set { _isFinished = value; }
        }
        
        protected Action<bool> _callback;

        public virtual void Play(Action<bool> callback)
        {
            _callback = callback;
        }

        protected void Finish(bool isSuccess)
        {
            // A subclass must call base.Play first; otherwise Finish throws here.
            if (_callback == null)
            { 
                throw new Exception("Trying to end a tutorial step without callback!"); 
            }

            IsFinished = isSuccess;
            _callback(isSuccess);
        }
    }
}
