/*
 * Shows a frames-per-second figure in a text mesh, averaged over each m_updateInterval seconds and
 * coloured by rate; nothing is counted while no text mesh is set.
 */
using UnityEngine;

public class FPS : MonoBehaviour {
    public float m_updateInterval = 0.5f;
    float _m_accum = 0.0f;
    int _m_frames = 0;
    float _m_timeleft;

    public tk2dTextMesh m_fpsSpriteText;

    void Start()
    {
        _m_timeleft = this.m_updateInterval; 
    }

    void Update()
    {
        if (m_fpsSpriteText != null)
        {
            _m_timeleft -= Time.deltaTime;
            // Each frame adds its own rate scaled by timeScale. Example: at timeScale 1, 0.5 s of
            // 0.02 s frames gives 25 samples of 50, which average to 50.
            _m_accum += Time.timeScale / Time.deltaTime;
            ++_m_frames;

            if (_m_timeleft <= 0.0)
            {
                float fps = _m_accum / _m_frames;
                m_fpsSpriteText.text = Mathf.Round(fps).ToString();
                m_fpsSpriteText.Commit();

                // Colour bands on the unrounded value: 40 or more is green, 30 up to 40 is cyan,
                // 20 up to 30 is yellow, and below 20 is red.
                if (fps >= 40)
                    m_fpsSpriteText.color = Color.green;
                else if (fps >= 30)
                    m_fpsSpriteText.color = Color.cyan;
                else if (fps >= 20)
                    m_fpsSpriteText.color = Color.yellow;
                else
                    m_fpsSpriteText.color = Color.red;

                _m_timeleft = this.m_updateInterval;
                _m_accum = 0.0f;
                _m_frames = 0;
            }
        }
    }
}
