/*
 * Contract for a scene time display: activate it, reset it, set its time.
 */
using UnityEngine;
using UnityEngine.UI;

public interface ISceneTimeDisplay
{
	void SetActive();
	void OnReset();

	void SetTime();
}
