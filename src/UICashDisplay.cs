/*
 * Shows a cash amount as the text of one label.
 */
using UnityEngine;

public class UICashDisplay : MonoBehaviour {

	public UILabel m_cashLabel;

	public void SetDisplayValue(int cash){

		m_cashLabel.text = cash.ToString();
	}
}
