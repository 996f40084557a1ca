using System;
using Events.Data;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Serializable so Unity shows and saves the key and Text pairing in the Inspector.
/// </summary>
[Serializable]
public class LangTextCls
{
		public LangKey langKey;
		public Text text;

		// A text looked up by index in LangData.
		public GameObject gameObject;
		public int index;

		// Texts given in each language, as the home menu's labels are.
		public Text[] texts;
		public string chinessText;
		public string engText;
		public string indiyaText;
		public string tawusiyawText;

		/// <summary>
		/// Shows the text of langKey in the current language.
		/// </summary>
		public void SetLang()
		{
			LightUtils.SetText(this.text, LangUtil.GetValue(this.langKey));
		}

		/// <summary>
		/// Shows the text of index in LangData, in the current language.
		/// </summary>
		public void WriteContent()
		{
			LightUtils.SetText(this.gameObject.GetComponent<Text>(), LangData.instance.GetStringById(this.index));
		}
}
