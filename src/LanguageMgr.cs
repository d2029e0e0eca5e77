using System;
using UnityEngine;


/// <summary>
/// Holds every on-screen string as a public field; ChangeLanguage overwrites all of them at once,
/// so readers must fetch a field again after a switch to see the new text.
/// </summary>
public class LanguageMgr : MonoBehaviour
{
	/// <summary>
	/// Set by the first instance only, the one that survives scene changes.
	/// </summary>
	public static LanguageMgr _instance;

	/// <summary>
	/// Static, so it outlives scene loads; only the first instance ever created is marked to
	/// survive loading.
	/// </summary>
	private static bool created;


	public static LanguageMgr Instance
	{
		get
		{
			return _instance;
		}
	}

	/// <summary>
	/// Only the first instance claims _instance and calls DontDestroyOnLoad; later copies are
	/// destroyed with their scene.
	/// </summary>
	private void Awake()
	{
		if (!created)
		{
			_instance = this;
			DontDestroyOnLoad(this.gameObject);
			created = true;
		}
	}

	/// <summary>
	/// Assigns each string field for the chosen language. Any field a case leaves out keeps the
	/// text of the previous language, so a new field must be added to all five cases and to the
	/// field initialisers below.
	/// </summary>
	public void ChangeLanguage(LanguageType langType) {
		switch (langType) {
		case LanguageType.FRENCH: {
			#region FRENCH
				WELCOME = "Bienvenue";// fr
				ENJOYFREECOINS = "Nous vous offrons des jetons gratuits !";// fr
				USEONPRIZE = "Utilisez-les avec le Distributeur de prix, les Surclassements et les Recharges.";// fr
				HAVEFUN = "Amusez-vous bien !";// fr
				MOREGAMESTITLE = "Plus de jeux";//fr
				TUTORIAL1 = "Dispositif d'inclinaison pour sauter à gauche ou à droite.";// fr
				TUTORIAL2 = "Appuyez à gauche ou à droite pour sauter à gauche ou à droite";// fr
				TUTORIAL3 = "Atterrissez sur les plateformes pour sauter plus haut";// fr
				TUTORIAL4 = "Évitez ces gars-là";// fr
				TUTORIAL5 = "Collectez des jetons pour jouer au Distributeur de prix et acheter des power-ups";// fr
				TUTORIAL52 = "Utilisez des boutons pour utiliser des bonus magiques";//fr
				TUTORIAL6 = "Voyons jusqu'où vous pouvez arriver !";//fr
				PAUSE = "Pause";//fr
				SFX = "SFX";//fr
				MUSIC = "Musique";//fr
					SELECTWORLD = "Sélectionnez le monde";//fr
					RESULTS = "Résultats";//fr
					COLLECTED = "Collectés";// fr
					TOTAL = "Total";//fr
					// The {0} placeholder must stay in every translation, because callers fill it
					// with string.Format; a missing placeholder just drops the number, and a stray
					// extra one throws.
					NEEDMORE = "Il vous en faut {0} de plus";//fr
					FORPRIZEMACHINE = "pour le Distributeur de prix";//fr
					PLAYPRIZEMACHINE = "Jouer au Distributeur de prix";//fr
					BUYPOWERUPS = "Acheter plus de power-ups";//fr
					EACH = "Chacun";// fr
					EXIT = "Quitter";//fr
					PLAY = "Jouer";//fr
					NOTENOUGHCOINS = "Pas assez Jetons.";//fr
					NOTENOUGHCOINSTITLE = "Pas assez Jetons";//fr
					PURCHASEMORE = "Acheter des Jetons";//fr
					NOTENOUGH = "Pas assez pour le Distributeur de prix.";//fr
					PLAYEARNMORE = "Jouer pour gagner plus";//fr
					CODEENTRY = "Saisie de code";//fr
					ENTERCODEABOVE = "Saisir le code ci-dessus";//fr
					CODEINVALID = "Code invalide";//fr
					CHECKCODE = "Veuillez vérifier le code et réessayer";//fr
					CONGRATS = "Félicitations";//fr
					YOUHAVEUNLOCKED = "Vous avez débloqué le Bonhomme de neige";//fr
					ACTIVATENOW = "Activer maintenant?";// fr
					CODEHASREDEEMED = "Le code a déjà été utilisé";//fr
					TRYANOTHERCODE = "Veuillez essayer un autre code";//fr
					COINS = "Jetons";//fr
					LIVES = "Vies";// fr
					PREMIUM = "PRIME";// fr
					FULL = "PLEIN";// fr
					MOREFREELIVES = "Plus de vies libres demain";//fr
					// Trailing newline is kept in every language so the countdown value the caller
					// appends lands on its own line.
					NEXTLIFEIN = "VIES SUIVANTES\n";// fr
					MOREGAMES = "Essayez ces autres jeux sympas";//fr
					THANKSFORPLAYING = "Merci d'avoir joué";//fr
					GOPREMIUM = "Passer à la version Premium";//fr
					UNLIMITEDPLAY = "Jeu illimité";//fr
					// Built from COINS as it stands at this moment, so COINS must already hold the
					// French text; moving this line above the COINS assignment would mix in the
					// previous language's word.
					OUTOFLIVES = "Vous n'avez plus " + COINS;//fr
					BEST = "Meilleur";//fr
					SCORE = "SCORE";//fr
					// Leading space is needed because a count is placed in front of this text,
					// e.g. "5" + " Vies gratuits !".
					ENJOYFREELIVES = " Vies gratuits !";//fr
					PERPLAY = "Par jeu";//fr
					SETTINGS = "Paramètres";//fr
					FRIENDS = "Copains";//fr
					WORLD = "Monde"; // fr
					MAGIC = "Magie"; // fr
					REPLAY = "Rejouer"; // fr
					HOME = "Maison"; // fr
					RESUME = "Continuer"; // fr
					LANGUAGE = "Langue";//fr

					// poker
					VideoPoker = "Poker Vidéo";
					Deal = "Distribuer";
					// The embedded newline splits the label over two lines on the pay table
					// button; the other languages keep one too.
					PayTable = "Table des\npaiements";
					Hold = "Garder";
					Bet = "Pari";
					Balance = "Solde";
					CurrentBet = "Mise actuelle";
					JacksorBetter = "Valets ou mieux";
					TwoPairs = "Deux paires";
					ThreeofaKind = "Brelan";
					Straight = "Quinte";
					Flush = "Couleur";
					FullHouse = "Full";
					FourofaKind = "Carré";
					RoyalFlush = "Quinte royale";
					// The "100" here only matches whatever amount the poker code grants; changing
					// the grant does not update this text.
					donothaveenough = "Vous n'avez pas assez pour miser.\nVoici 100 $ de notre part !";
					PressDeal = "Appuyez sur Distribuer\npour commencer";
					TryAgain = "Réessayez";
				win = "GAIN";

				#endregion FRENCH
			}
			break;

		case LanguageType.GERMAN: {
				#region GERMAN
				WELCOME = "Willkommen";// ge
				ENJOYFREECOINS = "Freue Dich über kostenlose Münzen von uns!";// ge
				USEONPRIZE = "Verwende sie bei Prize Machine für Aktualisierungen und Ladungen.";// ge
				HAVEFUN = "Viel Vergnügen";// ge
				MOREGAMESTITLE = "Mehr Spiele";//ge

				TUTORIAL1 = "Neige das Gerät nach links oder rechts für Sprünge";// gr
				TUTORIAL2 = "Drücke links oder rechts, um zu springen";// gr
				TUTORIAL3 = "Lande auf Plattformen, um höher zu springen";// gr
				TUTORIAL4 = "Vermeide diese Typen";// gr
				TUTORIAL5 = "Sammle Münzen, um an der Prize Machine zu spielen und Power Ups zu kaufen";// gr
				TUTORIAL52 = "Verwenden Sie die Schaltflächen, um magische Powerups zu verwenden";//gr
				TUTORIAL6 = "Versuche so hoch wie möglich zu kommen!";//gr

				PAUSE = "Pause";//gr
				SFX = "SFX";//gr
				MUSIC = "Musik";//gr
				SELECTWORLD = "Wählen Sie Welt";//gr
				RESULTS = "Ergebnisse";//gr
				COLLECTED = "Sammlung";// gr
				TOTAL = "Insgesamt";//gr
				NEEDMORE = "Du brauchst noch {0}";//gr
				FORPRIZEMACHINE = "für die Prize Machine";//gr
				PLAYPRIZEMACHINE ="der Prize Machine zu spielen";//gr
				BUYPOWERUPS = "Kaufe mehr Power Ups";//gr
				EACH = "Je";// gr
				EXIT = "Spiel verlassen";//gr
				PLAY = "Spiel starten";//gr
				NOTENOUGHCOINS = "Nicht genug Münzen.";//gr
				NOTENOUGHCOINSTITLE = "Nicht genug Münzen";//gr
				PURCHASEMORE = "Weitere Münzen kaufen";//gr
				NOTENOUGH = "Nicht genug für die Prize Machine.";//gr
				PLAYEARNMORE = "Spiel, um mehr zu verdienen";//gr
				CODEENTRY = "Code-Eingabe";//gr
				ENTERCODEABOVE = "Gebe obengenannten Code ein";//gr
				CODEINVALID = "Code ungültig";//gr
				CHECKCODE = "Bitte überprüfe den Code und versuche es noch einmal";//gr
				CONGRATS = "Herzlichen Glückwunsch";//gr
				YOUHAVEUNLOCKED = "Du hast den Snowman entschlüsselt";//gr
				ACTIVATENOW = "Jetzt aktivieren?";// gr
				CODEHASREDEEMED = "Der Code wurde bereits eingelöst";//gr
				TRYANOTHERCODE = "Bitte versuche es mit einem anderen Code";//gr
				COINS = "Münzen";// gr
				LIVES = "Leben";// gr
				PREMIUM = "PRÄMIE";// gr
				FULL = "VOLL";// gr
				MOREFREELIVES = "Morgen gibt es mehr freie Leben";//gr
				NEXTLIFEIN = "NÄCHSTE LEBT IN\n";// gr
				MOREGAMES = "Probieren Sie diese anderen coolen Spiele aus";//gr
				THANKSFORPLAYING = "Danke fürs Spielen";//gr
				GOPREMIUM = "Premium werden";//gr
				UNLIMITEDPLAY = "Unbegrenzte Spiele";//gr
				// Same dependency as the French case: COINS is assigned a few lines above, so this
				// picks up the German word.
				OUTOFLIVES = "Sie haben keine " + COINS;//gr
				BEST = "Bestzeit";//gr
				SCORE = "Ergebnis";//gr
				ENJOYFREELIVES = " Leben von uns!";//gr
				PERPLAY = "Pro Spiel";//gr
				SETTINGS = "Einstellungen";//gr
				FRIENDS = "Freunde";//gr
				WORLD = "Welt";
				MAGIC = "Magie";//gr
				REPLAY = "Wiederholung";//gr
				HOME = "Zuhause"; // gr
				RESUME ="Fortsetzen";//gr
				LANGUAGE = "Sprache"; // gr

					// poker
					VideoPoker = "Video-Poker";
					Deal = "Geben";
					PayTable = "Auszahlungs\ntabelle";
					Hold = "Halten";
					Bet = "Einsatz";
					Balance = "Kontostand";
					CurrentBet = "Aktueller Einsatz";
					JacksorBetter = "Jacks or Better";
					TwoPairs = "Zwei Paare";
					ThreeofaKind = "Drilling";
					Straight = "Straight";
					Flush = "Flush";
					FullHouse = "Full House";
					FourofaKind = "Vierling";
					RoyalFlush = "Royal Flush";
					donothaveenough = "Sie haben nicht genug, um einen Einsatz zu setzen.\nHier sind $100 von uns!";
					PressDeal = "Drücken Sie\nGeben";
					TryAgain = "Versuchen Sie es erneut";
				win = "SIEG";

				#endregion GERMAN
			}
			break;
		case LanguageType.PORT: {
				#region PORTUGUESE
				WELCOME = "Bem-vindo"; // po
				ENJOYFREECOINS = "Use algumas moedas grátis connosco!"; // po
				USEONPRIZE = "Use-as em Máquina de Prémios, Upgrades e Recargas.";// po
				HAVEFUN ="Divirta-se";// po
				MOREGAMESTITLE = "Mais Jogos"; // po

				TUTORIAL1 = "Incline o dispositivo para saltar para a esquerda ou para a direita";
				TUTORIAL2 = "Pressione Esquerda ou Direita para saltar para a esquerda ou para a direita";
				TUTORIAL3 = "Aterre em plataformas para saltar mais alto";
				TUTORIAL4 = "Evite estes tipos";
				TUTORIAL5 = "Apanhe moedas para jogar Máquina de Préemios e comprar power-ups";
				TUTORIAL52 = "Use botões para usar upgrades mágicos"; // po
				TUTORIAL6 = "Veja o quão alto consegue chegar!";

				PAUSE = "Pausa";//po
				SFX = "SFX";//po
				MUSIC = "Música";//po
					SELECTWORLD = "Selecione o mundo";//po
					RESULTS = "Resultados";//po
					COLLECTED = "Recolhido"; // po
					TOTAL = "Total";//po
					NEEDMORE = "Precisa de mais {0}";//po
					FORPRIZEMACHINE = "para a Máquina de Prémios";//po
					PLAYPRIZEMACHINE = "Jogar Máquina de Préemios";//po
					BUYPOWERUPS = "Compre mais power-ups";//po
					EACH = "Cada";// po
					EXIT = "Saída";//po
					PLAY = "Jogar";//po
					NOTENOUGHCOINS = "Insuficiente Moedas.";//po
					NOTENOUGHCOINSTITLE = "Insuficiente Moedas";//po
					PURCHASEMORE = "Comprar Moedas";//po
					NOTENOUGH = "Insuficiente para a Máquina de Prémios.";//po
					PLAYEARNMORE = "Jogue para ganhar mais";//po
					CODEENTRY = "Entrada de código";//po
					ENTERCODEABOVE = "Introduza o código em cima";//po
					CODEINVALID = "Código inválido";//po
					CHECKCODE = "Verifique o código e tente novamente";//po
					CONGRATS = "Parabéns";//po
					YOUHAVEUNLOCKED = "Desbloqueou o Boneco de Neve";//po
					ACTIVATENOW = "Ative agora?";//po
					CODEHASREDEEMED = "O código já foi resgatado";//po
					TRYANOTHERCODE = "Experimente outro código";//po
					COINS = "Moedas"; // po
					LIVES = "Vidas"; // po
					PREMIUM = "PRÊMIO";//po
					FULL = "CHEIO";//po
					MOREFREELIVES = "Mais vidas livres amanhã";//po
					NEXTLIFEIN = "PRÓXIMAS VIDAS EM\n";//po
					MOREGAMES = "Experimente estes outros jogos divertidos";//po
					THANKSFORPLAYING = "Obrigado por jogar";//po
					GOPREMIUM = "Passar a Premium";//po
					UNLIMITEDPLAY = "Jogo ilimitado";//po
					// Depends on COINS being set earlier in this case, as in the other languages.
					OUTOFLIVES = "Já não tem " + COINS;//po
					BEST = "Recorde";//po
					SCORE = "Pontos";//po
					ENJOYFREELIVES = " Vidas grátis connosco!";//po
					PERPLAY = "Por jogo";//po
					SETTINGS = "Configurações";//po
					FRIENDS = "Amigos";//po
					WORLD = "Mundo"; // po
					MAGIC = "Magia"; // po
					REPLAY = "Repetir"; // po
					HOME = "Origem"; // po
					RESUME = "Continuar"; // po
					LANGUAGE ="Língua";//po


					// poker
					VideoPoker = "Video Poker";
					Deal = "Dar";
					PayTable = "Pagar\nà Mesa";
					Hold = "Hold";
					Bet = "Aposta";
					Balance = "Saldo";
					CurrentBet = "Aposta Atual";
					JacksorBetter = "Jacks or Better";
					TwoPairs = "Dois Pares";
					ThreeofaKind = "Trio";
					Straight = "Straight";
					Flush = "Flush";
					FullHouse = "Full House";
					FourofaKind = "Four of a Kind";
					RoyalFlush = "Royal Flush";
					donothaveenough = "Não tem o suficiente para fazer uma aposta.\nAqui tem $100!";
					PressDeal = "Imprensa Dar";
					TryAgain = "Tente novamente";
				win = "GANHAR";

				#endregion PORTUGUESE

			}
			break;
		case LanguageType.SPANISH:{
				#region SPANISH
				WELCOME = "Bienvenido";// es
				ENJOYFREECOINS = "¡Disfruta de las fichas que te regalamos!";// es
				USEONPRIZE = "Puedes utilizarlas en la máquina de premios, mejoras y recargas.";// es
				HAVEFUN = "Diviértete";// es
				MOREGAMESTITLE = "Más juegos"; // es

				TUTORIAL1 = "Dispositivo basculante para saltar a izquierda o derecha";
				TUTORIAL2 = "Presiona izquierda o derecha para saltar a izquierda o derecha";
				TUTORIAL3 = "Cae en plataformas para saltar más alto";
				TUTORIAL4 = "Evita a estos tipos";
				TUTORIAL5 = "Reúne monedas para jugar a la máquina de premios y comprar potenciadores";
				TUTORIAL52 = "Usar botones para usar potenciadores mágicos";// es
				TUTORIAL6 = "¡A ver hasta qué altura puedes llegar!";

				PAUSE = "Pausa";//es
				SFX = "SFX";//es
				MUSIC = "Música";//es
					SELECTWORLD = "Seleccione mundo";//es
					RESULTS = "Resultados";//es
					COLLECTED = "Obtenidos";// es
					TOTAL = "Total";//es
					NEEDMORE = "Necesitas {0} más";//es
					FORPRIZEMACHINE = "para la máquina de premios";//es
					PLAYPRIZEMACHINE = "Jugar a la máquina de premios";//es
					BUYPOWERUPS = "Compra más potenciadores";//es
					EACH = "Cada uno";// es
					EXIT = "Salir";//es
					PLAY = "Jugar";//es
					NOTENOUGHCOINS = "No tienes suficientes fichas.";//es
					NOTENOUGHCOINSTITLE = "No tienes suficientes fichas";//es
					PURCHASEMORE = "Compra fichas";//es
					NOTENOUGH = "No tienes suficientes fichas para la máquina de premios";//es
					PLAYEARNMORE = "Juega para ganar más";//es
					CODEENTRY = "Entrada con código";//es
					ENTERCODEABOVE = "Introduce el código de arriba";//es
					CODEINVALID = "El código no es válido";//es
					CHECKCODE = "Revisa el código y vuelve a intentarlo";//es
					CONGRATS = "Felicidades";//es
					YOUHAVEUNLOCKED = "Has desbloqueado el Hombre de las Nieves";//es
					ACTIVATENOW = "¿Activar ahora?";// es
					CODEHASREDEEMED = "Este código ya se ha canjeado";//es
					TRYANOTHERCODE = "Prueba con otro código";//es
					COINS = "Fichas"; // es
					LIVES = "Vidas"; // es
					PREMIUM = "PRIMA";// es
					FULL = "LLENO";// es
					MOREFREELIVES = "Más vidas libres mañana";//es
					NEXTLIFEIN = "SIGUIENTE VIVE EN\n";// es
					MOREGAMES = "Prueba estos otros juegos geniales";//es
					THANKSFORPLAYING = "Gracias Por Jugar";//es
					GOPREMIUM = "Pásate a Premium";//es
					UNLIMITEDPLAY = "Juego ilimitado";//es
					// Depends on COINS being set earlier in this case, as in the other languages.
					OUTOFLIVES = "No tienes más " + COINS;//es
					BEST = "Mejor";//es
					SCORE = "Puntos";//es
					ENJOYFREELIVES = " Vidas que te regalamos!";//es
					PERPLAY = "Por juego";//es
					SETTINGS = "Configuraciones";//es
					FRIENDS = "Amigos";//es
					WORLD = "Mundo";
					MAGIC = "Magia";//es
					REPLAY = "Repetición";//es
					HOME = "Hogar"; // es
					RESUME = "Seguir";//es
					LANGUAGE = "Idioma"; // es

					// poker
					VideoPoker = "Vídeo Póker";
					Deal = "Acuerdo";
					PayTable = "Tabla\nde pago";
					Hold = "Mantener";
					Bet = "Apuesta";
					Balance = "Balance";
					CurrentBet = "Apuesta actual";
					JacksorBetter = "Jotas o Mejor";
					TwoPairs = "Dos pares";
					ThreeofaKind = "Tres del mismo palo";
					Straight = "Escalera";
					Flush = "Color";
					FullHouse = "Lleno total";
					FourofaKind = "Cuatro del mismo palo";
					RoyalFlush = "Escalera Royal";
					donothaveenough = "No tienes suficiente para hacer una apuesta.\n¡Aquí tienes $100 de nuestra parte!";
					PressDeal = "Presione Acuerdo\npara comenzar";
					TryAgain = "Intenta nuevamente";
				win = "GANAR";

				#endregion SPANISH
			}
			break;



		// Any value outside the enum, such as a stored int from a newer build, also falls through
		// to English here.
		case LanguageType.ENGLISH:
		default: {
				#region ENGLISH
			WELCOME = "Welcome";// en
				ENJOYFREECOINS = "Enjoy some free coins on us!";// en
				USEONPRIZE = "Use them on Prize Machine, Upgrades, and Recharges.";// en
				HAVEFUN = "Have fun";// en
				MOREGAMESTITLE = "More Games"; // en

				TUTORIAL1 = "Tilt Device to Jump Left or Right";
				TUTORIAL2 = "Press Left or Right to Jump Left or Right";
				TUTORIAL3 = "Land on Platforms to Jump Higher";
				TUTORIAL4 ="Avoid These Guys";
				TUTORIAL5 = "Collect Coins to Play Prize Machine and Buy Power Ups";
				TUTORIAL52 = "Use Buttons to Use Magical Powerups";// en
				TUTORIAL6 = "See how high you can get!";

				PAUSE = "Pause";// en
				SFX = "SFX";// en
				MUSIC = "Music";// en
					SELECTWORLD = "Select World";// en
					RESULTS = "GAME OVER";// en
					COLLECTED = "Collected";// en
					TOTAL = "Total";// en
					NEEDMORE = "Need {0} More";// en
					FORPRIZEMACHINE = "for Prize Machine";// en
					PLAYPRIZEMACHINE = "Play Prize Machine";// en
					BUYPOWERUPS = "Buy More Power Ups";// en
					EACH = "Each";// en
					EXIT = "Exit";// en
					PLAY = "Play";// en
					NOTENOUGHCOINS = "Sorry,\nYou do not have enough coins.";// en
					NOTENOUGHCOINSTITLE = "NOT ENOUGH COINS";// en
					PURCHASEMORE = "Would you like to\npurchase more?";// en
					NOTENOUGH = "Not enough for Prize Machine.";// en
					PLAYEARNMORE = "Play to earn More";// en
					CODEENTRY = "Code Entry";// en
					ENTERCODEABOVE = "Enter Code Above";// en
					CODEINVALID = "Code Invalid";// en
					CHECKCODE = "Please Check the code and try again";// en
					CONGRATS = "Congratulations";// en
					YOUHAVEUNLOCKED = "You WON!";// en
					ACTIVATENOW = "Activate Now?";// en
					CODEHASREDEEMED = "Code has already been redeemed";// en
					TRYANOTHERCODE = "Please try another code";// en
					COINS = "Coins"; // en
					LIVES = "Lives"; // en
					PREMIUM = "PREMIUM";// en
					FULL = "FULL";// en
					MOREFREELIVES = "More Free Lives Tomorrow";// en
					NEXTLIFEIN = "NEXT LIVES IN\n";// en
					MOREGAMES = "Try these other Cool Games";// en
					THANKSFORPLAYING = "Thanks For Playing";// en
					GOPREMIUM = "Go Premium";// en
					UNLIMITEDPLAY = "Unlimited Play";// en
					// Relies on COINS having just been set to "Coins", so the result is "Out Of
					// Coins". At startup, before any call to ChangeLanguage, the initialiser below
					// gives "Out Of " and COINS is "Credits".
					OUTOFLIVES = "Out Of " + COINS;// en
					BEST = "HIGH";// en
					SCORE = "SCORE";// en
					ENJOYFREELIVES = " Lives on us!";// en
					PERPLAY = "Per Play";// en
					SETTINGS = "Settings";// en
					FRIENDS = "Friends";// en
					WORLD = "World";
					MAGIC = "Magic";// en
					REPLAY = "Replay";// en
					HOME = "Home";// en
					RESUME = "Resume";// en
					LANGUAGE = "LANGUAGES"; // en

				// poker
				VideoPoker = "Video Poker";
				Deal = "Deal";
				PayTable = "Pay\nTable";
				Hold = "Hold";
				Bet = "Bet";
				Balance = "Balance";
				CurrentBet = "Current Bet";
				JacksorBetter = "Jacks or Better";
				TwoPairs = "Two Pairs";
				ThreeofaKind = "Three of a Kind";
				Straight = "Straight";
				Flush = "Flush";
				FullHouse = "Full House";
				FourofaKind = "Four of a Kind";
				RoyalFlush = "Royal Flush";
				donothaveenough = "You do not have enough to make a bet.\nHere is $100 from us!";
				PressDeal = "Press Deal To Start";
				TryAgain = "Try Again";
				win = "WIN";
				#endregion ENGLISH
			}
			break;
		}
	} 
 
	/// <summary>
	/// The int values are part of the contract if a language is stored or passed as a number, so
	/// existing values must not be renumbered; append new languages instead.
	/// </summary>
	public enum LanguageType : int
    {
        ENGLISH = 0,
        FRENCH = 1,
        GERMAN = 2,
        PORT = 3,
        SPANISH = 4,
    };

	// msg
	[NonSerialized]
	public string 
		WELCOME = "Welcome",// en
		ENJOYFREECOINS = "Enjoy some free coins on us!",// en
		USEONPRIZE = "Use them on Prize Machine, Upgrades, and Recharges.",// en
		HAVEFUN = "Have fun",// en
		MOREGAMESTITLE = "More Games",// en

		TUTORIAL1 = "Tilt Device to Jump Left or Right",// en
		TUTORIAL2 = "Press Left or Right to Jump Left or Right",// en
		TUTORIAL3 = "Land on Platforms to Jump Higher",// en
		TUTORIAL4 = "Avoid These Guys",// en
		TUTORIAL5 = "Collect Coins to Play Prize Machine and Buy Power Ups",// en
		TUTORIAL52 = "Use Buttons to Use Magical Powerups",// en
		TUTORIAL6 = "See how high you can get!",// en

		PAUSE = "Pause",// en
		SFX = "SFX",// en
		MUSIC = "Music",// en
		SELECTWORLD = "Select World",// en
		RESULTS = "GAME OVER",// en
		COLLECTED = "Collected",// en
		TOTAL = "Total",// en
		NEEDMORE = "Need {0} More",// en
		FORPRIZEMACHINE = "for Prize Machine",// en
		BUYPOWERUPS = "Buy More Power Ups",// en
		EACH = "Each",// en
		EXIT = "Exit",// en
		PLAY = "Play",// en
		NOTENOUGH = "Not enough for Prize Machine.",// en
		PLAYEARNMORE = "Play to earn More",// en
		CODEENTRY = "Code Entry",// en
		ENTERCODEABOVE = "Enter Code Above",// en
		CODEINVALID = "Code Invalid",// en
		CHECKCODE = "Please Check the code and try again",// en
		CONGRATS = "Congratulations",// en
		YOUHAVEUNLOCKED = "You WON!",// en
		ACTIVATENOW = "Activate Now?",// en
		CODEHASREDEEMED = "Code has already been redeemed",// en
		TRYANOTHERCODE = "Please try another code",// en
		COINS = "Credits",  // en
						LIVES = "Lives",  // en
		PREMIUM = "PREMIUM",// en
		FULL = "FULL",// en
		MOREFREELIVES = "More Free Lives Tomorrow",// en
		NEXTLIFEIN = "NEXT LIVES IN\n",// en
		MOREGAMES = "Try these other Cool Games",// en
		THANKSFORPLAYING = "Thanks For Playing",// en
		GOPREMIUM = "Go Premium",// en
		UNLIMITEDPLAY = "Unlimited Play",// en
		OUTOFLIVES = "Out Of ",// en
		BEST = "Best",// en
		SCORE = "SCORE",// en
		PLAYPRIZEMACHINE ="Play Prize Machine",// en
		NOTENOUGHCOINS = "Sorry,\nYou do not have enough coins.",// en
		NOTENOUGHCOINSTITLE = "NOT ENOUGH COINS",// en
		PURCHASEMORE = "Would you like to\npurchase more?",// en
		ENJOYFREELIVES = " Lives on us!",// en
		PERPLAY = "Per Play",// en
		SETTINGS = "Settings",// en
		FRIENDS = "Friends",// en
		WORLD = "World",// en
		MAGIC = "Magic",// en
		REPLAY = "Replay",// en
		HOME = "Home",// en
		RESUME = "Resume",// en
		LANGUAGE = "LANGUAGES",// en
            VideoPoker = "Video Poker",// en
            Deal = "Deal",// en
            PayTable = "Pay\nTable",// en
            Hold = "Hold",// en
            Bet = "Bet",// en
            Balance = "Balance",// en
            CurrentBet = "Current Bet",// en
            JacksorBetter = "Jacks or Better",// en
            TwoPairs = "Two Pairs",// en
            ThreeofaKind = "Three of a Kind",// en
            Straight = "Straight",// en
            Flush = "Flush",// en
            FullHouse = "Full House",// en
            FourofaKind = "Four of a Kind",// en
            RoyalFlush = "Royal Flush",// en
		donothaveenough = "You do not have enough to make a bet.\nHere is $100 from us!",// en
		PressDeal = "Press Deal To Start",// en
		TryAgain = "Try Again",// en
		win = "WIN"; // en
}
