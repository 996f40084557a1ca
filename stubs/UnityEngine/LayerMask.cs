// Stand-in for Unity's LayerMask: the layers by name, as the project's settings list them (Unity's
// own first, the game's from 8).
using System;

namespace UnityEngine
{
    public struct LayerMask
    {
        private static readonly string[] names =
        {
            "Default", "TransparentFX", "Ignore Raycast", "", "Water", "UI", "", "",
            "Tree", "Button", "Frog", "Floor", "DropThing", "ThrowStone", "NPC", "WupiLayer", "ItemCollider",
            "EnemyCollider", "Duihua"
        };

        public static int NameToLayer(string layerName) => Array.IndexOf(names, layerName);

        public static string LayerToName(int layer) => layer >= 0 && layer < names.Length ? names[layer] : "";
    }
}
