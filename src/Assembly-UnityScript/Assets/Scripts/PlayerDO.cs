/*
 * Holds player progress as a plain record that XmlSerializer writes and reads with the root
 * element Player. Save writes to a path, Load reads a file, and LoadFromText parses a string.
 * getUserXml builds one fixed XML document in code.
 */
using System;
using System.IO;
using System.Xml.Serialization;

[Serializable]
[XmlRootAttribute("Player")]
public class PlayerDO
{
	public int maxScore;
	public int lastScore;
	public int numberOfHealth;
	public int numberOfSlowMotion;
	public int numberOfExplosion;
	public int numberOfSlowMotionBought;
	public int numberOfExplosionBought;
	public int numberOflevel;
	public bool musicSound;
	public bool musicGame;
	public int displayADDS;
	public virtual void Save(string path)
	{
		XmlSerializer serializer = new XmlSerializer(typeof(PlayerDO));
		// FileMode.Create truncates an existing file, so each save replaces the whole previous
		// document.
		FileStream stream = new FileStream(path, System.IO.FileMode.Create);
		serializer.Serialize(stream, this);
		stream.Close();
	}

	public static PlayerDO Load(string path)
	{
		XmlSerializer serializer = new XmlSerializer(typeof(PlayerDO));
		// FileMode.Open throws if the file is absent, which is why Player.load checks File.Exists
		// before calling this.
		FileStream stream = new FileStream(path, System.IO.FileMode.Open);
		PlayerDO loaded = serializer.Deserialize(stream) as PlayerDO;
		stream.Close();
		return loaded;
	}

	public static PlayerDO LoadFromText(string text)
	{
		XmlSerializer serializer = new XmlSerializer(typeof(PlayerDO));
		return serializer.Deserialize(new StringReader(text)) as PlayerDO;
	}

	/// <summary>
	/// The returned XML also contains name and hideFlags elements that have no matching field here.
	/// XmlSerializer skips unknown elements by default. musicSound and musicGame are absent from
	/// it, so they keep their default value of false when parsed.
	/// </summary>
	public static string getUserXml()
	{
		string theString = string.Empty;
		theString = theString + "<?xml version=\"1.0\" encoding=\"us-ascii\"?>";
		theString = theString + "<Player xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\">";
		theString = theString + "<name />";
		theString = theString + "<hideFlags>None</hideFlags>";
		theString = theString + "<maxScore>0</maxScore>";
		theString = theString + "<lastScore>0</lastScore>";
		theString = theString + "<numberOfHealth>5</numberOfHealth>";
		theString = theString + "<numberOfSlowMotion>2</numberOfSlowMotion>";
		theString = theString + "<numberOfExplosion>2</numberOfExplosion>";
		theString = theString + "<numberOfSlowMotionBought>3</numberOfSlowMotionBought>";
		theString = theString + "<numberOfExplosionBought>3</numberOfExplosionBought>";
		// When parsed, this document yields level 13, two free and three bought charges of each
		// power-up, and five health.
		theString = theString + "<numberOflevel>13</numberOflevel>";
		theString = theString + "<displayADDS>0</displayADDS>";
		theString = theString + "</Player>";
		return theString;
	}
}
