using System.Xml.Serialization;

/// <summary>
/// One language's question set, as read from its XML file: one entry per level, each with its
/// questions.
/// </summary>
public class Soal {
	[XmlElement ("tingkat")]
	public TingkatSoal[] daftarSemuaSoal;
}

public class TingkatSoal {
	[XmlElement ("soal")]
	public ButirSoal[] soal;
}

/// <summary>
/// A question, its answers A to D, and jawaban, the letter of the right answer.
/// </summary>
public class ButirSoal {
	[XmlAttribute] public string isi_soal;
	[XmlAttribute] public string pilihanA;
	[XmlAttribute] public string pilihanB;
	[XmlAttribute] public string pilihanC;
	[XmlAttribute] public string pilihanD;
	[XmlAttribute] public string jawaban;
}
