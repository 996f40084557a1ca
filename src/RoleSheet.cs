using UnityEngine;

namespace DataModel.SheetData
{
    /// <summary>
    /// A role's row of the story's sheet data: the sound its body makes.
    /// </summary>
    public class RoleSheet
    {
        public AudioClip bodySound;
    }
}
