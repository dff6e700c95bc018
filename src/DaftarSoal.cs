/*
 * Abstract base holding selectedSoal and a language-keyed createSoal.
 */
using UnityEngine;
using System.Xml.Serialization;

public abstract class DaftarSoal {

	public Soal selectedSoal;

	public abstract Soal createSoal (string language);
}
