/*
 * Holds three font assets assigned in the Inspector; Init does nothing.
 */
using UnityEngine;

public class FontManager : MonoBehaviour
{
	public Font fontNumber;

	public Font fontNumberAnim;

	public Font fontTextAnim;


	public void Init()
	{
	}
}
