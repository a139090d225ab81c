/*
 * Static values that persist across scene loads; the selected section starts at 1.
 */
using UnityEngine;

public class CrossSceneVars : MonoBehaviour
{
    public static SectionData.Mode Mode;
    public static ChapterCollection.LineType LineType;
    public static int SelectChapter;
    public static int SelectSection = 1;
}
