/*
 * Keeps a body and a shadow tk2d text mesh showing the same string and font, committing each
 * assigned mesh after a change and caching the last string set for ShowingStr.
 */
using UnityEngine;

public class UIShadowedTextMesh : MonoBehaviour {
	public tk2dTextMesh m_textBody;
	public tk2dTextMesh m_textShadow;
    private string m_showingStr = string.Empty;

	public void Set(string str, tk2dFontData fontData){
		if (m_textBody != null) {
			m_textBody.text = str;
			m_textBody.font = fontData;
            m_textBody.Commit();
        }
        if (m_textShadow != null) {
			m_textShadow.text = str;
			m_textShadow.font = fontData;
            m_textShadow.Commit();
        }
        // Recorded even when neither mesh is assigned.
        m_showingStr = str;
    }

	public void SetStr(string str){
		if (m_textBody != null) {
			m_textBody.text = str;
			m_textBody.Commit ();
		}
		if (m_textShadow != null) {
			m_textShadow.text = str;
			m_textShadow.Commit ();
		}
		m_showingStr = str;
	}

	public void SetFont(tk2dFontData fontData){
		if (m_textBody != null) {
			m_textBody.font = fontData;
			m_textBody.Commit ();
		}
		if (m_textShadow != null) {
			m_textShadow.font = fontData;
			m_textShadow.Commit ();
		}
	}

	/// <summary>
	/// Only the body is recolored, so the shadow keeps its own color.
	/// </summary>
	public void SetColor(Color color)
	{
		m_textBody.color = color;
		m_textBody.Commit ();
	}

    /// <summary>
    /// Leaves m_showingStr as is, so ShowingStr still returns the last string set after clearing.
    /// </summary>
    public void Clear() {
		if (m_textBody != null) {
			m_textBody.text = string.Empty;
			m_textBody.Commit ();
		}
		if (m_textShadow != null) {
			m_textShadow.text = string.Empty;
			m_textShadow.Commit ();
		}
	}

    public string ShowingStr() {
        return m_showingStr;
    }
}
