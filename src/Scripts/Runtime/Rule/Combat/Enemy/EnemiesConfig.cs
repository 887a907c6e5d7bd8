/*
 * Lists the enemy assets and looks one up by asset name; Find returns the first match, or null if
 * none matches.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Zalvevex.Combat
{
    [CreateAssetMenu(menuName = "Combat/Enemies Config")]
    public class EnemiesConfig : ScriptableObject
    {
        public List<Enemy> enemies;

        public Enemy GetEnemy(string name)
        {
            return enemies.Find(enemy => enemy.name == name);
        }
    }
}
