using UnityEngine;

/// <summary>
/// This script should be added to a UIPopupList that handles languages like English, French, German, Chinese, etc.
/// </summary>

[AddComponentMenu("NGUI/Interaction/Language Selection")]
[RequireComponent(typeof(UIPopupList))]
public class LanguageSelection : MonoBehaviour
{
	UIPopupList mList;

	/// <summary>
	/// Setup all initial values.
	/// </summary>

	void Start ()
	{
		mList = GetComponent<UIPopupList>();

		// Without known languages the list keeps the items set in the inspector but still reacts
		// to changes.
		if (Localization.knownLanguages != null)
		{
			mList.items.Clear();
			for (int i = 0, imax = Localization.knownLanguages.Length; i < imax; ++i) mList.items.Add(Localization.knownLanguages[i]);
			mList.value = Localization.language;
		}

		EventDelegate.Add(mList.onChange, OnChange);
	}

	/// <summary>
	/// Change the language based on the UIPopupList's selection.
	/// </summary>

	void OnChange ()
	{
		// UIPopupList.current is the list that raised onChange.
		Localization.language = UIPopupList.current.value;
	}
}
