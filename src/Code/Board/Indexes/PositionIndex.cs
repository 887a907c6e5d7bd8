/*
 * Keeps a grid-coordinate lookup of the entities in one Entitas group, updating a position cache
 * as entities enter or leave that group. The index retains entering entities so they stay usable
 * while cached, and releases leaving ones. Lookups by world position, coordinates or component all
 * reduce to a cell. The cached entity is returned only if its current world position still lies
 * inside that cell.
 */
using System;
using Entitas;
using UnityEngine;

namespace Zalvevex.Board
{
    public class PositionIndex<TEntity> where TEntity : class, IEntity, IPositionEntity
    {
        private EntityPositionCache<TEntity> _cache;

        private BoardConfig _boardConfig;

        public PositionIndex(BoardConfig boardConfig, IGroup<TEntity> group)
        {
            var behindCount = boardConfig.tileDestroyDistance;
            _cache = new EntityPositionCache<TEntity>(boardConfig.boardSize, behindCount);
            _boardConfig = boardConfig;

            group.OnEntityAdded += OnEntityAdded;
            group.OnEntityRemoved += OnEntityRemoved;
        }

        private void OnEntityAdded(IGroup<TEntity> group, TEntity entity, int index, IComponent component)
        {
            var pos = GetNormalizedPosition(entity, component);
            _cache.Add(entity, pos);
            Retain(entity);
        }

        private void OnEntityRemoved(IGroup<TEntity> group, TEntity entity, int index, IComponent component)
        {
            var pos = GetNormalizedPosition(entity, component);
            _cache.Release(entity, pos);
            Release(entity);
        }

        private Vector2Int GetNormalizedPosition(TEntity entity, IComponent component)
        {
            var tileCoordComponent = GetTileCoordsComponent(entity, component);
            if (tileCoordComponent == null)
            {
                throw new Exception(" Entity " + entity + " has no position component");
            }

            return new Vector2Int(tileCoordComponent.x, tileCoordComponent.y);
        }

        /// <summary>
        /// With a SafeAERC, the ownership set is checked first, so a release without a matching
        /// retain, or a second retain, does not throw. Other reference counters are called
        /// directly.
        /// </summary>
        private void Release(TEntity entity)
        {
            if (entity.aerc is SafeAERC safeAerc)
            {
                if (safeAerc.owners.Contains(this))
                {
                    entity.Release(this);
                }
            }
            else
            {
                entity.Release(this);
            }
        }

        /// <summary>
        /// Mirrors Release: the index retains each entity at most once.
        /// </summary>
        private void Retain(TEntity entity)
        {
            if (entity.aerc is SafeAERC safeAerc)
            {
                if (!safeAerc.owners.Contains(this))
                {
                    entity.Retain(this);
                }
            }
            else
            {
                entity.Retain(this);
            }
        }

        /// <summary>
        /// The event's component is tried first because, when TileCoords itself is removed, the
        /// entity no longer has it, yet the old coordinates are still needed to clear the cache.
        /// </summary>
        private TileCoordsComponent GetTileCoordsComponent(TEntity entity, IComponent component)
        {
            var tileCoordsComponent = component as TileCoordsComponent;
            if (tileCoordsComponent != null)
            {
                return tileCoordsComponent;
            }
            var tileCoordsEntity = entity as ITileCoordsEntity;
            if (tileCoordsEntity != null && tileCoordsEntity.hasTileCoords)
            {
                return tileCoordsEntity.tileCoords;
            }
            return null;
        }

        /// <summary>
        /// Example with tileSize 1: (2.6, 0, 4.4) maps to cell (3, 4).
        /// </summary>
        private Vector2Int NormalizePosition(Vector3 position)
        {
            return new Vector2Int(Mathf.RoundToInt(position.x / _boardConfig.tileSize),
                Mathf.RoundToInt(position.z / _boardConfig.tileSize));
        }

        public TEntity Get(TileCoordsComponent tileCoordsComponent)
        {
            return Get(new Vector2Int(tileCoordsComponent.x, tileCoordsComponent.y));
        }

        public TEntity Get(Vector3 position)
        {
            return Get(NormalizePosition(position));
        }

        public TEntity Get(int x, int y)
        {
            return Get(new Vector2Int(x, y));
        }

        /// <summary>
        /// Filters stale entries: a cached entity without a Position, or one that has moved away
        /// from this cell, yields null.
        /// </summary>
        public TEntity Get(Vector2Int position)
        {
            var entity = _cache.Get(position);
            if (!IsPositionValid(entity, position))
            {
                return null;
            }

            return entity;
        }

        public bool Contains(Vector3 position)
        {
            return Get(position) != null;
        }

        /// <summary>
        /// Accepts up to half a tile off the cell centre on x and z. With tileSize 1, cell (3, 4)
        /// accepts x from 2.5 to 3.5 and z from 3.5 to 4.5.
        /// </summary>
        private bool IsPositionValid(TEntity entity, Vector2Int pos)
        {
            if (entity == null || !entity.hasPosition)
            {
                return false;
            }

            var entityPos = entity.position.value;
            return Mathf.Abs(entityPos.x - pos.x * _boardConfig.tileSize) <=
                   0.5f * _boardConfig.tileSize &&
                   Mathf.Abs(entityPos.z - pos.y * _boardConfig.tileSize) <=
                   0.5f * _boardConfig.tileSize;
        }
    }
}
