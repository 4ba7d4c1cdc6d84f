/*
 * Holds the game data as three lists: balls, doors and slots. The data is read from and written to
 * XML with XmlSerializer. Save writes a file. Load reads a file and LoadFromText reads a string,
 * both with DTDs prohibited and no resolver. The overload of LoadFromText without parameters
 * parses the built-in defaults that getDBXml builds piece by piece: six ball colours, six matching
 * doors and three placed slots. Element names come from the XmlArray and XmlArrayItem attributes,
 * so renaming them breaks existing saved files and the built-in text.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using Boo.Lang.Runtime;

[Serializable]
[XmlRoot("DataBase")]
public class DataBase
{
/// <summary>
/// Written as a balls element holding one ball element per BallDO, in list order.
/// </summary>
[XmlArrayItem("ball")]
[XmlArray("balls")]
public List<BallDO> balls;

/// <summary>
/// Written as a doors element holding one door element per DoorDO.
/// </summary>
[XmlArrayItem("door")]
[XmlArray("doors")]
public List<DoorDO> doors;

/// <summary>
/// Written as slots element holding one slot element per entry. Its order is kept on load, and
/// DBService.editSlot relies on that to put an edited slot first.
/// </summary>
[XmlArrayItem("slot")]
[XmlArray("slots")]
public List<Slot> slots;

/// <summary>
/// All three lists start out empty rather than null. A document that leaves out a list still gives
/// an empty list, and code can add to any list straight away.
/// </summary>
public DataBase()
{
	this.balls = new List<BallDO>();
	this.doors = new List<DoorDO>();
	this.slots = new List<Slot>();
}

/// <summary>
/// FileMode.Create makes a new file or overwrites an existing one, so each save replaces the whole
/// previous database at that path.
/// </summary>
public virtual void Save(string path)
{
	XmlSerializer serializer = new XmlSerializer(typeof(DataBase));
	Stream stream = new FileStream(path, FileMode.Create);
	serializer.Serialize(stream, this);
	stream.Close();
}

/// <summary>
/// FileMode.Open throws if the file does not exist, which is why DBService.load checks for the file
/// first. A document containing a DTD is rejected with an XmlException.
/// </summary>
public static DataBase Load(string path)
{
	XmlSerializer serializer = new XmlSerializer(typeof(DataBase));
	Stream stream = new FileStream(path, FileMode.Open);
	XmlReader reader = XmlReader.Create(stream, new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null });
	DataBase result = (DataBase)serializer.Deserialize(reader);
	stream.Close();
	return result;
}

/// <summary>
/// Parses XML given as a string, with the same reader settings as Load: DTDs are rejected and no
/// external resources are resolved.
/// </summary>
public static DataBase LoadFromText(string text)
{
	XmlSerializer serializer = new XmlSerializer(typeof(DataBase));
	XmlReader reader = XmlReader.Create(new StringReader(text), new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null });
	return (DataBase)serializer.Deserialize(reader);
}

/// <summary>
/// Builds the default database from the text in getDBXml. DBService.load uses it when no saved file
/// exists yet.
/// </summary>
public static DataBase LoadFromText()
{
	XmlSerializer serializer = new XmlSerializer(typeof(DataBase));
	return (DataBase)serializer.Deserialize(new StringReader(DataBase.getDBXml()));
}

/// <summary>
/// Builds the default XML one fragment at a time. No line breaks are added, so the result is a
/// single line. The only spacing is the leading blanks inside each fragment, and the serializer
/// ignores that whitespace.
/// </summary>
public static string getDBXml()
{
	string text = null;
	// The text starts with the XML declaration. Each later fragment is appended in order, so the
	// order of statements is the order of the document.
	text = ((string)RuntimeServices.op_Addition(text, "<?xml version=\"1.0\" encoding=\"us-ascii\"?>")
		);
	// The root element is named DataBase, matching the XmlRoot attribute. It declares the xsi and
	// xsd namespace prefixes.
	text = ((string)RuntimeServices.op_Addition(text, "<DataBase xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\">")
		);
	// The name and hideFlags elements have no matching field in DataBase. XmlSerializer skips
	// unknown elements by default, so they are read and dropped.
	text = ((string)RuntimeServices.op_Addition(text, "  <name />"));
	text = ((string)RuntimeServices.op_Addition(text, "  <hideFlags>None</hideFlags>"));
	// Opens the balls array. Each child is named ball, matching the XmlArrayItem attribute on the
	// balls field.
	text = ((string)RuntimeServices.op_Addition(text, "  <balls>"));
	// First ball. Its key, ballPath and score children map to the BallDO fields of the same names.
	text = ((string)RuntimeServices.op_Addition(text, "    <ball>"));
	text = ((string)RuntimeServices.op_Addition(text, "      <key>black</key>"));
	// ballPath is a relative path string made of a folder and a bead name; for this entry it is
	// balls/bead_black.
	text = ((string)RuntimeServices.op_Addition(text, "      <ballPath>balls/bead_black</ballPath>")
		);
	// Every built-in ball has a score of 1.
	text = ((string)RuntimeServices.op_Addition(text, "      <score>1</score>"));
	// The nested type element becomes a BallTypeDO, with type as its key and name as its label.
	text = ((string)RuntimeServices.op_Addition(text, "      <type>"));
	text = ((string)RuntimeServices.op_Addition(text, "        <type>black</type>"));
	text = ((string)RuntimeServices.op_Addition(text, "        <name>Black</name>"));
	text = ((string)RuntimeServices.op_Addition(text, "      </type>"));
	text = ((string)RuntimeServices.op_Addition(text, "    </ball>"));
	// Second ball, blue, with the same shape as black: only the key, the path suffix and the type
	// change.
	text = ((string)RuntimeServices.op_Addition(text, "    <ball>"));
	text = ((string)RuntimeServices.op_Addition(text, "      <key>blue</key>"));
	text = ((string)RuntimeServices.op_Addition(text, "      <ballPath>balls/bead_blue</ballPath>")
		);
	text = ((string)RuntimeServices.op_Addition(text, "      <score>1</score>"));
	text = ((string)RuntimeServices.op_Addition(text, "      <type>"));
	text = ((string)RuntimeServices.op_Addition(text, "        <type>blue</type>"));
	text = ((string)RuntimeServices.op_Addition(text, "        <name>Blue</name>"));
	text = ((string)RuntimeServices.op_Addition(text, "      </type>"));
	text = ((string)RuntimeServices.op_Addition(text, "    </ball>"));
	// Third ball, green.
	text = ((string)RuntimeServices.op_Addition(text, "    <ball>"));
	text = ((string)RuntimeServices.op_Addition(text, "      <key>green</key>"));
	text = ((string)RuntimeServices.op_Addition(text, "      <ballPath>balls/bead_green</ballPath>")
		);
	text = ((string)RuntimeServices.op_Addition(text, "      <score>1</score>"));
	text = ((string)RuntimeServices.op_Addition(text, "      <type>"));
	text = ((string)RuntimeServices.op_Addition(text, "        <type>green</type>"));
	text = ((string)RuntimeServices.op_Addition(text, "        <name>Green</name>"));
	text = ((string)RuntimeServices.op_Addition(text, "      </type>"));
	text = ((string)RuntimeServices.op_Addition(text, "    </ball>"));
	// Fourth ball, magenta.
	text = ((string)RuntimeServices.op_Addition(text, "    <ball>"));
	text = ((string)RuntimeServices.op_Addition(text, "      <key>magenta</key>"));
	text = ((string)RuntimeServices.op_Addition(text, "      <ballPath>balls/bead_magenta</ballPath>")
		);
	text = ((string)RuntimeServices.op_Addition(text, "      <score>1</score>"));
	text = ((string)RuntimeServices.op_Addition(text, "      <type>"));
	text = ((string)RuntimeServices.op_Addition(text, "        <type>magenta</type>"));
	text = ((string)RuntimeServices.op_Addition(text, "        <name>Magenta</name>"));
	text = ((string)RuntimeServices.op_Addition(text, "      </type>"));
	text = ((string)RuntimeServices.op_Addition(text, "    </ball>"));
	// Fifth ball, yellow.
	text = ((string)RuntimeServices.op_Addition(text, "    <ball>"));
	text = ((string)RuntimeServices.op_Addition(text, "      <key>yellow</key>"));
	text = ((string)RuntimeServices.op_Addition(text, "      <ballPath>balls/bead_yellow</ballPath>")
		);
	text = ((string)RuntimeServices.op_Addition(text, "      <score>1</score>"));
	text = ((string)RuntimeServices.op_Addition(text, "      <type>"));
	text = ((string)RuntimeServices.op_Addition(text, "        <type>yellow</type>"));
	text = ((string)RuntimeServices.op_Addition(text, "        <name>Yellow</name>"));
	text = ((string)RuntimeServices.op_Addition(text, "      </type>"));
	text = ((string)RuntimeServices.op_Addition(text, "    </ball>"));
	// Sixth ball, red.
	text = ((string)RuntimeServices.op_Addition(text, "    <ball>"));
	text = ((string)RuntimeServices.op_Addition(text, "      <key>red</key>"));
	text = ((string)RuntimeServices.op_Addition(text, "      <ballPath>balls/bead_red</ballPath>")
		);
	text = ((string)RuntimeServices.op_Addition(text, "      <score>1</score>"));
	text = ((string)RuntimeServices.op_Addition(text, "      <type>"));
	text = ((string)RuntimeServices.op_Addition(text, "        <type>red</type>"));
	text = ((string)RuntimeServices.op_Addition(text, "        <name>Red</name>"));
	text = ((string)RuntimeServices.op_Addition(text, "      </type>"));
	text = ((string)RuntimeServices.op_Addition(text, "    </ball>"));
	// Seventh ball, navyblue. Its display name is written Navyblue.
	text = ((string)RuntimeServices.op_Addition(text, "    <ball>"));
	text = ((string)RuntimeServices.op_Addition(text, "      <key>navyblue</key>"));
	text = ((string)RuntimeServices.op_Addition(text, "      <ballPath>balls/bead_navyblue</ballPath>")
		);
	text = ((string)RuntimeServices.op_Addition(text, "      <score>1</score>"));
	text = ((string)RuntimeServices.op_Addition(text, "      <type>"));
	text = ((string)RuntimeServices.op_Addition(text, "        <type>navyblue</type>"));
	text = ((string)RuntimeServices.op_Addition(text, "        <name>Navyblue</name>"));
	text = ((string)RuntimeServices.op_Addition(text, "      </type>"));
	text = ((string)RuntimeServices.op_Addition(text, "    </ball>"));
	// Closes the balls array with seven entries, in the order black, blue, green, magenta, yellow,
	// red, navyblue. That is also the order of the balls list after loading.
	text = ((string)RuntimeServices.op_Addition(text, "  </balls>"));
	// Opens the doors array. Each child is named door, matching the XmlArrayItem attribute on the
	// doors field.
	text = ((string)RuntimeServices.op_Addition(text, "  <doors>"));
	// First door. Its key, doorPath and acceptTypes children map to the DoorDO fields.
	text = ((string)RuntimeServices.op_Addition(text, "    <door>"));
	text = ((string)RuntimeServices.op_Addition(text, "      <key>black</key>"));
	text = ((string)RuntimeServices.op_Addition(text, "      <doorPath>doors/door_black</doorPath>")
		);
	// DoorDO.acceptTypes has no array attributes, so each item uses XmlSerializer's default
	// element name, the type name BallTypeDO.
	text = ((string)RuntimeServices.op_Addition(text, "      <acceptTypes>"));
	text = ((string)RuntimeServices.op_Addition(text, "        <BallTypeDO>"));
	// Each built-in door accepts exactly one ball type, and that type matches its own key; here
	// black accepts black.
	text = ((string)RuntimeServices.op_Addition(text, "          <type>black</type>"));
	text = ((string)RuntimeServices.op_Addition(text, "          <name>Black</name>"));
	text = ((string)RuntimeServices.op_Addition(text, "        </BallTypeDO>"));
	text = ((string)RuntimeServices.op_Addition(text, "      </acceptTypes>"));
	text = ((string)RuntimeServices.op_Addition(text, "    </door>"));
	// Blue door, with the same shape as the black one.
	text = ((string)RuntimeServices.op_Addition(text, "    <door>"));
	text = ((string)RuntimeServices.op_Addition(text, "      <key>blue</key>"));
	text = ((string)RuntimeServices.op_Addition(text, "      <doorPath>doors/door_blue</doorPath>")
		);
	text = ((string)RuntimeServices.op_Addition(text, "      <acceptTypes>"));
	text = ((string)RuntimeServices.op_Addition(text, "        <BallTypeDO>"));
	text = ((string)RuntimeServices.op_Addition(text, "          <type>blue</type>"));
	text = ((string)RuntimeServices.op_Addition(text, "          <name>Blue</name>"));
	text = ((string)RuntimeServices.op_Addition(text, "        </BallTypeDO>"));
	text = ((string)RuntimeServices.op_Addition(text, "      </acceptTypes>"));
	text = ((string)RuntimeServices.op_Addition(text, "    </door>"));
	// Green door.
	text = ((string)RuntimeServices.op_Addition(text, "    <door>"));
	text = ((string)RuntimeServices.op_Addition(text, "      <key>green</key>"));
	text = ((string)RuntimeServices.op_Addition(text, "      <doorPath>doors/door_green</doorPath>")
		);
	text = ((string)RuntimeServices.op_Addition(text, "      <acceptTypes>"));
	text = ((string)RuntimeServices.op_Addition(text, "        <BallTypeDO>"));
	text = ((string)RuntimeServices.op_Addition(text, "          <type>green</type>"));
	text = ((string)RuntimeServices.op_Addition(text, "          <name>Green</name>"));
	text = ((string)RuntimeServices.op_Addition(text, "        </BallTypeDO>"));
	text = ((string)RuntimeServices.op_Addition(text, "      </acceptTypes>"));
	text = ((string)RuntimeServices.op_Addition(text, "    </door>"));
	// Magenta door.
	text = ((string)RuntimeServices.op_Addition(text, "    <door>"));
	text = ((string)RuntimeServices.op_Addition(text, "      <key>magenta</key>"));
	text = ((string)RuntimeServices.op_Addition(text, "      <doorPath>doors/door_magenta</doorPath>")
		);
	text = ((string)RuntimeServices.op_Addition(text, "      <acceptTypes>"));
	text = ((string)RuntimeServices.op_Addition(text, "        <BallTypeDO>"));
	text = ((string)RuntimeServices.op_Addition(text, "          <type>magenta</type>"));
	text = ((string)RuntimeServices.op_Addition(text, "          <name>Magenta</name>"));
	text = ((string)RuntimeServices.op_Addition(text, "        </BallTypeDO>"));
	text = ((string)RuntimeServices.op_Addition(text, "      </acceptTypes>"));
	text = ((string)RuntimeServices.op_Addition(text, "    </door>"));
	// Yellow door.
	text = ((string)RuntimeServices.op_Addition(text, "    <door>"));
	text = ((string)RuntimeServices.op_Addition(text, "      <key>yellow</key>"));
	text = ((string)RuntimeServices.op_Addition(text, "      <doorPath>doors/door_yellow</doorPath>")
		);
	text = ((string)RuntimeServices.op_Addition(text, "      <acceptTypes>"));
	text = ((string)RuntimeServices.op_Addition(text, "        <BallTypeDO>"));
	text = ((string)RuntimeServices.op_Addition(text, "          <type>yellow</type>"));
	text = ((string)RuntimeServices.op_Addition(text, "          <name>Yellow</name>"));
	text = ((string)RuntimeServices.op_Addition(text, "        </BallTypeDO>"));
	text = ((string)RuntimeServices.op_Addition(text, "      </acceptTypes>"));
	text = ((string)RuntimeServices.op_Addition(text, "    </door>"));
	// Red door.
	text = ((string)RuntimeServices.op_Addition(text, "    <door>"));
	text = ((string)RuntimeServices.op_Addition(text, "      <key>red</key>"));
	text = ((string)RuntimeServices.op_Addition(text, "      <doorPath>doors/door_red</doorPath>")
		);
	text = ((string)RuntimeServices.op_Addition(text, "      <acceptTypes>"));
	text = ((string)RuntimeServices.op_Addition(text, "        <BallTypeDO>"));
	text = ((string)RuntimeServices.op_Addition(text, "          <type>red</type>"));
	text = ((string)RuntimeServices.op_Addition(text, "          <name>Red</name>"));
	text = ((string)RuntimeServices.op_Addition(text, "        </BallTypeDO>"));
	text = ((string)RuntimeServices.op_Addition(text, "      </acceptTypes>"));
	text = ((string)RuntimeServices.op_Addition(text, "    </door>"));
	// Navyblue door; it accepts the navyblue type with the display name Navyblue.
	text = ((string)RuntimeServices.op_Addition(text, "    <door>"));
	text = ((string)RuntimeServices.op_Addition(text, "      <key>navyblue</key>"));
	text = ((string)RuntimeServices.op_Addition(text, "      <doorPath>doors/door_navyblue</doorPath>")
		);
	text = ((string)RuntimeServices.op_Addition(text, "      <acceptTypes>"));
	text = ((string)RuntimeServices.op_Addition(text, "        <BallTypeDO>"));
	text = ((string)RuntimeServices.op_Addition(text, "          <type>navyblue</type>"));
	text = ((string)RuntimeServices.op_Addition(text, "          <name>Navyblue</name>"));
	text = ((string)RuntimeServices.op_Addition(text, "        </BallTypeDO>"));
	text = ((string)RuntimeServices.op_Addition(text, "      </acceptTypes>"));
	text = ((string)RuntimeServices.op_Addition(text, "    </door>"));
	// Closes the doors array: seven doors, one for each ball colour, in the same order as the
	// balls.
	text = ((string)RuntimeServices.op_Addition(text, "  </doors>"));
	// Opens the slots array. It lists three slots in the order slot_3, slot_2, slot_1.
	text = ((string)RuntimeServices.op_Addition(text, "  <slots>"));
	// Slot slot_3 holds a yellow door.
	text = ((string)RuntimeServices.op_Addition(text, "    <slot>"));
	text = ((string)RuntimeServices.op_Addition(text, "      <key>slot_3</key>"));
	// Unlike the door entries above, the door nested in a slot has doorPath and acceptTypes but no
	// key element.
	text = ((string)RuntimeServices.op_Addition(text, "      <door>"));
	text = ((string)RuntimeServices.op_Addition(text, "        <doorPath>doors/door_yellow</doorPath>")
		);
	text = ((string)RuntimeServices.op_Addition(text, "        <acceptTypes>"));
	text = ((string)RuntimeServices.op_Addition(text, "          <BallTypeDO>"));
	text = ((string)RuntimeServices.op_Addition(text, "            <type>yellow</type>"));
	text = ((string)RuntimeServices.op_Addition(text, "            <name>Yellow</name>"));
	text = ((string)RuntimeServices.op_Addition(text, "          </BallTypeDO>"));
	text = ((string)RuntimeServices.op_Addition(text, "        </acceptTypes>"));
	text = ((string)RuntimeServices.op_Addition(text, "      </door>"));
	// The pos values, x -5.4, y 1.96 and z 0, are read as written into the slot's pos.
	text = ((string)RuntimeServices.op_Addition(text, "      <pos>"));
	text = ((string)RuntimeServices.op_Addition(text, "        <x>-5.4</x>"));
	text = ((string)RuntimeServices.op_Addition(text, "        <y>1.96</y>"));
	text = ((string)RuntimeServices.op_Addition(text, "        <z>0</z>"));
	text = ((string)RuntimeServices.op_Addition(text, "      </pos>"));
	// The rot values set only the z component here, to 20; x and y are 0.
	text = ((string)RuntimeServices.op_Addition(text, "      <rot>"));
	text = ((string)RuntimeServices.op_Addition(text, "        <x>0</x>"));
	text = ((string)RuntimeServices.op_Addition(text, "        <y>0</y>"));
	text = ((string)RuntimeServices.op_Addition(text, "        <z>20</z>"));
	text = ((string)RuntimeServices.op_Addition(text, "      </rot>"));
	text = ((string)RuntimeServices.op_Addition(text, "    </slot>"));
	// Slot slot_2 holds a magenta door, with pos (1.03, -5.49, 0) and z rotation 322.
	text = ((string)RuntimeServices.op_Addition(text, "    <slot>"));
	text = ((string)RuntimeServices.op_Addition(text, "      <key>slot_2</key>"));
	text = ((string)RuntimeServices.op_Addition(text, "      <door>"));
	text = ((string)RuntimeServices.op_Addition(text, "        <doorPath>doors/door_magenta</doorPath>")
		);
	text = ((string)RuntimeServices.op_Addition(text, "        <acceptTypes>"));
	text = ((string)RuntimeServices.op_Addition(text, "          <BallTypeDO>"));
	text = ((string)RuntimeServices.op_Addition(text, "            <type>magenta</type>"));
	text = ((string)RuntimeServices.op_Addition(text, "            <name>Magenta</name>"));
	text = ((string)RuntimeServices.op_Addition(text, "          </BallTypeDO>"));
	text = ((string)RuntimeServices.op_Addition(text, "        </acceptTypes>"));
	text = ((string)RuntimeServices.op_Addition(text, "      </door>"));
	// This slot's pos has a negative y, unlike the other two slots.
	text = ((string)RuntimeServices.op_Addition(text, "      <pos>"));
	text = ((string)RuntimeServices.op_Addition(text, "        <x>1.03</x>"));
	text = ((string)RuntimeServices.op_Addition(text, "        <y>-5.49</y>"));
	text = ((string)RuntimeServices.op_Addition(text, "        <z>0</z>"));
	text = ((string)RuntimeServices.op_Addition(text, "      </pos>"));
	// Of the three slots, only z is non-zero in rot.
	text = ((string)RuntimeServices.op_Addition(text, "      <rot>"));
	text = ((string)RuntimeServices.op_Addition(text, "        <x>0</x>"));
	text = ((string)RuntimeServices.op_Addition(text, "        <y>0</y>"));
	text = ((string)RuntimeServices.op_Addition(text, "        <z>322</z>"));
	text = ((string)RuntimeServices.op_Addition(text, "      </rot>"));
	text = ((string)RuntimeServices.op_Addition(text, "    </slot>"));
	// Slot slot_1 holds a green door, with pos (5.53, 1.84, 0) and z rotation 340.
	text = ((string)RuntimeServices.op_Addition(text, "    <slot>"));
	text = ((string)RuntimeServices.op_Addition(text, "      <key>slot_1</key>"));
	text = ((string)RuntimeServices.op_Addition(text, "      <door>"));
	text = ((string)RuntimeServices.op_Addition(text, "        <doorPath>doors/door_green</doorPath>")
		);
	text = ((string)RuntimeServices.op_Addition(text, "        <acceptTypes>"));
	text = ((string)RuntimeServices.op_Addition(text, "          <BallTypeDO>"));
	text = ((string)RuntimeServices.op_Addition(text, "            <type>green</type>"));
	text = ((string)RuntimeServices.op_Addition(text, "            <name>Green</name>"));
	text = ((string)RuntimeServices.op_Addition(text, "          </BallTypeDO>"));
	text = ((string)RuntimeServices.op_Addition(text, "        </acceptTypes>"));
	text = ((string)RuntimeServices.op_Addition(text, "      </door>"));
	// Its x is positive, while slot_3's x of -5.4 is negative.
	text = ((string)RuntimeServices.op_Addition(text, "      <pos>"));
	text = ((string)RuntimeServices.op_Addition(text, "        <x>5.53</x>"));
	text = ((string)RuntimeServices.op_Addition(text, "        <y>1.84</y>"));
	text = ((string)RuntimeServices.op_Addition(text, "        <z>0</z>"));
	text = ((string)RuntimeServices.op_Addition(text, "      </pos>"));
	text = ((string)RuntimeServices.op_Addition(text, "      <rot>"));
	text = ((string)RuntimeServices.op_Addition(text, "        <x>0</x>"));
	text = ((string)RuntimeServices.op_Addition(text, "        <y>0</y>"));
	text = ((string)RuntimeServices.op_Addition(text, "        <z>340</z>"));
	text = ((string)RuntimeServices.op_Addition(text, "      </rot>"));
	text = ((string)RuntimeServices.op_Addition(text, "    </slot>"));
	// Closes the slots array after three entries.
	text = ((string)RuntimeServices.op_Addition(text, "  </slots>"));
	// Closes the root. The finished string is a complete document that LoadFromText passes
	// straight to the serializer.
	text = ((string)RuntimeServices.op_Addition(text, "</DataBase>"));
	return text;
}
}
