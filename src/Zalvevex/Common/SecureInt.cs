/*
 * A serializable int wrapper: the value is stored as it is and read through Value, the implicit
 * int conversion or ToString.
 */
using System;
using UnityEngine;

namespace Zalvevex.Common
{
    // The int of the level, experience and coin components.
    [Serializable]
    public struct SecureInt
    {
        [SerializeField] private int _value;

        public SecureInt(int value)
        {
            _value = value;
        }

        public int Value
        {
            get { return _value; }
        }

        /// <summary>
        /// Converts only towards int; making one from an int needs the constructor.
        /// </summary>
        public static implicit operator int(SecureInt secureInt)
        {
            return secureInt._value;
        }

        public override string ToString()
        {
            return _value.ToString();
        }
    }
}
