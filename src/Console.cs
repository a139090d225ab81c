/*
 * Keeps an on-screen text console of up to 20 recent lines, drawn by a child tk2dTextMesh named
 * "ConsoleText" and made visible through a child camera. Awake fills the static references and
 * then sets m_initialed. Until that happens, every static method does nothing or returns false, so
 * calls made before Awake are dropped. Out keeps a rolling queue of lines and rebuilds the whole
 * text on every call.
 */
using UnityEngine;
    using System;
    using System.Collections.Generic;

public class Console : MonoBehaviour {
    public bool m_show = false;
    public static Camera m_consoleCamera;
    static tk2dTextMesh m_consoleText;
    static Queue<string> m_consoleStrings = new Queue<string>();
    static bool m_initialed = false;

    /// <summary>
    /// Capacity of the line queue: when it already holds 20 lines, the oldest is dropped before the
    /// new one is added.
    /// </summary>
    static int MAXCONSOLELINE = 20;

    void Awake()
    {
        m_consoleText = gameObject.transform.Find("ConsoleText").GetComponent<tk2dTextMesh>();

        if (m_consoleText == null)
        {
            Debug.LogError("Oops! Can't get m_consoleText!");
        }
        
        m_consoleCamera = gameObject.GetComponentInChildren<Camera>();
        if (m_consoleCamera == null)
        {
            Debug.LogError("Oops! Can't get m_consoleCamera!");
        }
        else
        {
            // From here on, the camera's enabled flag is the show/hide state that IsShowing, Show
            // and Hide use; m_show only sets its starting value.
            m_consoleCamera.enabled = m_show;
        }

        m_initialed = true;
    }

    public static void CLR()
    {
        if (m_initialed)
        {
            m_consoleStrings.Clear();
            m_consoleText.text = string.Empty;
            m_consoleText.Commit();
        }
    }

    public static void Out(string strIn)
    {
        if (m_initialed)
        {
            // Example: with 20 lines queued, a 21st call dequeues the first line, so the count
            // stays at 20.
            if (m_consoleStrings.Count >= MAXCONSOLELINE)
            {
                m_consoleStrings.Dequeue();
            }
            m_consoleStrings.Enqueue(strIn);
            // The text is rebuilt from scratch, with each queued line prefixed by ":" and followed
            // by a newline; Commit then pushes the text to the mesh.
            m_consoleText.text = string.Empty;

            foreach (string str in m_consoleStrings)
            {
                m_consoleText.text += ":";
                m_consoleText.text += str;
                m_consoleText.text += Environment.NewLine;
            }
            m_consoleText.Commit();
        }
    }

    public static void NewLine()
    {
        if (m_initialed)
        {
            // The empty line still shows as ":" and takes one of the 20 slots.
            Out(string.Empty);
        }
    }

    public static bool IsShowing()
    {
        if (m_initialed)
        {
            return m_consoleCamera.enabled;
        }

        return false;
    }

    public static void Show()
    {
        if (m_initialed)
        {
            m_consoleCamera.enabled = true;
        }
    }

    public static void Hide()
    {
        if (m_initialed)
        {
            m_consoleCamera.enabled = false;
        }
    }
}
