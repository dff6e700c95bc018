/*
 * Builds each language's question set and checks it has fifteen levels, each with at least one
 * question that has text and four answers and names its right answer as a letter.
 */
using Xunit;

public class QuestionSetTests
{
	[Fact]
	public void EachLanguageHasFifteenLevelsOfCompleteQuestions ()
	{
		foreach (string language in new[] { "Indonesia", "English", "German", "Russian", "French", "Spanish" }) {
			Soal set = new MySoal ().createSoal (language);
			Assert.Equal (15, set.daftarSemuaSoal.Length);
			foreach (TingkatSoal tingkat in set.daftarSemuaSoal) {
				Assert.NotEmpty (tingkat.soal);
				foreach (ButirSoal soal in tingkat.soal) {
					// Every text field must be non-empty; a null would also fail.
					Assert.All (new[] { soal.isi_soal, soal.pilihanA, soal.pilihanB, soal.pilihanC, soal.pilihanD }, Assert.NotEmpty);
					Assert.Contains (soal.jawaban, new[] { "A", "B", "C", "D" });
				}
			}
		}
	}
}
