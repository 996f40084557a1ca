using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The level's objects kept beyond their life by key (a frog that went away), and the stop of the
/// frog homes' gone timers.
/// </summary>
public class survivalObjectsMgr : MonoBehaviour
{
    public static survivalObjectsMgr instance;

    public GoneMgr s_frog_gone_mgr = new GoneMgr();

    private Dictionary<string, object> saved = new Dictionary<string, object>();

    private void Awake()
    {
        instance = this;
    }

    public void Clear()
    {
        this.saved.Clear();
    }

    public void Save<T>(T item, string key)
    {
        this.saved[key] = item;
    }

    public class GoneMgr
    {
        public bool isStop;
    }
}
