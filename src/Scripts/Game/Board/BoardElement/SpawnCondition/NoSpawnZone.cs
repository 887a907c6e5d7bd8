/*
 * Serializable data: a world position and an integer range around it.
 */
using System;
using UnityEngine;

namespace Zalvevex.Board
{
    [Serializable]
    public struct NoSpawnZone
    {
        public Vector3 position;
        public int range;
    }
}
