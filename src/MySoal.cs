using UnityEngine;
using System.IO;
using System.Xml.Serialization;

/// <summary>
/// Loads the question set of a language from its file Resources/Soal/&lt;language&gt;.xml.
/// </summary>
public class MySoal : DaftarSoal {

	public override Soal createSoal (string language) {
		TextAsset xml = Resources.Load<TextAsset> ("Soal/" + language);
		selectedSoal = (Soal)new XmlSerializer (typeof(Soal)).Deserialize (new StringReader (xml.text));
		return selectedSoal;
	}
}
