/*
 * Holds every player-facing text and money label as static strings: one constant per language,
 * plus one unsuffixed field per message that the panels read. Start reads LanguageSetting.language
 * once. It copies the matching language's constants, currency sign, top prize text, leaderboard
 * key and titikAman pair into those unsuffixed fields, so this component must have started in the
 * scene before any panel draws. The two restart methods do not use a cached field; they build
 * their text at call time from the same language setting.
 */
using UnityEngine;

public class DialogDictionary : MonoBehaviour {
	/// <summary>
	/// Currency sign for the chosen language. GameOver strips it from earn, so it must match the
	/// prefix used when earn is built.
	/// </summary>
	public static string currency;
	public static string maxWin;
	
	public static string leaderboard;
	
	/// <summary>
	/// Menu button labels kept per language; Start does not copy these into any shared field.
	/// </summary>
	public static string[] buttonEng = {"NEW GAME", "HIGH SCORE", "ABOUT", "EXIT"};
	public static string[] buttonIndo = {"MULAI", "SKOR TERTINGGI", "TENTANG KAMI", "KELUAR"};
	
	public static string gameoverDialogIndo = "Selamat! Anda mendapatkan";
	public static string gameoverDialogEng = "Congratulation! You got";
	public static string gameoverDialogGe = "Herzlichen Glückwunsch ! Sie bekommen";
	public static string gameoverDialogRu = "Поздравляем! вы получаете";
	public static string gameoverDialogFr = "Félicitations! vous obtenez";
	public static string gameoverDialogSp = "Enhorabuena, usted consiguió";
	public static string gameoverDialog;
	
	public static string exitDialogIndo = "Apakah anda ingin keluar dari permainan?";
	public static string exitDialogEng = "Do you want to exit the game?";
	public static string exitDialogGe = "Wollen Sie das Spiel zu beenden?";
	public static string exitDialogRu = "Хотите выйти из игры?";
	public static string exitDialogFr = "Voulez-vous quitter le jeu?";
	public static string exitDialogSp = "¿Quieres salir del juego";
	public static string exitDialog;
	
	public static string passDialogIndo = "Apakah anda ingin pass permainan?";
	public static string passDialogEng = "Do you want to pass the game?";
	public static string passDialogGe = "Wollen Sie das Spiel zu übergeben?";
	public static string passDialogRu = "Хотите пройти игру?";
	public static string passDialogFr = "Voulez-vous passer le jeu?";
	public static string passDialogSp = "¿Quieres pasar el juego";
	public static string passDialog;
	
	/// <summary>
	/// Each phone text ends with a space so that an answer can be appended straight after it.
	/// </summary>
	public static string phoneDialogIndo = "Saya rasa jawabannya ";
	public static string phoneDialogEng = "I think the answer is ";
	public static string phoneDialogGe = "Ich denke, die Antwort ist, ";
	public static string phoneDialogRu = "Я думаю, что ответ ";
	public static string phoneDialogFr = "Je pense que la réponse est ";
	public static string phoneDialogSp = "Creo que la respuesta es ";
	public static string phoneDialog;
	
	public static string wrongAnswerIndo = "Maaf, jawaban anda salah.";
	public static string wrongAnswerEng = "Sorry, your answer is incorrect.";
	public static string wrongAnswerGe = "Sorry, Ihre Antwort ist falsch.";
	public static string wrongAnswerRu = "К сожалению, ваш ответ неправильный.";
	public static string wrongAnswerFr = "Désolé, votre réponse est incorrecte.";
	public static string wrongAnswerSp = "Lo sentimos, su respuesta es incorrecta.";
	public static string wrongAnswerDialog;
	
	public static string timesUpDialogIndo = "Maaf, waktu habis. ";
	public static string timesUpDialogEng = "Sorry, time is up. ";
	public static string timesUpDialogGe = "Sorry, Zeit ist abgelaufen. ";
	public static string timesUpDialogRu = "К сожалению, время истекло. ";
	public static string timesUpDialogFr = "Désolé, temps imparti. ";
	public static string timesUpDialogSp = "Lo sentimos, el tiempo es de hasta. ";
	public static string timesUpDialog;
	
	/// <summary>
	/// Two prize labels per currency, at index 0 and 1. RestartPanel picks one by question number
	/// and may pass it to GameOver, whose parsing expects the currency sign followed by dot-grouped
	/// digits.
	/// </summary>
	public static string[] titikAmanIndo = {"Rp 1.000.000", "Rp 32.000.000"};
	public static string[] titikAmanEng = {"$ 1.000", "$ 32.000"};
	public static string[] titikAmanEuro = {"€ 1.000", "€ 32.000"};
	/// <summary>
	/// Assigned one of the three arrays above by reference, not as a copy, so changing an element
	/// through it changes that array for every language sharing it.
	/// </summary>
	public static string[] titikAman;
	
	/// <summary>
	/// Exactly one branch runs, chosen by exact, case-sensitive match. English and Russian share
	/// the dollar labels, while German, French and Spanish share the euro ones. If the name matches
	/// none of the six, every unsuffixed field keeps whatever it held before.
	/// </summary>
	void Start () {
		if(LanguageSetting.language.Equals("Indonesia"))
		{
			maxWin = "Rp 1.000.000.000";
			currency = "Rp";
			leaderboard = "LEADERBOARD_ID_INDONESIAN";
			gameoverDialog = gameoverDialogIndo;
			exitDialog = exitDialogIndo;
			passDialog = passDialogIndo;
			phoneDialog = phoneDialogIndo;
			timesUpDialog = timesUpDialogIndo;
			titikAman = titikAmanIndo;
			wrongAnswerDialog = wrongAnswerIndo;
		}
		else if(LanguageSetting.language.Equals("English"))
		{
			currency = "$";	
			maxWin = "$ 1.000.000";
			leaderboard = "LEADERBOARD_ID_ENGLISH";
			gameoverDialog = gameoverDialogEng;
			exitDialog = exitDialogEng;
			passDialog = passDialogEng;
			phoneDialog = phoneDialogEng;
			timesUpDialog = timesUpDialogEng;
			titikAman = titikAmanEng;
			wrongAnswerDialog = wrongAnswerEng;
		}
		else if(LanguageSetting.language.Equals("German"))
		{
			currency = "€";	
			maxWin = "€ 1.000.000";
			leaderboard = "LEADERBOARD_ID_GERMAN";
			titikAman = titikAmanEuro;
			gameoverDialog = gameoverDialogGe;
			exitDialog = exitDialogGe;
			passDialog = passDialogGe;
			phoneDialog = phoneDialogGe;
			timesUpDialog = timesUpDialogGe;
			wrongAnswerDialog = wrongAnswerGe;
		}
		else if(LanguageSetting.language.Equals("Russian"))
		{
			currency = "$";	
			maxWin = "$ 1.000.000";
			leaderboard = "LEADERBOARD_ID_RUSSIAN";
			titikAman = titikAmanEng;
			gameoverDialog = gameoverDialogRu;
			exitDialog = exitDialogRu;
			passDialog = passDialogRu;
			phoneDialog = phoneDialogRu;
			timesUpDialog = timesUpDialogRu;
			wrongAnswerDialog = wrongAnswerRu;
		}
		else if(LanguageSetting.language.Equals("French"))
		{
			currency = "€";	
			maxWin = "€ 1.000.000";
			leaderboard = "LEADERBOARD_ID_FRENCH";
			titikAman = titikAmanEuro;
			gameoverDialog = gameoverDialogFr;
			exitDialog = exitDialogFr;
			passDialog = passDialogFr;
			phoneDialog = phoneDialogFr;
			timesUpDialog = timesUpDialogFr;
			wrongAnswerDialog = wrongAnswerFr;
		}
		else if(LanguageSetting.language.Equals("Spanish"))
		{
			currency = "€";	
			maxWin = "€ 1.000.000";
			leaderboard = "LEADERBOARD_ID_SPANISH";
			titikAman = titikAmanEuro;
			gameoverDialog = gameoverDialogSp;
			exitDialog = exitDialogSp;
			passDialog = passDialogSp;
			phoneDialog = phoneDialogSp;
			timesUpDialog = timesUpDialogSp;
			wrongAnswerDialog = wrongAnswerSp;
		}
	}
	
	/// <summary>
	/// Appends a play-again question to details in the current language. The Indonesian text stays
	/// on one line, while the others start the question on a new line. For a language outside the
	/// six it returns an empty string, not details.
	/// </summary>
	public static string restartDialog(string details)
	{
		string messages = string.Empty;
		if(LanguageSetting.language.Equals("Indonesia"))
		{
			messages = details + " Ingin memulai game lagi? ";
		}
		else if(LanguageSetting.language.Equals("English"))
		{
			messages = details + " \nDo you want to play again? ";
		}
		else if(LanguageSetting.language.Equals("German"))
		{
			messages = details + " \nWollen Sie wieder zu spielen? ";
		}
		else if(LanguageSetting.language.Equals("Russian"))
		{
			messages = details + " \nХотите играть снова? ";
		}
		else if(LanguageSetting.language.Equals("French"))
		{
			messages = details + " \nRedémarrer le jeu? ";
		}
		else if(LanguageSetting.language.Equals("Spanish"))
		{
			messages = details + " \nReiniciar el juego? ";
		}
		return messages;
	}
	/// <summary>
	/// Works like restartDialog but puts the cash amount between details and the question. With
	/// English, details "Sorry, time is up. " and cash "$ 1.000", it returns "Sorry, time is up.
	/// Your cash is $ 1.000." followed by a line break and " Do you want to play again? ". Any
	/// other language name gives an empty string.
	/// </summary>
	public static string restartDialogWithCash(string details, string cash)
	{
		string messages = string.Empty;
		if(LanguageSetting.language.Equals("Indonesia"))
		{
			messages = details + " Cash anda "+cash+".\n Ingin memulai game lagi? ";
		}
		else if(LanguageSetting.language.Equals("English"))
		{
			messages = details + " Your cash is "+cash+".\n Do you want to play again? ";
		}
		else if(LanguageSetting.language.Equals("German"))
		{
			messages = details + " Ihr Geld ist "+cash+".\n Wollen Sie wieder zu spielen? ";
		}
		else if(LanguageSetting.language.Equals("Russian"))
		{
			messages = details + " Ваш наличные "+cash+".\n Хотите играть снова? ";
		}
		else if(LanguageSetting.language.Equals("French"))
		{
			messages = details + " Votre argent est "+cash+".\n Redémarrer le jeu? ";
		}
		else if(LanguageSetting.language.Equals("Spanish"))
		{
			messages = details + " Su dinero es "+cash+".\n Reiniciar el juego? ";
		}
		return messages;
	}
}
