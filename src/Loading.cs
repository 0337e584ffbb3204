/*
 * Initialises localisation, shows the translated loading text, then loads the scene named Main.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Loading : MonoBehaviour
{
	Text mLoading;

	void Awake()
	{
		mLoading = GameObject.Find("/Canvas/Panel/Loading").GetComponent<Text>();
	}

	void Start()
	{
		Localization.Init();
		mLoading.text = Localization.Get(TranslateState.Loading);
		SceneManager.LoadScene("Main");
	}
}
