// Stand-in for the pool library PathologicalGames (PoolManager): a spawn pool is an object that
// holds the pooled things under its transform; the pools are found by name (the game's
// PoolManager.Pools). Nothing is spawned from a pool here yet.
using System.Collections.Generic;
using UnityEngine;

namespace PathologicalGames
{
    public class SpawnPool : MonoBehaviour
    {
        public string poolName = "";
    }

    public class SpawnPoolsDict : Dictionary<string, SpawnPool>
    {
        /// <summary>Registers the pool under its name, in place of one of that name before.</summary>
        public void Add(SpawnPool spawnPool)
        {
            this[spawnPool.poolName] = spawnPool;
        }
    }
}
