using System;
using UnityEngine.UI;

/// <summary>
/// Serializable so Unity shows and saves the key and Text pairing in the Inspector.
/// </summary>
[Serializable]
public class LangTextCls
{
		public LangKey langKey;
		public Text text;
}
