using System.Xml.Serialization;

/// <summary>
/// Root element of the sound file: the clip names, under ResourcePath.SoundPath, of the UI sounds.
/// </summary>
[XmlRootAttribute("SSE")]
public class SoundSpecific
{
    [XmlElement("open_scroll")]
    public string m_openScrollSE = string.Empty;
    [XmlElement("close_button_press")]
    public string m_closeButtonPressSE = string.Empty;
    [XmlElement("close_window")]
    public string m_closeWindowSE = string.Empty;
    [XmlElement("open_tome")]
    public string m_openTomeSE = string.Empty;
    [XmlElement("close_tome")]
    public string m_closeTomeSE = string.Empty;
    [XmlElement("equip")]
    public string m_equipSE = string.Empty;
    [XmlElement("warn")]
    public string m_WarnSE = string.Empty;
    [XmlElement("tab_press")]
    public string m_tabPressSE = string.Empty;
}
