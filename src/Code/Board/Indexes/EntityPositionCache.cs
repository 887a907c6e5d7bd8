/*
 * Keeps one entity per board cell in a square array: each position is shifted by a fixed offset,
 * then wrapped by the array size. Add stores an entity, Get looks one up, and Release clears a
 * cell only if it holds that same entity.
 */
using Entitas;
using UnityEngine;

namespace Zalvevex.Board
{
    public class EntityPositionCache<TEntity> where TEntity : class, IEntity
    {
        private TEntity[,] _cache;

        private Vector2Int _offset;

        private int _size;

        public EntityPositionCache(int frontRowCount, int backRowCount)
        {
            // For example, with 3 front rows and 2 back rows the size is 8 and the offset is
            // (4,4).
            _size = frontRowCount * 2 + backRowCount;
            _cache = new TEntity[_size, _size];
            _offset = new Vector2Int(backRowCount + 2, backRowCount + 2);
        }

        public void Add(TEntity entity, Vector2Int position)
        {
            if (Get(position) == entity)
            {
                return;
            }

            var local = ToLocal(position);
            // A position whose shifted coordinate is negative gives a negative index, so the write
            // throws and the entry is silently dropped.
            try
            {
                _cache[local.x, local.y] = entity;
            }
            catch (System.IndexOutOfRangeException)
            {
            }
        }

        public TEntity Get(Vector2Int position)
        {
            var local = ToLocal(position);
            if (local.x < 0 || local.y < 0)
            {
                return null;
            }

            return _cache[local.x, local.y];
        }

        public TEntity Get(int x, int y)
        {
            return Get(new Vector2Int(x, y));
        }

        public void Release(TEntity entity, Vector2Int position)
        {
            var local = ToLocal(position);
            if (local.x < 0 || local.y < 0)
            {
                return;
            }

            var cached = _cache[local.x, local.y];
            // Another entity may have taken the cell since, so only the matching one is cleared.
            if (cached != null && cached == entity)
            {
                _cache[local.x, local.y] = null;
            }
        }

        private Vector2Int ToLocal(Vector2Int position)
        {
            var x = position.x + _offset.x;
            var y = position.y + _offset.y;
            // C# % keeps the sign, so negative sums stay negative for callers to reject. With size
            // 8 and offset 4, (0,0) maps to (4,4) and (5,0) wraps to (1,4).
            var local = new Vector2Int(x % _size, y % _size);
            return local;
        }
    }
}
