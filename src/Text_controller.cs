/*
 * Runs a click-driven dialogue. The static counter chisl.chislo picks which line OnMouseDown
 * writes into TextName and which portraits, backgrounds and overlay objects it switches on or off,
 * and the counter is then incremented once. Start resets the visual state each time the scene
 * loads, and picks the bunker background when the counter arrives at 153 or 167. At step 64 a
 * choice panel appears. Its two button handlers set a flag and rewind the counter to 65, and from
 * then on only the block for the set flag produces steps. Several steps load the Loading scene,
 * some after writing SceneLwl.chislo_wait; the counter lives in a static class, so it keeps its
 * value across those loads.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;//подключили систему сцен

/// <summary>
/// Unity sends OnMouseDown only for clicks over a Collider, so the object carrying this component
/// needs one for the dialogue to advance at all.
/// </summary>
public class Text_controller : MonoBehaviour
{
	/// <summary>
	/// Not touched before step 65. Both choice handlers hide it, and every click inside either
	/// choice block shows it again.
	/// </summary>
	[SerializeField] public GameObject PanelName;
	/// <summary>
	/// Receives every dialogue line. Steps 38, 54 and 58 set it to empty so that only the overlay
	/// opened at that step is in view.
	/// </summary>
	[SerializeField] public Text TextName;
	/// <summary>
	/// Switched on and off by individual steps, for example on at 31 and off at 33. Steps that do
	/// not mention it keep whatever state an earlier step left.
	/// </summary>
	public GameObject Zloh_glav;
	/// <summary>
	/// Visible only for step 38; step 39 hides it again.
	/// </summary>
	public GameObject Reshenie_kuba;
	/// <summary>
	/// Visible only for step 54; step 55 hides it again.
	/// </summary>
	public GameObject Reshenie_chetvst;
	/// <summary>
	/// Visible only for step 58; step 59 hides it again.
	/// </summary>
	public GameObject Ugroza;
	/// <summary>
	/// Choice panel. Hidden in Start, shown at step 64, and hidden at step 65 in whichever choice
	/// block runs.
	/// </summary>
	[SerializeField] public GameObject PanelButton;
	/// <summary>
	/// Set by Nichego_ne_delat. It is an instance field, unlike chisl.otpor, so a newly loaded copy
	/// of this component starts from its serialized value rather than from the last choice.
	/// </summary>
	public bool nichego_ne;
	/// <summary>
	/// Played at full volume at the start of every click.
	/// </summary>
	public AudioClip Zwuk;
	/// <summary>
	/// Played at volume 0.4 in Start and again at step 107.
	/// </summary>
	public AudioClip Zwuk_dweri;
	/// <summary>
	/// Both clips go through PlayOneShot, so a click sound can overlap a door sound that is still
	/// playing.
	/// </summary>
	public AudioSource kolonka;
	
	/// <summary>
	/// Laboratoria and Bunker are switched as a pair: laboratory off and bunker on, at steps 107,
	/// 108 and 153 and in Start. Nothing in this class turns the laboratory back on.
	/// </summary>
	public GameObject Laboratoria;
	public GameObject Bunker;
	/// <summary>
	/// Hidden in Start, shown at step 175 together with Prezident, and hidden again at step 210.
	/// </summary>
	public GameObject Kabinet_Prezidenta;
	
	/// <summary>
	/// Speaker portraits. A change of speaker turns one off and another on; for example step 126
	/// hides Kurator and shows Gazmav, and step 145 reverses that.
	/// </summary>
	public GameObject Kurator;
	public GameObject Gazmav;
	/// <summary>
	/// Hidden in Start. From step 175 to 209 it alternates with Gazmav, and step 210 hands back to
	/// Kurator.
	/// </summary>
	public GameObject Prezident;
    /// <summary>
    /// Puts every overlay and the call view into its off state whenever this component starts,
    /// because their on/off state is not kept anywhere that survives a scene load.
    /// </summary>
    void Start()
    {
        // Prompt shown until the first click replaces it with step 0's line.
        TextName.text = "*Нажмите ЛКМ для проигрыша диалога*";
		Zloh_glav.SetActive(false);
		Reshenie_kuba.SetActive(false);
		Reshenie_chetvst.SetActive(false);
		Ugroza.SetActive(false);
		PanelButton.SetActive(false);
		kolonka.PlayOneShot(Zwuk_dweri, 0.4F);
		Prezident.SetActive(false);
		Kabinet_Prezidenta.SetActive(false);
		// The loads at steps 152 and 166 still reach the increment at the end of OnMouseDown,
		// leaving the counter at 153 or 167. If the scene starts with either value, it opens on
		// the bunker instead of the laboratory.
		if (chisl.chislo == 153){Laboratoria.SetActive(false); Bunker.SetActive(true);}
		if (chisl.chislo == 167){Laboratoria.SetActive(false); Bunker.SetActive(true);}
		
    }
    /// <summary>
    /// Empty: nothing changes per frame, and all progress comes from clicks.
    /// </summary>
    void Update()
    {
		
    }
	/// <summary>
	/// Advances the dialogue by one step per click. Each if compares the counter with one value and
	/// no branch changes it, so at most one block in each group runs; the single increment at the
	/// end then moves on. Example: with the counter at 3, a click shows step 3's line and leaves
	/// the counter at 4.
	/// </summary>
	void OnMouseDown()
    {
		// The click sound plays even when no step matches, for example on clicks made after step
		// 64 before a choice is picked.
		kolonka.PlayOneShot(Zwuk, 1F);
		print("работает");
		
		// Steps 0 to 64 are tested with no condition. Everything from 65 on sits inside one of the
		// two choice blocks further down.
		if (chisl.chislo == 0)
		{
			TextName.text = "Куратор: Здравствуй, дорогой друг!";
		}
		
		if (chisl.chislo == 1)
		{
			TextName.text = "Миша: Добрый день~~~";
		}
		
		if (chisl.chislo == 2)
		{
			TextName.text = "Куратор: Поздравляю с окончанием обучения!";
		}
		
		if (chisl.chislo == 3)
		{
			TextName.text = "Куратор: Ты прошел тяжелый путь, чтобы оказаться здесь.";
		}
		
		if (chisl.chislo == 4)
		{
			TextName.text = "Миша: Спасибо большое, получается я теперь могу приступать к работе?";
		}
		
		if (chisl.chislo == 5)
		{
			TextName.text = "Куратор: Не спеши, сначала ты должен пройти маленький тест!";
		}
		
		if (chisl.chislo == 6)
		{
			TextName.text = "Куратор: Понимаешь, медведи-траектировщики медолётов очень ответственные ребята.";
		}
		
		if (chisl.chislo == 7)
		{
			TextName.text = "Куратор: Одна ошибка...";
		}
		
		if (chisl.chislo == 8)
		{
			TextName.text = "...";
		}
		
		if (chisl.chislo == 9)
		{
			TextName.text = "Куратор: ...и ты будешь всю жизнь жалеть о том, что не смог устроиться на эту работу.";
		}
		
		if (chisl.chislo == 10)
		{
			TextName.text = "Миша: Пожалуйста, не говорите так. Я справлюсь, наверное...";
		}
		
		if (chisl.chislo == 11)
		{
			TextName.text = "Куратор: Не волнуйся, этот тест не сложный, ты точно справишься!";
		}
		
		if (chisl.chislo == 12)
		{
			TextName.text = "Куратор: Всё садись за компьютер, я запускаю...";
		}
		
		if (chisl.chislo == 13)
		{
			TextName.text = "Миша: Хорошо :)";
		}
		
		// Unity performs LoadScene after the current frame, so this method still runs to its end.
		// The increment below leaves the counter at 15, the next step in this dialogue.
		if (chisl.chislo == 14)
		{
			SceneManager.LoadScene("Loading");
		}
		
		if (chisl.chislo == 15)
		{
			TextName.text = "Миша: Я готов приступать к работе.";
		}
		
		if (chisl.chislo == 16)
		{
			TextName.text = "Куратор: Вовремя пришёл.";
		}
		
		if (chisl.chislo == 17)
		{
			TextName.text = "Куратор: Садись за компьютер. Я запущу тебе специальную программу для управления медолётами.";
		}
		
		if (chisl.chislo == 18)
		{
			TextName.text = "Миша: Напомните пожалуйста, что мне нужно делать?";
		}
		
		if (chisl.chislo == 19)
		{
			TextName.text = "Куратор: Ты будешь решать уравнения и простраиваать траекторию медолётов через кротовые норы.";
		}
		
		if (chisl.chislo == 20)
		{
			TextName.text = "Куратор: Как ты знаешь, мы хотим продавать наш мёд другим планетам, которые объединены в Круги Планет.";
		}
		
		if (chisl.chislo == 21)
		{
			TextName.text = "Куратор: Мы в данный момент находимся на Первом Круге Планет.";
		}
		
		if (chisl.chislo == 22)
		{
			TextName.text = "Куратор: А доставлять будем Второму Кругу, поэтому ты будешь решать уравнения второй степени.";
		}
		
		if (chisl.chislo == 23)
		{
			TextName.text = "Миша: Это типа квадратные?";
		}
		
		if (chisl.chislo == 24)
		{
			TextName.text = "Куратор: Совершенно верно!";
		}
		
		if (chisl.chislo == 25)
		{
			TextName.text = "Куратор: Это твои первые 5 медолётов, садись за компьютер и запускай их.";
		}
		
		if (chisl.chislo == 26)
		{
			TextName.text = "Миша: Слушаюсь, куратор!";
		}
		
		// Same hand-off as step 14, again without writing SceneLwl.chislo_wait; the counter leaves
		// at 28.
		if (chisl.chislo == 27)
		{
			SceneManager.LoadScene("Loading");
		}
		
		if (chisl.chislo == 28)
		{
			TextName.text = "Миша: Фух, за этот день я запустил просто гору медолётов! ";
		}
		
		if (chisl.chislo == 29)
		{
			TextName.text = "Миша: Я так устал.";
		}
		
		if (chisl.chislo == 30)
		{
			TextName.text = "Куратор: Я тебе уже говорил, что работать траектировщиком медолётов очень сложно.";
		}
		
		// Zloh_glav goes on here and stays on until step 33 switches it off.
		if (chisl.chislo == 31)
		{
			Zloh_glav.SetActive(true);
			TextName.text = "Миша: Да я это уже понял!!!";
		}
		
		if (chisl.chislo == 32)
		{
			TextName.text = "Куратор: ...";
		}
		
		if (chisl.chislo == 33)
		{	
			Zloh_glav.SetActive(false);
			TextName.text = "Миша: Ладно простите.";
		}
		
		if (chisl.chislo == 34)
		{
			TextName.text = "Куратор: Ничего, с кем не бывает...";
		}
		
		if (chisl.chislo == 35)
		{
			TextName.text = "Миша: Я вот ещё хотел сказать, что во время работы придумал способы решения для кубических уравнений.";
		}
		
		if (chisl.chislo == 36)
		{
			TextName.text = "Куратор: Правда? Покажи пожалуйста.";
		}
		
		if (chisl.chislo == 37)
		{
			TextName.text = "Миша: Вот держите.";
		}
		
		// Empties the text so only the Reshenie_kuba overlay is in view; the next click hides it
		// and writes a line again.
		if (chisl.chislo == 38)
		{	
			Reshenie_kuba.SetActive(true);
			TextName.text = "";
		}
		
		if (chisl.chislo == 39)
		{	
			Reshenie_kuba.SetActive(false);
			TextName.text = "Куратор: Что-ж, я удивлен. Быстро учишься, я бы даже сказал быстрее всех.";
		}
		
		if (chisl.chislo == 40)
		{
			TextName.text = "Куратор: Ты первый, кто это придумал.";
		}
		
		if (chisl.chislo == 41)
		{
			TextName.text = "Миша: Да? Интересно...";
		}
		
		if (chisl.chislo == 42)
		{
			TextName.text = "Куратор: В таком случае, завтра будем торговать с Третьим Кругом Планет.";
		}
		
		if (chisl.chislo == 43)
		{
			TextName.text = "Куратор: Ты будешь решать уравнения третьей степени.";
		}
		
		if (chisl.chislo == 44)
		{
			TextName.text = "Миша: Обоюдненько! Жду не дождусь!";
		}
		
		if (chisl.chislo == 45)
		{
			TextName.text = "Куратор: Только есть один нюанс, мы никогда не торговали с Третьим Кругом Планет.";
		}
		
		if (chisl.chislo == 46)
		{
			TextName.text = "Куратор: Но разберёмся.";
		}
		
		// Unlike steps 14 and 27, this writes SceneLwl.chislo_wait (5) before loading. Later
		// hand-offs repeat the pattern with 7, 8, 10, 13 and 14.
		if (chisl.chislo == 47)
		{
			SceneLwl.chislo_wait = 5;
			SceneManager.LoadScene("Loading");
		}
		
		if (chisl.chislo == 48)
		{
			TextName.text = "Миша: Ох... Это было очень тяжело, но я справился!";
		}
		
		if (chisl.chislo == 49)
		{
			TextName.text = "Миша: А ещё у меня есть хорошоя новость!";
		}
		
		if (chisl.chislo == 50)
		{
			TextName.text = "Куратор: Я тебя внимательно слушаю.";
		}
		
		if (chisl.chislo == 51)
		{
			TextName.text = "Миша: Пока я решал уравнения третьей степени...";
		}
		
		if (chisl.chislo == 52)
		{
			TextName.text = "Миша: я разработал правило для решения уравнений четвертой степени!";
		}
		
		if (chisl.chislo == 53)
		{
			TextName.text = "Миша: Сейчас я его  Вам покажу.";
		}
		
		// Same overlay pattern as step 38, here for Reshenie_chetvst.
		if (chisl.chislo == 54)
		{
			Reshenie_chetvst.SetActive(true);
			TextName.text = "";
		}
		
		if (chisl.chislo == 55)
		{
			TextName.text = "Куратор: Это всё конечно хорошо, но...";
			Reshenie_chetvst.SetActive(false);
		}
		
		if (chisl.chislo == 56)
		{
			TextName.text = "Миша: Что такое?";
		}
		
		if (chisl.chislo == 57)
		{
			TextName.text = "Куратор: Посмотри на это. Сегодня нам пришло.";
		}
		
		// Ugroza stays up for exactly one click; step 59 hides it and switches Zloh_glav on.
		if (chisl.chislo == 58)
		{
			TextName.text = "";
			Ugroza.SetActive(true);
		}
		
		if (chisl.chislo == 59)
		{
			Zloh_glav.SetActive(true);
			TextName.text = "Миша: Этого не может быть!";
			Ugroza.SetActive(false);
		}
		
		// Steps 60 to 64 each switch Zloh_glav on again, even though step 59 already did; every
		// step sets it explicitly.
		if (chisl.chislo == 60)
		{
			Zloh_glav.SetActive(true);
			TextName.text = "Миша: Что теперь делать?";
		}
		
		if (chisl.chislo == 61)
		{
			Zloh_glav.SetActive(true);
			TextName.text = "Куратор: Ты можешь либо остановиться на торговле с Третьим Кругом Планет и ничего не делать...";
		}
		
		if (chisl.chislo == 62)
		{
			Zloh_glav.SetActive(true);
			TextName.text = "Куратор: ...Либо дать отпор этому КПМК, но мы не знаем, что из этого получится.";
		}
		
		if (chisl.chislo == 63)
		{
			Zloh_glav.SetActive(true);
			TextName.text = "Куратор: Сложный выбор, но решать тебе!";
		}
		
		// Last step outside the choice blocks; it shows the choice panel. Both buttons put the
		// counter back to 65, so clicks made before choosing only push the counter past 64 and
		// show no text.
		if (chisl.chislo == 64)
		{
			Zloh_glav.SetActive(true);
			TextName.text = "Миша: Я выберу...";
			PanelButton.SetActive(true);
		}
		
		// Block for the choice made through Nichego_ne_delat, covering steps 65 to 69. PanelName
		// is shown again on every click here, after the button handler hid it.
		if (nichego_ne == true)
		{
			PanelName.SetActive(true);
			print("aaaaaaaaaaaaaaaaaaa");
		// Hides the choice panel on the first click after the choice, not when the button is
		// pressed.
		if (chisl.chislo == 65)
		{
			PanelButton.SetActive(false);
			Zloh_glav.SetActive(false);
			TextName.text = "Миша: Ничего не далать.";
		}
		
		if (chisl.chislo == 66)
		{	
			Zloh_glav.SetActive(false);
			TextName.text = "Миша: Я не хочу конфликта с корпорациями.";
		}
		
		if (chisl.chislo == 67)
		{
			TextName.text = "Куратор: Я с тобой полностью согласен.";
		}
		
		if (chisl.chislo == 68)
		{
			TextName.text = "Миша: Спасибо...";
		}
		
		// Ends this block with chislo_wait 7; the increment below sends the counter out of this
		// scene as 70.
		if (chisl.chislo == 69)
		{
			TextName.text = "";
			SceneLwl.chislo_wait = 7;
			SceneManager.LoadScene("Loading");
		}
		}
		
		// Block for the choice made through Otpor. It is keyed on the static flag, so it keeps
		// applying after the later scene loads, and it holds steps 65 to 217.
		if (chisl.otpor == true)
		{
			PanelName.SetActive(true);
			print("aaaaaaaaaaaaaaaaaaa");
		// Unlike the other block's step 65, this one switches Zloh_glav on.
		if (chisl.chislo == 65)
		{
			PanelButton.SetActive(false);
			Zloh_glav.SetActive(true);
			TextName.text = "Миша: Дать отпор корпорациям!";
		}
		
		if (chisl.chislo == 66)
		{	
			Zloh_glav.SetActive(false);
			TextName.text = "Миша: Либо с ними можно переговорить или типа того.";
		}
		
		if (chisl.chislo == 67)
		{
			TextName.text = "Куратор: Хм, я удивлён!";
		}
		
		if (chisl.chislo == 68)
		{
			TextName.text = "Миша: Спасибо...";
		}
		
		if (chisl.chislo == 69)
		{
			TextName.text = "Куратор: Переговорить с ними вроде не получится.";
		}
		
		if (chisl.chislo == 70)
		{
			TextName.text = "Куратор: Я лучше поищу информацию по поводу этого КПМК.";
		}
		
		if (chisl.chislo == 71)
		{
			TextName.text = "Миша: Хорошо.";
		}
		
		if (chisl.chislo == 72)
		{
			TextName.text = "Куратор: ...";
		}
		
		if (chisl.chislo == 73)
		{
			TextName.text = "Миша: ...";
		}
		
		if (chisl.chislo == 74)
		{	
			TextName.text = "Куратор: Вот это да!..";
		}
		
		if (chisl.chislo == 75)
		{	
			TextName.text = "Миша: Что там?";
		}
		
		if (chisl.chislo == 76)
		{	
			TextName.text = "Куратор: Они производят плохой, некачественный мёд, так ещё и продают его втридорога!";
		}
		
		if (chisl.chislo == 77)
		{	
			Zloh_glav.SetActive(true);
			TextName.text = "Миша: Да как они смеют!";
		}
		
		if (chisl.chislo == 78)
		{	
			Zloh_glav.SetActive(true);
			TextName.text = "Миша: Мёд не может быть плохим. Это наршает все нормы!";
		}
		
		if (chisl.chislo == 79)
		{	
			Zloh_glav.SetActive(true);
			TextName.text = "Куратор: Мне кажется, что лучше в наглую полететь на Четвертый Круг и начать продавать там свой мёд.";
		}
		
		if (chisl.chislo == 80)
		{	
			Zloh_glav.SetActive(true);
			TextName.text = "Куратор: И тогда мы еще сможем спасти жителей от плохого мёда!";
		}
		
		if (chisl.chislo == 81)
		{	
			Zloh_glav.SetActive(false);
			TextName.text = "Миша: Согласен. Нас ничто не остановит!";
		}
		
		if (chisl.chislo == 82)
		{	
			Zloh_glav.SetActive(false);
			TextName.text = "Миша: Будут знать, как продавать плохой мёд!";
		}
		
		if (chisl.chislo == 83)
		{	
			Zloh_glav.SetActive(false);
			TextName.text = "Куратор: Значит вот что, садись за компьютер и начинай отправлять медолёты.";
		}
		
		if (chisl.chislo == 84)
		{	
			Zloh_glav.SetActive(false);
			TextName.text = "Куратор: А и забыл уточнить...";
		}
		
		if (chisl.chislo == 85)
		{	
			Zloh_glav.SetActive(false);
			TextName.text = "Куратор: КПМК также незаконно использует лучшие хакерские девайсы.";
		}
		
		if (chisl.chislo == 86)
		{	
			Zloh_glav.SetActive(false);
			TextName.text = "Миша: 0_0";
		}
		
		if (chisl.chislo == 87)
		{	
			Zloh_glav.SetActive(false);
			TextName.text = "Куратор: С их помощью они могут нас взломать или даже подбить наш корабль.";
		}
		
		if (chisl.chislo == 88)
		{	
			Zloh_glav.SetActive(true);
			TextName.text = "Миша: Я их не боюсь, пусть только попробуют начать конфликт.";
		}
		
		if (chisl.chislo == 89)
		{	
			Zloh_glav.SetActive(true);
			TextName.text = "Куратор: Ладно, тогда садись и решай уравнения!";
		}
		
		if (chisl.chislo == 90)
		{	
			Zloh_glav.SetActive(false);
			TextName.text = "Миша: Хорошо!!!";
		}
		
		if (chisl.chislo == 91)
		{	
			Zloh_glav.SetActive(false);
			TextName.text = "Куратор: Только я должен сделать одну поправочку...";
		}
		
		if (chisl.chislo == 92)
		{	
			Zloh_glav.SetActive(false);
			TextName.text = "Куратор: В письме написано, что корабли КПМК способны долго оставаться в кротовых норах,..";
		}
		
		if (chisl.chislo == 93)
		{	
			Zloh_glav.SetActive(false);
			TextName.text = "Куратор: Патрулировать и блокировать их.";
		}
		
		if (chisl.chislo == 94)
		{	
			Zloh_glav.SetActive(false);
			TextName.text = "Куратор: Проблема в том, что наши программы управления медолётами не так хороши...";
		}
		
		if (chisl.chislo == 95)
		{	
			Zloh_glav.SetActive(false);
			TextName.text = "Куратор: Именно поэтому, тебе придётся вводить корни уравнений в особом порядке!";
		}
		
		if (chisl.chislo == 96)
		{	
			Zloh_glav.SetActive(false);
			TextName.text = "Куратор: Ты должен вводить числа по возростанию.";
		}
		
		if (chisl.chislo == 97)
		{	
			Zloh_glav.SetActive(false);
			TextName.text = "Куратор: Иначе ничего не выйдет!";
		}
		
		if (chisl.chislo == 98)
		{	
			Zloh_glav.SetActive(false);
			TextName.text = "Миша: Я справлюсь!";
		}
		
		if (chisl.chislo == 99)
		{	
			Zloh_glav.SetActive(false);
			TextName.text = "Куратор: Желаю тебе удачи!";
		}
		
		if (chisl.chislo == 100)
		{	
			Zloh_glav.SetActive(false);
			TextName.text = "Миша: Спасибо!";
		}
		
		// Hand-off with chislo_wait 8. The counter becomes 102, the first step of the next part of
		// the dialogue.
		if (chisl.chislo == 101)
		{
			SceneLwl.chislo_wait = 8;
			SceneManager.LoadScene("Loading");
		}
		
		if (chisl.chislo == 102)
		{
			TextName.text = "Куратор: Заметил как свет мерцает?";
		}
		
		if (chisl.chislo == 103)
		{
			TextName.text = "Миша: У меня конвульсии чуть не начались после этого мерцания.";
		}
		
		if (chisl.chislo == 104)
		{
			TextName.text = "Куратор: Тогда нужно срочно уйти в бункер, там у нас работает резервный генератор.";
		}
		
		if (chisl.chislo == 105)
		{
			TextName.text = "Миша: Тогда нужно сказать всему экипажу на корабле, чтобы шли в бункер.";
		}
		
		if (chisl.chislo == 106)
		{
			TextName.text = "Куратор: Я сейчас передам. Идём!";
		}
		
		// Switches to the bunker and plays the door sound. Step 108 repeats the same switch
		// without the sound.
		if (chisl.chislo == 107)
		{
			Laboratoria.SetActive(false);
			Bunker.SetActive(true);
			TextName.text = "Миша: Фух, хорошо, что тут свет не мерцает";
			kolonka.PlayOneShot(Zwuk_dweri, 0.4F);
		}
		
		if (chisl.chislo == 108)
		{
			Laboratoria.SetActive(false);
			Bunker.SetActive(true);
			TextName.text = "Куратор: Согласен, но из-за чего он начал мерцать?";
		}
		
		if (chisl.chislo == 109)
		{
			TextName.text = "Куратор: Хотя...";
		}
		
		if (chisl.chislo == 110)
		{
			TextName.text = "Куратор: О нет...";
		}
		
		if (chisl.chislo == 111)
		{
			TextName.text = "Миша: Что?";
		}
		
		if (chisl.chislo == 112)
		{
			TextName.text = "Куратор: Видимо Газмав узнал о наших планах и отправил хакерскую атаку!";
		}
		
		if (chisl.chislo == 113)
		{
			TextName.text = "Миша: Вот это да!";
		}
		
		if (chisl.chislo == 114)
		{
			TextName.text = "Миша: Что Газмав сделает с нами, если мы продолжим торговать с Четвёртым Кругом Планет?";
		}
		
		if (chisl.chislo == 115)
		{
			TextName.text = "Куратор: Лучше тебе не знать, что он делает со своими конкурентами, которые его не слушаются.";
		}
		
		if (chisl.chislo == 116)
		{
			TextName.text = "Миша: 0_0";
		}
		
		if (chisl.chislo == 117)
		{
			TextName.text = "Миша: Мы можем что-нибудь сделать?";
		}
		
		if (chisl.chislo == 118)
		{
			TextName.text = "Куратор: Есть у меня одна идея!";
		}
		
		if (chisl.chislo == 119)
		{
			TextName.text = "Куратор: Мы можем отправить прошение президенту на Центральную Планету.";
		}
		
		if (chisl.chislo == 120)
		{
			TextName.text = "Куратор: И рассказать ему всю правду про Газмава!";
		}
		
		if (chisl.chislo == 121)
		{
			TextName.text = "Миша: А он нам точно поверит?";
		}
		
		if (chisl.chislo == 122)
		{
			TextName.text = "Куратор: У меня есть неопровержимые доказательства того, что Газмав преступник!!!";
		}
		
		if (chisl.chislo == 123)
		{
			TextName.text = "Куратор: Так стоп, с нами кто-то пытается связаться!";
		}
		
		if (chisl.chislo == 124)
		{
			TextName.text = "Куратор: Это...";
		}
		
		if (chisl.chislo == 125)
		{
			TextName.text = "Куратор: Газмав...";
		}
		
		// Change of speaker: Kurator portrait off, Gazmav on. Step 127 repeats this and also
		// switches Zloh_glav on.
		if (chisl.chislo == 126)
		{
			Kurator.SetActive(false);
			Gazmav.SetActive(true);
			TextName.text = "Газмав: (*Подключение*)";
		}
		
		if (chisl.chislo == 127)
		{
			Kurator.SetActive(false);
			Gazmav.SetActive(true);
			Zloh_glav.SetActive(true);
			TextName.text = "Газмав: Ха-ха-ха. Ну здравствуйте дорогие друзья!";
		}
		
		if (chisl.chislo == 128)
		{
			TextName.text = "Газмав: Знаете, я удивлён.";
		}
		
		if (chisl.chislo == 129)
		{
			TextName.text = "Газмав: Я серьёзно не думал, что вы окажитесь настолько упорными и усидчивыми!";
		}
		
		if (chisl.chislo == 130)
		{
			TextName.text = "Газмав: Вы смоголи долететь до Четвёртого круга планет.";
		}
		
		if (chisl.chislo == 131)
		{
			TextName.text = "Газмав: Мои вам поздравления!";
		}
		
		if (chisl.chislo == 132)
		{
			TextName.text = "Газмав: Ладно, поиграли и хватит!";
		}
		
		if (chisl.chislo == 133)
		{
			TextName.text = "Газмав: Я лично вас прошу, перестаньте торговать с Четвёртым Кругом Планет!";
		}
		
		if (chisl.chislo == 134)
		{
			TextName.text = "Газмав: И тогда я прекращу хакерскую атаку и мы мирно разойдёмся.";
		}
		
		if (chisl.chislo == 135)
		{
			TextName.text = "Миша: Ни за что!!!";
		}
		
		if (chisl.chislo == 136)
		{
			TextName.text = "Миша: Ты медведь думающий только о деньгах!";
		}
		
		if (chisl.chislo == 137)
		{
			TextName.text = "Миша: Тебя вообще не смущает, что ты продаешь некачественный мёд!";
		}
		
		if (chisl.chislo == 138)
		{
			TextName.text = "Миша: Сдавайся по хорошему!";
		}
		
		if (chisl.chislo == 139)
		{
			TextName.text = "Газмав: Значит общего языка мы не найдём...";
		}
		
		if (chisl.chislo == 140)
		{
			TextName.text = "Газмав: Ладно...";
		}
		
		if (chisl.chislo == 141)
		{
			TextName.text = "Газмав: Тогда я сейчас отправлю свои боевые корабли на ваши поиски!";
		}
		
		if (chisl.chislo == 142)
		{
			TextName.text = "Газмав: И вы будете УНИЧТОЖЕНЫ!!!";
		}
		
		if (chisl.chislo == 143)
		{
			TextName.text = "Газмав: ХА-ХА-ХА-ХА!";
		}
		
		if (chisl.chislo == 144)
		{
			Kurator.SetActive(false);
			Gazmav.SetActive(true);
			Zloh_glav.SetActive(true);
			TextName.text = "Газмав: (*Отключение*)...";
		}
		
		// Reverses the change made at step 126 and clears Zloh_glav.
		if (chisl.chislo == 145)
		{
			Kurator.SetActive(true);
			Gazmav.SetActive(false);
			Zloh_glav.SetActive(false);
			TextName.text = "Куратор: У нас очень мало времени, нужно лететь к Центральной Планете!";
		}
		
		if (chisl.chislo == 146)
		{
			TextName.text = "Миша: Но там ведь придётся решать уравнения пятой степени!";
		}
		
		if (chisl.chislo == 147)
		{
			Zloh_glav.SetActive(true);
			TextName.text = "Миша: Я Не ЗнАю, КаК!!!";
		}
		
		if (chisl.chislo == 148)
		{
			Zloh_glav.SetActive(false);
			TextName.text = "Куратор: У нас нет выбора, решай, как знаешь, импровизируй или нам конец!";
		}
		
		if (chisl.chislo == 149)
		{
			Zloh_glav.SetActive(false);
			TextName.text = "Куратор: Нас частично взломали, и компьютер не остановит тебя если сделаешь ошибку!";
		}
		
		if (chisl.chislo == 150)
		{
			Zloh_glav.SetActive(false);
			TextName.text = "Куратор: Одна ошибка и мега-медолёт не долетит!";
		}
		
		if (chisl.chislo == 151)
		{
			Zloh_glav.SetActive(false);
			TextName.text = "Миша: Я справлюсь, не волнуйтесь!";
		}
		
		// Hand-off with chislo_wait 10. The counter becomes 153, the value Start checks so that
		// the scene opens on the bunker.
		if (chisl.chislo == 152)
		{
			SceneLwl.chislo_wait = 10;
			SceneManager.LoadScene("Loading");
		}
		
		// Sets the same bunker background that Start already picked for 153, and adds the Gazmav
		// portrait for the second call.
		if (chisl.chislo == 153)
		{
			Kurator.SetActive(false);
			Gazmav.SetActive(true);
			Zloh_glav.SetActive(true);
			Laboratoria.SetActive(false);
			Bunker.SetActive(true);
			TextName.text = "Газмав: (*Подключение*)";
		}
		
		if (chisl.chislo == 154)
		{
			
			TextName.text = "Газмав: Мы сбили ваш мега-медолёт!";
		}
		
		if (chisl.chislo == 155)
		{
			
			TextName.text = "Газмав: С помощью вашего медолёта мы отследили место, откуда он был запущен.";
		}
		
		if (chisl.chislo == 156)
		{
			
			TextName.text = "Миша: 0_0";
		}
		
		if (chisl.chislo == 157)
		{
			
			TextName.text = "Газмав: Так что ждите гостей! ХА-ХА-ХА-ХА-ХА!!!";
		}
		
		if (chisl.chislo == 158)
		{
			Kurator.SetActive(false);
			Gazmav.SetActive(true);
			Zloh_glav.SetActive(false);
			TextName.text = "Газмав: (*Отключение*)...";
		}
		
		// Returns to the Kurator portrait after the second Gazmav call and clears Zloh_glav.
		if (chisl.chislo == 159)
		{
			Kurator.SetActive(true);
			Gazmav.SetActive(false);
			Zloh_glav.SetActive(false);
			TextName.text = "Миша: И что же нам теперь делать?";
		}
		
		if (chisl.chislo == 160)
		{
			
			TextName.text = "Куратор: Полетим на нашу родную планету!";
		}
		
		if (chisl.chislo == 161)
		{
			
			TextName.text = "Куратор: Там Газмав нас не достанет!";
		}
		
		if (chisl.chislo == 162)
		{
			
			TextName.text = "Миша: То есть мы не смогли наладить торговлю?";
		}
		
		if (chisl.chislo == 163)
		{
			
			TextName.text = "Куратор: Не вини себя, мы просто не рассчитали свои силы.";
		}
		
		if (chisl.chislo == 164)
		{
			
			TextName.text = "Миша: -_-";
		}
		
		if (chisl.chislo == 165)
		{
			
			TextName.text = "Куратор: Хорошая работа...";
		}
		
		// Hand-off with chislo_wait 13. The counter becomes 167, the other value Start checks.
		if (chisl.chislo == 166)
		{
			SceneLwl.chislo_wait = 13;
			SceneManager.LoadScene("Loading");
		}
		
		// First step after the hand-off at 166; the bunker background here comes from Start, not
		// from this step.
		if (chisl.chislo == 167)
		{
			
			TextName.text = "Миша: Надеюсь, что я всё решил правильно...";
		}
		
		if (chisl.chislo == 168)
		{
			
			TextName.text = "Куратор: Я тоже надеюсь...";
		}
		
		if (chisl.chislo == 169)
		{
			
			TextName.text = "Куратор: ...";
		}
		
		if (chisl.chislo == 170)
		{
			
			TextName.text = "Куратор: Так с нами опять кто-то пытается связаться...";
		}
		
		if (chisl.chislo == 171)
		{
			
			TextName.text = "Миша: Опять Газмав?";
		}
		
		if (chisl.chislo == 172)
		{
			
			TextName.text = "Куратор: Это мистер президент!";
		}
		
		if (chisl.chislo == 173)
		{
			
			TextName.text = "Куратор: Видимо до него дошло наше прошение!!!";
		}
		
		if (chisl.chislo == 174)
		{
			
			TextName.text = "Куратор: Сейчас я включу видеосвязь";
		}
		
		// Opens the call view: Prezident portrait and Kabinet_Prezidenta on, Kurator off. Step 210
		// undoes all three.
		if (chisl.chislo == 175)
		{
			Prezident.SetActive(true);
			Kabinet_Prezidenta.SetActive(true);
			Kurator.SetActive(false);
			TextName.text = "Президент: (*Подключение*)";
		}
		
		if (chisl.chislo == 176)
		{
			
			TextName.text = "Президент: У аппарата!";
		}
		
		if (chisl.chislo == 177)
		{
			
			TextName.text = "Миша: Здравствуйте мистер президент!";
		}
		
		if (chisl.chislo == 178)
		{
			
			TextName.text = "Президент: Да здравствуй.";
		}
		
		if (chisl.chislo == 179)
		{
			
			TextName.text = "Президент: Я по поводу прошения. Вы точно уверены, что Газмав является не тем, кем кажется?";
		}
		
		if (chisl.chislo == 180)
		{
			
			TextName.text = "Президент: Я выслушаю все ваши доказательства.";
		}
		
		if (chisl.chislo == 181)
		{
			
			TextName.text = "Президент: А также  я хочу сказать, что Газмав сидит рядом со мной.";
		}
		
		if (chisl.chislo == 182)
		{
			
			TextName.text = "Миша: Мистер президент, Газмав преступник, он втридорога продаёт свой некачественный мёд!";
		}
		
		if (chisl.chislo == 183)
		{
			
			TextName.text = "Миша: Так ещё и начал взламывать наш корабль, как только мы начали торговать с...";
		}
		
		// From here on, Gazmav and Prezident take turns. Each step that changes speaker switches
		// one on and the other off.
		if (chisl.chislo == 184)
		{
			Gazmav.SetActive(true);
			Prezident.SetActive(false);
			TextName.text = "Газмав: Мистер президент, он лжёт! Не верьте ему!";
		}
		
		if (chisl.chislo == 185)
		{
			
			TextName.text = "Газмав: На самом деле это у меня хороший мёд, а у них плохой!";
		}
		
		if (chisl.chislo == 186)
		{
			
			TextName.text = "Газмав: Вот я и попытался защитить Четвертый Круг Планет от плохого мёда!";
		}
		
		if (chisl.chislo == 187)
		{
			Gazmav.SetActive(false);
			Prezident.SetActive(true);
			TextName.text = "Миша: Мистер президент, у меня есть доказательства.";
		}
		
		if (chisl.chislo == 188)
		{
			
			TextName.text = "Миша: Вот, можете посмотреть...";
		}
		
		if (chisl.chislo == 189)
		{
			
			TextName.text = "Президент: Хорошо, что там у нас...";
		}
		
		if (chisl.chislo == 190)
		{
			
			TextName.text = "Президент: ...";
		}
		
		if (chisl.chislo == 191)
		{
			
			TextName.text = "Миша: ...";
		}
		
		if (chisl.chislo == 192)
		{
			
			TextName.text = "Президент: Ясно. Ну Газмав, не ожидал я от тебя такого...";
		}
		
		if (chisl.chislo == 193)
		{
			
			TextName.text = "Президент: Я думал, что ты хороший медведь, который производит хорошbq мёд.";
		}
		
		if (chisl.chislo == 194)
		{
			
			TextName.text = "Президент: Я в тебе разочарован!";
		}
		
		if (chisl.chislo == 195)
		{
			
			TextName.text = "Президент: Всё, что ты сделал тянет на очень серьёзное наказание!";
		}
		
		if (chisl.chislo == 196)
		{
			Gazmav.SetActive(true);
			Prezident.SetActive(false);
			TextName.text = "Газмав: Но мистер президент...";
		}
		
		if (chisl.chislo == 197)
		{
			Gazmav.SetActive(false);
			Prezident.SetActive(true);
			TextName.text = "Президент: Молчать!!!";
		}
		
		if (chisl.chislo == 198)
		{
			Gazmav.SetActive(false);
			Prezident.SetActive(true);
			TextName.text = "Президент: Охрана, арестуйте его!!!";
		}
		
		if (chisl.chislo == 199)
		{
			Gazmav.SetActive(true);
			Prezident.SetActive(false);
			TextName.text = "Газмав: Миша, мой арест ещё ничего не значит!";
		}
		
		if (chisl.chislo == 200)
		{
			Gazmav.SetActive(true);
			Prezident.SetActive(false);
			TextName.text = "Газмав: Ты ещё пожалеешь, что переступил мне дорогу!!!";
		}
		
		if (chisl.chislo == 201)
		{
			Gazmav.SetActive(true);
			Prezident.SetActive(false);
			TextName.text = "Газмав: Когда-нибудь я отвечу тебе тем же!";
		}
		
		if (chisl.chislo == 202)
		{
			Gazmav.SetActive(true);
			Prezident.SetActive(false);
			TextName.text = "Миша: Мгм, конечно :)";
		}
		
		if (chisl.chislo == 203)
		{
			Gazmav.SetActive(false);
			Prezident.SetActive(true);
			TextName.text = "Президент: Вы молодцы, друзья!";
		}
		
		if (chisl.chislo == 204)
		{
			Gazmav.SetActive(false);
			Prezident.SetActive(true);
			TextName.text = "Президент: Надеюсь, теперь у нас будет только качественный мёд!";
		}
		
		if (chisl.chislo == 205)
		{
			Gazmav.SetActive(false);
			Prezident.SetActive(true);
			TextName.text = "Миша: Постараемся :)";
		}

		if (chisl.chislo == 206)
		{
			Gazmav.SetActive(false);
			Prezident.SetActive(true);
			TextName.text = "Президент: Я ещё подумаю, о вашей награде!";
		}
		
		// From step 207 only Prezident is switched on again. Gazmav keeps the off state set at
		// steps 203 to 206.
		if (chisl.chislo == 207)
		{
			Prezident.SetActive(true);
			TextName.text = "Президент: До скорых встреч!";
		}
		
		if (chisl.chislo == 208)
		{
			Prezident.SetActive(true);
			TextName.text = "Миша: И вам того же!";
		}
		if (chisl.chislo == 209)
		{
			Prezident.SetActive(true);
			TextName.text = "Президент: (*Отключение*)";
		}
		
		// Closes the call: cabinet background off and Kurator back. Steps 211 to 216 keep
		// reapplying the same two portrait states.
		if (chisl.chislo == 210)
		{
			Prezident.SetActive(false);
			Kurator.SetActive(true);
			Kabinet_Prezidenta.SetActive(false);
			TextName.text = "Куратор: Как поговорили?";
		}
		
		if (chisl.chislo == 211)
		{
			Prezident.SetActive(false);
			Kurator.SetActive(true);
			TextName.text = "Миша: Замечательно!";
		}
		
		if (chisl.chislo == 212)
		{
			Prezident.SetActive(false);
			Kurator.SetActive(true);
			TextName.text = "Куратор: То есть?";
		}
		
		if (chisl.chislo == 213)
		{
			Prezident.SetActive(false);
			Kurator.SetActive(true);
			TextName.text = "Миша: Всё хорошо, президент разберётся, а мы можем спокойно торговать.";
		}
		
		if (chisl.chislo == 214)
		{
			Prezident.SetActive(false);
			Kurator.SetActive(true);
			TextName.text = "Куратор: Знаешь, ты поработал на славу!";
		}

		if (chisl.chislo == 215)
		{
			Prezident.SetActive(false);
			Kurator.SetActive(true);
			TextName.text = "Миша: Спасибо большое!";
		}
		
		if (chisl.chislo == 216)
		{
			Prezident.SetActive(false);
			Kurator.SetActive(true);
			TextName.text = "Куратор: Хорошая работа!";
		}
		
		// Final hand-off, with chislo_wait 14. The counter leaves at 218, past the last step
		// tested in this class.
		if (chisl.chislo == 217)
		{
			SceneLwl.chislo_wait = 14;
			SceneManager.LoadScene("Loading");
		}
		}//закрывающая
		
		// The one place the counter advances on a click. It runs every time, including clicks that
		// matched no step and clicks that started a scene load. Within this class, only the two
		// choice handlers also write the counter.
		chisl.chislo ++;
		print(chisl.chislo);
	}
	
	/// <summary>
	/// Button handler for the first option. It hides PanelName, sets the instance flag and rewinds
	/// the counter to 65, so the next click shows that block's first step however many clicks came
	/// after step 64.
	/// </summary>
	public void Nichego_ne_delat()
	{
		PanelName.SetActive(false);
		nichego_ne = true;
			chisl.chislo = 65;
	}
	
	/// <summary>
	/// Works like Nichego_ne_delat but sets the static chisl.otpor, so this choice still holds
	/// after the scene loads that follow.
	/// </summary>
	public void Otpor()
	{
		PanelName.SetActive(false);
		chisl.otpor = true;
			chisl.chislo = 65;
	}
}
/// <summary>
/// Current step of the dialogue and the confront choice, kept across scene loads.
/// </summary>
public static class chisl
{
	/// <summary>
	/// Dialogue step. As a static int it starts at 0; in this document it changes only through the
	/// increment in OnMouseDown and the two choice handlers.
	/// </summary>
	public static int chislo;
	/// <summary>
	/// Set by Otpor and never cleared in this document. Once it is true, OnMouseDown tests the
	/// Otpor block on every click.
	/// </summary>
	public static bool otpor;
}
