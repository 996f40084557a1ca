/*
 * A plain [Serializable] record of public string and int fields with no methods. A serializer that
 * maps by field name fills it, so each field name must match its key in the data exactly. A field
 * whose key is missing keeps its default, null or 0.
 */
using System;

/// <summary>
/// The home's ads and update settings, as the update check answers them.
/// </summary>
[Serializable]
public class HomeAdInfo
{
    public string status;
    public string jieping;
    public int daltime;
    public int adsId;
    public string nextScene;
    public int scenetype;
    public string gameStart;
    public string areaList;
    public string ads_type;
    public string ads_open_area;
    public string ads_jump_url;
    public string ads_jump_method;
    public string ads_jump_position;
    public string ads_regions;
    public string traffic_group_type;
    public string traffic_group;
    public string adsList;
    public string newVersion;
    public string newVersionApp;
    public string newVersionApk;
    public string versionEndTime;
    public int minganAdsId;
    public string stopVersion;
    public string ads_medical;
    public string areaNotSupport;
    public string ads_is_sleep;
    public int ads_min_sleep;
    public int ads_max_sleep;
}
