/*
 * Orders enemies by minLevel, then by maxLevel; among ties, a maxLevel of -1 (unlimited) sorts
 * first.
 */
using System.Collections.Generic;

namespace Zalvevex.Combat
{
    public class EnemyLevelComparer : Comparer<Enemy>
    {
        public override int Compare(Enemy x, Enemy y)
        {
            if (x.minLevel == y.minLevel)
                return x.maxLevel - y.maxLevel;
            
            return x.minLevel - y.minLevel;
        }
    }
}
