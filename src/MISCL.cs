using UnityEngine;

public class MISCL : MonoBehaviour {

    public void ButtonPopSound() {
		SoundManager._instance.levelButtonAppearSound (1);
    }
	/// <summary>
	/// Puts the customer animation back to its normal state.
	/// </summary>
	public void changeConditionOfCustomerToNormal()
	{
        GetComponent<Animator> ().SetInteger (GameConstants.customerState, GameConstants.normalAnimCustomer);
	}

}
