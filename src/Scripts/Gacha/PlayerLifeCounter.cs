/*
 * Shows a count on a TextMesh and tints the sprite red at 1 and black otherwise. Negative counts
 * blank the text and leave the color unchanged.
 */
using UnityEngine;

public class PlayerLifeCounter : MonoBehaviour
{
	public TextMesh textMesh;
	public SpriteRenderer sprite;

	public void SetText(int count)
	{
		if(count < 0)
		{
			textMesh.text = string.Empty;
		}
		else
		{
			if(count == 1)
			{
				sprite.color = MainController.Instance.UIColor.RED;
			}else{
				sprite.color = MainController.Instance.UIColor.BLACK;
			}

			textMesh.text = count.ToString();

		}
	}
}
