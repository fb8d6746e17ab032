using UnityEngine;

/// <summary>
/// Shows and hides the hit and undo buttons, on the sides that the chosen control hand puts them.
/// </summary>
public class UIManager : MonoBehaviour
{
	public BtnHitBall hitBtn;
	public BtnBack backBtn;

	static UIManager instance;

	void Awake()
	{
		instance = this;
	}

	public static void SetHitBtn(bool show)
	{
		// The right hand has the hit button on the right and the undo button on the left.
		float side = (DataManager.ControlHand == ControlStyle.LeftHand) ? -1 : 1;
		PlaceOnSide(instance.hitBtn.transform, side);

		if (show)
		{
			instance.hitBtn.Show();
		}
		else
		{
			instance.hitBtn.Hide();
		}

		// The undo button is removed in the QuataNex version.
		if (instance.backBtn)
		{
			PlaceOnSide(instance.backBtn.transform, -side);

			if (show)
			{
				instance.backBtn.Show();
			}
			else
			{
				instance.backBtn.Hide();
			}
		}
	}

	static void PlaceOnSide(Transform button, float side)
	{
		Vector3 p = button.localPosition;
		button.localPosition = new Vector3(side * Mathf.Abs(p.x), p.y, p.z);
	}
}
