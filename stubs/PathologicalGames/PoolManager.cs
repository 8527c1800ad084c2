// Stand-in for PathologicalGames PoolManager: PoolManager.Pools, SpawnPoolsDict and SpawnPool.
using System.Collections.Generic;
using UnityEngine;

namespace PathologicalGames
{
    public static class PoolManager
    {
        public static readonly SpawnPoolsDict Pools = new SpawnPoolsDict();
    }

    public class SpawnPoolsDict : Dictionary<string, SpawnPool>
    {
    }

    // Put on an object of the scene with its poolName; instances of any prefab are made on demand.
    public class SpawnPool : MonoBehaviour
    {
        public string poolName = "";

        class Item
        {
            public Transform inst;
            public GameObject prefab;
            public bool spawned;
        }

        readonly List<Item> items = new List<Item>();

        void Awake()
        {
            PoolManager.Pools[poolName] = this;
        }

        void OnDestroy()
        {
            SpawnPool pool;
            if (PoolManager.Pools.TryGetValue(poolName, out pool) && pool == this)
            {
                PoolManager.Pools.Remove(poolName);
            }
        }

        public Transform Spawn(GameObject prefab)
        {
            Item item = items.Find(i => !i.spawned && i.prefab == prefab && i.inst != null);
            if (item == null)
            {
                GameObject go = (GameObject)Instantiate(prefab);
                item = new Item { inst = go.transform, prefab = prefab };
                items.Add(item);
                item.inst.parent = transform;
            }
            item.inst.position = prefab.transform.position;
            item.inst.rotation = prefab.transform.rotation;
            item.spawned = true;
            item.inst.gameObject.SetActive(true);
            item.inst.gameObject.SendMessage("OnSpawned", null, SendMessageOptions.DontRequireReceiver);
            return item.inst;
        }

        public void Despawn(Transform instance)
        {
            Item item = items.Find(i => i.inst == instance && i.spawned);
            if (item != null)
            {
                item.spawned = false;
                // PoolManager also sends OnDespawned to the instance it despawns; no message goes
                // out here.
                instance.gameObject.SetActive(false);
            }
        }

        public void DespawnAll()
        {
            foreach (Item item in items.ToArray())
            {
                if (item.inst != null)
                {
                    Despawn(item.inst);
                }
            }
        }

        public bool IsSpawned(Transform instance)
        {
            return items.Exists(i => i.spawned && i.inst == instance);
        }
    }
}
