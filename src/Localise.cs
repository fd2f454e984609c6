/*
 * Chooses the game's display language once per frame and publishes every player-facing string
 * through public static fields that other components, such as GetText and GetText3D, copy from.
 * Update reads the language and language ID from PreciseLocale, or takes both from the Inspector's
 * TestLanguage when Testing is on. It then runs a chain of independent checks, each of which
 * overwrites all the strings and WhichImage for one language. Eight languages are matched on
 * Language and three on the shortened LanguageID. If nothing matches, English is written and
 * Language is set to en, and nothing is cached, so the whole chain reruns every frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class Localise : MonoBehaviour
{
	/// <summary>
	/// Short language code that the chain compares against, rewritten every frame from
	/// PreciseLocale or from TestLanguage. It is static, so every instance of this component shares
	/// it, and the fallback block can replace an unmatched value with en until the next frame.
	/// </summary>
	public static string Language;
	/// <summary>
	/// Holds the locale ID cut to at most seven characters. Only the pt_BR, zh_Hans and zh_Hant
	/// checks test it, which lets those three be told apart by more than the bare language code.
	/// </summary>
	public static string LanguageID;              //pt-BR exception

	/// <summary>
	/// Length of the raw ID read this frame, kept in a public field so it shows in the Inspector.
	/// It decides whether the ID is cut.
	/// </summary>
	public int StringLength;
	/// <summary>
	/// Choices offered to TestLanguage. Each name is the exact string written into both Language
	/// and LanguageID when Testing is on, and the order matches the WhichImage indices 0 to 10 that
	/// the branches assign.
	/// </summary>
	public enum State
	{
		en, de, fr, it, es, pt_BR, ru, zh_Hans, zh_Hant, ko, ja
	}

	public State TestLanguage;

	/// <summary>
	/// When true, the device locale is ignored and TestLanguage decides every frame. The device ID
	/// is still read into oldString and newString.
	/// </summary>
	public bool Testing;

	/// <summary>
	/// newString holds the ID after the seven-character cut and oldString holds the raw ID from
	/// PreciseLocale; both are rewritten each frame.
	/// </summary>
	public string newString = string.Empty;
	public string oldString = string.Empty;

	/// <summary>
	/// Index of the active language, set beside the strings: en 0, de 1, fr 2, it 3, es 4, pt_BR 5,
	/// ru 6, zh_Hans 7, zh_Hant 8, ko 9, ja 10, and 0 again for the fallback.
	/// </summary>
	public static int WhichImage;

	//Text Start
	public static string Welcome = "Welcome to";
	/// <summary>
	/// The static initializers hold English, so code that reads a string before this component's
	/// first Update gets English text.
	/// </summary>
	public static string TapHold = "Tap & hold the screen\n where you want to aim the hoop";
	public static string LiftFinger = "Lift your finger at your chosen power\n to shoot the hoop";
	public static string TooSoon = "Too Soon - Hold Screen";
	public static string LimitedHoops = "You have a limited amount\n of hoops per level\n keep an eye on the hoop counter";
	public static string TapContinue = "Tap to continue";
	public static string GetOverPoles = "Get the hoops to land\n over the red poles";
	public static string BadLuckTryAgain = "Bad Luck \n\nyou'll need to try that again";
	public static string WellDoneReady = "Well Done! \n\nYou are ready to begin";
	public static string Tutorial = "Tutorial";
	public static string Select = "Select";
	public static string BuyAll = "Buy All";
	public static string Selected = "Selected";
	public static string DragMove = "DRAG TO MOVE";
	public static string LevelFailed = "Level Failed";
	public static string KeepTrying = "Bad luck - keep trying";
	public static string LevelComplete = "Level Complete";
	public static string NextGift = "Next Gift";
	public static string Skip = "Skip";
	public static string SkipTokens = "Skip Tokens";
	public static string SkipThisLevel = "Skip this level?";
	public static string SkipsRequired = "5 skip tokens required";
	public static string GetAToken = "Get a token";
	public static string VideoRestart = "Watch a video to restart\n with an extra hoop?";
	//TextFinish

    void Update()
    {

		// Assumes PreciseLocale returns a non-null string. Otherwise the Length read that follows
		// throws before any string is set.
		oldString = PreciseLocale.GetLanguageID();
		StringLength = oldString.Length;

		// Cuts the ID to its first seven characters. zh_Hans and zh_Hant are exactly seven long,
		// so an ID beginning with either still equals the branch test after the cut. A
		// five-character ID such as pt_BR is kept whole, and an ID of exactly seven passes through
		// Substring(0, 7) unchanged.
		if (StringLength >= 7)
		{newString = oldString.Substring(0, 7);}
		else
		{ newString = oldString;}

		// Normal path: both statics come from the device each frame, overwriting any en that the
		// fallback wrote on the previous frame.
		if (!Testing)
		{Language = PreciseLocale.GetLanguage();
		LanguageID = newString;
		}

		// Writes the same string into Language and LanguageID, so every TestLanguage value meets
		// exactly one branch below and the English fallback never fires while testing.
		if (Testing)
		{

			if (TestLanguage == Localise.State.en)
			{ Language = "en"; LanguageID = "en"; }
			if (TestLanguage == Localise.State.de)
			{ Language = "de"; LanguageID = "de"; }
			if (TestLanguage == Localise.State.fr)
			{ Language = "fr"; LanguageID = "fr"; }
			if (TestLanguage == Localise.State.it)
			{ Language = "it"; LanguageID = "it"; }
			if (TestLanguage == Localise.State.es)
			{ Language = "es"; LanguageID = "es"; }
			// pt_BR keeps its underscore in both values because the Portuguese branch tests
			// LanguageID against this exact spelling.
			if (TestLanguage == Localise.State.pt_BR)
			{ Language = "pt_BR"; LanguageID = "pt_BR"; }
			if (TestLanguage == Localise.State.ru)
			{ Language = "ru"; LanguageID = "ru"; }
			if (TestLanguage == Localise.State.zh_Hans)
			{ Language = "zh_Hans"; LanguageID = "zh_Hans"; }
			if (TestLanguage == Localise.State.zh_Hant)
			{ Language = "zh_Hant"; LanguageID = "zh_Hant"; }
			if (TestLanguage == Localise.State.ko)
			{ Language = "ko"; LanguageID = "ko"; }
			if (TestLanguage == Localise.State.ja)
			{ Language = "ja"; LanguageID = "ja"; }

		}

		//TextStart


		if (Language == "en")
		{
			//ENGLISH

			Welcome = "Welcome to";
			TapHold = "Tap & hold the screen \n where you want to aim the hoop";
			LiftFinger = "Lift your finger at your chosen power\n to shoot the hoop";
			TooSoon = "Too Soon - Hold Screen";
			LimitedHoops = "You have a limited amount\n of hoops per level\n keep an eye on the hoop counter";
			TapContinue = "Tap to continue";
			GetOverPoles = "Get the hoops to land\n over the red poles";
			BadLuckTryAgain = "Bad Luck\n\n you'll need to try that again";
			WellDoneReady = "Well Done! \n\nYou are ready to begin";
			Tutorial = "Tutorial";
			Select = "Select";
			BuyAll = "Buy All";
			Selected = "Selected";
			DragMove = "DRAG TO MOVE";
			LevelFailed = "Level Failed";
			KeepTrying = "Bad luck - keep trying";
			LevelComplete = "Level Complete";
			NextGift = "Next Gift";
			Skip = "Skip";
			SkipTokens = "Skip Tokens";
			SkipThisLevel = "Skip this level?";
			SkipsRequired = "5 skip tokens required";
			GetAToken = "Get a token";
			VideoRestart = "Watch a video to restart\n with an extra hoop?";

			// Each language block ends by setting WhichImage, so the index changes together with
			// the strings just written.
			WhichImage = 0;
		}
		// The checks are separate ifs rather than an else chain. If a device reports values that
		// match more than one test, every matching block runs, and the last one in this order
		// decides the strings and WhichImage.
		if (Language == "de")
		{
			//GERMAN

			Welcome = "Willkommen zu";
			TapHold = "Tippen und halten Sie den Bildschirm,\n auf den Sie den Rahmen richten möchten";
			LiftFinger = "Hebe deinen Finger auf deine gewählte Kraft,\n um den Reifen zu schießen";
			TooSoon = "Zu früh - Bildschirm halten";
			LimitedHoops = "Sie haben eine begrenzte Anzahl\n von Reifen pro Ebene,\n halten Sie den Reifenzähler im Auge";
			TapContinue = "Tippen Sie, um fortzufahren";
			GetOverPoles = "Holen Sie sich die Reifen\n über den roten Polen landen";
			BadLuckTryAgain = "Pech, \n\ndu musst das nochmal versuchen";
			WellDoneReady = "Gut gemacht! \n\nDu bist bereit zu beginnen";
			Tutorial = "Tutorial";
			Select = "Wählen";
			BuyAll = "Alles kaufen";
			Selected = "Ausgewählt";
			DragMove = "ZIEHEN ZUM BEWEGEN";
			LevelFailed = "Level gescheitert";
			KeepTrying = "Pech - weiter versuchen";
			LevelComplete = "Level geschafft";
			NextGift = "Nächstes Geschenk";
			Skip = "Überspringen";
			SkipTokens = "Token überspringen";
			SkipThisLevel = "Diesen Level überspringen?";
			SkipsRequired = "5 Skip-Token erforderlich";
			GetAToken = "Holen Sie sich ein Token";
			VideoRestart = "Sehen Sie sich ein Video an,\n um mit einem zusätzlichen Reifen neu zu starten?";

			WhichImage = 1;
		}
		if (Language == "fr")
		{
			//FRENCH

			Welcome = "Bienvenue à";
			TapHold = "Appuyez et maintenez l'écran\n à l'endroit où vous souhaitez viser le cerceau";
			LiftFinger = "Soulevez votre doigt à la puissance de votre\n choix pour tirer le cerceau";
			TooSoon = "Too Soon - Tenir l'écran";
			LimitedHoops = "Vous avez un nombre limité de cerceaux\n par niveau gardez un oeil\n sur le compteur de cerceau";
			TapContinue = "Appuyez pour continuer";
			GetOverPoles = "Obtenez les cerceaux pour\n atterrir sur les pôles rouges";
			BadLuckTryAgain = "Malchance,\n\n vous aurez besoin d'essayer à nouveau";
			WellDoneReady = "Bien joué! \n\nVous êtes prêt à commencer";
			Tutorial = "Didacticiel";
			Select = "Sélectionner";
			BuyAll = "Tout acheter";
			Selected = "Choisi";
			DragMove = "GLISSER POUR DÉPLACER";
			LevelFailed = "Niveau échoué";
			KeepTrying = "Pas de chance - continuez à essayer";
			LevelComplete = "Niveau complet";
			NextGift = "Cadeau suivant";
			Skip = "Sauter";
			SkipTokens = "Ignorer les jetons";
			SkipThisLevel = "Passer ce niveau?";
			SkipsRequired = "5 jetons requis";
			GetAToken = "Obtenez un jeton";
			VideoRestart = "Regarder une vidéo pour redémarrer\n avec un cerceau supplémentaire?";

			WhichImage = 2;
		}
		if (Language == "it")
		{
			//ITALIAN

			Welcome = "Benvenuto a";
			TapHold = "Tocca e tieni premuto lo schermo\n in cui si desidera mirare il cerchio";
			LiftFinger = "Sollevare il dito al potere scelto\n per sparare il cerchio";
			TooSoon = "Troppo Presto - Schermo Hold";
			LimitedHoops = "Hai un numero limitato\n di cerchi per livello tenere\n d'occhio il contatore di cerchio";
			TapContinue = "Tocca per continuare";
			GetOverPoles = "Prendi i cerchi per sbarcare\n sopra i pali rossi";
			BadLuckTryAgain = "Per fortuna,\n\n dovrai provarlo ancora";
			WellDoneReady = "Ben fatto! \n\nSei pronto per iniziare";
			Tutorial = "lezione";
			Select = "Selezionare";
			BuyAll = "Compra tutto";
			Selected = "Selezionato";
			DragMove = "TRASCINA PER SPOSTARE";
			LevelFailed = "Livello fallito";
			KeepTrying = "Buona fortuna - continua a provare";
			LevelComplete = "Livello completato";
			NextGift = "Prossimo regalo";
			Skip = "Salta";
			SkipTokens = "Salta i token";
			SkipThisLevel = "Salta questo livello?";
			SkipsRequired = "Sono necessari 5 segnalini di salto";
			GetAToken = "Ottieni un token";
			VideoRestart = "Guarda un video per riavviare\n con un cerchio aggiuntivo?";

			WhichImage = 3;
		}
		if (Language == "es")
		{
			//SPANISH

			Welcome = "Bienvenido a";
			TapHold = "Toque y mantenga presionada la pantalla\n donde desea apuntar el aro";
			LiftFinger = "Levanta tu dedo a tu poder elegido\n para disparar el aro";
			TooSoon = "Demasiado pronto - Pantalla de espera";
			LimitedHoops = "Tienes una cantidad limitada \nde aros por nivel, \nmira el contador del aro.";
			TapContinue = "Pulse para continuar";
			GetOverPoles = "Obtener los aros para\n aterrizar sobre los polos rojos";
			BadLuckTryAgain = "Mala suerte,\n\n tendrás que intentarlo de nuevo";
			WellDoneReady = "¡Bien hecho! \n\nEstás listo para comenzar";
			Tutorial = "Tutorial";
			Select = "Seleccionar";
			BuyAll = "Comprar todo";
			Selected = "Seleccionado";
			DragMove = "ARRASTRE PARA MOVER";
			LevelFailed = "Nivel fracasado";
			KeepTrying = "Mala suerte, sigue intentándolo";
			LevelComplete = "Nivel completado";
			NextGift = "Regalo siguiente";
			Skip = "Omitir";
			SkipTokens = "Omitir tokens";
			SkipThisLevel = "Omitir este nivel";
			SkipsRequired = "Se requieren 5 tokens skip";
			GetAToken = "Obtener un token";
			VideoRestart = "Mira un video para reiniciar\n con un aro adicional?";

			WhichImage = 4;
		}
		// Tested on LanguageID, not Language, so Brazilian Portuguese is chosen only when the
		// shortened ID is exactly pt_BR. Any other Portuguese ID matches no block here and ends in
		// the English fallback, since no branch tests Language for a Portuguese code.
		if (LanguageID == "pt_BR")
		{
			//PORTUGUESE_BRAZIL

			Welcome = "Bem-vindo ao";
			TapHold = "Toque e segure a tela onde\n você deseja apontar o aro";
			LiftFinger = "Levante o dedo para o poder escolhido\n para disparar o aro";
			TooSoon = "Demasiado em breve - mantenha a tela";
			LimitedHoops = "Você tem uma quantidade limitada\n de aros por nível,\n mantenha um olho no contador de aro";
			TapContinue = "Clique para continuar";
			GetOverPoles = "Pegue os arcos para\n pousar sobre os pólos vermelhos";
			BadLuckTryAgain = "Má Sorte, \n\nvocê precisará tentar isso de novo";
			WellDoneReady = "Bem feito! \n\nVocê está pronto para começar";
			Tutorial = "Tutorial";
			Select = "Selecionar";
			BuyAll = "Compre tudo";
			Selected = "Selecionado";
			DragMove = "ARRASTE PARA MOVER";
			LevelFailed = "Nível falhado";
			KeepTrying = "Má sorte - continue tentando";
			LevelComplete = "Nível completo";
			NextGift = "Próximo presente";
			Skip = "Pular";
			SkipTokens = "Skip Tokens";
			SkipThisLevel = "Pular esse nível?";
			SkipsRequired = "5 toques de salto necessários";
			GetAToken = "Obter um token";
			VideoRestart = "Assista a um vídeo para reiniciar\n com um aro extra?";

			WhichImage = 5;
		}
		if (Language == "ru")
		{
			Welcome = "Добро пожаловать в";
			TapHold = "Нажмите и удерживайте экран,\n на котором вы хотите прицелиться в обруч";
			LiftFinger = "Поднимите палец по выбранной мощности,\n чтобы стрелять в обруч";
			TooSoon = "Слишком скоро - Hold Screen";
			LimitedHoops = "У вас есть ограниченное\n количество обручей на уровне\n следить за обручем";
			TapContinue = "Нажмите, чтобы продолжить";
			GetOverPoles = "Получить обручи,\n чтобы приземлиться над \nкрасными полюсами";
			BadLuckTryAgain = "Не повезло вам\n\n нужно попробовать это снова";
			WellDoneReady = "Отлично сработано! \n\nВы готовы начать";
			Tutorial = "Руководство";
			Select = "Выбрать";
			BuyAll = "Купить все";
			Selected = "выбранный";
			DragMove = "Перетаскивать";
			LevelFailed = "Уровень провален";
			KeepTrying = "Не повезло - продолжайте пытаться";
			LevelComplete = "Уровень пройден";
			NextGift = "Следующий подарок";
			Skip = "Пропускать";
			SkipTokens = "Пропустить токены";
			SkipThisLevel = "Пропустить этот уровень?";
			SkipsRequired = "Требуется 5 пропущенных токенов";
			GetAToken = "Получить токен";
			VideoRestart = "Просмотрите видео для перезапуска\n с дополнительным обручем?";

			WhichImage = 6;
		}

		// Also keyed on LanguageID. Because of the seven-character cut, an ID that starts with
		// zh_Hans still lands here whatever follows it.
		if (LanguageID == "zh_Hans")
		{
			//zh_Hans
			Welcome = "欢迎来到";
			TapHold = "点击并按住屏幕，\n您要瞄准的箍";
			LiftFinger = "用你选择的力量提起你的手指拍摄环";
			TooSoon = "太快了 - 保持屏幕";
			LimitedHoops = "你每个级别的篮球数量有限，\n请注意球杆计数器";
			TapContinue = "点按继续";
			GetOverPoles = "让篮球落在红柱上";
			BadLuckTryAgain = "坏运气你需要再次尝试";
			WellDoneReady = "做得好！\n\n 你准备开始了";
			Tutorial = "教程";
			Select = "选择";
			BuyAll = "购买所有";
			Selected = "选";
			DragMove = "拖动以移动";
			LevelFailed = "级别失败";
			KeepTrying = "运气不好 - 继续努力";
			LevelComplete = "级别完成";
			NextGift = "下一个礼物";
			Skip = "跳跃";
			SkipTokens = "跳过令牌";
			SkipThisLevel = "跳过这个级别？";
			SkipsRequired = "5需要跳过标记";
			GetAToken = "获取令牌";
			VideoRestart = "观看视频以重新启动一个额外的箍？";

			WhichImage = 7;
		}


		// This block writes all 24 strings. A field left out of a block would keep the text of
		// whichever language was set before it.
		if (LanguageID == "zh_Hant")
		{
			Welcome = "歡迎來到";
			TapHold = "點擊並按住屏幕，\n您要瞄準的箍";
			LiftFinger = "用你選擇的力量提起你的手指拍攝環";
			TooSoon = "太快了 - 保持屏幕";
			LimitedHoops = "你每個級別的籃球數量有限，\n請注意球桿計數器";
			TapContinue = "點按繼續";
			GetOverPoles = "讓籃球落在紅柱上";
			BadLuckTryAgain = "壞運氣你需要再次嘗試";
			WellDoneReady = "做得好！\n\n 你準備開始了";
			Tutorial = "教程";
			Select = "選擇";
			BuyAll = "購買所有";
			Selected = "選";
			DragMove = "拖動以移動";
			LevelFailed = "級別失敗";
			KeepTrying = "運氣不好 - 繼續努力";
			LevelComplete = "級別完成";
			NextGift = "下一個禮物";
			Skip = "跳躍";
			SkipTokens = "跳過令牌";
			SkipThisLevel = "跳過這個級別？";
			SkipsRequired = "5需要跳過標記";
			GetAToken = "獲取令牌";
			VideoRestart = "觀看視頻以重新啟動一個額外的箍？";

			WhichImage = 8;
		}


		if (Language == "ko")
		{
			//ko
			Welcome = "에 오신 것을 환영합니다";
			TapHold = "후프를 조준 할 \n화면을 길게 누릅니다.";
			LiftFinger = "너의 선택된 힘으로 손가락을\n 들어 후프를 쏴라.";
			TooSoon = "너무 빨리 - 홀드 스크린";
			LimitedHoops = "후프 카운터에서 \n레벨 당 농구 수를 \n제한적으로 유지해야합니다.";
			TapContinue = "계속하려면 탭하세요.";
			GetOverPoles = "빨간 막대 위에\n 착륙하는 농구를 잡아라.";
			BadLuckTryAgain = "나쁜 행운을 \n\n다시 시도해야합니다.";
			WellDoneReady = "잘 했어! 이제 \n\n시작할 준비가되었습니다.";
			Tutorial = "지도 시간";
			Select = "고르다";
			BuyAll = "모두 구입";
			Selected = "선택된";
			DragMove = "드래그하여 이동";
			LevelFailed = "레벨 실패";
			KeepTrying = "불운 - 계속 노력";
			LevelComplete = "레벨 완료";
			NextGift = "다음 선물";
			Skip = "버킷";
			SkipTokens = "토큰 건너 뛰기";
			SkipThisLevel = "이 수준을 건너 뛰시겠습니까?";
			SkipsRequired = "5 토큰 건너 뛰기 필요";
			GetAToken = "토큰 가져 오기";
			VideoRestart = "여분의 후프로 다시 \n시작하기위한 비디오보기?";

			WhichImage = 9;
		}

		if (Language == "ja")
		{
			//Japan

			Welcome = "ようこそ";
			TapHold = "フープを狙いたい場所の画面をタップ＆ホールド";
			LiftFinger = "あなたの選んだ力で指を持ち上げてフープを撃つ";
			TooSoon = "あまりにも早い - ホールドスクリーン";
			LimitedHoops = "フープカウンターに目を向けると、\n1レベルあたりのフープ数が制限されます";
			TapContinue = "タップして続行する";
			GetOverPoles = "赤い極の上に着陸するためのフ\nープを取得する";
			BadLuckTryAgain = "あなたはそれをもう\n\n一度試してみる必要があります。";
			WellDoneReady = "よくやった！ \n\nあなたは始める準備ができています";
			Tutorial = "チュートリアル";
			Select = "選択";
			BuyAll = "全て買う";
			Selected = "選択された";
			DragMove = "ドラッグして移動する";
			LevelFailed = "レベルに失敗しました";
			KeepTrying = "不運 - 試し続ける";
			LevelComplete = "レベル完了";
			NextGift = "次のギフト";
			Skip = "スキップ";
			SkipTokens = "トークンをスキップする";
			SkipThisLevel = "このレベルをスキップしますか？";
			SkipsRequired = "5トークンをスキップする";
			GetAToken = "トークンを取得する";
			VideoRestart = "余分なフ\nープで再起動するビデオを見ますか？";

			WhichImage = 10;
		}

		// Fallback when none of the eleven tests above matched. It repeats the same mix of tests,
		// Language for eight codes and LanguageID for pt_BR, zh_Hans and zh_Hant, so it fires
		// exactly when no block ran. A language code such as nl ends here with English text and
		// index 0.
		if (Language != "en" && Language != "de" && Language != "fr" && Language != "it" && Language != "es" &&
			LanguageID != "pt_BR" && Language != "ru" && LanguageID != "zh_Hans" && LanguageID != "zh_Hant" &&
			Language != "ko" && Language != "ja")
		{
			// Rewriting Language to en keeps it matching the English text written below for the
			// rest of the frame. Outside Testing it is replaced from PreciseLocale at the next
			// Update, so for an unmatched locale this fallback runs again every frame.
			Language = "en";

			Welcome = "Welcome to";
			TapHold = "Tap & hold the screen \nwhere you want to aim the hoop";
			LiftFinger = "Lift your finger at your chosen power\n to shoot the hoop";
			TooSoon = "Too Soon - Hold Screen";
			LimitedHoops = "You have a limited amount\n of hoops per level\n keep an eye on the hoop counter";
			TapContinue = "Tap to continue";
			GetOverPoles = "Get the hoops to land over the red poles";
			BadLuckTryAgain = "Bad Luck \n\nyou'll need to try that again";
			WellDoneReady = "Well Done! \n\nYou are ready to begin";
			Tutorial = "Tutorial";
			Select = "Select";
			BuyAll = "Buy All";
			Selected = "Selected";
			DragMove = "DRAG TO MOVE";
			LevelFailed = "Level Failed";
			KeepTrying = "Bad luck - keep trying";
			LevelComplete = "Level Complete";
			NextGift = "Next Gift";
			Skip = "Skip";
			SkipTokens = "Skip Tokens";
			SkipThisLevel = "Skip this level?";
			SkipsRequired = "5 skip tokens required";
			GetAToken = "Get a token";
			VideoRestart = "Watch a video to restart\n with an extra hoop?";

			// Shares index 0 with the explicit English block, so both English paths report the
			// same image index.
			WhichImage = 0;
		}

		//TextFinish

	}//End Update

}//End of Script
