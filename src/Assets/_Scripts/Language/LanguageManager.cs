/*
 * Localizes the game's interface at startup and whenever a language is picked. Awake calls
 * SelectLanguage, which takes a language name from its argument, from the saved "languageSelected"
 * player preference, or from the device's system language, in that order. A switch on that name
 * writes translated text straight into the inspector-wired Text components. It also fills instance
 * string fields that other scripts combine into labels, and sets langIndex to pick a row of the
 * texts table. After the switch, nineteen entries of that row are copied into public static
 * strings for mini-game intros and pet messages, which any code can read without a reference to
 * this component.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;

public class LanguageManager : MonoBehaviour {

    public SocialMedia socialUrl;
    public GameObject SelectSkinPanel;

	public GameObject cloudPanel;
    /// <summary>
    /// SelectLanguage rewrites all seven cloud Texts in every branch. Titles and labels pass
    /// through ToUpper in most branches. ToUpper uses the current culture and leaves scripts
    /// without letter case, such as Chinese and Japanese, as they are.
    /// </summary>
    public Text cloudTitleText, cloudSaveLabel, cloudLoadLabel, cloudSaveTitle, cloudLoadTitle, cloudLoadDescription, cloudSaveDescription;

	public GameObject startGamePanel; 
    /// <summary>
    /// Every branch writes both of these: the intro paragraph into startGamePanelText and the
    /// upper-cased summon verb into startGamePanelButton.
    /// </summary>
    public Text startGamePanelText, startGamePanelButton;

    public GameObject witnessPanel;
	public Text witnessPanelTitle;
    public Text witnessPanelText;
    /// <summary>
    /// witnessPanelText is not written here. Instead, witnessPanelString gets a translated sentence
    /// whose end is left open, as in the English "Their prayers are at ", so that a value can be
    /// appended before the text is shown. It is hidden from the inspector because only code sets
    /// it, and each branch overwrites it on every call.
    /// </summary>
    [HideInInspector]
    public string witnessPanelString;
    
	public GameObject rewardPanel;
    public Text rewardPanelText;
    /// <summary>
    /// Every branch stores a sentence with two literal # markers and does no substitution. Whatever
    /// displays it must replace them in order. In each shown language the first # is the number of
    /// witnesses beyond ten and the second is the amount received, e.g. English "exchanges the
    /// other # for # pieces".
    /// </summary>
    [HideInInspector]
    public string rewardPanelString;

	public GameObject startMiniGamePanel;
    /// <summary>
    /// Only the Russian branch writes startMiniGamePanelText. Every other language leaves whatever
    /// text the component already holds, so switching languages at runtime does not reset it.
    /// </summary>
    public Text startMiniGamePanelText;

    public GameObject confirmPlayMiniGameButton;

	public GameObject achievementsPanel;
    public Text achievementsPanelText;

	public GameObject promoCodePanel;
    /// <summary>
    /// SelectLanguage sets promoCodeDescription to an English sentence before its switch, on every
    /// call. Only the Spanish branch replaces it, so every other language, including a switch away
    /// from Spanish, shows the English sentence.
    /// </summary>
    public Text promoCodeDescription;
    public InputField promoCodeOnInput;

	public GameObject IAPPanel;

    public GameObject removeAdsButton;
    /// <summary>
    /// Each branch gives the enabled and disabled remove-ads labels the same string. The "\n"
    /// inside most of these strings splits the label over two lines.
    /// </summary>
    public Text removeAdsBtnEnabledText;
    public GameObject alreadyPurchasedButtonAds;
    public Text removeAdsBtnDisabledText;

    public GameObject restorePurchase;
    /// <summary>
    /// Each branch writes restorePurchaseText. All but the Italian branch upper-case it.
    /// </summary>
    public Text restorePurchaseText;

	public GameObject staticsPanel;
    public Text staticsInfo;

	public GameObject helpPanel;
    /// <summary>
    /// Each branch writes both help Texts. Several of the helpPanelText strings refer to a link
    /// shown below them, which this script does not set.
    /// </summary>
    public Text helpPanelTitleText, helpPanelText;

	public GameObject languagePanel;
    /// <summary>
    /// Each branch writes the language panel title under this field name; most branches upper-case
    /// it.
    /// </summary>
    public Text lenguagePanelTitleText;

	public GameObject aboutPanel;
    public Text aboutPanelText;

	public GameObject settingsPanel;
    public Text settingsPanelTitleText;
    public Toggle soundsToggle, notificationToggle;
	
	public GameObject resetGamePanel;
    /// <summary>
    /// Every branch gives resetGameTitleText the same title; only resetGamePanelText is translated.
    /// </summary>
    public Text resetGameTitleText, resetGamePanelText;

    public GameObject waitForConnectionPanel;
    /// <summary>
    /// Each branch writes the title and body Texts of the connection, purchase-failed, thanks,
    /// loading and no-money panels, and buyWitnessPanelText. Switching language at runtime
    /// therefore replaces all of them.
    /// </summary>
    public Text waitForConnectionPanelTitleText, waitForConnectionPanelText;

    public GameObject purchaseFailedPanel;
    public Text purchaseFailedPanelTitleText, purchaseFailedPanelText;

    public GameObject thanksForPurchasePanel;
    public Text thanksForPurchasePanelTitleText, thanksForPurchasePanelText;

    public GameObject loadingPanel;
    public Text loadingPanelText;

    public GameObject noMoneyPanel;
    public Text noMoneyPanelText;

	public GameObject renameNamePanel, renameWitnessPanel;
    public InputField witnessNameOnInput;
    public int witnessSelectedID;

    public GameObject buyWitnessPanel;
    public Text buyWitnessPanelText;
	
    public InputField nameOnInput;
	public Text placeHolder, petName;
    public Text nameOnStatics;

	public GameObject activitiesPanel, foodPanel;

    /// <summary>
    /// These hidden fields are filled by code for the statistics display. stringAge, stringLevel,
    /// stringStage and stringHealth end with ": " so that a value can follow. stringAges starts
    /// with a space so that it can follow a number: English "AGE: " + 3 + " CENTURIES" reads "AGE:
    /// 3 CENTURIES". stringStageSelected is the translated name of the pet's stage at the time of
    /// the call. stringHealthy through stringStinky are health-state words.
    /// </summary>
    [HideInInspector]
    public string stringHealth, stringAge, stringStage, stringStageSelected, stringLevel,stringAges, stringHealthy,stringSick,stringObese,stringSqualid,stringStinky;

	/*TUTORIAL*/
    public static string ROGUELIKE_START_TEXT;
    /// <summary>
    /// The mini-game intro statics are filled from texts by column, not in declaration order:
    /// ROGUELIKE 0, BOUNCY 1, STICK 2, LOCK 15, BRICKUP 16, CIRCLE 17, SHOOT 18. Map them through
    /// the assignments at the end of SelectLanguage. As statics, all instances share them, and the
    /// latest SelectLanguage call from any instance decides their language.
    /// </summary>
    public static string STICK_START_TEXT;
	public static string BOUNCY_START_TEXT;
	public static string LOCK_START_TEXT;
	public static string BRICKUP_START_TEXT;
	public static string CIRCLE_START_TEXT;
	public static string SHOOT_START_TEXT;

	/*TO PET TEXT*/
	public static string JUST_POOP;
	/// <summary>
	/// The pet-message statics, JUST_POOP above through LEVEL_UP, take columns 3 to 14 of the
	/// selected row, in the same order as they are declared here.
	/// </summary>
	public static string ALL_MESS;
	public static string I_STINK;
	public static string NOT_LIKE;
	public static string BAD_MOOD;
	/// <summary>
	/// Most rows end column 8 with a trailing space, as in English "I´m angry and ate ", so that
	/// text appended directly reads as one phrase. The Russian entry in that column has no trailing
	/// space, so anything appended to it runs straight on.
	/// </summary>
	public static string EAT_PEOPLE;
	public static string HUNGRY;
	public static string FEED_HIM;
	public static string SICK;
	public static string FEELS_BAD;
	public static string GOOD_NEWS;
	public static string  LEVEL_UP;

    /// <summary>
    /// Row index into texts. It is set only by the switch in SelectLanguage: 0 for the default
    /// English branch and 1 to 10 for the listed languages. That keeps it inside the table's 11
    /// rows.
    /// </summary>
    private int langIndex;

    /// <summary>
    /// Rectangular table of 11 language rows by 19 message columns. Rows run English, Spanish,
    /// Romanian, Polish, German, Chinese Simplified, French, Portuguese, Italian, Russian,
    /// Japanese, matching the langIndex each case sets. C# requires every row of a rectangular
    /// initializer to have the same length. A new message therefore needs an entry at the same
    /// position in all 11 rows, and a new language needs a full 19-entry row whose index its case
    /// assigns. The trailing commas are allowed by the language.
    /// </summary>
    string[,] texts = {{ "Win pieces by holding on as many days as you can, each movement takes energy", 
                        "Win pieces by flipping your minion to avoid the rocks and the spikes that kill him", 
                        "Win pieces by making your bridge grow until you get to cross to the next cliff" ,
                        "I just pooped",
                        "All around me is a mess, yuck!", 
                        "I’m stinky", 
                        "I don’t like it",
                        "Where are you?",
                        "I´m angry and ate ",
                        "I'm hungry!",
                        "I know you don’t want me to be angry",
                        "I'm sick",
                        "Something is wrong, I need an injection",
                        "Good news!",
                        "I leveled up!",
                        "Win pieces hitting the dot when it touches the line to open the lock",
                        "Win pieces by touching on the left and on the right side of the screen to move and avoid the obstacles",
                        "Win pieces while avoiding obstacles by touching the screen",
                        "Win pieces touching the ball and avoid the obstacles",
                    },

                    { "Gana piezas resistiendo la mayor cantidad de días, cada movimiento gasta energía.",
                        "Gana piezas invirtiendo tu esbirro evitando las rocas y los pinchos que lo matarán.",
                        "Gana piezas construyendo puentes para cruzar al otro lado, debes ser preciso.",
                        "Acabo de hacer caca",
                        "Esto es un desastre,¡puaj!",
                        "Estoy apestoso", 
                        "No me gusta estar así",
                        "¿Dónde estás?",
                        "Estoy enojado y me comí a ",
                        "¡Tengo hambre!",
                        "Se que no me quieres ver enojado",
                        "Estoy enfermo",
                        "Algo está mal, necesito una inyección",
                        "¡Buenas noticias!",
                        "Acabo de subir de nivel" , 
                        "Gana piezas calculando cuando el indicador pasa por el punto para abrir el candado",
                        "Gana piezas tocando la izquierda/derecha de la pantalla y evita los obstáculos",
                        "Gana piezas mientras evita los obstaculos tocando la pantalla",
                        "Gana piezas tocando el circulo para disparar y evita los obstáculos",
                    },

                    { "Câștigă fragmente rezistând cât mai multe zile. Fiecare mutare consumă energie",
                        "Câștigă fragmente evitând pietrele și țepii care încearcă să vă omoare creatura",
                        "Câștigă fragmente construind poduri destul de lungi astfel încât să puteți ajunge la următorul prag"    ,
                        "Mi-am făcut nevoile",
                        "Este dezastru în jurul meu, yuck!",
                        "Miros urât!",
                        "Nu-mi place",
                        "Unde ești?",
                        "Sunt nervos și am mâncat ",
                        "Mi-e foame!",
                        "Știu că nu vrei să devin nervos",
                        "Sunt bolnav",
                        "Ceva nu e bine, îmi trebuie o injecție",
                        "Vești bune!",
                        "Am urcat un nivel!" ,
                        "Câștigă fragmente oprind linia deasupra punctului prin atingerea ecranului pentru a descuia lacătul",
                        "Câștigă fragmente atingând ecranul în partea stângă și dreaptă pentru a evita obstacolele",
                        "Câștigă fragmente evitând obstacolele prin atingând ecranul",
                        "Câștigă fragmente evitând obstacolele prin atingerea bilei",
                    },

                    { "Zdobywaj monety przeżywając jak najwięcej dni,każdy ruch zabiera energię",
                        "Zdobywaj monety odbijając mioniona tak aby unikać skał i kolców",
                        "Zdobywaj monety budując most tak aby dostać się na kolejną platformę",
                        "Zrobiłem kupkę",
                        "Wokół mnie jest straszny bałagan,fuj!",
                        "Śmierdzę",
                        "Nie podoba mi się to",
                        "Gdzie jesteś",
                        "Jestem wściekły i zjadłem ",
                        "Jestem głodny!",
                        "Wiem,ze nie chcesz bym sie wściekał",
                        "Jestem chory",
                        "Coś jest nie tak, potrzebuje zastrzyku",
                        "Dobre Wieści!",
                        "Ewoluowałem!" ,
                        "Zdobywaj monety trafiając w kropkę gdy dotknie jej linie aby otworzyć kłódkę",
                        "Zdobywaj monety kilkając w prawą i lewą strone ekranu tak aby się poruszać i unikać przeszkód",
                        "Zdobywaj monety unikajac przeszkód poprzez klikanie ekranu",
                        "Win pieces touching the ball and avoid the obstacles",
                    },

                    { "Gewinne Münzen indem du so viele Tage aushälst wie möglich, jede Bewegung kostet Energie.",
                        "Gewinne Münzen indem du die Richtung deines Untertan wechselst um den Kometen und den Stacheln auszuweichen, die ihn töten würden.",
                        "Gewinne Münzen indem du deine Brücke wachsen lässt bis sie lang genug ist um die nächste Klippe zu erreichen.",
                        "I just pooped",
                        "All around me is a mess, yuck!",
                        "Es stinkt hier, eklig!",
                        "Das mag ich nicht!",
                        "Wo bist du?",
                        "Ich bin sauer und habe gegessen: ",
                        "Ich hab Hunger!",
                        "Ich weiß das du nicht willst das ich sauer werde.",
                        "Ich bin krank!",
                        "Ich fühle mich nicht gut, ich brauche eine Spritze.",
                        "Gute Nachrichten!",
                        "Ich bin ein Level aufgestiegen!" ,
                        "Gewinne Münzen, indem du tippst wenn die Linie den Punkt berührt um das Schloss zu öffnen",
                        "Gewinne Münzen, indem du auf die rechte und linke Seite des Screens tippst um dich zu bewegen und so den Hindernissen auszuweichen.",
                        "Gewinne Münzen, indem du auf den Screen tippst um dich zu bewegen und so den Hindernissen auszuweichen",
                        "Versuche den Ball zu berühren und den Hindernissen auszuweichen, um Münzen zu verdienen!",
                    },

                    { "赚 取 克 币：尽 可 能 更 多 天 保 持 不 要 动，每 一 次 移 动 都 会 消 耗 能 量",
                        "赚 取 克 币：避 开 障 碍 物 吃 掉 圆 饼 以 赚 取 克 币",
                        "赚 取 克 币：建 造 合 适 长 度 的 桥 直 到 你 可 以 越 过 沟 壑",
                        "精疲力竭了",
                        "我周围的一切都混乱了，真TM恶心！",
                        "我好臭啊!",
                        "我不喜欢",
                        "你在哪儿啊?",
                        "我好生气，我吃了 ",
                        "我好饿啊!",
                        "我知道你不想我生气的",
                        "我不舒服",
                        "出什么问题了，我要打针",
                        "好消息!",
                        "我升级了!",
                        "赚 取 克 币：当 横 线 旋 转 到 圆 圈 内 时，点 击 即 可 解 锁",
                        "赚 取 克 币：左 右 触 摸 屏 幕 避 开 障 碍 物",
                        "可 以 通 过 触 摸 屏 幕 避 开 障 碍 以 赢 取 硬 币",
                        "赚 取 克 币：避 开 障 碍 物 并 触 碰 小 球",
                    },

                    { "Gagne des pièces en résistant le plus de jours possibles, chaque mouvement consomme énergie",
                        "Gagne des pièces en changeant de direction pour éviter les pierres et les pics qui lui tuent",
                        "Gagne des pièces en faisant grandir la distance de ton pont jusqu’à ce que tu arrives a traverser",
                        "Je viens de faire caca",
                        "Tout autour de moi est un désastre, beurk!",
                        "Je pue",
                        "Je n'aime pas sentir comme ça",
                        "Où es-tu?",
                        "Je suis en colère et j’ai mangé ",
                        "J'ai faim",
                        "Je sais que tu veux pas me voir en colère",
                        "Je suis malade",
                        "Quelque chose ne vas pas, j’ai besoin d’une injection",
                        "Bonnes nouvelles!",
                        "Je viens d’augmenter de niveau",
                        "Gagne des pièces en déverrouillant la serrure! déverrouiller la serrure, vous devez appuyez sur le moment où il atteint l'indicateur",
                        "Gagnez des pièces  touchant sur \u200B\u200Bla gauche et sur \u200B\u200Ble côté droit de l'écran pour déplacer et éviter les obstacles",
                        "Éviter les obstacles en touchant l'écran pour gagner des pièces",
                        "Gagnez des pièces en touchant la balle et évitant les obstacles",
                    },

                    { "Ganhe peças sobrevivendo quantos dias você puder, pois cada movimento consome energia.",
                        "Ganhe peças girando seu seguidor e evitando as pedras e espinhos.",
                        "Ganhe peças criando pontes com tamanho suficiente para você poder atravessar até a próxima plataforma",
                        "Eu acabei de fazer cocô",
                        "Está uma bagunça ao meu redor, Eca!",
                        "Estou fedendo",
                        "Não gosto disso",
                        "Onde você está?",
                        "Eu estou bravo e comi ",
                        "Estou com fome",
                        "Eu sei que você não quer que eu fique bravo",
                        "Estou doente",
                        "Algo está errado, preciso de uma injeção",
                        "Boas novas!",
                        "Eu subi de level" ,
                        "Ganhe peças calculando o momento de passagem pelo ponto para abrir a tranca.",
                        "Ganhe peças clicando nos lados esquerdo e direito da tela para se mover e desviar dos obstáculos",
                        "Ganhe peças evitando obstáculos ao tocar a tela.",
                        "Ganhe peças tocando a bola para evitar os obstáculos",
                    },

                    { "Ottieni monete resistendo più giorni che puoi, ogni movimento richiede energia",
                        "Ottieni monete girando il tuo servitore per evitare letali rocce e spine",
                        "Ottieni monete facendo crescere il tuo ponte finchè non" ,
                        "Ho fatto i miei bisogni",
                        "Tutto intorno a me è un disastro, yuck!",
                        "Sono sporco",
                        "Non mi piace",
                        "Dove sei?",
                        "Sono arrabbiato ed ho mangiato ",
                        "Sono affamato!",
                        "So che non vuoi vedermi arrabbiato",
                        "Sono malato",
                        "Qualcosa non va, ho bisogno di un’iniezione" ,
                        "Buone notizie!",
                        "Il mio livello è aumentato",
                        "Ottieni monete portando l'indicatore verso il punto per aprire la serratura",
                        "Ottieni monete toccando a destra e a sinistra dello schermo per evitare gli ostacoli",
                        "Ottieni monete toccando lo schermo per evitare gli ostacoli",
                        "Ottieni monete toccando la palla e evitando gli ostacoli",
                    },

                    { "Продержитесь как можно дольше, чтобы выиграть монеты. Не забывайте, каждое движение - затрата энергии.",
                        "Подбрасывайте миньона, избегайте шипов и камней и зарабатывайте монеты!",
                        "Получайте монеты за длину моста" ,
                        "Я сходил в туалет",
                        "Фу, вокруг такой беспорядок",
                        "Я воняю",
                        "Мне это не нравится",
                        "Ты где?",
                        "Я был зол и поел",
                        "Я голоден",
                        "Я знаю, ты не хочешь, чтобы я злился",
                        "Я заболел",
                        "Что-то не так, мне нужен укол ",
                        "Отличные новости!",
                        "Новый уровень!" ,
                        "Откройте замок, чтобы получить монеты в награду.  Чтобы открыть замок, коснитесь точки в момент, когда она достигнет индикатора.", 
                        "Уклоняйтесь от препятствий, нажимая на левую и правую сторону экрана и получайте монетки!",
                        "Win pieces avoiding obstacles by touching the screen",
                        "Win pieces touching the ball and avoid the obstacles",
                    },

                    { "断 片 を も ら う 為 に 出 来 る 限 り 長 い 日 数 を 過 ご し て み て 下 さ い！ 移 動 す る 時 エ ネ ル ギ ー が 減 り ま す。",
                        "断 片 を も ら う 為 に 召 使 で 石 と ス パ イ ク を 避 け て 下 さ い。",
                        "断 片 を も ら う 為 に 向 か い の 崖 に た ど り 着 く ま で 橋 を 作 っ て 下 さ い" ,
                        "うんちした",
                        "ここめっちゃくっちゃだよ！嫌だ!",
                        "臭いよ", 
                        "好きじゃないよ",
                        "どこにいるの？",
                        "いらいらしてるわ！誰を食べようかな。。じゃあ、 ",
                        "お腹ぺこぺこ!",
                        "怒って欲しくないでしょ",
                        "気分が悪いよ" ,
                        "調子が悪いから注射打って",
                        "良いニュース!",
                        "レベルアップ!" ,
                        "断 片 を も ら う 為 に ロ ッ ク を 開 け て 下 さ い。 そ の た め、線 が ド ッ ト の 辺 り に 着 い た ら タ ッ チ し て 下 さ い。" ,
                        "断 片 を も ら う 為 に 画 面 の 左 と 右 を 触 っ て 邪 魔 者 を 避 け て 下 さ い",
                        "障 害 物 を 避 け な が ら 欠 片 を 集 め よ う",
                        "障 害 物 を 避 け な が ら 、ボ ー ル を タ ッ チ し て コ イ ン を 獲 得 し よ う\n",
                    },
                    
    };

	/// <summary>
	/// Unity calls Awake once when the component is loaded. Calling SelectLanguage with no argument
	/// applies the saved choice, or the system language if nothing is saved, before other scripts
	/// use these texts.
	/// </summary>
	void Awake()
	{
        // Every branch of SelectLanguage reads GameData.instance.pet.stage. GameData.instance and
        // its pet must therefore be assigned before this Awake runs; if either is null, that
        // member access throws and the remaining texts are not set.
        SelectLanguage();
	}
    /// <summary>
    /// languageSelected is a SystemLanguage enum name such as "Spanish" or "ChineseSimplified". The
    /// switch compares strings exactly and is case-sensitive, so "spanish" falls to English. Trace:
    /// SelectLanguage("Italian") saves "Italian", writes the Italian Texts, sets langIndex to 8 and
    /// copies row 8 into the statics. A later call with no argument reloads "Italian" from
    /// PlayerPrefs.
    /// </summary>
    public void SelectLanguage(string languageSelected = "")
    {
        // Each path of the if below assigns language before the switch reads it.
        string language = string.Empty;
       // A non-empty argument always wins over both the saved preference and the system language.
       if(languageSelected != string.Empty)
        {
            language = languageSelected;
            // The name is saved before the switch checks it. A name the switch does not know is
            // still remembered and keeps producing English on every later start, until another
            // non-empty name is passed.
            PlayerPrefs.SetString("languageSelected", language);
        }
        else
        {
            // The parameter is reused to hold the saved value. PlayerPrefs.GetString returns an
            // empty string for a missing key, which sends control to the system-language fallback.
            languageSelected = PlayerPrefs.GetString("languageSelected");
            // The system language is read only when nothing has been saved, and it is not written
            // back. A change in the device language therefore takes effect the next time
            // SelectLanguage runs with no argument and no saved choice.
            // Application.systemLanguage.ToString() yields the enum name, e.g. "French", which
            // matches a case label directly.
            if(languageSelected != string.Empty)
                language = languageSelected;
            else
                language = Application.systemLanguage.ToString();                        
        }
        // Set before the switch on every call, so that any branch which does not write
        // promoCodeDescription shows this sentence.
        promoCodeDescription.text = "Get the gift by following me on Facebook or Twitter";
        // Each case writes its panel Texts and the stat strings and sets langIndex. The statics
        // are filled after the switch, so adding a language means a new case plus a matching row
        // in texts.
        switch (language)
        {
		    // Row 1 of texts.
		    case "Spanish":
                langIndex = 1;

                // The two # markers stay literal here, as in every branch.
                rewardPanelString = "Cthulhu solo quiere 10 testigos, el cambia los # por # piezas";
			    startGamePanelText.text = "Las estrellas se han vuelto a alinear y gracias a las plegarias de sus testigos puedes despertar al gran Cthulhu de su tumba para continuar su reinado sobre la tierra. Mientras más testigos tengas vivos, más rápido evolucionará. Si no lo cuidas, se pondrá furioso y empezará a comerlos uno por uno.";
                // ToUpper runs on the literal before assignment, so the button shows the verb in
                // capitals.
                startGamePanelButton.text = "invocar".ToUpper();
			    witnessPanelTitle.text = "Testigos de Cthulhu";
                // Ends on an open phrase; the value that follows is appended after this method.
                witnessPanelString = "Mantén vivo a todos sus testigos y evolucionará más rápido. Cuando Cthulhu come uno de ellos, puedes revivirlos tocando su nombre. Sus plegarias estan al ";
                achievementsPanelText.text = "¡Próximamente!";
                // Both remove-ads labels get the same two-line string.
                removeAdsBtnEnabledText.text = "quitar \n publicidad".ToUpper();
                removeAdsBtnDisabledText.text = "quitar \n publicidad".ToUpper();
                restorePurchaseText.text = "restaurar compra".ToUpper();
                lenguagePanelTitleText.text = "Idioma";
                helpPanelTitleText.text = "Link de ayuda";
                helpPanelText.text = "Ingresa a la web desde el botón";
                aboutPanelText.text = "Esperamos que disfrutes este juego y te diviertas como cuando eras chico. Por favor cuida a Cthulhu porque Lovecraft te está vigilando.";
                settingsPanelTitleText.text = "Ajustes";
                resetGameTitleText.text = "Deep Sleep";
                resetGamePanelText.text = "Usarlo solo si no puedes cuidar a Cthulhu. Esto congelará el juego hasta que lo abras de nuevo";
                waitForConnectionPanelTitleText.text = "Un momento por favor";
                waitForConnectionPanelText.text = "Conectándose a la tienda...";
                purchaseFailedPanelTitleText.text = "Falló la compra";
                purchaseFailedPanelText.text = "Por favor intenta más tarde";
                thanksForPurchasePanelTitleText.text = "¡Gracias!";
                thanksForPurchasePanelText.text = "Por tu apoyo";
                loadingPanelText.text = "Cargando...";
                noMoneyPanelText.text = "¡Lo siento! No tienes suficiente piezas, puedes obtener más jugando mini juegos";
                buyWitnessPanelText.text = "Resucitar";
                promoCodeDescription.text = "Recibe el regalo siguiéndome en Facebok o Twitter";
                
			    // Cloud option texts; the labels and titles are upper-cased here.
			    cloudTitleText.text = "Opciones Cloud".ToUpper();
			    cloudSaveLabel.text = "Grabar".ToUpper();
			    cloudLoadLabel.text = "Cargar".ToUpper();
			    cloudSaveTitle.text = "Grabar".ToUpper();
			    cloudLoadTitle.text = "Cargar".ToUpper();
			    cloudLoadDescription.text = "Remplazará los datos locales actuales con los que están guardados en el cloud";
			    cloudSaveDescription.text = "Guardará los datos locales en el Cloud";

                // The stage is read once, now. If the pet moves to another stage later,
                // stringStageSelected keeps the old word until SelectLanguage runs again. Any
                // value other than the five listed becomes "none", and each translated branch
                // repeats this pattern.
                switch(GameData.instance.pet.stage)
                {
                    case Pet.enStage.Infancy: stringStageSelected = "infante";  break;
                    case Pet.enStage.Adolescence: stringStageSelected = "adolescente"; break;
                    case Pet.enStage.Prime: stringStageSelected = "prime"; break;
                    case Pet.enStage.Elder: stringStageSelected = "sabio"; break;
                    case Pet.enStage.God: stringStageSelected = "dios"; break;
                    default: stringStageSelected = "none";  break;
                }
			    
                // Stat labels end with ": " and the unit begins with a space, so that a number can
                // sit between them.
                stringAge = "EDAD: ";
                stringAges = " SIGLOS";
                stringLevel = "NIVEL: ";
                stringStage = "ESTADO: ";
                stringHealth = "SALUD: ";
                stringHealthy = "saludable";
                stringSick = "enfermo";
                stringObese = "obeso";
                stringSqualid = "escuálido";
                stringStinky = "apestoso";
                break;
            // Row 2 of texts. Unlike the Spanish branch, this one does not write
            // promoCodeDescription, so the English sentence set before the switch stays.
            case "Romanian":
                langIndex = 2;

                // Same two # markers, in the same order as the English sentence.
                rewardPanelString = "Cthulhu acceptă doar 10 adepți, pe ceilalți # îi schimbă cu # monede";
                startGamePanelText.text = "Stelele s-au adunat încă o dată la rugăciunile adepților, și astfel, îl puteți scoate pe Mărețul Cthulhu din propriul mormânt pentru a-și continua domnia. Cu cât are mai mulți adepți, cu atât va crește mai repede. Iar dacă nu vei avea grijă de El, se va enerva și îi va mănâncă pe toți, unul câte unul";
                startGamePanelButton.text = "Invocă.".ToUpper();
                witnessPanelTitle.text = "Adepții lui Cthulhu";
                witnessPanelString = "Cu cât are mai mulți adepți, cu atât evoluează mai repede. Atunci când Cthulhu îl mănâncă pe unul dintre ei, îl puteți reînvia. Rugăciunile lor sunt la ";
                achievementsPanelText.text = "În curând";
                removeAdsBtnEnabledText.text = "Îndepărtează \n reclamele".ToUpper();
                removeAdsBtnDisabledText.text = "Îndepărtează \n reclamele".ToUpper();
                restorePurchaseText.text = "Restabilește cumpărarea".ToUpper();
                lenguagePanelTitleText.text = "Limbă".ToUpper();
                helpPanelTitleText.text = "Adrese utile";
                helpPanelText.text = "Joc tradus de Alex Doe \n  Dacă dorești să cunoași mai multe informații despre joc, verifică pagina web la ";
                aboutPanelText.text = "Sperăm să îți placă acest joc și să te distrezi ca i atunci când erai copil. Te rugăm să ai grijă de Cthulhu pentru că Lovecraft este cu ochii pe tine.";
                settingsPanelTitleText.text = "Setări";
                resetGameTitleText.text = "Deep Sleep";
                resetGamePanelText.text = "Folosiți această opțiune doar dacă nu puteți avea grijă de Cthulhu pentru o perioadă de timp. Jocul va fi înghețat și va reporni la starea inițială când veți deschide aplicația";
                waitForConnectionPanelTitleText.text = "Un moment, vă rog";
                waitForConnectionPanelText.text = "Un moment: conectare la magazin...";
                purchaseFailedPanelTitleText.text = "Tranzacție eșuată";
                purchaseFailedPanelText.text = "Vă rugăm să încercați mai târziu, mulțumim!";
                thanksForPurchasePanelTitleText.text = "Vă mulțumim";
                thanksForPurchasePanelText.text = "pentru susținere";
                loadingPanelText.text = "Se încarcă...";
                noMoneyPanelText.text = "Îmi pare rău! Nu aveți destui bani dar puteți obține mai multe monede jucând mini jocuri.";
                buyWitnessPanelText.text = "Reînvie ";
                
                // Unlike the labels above, these cloud titles are upper-cased before being shown.
                cloudTitleText.text = "Opțiuni pentru Cloud ".ToUpper();
                cloudSaveLabel.text = "Încarcă".ToUpper();
                cloudLoadLabel.text = "Descarcă".ToUpper();
                cloudSaveTitle.text = "Save".ToUpper();
                cloudLoadTitle.text = "Load".ToUpper();
                cloudLoadDescription.text = "Aceasta va înlocui datele curente cu cele salvate pe Cloud";
                cloudSaveDescription.text = "Aceasta va înlocui datele salvate pe Cloud";

                switch (GameData.instance.pet.stage)
                {
                    case Pet.enStage.Infancy: stringStageSelected = "Copil"; break;
                    case Pet.enStage.Adolescence: stringStageSelected = "Adolescent"; break;
                    case Pet.enStage.Prime: stringStageSelected = "Major"; break;
                    case Pet.enStage.Elder: stringStageSelected = "Vârstnic"; break;
                    case Pet.enStage.God: stringStageSelected = "Zeu"; break;
                    default: stringStageSelected = "none"; break;
                }

                stringAge = "VÂRSTĂ: ";
                stringAges = " Secole ";
                stringLevel = "NIVEL: ";
                stringStage = "STARE: ";
                stringHealth = "SĂNĂTATE:";
                stringHealthy = "Sănătos";
                stringSick = "Bolnav";
                stringObese = "Obez";
                stringSqualid = "Squalid";
                stringStinky = "Mirositor";
                break;
            // Row 3 of texts. Several panels here, such as the cloud texts and the restore label,
            // receive the English strings.
            case "Polish":
                langIndex = 3;
                rewardPanelString = "Cthulhu chce tylko 10 wyznawców,  zmieni ich na innych # za # monet";
                startGamePanelText.text = "Po raz kolejny przybył z gwiazd i jako podziękowanie za modlitwy jego wyznawzów możesz wydostać Wielkiego Cthulhu \n z jego grobowca i przywrócić jego panowanie na ziemi. Utrzymuj swoich wyznawców przy życiu, wtedy ewoluuje szybciej. Jeśli nie będziesz sie nim opiekować wścieknie sie i pożre jednego po drugim.";
                startGamePanelButton.text = "Przywołaj".ToUpper();
                witnessPanelTitle.text = "Wyznawcy Cthulhu";
                witnessPanelString = "Utrzymuj swoich wyznawców przy życiu, wtedy ewoluuje szybciej. Gdy Cthulhu pożre jednego z nich możesz go ożywić. Jego wyznawcy mają ";
                achievementsPanelText.text = "Wkrótce";
                removeAdsBtnEnabledText.text = "Zliwiduj \n reklamy".ToUpper();
                removeAdsBtnDisabledText.text = "Zliwiduj \n  reklamy".ToUpper();
                restorePurchaseText.text = "Restore purchased".ToUpper();
                lenguagePanelTitleText.text = "Język".ToUpper();
                helpPanelTitleText.text = "Pomoc";
                helpPanelText.text = "Game translated by Jan Doe \n Jeśli chcesz poznać wskazówki dotyczące gry. Sprawdź naszą strone internetową ,link poniżej.";
                aboutPanelText.text = "Mamy nadzieje,ze podoba Ci się nasza gra i bawisz się tak jakbyś znów był dzieckiem.Zaopiekuj się prosze Cthulhu,Lovecraft ma na Ciebie oko";
                settingsPanelTitleText.text = "Ustawienia";
                resetGameTitleText.text = "Deep Sleep";
                resetGamePanelText.text = "Użyj tylko gdy z jakiegoś powodu nie będziesz mógł opiekować się Cthulhu. Zatrzyma to grę do czasu gdy znów ją uruchomisz";
                waitForConnectionPanelTitleText.text = "Moment";
                waitForConnectionPanelText.text = "łącze ze sklepem...";
                purchaseFailedPanelTitleText.text = "Tranzakcja nieudana";
                purchaseFailedPanelText.text = "Spróbuj później,dziękuje!";
                thanksForPurchasePanelTitleText.text = "Dziękujemy";
                thanksForPurchasePanelText.text = "za twoje wsparcie!";
                loadingPanelText.text = "Ładowanie...";
                noMoneyPanelText.text = "Masz za mało pieniędzy,możesz zdobyć wiecej grając w minigry";
                buyWitnessPanelText.text = "Ożyw";
                // The cloud texts are the same English strings the default branch uses.
                cloudTitleText.text = "Cloud Options".ToUpper();
                cloudSaveLabel.text = "Save".ToUpper();
                cloudLoadLabel.text = "Load".ToUpper();
                cloudSaveTitle.text = "Save".ToUpper();
                cloudLoadTitle.text = "Load".ToUpper();
                cloudLoadDescription.text = "This will replaced the current local data with the last save cloud data";
                cloudSaveDescription.text = "This will replaced the previous cloud saved data";
                switch (GameData.instance.pet.stage)
                {
                    case Pet.enStage.Infancy: stringStageSelected = "dziecko"; break;
                    case Pet.enStage.Adolescence: stringStageSelected = "młody"; break;
                    case Pet.enStage.Prime: stringStageSelected = "Dorosły"; break;
                    case Pet.enStage.Elder: stringStageSelected = "Stary"; break;
                    case Pet.enStage.God: stringStageSelected = "Bóg"; break;
                    default: stringStageSelected = "none"; break;
                }
                stringAge = "WIEK: ";
                stringAges = " STULECIE";
                stringLevel = "LEVEL: ";
                stringStage = "Rozwój: ";
                stringHealth = "STATUS: ";
                stringHealthy = "Zdrowy";
                stringSick = "Chory";
                stringObese = "Otyły";
                stringSqualid = "wychudzony";
                stringStinky = "Smierdzący";
                break;
            // Row 4 of texts.
            case "German":
                langIndex = 4;
                rewardPanelString = "Cthulhu will nur 10 Zeugen, die anderen # tauscht er gegen # Münzen";
                startGamePanelText.text = "Die Sterne reihten sich wieder auf und dank der Gebete seiner Zeugen kannst du den Mächtigen Cthulhu aus seiner Grabstätte heben und ihm helfen die Erde zu regieren. Je mehr Zeugen noch am Leben sind, desto schneller entwickelt er sich. Wenn du dich nicht um ihn kümmerst wird er sauer und frisst sie einen nach dem anderen auf.";
                startGamePanelButton.text = "Erwecken".ToUpper();
                witnessPanelTitle.text = "Cthulhu Witnesses";
                witnessPanelString = "Je mehr Zeugen Cthulhus am Leben sind, desto schneller entwickelt er sich.Wenn Cthulhu einen von ihnen frisst kannst du ihn wiederbeleben. Ihre Gebete stehen auf ";
                achievementsPanelText.text = "In bearbeitung...";
                removeAdsBtnEnabledText.text = "Werbung  \n  ausschalten".ToUpper();
                removeAdsBtnDisabledText.text = "Werbung \n ausschalten".ToUpper();
                restorePurchaseText.text = "Käufe rückgängig machen".ToUpper();
                lenguagePanelTitleText.text = "Sprache".ToUpper();
                helpPanelTitleText.text = "Hilfe Links";
                helpPanelText.text = "Game translated by \n  Max Doe \n  Wenn du nach Hilfe oder Tipps über das Spiel suchst gibt es den Link zur Homepage hier unten.";
                aboutPanelText.text = "Wir hoffen euch gefällt dieses Spiel. Bitte kümmere dich um Cthulhu...denn Lovecraft beobachtet dich.";
                settingsPanelTitleText.text = "Einstellungen";
                resetGameTitleText.text = "Deep Sleep";
                resetGamePanelText.text = "Nur benutzen wenn du dich wirklich nicht um Cthulhu kümmern kannst! Dies wird das Spiel erst weiterlaufen lassen wenn du es wieder öffnest!";
                waitForConnectionPanelTitleText.text = "Einen Moment bitte";
                waitForConnectionPanelText.text = "Verbindung zum Store erfolgt...";
                purchaseFailedPanelTitleText.text = "Einkauf fehlgeschlagen";
                purchaseFailedPanelText.text = "Versuch es später noch einmal, danke!";
                thanksForPurchasePanelTitleText.text = "Danke!";
                thanksForPurchasePanelText.text = "für deine Unterstützung!";
                loadingPanelText.text = "Lädt...";
                noMoneyPanelText.text = "Sorry! Du hast nicht genug Münzen dafür, spiele Minispiele um mehr zu verdienen..";
                buyWitnessPanelText.text = "Wiederbeleben";

                // German cloud texts, upper-cased like the other Latin-script branches.
                cloudTitleText.text = "Cloud-Optionen".ToUpper();
                cloudSaveLabel.text = "Spiel speichern".ToUpper();
                cloudLoadLabel.text = "Spiel laden".ToUpper();
                cloudSaveTitle.text = "Spiel speichern".ToUpper();
                cloudLoadTitle.text = "Spiel laden".ToUpper();
                cloudLoadDescription.text = "Möchtest Du den momentanen lokalen Spielstand mit dem letzten gespeicherten Cloud-Spielstand überschreiben?";
                cloudSaveDescription.text = "Möchtest Du den letzten Cloud-Spielstand überschreiben?";
                // Same stage mapping as the other branches, with German words; values outside the
                // five stages become "none".
                switch (GameData.instance.pet.stage)
                {
                    case Pet.enStage.Infancy: stringStageSelected = "Baby"; break;
                    case Pet.enStage.Adolescence: stringStageSelected = "Jugendlich"; break;
                    case Pet.enStage.Prime: stringStageSelected = "Blütezeit"; break;
                    case Pet.enStage.Elder: stringStageSelected = "Ältester"; break;
                    case Pet.enStage.God: stringStageSelected = "Gott"; break;
                    default: stringStageSelected = "none"; break;
                }
                stringAge = "ALTER: ";
                stringAges = " JAHRHUNDERTE";
                stringLevel = "LEVEL: ";
                stringStage = "STATUS: ";
                stringHealth = "Gesundheit: ";
                stringHealthy = "Gesund";
                stringSick = "Krank";
                stringObese = "Übergewichtig";
                stringSqualid = "Dreckig";
                stringStinky = "Wütend";
                break;
            // Row 5 of texts, chosen for the SystemLanguage name "ChineseSimplified". Other
            // Chinese variants such as "ChineseTraditional" match no case and get English.
            case "ChineseSimplified":
                langIndex = 5;
                // Many strings in this branch and the Japanese one put a space between characters.
                // That spacing is part of the stored text and is shown as written.
                rewardPanelString = "克 苏 鲁 只 要 10 个 信 徒，他 把 其 余 的 # 个 信 徒 换 成 # 克 币";
                startGamePanelText.text = "一 万 年 后 , 那 波 神 秘 的 星 星 终 于 到 达 了 那 个 神 秘 的 位 置。 信 徒 们 的 祷 告 使 克 苏 鲁 解 开 了 拉 莱 耶 的 封 印 并 恢 复 了 它 对 地 球 的 主 宰。 当 它 养 活 了 更 多 克 鲁 苏 信 徒，就 进 化 得 更 快。 如 果 你 不 照 料 克 苏 鲁，它 将 会 把 信 徒 们 一 个 一 个 吃 掉";
                startGamePanelButton.text = "开始祈祷".ToUpper();
                witnessPanelTitle.text = "Cthulhu Witnesses";
                witnessPanelString = "越 多 信 徒 活 着，克 苏 鲁 进 化 得 越 快   如 果 克 苏 鲁 吃 了 一 个 信 徒 你 可 以 将 其 复 活，现 在 有   的 信 徒 正 在 祷 告 ";
                achievementsPanelText.text = "马 上 回 来";
                removeAdsBtnEnabledText.text = "移 除 广 告".ToUpper();
                removeAdsBtnDisabledText.text = "移 除 广 告".ToUpper();
                restorePurchaseText.text = "Restore purchased".ToUpper();
                lenguagePanelTitleText.text = "语言".ToUpper();
                helpPanelTitleText.text = "帮 助 链 接";
                helpPanelText.text = "Game translated by @translator_cn（fb@Lee Doe） \n 如 果 你 需 要 更 多 关 于 这 个 游 戏 的 提 示，猛 戳 下 面 的 链 接。";
                aboutPanelText.text = "玩 得 愉 快！希 望 你 能 在 克 苏 鲁 中 找 回 儿 时 的 你。我 们 建 议 你 一 定 要 照 料 好 克 苏 鲁 因 为 洛 夫 克 拉 夫 特 在 监 视 着 你！";
                settingsPanelTitleText.text = "设置";
                resetGameTitleText.text = "Deep Sleep";
                resetGamePanelText.text = "当 你 不 能 再 照 顾 小 可 怜 克 苏 鲁 的 时 候 T-T，你 可 以 使 用 此 模 式 以 冻 结 游 戏 直 到 你 重 新 开 启。";
                waitForConnectionPanelTitleText.text = "请 稍 等 一 会 儿";
                waitForConnectionPanelText.text = "正 在 连 接 到 商 店...";
                purchaseFailedPanelTitleText.text = "交 易 失 败";
                purchaseFailedPanelText.text = "克 苏 鲁 君 也 不 造 咋 地，请 稍 后 重 试，蟹 蟹！";
                thanksForPurchasePanelTitleText.text = "蟹 蟹 你 哒 支 持！";
                thanksForPurchasePanelText.text = "么 么 哒！";
                loadingPanelText.text = "玩 命 加 载 商 店 中 。。。";
                noMoneyPanelText.text = "非 常 遗 憾！你 不 够 钱 进 行 此 操 作，你 可 以 玩 小 游 戏 来 赚 取 克 币";
                buyWitnessPanelText.text = "复 活";
                // These cloud texts are not passed through ToUpper, which would leave Chinese
                // characters unchanged anyway.
                cloudTitleText.text = "云 备 份 选 项";
                cloudSaveLabel.text = "保 存";
                cloudLoadLabel.text = "下 载";
                cloudSaveTitle.text = "保 存";
                cloudLoadTitle.text = "下 载";
                cloudLoadDescription.text = "上 次 存 储 的 数 据 将 会 覆 盖 现 有 的 本 地 数 据";
                cloudSaveDescription.text = "将 会 覆 盖 上 次 存 储 的 数 据";
                switch (GameData.instance.pet.stage)
                {
                    case Pet.enStage.Infancy: stringStageSelected = "宝宝"; break;
                    case Pet.enStage.Adolescence: stringStageSelected = "青春期"; break;
                    case Pet.enStage.Prime: stringStageSelected = "成年"; break;
                    case Pet.enStage.Elder: stringStageSelected = "老年"; break;
                    case Pet.enStage.God: stringStageSelected = "神"; break;
                    default: stringStageSelected = "none"; break;
                }
                stringAge = "年龄: ";
                stringAges = " 世纪";
                stringLevel = "等级: ";
                stringStage = "状态: ";
                stringHealth = "身体状况: ";
                stringHealthy = "健康";
                stringSick = "生病";
                stringObese = "太胖啦";
                stringSqualid = "瘦的";
                stringStinky = "臭臭的";
                break;
            // Row 6 of texts.
            case "French":
                langIndex = 6;
                rewardPanelString = "Cthulhu veulent seulement 10 témoins, il change l'autre # pour # pièces something like this I guess";
                startGamePanelText.text = "Les étoiles se sont alignées et grâce aux prières de ses témoins tu peux réveiller le Grand Cthulhu pour qu’il reprenne son règne sur Terre. Garde tes cultistes en vie et il évoluera plus rapidement. Si tu ne prends pas soin de lui, il se met en colère et va les manger un par un.";
                startGamePanelButton.text = "invoquer".ToUpper();
                witnessPanelTitle.text = "Témoins de Cthulhu";
                witnessPanelString = "Garde tes cultistes en vie et il évoluera plus rapidement. Si Cthulhu mange ses témoins, tu peux les revivre. Ses prières sont au ";
                achievementsPanelText.text = "À venir!";
                removeAdsBtnEnabledText.text = "supprimer \n la publicité".ToUpper();
                removeAdsBtnDisabledText.text = "supprimer \n la publicité".ToUpper();
                restorePurchaseText.text = "restaurer achats".ToUpper();
                lenguagePanelTitleText.text = "Langue".ToUpper();
                helpPanelTitleText.text = "Link d'aide";
                helpPanelText.text = "Pour plus d’astuces sur le jeu, dirige-toi au site indiqué ci-dessous.";
                aboutPanelText.text = "On espère que tu aimes ce jeu et qu’il t’amuse comme quand tu étais petit. S’il te plaît prend soin de Cthulhu puisque Lovecraft te surveille.";
                settingsPanelTitleText.text = "Réglages";
                resetGameTitleText.text = "Deep Sleep";
                resetGamePanelText.text = "Utilise-le si seulement si tu ne peux pas prendre soin de ton Cthulhu. Le jeu va rester tel que tu l´a laissé jusquà ce que tu revienne.";
                waitForConnectionPanelTitleText.text = "Un moment s'il te plaît";
                waitForConnectionPanelText.text = "Essaie de connexion au marché...";
                purchaseFailedPanelTitleText.text = "Achat raté";
                purchaseFailedPanelText.text = "S’il te plaît essaie plus tard";
                thanksForPurchasePanelTitleText.text = "Merci!";
                thanksForPurchasePanelText.text = "De nous aider";
                loadingPanelText.text = "Chargement...";
                noMoneyPanelText.text = "Désolé! Tu n’as pas des pièces suffisantes, tu peux les obtenir en jouant des mini jeux";
                buyWitnessPanelText.text = "Réanimer";

                // French cloud texts, upper-cased before assignment.
                cloudTitleText.text = "Option Cloud".ToUpper();
                cloudSaveLabel.text = "Sauvegarder".ToUpper();
                cloudLoadLabel.text = "Charger".ToUpper();
                cloudSaveTitle.text = "Sauvegarder".ToUpper();
                cloudLoadTitle.text = "Charger".ToUpper();
                cloudLoadDescription.text = "Ceci va remplacer vos donnée actuelle par celle du cloud";
                cloudSaveDescription.text = "Ceci va remplacer la dernière sauvegarde du cloud";
                switch (GameData.instance.pet.stage)
                {
                    case Pet.enStage.Infancy: stringStageSelected = "enfant"; break;
                    case Pet.enStage.Adolescence: stringStageSelected = "adolescent"; break;
                    case Pet.enStage.Prime: stringStageSelected = "prime"; break;
                    case Pet.enStage.Elder: stringStageSelected = "sage"; break;
                    case Pet.enStage.God: stringStageSelected = "dieu"; break;
                    default: stringStageSelected = "none"; break;
                }
                stringAge = "ÂGE: ";
                stringAges = " SIÈCLES";
                stringLevel = "NIVEAU: ";
                stringStage = "ÉTAT: ";
                stringHealth = "SANTÉ: ";
                stringHealthy = "sain";
                stringSick = "malade";
                stringObese = "obèse";
                stringSqualid = "maigre";
                stringStinky = "puant";
                break;
            // Row 7 of texts.
            case "Portuguese":
                langIndex = 7;
                rewardPanelString = "Cthulhu deseja apenas 10 seguidores, ele trocará os demais # por # peças";
                startGamePanelText.text = "As estrelas se alinharam novamente e graças às rezas de seus seguidores você pode retirar o Grande Cthulhu de sua tumba para prosseguir seu reino na terra. Mantenha seu cultista vivo e ele evoluirá mais rapidamente. Se você não cuidar D’ele, ele ficará bravo e os comerá um por um.";
                startGamePanelButton.text = "invocar".ToUpper();
                witnessPanelTitle.text = "Seguidores de Cthulhu";
                witnessPanelString = "Mantenha seu cultista vivo e ele evoluirá mais rapidamente. Quanto Cthulhu come um deles você pode reviver ele. Suas rezas estão em ";
                achievementsPanelText.text = "Em breve!";
                removeAdsBtnEnabledText.text = "remover \n anúncios".ToUpper();
                removeAdsBtnDisabledText.text = "remover \n anúncios".ToUpper();
                restorePurchaseText.text = "restaurar compra".ToUpper();
                lenguagePanelTitleText.text = "Idioma".ToUpper();
                helpPanelTitleText.text = "Link de ajuda";
                helpPanelText.text = "Jogo traduzido por Rio Doe \n Se você deseja saber mais dicas sobre este jogo, acesse o link abaixo.";
                aboutPanelText.text = "Nós esperamos que você aproveite este jogo e se divirta como se você fosse uma criança. Por favor cuide de Cthulhu, pois Lovecraft está de olho em você.";
                settingsPanelTitleText.text = "Configuração";
                resetGameTitleText.text = "Deep Sleep";
                resetGamePanelText.text = "Use-o somente se, por algum motivo, você não puder tomar conta de Cthulhu. Fazer isso irá congelar o jogo até que você o abra novamente.";
                waitForConnectionPanelTitleText.text = "Um momento por favor";
                waitForConnectionPanelText.text = "Conectando-se a loja...";
                purchaseFailedPanelTitleText.text = "Falha de compra";
                purchaseFailedPanelText.text = "Por favor tente novamente mais tarde, obrigado";
                thanksForPurchasePanelTitleText.text = "Obrigado!";
                thanksForPurchasePanelText.text = "Pelo seu apoio";
                loadingPanelText.text = "Carregando...";
                noMoneyPanelText.text = "Sinto muito! Você não possui dinheiro suficiente, você pode conseguir mais peças jogando os mini jogos";
                buyWitnessPanelText.text = "Ressuscitar";
                // Portuguese cloud texts, upper-cased before assignment.
                cloudTitleText.text = "Opções da Nuvem".ToUpper();
                cloudSaveLabel.text = "Salvar".ToUpper();
                cloudLoadLabel.text = "Carregar".ToUpper();
                cloudSaveTitle.text = "Salvar".ToUpper();
                cloudLoadTitle.text = "Carregar".ToUpper();
                cloudLoadDescription.text = "Essa ação trocará o carregamento atual pelo ultimo arquivo salvo na Nuvem";
                cloudSaveDescription.text = "Essa ação trocará o ultimo arquivo salvo na Nuvem pelo arquivo atual";
                switch (GameData.instance.pet.stage)
                {
                    case Pet.enStage.Infancy: stringStageSelected = "infância"; break;
                    case Pet.enStage.Adolescence: stringStageSelected = "adolescente"; break;
                    case Pet.enStage.Prime: stringStageSelected = "prime"; break;
                    case Pet.enStage.Elder: stringStageSelected = "Ancião"; break;
                    case Pet.enStage.God: stringStageSelected = "Deus"; break;
                    default: stringStageSelected = "none"; break;
                }
                stringAge = "IDADE: ";
                stringAges = " SÉCULOS";
                stringLevel = "LEVEL: ";
                stringStage = "ESTADO: ";
                stringHealth = "SAÚDE: ";
                stringHealthy = "saudável";
                stringSick = "doente";
                stringObese = "obeso";
                stringSqualid = "miserável";
                stringStinky = "fedido";
                break;
            // Row 8 of texts. The language title is set before the restore-purchase label here,
            // and that label is assigned without ToUpper.
            case "Italian":
                langIndex = 8;
                rewardPanelString = "Cthulhu vuole solo 10 fedeli, scambierà gli altri # per # monete";
                startGamePanelText.text = "Le stelle si sono allineate e grazie alle preghiere dei suoi fedeli puoi risvegliare il grande Cthulhu dalla sua tomba per riprendere il suo dominio sulla terra. Più fedeli hai, più velocemente si evolve. Se non ti prenderai cura di lui, si arrabbierà e mangerà i suoi fedeli uno dopo l’altro.";
                startGamePanelButton.text = "invoca".ToUpper();
                witnessPanelTitle.text = "Fedeli di Cthulhu";
                witnessPanelString = "Più fedeli hai. più velocemente si evolve. Quando Cthulhu mangia uno di loro puoi rianimarlo. Le loro preghiere sono ";
                achievementsPanelText.text = "In arrivo";
                removeAdsBtnEnabledText.text = "rimuovi \n pubblicità".ToUpper();
                removeAdsBtnDisabledText.text = "rimuovi \n pubblicità".ToUpper();
                lenguagePanelTitleText.text = "Lingua".ToUpper();
                restorePurchaseText.text = "ripristina acquisti";
                helpPanelTitleText.text = "Link d’aiuto";
                helpPanelText.text = "Gioco tradotto da Luca Doe \n Se desideri avere qualche consiglio su questo gioco. Seleziona il seguente link";
                aboutPanelText.text = "Speriamo che questo gioco ti piaccia e che ti faccia divertire come un bambino. Per piacere prenditi cura di Cthulhu, perché Lovecraft ti tiene d’occhio.";
                settingsPanelTitleText.text = "Impostazioni";
                resetGameTitleText.text = "Deep Sleep";
                resetGamePanelText.text = "Usala solamente se per qualche motivo non puoi prenderti cura di Cthulhu. Questa modalità bloccherà il gioco finché non lo aprirai di nuovo.";
                waitForConnectionPanelTitleText.text = "Un momento";
                waitForConnectionPanelText.text = "Ci stiamo connettendo al negozio...";
                purchaseFailedPanelTitleText.text = "Acquisto fallito";
                purchaseFailedPanelText.text = "Per favore riprova più tardi, grazie!";
                thanksForPurchasePanelTitleText.text = "Grazie!";
                thanksForPurchasePanelText.text = "Per il tuo supporto";
                loadingPanelText.text = "Caricamento...";
                noMoneyPanelText.text = "Mi dispiace! Non hai abbastanza monete, puoi ottenerne di più giocando ai minigiochi";
                buyWitnessPanelText.text = "Rianimare";

                // Italian cloud texts; the save and load labels reuse the same words as their
                // titles.
                cloudTitleText.text = "Opzioni Cloud".ToUpper();
                cloudSaveLabel.text = "Salva".ToUpper();
                cloudLoadLabel.text = "Carica Salvataggio".ToUpper();
                cloudSaveTitle.text = "Salva".ToUpper();
                cloudLoadTitle.text = "Carica Salvataggio".ToUpper();
                cloudLoadDescription.text = "Sostituirai i tuoi salvataggi attuali con l'ultimo salvataggio del Cloud";
                cloudSaveDescription.text = "Sostituirai i precedenti salvataggi del cloud";
                switch (GameData.instance.pet.stage)
                {
                    case Pet.enStage.Infancy: stringStageSelected = "neonato"; break;
                    case Pet.enStage.Adolescence: stringStageSelected = "adolescente"; break;
                    case Pet.enStage.Prime: stringStageSelected = "prime"; break;
                    case Pet.enStage.Elder: stringStageSelected = "anziano"; break;
                    case Pet.enStage.God: stringStageSelected = "dio"; break;
                    default: stringStageSelected = "none"; break;
                }
                stringAge = "ETÀ: ";
                stringAges = " SECOLI";
                stringLevel = "LIVELLO: ";
                stringStage = "STATO: ";
                stringHealth = "SALUTE: ";
                stringHealthy = "IN SALUTE";
                stringSick = "MALATO";
                stringObese = "OBESO";
                stringSqualid = "SQUALID";
                stringStinky = "SPORCO";
                break;
            // Row 9 of texts.
            case "Russian":
                langIndex = 9;
                rewardPanelString = "Ктулху нужно только 10 адептов, остальных можно обменять # на # монеты";
                startGamePanelText.text = "Звезды вновь заняли благоприятное положение, теперь вы в силах поднять Великого Ктулху из его могилы и восстановить Его власть на земле. Заботьтесь о Нем с мудростью, когда Он зол, Он пожирает своих cвидетелей. Если всем им будет суждено погибнуть, Он погрузится в Вечный Сон.";
                startGamePanelButton.text = "призвать".ToUpper();
                witnessPanelTitle.text = "Адепты Ктухлу";
                witnessPanelString = "Чем больше у него адептов, тем быстрее он растет. Когда Ктулху съесть одного из них, его можно оживить. Их молитвы сильны на ";
                // The only branch that writes startMiniGamePanelText. In every other language the
                // component keeps its existing text.
                startMiniGamePanelText.text = "Пошлите приспешника Ктулху раздобыть ресурсов для своего Владыки";
                achievementsPanelText.text = "Cкоро!";
                removeAdsBtnEnabledText.text = "Oтключить \n рекламу".ToUpper();
                removeAdsBtnDisabledText.text = "Oтключить \n рекламу".ToUpper();
                restorePurchaseText.text = "восстановить покупки".ToUpper();
                lenguagePanelTitleText.text = "язык".ToUpper();
                helpPanelTitleText.text = "Справка";
                helpPanelText.text = "Перевод - Анна Доу \n Eсли вы хотите узнать подробности об игре, пройдите по ссылке.";
                aboutPanelText.text = "Мы надеемся, что вы будете наслаждаться игрой, словно дитя. Заботьтесь о Ктулху, ибо Лавкрафт следит за вами.";
                settingsPanelTitleText.text = "Hастройки";
                resetGameTitleText.text = "Deep Sleep";
                resetGamePanelText.text = "Используйте, если по какой-либо причине Вы не можете заботиться о Ктулху, это заморозит игру до тех пор, пока вы в нее не вернетесь.";
                waitForConnectionPanelTitleText.text = "Секундочку";
                waitForConnectionPanelText.text = "Соединение с магазином...";
                purchaseFailedPanelTitleText.text = "Покупка не совершена";
                purchaseFailedPanelText.text = "Пожалуйста, попробуйте позже";
                thanksForPurchasePanelTitleText.text = "Спасибо!";
                thanksForPurchasePanelText.text = "За поддержку";
                loadingPanelText.text = "Загрузка...";
                noMoneyPanelText.text = "О нет! У вас недостаточно денег. Заработайте их, играя в мини-игры";
                buyWitnessPanelText.text = "Воскресить";
                // The cloud texts are the same English strings the default branch uses.
                cloudTitleText.text = "Cloud Options".ToUpper();
                cloudSaveLabel.text = "Save".ToUpper();
                cloudLoadLabel.text = "Load".ToUpper();
                cloudSaveTitle.text = "Save".ToUpper();
                cloudLoadTitle.text = "Load".ToUpper();
                cloudLoadDescription.text = "This will replaced the current local data with the last save cloud data";
                cloudSaveDescription.text = "This will replaced the previous cloud saved data";
                switch (GameData.instance.pet.stage)
                {
                    case Pet.enStage.Infancy: stringStageSelected = "Детеныш"; break;
                    case Pet.enStage.Adolescence: stringStageSelected = "Подросток"; break;
                    case Pet.enStage.Prime: stringStageSelected = "Взрослый"; break;
                    case Pet.enStage.Elder: stringStageSelected = "Старейшина"; break;
                    case Pet.enStage.God: stringStageSelected = "Бог"; break;
                    default: stringStageSelected = "none"; break;
                }
                stringAge = "возраст: ";
                stringAges = " века";
                stringLevel = "уровень: ";
                stringStage = "Стадия: ";
                stringHealth = "Здоровье: ";
                stringHealthy = "здоровый";
                stringSick = "больной";
                stringObese = "жирный";
                stringSqualid = "запущенный";
                stringStinky = "грязный";
                break;
            // Row 10 of texts, the last row.
            case "Japanese":
                langIndex = 10;
                rewardPanelString = "ク ト ゥ ル フ は 召 使 を 10 人 だ け 欲 し が っ て い ま す。残 り の # 人 を # 枚 の コ イ ン と 交 換 し ま す";
                startGamePanelText.text = "星 が 並 ん で き ま し た。召 使 の 祈 り の か げ 恐 怖 の 最 強 神 ク ト ゥ ル フ が 海 の 奥 に 起 き て 地 球 を 征 服 し に 来 ま す。 生 き て る 召 使 が 多 け れ ば 多 い ほ ど ク ト ゥ ル フ の 進 化 が 早 く な り ま す。 ク ト ゥ ル フ ち ゃ ん の 面 倒 を 見 な い と 召 使 が 食 べ ら れ ま す。";
                startGamePanelButton.text = "召喚".ToUpper();
                witnessPanelTitle.text = "ク ト ゥ ル フ の 召 使";
                witnessPanelString = "生 き て る 召 使 が 多 け れ ば 多 い ほ ど 進 化 が 早 く な り ま す。 ク ト ゥ ル フ は １ 人 食 べ る と 蘇 り ま す。 只 今 の 祈 り 度 は で す";
                achievementsPanelText.text = "近 日 公 開";
                // ToUpper has no effect on Japanese characters; the string is assigned as written.
                removeAdsBtnEnabledText.text = "広告の表示を停止".ToUpper();
                removeAdsBtnDisabledText.text = "広告の表示を停止".ToUpper();
                restorePurchaseText.text = "購 入 済 み の 復 元".ToUpper();
                lenguagePanelTitleText.text = "言語".ToUpper();
                helpPanelTitleText.text = "手 助 け";
                helpPanelText.text = "Game translated by Ken Doe @translator_jp \n こ の ゲ ー ム に 関 す る ヒ ン ト を 知 り た い 方 は 下 記 リ ン ク を ク リ ッ ク し て く だ さ い";
                aboutPanelText.text = "子 供 の 頃 を 思 い 出 し て 楽 し い 時 間 を 過 ご せ た で し ょ う か。ク ト ゥ ル フ ち ゃ ん の わ が ま ま を 許 し て 下 さ い！";
                settingsPanelTitleText.text = "設 定";
                resetGameTitleText.text = "Deep Sleep";
                resetGamePanelText.text = "ク ト ゥ ル フ ち ゃ ん の 面 倒 を 見 れ な い 時 だ け 使 っ て く だ さ い。再 起 動 ま で ゲ ー ム が 停 止 さ れ ま す";
                waitForConnectionPanelTitleText.text = "ス ト ア に 接 続 中";
                waitForConnectionPanelText.text = "少 々 お 待 ち く だ さ い...";
                purchaseFailedPanelTitleText.text = "購 入 に 失 敗 し ま し た。";
                purchaseFailedPanelText.text = "も う 一 度 購 入 を し て く だ さ い。";
                thanksForPurchasePanelTitleText.text = "ど う も";
                thanksForPurchasePanelText.text = "ご 購 入 あ り が と う ご ざ い ま す!";
                loadingPanelText.text = "ロ ー デ ィ ン グ...";
                noMoneyPanelText.text = "お 金 が 足 り ま せ ん。ミ ニ ゲ ー ム を す る と コ イ ン を 集 め ら れ ま す";
                buyWitnessPanelText.text = "よみがえる";
                // This cloud title is assigned without ToUpper, while the save and load labels
                // below go through it.
                cloudTitleText.text = "ク ラ ウ ド オ プ シ ョ ン";
                cloudSaveLabel.text = "セーブ".ToUpper();
                cloudLoadLabel.text = "ロード".ToUpper();
                cloudSaveTitle.text = "セーブ".ToUpper();
                cloudLoadTitle.text = "ロード".ToUpper();
                cloudLoadDescription.text = "ロ ー カ ル で 保 存 し た デ ー タ を 最 後 の ク ラ ウ ド セ ー ブ デ ー タ に 上 書 き し ま す。";
                cloudSaveDescription.text = "前 の ク ラ ウ ド セ ー ブ デ ー タ を 上 書 き し ま す。";
                switch (GameData.instance.pet.stage)
                {
                    case Pet.enStage.Infancy: stringStageSelected = "赤ちゃん"; break;
                    case Pet.enStage.Adolescence: stringStageSelected = "少年"; break;
                    case Pet.enStage.Prime: stringStageSelected = "成人"; break;
                    case Pet.enStage.Elder: stringStageSelected = "お年寄り"; break;
                    case Pet.enStage.God: stringStageSelected = "神"; break;
                    default: stringStageSelected = "none"; break;
                }
                stringAge = "年齢: ";
                stringAges = " 百歳";
                stringLevel = "レベル: ";
                stringStage = "状態: ";
                stringHealth = "健康: ";
                stringHealthy = "健康";
                stringSick = "病気";
                stringObese = "ぼっちゃり";
                stringSqualid = "がりがり";
                stringStinky = "臭い";
                break;
            // Catches every name the cases above do not list, e.g. "English", "Korean", "Unknown",
            // or a misspelled argument, and uses row 0.
            default:
                langIndex = 0;
                // Base English wording, with the same two # markers as the translations.
                rewardPanelString = "Cthulhu want only 10 witness, he exchanges the other # for # pieces";
                startGamePanelText.text = "The stars have aligned again and thanks to the prayers of his witnesses you can awaken the great Cthulhu from his tomb to continue his reign over the earth. The more witnesses you keep alive, the faster he will evolve. If you don't take care of him, he will get furious and start eating them one by one.";
                startGamePanelButton.text = "summon".ToUpper();
                witnessPanelTitle.text = "Cthulhu Witnesses";
                achievementsPanelText.text = "Coming soon!";
                removeAdsBtnEnabledText.text = "remove \n ads".ToUpper();
                removeAdsBtnDisabledText.text = "remove \n ads".ToUpper();
                restorePurchaseText.text = "Restore purchased".ToUpper();
                lenguagePanelTitleText.text = "Language".ToUpper();
                helpPanelTitleText.text = "Help links";
                helpPanelText.text = "If you want to know tips about the game, visit our web page from the link below.";
                aboutPanelText.text = "We hope you enjoy this game and have fun like when you were a kid. Please take care of Cthulhu because Lovecraft is watching you.";
                settingsPanelTitleText.text = "Settings";
                resetGameTitleText.text = "Deep Sleep";
                resetGamePanelText.text = "Use it only if you can't take care of Cthulhu. This will freeze the game until you open it again.";
                waitForConnectionPanelTitleText.text = "One moment please";
                waitForConnectionPanelText.text = "Connecting to the store...";
                purchaseFailedPanelTitleText.text = "Purchase failed";
                purchaseFailedPanelText.text = "Please try again later";
                thanksForPurchasePanelTitleText.text = "Thank you!";
                thanksForPurchasePanelText.text = "For your support";
                loadingPanelText.text = "Loading...";
                noMoneyPanelText.text = "Sorry! You don't have enough pieces, you can get more by playing mini games";
                buyWitnessPanelText.text = "Revive";
                cloudTitleText.text = "Cloud Options".ToUpper();
                cloudSaveLabel.text = "Save".ToUpper();
                cloudLoadLabel.text = "Load".ToUpper();
                cloudSaveTitle.text = "Save".ToUpper();
                cloudLoadTitle.text = "Load".ToUpper();
                cloudLoadDescription.text = "This will replaced the current local data with the last save cloud data";
                cloudSaveDescription.text = "This will replaced the previous cloud saved data";
                // Unlike the translated branches, this one uses the enum member name directly,
                // e.g. "Prime". No "none" fallback is needed, since any stage value prints its own
                // name.
                stringStageSelected = GameData.instance.pet.stage.ToString();
                stringAge = "AGE: ";
                stringAges = " CENTURIES";
                stringLevel = "LEVEL: ";
                stringStage = "STATE: ";
                stringHealth = "HEALTH: ";
                stringHealthy = "healthy";
                stringSick = "sick";
                stringObese = "obese";
                stringSqualid = "skinny";
                stringStinky = "stinky";
                // Written last in this branch, but no code in this method reads it before the
                // switch ends, so its position does not change the result.
                witnessPanelString = "Keep your witnesses alive and he will evolve more fast. When Cthulhu eats one of them you can revive him. Their prayers are at ";
                break;
        }
        // Every branch sets langIndex to a value from 0 to 10, so this row lookup stays inside the
        // 11-row table. The column numbers below must stay below 19, the width of every row.
        ROGUELIKE_START_TEXT = texts[langIndex, 0];
        // Column 1 goes to BOUNCY and column 2 to STICK, the reverse of the order in which the two
        // fields are declared.
        BOUNCY_START_TEXT= texts[langIndex, 1];
        STICK_START_TEXT = texts[langIndex, 2];
        // Columns 3 to 14 are the pet messages, copied one per column in sequence.
        JUST_POOP = texts[langIndex, 3];
        ALL_MESS = texts[langIndex, 4];
        I_STINK = texts[langIndex, 5];
        NOT_LIKE = texts[langIndex, 6];
        BAD_MOOD = texts[langIndex, 7];
        // Column 8 is the angry message that most rows end with a space, for a name to follow.
        EAT_PEOPLE = texts[langIndex, 8];
        HUNGRY = texts[langIndex, 9];
        FEED_HIM = texts[langIndex, 10];
        SICK = texts[langIndex, 11];
        FEELS_BAD = texts[langIndex, 12];
        GOOD_NEWS = texts[langIndex, 13];
        LEVEL_UP = texts[langIndex, 14];
        // Columns 15 to 18 are the later mini-game intros. A new column needs an entry in all 11
        // rows and an assignment here.
        LOCK_START_TEXT = texts[langIndex, 15];
        BRICKUP_START_TEXT = texts[langIndex, 16];
        CIRCLE_START_TEXT = texts[langIndex, 17];
        // Column 18 is the last one. These static assignments replace the previous language's
        // values for every reader once this method returns.
        SHOOT_START_TEXT = texts[langIndex, 18];
    }
}
