/*
 * Holds tuning values for character skills as one object mapped by XmlSerializer: number arrays of
 * seven entries, a few single numbers, and strings for particle, sound and projectile names. Every
 * member is a public field whose XML name comes from an attribute, so files are matched by those
 * short tags and not by the field names. On reading, XmlSerializer first runs the constructor, so
 * every field starts at its initializer value. It then overwrites only the fields whose elements
 * appear under the root. A file therefore needs only the entries it changes, and anything it
 * leaves out keeps the value written here.
 */
using System.Xml.Serialization;

/// <summary>
/// The root element is SSC, and a document with any other root makes XmlSerializer.Deserialize
/// throw InvalidOperationException. No constructor is written because XmlSerializer uses the
/// implicit parameterless one, which runs all the field initializers below before any XML is
/// applied.
/// </summary>
[XmlRootAttribute("SSC")]
public class SkillSpecific
{
    // Monk
    //
    // #skill 1 skill_1_smash
    [XmlArray("s00101_am"), XmlArrayItem("v", typeof(float))]
    public float[] s00900101_atkMultiply = { 1.2f, 1.2f, 1.2f, 1.2f, 1.2f, 1.2f, 1.2f };
    /// <summary>
    /// A string member is written as one element with text content. A missing element leaves
    /// string.Empty, and an element with no text also reads back as an empty string.
    /// </summary>
    [XmlElement("s00101_hp")]
    public string s00900101_hitParticle = string.Empty;
    /// <summary>
    /// Each tag is the letter s plus the last five digits of the field name, then a short suffix:
    /// s00900101_hitSound is read from s00101_hs. Searching files by the full field name therefore
    /// finds nothing.
    /// </summary>
    [XmlElement("s00101_hs")]
    public string s00900101_hitSound = string.Empty;

    // #skill 2 skill_2_power_punch
    [XmlArray("s00102_am"), XmlArrayItem("v", typeof(float))]
    public float[] s00900102_atkMultiply = { 1.2f, 1.2f, 1.2f, 1.2f, 1.2f, 1.2f, 1.2f };
    /// <summary>
    /// Every XML name in the class must be unique, because two members mapped to the same element
    /// name make the XmlSerializer constructor throw. A new entry needs a prefix and suffix pair
    /// that is not already used anywhere in the class.
    /// </summary>
    [XmlElement("s00102_sp")]
    public string s00900102_startParticle = string.Empty;
    [XmlElement("s00102_hp")]
    public string s00900102_hitParticle = string.Empty;
    [XmlElement("s00102_hs")]
    public string s00900102_hitSound = string.Empty;


    // #skill 3 skill_3_energy_wave
    [XmlArray("s00201_am"), XmlArrayItem("v", typeof(float))]
    public float[] s00900201_atkMultiply = { 1.2f, 1.2f, 1.2f, 1.2f, 1.2f, 1.2f, 1.2f };
    [XmlElement("s00201_hp")]
    public string s00900201_hitParticle = string.Empty;
    [XmlElement("s00201_hs")]
    public string s00900201_hitSound = string.Empty;

    /// <summary>
    /// A number array is written as a wrapper element holding one v child per entry, for example
    /// &lt;s00201_et&gt;&lt;v&gt;5&lt;/v&gt;&lt;v&gt;5&lt;/v&gt;…&lt;/s00201_et&gt;. On reading,
    /// the array is rebuilt from the v children found, so its length follows the file. Three
    /// children give a three-entry array and an empty wrapper gives a zero-length one, while a
    /// missing wrapper keeps the seven defaults. Code that reads an entry by position cannot assume
    /// seven entries once a file sets the array.
    /// </summary>
    [XmlArray("s00201_et"), XmlArrayItem("v", typeof(float))]
    public float[] s00900201_effectTime = { 5f, 5f, 5f, 5f, 5f, 5f, 5f };

    // #skill 4 skill_4_energy_punch
    [XmlArray("s00202_et"), XmlArrayItem("v", typeof(float))]
    public float[] s00900202_effectTime = { 6f, 6f, 6f, 6f, 6f, 6f, 6f };

    // #skill 5 skil_5_tornado_hit
    [XmlElement("s00301_ap")]
    public string s00900301_activeParticle = string.Empty;
    [XmlElement("s00301_hp")]
    public string s00900301_hitParticle = string.Empty;
    [XmlElement("s00301_hs")]
    public string s00900301_hitSound = string.Empty;

	/// <summary>
	/// The values vary here, 3, 4 and 5 for the first three entries and then 5 for the last four. A
	/// file that sets this array replaces it whole and is not merged with these defaults, so it
	/// must list every entry it wants.
	/// </summary>
	[XmlArray("s00301_am"), XmlArrayItem("v", typeof(float))]
	public float[] s00900301_atkMultiply = { 3f, 4f, 5f, 5f, 5f ,5f ,5f };									 

    // #skill 6 skil_6_midas_hands
    [XmlElement("s00302_pn")]
    public string s00900302_projectileName = string.Empty;
    /// <summary>
    /// Only one projectile name is mapped for s00302, and its hit sound is separate, so setting one
    /// leaves the other at string.Empty.
    /// </summary>
    [XmlElement("s00302_hs")]
    public string s00900302_hitSound = string.Empty;

    [XmlArray("s00302_am"), XmlArrayItem("v", typeof(float))]
	public float[] s00900302_atkMultiply = { 0.5f, 0.5f, 0.5f, 0.5f, 0.5f ,0.5f ,0.5f };

    [XmlArray("s00302_et"), XmlArrayItem("v", typeof(float))]
	public float[] s00900302_effectTime = { 9f, 9f, 9f, 9f, 9f ,9f ,9f };        

    // #skill 7 skill_7_heal_spark
    [XmlArray("s00401_ra"), XmlArrayItem("v", typeof(int))]
    public int[] s00900401_restoreAmount = { 20, 20, 20, 20, 20, 20, 20 };
    /// <summary>
    /// The restore amounts above are int, so each v must hold a whole number. Text such as 20.5
    /// does not parse, and Deserialize then throws InvalidOperationException instead of skipping
    /// the entry.
    /// </summary>
    [XmlElement("s00401_hp")]
    public string s00900401_hitParticle = string.Empty;
    [XmlElement("s00401_hs")]
    public string s00900401_hitSound = string.Empty;
    
    // #skill 8 skill_8_holy_healing
    [XmlArray("s00402_hr"), XmlArrayItem("v", typeof(float))]
    public float[] s00900402_healRate = { 3f, 3f, 3f, 3f, 3f, 3f, 3f };
    [XmlElement("s00402_hp")]
    public string s00900402_hitParticle = string.Empty;
    [XmlElement("s00402_hs")]
    public string s00900402_hitSound = string.Empty;
    
    // #skill 9 skill_9_partu_punch
    [XmlElement("s00501_hp")]
    public string s00900501_hitParticle = string.Empty;
    /// <summary>
    /// The R and L particles are separate elements, aer and ael, each set on its own. A file that
    /// sets only one leaves the other empty.
    /// </summary>
    [XmlElement("s00501_aer")]
    public string s00900501_activeParticleR = string.Empty;
    [XmlElement("s00501_ael")]
    public string s00900501_activeParticleL = string.Empty;
    [XmlElement("s00501_hs")]
    public string s00900501_hitSound = string.Empty;
    /// <summary>
    /// This is a single float, not an array, so it is one s00501_rng element holding a number.
    /// XmlSerializer parses it with XmlConvert rules, so the decimal separator is a dot whatever
    /// the machine's culture, and 120 stays when the element is absent.
    /// </summary>
    [XmlElement("s00501_rng")]
    public float s00900501_range = 120f;
    
    /// <summary>
    /// The field initializers create new arrays for each instance, so two SkillSpecific objects
    /// never share a default array. Any code that hands out one of these arrays lets its caller
    /// change this object's values in place.
    /// </summary>
    [XmlArray("s00501_am"), XmlArrayItem("v", typeof(float))]
    public float[] s00900501_atkMultiply = { 1f, 1f, 1f, 1f, 1f, 1f, 1f };
    
    /// <summary>
    /// The s00501 and s00502 entries sit under one skill heading but use separate prefixes. Each
    /// group is read independently, so a file can change one without touching the other.
    /// </summary>
    [XmlArray("s00502_et"), XmlArrayItem("v", typeof(float))]
    public float[] s00900502_effectTime = { 3f, 3f, 3f, 3f, 3f, 3f, 3f };
    [XmlElement("s00502_ap")]
    public string s00900502_activeParticle = string.Empty;
    [XmlElement("s00502_hp")]
    public string s00900502_hitParticle = string.Empty;
    [XmlElement("s00502_hs")]
    public string s00900502_hitSound = string.Empty;
    /// <summary>
    /// This block is the only one with a slash sound tag, ss, next to its hit sound, hs.
    /// </summary>
    [XmlElement("s00502_ss")]
    public string s00900502_slashSound = string.Empty;

    [XmlArray("s00502_am"), XmlArrayItem("v", typeof(float))]
    public float[] s00900502_atkMultiply = { 1f, 1f, 1f, 1f, 1f, 1f, 1f };

    // #skill 10 skill_10_laugh
    [XmlElement("s00601_ap")]
    public string s00900601_activeParticle = string.Empty;
    [XmlElement("s00601_hp")]
    public string s00900601_hitParticle = string.Empty;
    /// <summary>
    /// The taunt and defence durations have their own tags, tet and det, so a file can give them
    /// different values even though both default to 5.
    /// </summary>
    [XmlArray("s00601_tet"), XmlArrayItem("v", typeof(float))]
    public float[] s00900601_tauntEffectTime = { 5f, 5f, 5f, 5f, 5f, 5f, 5f };
    [XmlArray("s00601_det"), XmlArrayItem("v", typeof(float))]
    public float[] s00900601_defenceEffectTime = { 5f, 5f, 5f, 5f, 5f, 5f, 5f };
    [XmlArray("s00601_dr"), XmlArrayItem("v", typeof(float))]
    public float[] s00900601_defenceRate = { 0.2f, 0.2f, 0.2f, 0.2f, 0.2f, 0.2f, 0.2f };
    /// <summary>
    /// The field is named activeSound, but its element is s00601_hs, so files must use the hs tag
    /// to set it. Renaming the field alone does not change the XML, because only the attribute
    /// decides the tag.
    /// </summary>
    [XmlElement("s00601_hs")]
    public string s00900601_activeSound = string.Empty;
    
    // #skill 11 skill_1_4_adventureguide_sign
    [XmlArray("s00602_am"), XmlArrayItem("v", typeof(float))]
    public float[] s00900602_atkMultiply = { 1f, 1f, 1f, 1f, 1f, 1f, 1f };
    [XmlArray("s00602_alr"), XmlArrayItem("v", typeof(float))]
    public float[] s00900602_atkLowerRate = { 0.2f, 0.2f, 0.2f, 0.2f, 0.2f, 0.2f, 0.2f };
    [XmlArray("s00602_et"), XmlArrayItem("v", typeof(float))]
    public float[] s00900602_effectTime = { 5f, 5f, 5f, 5f, 5f, 5f, 5f };
    /// <summary>
    /// This is a single number like s00501_rng, with a default of 160 when the file has no
    /// s00602_rng element.
    /// </summary>
    [XmlElement("s00602_rng")]
    public float s00900602_range = 160f;
    [XmlElement("s00602_as")]
    public string s00900602_activeSound = string.Empty;
    [XmlElement("s00602_hs")]
    public string s00900602_hitSound = string.Empty;
    [XmlElement("s00602_ap")]
    public string s00900602_activeParticle = string.Empty;
    
    // #skill 12 skill_1_9_venomous_web
    [XmlArray("s00701_am"), XmlArrayItem("v", typeof(float))]
    public float[] s00900701_atkMultiply = { 1f, 1f, 1f, 1f, 1f, 1f, 1f };
    [XmlArray("s00701_et"), XmlArrayItem("v", typeof(float))]
    public float[] s00900701_webEffectTime = { 5f, 5f, 5f, 5f, 5f, 5f, 5f };
    /// <summary>
    /// The values step up 4, 5, 6 and then stay at 6 for the last four entries. The web duration
    /// above stays at 5 throughout.
    /// </summary>
    [XmlArray("s00701_tet"), XmlArrayItem("v", typeof(float))]
    public float[] s00900701_tauntEffectTime = { 4f, 5f, 6f, 6f, 6f, 6f, 6f };
    [XmlElement("s00701_hs")]
    public string s00900701_hitSound = string.Empty;
    
    // #skill 13 skill_2_4_antivenom
    [XmlArray("s00702_et"), XmlArrayItem("v", typeof(float))]
    public float[] s00900702_effectTime = { 5f, 5f, 5f, 5f, 5f, 5f, 5f };
    
    // #skill 14 skill_2_1_lifesteal
    [XmlElement("s00801_ap")]
    public string s00900801_activeParticle = string.Empty;

	[XmlArray("s00801_et"), XmlArrayItem("v", typeof(float))]
	public float[] s00900801_effectTime = { 5f ,5f ,5f ,5f ,5f ,5f ,5f };
    /// <summary>
    /// Restore rate and duration are separate arrays under rr and et, so their lengths can differ
    /// once a file sets only one of them.
    /// </summary>
    [XmlArray("s00801_rr"), XmlArrayItem("v", typeof(float))]
    public float[] s00900801_restoreRate = { 1.5f, 1.5f, 1.5f, 1.5f, 1.5f, 1.5f, 1.5f };
    
    // #skill 15 skill_2_3_life_cutter
   
    [XmlElement("s00802_hp")]
    public string s00900802_hitParticle = string.Empty;
    [XmlElement("s00802_ap")]
    public string s00900802_activeParticle = string.Empty;
    [XmlElement("s00802_hs")]
    public string s00900802_hitSound = string.Empty;
    
    /// <summary>
    /// The heal rate for s00802 uses the hr suffix, the same suffix as s00402_hr, with a default of
    /// 1.5 in every entry.
    /// </summary>
    [XmlArray("s00802_hr"), XmlArrayItem("v", typeof(float))]
    public float[] s00900802_healRate = { 1.5f, 1.5f, 1.5f, 1.5f, 1.5f, 1.5f, 1.5f };
    
    // #skill 16 skill_2_5_greatcounterattack
    [XmlArray("s00901_am"), XmlArrayItem("v", typeof(float))]
    public float[] s00900901_atkMultiply = { 1.6f, 1.6f, 1.6f, 1.6f, 1.6f ,1.6f ,1.6f };
    /// <summary>
    /// The interrupt case has its own multiplier, hit particle and hit sound under i-suffixed tags
    /// (ami, hpi, hsi). It can be tuned apart from the normal case, with defaults of 2.1 here
    /// against 1.6 above.
    /// </summary>
    [XmlArray("s00901_ami"), XmlArrayItem("v", typeof(float))]
    public float[] s00900901_atkMultiplyInterrupt = { 2.1f, 2.1f, 2.1f, 2.1f, 2.1f, 2.1f, 2.1f };
    [XmlElement("s00901_hp")]
    public string s00900901_hitParticle = string.Empty;
    [XmlElement("s00901_hpi")]
    public string s00900901_hitParticleInterrupt = string.Empty;
    [XmlElement("s00901_hs")]
    public string s00900901_hitSound = string.Empty;
    [XmlElement("s00901_hsi")]
    public string s00900901_hitSoundInterrupt = string.Empty;
    /// <summary>
    /// Start and end particles, sp and ep, are separate strings with no number arrays tied to them.
    /// </summary>
    [XmlElement("s00901_sp")]
    public string s00900901_startParticle = string.Empty;
    [XmlElement("s00901_ep")]
    public string s00900901_endParticle = string.Empty;
    
    // #skill 17 skill_2_6_golden_punch
    [XmlArray("s00902_am"), XmlArrayItem("v", typeof(float))]
    public float[] s00900902_atkMultiply = { 1f, 1f, 1f, 1f, 1f, 1f, 1f };
    /// <summary>
    /// The field is activeParticle, but it is read from the s00902_hp tag, not an ap tag.
    /// </summary>
    [XmlElement("s00902_hp")]
    public string s00900902_activeParticle = string.Empty;
    [XmlElement("s00902_as")]
    public string s00900902_activeSound = string.Empty;
    [XmlElement("s00902_hs")]
    public string s00900902_hitSound = string.Empty;
    [XmlArray("s00902_et"), XmlArrayItem("v", typeof(float))]
    public float[] s00900902_effectTime = { 5f, 5f, 5f, 5f, 5f, 5f, 5f };
    /// <summary>
    /// The rate grows by 0.03 per entry, so entry k is 0.12 + 0.03 × k. Entry 0 is 0.12, entry 3 is
    /// 0.21 and entry 6 is 0.3.
    /// </summary>
    [XmlArray("s00902_er"), XmlArrayItem("v", typeof(float))]
    public float[] s00900902_effectRate = { 0.12f, 0.15f, 0.18f, 0.21f, 0.24f, 0.27f, 0.3f };
    
    // #skill 18 skill_3_1_concentration
    [XmlElement("s01001_sp")]
    public string s00901001_startParticle = string.Empty;
    [XmlElement("s01001_hs")]
    public string s00901001_hitSound = string.Empty;
    [XmlElement("s01001_hp")]
    public string s00901001_hitParticle = string.Empty;
    
    [XmlArray("s01001_am"), XmlArrayItem("v", typeof(float))]
    public float[] s00901001_atkMultiply = { 1.2f, 1.2f, 1.2f, 1.2f, 1.2f, 1.2f, 1.2f };
    
    // #skill 19 skill_3_2_visionofthekill
    [XmlElement("s01002_hs")]
    public string s00901002_hitSound = string.Empty;
    
    [XmlArray("s01002_et"), XmlArrayItem("v", typeof(float))]
    public float[] s00901002_effectTime = { 10f, 10f, 10f, 10f, 10f, 10f, 10f };
    /// <summary>
    /// The movement and attack speed rates use separate tags, msur and asrr, and both default to
    /// 0.5 alongside the 10-second duration above.
    /// </summary>
    [XmlArray("s01002_msur"), XmlArrayItem("v", typeof(float))]
    public float[] s00901002_movSpdUpRate = { 0.5f, 0.5f, 0.5f, 0.5f, 0.5f, 0.5f, 0.5f };
    [XmlArray("s01002_asrr"), XmlArrayItem("v", typeof(float))]
    public float[] s00901002_aSpdUpRate = { 0.5f, 0.5f, 0.5f, 0.5f, 0.5f, 0.5f, 0.5f };
    
    // #skill 20 skill_3_3_night_breath
    [XmlArray("s01101_et"), XmlArrayItem("v", typeof(float))]
    public float[] s00901101_effectTime = { 10f, 10f, 10f, 10f, 10f, 10f, 10f };
    
    // #skill 21 skill_3_4_badmood
    [XmlArray("s01102_et"), XmlArrayItem("v", typeof(float))]
    public float[] s00901102_effectTime = { 6f, 6f, 6f, 6f, 6f, 6f, 6f };
    /// <summary>
    /// The field healRate is stored under an am tag (s01102_am), the suffix that other blocks use
    /// for atkMultiply fields. Files must use am here to set it.
    /// </summary>
    [XmlArray("s01102_am"), XmlArrayItem("v", typeof(float))]
    public float[] s00901102_healRate = { 0.8f, 0.8f, 0.8f, 0.8f, 0.8f, 0.8f, 0.8f };
    
    // #skill 22 skill_3_5_dark_energy_blast
    [XmlElement("s01201_sp")]
    public string s00901201_startParticle = string.Empty;
    [XmlElement("s01201_hp")]
    public string s00901201_hitParticle = string.Empty;
    [XmlElement("s01201_fp")]
    public string s00901201_finishParticle = string.Empty;
    
    /// <summary>
    /// The multiplier default here is 0.5, lower than the other Monk multipliers. The finish
    /// particle and finish sound, fp and fs, have their own tags.
    /// </summary>
    [XmlArray("s01201_am"), XmlArrayItem("v", typeof(float))]
    public float[] s00901201_atkMultiply = { 0.5f, 0.5f, 0.5f, 0.5f, 0.5f, 0.5f, 0.5f };
    [XmlElement("s01201_hs")]
    public string s00901201_hitSound = string.Empty;
    [XmlElement("s01201_fs")]
    public string s00901201_finishSound = string.Empty;
    
    // #skill 23 s01202_night_of_hell
    [XmlElement("s01202_sp")]
    public string s00901202_startParticle = string.Empty;
    [XmlElement("s01202_ap")]
    public string s00901202_activeParticle = string.Empty;
    
    /// <summary>
    /// The default multiplier is 1.5 for every entry.
    /// </summary>
    [XmlArray("s01202_am"), XmlArrayItem("v", typeof(float))]
    public float[] s00901202_atkMultiply = { 1.5f, 1.5f, 1.5f, 1.5f, 1.5f, 1.5f, 1.5f };
    [XmlElement("s01202_hs")]
    public string s00901202_hitSound = string.Empty;
    
    // Samurai
    // #skill 1 skill_50101_blade_fury
    [XmlArray("s50101_am"), XmlArrayItem("v", typeof(float))]
    public float[] s00950101_atkMultiply = { 1.1f, 1.1f, 1.1f, 1.1f, 1.1f, 1.1f, 1.1f };
    [XmlElement("s50101_hp")]
    public string s00950101_hitParticle = string.Empty;
    [XmlElement("s50101_hs")]
    public string s00950101_hitSound = string.Empty;

    // #skill 2 skill_50201_sword_bash
    [XmlArray("s50201_am"), XmlArrayItem("v", typeof(float))]
    public float[] s00950201_atkMultiply = { 1.1f, 1.1f, 1.1f, 1.1f, 1.1f, 1.1f, 1.1f };
    [XmlElement("s50201_hp")]
    public string s00950201_hitParticle = string.Empty;
    [XmlElement("s50201_hs")]
    public string s00950201_hitSound = string.Empty;

    // #skill 3 skill_50301_thunder_step
    [XmlArray("s50301_am"), XmlArrayItem("v", typeof(float))]
    public float[] s00950301_atkMultiply = { 1.1f, 1.1f, 1.1f, 1.1f, 1.1f, 1.1f, 1.1f };
    /// <summary>
    /// This block pairs a multiplier with a 2-second duration under the same s50301 prefix.
    /// </summary>
    [XmlArray("s50301_et"), XmlArrayItem("v", typeof(float))]
    public float[] s00950301_effectTime = { 2f, 2f, 2f, 2f, 2f, 2f, 2f };
    [XmlElement("s50301_hp")]
    public string s00950301_hitParticle = string.Empty;
    [XmlElement("s50301_hs")]
    public string s00950301_hitSound = string.Empty;

    // #skill 4 skill_50401_lightning_eyes
    [XmlArray("s50401_et"), XmlArrayItem("v", typeof(float))]
    public float[] s00950401_effectTime = { 10f, 10f, 10f, 10f, 10f, 10f, 10f };
    /// <summary>
    /// The field upRate is read from s50401_rr. The rr suffix is also used by the reduceRate fields
    /// below, so the tag alone does not say which kind of rate a value is.
    /// </summary>
    [XmlArray("s50401_rr"), XmlArrayItem("v", typeof(float))]
    public float[] s00950401_upRate = { 0.2f, 0.2f, 0.2f, 0.2f, 0.2f, 0.2f, 0.2f };

    // #skill 6 skill_50601_night_flower
    [XmlArray("s50601_am"), XmlArrayItem("v", typeof(float))]
    public float[] s00950601_atkMultiply = { 1.1f, 1.1f, 1.1f, 1.1f, 1.1f, 1.1f, 1.1f };
    [XmlElement("s50601_hp")]
    public string s00950601_hitParticle = string.Empty;
    [XmlElement("s50601_hs")]
    public string s00950601_hitSound = string.Empty;

    // #skill 8 skill_50801_heavy_armor
    [XmlArray("s50801_et"), XmlArrayItem("v", typeof(float))]
    public float[] s00950801_effectTime = { 10f, 10f, 10f, 10f, 10f, 10f, 10f };
    /// <summary>
    /// The reduce rate and duration share the s50801 prefix and default to 0.2 and 10.
    /// </summary>
    [XmlArray("s50801_rr"), XmlArrayItem("v", typeof(float))]
    public float[] s00950801_reduceRate = { 0.2f, 0.2f, 0.2f, 0.2f, 0.2f, 0.2f, 0.2f };

    // #skill 9 skill_50901_chrysanthemum_field
    [XmlArray("s50901_et"), XmlArrayItem("v", typeof(float))]
    public float[] s00950901_effectTime = { 10f, 10f, 10f, 10f, 10f, 10f, 10f };
    [XmlArray("s50901_rr"), XmlArrayItem("v", typeof(float))]
    public float[] s00950901_reduceRate = { 0.2f, 0.2f, 0.2f, 0.2f, 0.2f, 0.2f, 0.2f };

    // Huntress
    // #skill 1 skill_51001_arrow_rain
    [XmlArray("s51001_br"), XmlArrayItem("v", typeof(int))]
    public int[] s00951001_burnAmount = { 30, 30, 30, 30, 30, 30, 30 };
    /// <summary>
    /// The burn amounts are int, as with s00401_ra, so the v entries must be whole numbers. The
    /// burn rate in the next block is float.
    /// </summary>
    [XmlElement("s51001_hp")]
    public string s00951001_hitParticle = string.Empty;
    [XmlElement("s51001_hs")]
    public string s00951001_hitSound = string.Empty;

    // #skill 2 skill_51101_wind_spark
    [XmlArray("s51101_br"), XmlArrayItem("v", typeof(float))]
    public float[] s00951101_burnRate = { 3f, 3f, 3f, 3f, 3f, 3f, 3f };
    [XmlElement("s51101_hp")]
    public string s00951101_hitParticle = string.Empty;
    [XmlElement("s51101_hs")]
    public string s00951101_hitSound = string.Empty;

    // #skill 3 skill_51401_shadow_mark
    [XmlElement("s51401_hp")]
    public string s00951401_hitParticle = string.Empty;
    [XmlElement("s51401_hs")]
    public string s00951401_hitSound = string.Empty;
    [XmlArray("s51401_et"), XmlArrayItem("v", typeof(float))]
    public float[] s00951401_effectTime = { 10f, 10f, 10f, 10f, 10f, 10f, 10f };
    /// <summary>
    /// The multiplier and the 10-second duration share the s51401 prefix, but each array is
    /// replaced on its own when read.
    /// </summary>
    [XmlArray("s51401_am"), XmlArrayItem("v", typeof(float))]
    public float[] s00951401_atkMultiply = { 1.1f, 1.1f, 1.1f, 1.1f, 1.1f, 1.1f, 1.1f };

    // #skill 5 skill_51701_clearing
    [XmlArray("s51701_et"), XmlArrayItem("v", typeof(float))]
    public float[] s00951701_effectTime = { 5f, 5f, 5f, 5f, 5f, 5f, 5f };

    // #skill 6 skill_51801_storm_spark
    [XmlArray("s51801_hr"), XmlArrayItem("v", typeof(float))]
    public float[] s00951801_healRate = { 4f, 4f, 4f, 4f, 4f, 4f, 4f };
    [XmlElement("s51801_hp")]
    public string s00951801_hitParticle = string.Empty;
    [XmlElement("s51801_hs")]
    public string s00951801_hitSound = string.Empty;

    // #skill 7 skill_51901_illusionary_protection
    [XmlElement("s51901_hp")]
    public string s00951901_hitParticle = string.Empty;
    [XmlElement("s51901_hs")]
    public string s00951901_hitSound = string.Empty;
    /// <summary>
    /// The default duration for this block is 2 in every entry.
    /// </summary>
    [XmlArray("s51901_et"), XmlArrayItem("v", typeof(float))]
    public float[] s00951901_effectTime = { 2f, 2f, 2f, 2f, 2f, 2f, 2f };

    // #skill 9 skill_52101_ninja_training
    [XmlArray("s52101_et"), XmlArrayItem("v", typeof(float))]
    public float[] s00952101_effectTime = { 6f, 6f, 6f, 6f, 6f, 6f, 6f };

    // #skill 10 skill_52201_life_of_crane
    [XmlArray("s52201_et"), XmlArrayItem("v", typeof(float))]
    public float[] s00952201_effectTime = { 6f, 6f, 6f, 6f, 6f, 6f, 6f };
    /// <summary>
    /// The heal rate is again under an am tag (s52201_am), as in s01102. Files must use am, not hr,
    /// to set it.
    /// </summary>
    [XmlArray("s52201_am"), XmlArrayItem("v", typeof(float))]
    public float[] s00952201_healRate = { 0.8f, 0.8f, 0.8f, 0.8f, 0.8f, 0.8f, 0.8f };

    // Pellus (Centaur)
    // #skill 1 skill_60101_run_swift
    [XmlArray("s60101_msur"), XmlArrayItem("v", typeof(float))]
    public float[] s00960101_movSpdUpRate = { 0.5f, 0.5f, 0.5f, 0.5f, 0.5f, 0.5f, 0.5f };
    /// <summary>
    /// The attack speed reduce rate and the attack up rate share the s60101 prefix with the
    /// movement rate. No duration tag is mapped for this prefix.
    /// </summary>
    [XmlArray("s60101_asdr"), XmlArrayItem("v", typeof(float))]
    public float[] s00960101_aSpdReduceRate = { 0.5f, 0.5f, 0.5f, 0.5f, 0.5f, 0.5f, 0.5f };
    [XmlArray("s60101_aur"), XmlArrayItem("v", typeof(float))]
    public float[] s00960101_atkUpRate = { 0.5f, 0.5f, 0.5f, 0.5f, 0.5f, 0.5f, 0.5f };

    // #skill 2 skill_60201_centaur_soul
    [XmlArray("s60201_et"), XmlArrayItem("v", typeof(float))]
    public float[] s00960201_effectTime = { 10f, 10f, 10f, 10f, 10f, 10f, 10f };
    [XmlArray("s60201_msur"), XmlArrayItem("v", typeof(float))]
    public float[] s00960201_movSpdUpRate = { 0.5f, 0.5f, 0.5f, 0.5f, 0.5f, 0.5f, 0.5f };

    // #skill 3 skill_60202_centaur_embrance
    [XmlElement("s60202_hp")]
    public string s00960202_hitParticle = string.Empty;
    [XmlElement("s60202_hs")]
    public string s00960202_hitSound = string.Empty;
    /// <summary>
    /// The heal rate default is 1.5, under the hr suffix.
    /// </summary>
    [XmlArray("s60202_hr"), XmlArrayItem("v", typeof(float))]
    public float[] s00960202_healRate = { 1.5f, 1.5f, 1.5f, 1.5f, 1.5f, 1.5f, 1.5f };

    // #skill 4 skill_60301_raise_spear
    [XmlElement("s60301_sp")]
    public string s00960301_startParticle = string.Empty;
    /// <summary>
    /// Only start and end particle names are mapped for s60301.
    /// </summary>
    [XmlElement("s60301_ep")]
    public string s00960301_endParticle = string.Empty;

    // #skill 5 skill_60302_thunder_spear
    [XmlArray("s60302_am"), XmlArrayItem("v", typeof(float))]
    public float[] s00960302_atkMultiply = { 1f, 1f, 1f, 1f, 1f, 1f, 1f };
    /// <summary>
    /// The heal multiplier rises by 0.5 per entry, so entry k is 0.5 × (k + 1). That gives 0.5 for
    /// entry 0 and 3.5 for entry 6, while the atkMultiply above stays at 1.
    /// </summary>
    [XmlArray("s60302_hm"), XmlArrayItem("v", typeof(float))]
    public float[] s00960302_healMultiply = { 0.5f, 1f, 1.5f, 2f, 2.5f, 3f, 3.5f };
    [XmlElement("s60302_ap")]
    public string s00960302_activeParticle = string.Empty;
    [XmlElement("s60302_hp")]
    public string s00960302_hitParticle = string.Empty;
    [XmlElement("s60302_hs")]
    public string s00960302_hitSound = string.Empty;

    // #skill 6 skill_60401_shield_of_wind
    [XmlArray("s60401_et"), XmlArrayItem("v", typeof(float))]
    public float[] s00960401_effectTime = { 10f, 10f, 10f, 10f, 10f, 10f, 10f };
    /// <summary>
    /// The field upRate is again read from an rr tag, as with s50401_rr.
    /// </summary>
    [XmlArray("s60401_rr"), XmlArrayItem("v", typeof(float))]
    public float[] s00960401_upRate = { 0.2f, 0.2f, 0.2f, 0.2f, 0.2f, 0.2f, 0.2f };

    // Gigas Vennox
    // #skill 1 skill_70101_stomp
    [XmlArray("s70101_am"), XmlArrayItem("v", typeof(float))]
    public float[] s00970101_atkMultiply = { 1f, 1f, 1f, 1f, 1f, 1f, 1f };
    /// <summary>
    /// The field named webEffectTime uses an et tag, like s00701_et, but defaults to 2 instead of
    /// 5.
    /// </summary>
    [XmlArray("s70101_et"), XmlArrayItem("v", typeof(float))]
    public float[] s00970101_webEffectTime = { 2f, 2f, 2f, 2f, 2f, 2f, 2f };
    [XmlElement("s70101_hs")]
    public string s00970101_hitSound = string.Empty;

    // #skill 2 skill_70102_cheer_up
    [XmlArray("s70102_et"), XmlArrayItem("v", typeof(float))]
    public float[] s00970102_effectTime = { 5f, 5f, 5f, 5f, 5f, 5f, 5f };
    [XmlElement("s70102_hs")]
    public string s00970102_hitSound = string.Empty;

    // #skill 3 skill_70201_energy_mode
    [XmlArray("s70201_am"), XmlArrayItem("v", typeof(float))]
    public float[] s00970201_atkMultiply = { 1.1f, 1.1f, 1.1f, 1.1f, 1.1f, 1.1f, 1.1f };
    [XmlElement("s70201_hp")]
    public string s00970201_hitParticle = string.Empty;
    [XmlElement("s70201_hs")]
    public string s00970201_hitSound = string.Empty;

    // #skill 4 skill_70202_energy_mode
    [XmlArray("s70202_am"), XmlArrayItem("v", typeof(float))]
    public float[] s00970202_atkMultiply = { 1f, 1f, 1f, 1f, 1f, 1f, 1f };
    /// <summary>
    /// The field is activeParticle, but its tag is s70202_hp. The active sound and hit sound have
    /// their own tags, as and hs.
    /// </summary>
    [XmlElement("s70202_hp")]
    public string s00970202_activeParticle = string.Empty;
    [XmlElement("s70202_as")]
    public string s00970202_activeSound = string.Empty;
    [XmlElement("s70202_hs")]
    public string s00970202_hitSound = string.Empty;

    // #skill 5 skill_70301_limit_break
    [XmlArray("s70301_et"), XmlArrayItem("v", typeof(float))]
    public float[] s00970301_effectTime = { 10f, 10f, 10f, 10f, 10f, 10f, 10f };
    /// <summary>
    /// The reduce rate under rr defaults to 0.2 here, the same default as the s50801 and s50901
    /// entries.
    /// </summary>
    [XmlArray("s70301_rr"), XmlArrayItem("v", typeof(float))]
    public float[] s00970301_reduceRate = { 0.2f, 0.2f, 0.2f, 0.2f, 0.2f, 0.2f, 0.2f };

    // #skill 6 skill_70401_energy_mode_veteran
    [XmlArray("s70401_et"), XmlArrayItem("v", typeof(float))]
    public float[] s00970401_effectTime = { 10f, 10f, 10f, 10f, 10f, 10f, 10f };
    /// <summary>
    /// The s70401, s70402 and s70403 entries share one heading, but each has its own prefix and is
    /// read apart.
    /// </summary>
    [XmlArray("s70402_et"), XmlArrayItem("v", typeof(float))]
    public float[] s00970402_effectTime = { 6f, 6f, 6f, 6f, 6f, 6f, 6f };
    /// <summary>
    /// The heal rate is read from the am tag s70402_am.
    /// </summary>
    [XmlArray("s70402_am"), XmlArrayItem("v", typeof(float))]
    public float[] s00970402_healRate = { 0.8f, 0.8f, 0.8f, 0.8f, 0.8f, 0.8f, 0.8f };
    /// <summary>
    /// There is no XmlArrayItem here, so XmlSerializer names each item after its type. The file
    /// holds &lt;s70403_lv&gt;&lt;int&gt;0&lt;/int&gt;&lt;int&gt;5&lt;/int&gt;…&lt;/s70403_lv&gt;,
    /// and v children are not read as entries. The defaults go from 0 to 30 in steps of 5, so entry
    /// k is 5 × k.
    /// </summary>
    [XmlArray("s70403_lv")]
    public int[] s00970403_unitLevel = { 0, 5, 10, 15, 20, 25, 30 };

    // #skill 7 skill_70501_final_bullet
    [XmlArray("s70501_am"), XmlArrayItem("v", typeof(float))]
    public float[] s00970501_atkMultiply = { 1f, 1f, 1f, 1f, 1f, 1f, 1f };
    /// <summary>
    /// The field is activeParticle, but its tag is s70501_hp. The active sound is separate under
    /// as.
    /// </summary>
    [XmlElement("s70501_hp")]
    public string s00970501_activeParticle = string.Empty;
    [XmlElement("s70501_hs")]
    public string s00970501_hitSound = string.Empty;
    [XmlElement("s70501_as")]
    public string s00970501_activeSound = string.Empty;

    // #skill 8 tkill_00502_ice_spear
    [XmlArray("s70502_br"), XmlArrayItem("v", typeof(float))]
    public float[] s00970502_burnRate = { 3f, 3f, 3f, 3f, 3f, 3f, 3f };
    /// <summary>
    /// The burn rate is float, unlike the int burn amounts of s51001, so a value like 3.5 is
    /// accepted.
    /// </summary>
    [XmlElement("s70502_hp")]
    public string s00970502_hitParticle = string.Empty;
    [XmlElement("s70502_hs")]
    public string s00970502_hitSound = string.Empty;

    // #skill 9 skill_50503_frontier_customblade
    [XmlArray("s70503_et"), XmlArrayItem("v", typeof(float))]
    public float[] s00970503_effectTime = { 10f, 10f, 10f, 10f, 10f, 10f, 10f };
    /// <summary>
    /// The reduce rate and duration default to 0.2 and 10, like s70301.
    /// </summary>
    [XmlArray("s70503_rr"), XmlArrayItem("v", typeof(float))]
    public float[] s00970503_reduceRate = { 0.2f, 0.2f, 0.2f, 0.2f, 0.2f, 0.2f, 0.2f };

    // #skill 10 skill_70601_rising_slash
    [XmlElement("s70601_sp")]
    public string s00970601_startParticle = string.Empty;
    [XmlElement("s70601_hs")]
    public string s00970601_hitSound = string.Empty;
    [XmlElement("s70601_hp")]
    public string s00970601_hitParticle = string.Empty;
    /// <summary>
    /// The default multiplier is 1.2 for every entry.
    /// </summary>
    [XmlArray("s70601_am"), XmlArrayItem("v", typeof(float))]
    public float[] s00970601_atkMultiply = { 1.2f, 1.2f, 1.2f, 1.2f, 1.2f, 1.2f, 1.2f };

    // #skill 11 skill_70602_bank_up
    [XmlElement("s70602_hs")]
    public string s00970602_hitSound = string.Empty;
    [XmlArray("s70602_et"), XmlArrayItem("v", typeof(float))]
    public float[] s00970602_effectTime = { 10f, 10f, 10f, 10f, 10f, 10f, 10f };
    [XmlArray("s70602_msur"), XmlArrayItem("v", typeof(float))]
    public float[] s00970602_movSpdUpRate = { 0.5f, 0.5f, 0.5f, 0.5f, 0.5f, 0.5f, 0.5f };
    /// <summary>
    /// The attack speed rate uses the asrr tag, as in s01002, so the prefix is what separates the
    /// two.
    /// </summary>
    [XmlArray("s70602_asrr"), XmlArrayItem("v", typeof(float))]
    public float[] s00970602_aSpdUpRate = { 0.5f, 0.5f, 0.5f, 0.5f, 0.5f, 0.5f, 0.5f };
    /// <summary>
    /// Items are again named int, not v, because no XmlArrayItem is given. The defaults run from 0
    /// to 30 in steps of 5.
    /// </summary>
    [XmlArray("s70603_lv")]
    public int[] s00970603_unitLevel = { 0, 5, 10, 15, 20, 25, 30 };

    // #skill 12 skill_70701_bank_smash
    [XmlElement("s70701_sp")]
    public string s00970701_startParticle = string.Empty;
    [XmlElement("s70701_hp")]
    public string s00970701_hitParticle = string.Empty;
    [XmlElement("s70701_fp")]
    public string s00970701_finishParticle = string.Empty;
    /// <summary>
    /// The default multiplier is 0.5, with separate finish particle and finish sound tags, fp and
    /// fs.
    /// </summary>
    [XmlArray("s70701_am"), XmlArrayItem("v", typeof(float))]
    public float[] s00970701_atkMultiply = { 0.5f, 0.5f, 0.5f, 0.5f, 0.5f, 0.5f, 0.5f };
    [XmlElement("s70701_hs")]
    public string s00970701_hitSound = string.Empty;
    [XmlElement("s70701_fs")]
    public string s00970701_finishSound = string.Empty;

    // #skill 13 skill_70702_bank_slash
    [XmlElement("s70702_sp")]
    public string s00970702_startParticle = string.Empty;
    [XmlElement("s70702_ap")]
    public string s00970702_activeParticle = string.Empty;
    /// <summary>
    /// The default multiplier is 1.5 for every entry.
    /// </summary>
    [XmlArray("s70702_am"), XmlArrayItem("v", typeof(float))]
    public float[] s00970702_atkMultiply = { 1.5f, 1.5f, 1.5f, 1.5f, 1.5f, 1.5f, 1.5f };
    [XmlElement("s70702_hs")]
    public string s00970702_hitSound = string.Empty;
    /// <summary>
    /// Items are named int here too, with defaults from 0 to 30 in steps of 5.
    /// </summary>
    [XmlArray("s70703_lv")]
    public int[] s00970703_unitLevel = { 0, 5, 10, 15, 20, 25, 30 };

    // #skill 14 skill_70801_obición
	[XmlElement("s70801_sp")]
	public string s00970801_startParticle = string.Empty;
    [XmlElement("s70801_ap")]
    public string s00970801_activeParticle = string.Empty;
    [XmlElement("s70801_hp")]
    public string s00970801_hitParticle = string.Empty;
    /// <summary>
    /// The damage rate is read from the dr tag and defaults to 0.2 in every entry.
    /// </summary>
    [XmlArray("s70801_dr"), XmlArrayItem("v", typeof(float))]
    public float[] s00970801_damagePercentRate = { 0.2f, 0.2f, 0.2f, 0.2f, 0.2f, 0.2f, 0.2f };
    [XmlElement("s70801_hs")]
    public string s00970801_hitSound = string.Empty;
    /// <summary>
    /// The keep sound has its own tag, ks, separate from the hit sound under hs.
    /// </summary>
    [XmlElement("s70801_ks")]
    public string s00970801_keepSound = string.Empty;
    
    /// <summary>
    /// The s70803 duration sits with the s70801 entries, and no s70802 tag is mapped. Its defaults
    /// are 10 for each of the seven entries.
    /// </summary>
    [XmlArray("s70803_et"), XmlArrayItem("v", typeof(float))]
    public float[] s00970803_effectTime = { 10f, 10f, 10f, 10f, 10f, 10f, 10f };
}
