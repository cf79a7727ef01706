/*
 * Runs the logic for a set of numbered jobs, chosen by the integer pair spawn and kuzov that is
 * set outside this class. SpawnJob shows or hides each job's buttons and start triggers,
 * SpawnCelPanel opens the job panel and the first stop, SpawnCel restores targets from saved
 * progress, and RP handles each arrival: it pays into valuta, advances multi-stop routes and
 * resets triggers for the next run. The selection methods (Ovoshi, sklad, kvasFinish, celbus)
 * store a chosen destination or route that SpawnCel and RP read back later. Saved state is split
 * between ObscuredPrefs (valuta, tovar stock counters, celcar choices) and PlayerPrefs (ost stop
 * index, rabota flag, target keys "1" to "15" and "1k" to "5k"). RP and SpawnCel reload these
 * before branching, so the stored values decide the outcome. rabotaotmena cancels the current job
 * by hiding its objects and clearing its saved progress.
 */
using UnityEngine;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;

/// <summary>
/// Holds Inspector-assigned scene objects and reward amounts plus a few saved counters. It has no
/// Unity lifecycle methods, so nothing happens until one of the public methods is called from
/// outside. Throughout, conditions of the form a &amp;&amp; b || c &amp;&amp; d group as (a
/// &amp;&amp; b) || (c &amp;&amp; d), because &amp;&amp; binds tighter than || in C#.
/// </summary>
public class JobGlobal : MonoBehaviour {
	
	/// <summary>
	/// Receives the follow-up calls RP makes: samosval() after spawns 3, 33 and 5, bus() after the
	/// final stop of spawns 11, 12, 31, 13, 30 and 32, and taxi() after every taxi-group payout.
	/// </summary>
	public Connect gp;
	/// <summary>
	/// Money total. RP reloads it from the ObscuredPrefs key "valuta" at the start of each call,
	/// adds the job's reward and writes it back in the same branch. Between calls the stored value,
	/// not this field, is what counts.
	/// </summary>
	public ObscuredInt valuta;
	//spawn
	//1 - авторынок кузов 0, 28 - uaz
	//2 - накопления продуктов - магазини, 9 - накопления продуктов - овощная база, 28 - кузов 0
	//6 - кузов 6 - заезд овоши кузов фура, 7 ,8 - треляка, 35 музтрубы покупка
	//10 - сода вода труба ровер, 37 бнецикл, 4 - айкос, 36 - ural
	//11 - танкистам спирт, 0 - порожняк 1 - ост1 2 2 ост 3 три 4 четыре 5 пять
	//12/31 - павер бенк, 0 - порожняк 1 - ост1 2 2 ост 3 три 4 четыре 5 пять 6 шесть от 1 по 3 12 25
	//13/30/10/29 -  перегрузка фур, 0 - порожняк 1 - ост1 2 2 ост 3 три 4 четыре 5 пять 6 шесть 7 семь 8 восемь 13 39  9/29 поставка холода   
	//14 - таксовка 1, 15 2(тяжелаявозка), 16 3./. 18 женьшень 19 зерно 20 гранулы 21 уголь 
	//22 -руда 24 морковь 25 клубника потом пробелы под бензевоз мусоровоз и говновоз
	//26/27 - квас ларьки 0 - порожняк 1 - ост1 2 2 ост 3 три 4 четыре 5 пять               от 1 по 3 7 10 + 17 все бонус за кузов
	//1 2 7 8 35 кузов 1 - говновоз кузов 2 - мусоровоз кузов 4 - бензовоз 
	//17 мусорилы кузов 1 - сырная фабрика 
	//32 - танкистам тушенка
	public int spawn;
	/// <summary>
	/// Second selector, always read together with spawn. One spawn can mean different jobs
	/// depending on kuzov: spawn 7 with kuzov 0 or 1 uses the cel7 destinations, kuzov 2 uses
	/// cel_avtovoz, kuzov 3 uses cel_trubi and kuzov 4 uses the celBenz route.
	/// </summary>
	public int kuzov;
	/// <summary>
	/// RP shows panelFinsih on every payout except the stock-shop deliveries, which show
	/// panelFinsih2 instead. Intermediate stops of multi-stop routes show neither panel.
	/// </summary>
	public GameObject panelFinsih;
	public GameObject panelFinsih2;
	/// <summary>
	/// Busy flag mirrored to PlayerPrefs "rabota". Multi-stop routes set it to 1 on each
	/// intermediate stop and to 0 on the final stop. Shop deliveries set it to 1 while stock
	/// remains and to 0 when the stock is empty.
	/// </summary>
	public int rabota;
	/// <summary>
	/// RP calls its SpanwUI() after each payout of the cel6 and cel7 destination jobs, that is
	/// spawns 6, 7, 8 and 35.
	/// </summary>
	public SpawnUIPrefab spawnUIprefab;
	public GameObject panel1;
	/// <summary>
	/// Two objects that SpawnJob shows for spawn 1 with kuzov 0 or spawn 28 with kuzov 1 and hides
	/// for every other job. SpawnCel swaps them for car1_2 while celcar1 is 0.
	/// </summary>
	public GameObject[] car1;
	public GameObject car1_2;
	/// <summary>
	/// SpawnCel shows car1_2 in place of the car1 pair only while this value is 0.
	/// </summary>
	public int celcar1;
	/// <summary>
	/// Reward for spawn 1 with kuzov 0. The next field, rpcar1_uaz, is the reward for spawn 28 with
	/// kuzov 1. Both payouts hide car1_2 and show panelFinsih.
	/// </summary>
	public ObscuredInt rpcar1;
	public ObscuredInt rpcar1_uaz;
	public GameObject starttriggerGovno;
	/// <summary>
	/// Stops indexed by ost 0 to 5, used when spawn is 1 or 2 with kuzov 1. RP pays rpcarGovno when
	/// it leaves index 5 and sets ost back to 0.
	/// </summary>
	public GameObject[] celGovno;
	public ObscuredInt rpcarGovno;
	public GameObject buttonpanelGovno;
	public GameObject starttriggerMusor;
	/// <summary>
	/// Stops indexed by ost 0 to 7 for spawn 1 or 2 with kuzov 2. The eighth arrival pays
	/// rpcarMusor.
	/// </summary>
	public GameObject[] celMusor;
	public ObscuredInt rpcarMusor;
	public GameObject buttonpanelMusor;
	public GameObject starttriggerBenz;
	/// <summary>
	/// Stops indexed by ost 0 to 3 for spawn 7, 8 or 35 with kuzov 4. The fourth arrival pays
	/// rpcarBenz.
	/// </summary>
	public GameObject[] celBenz;
	public ObscuredInt rpcarBenz;
	public GameObject buttonpanelBenz;
	public GameObject panel2;
	/// <summary>
	/// Fifteen targets at indices 0 to 14. SpawnCel shows all of them at once for the stock jobs
	/// (spawn 2 with kuzov 0, spawn 9, spawn 34 with kuzov 0, spawn 28 with kuzov 0), and
	/// rabotaotmena hides all of them at once.
	/// </summary>
	public GameObject[] celmagazin;
	/// <summary>
	/// SpawnJob shows SkladMag1 and SkladMag2 together with TextOb and buttonmag for the stock
	/// jobs. They are hidden for spawn 34 with kuzov 1 and when the job is cancelled.
	/// </summary>
	public GameObject SkladMag1;
	public GameObject SkladMag2;
	/// <summary>
	/// Per-delivery rewards for the stock jobs of spawns 2, 9, 34 and 28. Each paid delivery also
	/// takes 1000 from the matching tovar counter.
	/// </summary>
	public ObscuredInt rpcar2;
	public ObscuredInt rpcar9;
	public ObscuredInt rpcar34;
	public ObscuredInt rpcar28;
	/// <summary>
	/// Remaining stock per shop job, saved under "tovar", "tovar9", "tovar34" and "tovar28".
	/// TovarPlus refills them to 6000, 4000, 7000 and 3000, and RP subtracts 1000 per delivery. A
	/// full refill therefore allows 6, 4, 7 and 3 paid deliveries respectively.
	/// </summary>
	public ObscuredInt tovar;
	public ObscuredInt tovar9;
	public ObscuredInt tovar34;
	public ObscuredInt tovar28;
	/// <summary>
	/// RP shows this panel when a stock job arrives with its counter at 0 or below.
	/// </summary>
	public GameObject Panel_error2;
	/// <summary>
	/// Single label shared by all five stock jobs. SpawnCel, TovarPlus and RP write into it
	/// whichever counter belongs to the current spawn.
	/// </summary>
	public Text text2_9;
	public GameObject TextOb;
	/// <summary>
	/// Two targets shown together for spawns 3, 33 and 5, and hidden together on payout or cancel.
	/// </summary>
	public GameObject[] cel3;
	/// <summary>
	/// SpawnJob enables this for spawns 3, 33 and 5, and RP re-enables it after their payout.
	/// SpawnCel turns it off while the cel3 targets are showing, so the two alternate.
	/// </summary>
	public GameObject EkskTrig;
	/// <summary>
	/// Rewards for spawns 3, 33 and 5 in that order. rpcar4 belongs to spawn 33, not to spawn 4.
	/// </summary>
	public ObscuredInt rpcar3;
	public ObscuredInt rpcar4;
	public ObscuredInt rpcar5;
	/// <summary>
	/// RP writes this value under PlayerPrefs "pessave" after spawns 3, 33 and 5, and rabotaotmena
	/// writes 0 under the same key. The field starts at 0.
	/// </summary>
	int pessave=0;
	public GameObject job3;
	/// <summary>
	/// Four destinations for spawn 6. Ovoshi1 to Ovoshi4 choose one and store its index in celcar6.
	/// </summary>
	public GameObject[] cel6;
	public GameObject finishtrig6;
	/// <summary>
	/// Rewards for cel6 destinations 0 to 3 when kuzov is 0 or 1. The _p set below is paid instead
	/// when kuzov is 6 or 7.
	/// </summary>
	public ObscuredInt rpcar6_1;
	public ObscuredInt rpcar6_2;
	public ObscuredInt rpcar6_3;
	public ObscuredInt rpcar6_4;
	public ObscuredInt rpcar6_1_p;
	public ObscuredInt rpcar6_2_p;
	public ObscuredInt rpcar6_3_p;
	public ObscuredInt rpcar6_4_p;
	/// <summary>
	/// Chosen cel6 index, 0 to 3, saved as "celcar6". RP reloads it to pick both the reward and the
	/// cel6 entry to hide.
	/// </summary>
	public int celcar6;
	public GameObject buttonpanel6;
	public GameObject panelsklad6;
	/// <summary>
	/// Five destinations shared by spawns 7, 8 and 35 with kuzov 0 or 1. sklad1 to sklad5 choose
	/// one of them.
	/// </summary>
	public GameObject[] cel7;
	public GameObject finishtrig7;
	/// <summary>
	/// Reward for each cel7 destination index 0 to 4. Spawns 7, 8 and 35 all pay from this same
	/// set.
	/// </summary>
	public ObscuredInt rpcar7_1;
	public ObscuredInt rpcar7_2;
	public ObscuredInt rpcar7_3;
	public ObscuredInt rpcar7_4;
	public ObscuredInt rpcar7_5;
	/// <summary>
	/// Chosen cel7 index, 0 to 4, saved as "celcar7" and reloaded by RP before it pays.
	/// </summary>
	public int celcar7;
	public GameObject buttonpanel7;
	public GameObject panel17;
	/// <summary>
	/// Five targets for spawn 17. SpawnCel shows them together, and rabotaotmena hides them and
	/// zeroes keys "1k" to "5k" in the same branch.
	/// </summary>
	public GameObject[] celmagazin17;
	public GameObject SkladMag17;
	public ObscuredInt rpcar17;
	/// <summary>
	/// Stock for spawn 17. TovarPlus refills it to 1000 and RP takes 200 per delivery, so one
	/// refill gives five paid deliveries.
	/// </summary>
	public ObscuredInt tovar17;
	/// <summary>
	/// Index of the current stop in a multi-stop route, saved in PlayerPrefs "ost". The same value
	/// serves every route (cel11, cel12_*, cel13_1, cel15, celGovno, celMusor, celBenz). RP
	/// increments it per stop and sets it to 0 on the final stop, and rabotaotmena also resets it
	/// to 0.
	/// </summary>
	public int ost;
	/// <summary>
	/// Five stops, ost 0 to 4, for spawn 11. The final stop pays rpcar11.
	/// </summary>
	public GameObject[] cel11;
	public ObscuredInt rpcar11;
	public GameObject buttonpanel11;
	public GameObject starttrigger11;
	/// <summary>
	/// Four alternative routes for spawns 12 and 31, chosen by celcar12 0 to 3. cel12_1 uses
	/// indices 0 to 6, which is seven stops. cel12_2, cel12_3 and cel12_4 use indices 0 to 8, which
	/// is nine stops.
	/// </summary>
	public GameObject[] cel12_1;
	public GameObject[] cel12_2;
	public GameObject[] cel12_3;
	public GameObject[] cel12_4;
	/// <summary>
	/// Final-stop reward for each of the four routes, matching celcar12 values 0 to 3.
	/// </summary>
	public ObscuredInt rpcar12_1;
	public ObscuredInt rpcar12_2;
	public ObscuredInt rpcar12_3;
	public ObscuredInt rpcar12_4;
	public GameObject buttonpanel12;
	public GameObject starttrigger12;
	/// <summary>
	/// Route choice 0 to 3, set by celbus12_1 to celbus12_4 and saved as "celcar12". SpawnCelPanel,
	/// SpawnCel and RP each reload it before branching.
	/// </summary>
	public int celcar12;
	/// <summary>
	/// Eleven stops, ost 0 to 10, shared by spawns 13, 30, 10 and 29.
	/// </summary>
	public GameObject[] cel13_1;
	public GameObject[] cel13_2;
	/// <summary>
	/// Final-stop rewards for spawns 13, 30, 10 and 29 in that order.
	/// </summary>
	public ObscuredInt rpcar13_1;
	public ObscuredInt rpcar13_2;
	public ObscuredInt rpcar13_3;
	public ObscuredInt rpcar13_4;
	public GameObject buttonpanel13;
	public GameObject starttrigger13;
	public int celcar13;
	/// <summary>
	/// Three stops, ost 0 to 2, for spawn 32. The final stop pays rpcar15.
	/// </summary>
	public GameObject[] cel15;
	public ObscuredInt rpcar15;
	public GameObject buttonpanel15;
	public GameObject starttrigger15;
	/// <summary>
	/// Single targets for spawn 37 (cel10), spawn 4 (cel10_2), and spawn 36 or spawn 6 with kuzov 2
	/// or 8 (cel10_3). Each alternates with its start trigger: SpawnCel hides the trigger and shows
	/// the target, and RP hides the target and shows the trigger again.
	/// </summary>
	public GameObject cel10;
	public GameObject cel10_2;
	public GameObject cel10_3;
	/// <summary>
	/// Rewards: rpcar10 for spawn 37, rpcar10_2 for spawn 4, rpcar10_3_ural for spawn 36, and the
	/// two kamaz values for spawn 6 with kuzov 2 and with kuzov 8.
	/// </summary>
	public ObscuredInt rpcar10;
	public ObscuredInt rpcar10_2;
	public ObscuredInt rpcar10_3_ural;
	public ObscuredInt rpcar10_4_kamaz;
	public ObscuredInt rpcar10_4_kamaz_pricep;
	public GameObject starttrigger10;
	public GameObject starttrigger10_2;
	public GameObject starttrigger10_3;
	/// <summary>
	/// Targets for spawns 7, 8 and 35 with kuzov 2 (cel_avtovoz) and kuzov 3 (cel_trubi). They
	/// alternate with their start triggers in the same way as the cel10 targets.
	/// </summary>
	public GameObject cel_avtovoz;
	public GameObject cel_trubi;
	public ObscuredInt rp_avtovoz;
	public ObscuredInt rp_trubi;
	public GameObject starttrigger_avtovoz;
	public GameObject starttrigger_trubi;
	/// <summary>
	/// Reward for spawn 34 with kuzov 1. Its target cel_evo alternates with starttrigger_evo.
	/// </summary>
	public ObscuredInt rp_evo;
	public GameObject starttrigger_evo;
	public GameObject cel_evo;
	/// <summary>
	/// Buttons for the taxi group (spawns 14, 15, 16, 18 to 22, 24 and 25). SpawnJob shows
	/// buttontaxi1, SpawnCelPanel and SpawnCel hide both, and each taxi payout in RP shows
	/// buttontaxi1 again.
	/// </summary>
	public GameObject buttontaxi1;
	public GameObject buttontaxi2;
	/// <summary>
	/// Fifteen taxi targets. SpawnCel shows entry i when PlayerPrefs key i+1 holds 1; for example,
	/// key "3" shows celtaxi[2].
	/// </summary>
	public GameObject[] celtaxi;
	/// <summary>
	/// Taxi rewards: spawn 14 pays rptaxi3, spawn 15 pays rptaxi2, and every other taxi-group spawn
	/// pays rptaxi1.
	/// </summary>
	public ObscuredInt rptaxi1;
	public ObscuredInt rptaxi2;
	public ObscuredInt rptaxi3;
	/// <summary>
	/// Shown again after each taxi payout and on cancel. rabotaotmena also hides poisktaxi2.
	/// </summary>
	public GameObject poisktaxi;
	public GameObject poisktaxi2;
	/// <summary>
	/// Four targets for spawns 26, 27 and 23. kvasFinish1 to kvasFinish4 choose one and record its
	/// index in celcar26.
	/// </summary>
	public GameObject[] cel26;
	public ObscuredInt rpcar26;
	public GameObject buttonpanel26;
	public GameObject starttrigger26;
	/// <summary>
	/// Chosen cel26 index, 0 to 3, saved as "celcar26". SpawnCel reloads it to re-show the same
	/// target.
	/// </summary>
	public int celcar26;
	/// <summary>
	/// Hidden by a loop in SpawnJob for jobs outside the taxi group, and in rabotaotmena for taxi
	/// jobs. Both loops use the array length, so any number of entries works.
	/// </summary>
	public GameObject[] celstarttaxi;
	/// <summary>
	/// Shown for the stock jobs together with SkladMag1, SkladMag2 and TextOb. It is hidden for
	/// spawn 34 with kuzov 1 and on cancel.
	/// </summary>
	public GameObject buttonmag;
	
	/// <summary>
	/// Sets which buttons and start triggers are visible for the current spawn and kuzov. Each
	/// block either turns its object on for its jobs or turns it off. Several off branches do not
	/// cover every remaining case, so some objects keep their previous state. Later blocks can also
	/// override earlier ones, which makes the order of the blocks significant.
	/// </summary>
	public void SpawnJob()
	{
		//1 - авторынок кузов 0 ---------------------------------------------------
		if (spawn==1 && kuzov==0 || spawn==28 && kuzov==1)
		{
			// For the car job, the buttonpanelGovno and buttonpanelMusor buttons are turned off
			// first. The blocks below turn them on only for kuzov 1 or 2, so with kuzov 0 they
			// stay off.
			buttonpanelGovno.gameObject.SetActive(false);
			buttonpanelMusor.gameObject.SetActive(false);
			car1[0].gameObject.SetActive(true);
			car1[1].gameObject.SetActive(true);
			
		} else {
			// Every other job hides both car1 objects, so this pair is set on every call.
			car1[0].gameObject.SetActive(false);
			car1[1].gameObject.SetActive(false);
		}
		//1 2 7 8 35 - говновоз кузов 1
		if (spawn==1 && kuzov==1 || spawn==2 && kuzov==1)
		{
			// spawn 1 or 2 with kuzov 1 selects the celGovno route. spawn 2 with kuzov 0, by
			// contrast, is a shop job.
			buttonpanelGovno.gameObject.SetActive(true);
		} else if (spawn != 1 && spawn!=2 && kuzov!=1) {
			// The off branch needs a spawn other than 1 and 2 and a kuzov other than 1. For
			// example, spawn 3 with kuzov 1 matches neither branch and leaves the button as it
			// was.
			buttonpanelGovno.gameObject.SetActive(false);
		} 
		//1 2 включить мусоровоз кузов 2
		if (spawn==1 && kuzov==2 || spawn==2&& kuzov==2)
		{
			// Same pattern for the celMusor route with kuzov 2. spawn 5 with kuzov 2 would match
			// neither branch and keep the previous state.
			buttonpanelMusor.gameObject.SetActive(true);
		} else if (spawn != 1 && spawn!=2 && kuzov!=2) {
			buttonpanelMusor.gameObject.SetActive(false);
		} 
		//7 8 35 - бензовоз кузов 4
		if (spawn==7 && kuzov==4 || spawn==8 && kuzov==4 || spawn==35 && kuzov==4)
		{
			// The kuzov 4 variant turns off the kuzov 2 and kuzov 3 start triggers, so only one
			// start option for spawns 7, 8 and 35 is visible.
			starttrigger_avtovoz.gameObject.SetActive(false);
			buttonpanelBenz.gameObject.SetActive(true);
			starttrigger_trubi.gameObject.SetActive(false);
		} else if (spawn != 7 && spawn!=8 && spawn!=35 && kuzov!=4) {
			// Hidden only when the spawn is not 7, 8 or 35 and kuzov is not 4.
			buttonpanelBenz.gameObject.SetActive(false);
		} 
		
		//2 - накопления продуктов - магазинв кузов 0, 9 - накопления продуктов - овощная база, 28 - кузов 0 -включить панель и погрузка ------------
		if (spawn==2 && kuzov==0 || spawn==9 || spawn==34 && kuzov==0 || spawn==28 && kuzov==0)
		{
			// spawn 9 matches with any kuzov, while spawns 2, 34 and 28 need kuzov 0.
			// starttrigger_evo is hidden because spawn 34 with kuzov 1 uses that trigger instead
			// of the shop objects.
			buttonmag.gameObject.SetActive(true);
			TextOb.gameObject.SetActive(true);
			SkladMag1.gameObject.SetActive(true);
			SkladMag2.gameObject.SetActive(true);
			starttrigger_evo.gameObject.SetActive(false);
			
		} else if (spawn!=2 && spawn !=9 && spawn!=34 && spawn!=28 && kuzov!=0) {
			// As with the earlier pairs, the hide branch needs both a spawn outside the list and a
			// kuzov other than 0.
			TextOb.gameObject.SetActive(false);
			SkladMag1.gameObject.SetActive(false);
			SkladMag2.gameObject.SetActive(false);
			buttonmag.gameObject.SetActive(false);
		}
		//17 накопления продуктов - мардахиса
		if (spawn==17)
		{
			// Shares TextOb with the other stock jobs but uses its own store object SkladMag17.
			// The branches are complementary, so SkladMag17 is set on every call.
			TextOb.gameObject.SetActive(true);
			SkladMag17.gameObject.SetActive(true);
			
		} else if (spawn!=17) {
			SkladMag17.gameObject.SetActive(false);
		}
		//35 - возка труб 3 
		if (spawn==3 || spawn==33 || spawn==5)
		{
			// Spawns 3, 33 and 5 share job3 and EkskTrig. The branches are complementary, so both
			// objects are set on every call.
			job3.gameObject.SetActive(true);
			EkskTrig.gameObject.SetActive(true);
		} else if (spawn!=3 && spawn!=33 && spawn!=5) {
			EkskTrig.gameObject.SetActive(false);
			job3.gameObject.SetActive(false);
		} 
		//6 кузов 6 - заезд овоши кузов фура -доставка овощей включить панель
		if (spawn==6 && kuzov==0 || spawn==6 && kuzov==1 || spawn==6 && kuzov==6 || spawn==6 && kuzov==7)
		{
			// Spawn 6 with kuzov 0, 1, 6 or 7 turns off all three starttrigger10 variants. The
			// spawn 37 and spawn 4 blocks below turn the first two off again, and the spawn 36
			// block leaves starttrigger10_3 alone for any spawn 6.
			starttrigger10_3.gameObject.SetActive(false);
			starttrigger10_2.gameObject.SetActive(false);
			starttrigger10.gameObject.SetActive(false);
			// This button leads to Ovoshi1 to Ovoshi4 through panelsklad6, which SpawnCelPanel
			// opens.
			buttonpanel6.gameObject.SetActive(true);
		} else if (spawn!=6) {
			// Only spawn 6 keeps this button. Spawn 6 with kuzov 2 or 8 matches neither branch, so
			// the button keeps its previous state.
			buttonpanel6.gameObject.SetActive(false);
		}
		// 7 8 включить panel
		if (spawn==7 && kuzov==0 || spawn==8 && kuzov==0 || spawn==7 && kuzov==1 || spawn==8 && kuzov==1 || spawn==35 && kuzov==0 || spawn==35 && kuzov==1)
		{
			// Spawns 7, 8 and 35 with kuzov 0 or 1 use the cel7 destinations. Their button
			// replaces the avtovoz, trubi and Benz start options.
			buttonpanel7.gameObject.SetActive(true);
			starttrigger_trubi.gameObject.SetActive(false);
			starttrigger_avtovoz.gameObject.SetActive(false);
			buttonpanelBenz.gameObject.SetActive(false);			
		} else if (spawn!=7 && spawn!=8 && spawn != 35 && kuzov !=1 || kuzov!=0) {
			buttonpanel7.gameObject.SetActive(false);
		}
		//11 - танкисты вывоз говна panelbus
		if (spawn==11)
		{
			// The branches are complementary, so buttonpanel11 is set on every call.
			buttonpanel11.gameObject.SetActive(true);
		} else if (spawn!=11) {
			buttonpanel11.gameObject.SetActive(false);
		}
		//26/27 - квас ларьки 0 - порожняк 1 - ост1 2 2 ост 3 три 4 четыре 5 пять от 1 по 3 7 10 + 17 все бонус за кузов
		if (spawn==26 || spawn==27 || spawn==23)
		{
			// Spawn 23 is grouped with 26 and 27 here and in SpawnCel, RP and rabotaotmena.
			buttonpanel26.gameObject.SetActive(true);
		} else if (spawn!=26 && spawn!=27 && spawn!=23) {
			buttonpanel26.gameObject.SetActive(false);
		} 
		//12/31 - павер бенк panelbus12
		if (spawn==12 || spawn==31)
		{
			// Spawns 12 and 31 share one button and the four cel12 routes.
			buttonpanel12.gameObject.SetActive(true);
		} else if (spawn!=12 && spawn!=31) {
			buttonpanel12.gameObject.SetActive(false);
		}
		//13/30/10/29 - перегрузка фур 0 - порожняк 1 - ост1 2 2 ост 3 три 4 четыре 5 пять 6 шесть 7 семь 8 восемь 13 39  9/29 поставка холода panelbus13
		if (spawn==13 || spawn==30 || spawn==10 || spawn==29)
		{
			// Four spawns share buttonpanel13 and the single cel13_1 route. They differ only in
			// the final reward RP pays.
			buttonpanel13.gameObject.SetActive(true);
		} else if (spawn!=13 && spawn!=30 && spawn!=10 && spawn!=29) {
			buttonpanel13.gameObject.SetActive(false);
		} 
		
		//37 bike ---------------------------------------------------- обратно включить триггер загрузки
		if (spawn==37)
		{
			// This pair of branches covers every spawn, so starttrigger10 is set on every call.
			// This also overrides the earlier spawn 6 block, which already had it off.
			starttrigger10.gameObject.SetActive(true);
		} else if (spawn!=37){
			starttrigger10.gameObject.SetActive(false);
		}
		//4 еще айкос или жижки разворузка
		if (spawn==4)
		{
			// Complementary like the block above, so starttrigger10_2 is set on every call.
			starttrigger10_2.gameObject.SetActive(true);
		} else if (spawn!=4)
		{
			starttrigger10_2.gameObject.SetActive(false);
		}
		//36  урал packavi - спавн точек урала);
		// 6 кузов 2 и кузов 8 - кам****
		if (spawn==36 || spawn==6 && kuzov==2 || spawn==6 && kuzov==8)
		{
			// Spawn 6 with kuzov 2 or 8 reuses the spawn 36 trigger and target. The hide branch
			// excludes every spawn 6, so for spawn 6 with kuzov 0, 1, 6 or 7 it is the earlier
			// spawn 6 block that keeps this trigger off.
			starttrigger10_3.gameObject.SetActive(true);
		} else if (spawn!=36 && spawn!=6){
			starttrigger10_3.gameObject.SetActive(false);
		}
		// 7 8 kuzov 2 10000 рублей затарка автомобилей
		if (spawn==7 && kuzov==2 || spawn==8 && kuzov==2 || spawn==35 && kuzov==2)
		{
			// Turning starttrigger_avtovoz on also turns off the Benz button and the trubi
			// trigger, so the start options for spawns 7, 8 and 35 do not overlap.
			starttrigger_avtovoz.gameObject.SetActive(true);
			buttonpanelBenz.gameObject.SetActive(false);
			starttrigger_trubi.gameObject.SetActive(false);
		} else if (spawn!=7 && spawn!=8 && spawn!=35 && kuzov!=2) { 
			starttrigger_avtovoz.gameObject.SetActive(false);
		} 
		// 7 8 kuzov 3 трубы скоростной набор
		if (spawn==7 && kuzov==3 || spawn==8 && kuzov==3 || spawn==35 && kuzov==3)
		{
			// Mirror of the avtovoz block for kuzov 3. It turns the other two options off.
			starttrigger_trubi.gameObject.SetActive(true);
			starttrigger_avtovoz.gameObject.SetActive(false);
			buttonpanelBenz.gameObject.SetActive(false);
		} else if (spawn!=7 && spawn!=8 && spawn!=35 && kuzov!=3) { 
			starttrigger_trubi.gameObject.SetActive(false);
		} 
		//34 kuzov 1 evo и jui 500 рублей + ворот и закрытие
		if (spawn==34 && kuzov==1) 
		{
			// Spawn 34 with kuzov 1 swaps the shop objects for the evo trigger. The shop block
			// above fires only for kuzov 0, so nothing turns the shop objects back on later in
			// this call.
			starttrigger_evo.gameObject.SetActive(true);
			TextOb.gameObject.SetActive(false);
			SkladMag1.gameObject.SetActive(false);
			SkladMag2.gameObject.SetActive(false);
			buttonmag.gameObject.SetActive(false);
		} else if (spawn!=34 && kuzov!=1) {
			starttrigger_evo.gameObject.SetActive(false);
		} 
		//14 - таксовка 1, 15 2(тяжелаявозка), 16 3./. 18 женьшень 19 зерно 20 гранулы 21 уголь 
		//22 -руда 24 морковь 25 клубника молоко
		if (spawn==14 || spawn==15 || spawn==16 || spawn==18 || spawn==19 || spawn==20 || spawn==21 || spawn==22 || spawn==24 || spawn==25)
		{
			// Inside the taxi group only buttontaxi1 is shown, and buttontaxi2 is set off.
			buttontaxi1.gameObject.SetActive(true);
			buttontaxi2.gameObject.SetActive(false);
			
		} else if (spawn!=14 && spawn!=15 && spawn!=16 && spawn!=18 && spawn!=19 && spawn!=20 && spawn!=21 && spawn!=22 && spawn!=24 && spawn!=25) {
			buttontaxi1.gameObject.SetActive(false);
			buttontaxi2.gameObject.SetActive(false);
			// Outside the taxi group every celstarttaxi entry is hidden. The loop takes the array
			// length, so it adapts to any count.
			for(int a=0;a<celstarttaxi.Length;a++)
			{
				celstarttaxi[a].gameObject.SetActive(false);	
			}
		}
		//32 - танкистам тушенка
		if (spawn==32)
		{
			// Spawn 32 uses the objects numbered 15: buttonpanel15, starttrigger15 and cel15.
			buttonpanel15.gameObject.SetActive(true);
		} else if (spawn!=32) {
			buttonpanel15.gameObject.SetActive(false);
		}
	}
	
	public void SpawnCelPanel()
	{
		// Read from storage so that the route chosen by an earlier celbus12_n call, including one
		// from a previous session, decides which cel12 route starts.
		celcar12 = ObscuredPrefs.GetInt ("celcar12");	
		
		if (spawn==14 || spawn==15 || spawn==16 || spawn==18 || spawn==19 || spawn==20 || spawn==21 || spawn==22 || spawn==24 || spawn==25)
		{
			// Opening the panel hides both taxi buttons.
			buttontaxi1.gameObject.SetActive(false);
			buttontaxi2.gameObject.SetActive(false);
			
		}
		if (spawn==1 && kuzov==0 || spawn==28 && kuzov==1)
		{
			// panel1 opens for the car job. The next block also opens it for spawns 37, 4, 36, 6,
			// 7, 8, 35 and 34 with any kuzov.
			panel1.gameObject.SetActive(true);
		}
		if (spawn==37 || spawn==4 || spawn==36 || spawn==6 || spawn==7 || spawn==8 || spawn==35|| spawn==34)
		{
			// Because this block ignores kuzov, spawn 6 or 7 can open both panel1 and panelsklad6,
			// and spawn 34 with kuzov 0 opens both panel1 and panel2.
			panel1.gameObject.SetActive(true);
		}
		if (spawn==2 && kuzov==0 || spawn==9 || spawn==34 && kuzov==0 || spawn==28 && kuzov==0)
		{
			// Same job set as the shop block in SpawnJob. spawn 9 again matches with any kuzov.
			panel2.gameObject.SetActive(true);
		}
		if (spawn==17)
		{
			panel17.gameObject.SetActive(true);
		}
		if (spawn==6 && kuzov==0 || spawn==6 && kuzov==1 || spawn==6 && kuzov==6 || spawn==6 && kuzov==7)
		{
			// All four cel6 destinations start hidden until Ovoshi1 to Ovoshi4 choose one.
			// finishtrig6 is enabled so that an arrival can reach RP.
			panelsklad6.gameObject.SetActive(true);
			finishtrig6.gameObject.SetActive(true);
			cel6[0].gameObject.SetActive(false);
			cel6[1].gameObject.SetActive(false);
			cel6[2].gameObject.SetActive(false);
			cel6[3].gameObject.SetActive(false);
		}
		if (spawn==7 && kuzov==0 || spawn==8 && kuzov==0 || spawn==7 && kuzov==1 || spawn==8 && kuzov==1 || spawn==35 && kuzov==0 || spawn==35 && kuzov==1)
		{
			panelsklad6.gameObject.SetActive(true);
			// Same panel as spawn 6, but here the five cel7 targets start hidden for sklad1 to
			// sklad5 to choose from.
			finishtrig7.gameObject.SetActive(true);
			cel7[0].gameObject.SetActive(false);
			cel7[1].gameObject.SetActive(false);
			cel7[2].gameObject.SetActive(false);
			cel7[3].gameObject.SetActive(false);
			cel7[4].gameObject.SetActive(false);
		}
		if (spawn==11)// початок танкистам спирт
		{
			// Routes start at stop 0 here without reading ost. Restoring a later stop is done by
			// SpawnCel.
			starttrigger11.gameObject.SetActive(false);
			cel11[0].gameObject.SetActive(true);
		}
		if (spawn==12 && celcar12==0 || spawn==31 && celcar12==0)// початок павер
		{
			// Exactly one of these four blocks fires, chosen by celcar12. For example, celcar12 2
			// shows cel12_3[0].
			starttrigger12.gameObject.SetActive(false);
			cel12_1[0].gameObject.SetActive(true);
		}
		if (spawn==12 && celcar12==1 || spawn==31 && celcar12==1)// початок павер
		{
			starttrigger12.gameObject.SetActive(false);
			cel12_2[0].gameObject.SetActive(true);
		}
		if (spawn==12 && celcar12==2 || spawn==31 && celcar12==2)// початок павер
		{
			starttrigger12.gameObject.SetActive(false);
			cel12_3[0].gameObject.SetActive(true);
		}
		if (spawn==12 && celcar12==3 || spawn==31 && celcar12==3)// початок павер
		{
			starttrigger12.gameObject.SetActive(false);
			cel12_4[0].gameObject.SetActive(true);
		}
		if (spawn==13 || spawn==30 || spawn==10 || spawn==29)// початок фуры 
		{
			starttrigger13.gameObject.SetActive(false);
			// cel13_1 starts at index 0 for all four spawns that share it.
			cel13_1[0].gameObject.SetActive(true);
		}
		
		if (spawn==1 && kuzov==1 || spawn==2 && kuzov==1)// початок говновоз
		{
			starttriggerGovno.gameObject.SetActive(false);
			// Starting the Govno route hides its start trigger, so the trigger and the first stop
			// are never visible together.
			celGovno[0].gameObject.SetActive(true);
		}
		if (spawn==1 && kuzov==2 || spawn==2 && kuzov==2)// початок мусоровоз
		{
			starttriggerMusor.gameObject.SetActive(false);
			celMusor[0].gameObject.SetActive(true);
		}
		if (spawn==7 && kuzov==4 || spawn==8 && kuzov==4 || spawn==35 && kuzov==4)// початок бензовоз
		{
			// The Benz route hides its button panel here rather than a start trigger.
			buttonpanelBenz.gameObject.SetActive(false);
			celBenz[0].gameObject.SetActive(true);
		}
		if (spawn==32)// початок тушенка
		{
			starttrigger15.gameObject.SetActive(false);
			// Spawn 32 starts at cel15[0]. RP then moves through cel15[1] and cel15[2].
			cel15[0].gameObject.SetActive(true);
		}
	}
	
	// локальные спавн выбор
	public void SpawnCel()
	{
		// Restores targets from saved progress. celcar12, celcar26 and ost are reloaded first, and
		// every block below reads these values. This lets a route continue at the stop it had
		// reached before a reload.
		celcar12 = ObscuredPrefs.GetInt ("celcar12");	
		celcar26 = ObscuredPrefs.GetInt ("celcar26");
		ost = PlayerPrefs.GetInt ("ost");
		// car1_2 replaces the two car1 objects only while celcar1 is 0.
		if (spawn==1 && celcar1==0 && kuzov==0 || spawn==28 && celcar1==0 && kuzov==1)
		{
			car1_2.gameObject.SetActive(true);
			car1[0].gameObject.SetActive(false);
			car1[1].gameObject.SetActive(false);
		}
		if (spawn==37)
		{
			starttrigger10.gameObject.SetActive(false);
			// For the single-target jobs, the start trigger and the target are swapped: trigger
			// off, target on. RP reverses this on payout.
			cel10.gameObject.SetActive(true);
		}
		if (spawn==4)
		{
			starttrigger10_2.gameObject.SetActive(false);
			cel10_2.gameObject.SetActive(true);
		}
		if (spawn==36 || spawn==6 && kuzov==2 || spawn==6 && kuzov==8)
		{
			starttrigger10_3.gameObject.SetActive(false);
			// Spawn 36 and spawn 6 with kuzov 2 or 8 share cel10_3 and its trigger.
			cel10_3.gameObject.SetActive(true);
		}
		if (spawn==7 && kuzov==2 || spawn==8 && kuzov==2 || spawn==35 && kuzov==2)
		{
			starttrigger_avtovoz.gameObject.SetActive(false);
			// kuzov 2 and kuzov 3 follow the same swap with separate target and trigger pairs.
			cel_avtovoz.gameObject.SetActive(true);
		}
		if (spawn==7 && kuzov==3 || spawn==8 && kuzov==3 || spawn==35 && kuzov==3)
		{
			starttrigger_trubi.gameObject.SetActive(false);
			cel_trubi.gameObject.SetActive(true);
		}
		if (spawn==34 && kuzov==1)
		{
			starttrigger_evo.gameObject.SetActive(false);
			cel_evo.gameObject.SetActive(true);
		}
		if (spawn==26 && celcar26==0 || spawn==27 && celcar26==0 || spawn==23 && celcar26==0)//початок квас спавн i
		{
			// One of the four cel26 targets is restored from celcar26 0 to 3, as stored by
			// kvasFinish1 to kvasFinish4. A stored value outside 0 to 3 shows none of them.
			cel26[0].gameObject.SetActive(true);	
		}
		if (spawn==26 && celcar26==1 || spawn==27 && celcar26==1 || spawn==23 && celcar26==1)//початок квас спавн i
		{
			cel26[1].gameObject.SetActive(true);	
		}
		if (spawn==26 && celcar26==2 || spawn==27 && celcar26==2 || spawn==23 && celcar26==2)//початок квас спавн i
		{
			cel26[2].gameObject.SetActive(true);	
		}
		if (spawn==26 && celcar26==3 || spawn==27 && celcar26==3 || spawn==23 && celcar26==3)//початок квас спавн i
		{
			cel26[3].gameObject.SetActive(true);	
		}
		
		
		if (spawn==2 && kuzov==0)
		{
			// Each stock job loads its own counter and writes it into the shared text2_9 label
			// before showing all fifteen celmagazin targets. The four blocks differ only in the
			// key they read.
			tovar=ObscuredPrefs.GetInt("tovar");
			text2_9.text=tovar.ToString();
			
			celmagazin[0].gameObject.SetActive(true);
			celmagazin[1].gameObject.SetActive(true);
			celmagazin[2].gameObject.SetActive(true);
			celmagazin[3].gameObject.SetActive(true);
			celmagazin[4].gameObject.SetActive(true);
			celmagazin[5].gameObject.SetActive(true);
			celmagazin[6].gameObject.SetActive(true);
			celmagazin[7].gameObject.SetActive(true);
			celmagazin[8].gameObject.SetActive(true);
			celmagazin[9].gameObject.SetActive(true);
			celmagazin[10].gameObject.SetActive(true);
			celmagazin[11].gameObject.SetActive(true);
			celmagazin[12].gameObject.SetActive(true);
			celmagazin[13].gameObject.SetActive(true);
			celmagazin[14].gameObject.SetActive(true);
		}
		if (spawn==9){
			// spawn 9 matches with any kuzov, the same as in SpawnJob.
			tovar9=ObscuredPrefs.GetInt("tovar9");
			text2_9.text=tovar9.ToString();
			celmagazin[0].gameObject.SetActive(true);
			celmagazin[1].gameObject.SetActive(true);
			celmagazin[2].gameObject.SetActive(true);
			celmagazin[3].gameObject.SetActive(true);
			celmagazin[4].gameObject.SetActive(true);
			celmagazin[5].gameObject.SetActive(true);
			celmagazin[6].gameObject.SetActive(true);
			celmagazin[7].gameObject.SetActive(true);
			celmagazin[8].gameObject.SetActive(true);
			celmagazin[9].gameObject.SetActive(true);
			celmagazin[10].gameObject.SetActive(true);
			celmagazin[11].gameObject.SetActive(true);
			celmagazin[12].gameObject.SetActive(true);
			celmagazin[13].gameObject.SetActive(true);
			celmagazin[14].gameObject.SetActive(true);
		}
		if (spawn==34  && kuzov==0)
		{
			// Spawn 34 with kuzov 0 also hides starttrigger_evo, which belongs to its kuzov 1
			// variant.
			starttrigger_evo.gameObject.SetActive(false);
			tovar34=ObscuredPrefs.GetInt("tovar34");
			text2_9.text=tovar34.ToString();
			celmagazin[0].gameObject.SetActive(true);
			celmagazin[1].gameObject.SetActive(true);
			celmagazin[2].gameObject.SetActive(true);
			celmagazin[3].gameObject.SetActive(true);
			celmagazin[4].gameObject.SetActive(true);
			celmagazin[5].gameObject.SetActive(true);
			celmagazin[6].gameObject.SetActive(true);
			celmagazin[7].gameObject.SetActive(true);
			celmagazin[8].gameObject.SetActive(true);
			celmagazin[9].gameObject.SetActive(true);
			celmagazin[10].gameObject.SetActive(true);
			celmagazin[11].gameObject.SetActive(true);
			celmagazin[12].gameObject.SetActive(true);
			celmagazin[13].gameObject.SetActive(true);
			celmagazin[14].gameObject.SetActive(true);
		}
		if (spawn==28  && kuzov==0)
		{
			tovar28=ObscuredPrefs.GetInt("tovar28");
			text2_9.text=tovar28.ToString();
			celmagazin[0].gameObject.SetActive(true);
			celmagazin[1].gameObject.SetActive(true);
			celmagazin[2].gameObject.SetActive(true);
			celmagazin[3].gameObject.SetActive(true);
			celmagazin[4].gameObject.SetActive(true);
			celmagazin[5].gameObject.SetActive(true);
			celmagazin[6].gameObject.SetActive(true);
			celmagazin[7].gameObject.SetActive(true);
			celmagazin[8].gameObject.SetActive(true);
			celmagazin[9].gameObject.SetActive(true);
			celmagazin[10].gameObject.SetActive(true);
			celmagazin[11].gameObject.SetActive(true);
			celmagazin[12].gameObject.SetActive(true);
			celmagazin[13].gameObject.SetActive(true);
			celmagazin[14].gameObject.SetActive(true);
		}
		if (spawn==17)
		{
			// Spawn 17 uses its own five-target array and its own counter.
			tovar17=ObscuredPrefs.GetInt("tovar17");
			text2_9.text=tovar17.ToString();
			celmagazin17[0].gameObject.SetActive(true);
			celmagazin17[1].gameObject.SetActive(true);
			celmagazin17[2].gameObject.SetActive(true);
			celmagazin17[3].gameObject.SetActive(true);
			celmagazin17[4].gameObject.SetActive(true);

		}
		if (spawn==3 || spawn==33 || spawn==5)// перевези трубы
		{
			// Showing the two targets hides EkskTrig. RP turns it back on after payout.
			cel3[0].gameObject.SetActive(true);
			cel3[1].gameObject.SetActive(true);
			EkskTrig.gameObject.SetActive(false);
		}
		//овощи кузов 0 спавн овощи + фура овощи
		if (spawn==6 && kuzov==0 || spawn==6 && kuzov==1 || spawn==6 && kuzov==6 || spawn==6 && kuzov==7)
		{
			// Only the finish triggers are restored for spawns 6, 7, 8 and 35. The destination
			// chosen in celcar6 or celcar7 is not re-shown here.
			finishtrig6.gameObject.SetActive(true);}
		//кузов 0 спавн трелевка
		if (spawn==7 && kuzov==0 || spawn==8 && kuzov==0 || spawn==7 && kuzov==1 || spawn==8 && kuzov==1 || spawn==35 && kuzov==0 || spawn==35 && kuzov==1)
		{
			finishtrig7.gameObject.SetActive(true);
			
		}
		//архива бусы панели
		if (spawn==11 && ost==0) // танкистам спирт
		{
			// For multi-stop routes, ost selects the single stop to show; for example, spawn 11
			// with ost 3 shows cel11[3]. An ost beyond the route's last index shows no stop.
			cel11[0].gameObject.SetActive(true);
		}
		if (spawn==11 && ost==1) 
		{
			cel11[1].gameObject.SetActive(true);
		}
		if (spawn==11 && ost==2) 
		{
			cel11[2].gameObject.SetActive(true);
		}
		if (spawn==11 && ost==3) 
		{
			cel11[3].gameObject.SetActive(true);
		}
		if (spawn==11 && ost==4) 
		{
			cel11[4].gameObject.SetActive(true);
		} if (spawn==12 && ost==0 && celcar12==0 || spawn==31 && ost==0 && celcar12==0)// павер
		{
			// The cel12 restore needs both ost and celcar12. For example, spawn 31 with celcar12 1
			// and ost 7 shows cel12_2[7]. cel12_1 is checked only up to ost 6 because that route
			// has seven stops.
			cel12_1[0].gameObject.SetActive(true);}if (spawn==12 && ost==1 && celcar12==0 || spawn==31 && ost==1 && celcar12==0) 
		{
			cel12_1[1].gameObject.SetActive(true);
		}
		if (spawn==12 && ost==2 && celcar12==0 || spawn==31 && ost==2 && celcar12==0) 
		{
			cel12_1[2].gameObject.SetActive(true);
		}
		if (spawn==12 && ost==3 && celcar12==0 || spawn==31 && ost==3 && celcar12==0) 
		{
			cel12_1[3].gameObject.SetActive(true);
		}
		if (spawn==12 && ost==4 && celcar12==0 || spawn==31 && ost==4 && celcar12==0) 
		{
			cel12_1[4].gameObject.SetActive(true);
		}
		if (spawn==12 && ost==5 && celcar12==0 || spawn==31 && ost==5 && celcar12==0) 
		{
			cel12_1[5].gameObject.SetActive(true);
		}
		if (spawn==12 && ost==6 && celcar12==0 || spawn==31 && ost==6 && celcar12==0) 
		{
			cel12_1[6].gameObject.SetActive(true);
		}
		if (spawn==12 && ost==0 && celcar12==1 || spawn==31 && ost==0 && celcar12==1) // павер
		{
			// Routes 1 to 3 are checked up to ost 8, matching their nine stops.
			cel12_2[0].gameObject.SetActive(true);
		}
		if (spawn==12 && ost==1 && celcar12==1 || spawn==31 && ost==1 && celcar12==1) 
		{
			cel12_2[1].gameObject.SetActive(true);
		}
		if (spawn==12 && ost==2 && celcar12==1 || spawn==31 && ost==2 && celcar12==1) 
		{
			cel12_2[2].gameObject.SetActive(true);
		}
		if (spawn==12 && ost==3 && celcar12==1 || spawn==31 && ost==3 && celcar12==1) 
		{
			cel12_2[3].gameObject.SetActive(true);
		}
		if (spawn==12 && ost==4 && celcar12==1 || spawn==31 && ost==4 && celcar12==1) 
		{
			cel12_2[4].gameObject.SetActive(true);
		}
		if (spawn==12 && ost==5 && celcar12==1 || spawn==31 && ost==5 && celcar12==1) 
		{
			cel12_2[5].gameObject.SetActive(true);
		}
		if (spawn==12 && ost==6 && celcar12==1 || spawn==31 && ost==6 && celcar12==1) 
		{
			cel12_2[6].gameObject.SetActive(true);
		}
		if (spawn==12 && ost==7 && celcar12==1 || spawn==31 && ost==7 && celcar12==1) 
		{
			cel12_2[7].gameObject.SetActive(true);
		}
		if (spawn==12 && ost==8 && celcar12==1 || spawn==31 && ost==8 && celcar12==1) 
		{
			cel12_2[8].gameObject.SetActive(true);
		}
		if (spawn==12 && ost==0 && celcar12==2 || spawn==31 && ost==0 && celcar12==2) // павер
		{
			cel12_3[0].gameObject.SetActive(true);
		}
		if (spawn==12 && ost==1 && celcar12==2 || spawn==31 && ost==1 && celcar12==2) 
		{
			cel12_3[1].gameObject.SetActive(true);
		}
		if (spawn==12 && ost==2 && celcar12==2 || spawn==31 && ost==2 && celcar12==2) 
		{
			cel12_3[2].gameObject.SetActive(true);
		}
		if (spawn==12 && ost==3 && celcar12==2 || spawn==31 && ost==3 && celcar12==2) 
		{
			cel12_3[3].gameObject.SetActive(true);
		}
		if (spawn==12 && ost==4 && celcar12==2 || spawn==31 && ost==4 && celcar12==2) 
		{
			cel12_3[4].gameObject.SetActive(true);
		}
		if (spawn==12 && ost==5 && celcar12==2 || spawn==31 && ost==5 && celcar12==2) 
		{
			cel12_3[5].gameObject.SetActive(true);
		}
		if (spawn==12 && ost==6 && celcar12==2 || spawn==31 && ost==6 && celcar12==2) 
		{
			cel12_3[6].gameObject.SetActive(true);
		}
		if (spawn==12 && ost==7 && celcar12==2 || spawn==31 && ost==7 && celcar12==2) 
		{
			cel12_3[7].gameObject.SetActive(true);
		}
		if (spawn==12 && ost==8 && celcar12==2 || spawn==31 && ost==8 && celcar12==2) 
		{
			cel12_3[8].gameObject.SetActive(true);
		}
		if (spawn==12 && ost==0 && celcar12==3 || spawn==31 && ost==0 && celcar12==3) // павер
		{
			cel12_4[0].gameObject.SetActive(true);
		}
		if (spawn==12 && ost==1 && celcar12==3 || spawn==31 && ost==1 && celcar12==3) 
		{
			cel12_4[1].gameObject.SetActive(true);
		}
		if (spawn==12 && ost==2 && celcar12==3 || spawn==31 && ost==2 && celcar12==3) 
		{
			cel12_4[2].gameObject.SetActive(true);
		}
		if (spawn==12 && ost==3 && celcar12==3 || spawn==31 && ost==3 && celcar12==3) 
		{
			cel12_4[3].gameObject.SetActive(true);
		}
		if (spawn==12 && ost==4 && celcar12==3 || spawn==31 && ost==4 && celcar12==3) 
		{
			cel12_4[4].gameObject.SetActive(true);
		}
		if (spawn==12 && ost==5 && celcar12==3 || spawn==31 && ost==5 && celcar12==3) 
		{
			cel12_4[5].gameObject.SetActive(true);
		}
		if (spawn==12 && ost==6 && celcar12==3 || spawn==31 && ost==6 && celcar12==3) 
		{
			cel12_4[6].gameObject.SetActive(true);
		}
		if (spawn==12 && ost==7 && celcar12==3 || spawn==31 && ost==7 && celcar12==3) 
		{
			cel12_4[7].gameObject.SetActive(true);
		}
		if (spawn==12 && ost==8 && celcar12==3 || spawn==31 && ost==8 && celcar12==3) 
		{
			cel12_4[8].gameObject.SetActive(true);
		}
		if (spawn==13 && ost==0 || spawn==30 && ost==0 || spawn==10 && ost==0 || spawn==29 && ost==0)
		{
			// ost 0 to 10 maps directly onto cel13_1 for spawns 13, 30, 10 and 29.
			cel13_1[0].gameObject.SetActive(true);
			
		}
		if (spawn==13 && ost==1 || spawn==30 && ost==1 || spawn==10 && ost==1 || spawn==29 && ost==1)
		{
			cel13_1[1].gameObject.SetActive(true);
		}
		if (spawn==13 && ost==2 || spawn==30 && ost==2 || spawn==10 && ost==2 || spawn==29 && ost==2)
		{
			cel13_1[2].gameObject.SetActive(true);
		}
		if (spawn==13 && ost==3 || spawn==30 && ost==3 || spawn==10 && ost==3 || spawn==29 && ost==3)
		{
			cel13_1[3].gameObject.SetActive(true);
		}
		if (spawn==13 && ost==4 || spawn==30 && ost==4 || spawn==10 && ost==4 || spawn==29 && ost==4)
		{
			cel13_1[4].gameObject.SetActive(true);
		}
		if (spawn==13 && ost==5 || spawn==30 && ost==5 || spawn==10 && ost==5 || spawn==29 && ost==5)
		{
			cel13_1[5].gameObject.SetActive(true);
		}
		if (spawn==13 && ost==6 || spawn==30 && ost==6 || spawn==10 && ost==6 || spawn==29 && ost==6)
		{
			cel13_1[6].gameObject.SetActive(true);
		}
		if (spawn==13 && ost==7 || spawn==30 && ost==7 || spawn==10 && ost==7 || spawn==29 && ost==7)
		{
			cel13_1[7].gameObject.SetActive(true);
		}
		if (spawn==13 && ost==8 || spawn==30 && ost==8 || spawn==10 && ost==8 || spawn==29 && ost==8)
		{
			cel13_1[8].gameObject.SetActive(true);
		}
		if (spawn==13 && ost==9 || spawn==30 && ost==9 || spawn==10 && ost==9 || spawn==29 && ost==9)
		{
			cel13_1[9].gameObject.SetActive(true);
		}
		if (spawn==13 && ost==10 || spawn==30 && ost==10 || spawn==10 && ost==10 || spawn==29 && ost==10)
		{
			cel13_1[10].gameObject.SetActive(true);
		}
		// тушенка
		if (spawn==32 && ost==0) // танкистам тушенка
		{
			// Spawn 32 restores one of its three stops from ost 0 to 2.
			cel15[0].gameObject.SetActive(true);
		}
		if (spawn==32 && ost==1) 
		{
			cel15[1].gameObject.SetActive(true);
		}
		if (spawn==32 && ost==2) 
		{
			cel15[2].gameObject.SetActive(true);
		}
		if (spawn==1 && ost==0 && kuzov==1 || spawn==2 && ost==0 && kuzov==1)// говновоз старт сепетинг
		{
			// Restoring any Govno stop also hides the start trigger, so the route and its trigger
			// are not both visible.
			starttriggerGovno.gameObject.SetActive(false);
			celGovno[0].gameObject.SetActive(true);
		}
		if (spawn==1 && ost==1 && kuzov==1 || spawn==2 && ost==1 && kuzov==1) 
		{
			starttriggerGovno.gameObject.SetActive(false);
			celGovno[1].gameObject.SetActive(true);
		}
		if (spawn==1 && ost==2 && kuzov==1 || spawn==2 && ost==2 && kuzov==1) 
		{
			starttriggerGovno.gameObject.SetActive(false);
			celGovno[2].gameObject.SetActive(true);
		}
		if (spawn==1 && ost==3 && kuzov==1 || spawn==2 && ost==3 && kuzov==1) 
		{
			starttriggerGovno.gameObject.SetActive(false);
			celGovno[3].gameObject.SetActive(true);
		}
		if (spawn==1 && ost==4 && kuzov==1 || spawn==2 && ost==4 && kuzov==1) 
		{
			starttriggerGovno.gameObject.SetActive(false);
			celGovno[4].gameObject.SetActive(true);
		}
		if (spawn==1 && ost==5 && kuzov==1 || spawn==2 && ost==5 && kuzov==1) 
		{
			starttriggerGovno.gameObject.SetActive(false);
			celGovno[5].gameObject.SetActive(true);
		}
		if (spawn==1 && ost==0 && kuzov==2 || spawn==2 && ost==0 && kuzov==2)// мусоровоз старт сепетинг
		{
			// Same restore for the eight celMusor stops, ost 0 to 7, with spawn 1 or 2 and kuzov
			// 2.
			starttriggerMusor.gameObject.SetActive(false);
			celMusor[0].gameObject.SetActive(true);
		}
		if (spawn==1 && ost==1 && kuzov==2 || spawn==2 && ost==1 && kuzov==2) 
		{
			starttriggerMusor.gameObject.SetActive(false);
			celMusor[1].gameObject.SetActive(true);
		}
		if (spawn==1 && ost==2 && kuzov==2 || spawn==2 && ost==2 && kuzov==2) 
		{
			starttriggerMusor.gameObject.SetActive(false);
			celMusor[2].gameObject.SetActive(true);
		}
		if (spawn==1 && ost==3 && kuzov==2 || spawn==2 && ost==3 && kuzov==2) 
		{
			starttriggerMusor.gameObject.SetActive(false);
			celMusor[3].gameObject.SetActive(true);
		}
		if (spawn==1 && ost==4 && kuzov==2 || spawn==2 && ost==4 && kuzov==2) 
		{
			starttriggerMusor.gameObject.SetActive(false);
			celMusor[4].gameObject.SetActive(true);
		}
		if (spawn==1 && ost==5 && kuzov==2 || spawn==2 && ost==5 && kuzov==2) 
		{
			starttriggerMusor.gameObject.SetActive(false);
			celMusor[5].gameObject.SetActive(true);
		}
		if (spawn==1 && ost==6 && kuzov==2 || spawn==2 && ost==6 && kuzov==2) 
		{
			starttriggerMusor.gameObject.SetActive(false);
			celMusor[6].gameObject.SetActive(true);
		}
		if (spawn==1 && ost==7 && kuzov==2 || spawn==2 && ost==7 && kuzov==2) 
		{
			starttriggerMusor.gameObject.SetActive(false);
			celMusor[7].gameObject.SetActive(true);
		}
		if (spawn==7 && kuzov==4 && ost==0 || spawn==8 && kuzov==4 && ost==0 || spawn==35 && kuzov==4 && ost==0)// старт сепетинг
		{
			// Benz stops 0 to 2 are restored with starttriggerBenz hidden.
			starttriggerBenz.gameObject.SetActive(false);
			celBenz[0].gameObject.SetActive(true);
		}
		if (spawn==7 && kuzov==4 && ost==1 || spawn==8 && kuzov==4 && ost==1 || spawn==35 && kuzov==4 && ost==1) 
		{
			starttriggerBenz.gameObject.SetActive(false);
			celBenz[1].gameObject.SetActive(true);
		}
		if (spawn==7 && kuzov==4 && ost==2 || spawn==8 && kuzov==4 && ost==2 || spawn==35 && kuzov==4 && ost==2) 
		{
			starttriggerBenz.gameObject.SetActive(false);
			celBenz[2].gameObject.SetActive(true);
		}
		if (spawn==7 && kuzov==4 && ost==3 || spawn==8 && kuzov==4 && ost==3 || spawn==35 && kuzov==4 && ost==3) 
		{
			// For ost 3 this block turns starttriggerBenz on, while the blocks for stops 0 to 2
			// turn it off.
			celBenz[3].gameObject.SetActive(true);
			
			starttriggerBenz.gameObject.SetActive(true);
		}
		
		if (spawn==14 || spawn==15 || spawn==16 || spawn==18 || spawn==19 || spawn==20 || spawn==21 || spawn==22 || spawn==24 || spawn==25)
		{
			// The taxi buttons are hidden and only the targets whose keys are set are shown.
			buttontaxi1.gameObject.SetActive(false);
			buttontaxi2.gameObject.SetActive(false);
			// Each PlayerPrefs key "1" to "15" that holds 1 shows the celtaxi entry one index
			// lower. PlayerPrefs.GetInt returns 0 for a missing key, so that entry is left as it
			// was.
			if (PlayerPrefs.GetInt ("1")==1)
			{
				celtaxi[0].gameObject.SetActive(true);
			}
			if (PlayerPrefs.GetInt ("2")==1)
			{
				celtaxi[1].gameObject.SetActive(true);
			}
			if (PlayerPrefs.GetInt ("3")==1)
			{
				celtaxi[2].gameObject.SetActive(true);
			}
			if (PlayerPrefs.GetInt ("4")==1)
			{
				celtaxi[3].gameObject.SetActive(true);
			}
			if (PlayerPrefs.GetInt ("5")==1)
			{
				celtaxi[4].gameObject.SetActive(true);
			}
			if (PlayerPrefs.GetInt ("6")==1)
			{
				celtaxi[5].gameObject.SetActive(true);
			}
			if (PlayerPrefs.GetInt ("7")==1)
			{
				celtaxi[6].gameObject.SetActive(true);
			}
			if (PlayerPrefs.GetInt ("8")==1)
			{
				celtaxi[7].gameObject.SetActive(true);
			}
			if (PlayerPrefs.GetInt ("9")==1)
			{
				celtaxi[8].gameObject.SetActive(true);
			}
			if (PlayerPrefs.GetInt ("10")==1)
			{
				celtaxi[9].gameObject.SetActive(true);
			}
			if (PlayerPrefs.GetInt ("11")==1)
			{
				celtaxi[10].gameObject.SetActive(true);
			}
			if (PlayerPrefs.GetInt ("12")==1)
			{
				celtaxi[11].gameObject.SetActive(true);
			}
			if (PlayerPrefs.GetInt ("13")==1)
			{
				celtaxi[12].gameObject.SetActive(true);
			}
			if (PlayerPrefs.GetInt ("14")==1)
			{
				celtaxi[13].gameObject.SetActive(true);
			}
			if (PlayerPrefs.GetInt ("15")==1)
			{
				celtaxi[14].gameObject.SetActive(true);
			}
			
		}
		
	}
	
	/// <summary>
	/// Chooses cel6 destination 0. It stores celcar6 = 0 so that RP pays rpcar6_1 (or rpcar6_1_p
	/// with kuzov 6 or 7), then hides the other three entries and shows cel6[0]. Ovoshi2 to Ovoshi4
	/// repeat this for indices 1 to 3.
	/// </summary>
	public void Ovoshi1()
	{
		celcar6 = 0;
		// Saved immediately, because RP reloads celcar6 from storage rather than using this field.
		ObscuredPrefs.SetInt ("celcar6", celcar6);
		cel6[3].gameObject.SetActive(false);
		cel6[1].gameObject.SetActive(false);
		cel6[2].gameObject.SetActive(false);
		cel6[0].gameObject.SetActive(true);
	}
	//2
	public void Ovoshi2()
	{
		// Index 1. For example, RP with celcar6 1 and kuzov 0 pays rpcar6_2 and hides cel6[1].
		celcar6 = 1;
		ObscuredPrefs.SetInt ("celcar6", celcar6);
		cel6[0].gameObject.SetActive(false);
		cel6[3].gameObject.SetActive(false);
		cel6[2].gameObject.SetActive(false);
		cel6[1].gameObject.SetActive(true);
	}
	//3
	public void Ovoshi3()
	{
		// Index 2, paid with rpcar6_3, or rpcar6_3_p with kuzov 6 or 7.
		celcar6 = 2;
		ObscuredPrefs.SetInt ("celcar6", celcar6);
		cel6[0].gameObject.SetActive(false);
		cel6[1].gameObject.SetActive(false);
		cel6[3].gameObject.SetActive(false);
		cel6[2].gameObject.SetActive(true);
	}
	//4
	public void Ovoshi4()
	{
		// Index 3, paid with rpcar6_4, or rpcar6_4_p with kuzov 6 or 7.
		celcar6 = 3;
		ObscuredPrefs.SetInt ("celcar6", celcar6);
		cel6[0].gameObject.SetActive(false);
		cel6[1].gameObject.SetActive(false);
		cel6[2].gameObject.SetActive(false);
		cel6[3].gameObject.SetActive(true);
	}
	/// <summary>
	/// Shows the cel26 start trigger. kvasFinish1 to kvasFinish4 then choose a destination, and
	/// each of them hides the trigger again.
	/// </summary>
	public void skladkvas()
	{
		starttrigger26.gameObject.SetActive(true);
	}
	/// <summary>
	/// Records destination 0 in celcar26 and shows cel26[0]. SpawnCel uses the stored value to
	/// re-show the same target. RP pays rpcar26 for any of the four destinations and hides all of
	/// them.
	/// </summary>
	public void kvasFinish1()
	{
		celcar26 = 0;
		starttrigger26.gameObject.SetActive(false);
		cel26[0].gameObject.SetActive(true);
		ObscuredPrefs.SetInt ("celcar26", celcar26);
	}
	public void kvasFinish2()
	{
		// Destination 1. Writing the value before or after the activation makes no difference
		// here.
		celcar26 = 1;
		ObscuredPrefs.SetInt ("celcar26", celcar26);
		starttrigger26.gameObject.SetActive(false);
		cel26[1].gameObject.SetActive(true);
	}

	
	public void kvasFinish3()
	{
		// Destination 2.
		celcar26 = 2;
		ObscuredPrefs.SetInt ("celcar26", celcar26);
		starttrigger26.gameObject.SetActive(false);
		cel26[2].gameObject.SetActive(true);
	}
	public void kvasFinish4()
	{
		// Destination 3, the last valid index of cel26.
		celcar26 = 3;
		ObscuredPrefs.SetInt ("celcar26", celcar26);
		starttrigger26.gameObject.SetActive(false);
		cel26[3].gameObject.SetActive(true);
	}
	
	//склад выбор точки
	//1
	public void sklad1()
	{
		// Stores cel7 destination 0 so that RP pays rpcar7_1 for spawn 7, 8 or 35, then hides the
		// other four targets and shows cel7[0]. sklad2 to sklad5 repeat this for indices 1 to 4.
		celcar7 = 0;
		ObscuredPrefs.SetInt ("celcar7", celcar7);
		cel7[4].gameObject.SetActive(false);
		cel7[1].gameObject.SetActive(false);
		cel7[2].gameObject.SetActive(false);
		cel7[3].gameObject.SetActive(false);
		cel7[0].gameObject.SetActive(true);
	}
	//2
	public void sklad2()
	{
		// Index 1, paid with rpcar7_2.
		celcar7 = 1;
		ObscuredPrefs.SetInt ("celcar7", celcar7);
		cel7[0].gameObject.SetActive(false);
		cel7[4].gameObject.SetActive(false);
		cel7[2].gameObject.SetActive(false);
		cel7[3].gameObject.SetActive(false);
		cel7[1].gameObject.SetActive(true);
	}
	//3
	public void sklad3()
	{
		// Index 2, paid with rpcar7_3.
		celcar7 = 2;
		ObscuredPrefs.SetInt ("celcar7", celcar7);
		cel7[0].gameObject.SetActive(false);
		cel7[1].gameObject.SetActive(false);
		cel7[4].gameObject.SetActive(false);
		cel7[3].gameObject.SetActive(false);
		cel7[2].gameObject.SetActive(true);
	}
	//4
	public void sklad4()
	{
		// Index 3, paid with rpcar7_4.
		celcar7 = 3;
		ObscuredPrefs.SetInt ("celcar7", celcar7);
		cel7[0].gameObject.SetActive(false);
		cel7[1].gameObject.SetActive(false);
		cel7[2].gameObject.SetActive(false);
		cel7[4].gameObject.SetActive(false);
		cel7[3].gameObject.SetActive(true);
	}
	//5
	public void sklad5()
	{
		// Index 4, paid with rpcar7_5, the last of the five.
		celcar7 = 4;
		ObscuredPrefs.SetInt ("celcar7", celcar7);
		cel7[0].gameObject.SetActive(false);
		cel7[1].gameObject.SetActive(false);
		cel7[2].gameObject.SetActive(false);
		cel7[3].gameObject.SetActive(false);
		cel7[4].gameObject.SetActive(true);
	}
	// архиват спавн в панели выбор на карте
	public void celbus11()//танкисти спирт
	{
		// The start trigger is shown only when no stop has been reached yet (ost 0). A call in the
		// middle of a route does nothing.
		if (ost==0)
		{
			starttrigger11.gameObject.SetActive(true);
		}
	}
	/// <summary>
	/// With ost 0, shows starttrigger12 and records route 0 in celcar12, the stored choice that
	/// SpawnCelPanel and RP read. With ost above 0 neither the trigger nor the route choice
	/// changes, so the route cannot be switched midway.
	/// </summary>
	public void celbus12_1()//павер
	{
		if (ost==0)
		{
			starttrigger12.gameObject.SetActive(true);
			celcar12 = 0;
			ObscuredPrefs.SetInt ("celcar12", celcar12);
		}
	}
	/// <summary>
	/// Same as celbus12_1 but records route 1. SpawnCelPanel then starts cel12_2, and RP pays
	/// rpcar12_2 after nine stops.
	/// </summary>
	public void celbus12_2()//павер
	{
		if (ost==0)
		{
			starttrigger12.gameObject.SetActive(true);
			celcar12 = 1;
			ObscuredPrefs.SetInt ("celcar12", celcar12);
		}
	}
	/// <summary>
	/// Records route 2 (cel12_3, paid with rpcar12_3).
	/// </summary>
	public void celbus12_3()//павер
	{
		if (ost==0)
		{
			starttrigger12.gameObject.SetActive(true);
			celcar12 = 2;
			ObscuredPrefs.SetInt ("celcar12", celcar12);
		}
	}
	/// <summary>
	/// Records route 3 (cel12_4, paid with rpcar12_4).
	/// </summary>
	public void celbus12_4()//павер
	{
		if (ost==0)
		{
			starttrigger12.gameObject.SetActive(true);
			celcar12 = 3;
			ObscuredPrefs.SetInt ("celcar12", celcar12);
		}
	}
	/// <summary>
	/// Same ost 0 guard for the shared cel13_1 route.
	/// </summary>
	public void celbus13_1()//фуры
	{
		if (ost==0)
		{
			starttrigger13.gameObject.SetActive(true);
		}
	}
	/// <summary>
	/// Same ost 0 guard for the celGovno route.
	/// </summary>
	public void celGovno_1()//говновоз
	{
		if (ost==0)
		{
			starttriggerGovno.gameObject.SetActive(true);
		}
	}
	/// <summary>
	/// Same ost 0 guard for the celMusor route.
	/// </summary>
	public void celMusor_1()//мусоровоз
	{
		if (ost==0)
		{
			starttriggerMusor.gameObject.SetActive(true);
		}
	}
	/// <summary>
	/// Same ost 0 guard for the celBenz route.
	/// </summary>
	public void celBenz_1()//бензовоз
	{
		if (ost==0)
		{
			starttriggerBenz.gameObject.SetActive(true);
		}
	}
	/// <summary>
	/// Same ost 0 guard for the cel15 route.
	/// </summary>
	public void celbus15()//танкисти тушенка
	{
		if (ost==0)
		{
			starttrigger15.gameObject.SetActive(true);
		}
	}
	/// <summary>
	/// Refills the stock of the current shop job to a fixed amount, shows it in text2_9 and saves
	/// it. For spawn 2 with kuzov 0 the counter becomes 6000, enough for six deliveries at 1000
	/// each. Whatever the job, it then zeroes PlayerPrefs keys "1" to "15" and "1k" to "5k". The
	/// refill overwrites the counter, so leftover stock is not added to.
	/// </summary>
	public void TovarPlus()
	{
		if (spawn==2 && kuzov==0)
		{
			tovar=6000;
			text2_9.text=tovar.ToString();
			ObscuredPrefs.SetInt("tovar",tovar);
		}
		if (spawn==9)
		{
			tovar9=4000;
			text2_9.text=tovar9.ToString();
			ObscuredPrefs.SetInt("tovar9",tovar9);
		}
		if (spawn==34 && kuzov==0)
		{
			tovar34=7000;
			text2_9.text=tovar34.ToString();
			ObscuredPrefs.SetInt("tovar34",tovar34);
		}
		if (spawn==28 && kuzov==0)
		{
			tovar28=3000;
			text2_9.text=tovar28.ToString();
			ObscuredPrefs.SetInt("tovar28",tovar28);
		}
		if (spawn==17)
		{
			// Spawn 17 gets 1000, which RP spends at 200 per delivery, giving five deliveries.
			tovar17=1000;
			text2_9.text=tovar17.ToString();
			ObscuredPrefs.SetInt("tovar17",tovar17);
		}
		
		// These resets run for every spawn, not only for the shop jobs. Clearing keys "1" to "15"
		// also means SpawnCel shows no celtaxi targets afterwards.
		PlayerPrefs.SetInt ("1", 0);
		
		PlayerPrefs.SetInt ("2", 0);
		
		PlayerPrefs.SetInt ("3", 0);
		
		PlayerPrefs.SetInt ("4", 0);
		
		PlayerPrefs.SetInt ("5", 0);
		
		PlayerPrefs.SetInt ("6", 0);
		
		PlayerPrefs.SetInt ("7", 0);
		
		PlayerPrefs.SetInt ("8", 0);
		
		PlayerPrefs.SetInt ("9", 0);
		
		PlayerPrefs.SetInt ("10", 0);
		
		PlayerPrefs.SetInt ("11", 0);
		
		PlayerPrefs.SetInt ("12", 0);
		
		PlayerPrefs.SetInt ("13", 0);
		
		PlayerPrefs.SetInt ("14", 0);
		
		PlayerPrefs.SetInt ("15", 0);
		
		PlayerPrefs.SetInt ("1k", 0);
		
		PlayerPrefs.SetInt ("2k", 0);
		
		PlayerPrefs.SetInt ("3k", 0);
		
		PlayerPrefs.SetInt ("4k", 0);
		
		PlayerPrefs.SetInt ("5k", 0);
	}
	/// <summary>
	/// Arrival handler. It reloads saved counters, then runs one block per job kind: single-target
	/// payouts, shop deliveries drawn from stock, the cel6 and cel7 destination payouts,
	/// step-by-step multi-stop routes, and taxi payouts. Blocks are keyed by disjoint spawn and
	/// kuzov combinations, so one call normally affects one job.
	/// </summary>
	public void RP()
	{
		// All counters are reloaded before branching, so values set by other methods or a previous
		// session are used. ost comes from PlayerPrefs and the rest from ObscuredPrefs.
		tovar=ObscuredPrefs.GetInt("tovar");
		tovar9=ObscuredPrefs.GetInt("tovar9");
		tovar34=ObscuredPrefs.GetInt("tovar34");
		tovar28=ObscuredPrefs.GetInt("tovar28");
		tovar17=ObscuredPrefs.GetInt("tovar17");
		valuta = ObscuredPrefs.GetInt ("valuta");
		celcar6 = ObscuredPrefs.GetInt ("celcar6");
		celcar7 = ObscuredPrefs.GetInt ("celcar7");
		celcar12 = ObscuredPrefs.GetInt ("celcar12");
		ost = PlayerPrefs.GetInt ("ost");
		if (spawn==1 && kuzov==0)
		{
			// Single-target payouts share one shape: add the reward, hide the target, save valuta
			// and show panelFinsih. Jobs with a start trigger re-enable it so the job can be taken
			// again.
			valuta = valuta + rpcar1;
			car1_2.gameObject.SetActive(false);
			ObscuredPrefs.SetInt("valuta",valuta);
			panelFinsih.gameObject.SetActive(true);
		}
		if (spawn==28 && kuzov==1)
		{
			valuta = valuta + rpcar1_uaz;
			car1_2.gameObject.SetActive(false);
			ObscuredPrefs.SetInt("valuta",valuta);
			panelFinsih.gameObject.SetActive(true);
		}
		if (spawn==26 || spawn==27 || spawn==23)
		{
			//квас
			valuta = valuta + rpcar26;
			// Pays the same rpcar26 whichever cel26 target was chosen, and hides all four.
			cel26[0].gameObject.SetActive(false);
			cel26[1].gameObject.SetActive(false);
			cel26[2].gameObject.SetActive(false);
			cel26[3].gameObject.SetActive(false);
			ObscuredPrefs.SetInt ("valuta", valuta);
			panelFinsih.gameObject.SetActive(true);
		}
		if (spawn==37)
		{
			valuta = valuta + rpcar10;
			cel10.gameObject.SetActive(false);
			ObscuredPrefs.SetInt ("valuta", valuta);
			panelFinsih.gameObject.SetActive(true);
			starttrigger10.gameObject.SetActive(true);
		}
		if (spawn==4)
		{
			valuta = valuta + rpcar10_2;
			cel10_2.gameObject.SetActive(false);
			ObscuredPrefs.SetInt ("valuta", valuta);
			panelFinsih.gameObject.SetActive(true);
			starttrigger10_2.gameObject.SetActive(true);
		}
		if (spawn==36)
		{
			//урал
			valuta = valuta + rpcar10_3_ural;
			cel10_3.gameObject.SetActive(false);
			ObscuredPrefs.SetInt ("valuta", valuta);
			panelFinsih.gameObject.SetActive(true);
			starttrigger10_3.gameObject.SetActive(true);
		}
		// 7 8 avto
		if (spawn==7 && kuzov==2 || spawn==8 && kuzov==2 || spawn==35 && kuzov==2)
		{
			// Spawns 7, 8 and 35 with kuzov 2 all pay rp_avtovoz and reset the avtovoz trigger.
			valuta = valuta + rp_avtovoz;
			cel_avtovoz.gameObject.SetActive(false);
			ObscuredPrefs.SetInt ("valuta", valuta);
			panelFinsih.gameObject.SetActive(true);
			starttrigger_avtovoz.gameObject.SetActive(true);
		}
		// 7 8 trubi
		if (spawn==7 && kuzov==3 || spawn==8 && kuzov==3 || spawn==35 && kuzov==3)
		{
			valuta = valuta + rp_trubi;
			cel_trubi.gameObject.SetActive(false);
			ObscuredPrefs.SetInt ("valuta", valuta);
			panelFinsih.gameObject.SetActive(true);
			starttrigger_trubi.gameObject.SetActive(true);
		}
		//34 еда
		if (spawn==34 && kuzov==1)
		{
			// Spawn 34 with kuzov 1 pays rp_evo. Spawn 34 with kuzov 0 is handled by the shop
			// blocks below.
			valuta = valuta + rp_evo;
			cel_evo.gameObject.SetActive(false);
			ObscuredPrefs.SetInt ("valuta", valuta);
			panelFinsih.gameObject.SetActive(true);
			starttrigger_evo.gameObject.SetActive(true);
		}
		if (spawn==6 && kuzov==2)
		{
			//камаз
			valuta = valuta + rpcar10_4_kamaz;
			cel10_3.gameObject.SetActive(false);
			ObscuredPrefs.SetInt ("valuta", valuta);
			panelFinsih.gameObject.SetActive(true);
			starttrigger10_3.gameObject.SetActive(true);
		}
		if (spawn==6 && kuzov==8)
		{
			//камаз прицеп
			valuta = valuta + rpcar10_4_kamaz_pricep;
			cel10_3.gameObject.SetActive(false);
			ObscuredPrefs.SetInt ("valuta", valuta);
			panelFinsih.gameObject.SetActive(true);
			starttrigger10_3.gameObject.SetActive(true);
		}
		//магазин
		if (spawn==2 && tovar>=1000 && kuzov==0)
		{
			// Shop delivery, which needs at least 1000 in stock. For example, tovar 6000 becomes
			// 5000 and rpcar2 is paid. After six deliveries it is 0, and the next call takes the
			// else branch: Panel_error2 is shown, rabota becomes 0 and keys "1" to "15" are
			// zeroed. A stock of 1 to 999 matches neither branch.
			tovar = tovar-1000;
			valuta = valuta+rpcar2;
			ObscuredPrefs.SetInt("valuta",valuta);
			panelFinsih2.gameObject.SetActive(true);
			ObscuredPrefs.SetInt("tovar",tovar);
			rabota = 1;
			PlayerPrefs.SetInt("rabota", rabota);
			text2_9.text=tovar.ToString();
			
		} else if (spawn==2 && tovar<=0 && kuzov==0){
			rabota = 0;
			PlayerPrefs.SetInt("rabota", rabota);
			Panel_error2.gameObject.SetActive(true);
			PlayerPrefs.SetInt ("1", 0);
			PlayerPrefs.SetInt ("2", 0);
			PlayerPrefs.SetInt ("3", 0);
			PlayerPrefs.SetInt ("4", 0);
			PlayerPrefs.SetInt ("5", 0);
			PlayerPrefs.SetInt ("6", 0);
			PlayerPrefs.SetInt ("7", 0);
			PlayerPrefs.SetInt ("8", 0);
			PlayerPrefs.SetInt ("9", 0);
			PlayerPrefs.SetInt ("10", 0);
			PlayerPrefs.SetInt ("11", 0);
			PlayerPrefs.SetInt ("12", 0);
			PlayerPrefs.SetInt ("13", 0);
			PlayerPrefs.SetInt ("14", 0);
			PlayerPrefs.SetInt ("15", 0);
		}
		//магазин
		if (spawn==9 && tovar9>=1000)
		{
			// Spawn 9 checks no kuzov, matching the other spawn 9 blocks in this class.
			tovar9 = tovar9-1000;
			valuta = valuta+rpcar9;
			ObscuredPrefs.SetInt("valuta",valuta);
			panelFinsih2.gameObject.SetActive(true);
			ObscuredPrefs.SetInt("tovar9",tovar9);
			rabota = 1;
			PlayerPrefs.SetInt("rabota", rabota);
			text2_9.text=tovar9.ToString();
			
		} else if (spawn==9 && tovar9<=0){
			rabota = 0;
			PlayerPrefs.SetInt("rabota", rabota);
			Panel_error2.gameObject.SetActive(true);
			PlayerPrefs.SetInt ("1", 0);
			PlayerPrefs.SetInt ("2", 0);
			PlayerPrefs.SetInt ("3", 0);
			PlayerPrefs.SetInt ("4", 0);
			PlayerPrefs.SetInt ("5", 0);
			PlayerPrefs.SetInt ("6", 0);
			PlayerPrefs.SetInt ("7", 0);
			PlayerPrefs.SetInt ("8", 0);
			PlayerPrefs.SetInt ("9", 0);
			PlayerPrefs.SetInt ("10", 0);
			PlayerPrefs.SetInt ("11", 0);
			PlayerPrefs.SetInt ("12", 0);
			PlayerPrefs.SetInt ("13", 0);
			PlayerPrefs.SetInt ("14", 0);
			PlayerPrefs.SetInt ("15", 0);
		}
		if (spawn==34 && tovar34>=1000  && kuzov==0)
		{
			// Same rule for spawn 34 with kuzov 0: 7000 after a refill covers seven deliveries.
			tovar34 = tovar34-1000;
			valuta = valuta+rpcar34;
			ObscuredPrefs.SetInt("valuta",valuta);
			panelFinsih2.gameObject.SetActive(true);
			ObscuredPrefs.SetInt("tovar34",tovar34);
			rabota = 1;
			PlayerPrefs.SetInt("rabota", rabota);
			text2_9.text=tovar34.ToString();
			
		} else if (spawn==34 && tovar34<=0 && kuzov==0){
			rabota = 0;
			PlayerPrefs.SetInt("rabota", rabota);
			Panel_error2.gameObject.SetActive(true);
			PlayerPrefs.SetInt ("1", 0);
			PlayerPrefs.SetInt ("2", 0);
			PlayerPrefs.SetInt ("3", 0);
			PlayerPrefs.SetInt ("4", 0);
			PlayerPrefs.SetInt ("5", 0);
			PlayerPrefs.SetInt ("6", 0);
			PlayerPrefs.SetInt ("7", 0);
			PlayerPrefs.SetInt ("8", 0);
			PlayerPrefs.SetInt ("9", 0);
			PlayerPrefs.SetInt ("10", 0);
			PlayerPrefs.SetInt ("11", 0);
			PlayerPrefs.SetInt ("12", 0);
			PlayerPrefs.SetInt ("13", 0);
			PlayerPrefs.SetInt ("14", 0);
			PlayerPrefs.SetInt ("15", 0);
		}
		if (spawn==28 && tovar28>=1000  && kuzov==0)
		{
			// Same rule for spawn 28 with kuzov 0: 3000 after a refill covers three deliveries.
			tovar28 = tovar28-1000;
			valuta = valuta+rpcar28;
			ObscuredPrefs.SetInt("valuta",valuta);
			panelFinsih2.gameObject.SetActive(true);
			ObscuredPrefs.SetInt("tovar28",tovar28);
			rabota = 1;
			PlayerPrefs.SetInt("rabota", rabota);
			text2_9.text=tovar28.ToString();
			
		} else if (spawn==28 && tovar28<=0 && kuzov==0){
			rabota = 0;
			PlayerPrefs.SetInt("rabota", rabota);
			Panel_error2.gameObject.SetActive(true);
			PlayerPrefs.SetInt ("1", 0);
			PlayerPrefs.SetInt ("2", 0);
			PlayerPrefs.SetInt ("3", 0);
			PlayerPrefs.SetInt ("4", 0);
			PlayerPrefs.SetInt ("5", 0);
			PlayerPrefs.SetInt ("6", 0);
			PlayerPrefs.SetInt ("7", 0);
			PlayerPrefs.SetInt ("8", 0);
			PlayerPrefs.SetInt ("9", 0);
			PlayerPrefs.SetInt ("10", 0);
			PlayerPrefs.SetInt ("11", 0);
			PlayerPrefs.SetInt ("12", 0);
			PlayerPrefs.SetInt ("13", 0);
			PlayerPrefs.SetInt ("14", 0);
			PlayerPrefs.SetInt ("15", 0);
		}
		
		if (spawn==17 && tovar17>=200)
		{
			// Spawn 17 spends 200 per delivery. Its empty case zeroes "1k" to "5k" instead of the
			// numbered keys.
			tovar17 = tovar17-200;
			valuta = valuta+rpcar17;
			ObscuredPrefs.SetInt("valuta",valuta);
			panelFinsih2.gameObject.SetActive(true);
			ObscuredPrefs.SetInt("tovar17",tovar17);
			rabota = 1;
			PlayerPrefs.SetInt("rabota", rabota);
			text2_9.text=tovar17.ToString();
			
		} else if (spawn==17 && tovar17<=0){
			rabota = 0;
			PlayerPrefs.SetInt("rabota", rabota);
			Panel_error2.gameObject.SetActive(true);
			PlayerPrefs.SetInt ("1k", 0);
			PlayerPrefs.SetInt ("2k", 0);
			PlayerPrefs.SetInt ("3k", 0);
			PlayerPrefs.SetInt ("4k", 0);
			PlayerPrefs.SetInt ("5k", 0);
		}
		if (spawn==3)
		{
			// Spawns 3, 33 and 5 differ only in reward (rpcar3, rpcar4, rpcar5). Each hides both
			// cel3 targets, re-enables EkskTrig, saves pessave and then calls gp.samosval().
			cel3[0].gameObject.SetActive(false);
			cel3[1].gameObject.SetActive(false);
			valuta = valuta + rpcar3;
			EkskTrig.gameObject.SetActive(true);
			ObscuredPrefs.SetInt ("valuta", valuta);
			panelFinsih.gameObject.SetActive(true);
			PlayerPrefs.SetInt("pessave", pessave);
			gp.samosval();
		}
		if (spawn==33)
		{
			cel3[0].gameObject.SetActive(false);
			cel3[1].gameObject.SetActive(false);
			valuta = valuta + rpcar4;
			EkskTrig.gameObject.SetActive(true);
			ObscuredPrefs.SetInt ("valuta", valuta);
			panelFinsih.gameObject.SetActive(true);
			PlayerPrefs.SetInt("pessave", pessave);
			gp.samosval();
		}
		if (spawn==5)
		{
			cel3[0].gameObject.SetActive(false);
			cel3[1].gameObject.SetActive(false);
			valuta = valuta + rpcar5;
			EkskTrig.gameObject.SetActive(true);
			ObscuredPrefs.SetInt ("valuta", valuta);
			panelFinsih.gameObject.SetActive(true);
			PlayerPrefs.SetInt("pessave", pessave);
			gp.samosval();
		}
		//овощи фура
		if (spawn==6 && celcar6==0 && kuzov==0 || spawn==6 && celcar6==0 && kuzov==1)
		{
			// cel6 payout. celcar6 chooses the reward and the entry to hide, and kuzov 0 or 1
			// selects the rpcar6_n set. For example, celcar6 2 with kuzov 1 pays rpcar6_3 and
			// hides cel6[2]. finishtrig6 is turned off until SpawnCelPanel or SpawnCel turns it on
			// again.
			finishtrig6.gameObject.SetActive(false);
			panelFinsih.gameObject.SetActive(true);
			cel6[0].gameObject.SetActive(false);
			spawnUIprefab.SpanwUI();
			valuta = valuta + rpcar6_1;
			ObscuredPrefs.SetInt ("valuta", valuta);
		}
		if (spawn==6 && celcar6==1 && kuzov==0 || spawn==6 && celcar6==1 && kuzov==1)
		{
			finishtrig6.gameObject.SetActive(false);
			panelFinsih.gameObject.SetActive(true);
			cel6[1].gameObject.SetActive(false);
			spawnUIprefab.SpanwUI();
			valuta = valuta + rpcar6_2;
			ObscuredPrefs.SetInt ("valuta", valuta);
		}
		
		if (spawn==6 && celcar6==2 && kuzov==0 || spawn==6 && celcar6==2 && kuzov==1)
		{
			finishtrig6.gameObject.SetActive(false);
			panelFinsih.gameObject.SetActive(true);
			cel6[2].gameObject.SetActive(false);
			spawnUIprefab.SpanwUI();
			valuta = valuta + rpcar6_3;
			ObscuredPrefs.SetInt ("valuta", valuta);
		}
		if (spawn==6 && celcar6==3 && kuzov==0 || spawn==6 && celcar6==3 && kuzov==1)
		{
			finishtrig6.gameObject.SetActive(false);
			panelFinsih.gameObject.SetActive(true);
			cel6[3].gameObject.SetActive(false);
			spawnUIprefab.SpanwUI();
			valuta = valuta + rpcar6_4;
			ObscuredPrefs.SetInt ("valuta", valuta);
		}
		//овощи квас фура пиколовые
		if (spawn==6 && celcar6==0 && kuzov==6 || spawn==6 && celcar6==0 && kuzov==7)
		{
			// kuzov 6 or 7 pays the _p rewards. Every other step is the same.
			finishtrig6.gameObject.SetActive(false);
			panelFinsih.gameObject.SetActive(true);
			cel6[0].gameObject.SetActive(false);
			spawnUIprefab.SpanwUI();
			valuta = valuta + rpcar6_1_p;
			ObscuredPrefs.SetInt ("valuta", valuta);
		}
		if (spawn==6 && celcar6==1 && kuzov==6 || spawn==6 && celcar6==1 && kuzov==7)
		{
			finishtrig6.gameObject.SetActive(false);
			panelFinsih.gameObject.SetActive(true);
			cel6[1].gameObject.SetActive(false);
			spawnUIprefab.SpanwUI();
			valuta = valuta + rpcar6_2_p;
			ObscuredPrefs.SetInt ("valuta", valuta);
		}
		if (spawn==6 && celcar6==2 && kuzov==6 || spawn==6 && celcar6==2 && kuzov==7)
		{
			finishtrig6.gameObject.SetActive(false);
			panelFinsih.gameObject.SetActive(true);
			cel6[2].gameObject.SetActive(false);
			spawnUIprefab.SpanwUI();
			valuta = valuta + rpcar6_3_p;
			ObscuredPrefs.SetInt ("valuta", valuta);
		}
		if (spawn==6 && celcar6==3 && kuzov==6 || spawn==6 && celcar6==3 && kuzov==7)
		{
			finishtrig6.gameObject.SetActive(false);
			panelFinsih.gameObject.SetActive(true);
			cel6[3].gameObject.SetActive(false);
			spawnUIprefab.SpanwUI();
			valuta = valuta + rpcar6_4_p;
			ObscuredPrefs.SetInt ("valuta", valuta);
		}
		if (spawn==7 && celcar7==0 && kuzov==0 || spawn==7 && celcar7==0 && kuzov==1)
			//спавн точки трелевка 1
		{
			// cel7 payout for spawn 7. The spawn 8 and spawn 35 blocks below are identical and pay
			// from the same rpcar7_1 to rpcar7_5. For example, celcar7 4 pays rpcar7_5 and hides
			// cel7[4].
			finishtrig7.gameObject.SetActive(false);
			panelFinsih.gameObject.SetActive(true);
			cel7[0].gameObject.SetActive(false);
			spawnUIprefab.SpanwUI();
			valuta = valuta + rpcar7_1;
			ObscuredPrefs.SetInt ("valuta", valuta);
		}
		//2
		if (spawn==7 && celcar7==1 && kuzov==0 || spawn==7 && celcar7==1 && kuzov==1)
		{
			finishtrig7.gameObject.SetActive(false);
			panelFinsih.gameObject.SetActive(true);
			cel7[1].gameObject.SetActive(false);
			spawnUIprefab.SpanwUI();
			valuta = valuta + rpcar7_2;
			ObscuredPrefs.SetInt ("valuta", valuta);
		}
		//3
		if (spawn==7 && celcar7==2 && kuzov==0 || spawn==7 && celcar7==2 && kuzov==1)
		{
			finishtrig7.gameObject.SetActive(false);
			panelFinsih.gameObject.SetActive(true);
			cel7[2].gameObject.SetActive(false);
			spawnUIprefab.SpanwUI();
			valuta = valuta + rpcar7_3;
			ObscuredPrefs.SetInt ("valuta", valuta);
		}
		//4
		if (spawn==7 && celcar7==3 && kuzov==0 || spawn==7 && celcar7==3 && kuzov==1)
		{
			finishtrig7.gameObject.SetActive(false);
			panelFinsih.gameObject.SetActive(true);
			cel7[3].gameObject.SetActive(false);
			spawnUIprefab.SpanwUI();
			valuta = valuta + rpcar7_4;
			ObscuredPrefs.SetInt ("valuta", valuta);
		}
		//5
		if (spawn==7 && celcar7==4 && kuzov==0 || spawn==7 && celcar7==4 && kuzov==1)
		{
			finishtrig7.gameObject.SetActive(false);
			panelFinsih.gameObject.SetActive(true);
			cel7[4].gameObject.SetActive(false);
			spawnUIprefab.SpanwUI();
			valuta = valuta + rpcar7_5;
			ObscuredPrefs.SetInt ("valuta", valuta);
		}
		//8
		if (spawn==8 && celcar7==0 && kuzov==0 || spawn==8 && celcar7==0 && kuzov==1)
		{
			// Spawn 8 repeats the spawn 7 blocks index by index.
			finishtrig7.gameObject.SetActive(false);
			panelFinsih.gameObject.SetActive(true);
			cel7[0].gameObject.SetActive(false);
			spawnUIprefab.SpanwUI();
			valuta = valuta + rpcar7_1;
			ObscuredPrefs.SetInt ("valuta", valuta);
		}
		//2
		if (spawn==8 && celcar7==1 && kuzov==0 || spawn==8 && celcar7==1 && kuzov==1)
		{
			finishtrig7.gameObject.SetActive(false);
			panelFinsih.gameObject.SetActive(true);
			cel7[1].gameObject.SetActive(false);
			spawnUIprefab.SpanwUI();
			valuta = valuta + rpcar7_2;
			ObscuredPrefs.SetInt ("valuta", valuta);
		}
		//3
		if (spawn==8 && celcar7==2 && kuzov==0 || spawn==8 && celcar7==2 && kuzov==1)
		{
			finishtrig7.gameObject.SetActive(false);
			panelFinsih.gameObject.SetActive(true);
			cel7[2].gameObject.SetActive(false);
			spawnUIprefab.SpanwUI();
			valuta = valuta + rpcar7_3;
			ObscuredPrefs.SetInt ("valuta", valuta);
		}
		//4
		if (spawn==8 && celcar7==3 && kuzov==0 || spawn==8 && celcar7==3 && kuzov==1)
		{
			finishtrig7.gameObject.SetActive(false);
			panelFinsih.gameObject.SetActive(true);
			cel7[3].gameObject.SetActive(false);
			spawnUIprefab.SpanwUI();
			valuta = valuta + rpcar7_4;
			ObscuredPrefs.SetInt ("valuta", valuta);
		}
		//5
		if (spawn==8 && celcar7==4 && kuzov==0 || spawn==8 && celcar7==4 && kuzov==1)
		{
			finishtrig7.gameObject.SetActive(false);
			panelFinsih.gameObject.SetActive(true);
			cel7[4].gameObject.SetActive(false);
			spawnUIprefab.SpanwUI();
			valuta = valuta + rpcar7_5;
			ObscuredPrefs.SetInt ("valuta", valuta);
		}
		//35
		if (spawn==35 && celcar7==0 && kuzov==0 || spawn==35 && celcar7==0 && kuzov==1)
		{
			// Spawn 35 repeats them as well.
			finishtrig7.gameObject.SetActive(false);
			panelFinsih.gameObject.SetActive(true);
			cel7[0].gameObject.SetActive(false);
			spawnUIprefab.SpanwUI();
			valuta = valuta + rpcar7_1;
			ObscuredPrefs.SetInt ("valuta", valuta);
		}
		//2
		if (spawn==35 && celcar7==1 && kuzov==0 || spawn==35 && celcar7==1 && kuzov==1)
		{
			finishtrig7.gameObject.SetActive(false);
			panelFinsih.gameObject.SetActive(true);
			cel7[1].gameObject.SetActive(false);
			spawnUIprefab.SpanwUI();
			valuta = valuta + rpcar7_2;
			ObscuredPrefs.SetInt ("valuta", valuta);
		}
		//3
		if (spawn==35 && celcar7==2 && kuzov==0 || spawn==35 && celcar7==2 && kuzov==1)
		{
			finishtrig7.gameObject.SetActive(false);
			panelFinsih.gameObject.SetActive(true);
			cel7[2].gameObject.SetActive(false);
			spawnUIprefab.SpanwUI();
			valuta = valuta + rpcar7_3;
			ObscuredPrefs.SetInt ("valuta", valuta);
		}
		//4
		if (spawn==35 && celcar7==3 && kuzov==0 || spawn==35 && celcar7==3 && kuzov==1)
		{
			finishtrig7.gameObject.SetActive(false);
			panelFinsih.gameObject.SetActive(true);
			cel7[3].gameObject.SetActive(false);
			spawnUIprefab.SpanwUI();
			valuta = valuta + rpcar7_4;
			ObscuredPrefs.SetInt ("valuta", valuta);
		}
		//5
		if (spawn==35 && celcar7==4 && kuzov==0 || spawn==35 && celcar7==4 && kuzov==1)
		{
			finishtrig7.gameObject.SetActive(false);
			panelFinsih.gameObject.SetActive(true);
			cel7[4].gameObject.SetActive(false);
			spawnUIprefab.SpanwUI();
			valuta = valuta + rpcar7_5;
			ObscuredPrefs.SetInt ("valuta", valuta);
		}
		
		if (spawn==11 && ost==0)
		{
			// Multi-stop route: each call advances exactly one stop. The if/else-if chain takes
			// only one branch even though ost changes inside it. Later chains are keyed by a
			// different spawn or kuzov, so they cannot take a second step in the same call. For
			// example, at ost 4 this hides cel11[4], resets ost to 0, sets rabota to 0, pays
			// rpcar11 and calls gp.bus().
			cel11[0].gameObject.SetActive(false);
			ost = 1;
			cel11[1].gameObject.SetActive(true);
			// ost is saved on every step so that SpawnCel can restore the current stop after a
			// reload.
			PlayerPrefs.SetInt ("ost", ost);
			rabota = 1;
			PlayerPrefs.SetInt("rabota", rabota);
		} else if (spawn==11 && ost==1) {
			cel11[1].gameObject.SetActive(false);
			ost = 2;
			cel11[2].gameObject.SetActive(true);
			PlayerPrefs.SetInt ("ost", ost);
			rabota = 1;
			PlayerPrefs.SetInt("rabota", rabota);
		} else if (spawn==11 && ost==2) {
			cel11[2].gameObject.SetActive(false);
			ost = 3;
			cel11[3].gameObject.SetActive(true);
			PlayerPrefs.SetInt ("ost", ost);
			rabota = 1;
			PlayerPrefs.SetInt("rabota", rabota);
		} else if (spawn==11 && ost==3) {
			cel11[3].gameObject.SetActive(false);
			ost = 4;
			cel11[4].gameObject.SetActive(true);
			PlayerPrefs.SetInt ("ost", ost);
			rabota = 1;
			PlayerPrefs.SetInt("rabota", rabota);
		} else if (spawn==11 && ost==4) {
			cel11[4].gameObject.SetActive(false);
			ost = 0;
			PlayerPrefs.SetInt ("ost", ost);
			rabota = 0;
			PlayerPrefs.SetInt("rabota", rabota);
			valuta = valuta + rpcar11;
			ObscuredPrefs.SetInt ("valuta", valuta);
			panelFinsih.gameObject.SetActive(true);
			gp.bus();
		}
		// павер
		if (spawn==12 && ost==0 && celcar12==0 || spawn==31 && ost==0 && celcar12==0)
		{
			// Route 0 for spawns 12 and 31 has seven stops: ost 0 to 5 advance, and ost 6 finishes
			// and pays rpcar12_1.
			cel12_1[0].gameObject.SetActive(false);
			ost = 1;
			cel12_1[1].gameObject.SetActive(true);
			PlayerPrefs.SetInt ("ost", ost);
			rabota = 1;
			PlayerPrefs.SetInt("rabota", rabota);
		} else if (spawn==12 && ost==1 && celcar12==0 || spawn==31 && ost==1 && celcar12==0) {
			cel12_1[1].gameObject.SetActive(false);
			ost = 2;
			cel12_1[2].gameObject.SetActive(true);
			PlayerPrefs.SetInt ("ost", ost);
			rabota = 1;
			PlayerPrefs.SetInt("rabota", rabota);
		} else if (spawn==12 && ost==2 && celcar12==0 || spawn==31 && ost==2 && celcar12==0) {
			cel12_1[2].gameObject.SetActive(false);
			ost = 3;
			cel12_1[3].gameObject.SetActive(true);
			PlayerPrefs.SetInt ("ost", ost);
			rabota = 1;
			PlayerPrefs.SetInt("rabota", rabota);
		} else if (spawn==12 && ost==3 && celcar12==0 || spawn==31 && ost==3 && celcar12==0) {
			cel12_1[3].gameObject.SetActive(false);
			ost = 4;
			cel12_1[4].gameObject.SetActive(true);
			PlayerPrefs.SetInt ("ost", ost);
			rabota = 1;
			PlayerPrefs.SetInt("rabota", rabota);
		} else if (spawn==12 && ost==4 && celcar12==0 || spawn==31 && ost==4 && celcar12==0) {
			cel12_1[4].gameObject.SetActive(false);
			ost = 5;
			cel12_1[5].gameObject.SetActive(true);
			PlayerPrefs.SetInt ("ost", ost);
			rabota = 1;
			PlayerPrefs.SetInt("rabota", rabota);
		} else if (spawn==12 && ost==5 && celcar12==0 || spawn==31 && ost==5 && celcar12==0) {
			cel12_1[5].gameObject.SetActive(false);
			ost = 6;
			cel12_1[6].gameObject.SetActive(true);
			PlayerPrefs.SetInt ("ost", ost);
			rabota = 1;
			PlayerPrefs.SetInt("rabota", rabota);
		} else if (spawn==12 && ost==6 && celcar12==0 || spawn==31 && ost==6 && celcar12==0) {
			cel12_1[6].gameObject.SetActive(false);
			// The final step resets ost before paying, so the next RP call for this route starts
			// from stop 0.
			ost = 0;
			PlayerPrefs.SetInt ("ost", ost);
			rabota = 0;
			PlayerPrefs.SetInt("rabota", rabota);
			valuta = valuta + rpcar12_1;
			ObscuredPrefs.SetInt ("valuta", valuta);
			panelFinsih.gameObject.SetActive(true);
			gp.bus();
		}
		//2
		if (spawn==12 && ost==0 && celcar12==1 || spawn==31 && ost==0 && celcar12==1)
		{
			// Route 1 has nine stops: ost 0 to 7 advance, and ost 8 pays rpcar12_2. Each route's
			// chain is guarded by its own celcar12 value, so only one of the four chains can
			// match.
			cel12_2[0].gameObject.SetActive(false);
			ost = 1;
			cel12_2[1].gameObject.SetActive(true);
			PlayerPrefs.SetInt ("ost", ost);
			rabota = 1;
			PlayerPrefs.SetInt("rabota", rabota);
		} else if (spawn==12 && ost==1 && celcar12==1 || spawn==31 && ost==1 && celcar12==1) {
			cel12_2[1].gameObject.SetActive(false);
			ost = 2;
			cel12_2[2].gameObject.SetActive(true);
			PlayerPrefs.SetInt ("ost", ost);
			rabota = 1;
			PlayerPrefs.SetInt("rabota", rabota);
		} else if (spawn==12 && ost==2 && celcar12==1 || spawn==31 && ost==2 && celcar12==1) {
			cel12_2[2].gameObject.SetActive(false);
			ost = 3;
			cel12_2[3].gameObject.SetActive(true);
			PlayerPrefs.SetInt ("ost", ost);
			rabota = 1;
			PlayerPrefs.SetInt("rabota", rabota);
		} else if (spawn==12 && ost==3 && celcar12==1 || spawn==31 && ost==3 && celcar12==1) {
			cel12_2[3].gameObject.SetActive(false);
			ost = 4;
			cel12_2[4].gameObject.SetActive(true);
			PlayerPrefs.SetInt ("ost", ost);
			rabota = 1;
			PlayerPrefs.SetInt("rabota", rabota);
		} else if (spawn==12 && ost==4 && celcar12==1 || spawn==31 && ost==4 && celcar12==1) {
			cel12_2[4].gameObject.SetActive(false);
			ost = 5;
			cel12_2[5].gameObject.SetActive(true);
			PlayerPrefs.SetInt ("ost", ost);
			rabota = 1;
			PlayerPrefs.SetInt("rabota", rabota);
		} else if (spawn==12 && ost==5 && celcar12==1 || spawn==31 && ost==5 && celcar12==1) {
			cel12_2[5].gameObject.SetActive(false);
			ost = 6;
			cel12_2[6].gameObject.SetActive(true);
			PlayerPrefs.SetInt ("ost", ost);
			rabota = 1;
			PlayerPrefs.SetInt("rabota", rabota);
		} else if (spawn==12 && ost==6 && celcar12==1 || spawn==31 && ost==6 && celcar12==1) {
			cel12_2[6].gameObject.SetActive(false);
			ost = 7;
			cel12_2[7].gameObject.SetActive(true);
			PlayerPrefs.SetInt ("ost", ost);
			rabota = 1;
			PlayerPrefs.SetInt("rabota", rabota);
		} else if (spawn==12 && ost==7 && celcar12==1 || spawn==31 && ost==7 && celcar12==1) {
			cel12_2[7].gameObject.SetActive(false);
			ost = 8;
			cel12_2[8].gameObject.SetActive(true);
			PlayerPrefs.SetInt ("ost", ost);
			rabota = 1;
			PlayerPrefs.SetInt("rabota", rabota);
		} else if (spawn==12 && ost==8 && celcar12==1 || spawn==31 && ost==8 && celcar12==1) {
			cel12_2[8].gameObject.SetActive(false);
			ost = 0;
			PlayerPrefs.SetInt ("ost", ost);
			rabota = 0;
			PlayerPrefs.SetInt("rabota", rabota);
			valuta = valuta + rpcar12_2;
			ObscuredPrefs.SetInt ("valuta", valuta);
			panelFinsih.gameObject.SetActive(true);
			gp.bus();
		}
		//3
		if (spawn==12 && ost==0 && celcar12==2 || spawn==31 && ost==0 && celcar12==2)
		{
			// Route 2 follows the same nine-stop chain and pays rpcar12_3.
			cel12_3[0].gameObject.SetActive(false);
			ost = 1;
			cel12_3[1].gameObject.SetActive(true);
			PlayerPrefs.SetInt ("ost", ost);
			rabota = 1;
			PlayerPrefs.SetInt("rabota", rabota);
		} else if (spawn==12 && ost==1 && celcar12==2 || spawn==31 && ost==1 && celcar12==2) {
			cel12_3[1].gameObject.SetActive(false);
			ost = 2;
			cel12_3[2].gameObject.SetActive(true);
			PlayerPrefs.SetInt ("ost", ost);
			rabota = 1;
			PlayerPrefs.SetInt("rabota", rabota);
		} else if (spawn==12 && ost==2 && celcar12==2 || spawn==31 && ost==2 && celcar12==2) {
			cel12_3[2].gameObject.SetActive(false);
			ost = 3;
			cel12_3[3].gameObject.SetActive(true);
			PlayerPrefs.SetInt ("ost", ost);
			rabota = 1;
			PlayerPrefs.SetInt("rabota", rabota);
		} else if (spawn==12 && ost==3 && celcar12==2 || spawn==31 && ost==3 && celcar12==2) {
			cel12_3[3].gameObject.SetActive(false);
			ost = 4;
			cel12_3[4].gameObject.SetActive(true);
			PlayerPrefs.SetInt ("ost", ost);
			rabota = 1;
			PlayerPrefs.SetInt("rabota", rabota);
		} else if (spawn==12 && ost==4 && celcar12==2 || spawn==31 && ost==4 && celcar12==2) {
			cel12_3[4].gameObject.SetActive(false);
			ost = 5;
			cel12_3[5].gameObject.SetActive(true);
			PlayerPrefs.SetInt ("ost", ost);
			rabota = 1;
			PlayerPrefs.SetInt("rabota", rabota);
		} else if (spawn==12 && ost==5 && celcar12==2 || spawn==31 && ost==5 && celcar12==2) {
			cel12_3[5].gameObject.SetActive(false);
			ost = 6;
			cel12_3[6].gameObject.SetActive(true);
			PlayerPrefs.SetInt ("ost", ost);
			rabota = 1;
			PlayerPrefs.SetInt("rabota", rabota);
		} else if (spawn==12 && ost==6 && celcar12==2 || spawn==31 && ost==6 && celcar12==2) {
			cel12_3[6].gameObject.SetActive(false);
			ost = 7;
			cel12_3[7].gameObject.SetActive(true);
			PlayerPrefs.SetInt ("ost", ost);
			rabota = 1;
			PlayerPrefs.SetInt("rabota", rabota);
		} else if (spawn==12 && ost==7 && celcar12==2 || spawn==31 && ost==7 && celcar12==2) {
			cel12_3[7].gameObject.SetActive(false);
			ost = 8;
			cel12_3[8].gameObject.SetActive(true);
			PlayerPrefs.SetInt ("ost", ost);
			rabota = 1;
			PlayerPrefs.SetInt("rabota", rabota);
		} else if (spawn==12 && ost==8 && celcar12==2 || spawn==31 && ost==8 && celcar12==2) {
			cel12_3[8].gameObject.SetActive(false);
			ost = 0;
			PlayerPrefs.SetInt ("ost", ost);
			rabota = 0;
			PlayerPrefs.SetInt("rabota", rabota);
			valuta = valuta + rpcar12_3;
			ObscuredPrefs.SetInt ("valuta", valuta);
			panelFinsih.gameObject.SetActive(true);
			gp.bus();
		}
		//4
		if (spawn==12 && ost==0 && celcar12==3 || spawn==31 && ost==0 && celcar12==3)
		{
			// Route 3 follows the same nine-stop chain and pays rpcar12_4.
			cel12_4[0].gameObject.SetActive(false);
			ost = 1;
			cel12_4[1].gameObject.SetActive(true);
			PlayerPrefs.SetInt ("ost", ost);
			rabota = 1;
			PlayerPrefs.SetInt("rabota", rabota);
		} else if (spawn==12 && ost==1 && celcar12==3 || spawn==31 && ost==1 && celcar12==3) {
			cel12_4[1].gameObject.SetActive(false);
			ost = 2;
			cel12_4[2].gameObject.SetActive(true);
			PlayerPrefs.SetInt ("ost", ost);
			rabota = 1;
			PlayerPrefs.SetInt("rabota", rabota);
		} else if (spawn==12 && ost==2 && celcar12==3 || spawn==31 && ost==2 && celcar12==3) {
			cel12_4[2].gameObject.SetActive(false);
			ost = 3;
			cel12_4[3].gameObject.SetActive(true);
			PlayerPrefs.SetInt ("ost", ost);
			rabota = 1;
			PlayerPrefs.SetInt("rabota", rabota);
		} else if (spawn==12 && ost==3 && celcar12==3 || spawn==31 && ost==3 && celcar12==3) {
			cel12_4[3].gameObject.SetActive(false);
			ost = 4;
			cel12_4[4].gameObject.SetActive(true);
			PlayerPrefs.SetInt ("ost", ost);
			rabota = 1;
			PlayerPrefs.SetInt("rabota", rabota);
		} else if (spawn==12 && ost==4 && celcar12==3 || spawn==31 && ost==4 && celcar12==3) {
			cel12_4[4].gameObject.SetActive(false);
			ost = 5;
			cel12_4[5].gameObject.SetActive(true);
			PlayerPrefs.SetInt ("ost", ost);
			rabota = 1;
			PlayerPrefs.SetInt("rabota", rabota);
		} else if (spawn==12 && ost==5 && celcar12==3 || spawn==31 && ost==5 && celcar12==3) {
			cel12_4[5].gameObject.SetActive(false);
			ost = 6;
			cel12_4[6].gameObject.SetActive(true);
			PlayerPrefs.SetInt ("ost", ost);
			rabota = 1;
			PlayerPrefs.SetInt("rabota", rabota);
		} else if (spawn==12 && ost==6 && celcar12==3 || spawn==31 && ost==6 && celcar12==3) {
			cel12_4[6].gameObject.SetActive(false);
			ost = 7;
			cel12_4[7].gameObject.SetActive(true);
			PlayerPrefs.SetInt ("ost", ost);
			rabota = 1;
			PlayerPrefs.SetInt("rabota", rabota);
		} else if (spawn==12 && ost==7 && celcar12==3 || spawn==31 && ost==7 && celcar12==3) {
			cel12_4[7].gameObject.SetActive(false);
			ost = 8;
			cel12_4[8].gameObject.SetActive(true);
			PlayerPrefs.SetInt ("ost", ost);
			rabota = 1;
			PlayerPrefs.SetInt("rabota", rabota);
		} else if (spawn==12 && ost==8 && celcar12==3 || spawn==31 && ost==8 && celcar12==3) {
			cel12_4[8].gameObject.SetActive(false);
			ost = 0;
			PlayerPrefs.SetInt ("ost", ost);
			rabota = 0;
			PlayerPrefs.SetInt("rabota", rabota);
			valuta = valuta + rpcar12_4;
			ObscuredPrefs.SetInt ("valuta", valuta);
			panelFinsih.gameObject.SetActive(true);
			gp.bus();
		}
		//фура
		if (spawn==13 && ost==0)
		{
			// cel13_1 route with eleven stops. Spawn 13 finishes at ost 10 with rpcar13_1 and
			// gp.bus(). The spawn 30, 10 and 29 chains below repeat it with their own rewards.
			cel13_1[0].gameObject.SetActive(false);
			ost = 1;
			cel13_1[1].gameObject.SetActive(true);
			PlayerPrefs.SetInt ("ost", ost);
			rabota = 1;
			PlayerPrefs.SetInt("rabota", rabota);
		} else if (spawn==13 && ost==1) {
			cel13_1[1].gameObject.SetActive(false);
			ost = 2;
			cel13_1[2].gameObject.SetActive(true);
			PlayerPrefs.SetInt ("ost", ost);
			rabota = 1;
			PlayerPrefs.SetInt("rabota", rabota);
		} else if (spawn==13 && ost==2) {
			cel13_1[2].gameObject.SetActive(false);
			ost = 3;
			cel13_1[3].gameObject.SetActive(true);
			PlayerPrefs.SetInt ("ost", ost);
			rabota = 1;
			PlayerPrefs.SetInt("rabota", rabota);
		} else if (spawn==13 && ost==3) {
			cel13_1[3].gameObject.SetActive(false);
			ost = 4;
			cel13_1[4].gameObject.SetActive(true);
			PlayerPrefs.SetInt ("ost", ost);
			rabota = 1;
			PlayerPrefs.SetInt("rabota", rabota);
		} else if (spawn==13 && ost==4) {
			cel13_1[4].gameObject.SetActive(false);
			ost = 5;
			cel13_1[5].gameObject.SetActive(true);
			PlayerPrefs.SetInt ("ost", ost);
			rabota = 1;
			PlayerPrefs.SetInt("rabota", rabota);
		} else if (spawn==13 && ost==5) {
			cel13_1[5].gameObject.SetActive(false);
			ost = 6;
			cel13_1[6].gameObject.SetActive(true);
			PlayerPrefs.SetInt ("ost", ost);
			rabota = 1;
			PlayerPrefs.SetInt("rabota", rabota);
		} else if (spawn==13 && ost==6) {
			cel13_1[6].gameObject.SetActive(false);
			ost = 7;
			cel13_1[7].gameObject.SetActive(true);
			PlayerPrefs.SetInt ("ost", ost);
			rabota = 1;
			PlayerPrefs.SetInt("rabota", rabota);
		} else if (spawn==13 && ost==7) {
			cel13_1[7].gameObject.SetActive(false);
			ost = 8;
			cel13_1[8].gameObject.SetActive(true);
			PlayerPrefs.SetInt ("ost", ost);
			rabota = 1;
			PlayerPrefs.SetInt("rabota", rabota);
		} else if (spawn==13 && ost==8) {
			cel13_1[8].gameObject.SetActive(false);
			ost = 9;
			cel13_1[9].gameObject.SetActive(true);
			PlayerPrefs.SetInt ("ost", ost);
			rabota = 1;
			PlayerPrefs.SetInt("rabota", rabota);
		} else if (spawn==13 && ost==9) {
			cel13_1[9].gameObject.SetActive(false);
			ost = 10;
			cel13_1[10].gameObject.SetActive(true);
			PlayerPrefs.SetInt ("ost", ost);
			rabota = 1;
			PlayerPrefs.SetInt("rabota", rabota);
		} else if (spawn==13 && ost==10) {
			cel13_1[10].gameObject.SetActive(false);
			ost = 0;
			PlayerPrefs.SetInt ("ost", ost);
			rabota = 0;
			PlayerPrefs.SetInt("rabota", rabota);
			valuta = valuta + rpcar13_1;
			ObscuredPrefs.SetInt ("valuta", valuta);
			panelFinsih.gameObject.SetActive(true);
			gp.bus();
		}
		if (spawn==30 && ost==0)
		{
			// Spawn 30 walks the same eleven stops and pays rpcar13_2.
			cel13_1[0].gameObject.SetActive(false);
			ost = 1;
			cel13_1[1].gameObject.SetActive(true);
			PlayerPrefs.SetInt ("ost", ost);
			rabota = 1;
			PlayerPrefs.SetInt("rabota", rabota);
		} else if (spawn==30 && ost==1) {
			cel13_1[1].gameObject.SetActive(false);
			ost = 2;
			cel13_1[2].gameObject.SetActive(true);
			PlayerPrefs.SetInt ("ost", ost);
			rabota = 1;
			PlayerPrefs.SetInt("rabota", rabota);
		} else if (spawn==30 && ost==2) {
			cel13_1[2].gameObject.SetActive(false);
			ost = 3;
			cel13_1[3].gameObject.SetActive(true);
			PlayerPrefs.SetInt ("ost", ost);
			rabota = 1;
			PlayerPrefs.SetInt("rabota", rabota);
		} else if (spawn==30 && ost==3) {
			cel13_1[3].gameObject.SetActive(false);
			ost = 4;
			cel13_1[4].gameObject.SetActive(true);
			PlayerPrefs.SetInt ("ost", ost);
			rabota = 1;
			PlayerPrefs.SetInt("rabota", rabota);
		} else if (spawn==30 && ost==4) {
			cel13_1[4].gameObject.SetActive(false);
			ost = 5;
			cel13_1[5].gameObject.SetActive(true);
			PlayerPrefs.SetInt ("ost", ost);
			rabota = 1;
			PlayerPrefs.SetInt("rabota", rabota);
		} else if (spawn==30 && ost==5) {
			cel13_1[5].gameObject.SetActive(false);
			ost = 6;
			cel13_1[6].gameObject.SetActive(true);
			PlayerPrefs.SetInt ("ost", ost);
			rabota = 1;
			PlayerPrefs.SetInt("rabota", rabota);
		} else if (spawn==30 && ost==6) {
			cel13_1[6].gameObject.SetActive(false);
			ost = 7;
			cel13_1[7].gameObject.SetActive(true);
			PlayerPrefs.SetInt ("ost", ost);
			rabota = 1;
			PlayerPrefs.SetInt("rabota", rabota);
		} else if (spawn==30 && ost==7) {
			cel13_1[7].gameObject.SetActive(false);
			ost = 8;
			cel13_1[8].gameObject.SetActive(true);
			PlayerPrefs.SetInt ("ost", ost);
			rabota = 1;
			PlayerPrefs.SetInt("rabota", rabota);
		} else if (spawn==30 && ost==8) {
			cel13_1[8].gameObject.SetActive(false);
			ost = 9;
			cel13_1[9].gameObject.SetActive(true);
			PlayerPrefs.SetInt ("ost", ost);
			rabota = 1;
			PlayerPrefs.SetInt("rabota", rabota);
		} else if (spawn==30 && ost==9) {
			cel13_1[9].gameObject.SetActive(false);
			ost = 10;
			cel13_1[10].gameObject.SetActive(true);
			PlayerPrefs.SetInt ("ost", ost);
			rabota = 1;
			PlayerPrefs.SetInt("rabota", rabota);
		} else if (spawn==30 && ost==10) {
			cel13_1[10].gameObject.SetActive(false);
			ost = 0;
			PlayerPrefs.SetInt ("ost", ost);
			rabota = 0;
			PlayerPrefs.SetInt("rabota", rabota);
			valuta = valuta + rpcar13_2;
			ObscuredPrefs.SetInt ("valuta", valuta);
			panelFinsih.gameObject.SetActive(true);
			gp.bus();
		}
		if (spawn==10 && ost==0)
		{
			// Spawn 10 walks the same stops.
			cel13_1[0].gameObject.SetActive(false);
			ost = 1;
			cel13_1[1].gameObject.SetActive(true);
			PlayerPrefs.SetInt ("ost", ost);
			rabota = 1;
			PlayerPrefs.SetInt("rabota", rabota);
		} else if (spawn==10 && ost==1) {
			cel13_1[1].gameObject.SetActive(false);
			ost = 2;
			cel13_1[2].gameObject.SetActive(true);
			PlayerPrefs.SetInt ("ost", ost);
			rabota = 1;
			PlayerPrefs.SetInt("rabota", rabota);
		} else if (spawn==10 && ost==2) {
			cel13_1[2].gameObject.SetActive(false);
			ost = 3;
			cel13_1[3].gameObject.SetActive(true);
			PlayerPrefs.SetInt ("ost", ost);
			rabota = 1;
			PlayerPrefs.SetInt("rabota", rabota);
		} else if (spawn==10 && ost==3) {
			cel13_1[3].gameObject.SetActive(false);
			ost = 4;
			cel13_1[4].gameObject.SetActive(true);
			PlayerPrefs.SetInt ("ost", ost);
			rabota = 1;
			PlayerPrefs.SetInt("rabota", rabota);
		} else if (spawn==10 && ost==4) {
			cel13_1[4].gameObject.SetActive(false);
			ost = 5;
			cel13_1[5].gameObject.SetActive(true);
			PlayerPrefs.SetInt ("ost", ost);
			rabota = 1;
			PlayerPrefs.SetInt("rabota", rabota);
		} else if (spawn==10 && ost==5) {
			cel13_1[5].gameObject.SetActive(false);
			ost = 6;
			cel13_1[6].gameObject.SetActive(true);
			PlayerPrefs.SetInt ("ost", ost);
			rabota = 1;
			PlayerPrefs.SetInt("rabota", rabota);
		} else if (spawn==10 && ost==6) {
			cel13_1[6].gameObject.SetActive(false);
			ost = 7;
			cel13_1[7].gameObject.SetActive(true);
			PlayerPrefs.SetInt ("ost", ost);
			rabota = 1;
			PlayerPrefs.SetInt("rabota", rabota);
		} else if (spawn==10 && ost==7) {
			cel13_1[7].gameObject.SetActive(false);
			ost = 8;
			cel13_1[8].gameObject.SetActive(true);
			PlayerPrefs.SetInt ("ost", ost);
			rabota = 1;
			PlayerPrefs.SetInt("rabota", rabota);
		} else if (spawn==10 && ost==8) {
			cel13_1[8].gameObject.SetActive(false);
			ost = 9;
			cel13_1[9].gameObject.SetActive(true);
			PlayerPrefs.SetInt ("ost", ost);
			rabota = 1;
			PlayerPrefs.SetInt("rabota", rabota);
		} else if (spawn==10 && ost==9) {
			cel13_1[9].gameObject.SetActive(false);
			ost = 10;
			cel13_1[10].gameObject.SetActive(true);
			PlayerPrefs.SetInt ("ost", ost);
			rabota = 1;
			PlayerPrefs.SetInt("rabota", rabota);
		} else if (spawn==10 && ost==10) {
			cel13_1[10].gameObject.SetActive(false);
			ost = 0;
			PlayerPrefs.SetInt ("ost", ost);
			rabota = 0;
			PlayerPrefs.SetInt("rabota", rabota);
			// Spawns 10 and 29 pay rpcar13_3 and rpcar13_4 and end without a gp.bus() call, unlike
			// spawns 13 and 30.
			valuta = valuta + rpcar13_3;
			ObscuredPrefs.SetInt ("valuta", valuta);
			panelFinsih.gameObject.SetActive(true);
		}
		if (spawn==29 && ost==0)
		{
			cel13_1[0].gameObject.SetActive(false);
			ost = 1;
			cel13_1[1].gameObject.SetActive(true);
			PlayerPrefs.SetInt ("ost", ost);
			rabota = 1;
			PlayerPrefs.SetInt("rabota", rabota);
		} else if (spawn==29 && ost==1) {
			cel13_1[1].gameObject.SetActive(false);
			ost = 2;
			cel13_1[2].gameObject.SetActive(true);
			PlayerPrefs.SetInt ("ost", ost);
			rabota = 1;
			PlayerPrefs.SetInt("rabota", rabota);
		} else if (spawn==29 && ost==2) {
			cel13_1[2].gameObject.SetActive(false);
			ost = 3;
			cel13_1[3].gameObject.SetActive(true);
			PlayerPrefs.SetInt ("ost", ost);
			rabota = 1;
			PlayerPrefs.SetInt("rabota", rabota);
		} else if (spawn==29 && ost==3) {
			cel13_1[3].gameObject.SetActive(false);
			ost = 4;
			cel13_1[4].gameObject.SetActive(true);
			PlayerPrefs.SetInt ("ost", ost);
			rabota = 1;
			PlayerPrefs.SetInt("rabota", rabota);
		} else if (spawn==29 && ost==4) {
			cel13_1[4].gameObject.SetActive(false);
			ost = 5;
			cel13_1[5].gameObject.SetActive(true);
			PlayerPrefs.SetInt ("ost", ost);
			rabota = 1;
			PlayerPrefs.SetInt("rabota", rabota);
		} else if (spawn==29 && ost==5) {
			cel13_1[5].gameObject.SetActive(false);
			ost = 6;
			cel13_1[6].gameObject.SetActive(true);
			PlayerPrefs.SetInt ("ost", ost);
			rabota = 1;
			PlayerPrefs.SetInt("rabota", rabota);
		} else if (spawn==29 && ost==6) {
			cel13_1[6].gameObject.SetActive(false);
			ost = 7;
			cel13_1[7].gameObject.SetActive(true);
			PlayerPrefs.SetInt ("ost", ost);
			rabota = 1;
			PlayerPrefs.SetInt("rabota", rabota);
		} else if (spawn==29 && ost==7) {
			cel13_1[7].gameObject.SetActive(false);
			ost = 8;
			cel13_1[8].gameObject.SetActive(true);
			PlayerPrefs.SetInt ("ost", ost);
			rabota = 1;
			PlayerPrefs.SetInt("rabota", rabota);
		} else if (spawn==29 && ost==8) {
			cel13_1[8].gameObject.SetActive(false);
			ost = 9;
			cel13_1[9].gameObject.SetActive(true);
			PlayerPrefs.SetInt ("ost", ost);
			rabota = 1;
			PlayerPrefs.SetInt("rabota", rabota);
		} else if (spawn==29 && ost==9) {
			cel13_1[9].gameObject.SetActive(false);
			ost = 10;
			cel13_1[10].gameObject.SetActive(true);
			PlayerPrefs.SetInt ("ost", ost);
			rabota = 1;
			PlayerPrefs.SetInt("rabota", rabota);
		} else if (spawn==29 && ost==10) {
			cel13_1[10].gameObject.SetActive(false);
			ost = 0;
			PlayerPrefs.SetInt ("ost", ost);
			rabota = 0;
			PlayerPrefs.SetInt("rabota", rabota);
			valuta = valuta + rpcar13_4;
			ObscuredPrefs.SetInt ("valuta", valuta);
			panelFinsih.gameObject.SetActive(true);
		}
		//тушенка
		if (spawn==32 && ost==0)
		{
			// Spawn 32 has three stops. ost 2 finishes, pays rpcar15 and calls gp.bus().
			cel15[0].gameObject.SetActive(false);
			ost = 1;
			cel15[1].gameObject.SetActive(true);
			PlayerPrefs.SetInt ("ost", ost);
			rabota = 1;
			PlayerPrefs.SetInt("rabota", rabota);
		} else if (spawn==32 && ost==1) {
			cel15[1].gameObject.SetActive(false);
			ost = 2;
			cel15[2].gameObject.SetActive(true);
			PlayerPrefs.SetInt ("ost", ost);
			rabota = 1;
			PlayerPrefs.SetInt("rabota", rabota);
		} else if (spawn==32 && ost==2) {
			cel15[2].gameObject.SetActive(false);
			ost = 0;
			PlayerPrefs.SetInt ("ost", ost);
			rabota = 0;
			PlayerPrefs.SetInt("rabota", rabota);
			valuta = valuta + rpcar15;
			ObscuredPrefs.SetInt ("valuta", valuta);
			panelFinsih.gameObject.SetActive(true);
			gp.bus();
		}
		
		if (spawn==1 && ost==0 && kuzov==1)
		{
			// Govno route for spawn 1 with kuzov 1: six stops, ost 0 to 5. The spawn 2 chain below
			// is identical and pays the same rpcarGovno.
			celGovno[0].gameObject.SetActive(false);
			ost = 1;
			celGovno[1].gameObject.SetActive(true);
			PlayerPrefs.SetInt ("ost", ost);
			rabota = 1;
			PlayerPrefs.SetInt("rabota", rabota);
		} else if (spawn==1 && ost==1 && kuzov==1) {
			celGovno[1].gameObject.SetActive(false);
			ost = 2;
			celGovno[2].gameObject.SetActive(true);
			PlayerPrefs.SetInt ("ost", ost);
			rabota = 1;
			PlayerPrefs.SetInt("rabota", rabota);
		} else if (spawn==1 && ost==2 && kuzov==1) {
			celGovno[2].gameObject.SetActive(false);
			ost = 3;
			celGovno[3].gameObject.SetActive(true);
			PlayerPrefs.SetInt ("ost", ost);
			rabota = 1;
			PlayerPrefs.SetInt("rabota", rabota);
		} else if (spawn==1 && ost==3 && kuzov==1) {
			celGovno[3].gameObject.SetActive(false);
			ost = 4;
			celGovno[4].gameObject.SetActive(true);
			PlayerPrefs.SetInt ("ost", ost);
			rabota = 1;
			PlayerPrefs.SetInt("rabota", rabota);
		} else if (spawn==1 && ost==4 && kuzov==1) {
			celGovno[4].gameObject.SetActive(false);
			ost = 5;
			celGovno[5].gameObject.SetActive(true);
			PlayerPrefs.SetInt ("ost", ost);
			rabota = 1;
			PlayerPrefs.SetInt("rabota", rabota);
		} else if (spawn==1 && ost==5 && kuzov==1) {
			celGovno[5].gameObject.SetActive(false);
			ost = 0;
			PlayerPrefs.SetInt ("ost", ost);
			rabota = 0;
			PlayerPrefs.SetInt("rabota", rabota);
			valuta = valuta + rpcarGovno;
			ObscuredPrefs.SetInt ("valuta", valuta);
			panelFinsih.gameObject.SetActive(true);
		}
		if (spawn==1 && ost==0 && kuzov==2)
		{
			// Musor route for spawn 1 with kuzov 2: eight stops, ost 0 to 7, finishing with
			// rpcarMusor.
			celMusor[0].gameObject.SetActive(false);
			ost = 1;
			celMusor[1].gameObject.SetActive(true);
			PlayerPrefs.SetInt ("ost", ost);
			rabota = 1;
			PlayerPrefs.SetInt("rabota", rabota);
		} else if (spawn==1 && ost==1 && kuzov==2) {
			celMusor[1].gameObject.SetActive(false);
			ost = 2;
			celMusor[2].gameObject.SetActive(true);
			PlayerPrefs.SetInt ("ost", ost);
			rabota = 1;
			PlayerPrefs.SetInt("rabota", rabota);
		} else if (spawn==1 && ost==2 && kuzov==2) {
			celMusor[2].gameObject.SetActive(false);
			ost = 3;
			celMusor[3].gameObject.SetActive(true);
			PlayerPrefs.SetInt ("ost", ost);
			rabota = 1;
			PlayerPrefs.SetInt("rabota", rabota);
		} else if (spawn==1 && ost==3 && kuzov==2) {
			celMusor[3].gameObject.SetActive(false);
			ost = 4;
			celMusor[4].gameObject.SetActive(true);
			PlayerPrefs.SetInt ("ost", ost);
			rabota = 1;
			PlayerPrefs.SetInt("rabota", rabota);
		} else if (spawn==1 && ost==4 && kuzov==2) {
			celMusor[4].gameObject.SetActive(false);
			ost = 5;
			celMusor[5].gameObject.SetActive(true);
			PlayerPrefs.SetInt ("ost", ost);
			rabota = 1;
			PlayerPrefs.SetInt("rabota", rabota);
		} else if (spawn==1 && ost==5 && kuzov==2) {
			celMusor[5].gameObject.SetActive(false);
			ost = 6;
			celMusor[6].gameObject.SetActive(true);
			PlayerPrefs.SetInt ("ost", ost);
			rabota = 1;
			PlayerPrefs.SetInt("rabota", rabota);
		} else if (spawn==1 && ost==6 && kuzov==2) {
			celMusor[6].gameObject.SetActive(false);
			ost = 7;
			celMusor[7].gameObject.SetActive(true);
			PlayerPrefs.SetInt ("ost", ost);
			rabota = 1;
			PlayerPrefs.SetInt("rabota", rabota);
		}  else if (spawn==1 && ost==7 && kuzov==2) {
			celMusor[7].gameObject.SetActive(false);
			ost = 0;
			PlayerPrefs.SetInt ("ost", ost);
			rabota = 0;
			PlayerPrefs.SetInt("rabota", rabota);
			valuta = valuta + rpcarMusor;
			ObscuredPrefs.SetInt ("valuta", valuta);
			panelFinsih.gameObject.SetActive(true);
		}
		
		if (spawn==2 && ost==0 && kuzov==1)
		{
			// Spawn 2 with kuzov 1 repeats the spawn 1 Govno chain.
			celGovno[0].gameObject.SetActive(false);
			ost = 1;
			celGovno[1].gameObject.SetActive(true);
			PlayerPrefs.SetInt ("ost", ost);
			rabota = 1;
			PlayerPrefs.SetInt("rabota", rabota);
		} else if (spawn==2 && ost==1 && kuzov==1) {
			celGovno[1].gameObject.SetActive(false);
			ost = 2;
			celGovno[2].gameObject.SetActive(true);
			PlayerPrefs.SetInt ("ost", ost);
			rabota = 1;
			PlayerPrefs.SetInt("rabota", rabota);
		} else if (spawn==2 && ost==2 && kuzov==1) {
			celGovno[2].gameObject.SetActive(false);
			ost = 3;
			celGovno[3].gameObject.SetActive(true);
			PlayerPrefs.SetInt ("ost", ost);
			rabota = 1;
			PlayerPrefs.SetInt("rabota", rabota);
		} else if (spawn==2 && ost==3 && kuzov==1) {
			celGovno[3].gameObject.SetActive(false);
			ost = 4;
			celGovno[4].gameObject.SetActive(true);
			PlayerPrefs.SetInt ("ost", ost);
			rabota = 1;
			PlayerPrefs.SetInt("rabota", rabota);
		} else if (spawn==2 && ost==4 && kuzov==1) {
			celGovno[4].gameObject.SetActive(false);
			ost = 5;
			celGovno[5].gameObject.SetActive(true);
			PlayerPrefs.SetInt ("ost", ost);
			rabota = 1;
			PlayerPrefs.SetInt("rabota", rabota);
		} else if (spawn==2 && ost==5 && kuzov==1) {
			celGovno[5].gameObject.SetActive(false);
			ost = 0;
			PlayerPrefs.SetInt ("ost", ost);
			rabota = 0;
			PlayerPrefs.SetInt("rabota", rabota);
			valuta = valuta + rpcarGovno;
			ObscuredPrefs.SetInt ("valuta", valuta);
			panelFinsih.gameObject.SetActive(true);
		}
		if (spawn==2 && ost==0 && kuzov==2)
		{
			// Spawn 2 with kuzov 2 repeats the spawn 1 Musor chain.
			celMusor[0].gameObject.SetActive(false);
			ost = 1;
			celMusor[1].gameObject.SetActive(true);
			PlayerPrefs.SetInt ("ost", ost);
			rabota = 1;
			PlayerPrefs.SetInt("rabota", rabota);
		} else if (spawn==2 && ost==1 && kuzov==2) {
			celMusor[1].gameObject.SetActive(false);
			ost = 2;
			celMusor[2].gameObject.SetActive(true);
			PlayerPrefs.SetInt ("ost", ost);
			rabota = 1;
			PlayerPrefs.SetInt("rabota", rabota);
		} else if (spawn==2 && ost==2 && kuzov==2) {
			celMusor[2].gameObject.SetActive(false);
			ost = 3;
			celMusor[3].gameObject.SetActive(true);
			PlayerPrefs.SetInt ("ost", ost);
			rabota = 1;
			PlayerPrefs.SetInt("rabota", rabota);
		} else if (spawn==2 && ost==3 && kuzov==2) {
			celMusor[3].gameObject.SetActive(false);
			ost = 4;
			celMusor[4].gameObject.SetActive(true);
			PlayerPrefs.SetInt ("ost", ost);
			rabota = 1;
			PlayerPrefs.SetInt("rabota", rabota);
		} else if (spawn==2 && ost==4 && kuzov==2) {
			celMusor[4].gameObject.SetActive(false);
			ost = 5;
			celMusor[5].gameObject.SetActive(true);
			PlayerPrefs.SetInt ("ost", ost);
			rabota = 1;
			PlayerPrefs.SetInt("rabota", rabota);
		} else if (spawn==2 && ost==5 && kuzov==2) {
			celMusor[5].gameObject.SetActive(false);
			ost = 6;
			celMusor[6].gameObject.SetActive(true);
			PlayerPrefs.SetInt ("ost", ost);
			rabota = 1;
			PlayerPrefs.SetInt("rabota", rabota);
		} else if (spawn==2 && ost==6 && kuzov==2) {
			celMusor[6].gameObject.SetActive(false);
			ost = 7;
			celMusor[7].gameObject.SetActive(true);
			PlayerPrefs.SetInt ("ost", ost);
			rabota = 1;
			PlayerPrefs.SetInt("rabota", rabota);
		}  else if (spawn==2 && ost==7 && kuzov==2) {
			celMusor[7].gameObject.SetActive(false);
			ost = 0;
			PlayerPrefs.SetInt ("ost", ost);
			rabota = 0;
			PlayerPrefs.SetInt("rabota", rabota);
			valuta = valuta + rpcarMusor;
			ObscuredPrefs.SetInt ("valuta", valuta);
			panelFinsih.gameObject.SetActive(true);
		}
		
		// бензовоз
		if (spawn==7 && kuzov==4 && ost==0)
		{
			// Benz route: four stops, ost 0 to 3. The chains for spawns 8 and 35 below are
			// identical and all pay rpcarBenz.
			celBenz[0].gameObject.SetActive(false);
			ost = 1;
			celBenz[1].gameObject.SetActive(true);
			PlayerPrefs.SetInt ("ost", ost);
			rabota = 1;
			PlayerPrefs.SetInt("rabota", rabota);
		} else if (spawn==7 && kuzov==4 && ost==1) {
			celBenz[1].gameObject.SetActive(false);
			ost = 2;
			celBenz[2].gameObject.SetActive(true);
			PlayerPrefs.SetInt ("ost", ost);
			rabota = 1;
			PlayerPrefs.SetInt("rabota", rabota);
		} else if (spawn==7 && kuzov==4 && ost==2) {
			celBenz[2].gameObject.SetActive(false);
			ost = 3;
			celBenz[3].gameObject.SetActive(true);
			PlayerPrefs.SetInt ("ost", ost);
			rabota = 1;
			PlayerPrefs.SetInt("rabota", rabota);
		} else if (spawn==7 && kuzov==4 && ost==3) {
			celBenz[3].gameObject.SetActive(false);
			ost = 0;
			PlayerPrefs.SetInt ("ost", ost);
			rabota = 0;
			PlayerPrefs.SetInt("rabota", rabota);
			valuta = valuta + rpcarBenz;
			ObscuredPrefs.SetInt ("valuta", valuta);
			panelFinsih.gameObject.SetActive(true);
		}
		if (spawn==8 && kuzov==4 && ost==0)
		{
			celBenz[0].gameObject.SetActive(false);
			ost = 1;
			celBenz[1].gameObject.SetActive(true);
			PlayerPrefs.SetInt ("ost", ost);
			rabota = 1;
			PlayerPrefs.SetInt("rabota", rabota);
		} else if (spawn==8 && kuzov==4 && ost==1) {
			celBenz[1].gameObject.SetActive(false);
			ost = 2;
			celBenz[2].gameObject.SetActive(true);
			PlayerPrefs.SetInt ("ost", ost);
			rabota = 1;
			PlayerPrefs.SetInt("rabota", rabota);
		} else if (spawn==8 && kuzov==4 && ost==2) {
			celBenz[2].gameObject.SetActive(false);
			ost = 3;
			celBenz[3].gameObject.SetActive(true);
			PlayerPrefs.SetInt ("ost", ost);
			rabota = 1;
			PlayerPrefs.SetInt("rabota", rabota);
		} else if (spawn==8 && kuzov==4 && ost==3) {
			celBenz[3].gameObject.SetActive(false);
			ost = 0;
			PlayerPrefs.SetInt ("ost", ost);
			rabota = 0;
			PlayerPrefs.SetInt("rabota", rabota);
			valuta = valuta + rpcarBenz;
			ObscuredPrefs.SetInt ("valuta", valuta);
			panelFinsih.gameObject.SetActive(true);
		}
		if (spawn==35 && kuzov==4 && ost==0)
		{
			celBenz[0].gameObject.SetActive(false);
			ost = 1;
			celBenz[1].gameObject.SetActive(true);
			PlayerPrefs.SetInt ("ost", ost);
			rabota = 1;
			PlayerPrefs.SetInt("rabota", rabota);
		} else if (spawn==35 && kuzov==4 && ost==1) {
			celBenz[1].gameObject.SetActive(false);
			ost = 2;
			celBenz[2].gameObject.SetActive(true);
			PlayerPrefs.SetInt ("ost", ost);
			rabota = 1;
			PlayerPrefs.SetInt("rabota", rabota);
		} else if (spawn==35 && kuzov==4 && ost==2) {
			celBenz[2].gameObject.SetActive(false);
			ost = 3;
			celBenz[3].gameObject.SetActive(true);
			PlayerPrefs.SetInt ("ost", ost);
			rabota = 1;
			PlayerPrefs.SetInt("rabota", rabota);
		} else if (spawn==35 && kuzov==4 && ost==3) {
			celBenz[3].gameObject.SetActive(false);
			ost = 0;
			PlayerPrefs.SetInt ("ost", ost);
			rabota = 0;
			PlayerPrefs.SetInt("rabota", rabota);
			valuta = valuta + rpcarBenz;
			ObscuredPrefs.SetInt ("valuta", valuta);
			panelFinsih.gameObject.SetActive(true);
		}
		//таксовка
		if (spawn==14 )
		{
			// Taxi payout: pays the reward, shows panelFinsih, poisktaxi and buttontaxi1, and
			// calls gp.taxi(). It then clears keys "1" to "15" and hides all fifteen celtaxi
			// entries, so SpawnCel shows none until a key is set to 1 again. Spawn 14 pays
			// rptaxi3.
			valuta = valuta + rptaxi3;
			ObscuredPrefs.SetInt ("valuta", valuta);
			panelFinsih.gameObject.SetActive(true);
			poisktaxi.gameObject.SetActive(true);
			buttontaxi1.gameObject.SetActive(true);
			gp.taxi();
			PlayerPrefs.SetInt ("1", 0);
			PlayerPrefs.SetInt ("2", 0);
			PlayerPrefs.SetInt ("3", 0);
			PlayerPrefs.SetInt ("4", 0);
			PlayerPrefs.SetInt ("5", 0);
			PlayerPrefs.SetInt ("6", 0);
			PlayerPrefs.SetInt ("7", 0);
			PlayerPrefs.SetInt ("8", 0);
			PlayerPrefs.SetInt ("9", 0);
			PlayerPrefs.SetInt ("10", 0);
			PlayerPrefs.SetInt ("11", 0);
			PlayerPrefs.SetInt ("12", 0);
			PlayerPrefs.SetInt ("13", 0);
			PlayerPrefs.SetInt ("14", 0);
			PlayerPrefs.SetInt ("15", 0);
			celtaxi[0].gameObject.SetActive(false);
			celtaxi[1].gameObject.SetActive(false);
			celtaxi[2].gameObject.SetActive(false);
			celtaxi[3].gameObject.SetActive(false);
			celtaxi[4].gameObject.SetActive(false);
			celtaxi[5].gameObject.SetActive(false);
			celtaxi[6].gameObject.SetActive(false);
			celtaxi[7].gameObject.SetActive(false);
			celtaxi[8].gameObject.SetActive(false);
			celtaxi[9].gameObject.SetActive(false);
			celtaxi[10].gameObject.SetActive(false);
			celtaxi[11].gameObject.SetActive(false);
			celtaxi[12].gameObject.SetActive(false);
			celtaxi[13].gameObject.SetActive(false);
			celtaxi[14].gameObject.SetActive(false);
		}
		if (spawn==15)
		{
			// Spawn 15 pays rptaxi2. Every other step matches the spawn 14 block.
			valuta = valuta + rptaxi2;
			ObscuredPrefs.SetInt ("valuta", valuta);
			panelFinsih.gameObject.SetActive(true);
			poisktaxi.gameObject.SetActive(true);
			buttontaxi1.gameObject.SetActive(true);
			gp.taxi();
			PlayerPrefs.SetInt ("1", 0);
			PlayerPrefs.SetInt ("2", 0);
			PlayerPrefs.SetInt ("3", 0);
			PlayerPrefs.SetInt ("4", 0);
			PlayerPrefs.SetInt ("5", 0);
			PlayerPrefs.SetInt ("6", 0);
			PlayerPrefs.SetInt ("7", 0);
			PlayerPrefs.SetInt ("8", 0);
			PlayerPrefs.SetInt ("9", 0);
			PlayerPrefs.SetInt ("10", 0);
			PlayerPrefs.SetInt ("11", 0);
			PlayerPrefs.SetInt ("12", 0);
			PlayerPrefs.SetInt ("13", 0);
			PlayerPrefs.SetInt ("14", 0);
			PlayerPrefs.SetInt ("15", 0);
			celtaxi[0].gameObject.SetActive(false);
			celtaxi[1].gameObject.SetActive(false);
			celtaxi[2].gameObject.SetActive(false);
			celtaxi[3].gameObject.SetActive(false);
			celtaxi[4].gameObject.SetActive(false);
			celtaxi[5].gameObject.SetActive(false);
			celtaxi[6].gameObject.SetActive(false);
			celtaxi[7].gameObject.SetActive(false);
			celtaxi[8].gameObject.SetActive(false);
			celtaxi[9].gameObject.SetActive(false);
			celtaxi[10].gameObject.SetActive(false);
			celtaxi[11].gameObject.SetActive(false);
			celtaxi[12].gameObject.SetActive(false);
			celtaxi[13].gameObject.SetActive(false);
			celtaxi[14].gameObject.SetActive(false);
		}
		if (spawn==16 )//тактовка 1
		{
			// Spawn 16, and spawns 18 to 22, 24 and 25 below, all pay rptaxi1 with otherwise
			// identical steps.
			valuta = valuta + rptaxi1;
			ObscuredPrefs.SetInt ("valuta", valuta);
			panelFinsih.gameObject.SetActive(true);
			poisktaxi.gameObject.SetActive(true);
			buttontaxi1.gameObject.SetActive(true);
			gp.taxi();
			PlayerPrefs.SetInt ("1", 0);
			PlayerPrefs.SetInt ("2", 0);
			PlayerPrefs.SetInt ("3", 0);
			PlayerPrefs.SetInt ("4", 0);
			PlayerPrefs.SetInt ("5", 0);
			PlayerPrefs.SetInt ("6", 0);
			PlayerPrefs.SetInt ("7", 0);
			PlayerPrefs.SetInt ("8", 0);
			PlayerPrefs.SetInt ("9", 0);
			PlayerPrefs.SetInt ("10", 0);
			PlayerPrefs.SetInt ("11", 0);
			PlayerPrefs.SetInt ("12", 0);
			PlayerPrefs.SetInt ("13", 0);
			PlayerPrefs.SetInt ("14", 0);
			PlayerPrefs.SetInt ("15", 0);
			celtaxi[0].gameObject.SetActive(false);
			celtaxi[1].gameObject.SetActive(false);
			celtaxi[2].gameObject.SetActive(false);
			celtaxi[3].gameObject.SetActive(false);
			celtaxi[4].gameObject.SetActive(false);
			celtaxi[5].gameObject.SetActive(false);
			celtaxi[6].gameObject.SetActive(false);
			celtaxi[7].gameObject.SetActive(false);
			celtaxi[8].gameObject.SetActive(false);
			celtaxi[9].gameObject.SetActive(false);
			celtaxi[10].gameObject.SetActive(false);
			celtaxi[11].gameObject.SetActive(false);
			celtaxi[12].gameObject.SetActive(false);
			celtaxi[13].gameObject.SetActive(false);
			celtaxi[14].gameObject.SetActive(false);
		}
		if (spawn==18)//тактовка 1
		{
			valuta = valuta + rptaxi1;
			ObscuredPrefs.SetInt ("valuta", valuta);
			panelFinsih.gameObject.SetActive(true);
			poisktaxi.gameObject.SetActive(true);
			buttontaxi1.gameObject.SetActive(true);
			gp.taxi();
			PlayerPrefs.SetInt ("1", 0);
			PlayerPrefs.SetInt ("2", 0);
			PlayerPrefs.SetInt ("3", 0);
			PlayerPrefs.SetInt ("4", 0);
			PlayerPrefs.SetInt ("5", 0);
			PlayerPrefs.SetInt ("6", 0);
			PlayerPrefs.SetInt ("7", 0);
			PlayerPrefs.SetInt ("8", 0);
			PlayerPrefs.SetInt ("9", 0);
			PlayerPrefs.SetInt ("10", 0);
			PlayerPrefs.SetInt ("11", 0);
			PlayerPrefs.SetInt ("12", 0);
			PlayerPrefs.SetInt ("13", 0);
			PlayerPrefs.SetInt ("14", 0);
			PlayerPrefs.SetInt ("15", 0);
			celtaxi[0].gameObject.SetActive(false);
			celtaxi[1].gameObject.SetActive(false);
			celtaxi[2].gameObject.SetActive(false);
			celtaxi[3].gameObject.SetActive(false);
			celtaxi[4].gameObject.SetActive(false);
			celtaxi[5].gameObject.SetActive(false);
			celtaxi[6].gameObject.SetActive(false);
			celtaxi[7].gameObject.SetActive(false);
			celtaxi[8].gameObject.SetActive(false);
			celtaxi[9].gameObject.SetActive(false);
			celtaxi[10].gameObject.SetActive(false);
			celtaxi[11].gameObject.SetActive(false);
			celtaxi[12].gameObject.SetActive(false);
			celtaxi[13].gameObject.SetActive(false);
			celtaxi[14].gameObject.SetActive(false);
		}
		if (spawn==19 )//тактовка 1
		{
			valuta = valuta + rptaxi1;
			ObscuredPrefs.SetInt ("valuta", valuta);
			panelFinsih.gameObject.SetActive(true);
			poisktaxi.gameObject.SetActive(true);
			buttontaxi1.gameObject.SetActive(true);
			gp.taxi();
			PlayerPrefs.SetInt ("1", 0);
			PlayerPrefs.SetInt ("2", 0);
			PlayerPrefs.SetInt ("3", 0);
			PlayerPrefs.SetInt ("4", 0);
			PlayerPrefs.SetInt ("5", 0);
			PlayerPrefs.SetInt ("6", 0);
			PlayerPrefs.SetInt ("7", 0);
			PlayerPrefs.SetInt ("8", 0);
			PlayerPrefs.SetInt ("9", 0);
			PlayerPrefs.SetInt ("10", 0);
			PlayerPrefs.SetInt ("11", 0);
			PlayerPrefs.SetInt ("12", 0);
			PlayerPrefs.SetInt ("13", 0);
			PlayerPrefs.SetInt ("14", 0);
			PlayerPrefs.SetInt ("15", 0);
			celtaxi[0].gameObject.SetActive(false);
			celtaxi[1].gameObject.SetActive(false);
			celtaxi[2].gameObject.SetActive(false);
			celtaxi[3].gameObject.SetActive(false);
			celtaxi[4].gameObject.SetActive(false);
			celtaxi[5].gameObject.SetActive(false);
			celtaxi[6].gameObject.SetActive(false);
			celtaxi[7].gameObject.SetActive(false);
			celtaxi[8].gameObject.SetActive(false);
			celtaxi[9].gameObject.SetActive(false);
			celtaxi[10].gameObject.SetActive(false);
			celtaxi[11].gameObject.SetActive(false);
			celtaxi[12].gameObject.SetActive(false);
			celtaxi[13].gameObject.SetActive(false);
			celtaxi[14].gameObject.SetActive(false);
		}
		if (spawn==20 )//тактовка 1
		{
			valuta = valuta + rptaxi1;
			ObscuredPrefs.SetInt ("valuta", valuta);
			panelFinsih.gameObject.SetActive(true);
			poisktaxi.gameObject.SetActive(true);
			buttontaxi1.gameObject.SetActive(true);
			gp.taxi();
			PlayerPrefs.SetInt ("1", 0);
			PlayerPrefs.SetInt ("2", 0);
			PlayerPrefs.SetInt ("3", 0);
			PlayerPrefs.SetInt ("4", 0);
			PlayerPrefs.SetInt ("5", 0);
			PlayerPrefs.SetInt ("6", 0);
			PlayerPrefs.SetInt ("7", 0);
			PlayerPrefs.SetInt ("8", 0);
			PlayerPrefs.SetInt ("9", 0);
			PlayerPrefs.SetInt ("10", 0);
			PlayerPrefs.SetInt ("11", 0);
			PlayerPrefs.SetInt ("12", 0);
			PlayerPrefs.SetInt ("13", 0);
			PlayerPrefs.SetInt ("14", 0);
			PlayerPrefs.SetInt ("15", 0);
			celtaxi[0].gameObject.SetActive(false);
			celtaxi[1].gameObject.SetActive(false);
			celtaxi[2].gameObject.SetActive(false);
			celtaxi[3].gameObject.SetActive(false);
			celtaxi[4].gameObject.SetActive(false);
			celtaxi[5].gameObject.SetActive(false);
			celtaxi[6].gameObject.SetActive(false);
			celtaxi[7].gameObject.SetActive(false);
			celtaxi[8].gameObject.SetActive(false);
			celtaxi[9].gameObject.SetActive(false);
			celtaxi[10].gameObject.SetActive(false);
			celtaxi[11].gameObject.SetActive(false);
			celtaxi[12].gameObject.SetActive(false);
			celtaxi[13].gameObject.SetActive(false);
			celtaxi[14].gameObject.SetActive(false);
		}
		if (spawn==21 )//тактовка 1
		{
			valuta = valuta + rptaxi1;
			ObscuredPrefs.SetInt ("valuta", valuta);
			panelFinsih.gameObject.SetActive(true);
			poisktaxi.gameObject.SetActive(true);
			buttontaxi1.gameObject.SetActive(true);
			gp.taxi();
			PlayerPrefs.SetInt ("1", 0);
			PlayerPrefs.SetInt ("2", 0);
			PlayerPrefs.SetInt ("3", 0);
			PlayerPrefs.SetInt ("4", 0);
			PlayerPrefs.SetInt ("5", 0);
			PlayerPrefs.SetInt ("6", 0);
			PlayerPrefs.SetInt ("7", 0);
			PlayerPrefs.SetInt ("8", 0);
			PlayerPrefs.SetInt ("9", 0);
			PlayerPrefs.SetInt ("10", 0);
			PlayerPrefs.SetInt ("11", 0);
			PlayerPrefs.SetInt ("12", 0);
			PlayerPrefs.SetInt ("13", 0);
			PlayerPrefs.SetInt ("14", 0);
			PlayerPrefs.SetInt ("15", 0);
			celtaxi[0].gameObject.SetActive(false);
			celtaxi[1].gameObject.SetActive(false);
			celtaxi[2].gameObject.SetActive(false);
			celtaxi[3].gameObject.SetActive(false);
			celtaxi[4].gameObject.SetActive(false);
			celtaxi[5].gameObject.SetActive(false);
			celtaxi[6].gameObject.SetActive(false);
			celtaxi[7].gameObject.SetActive(false);
			celtaxi[8].gameObject.SetActive(false);
			celtaxi[9].gameObject.SetActive(false);
			celtaxi[10].gameObject.SetActive(false);
			celtaxi[11].gameObject.SetActive(false);
			celtaxi[12].gameObject.SetActive(false);
			celtaxi[13].gameObject.SetActive(false);
			celtaxi[14].gameObject.SetActive(false);
		}
		if (spawn==22 )//тактовка 1
		{
			valuta = valuta + rptaxi1;
			ObscuredPrefs.SetInt ("valuta", valuta);
			panelFinsih.gameObject.SetActive(true);
			poisktaxi.gameObject.SetActive(true);
			buttontaxi1.gameObject.SetActive(true);
			gp.taxi();
			PlayerPrefs.SetInt ("1", 0);
			PlayerPrefs.SetInt ("2", 0);
			PlayerPrefs.SetInt ("3", 0);
			PlayerPrefs.SetInt ("4", 0);
			PlayerPrefs.SetInt ("5", 0);
			PlayerPrefs.SetInt ("6", 0);
			PlayerPrefs.SetInt ("7", 0);
			PlayerPrefs.SetInt ("8", 0);
			PlayerPrefs.SetInt ("9", 0);
			PlayerPrefs.SetInt ("10", 0);
			PlayerPrefs.SetInt ("11", 0);
			PlayerPrefs.SetInt ("12", 0);
			PlayerPrefs.SetInt ("13", 0);
			PlayerPrefs.SetInt ("14", 0);
			PlayerPrefs.SetInt ("15", 0);
			celtaxi[0].gameObject.SetActive(false);
			celtaxi[1].gameObject.SetActive(false);
			celtaxi[2].gameObject.SetActive(false);
			celtaxi[3].gameObject.SetActive(false);
			celtaxi[4].gameObject.SetActive(false);
			celtaxi[5].gameObject.SetActive(false);
			celtaxi[6].gameObject.SetActive(false);
			celtaxi[7].gameObject.SetActive(false);
			celtaxi[8].gameObject.SetActive(false);
			celtaxi[9].gameObject.SetActive(false);
			celtaxi[10].gameObject.SetActive(false);
			celtaxi[11].gameObject.SetActive(false);
			celtaxi[12].gameObject.SetActive(false);
			celtaxi[13].gameObject.SetActive(false);
			celtaxi[14].gameObject.SetActive(false);
		}
		if (spawn==24 )//тактовка 1
		{
			valuta = valuta + rptaxi1;
			ObscuredPrefs.SetInt ("valuta", valuta);
			panelFinsih.gameObject.SetActive(true);
			poisktaxi.gameObject.SetActive(true);
			buttontaxi1.gameObject.SetActive(true);
			gp.taxi();
			PlayerPrefs.SetInt ("1", 0);
			PlayerPrefs.SetInt ("2", 0);
			PlayerPrefs.SetInt ("3", 0);
			PlayerPrefs.SetInt ("4", 0);
			PlayerPrefs.SetInt ("5", 0);
			PlayerPrefs.SetInt ("6", 0);
			PlayerPrefs.SetInt ("7", 0);
			PlayerPrefs.SetInt ("8", 0);
			PlayerPrefs.SetInt ("9", 0);
			PlayerPrefs.SetInt ("10", 0);
			PlayerPrefs.SetInt ("11", 0);
			PlayerPrefs.SetInt ("12", 0);
			PlayerPrefs.SetInt ("13", 0);
			PlayerPrefs.SetInt ("14", 0);
			PlayerPrefs.SetInt ("15", 0);
			celtaxi[0].gameObject.SetActive(false);
			celtaxi[1].gameObject.SetActive(false);
			celtaxi[2].gameObject.SetActive(false);
			celtaxi[3].gameObject.SetActive(false);
			celtaxi[4].gameObject.SetActive(false);
			celtaxi[5].gameObject.SetActive(false);
			celtaxi[6].gameObject.SetActive(false);
			celtaxi[7].gameObject.SetActive(false);
			celtaxi[8].gameObject.SetActive(false);
			celtaxi[9].gameObject.SetActive(false);
			celtaxi[10].gameObject.SetActive(false);
			celtaxi[11].gameObject.SetActive(false);
			celtaxi[12].gameObject.SetActive(false);
			celtaxi[13].gameObject.SetActive(false);
			celtaxi[14].gameObject.SetActive(false);
		}
		if (spawn==25 )//тактовка 1
		{
			valuta = valuta + rptaxi1;
			ObscuredPrefs.SetInt ("valuta", valuta);
			panelFinsih.gameObject.SetActive(true);
			poisktaxi.gameObject.SetActive(true);
			buttontaxi1.gameObject.SetActive(true);
			gp.taxi();
			PlayerPrefs.SetInt ("1", 0);
			PlayerPrefs.SetInt ("2", 0);
			PlayerPrefs.SetInt ("3", 0);
			PlayerPrefs.SetInt ("4", 0);
			PlayerPrefs.SetInt ("5", 0);
			PlayerPrefs.SetInt ("6", 0);
			PlayerPrefs.SetInt ("7", 0);
			PlayerPrefs.SetInt ("8", 0);
			PlayerPrefs.SetInt ("9", 0);
			PlayerPrefs.SetInt ("10", 0);
			PlayerPrefs.SetInt ("11", 0);
			PlayerPrefs.SetInt ("12", 0);
			PlayerPrefs.SetInt ("13", 0);
			PlayerPrefs.SetInt ("14", 0);
			PlayerPrefs.SetInt ("15", 0);
			celtaxi[0].gameObject.SetActive(false);
			celtaxi[1].gameObject.SetActive(false);
			celtaxi[2].gameObject.SetActive(false);
			celtaxi[3].gameObject.SetActive(false);
			celtaxi[4].gameObject.SetActive(false);
			celtaxi[5].gameObject.SetActive(false);
			celtaxi[6].gameObject.SetActive(false);
			celtaxi[7].gameObject.SetActive(false);
			celtaxi[8].gameObject.SetActive(false);
			celtaxi[9].gameObject.SetActive(false);
			celtaxi[10].gameObject.SetActive(false);
			celtaxi[11].gameObject.SetActive(false);
			celtaxi[12].gameObject.SetActive(false);
			celtaxi[13].gameObject.SetActive(false);
			celtaxi[14].gameObject.SetActive(false);
		}
	}
	/// <summary>
	/// Cancels the current job. It first hides every start trigger and shop object whatever the
	/// spawn, then hides that job's targets. Multi-stop routes also reset ost to 0, and shop and
	/// taxi jobs zero their target keys. valuta, the tovar counters and the celcar choices are left
	/// as stored.
	/// </summary>
	public void rabotaotmena()
	{
		// Clears the same key that RP writes after spawns 3, 33 and 5.
		PlayerPrefs.SetInt ("pessave", 0);
		starttrigger10.gameObject.SetActive(false);
		starttrigger10_2.gameObject.SetActive(false);
		starttrigger10_3.gameObject.SetActive(false);
		starttrigger15.gameObject.SetActive(false);
		starttrigger26.gameObject.SetActive(false);
		buttonpanelBenz.gameObject.SetActive(false);
		starttriggerBenz.gameObject.SetActive(false);
		starttriggerGovno.gameObject.SetActive(false);
		starttriggerMusor.gameObject.SetActive(false);
		starttrigger_avtovoz.gameObject.SetActive(false);
		starttrigger_trubi.gameObject.SetActive(false);
		starttrigger11.gameObject.SetActive(false);
		starttrigger12.gameObject.SetActive(false);
		starttrigger13.gameObject.SetActive(false);
		// These objects are hidden for every spawn before the per-job blocks run.
		EkskTrig.gameObject.SetActive(false);
		TextOb.gameObject.SetActive(false);
		SkladMag1.gameObject.SetActive(false);
		SkladMag2.gameObject.SetActive(false);
		buttonmag.gameObject.SetActive(false);
		starttrigger_evo.gameObject.SetActive(false);
		
		if (spawn==26 || spawn==27 || spawn==23)
		{
			cel26[0].gameObject.SetActive(false);
			cel26[1].gameObject.SetActive(false);
			cel26[2].gameObject.SetActive(false);
			cel26[3].gameObject.SetActive(false);
			starttrigger26.gameObject.SetActive(false);
		}
		// Because && binds tighter than ||, this reads as spawn 1, or spawn 28 with kuzov 1. Spawn
		// 1 therefore hides car1_2 with any kuzov.
		if (spawn==1 || spawn==28 && kuzov==1)
		{
			car1_2.gameObject.SetActive(false);
		}
		if (spawn==37)
		{
			cel10.gameObject.SetActive(false);
		}
		if (spawn==4)
		{
			cel10_2.gameObject.SetActive(false);
		}
		if (spawn==36 || spawn==6)
		{
			// Covers spawn 6 with any kuzov, including the kamaz variants that use cel10_3.
			cel10_3.gameObject.SetActive(false);
		}
		if (spawn==7 || spawn==8 || spawn==35)
		{
			// Both the avtovoz and trubi targets are hidden whatever kuzov is.
			cel_avtovoz.gameObject.SetActive(false);
			cel_trubi.gameObject.SetActive(false);
		}
		//2 9 34 28 про магазин перевезти
		if (spawn==2 || spawn==9 || spawn==34 || spawn==28)
		{
			// Cancelling a shop job zeroes keys "1" to "15" and hides all fifteen celmagazin
			// targets. The stock counter keeps its value.
			SkladMag1.gameObject.SetActive(false);
			SkladMag2.gameObject.SetActive(false);
			PlayerPrefs.SetInt ("1", 0);
			
			PlayerPrefs.SetInt ("2", 0);
			
			PlayerPrefs.SetInt ("3", 0);
			
			PlayerPrefs.SetInt ("4", 0);
			
			PlayerPrefs.SetInt ("5", 0);
			
			PlayerPrefs.SetInt ("6", 0);
			
			PlayerPrefs.SetInt ("7", 0);
			
			PlayerPrefs.SetInt ("8", 0);
			
			PlayerPrefs.SetInt ("9", 0);
			
			PlayerPrefs.SetInt ("10", 0);
			
			PlayerPrefs.SetInt ("11", 0);
			
			PlayerPrefs.SetInt ("12", 0);
			
			PlayerPrefs.SetInt ("13", 0);
			
			PlayerPrefs.SetInt ("14", 0);
			
			PlayerPrefs.SetInt ("15", 0);
			celmagazin[0].gameObject.SetActive(false);
			celmagazin[1].gameObject.SetActive(false);
			celmagazin[2].gameObject.SetActive(false);
			celmagazin[3].gameObject.SetActive(false);
			celmagazin[4].gameObject.SetActive(false);
			celmagazin[5].gameObject.SetActive(false);
			celmagazin[6].gameObject.SetActive(false);
			celmagazin[7].gameObject.SetActive(false);
			celmagazin[8].gameObject.SetActive(false);
			celmagazin[9].gameObject.SetActive(false);
			celmagazin[10].gameObject.SetActive(false);
			celmagazin[11].gameObject.SetActive(false);
			celmagazin[12].gameObject.SetActive(false);
			celmagazin[13].gameObject.SetActive(false);
			celmagazin[14].gameObject.SetActive(false);
		}
		if (spawn==17 )
		{
			// Spawn 17 clears its own store object, five targets and keys "1k" to "5k".
			SkladMag17.gameObject.SetActive(false);
			celmagazin17[0].gameObject.SetActive(false);
			celmagazin17[1].gameObject.SetActive(false);
			celmagazin17[2].gameObject.SetActive(false);
			celmagazin17[3].gameObject.SetActive(false);
			celmagazin17[4].gameObject.SetActive(false);
			PlayerPrefs.SetInt ("1k", 0);
			
			PlayerPrefs.SetInt ("2k", 0);
			
			PlayerPrefs.SetInt ("3k", 0);
			
			PlayerPrefs.SetInt ("4k", 0);
			
			PlayerPrefs.SetInt ("5k", 0);
		}
		if (spawn==3 || spawn==33 || spawn==5)
		{
			cel3[0].gameObject.SetActive(false);
			cel3[1].gameObject.SetActive(false);
		}
		if (spawn==6)
		{
			// All four cel6 targets are hidden whichever one celcar6 chose, and finishtrig6 is
			// turned off as well.
			cel6[0].gameObject.SetActive(false);
			cel6[1].gameObject.SetActive(false);
			cel6[2].gameObject.SetActive(false);
			cel6[3].gameObject.SetActive(false);
			finishtrig6.gameObject.SetActive(false);
		}
		if (spawn==7 || spawn==8 || spawn==35)// удаление  трелевка 1
		{
			// The same applies to all five cel7 targets and finishtrig7.
			cel7[0].gameObject.SetActive(false);
			cel7[1].gameObject.SetActive(false);
			cel7[2].gameObject.SetActive(false);
			cel7[3].gameObject.SetActive(false);
			cel7[4].gameObject.SetActive(false);
			finishtrig7.gameObject.SetActive(false);
			
		}
		if (spawn==11)
		{
			// ost is reset only in the multi-stop branches, so a cancelled route starts again at
			// stop 0.
			ost = 0;
			PlayerPrefs.SetInt ("ost", ost);
			cel11[0].gameObject.SetActive(false);
			cel11[1].gameObject.SetActive(false);
			cel11[2].gameObject.SetActive(false);
			cel11[3].gameObject.SetActive(false);
			cel11[4].gameObject.SetActive(false);
		}
		if (spawn==12 || spawn==31)
		{
			ost = 0;
			PlayerPrefs.SetInt ("ost", ost);
			// All four cel12 routes are hidden regardless of celcar12, and celcar12 keeps its
			// stored value.
			cel12_1[0].gameObject.SetActive(false);
			cel12_1[1].gameObject.SetActive(false);
			cel12_1[2].gameObject.SetActive(false);
			cel12_1[3].gameObject.SetActive(false);
			cel12_1[4].gameObject.SetActive(false);
			cel12_1[5].gameObject.SetActive(false);
			cel12_1[6].gameObject.SetActive(false);
			cel12_2[0].gameObject.SetActive(false);
			cel12_2[1].gameObject.SetActive(false);
			cel12_2[2].gameObject.SetActive(false);
			cel12_2[3].gameObject.SetActive(false);
			cel12_2[4].gameObject.SetActive(false);
			cel12_2[5].gameObject.SetActive(false);
			cel12_2[6].gameObject.SetActive(false);
			cel12_2[7].gameObject.SetActive(false);
			cel12_2[8].gameObject.SetActive(false);
			cel12_3[0].gameObject.SetActive(false);
			cel12_3[1].gameObject.SetActive(false);
			cel12_3[2].gameObject.SetActive(false);
			cel12_3[3].gameObject.SetActive(false);
			cel12_3[4].gameObject.SetActive(false);
			cel12_3[5].gameObject.SetActive(false);
			cel12_3[6].gameObject.SetActive(false);
			cel12_3[7].gameObject.SetActive(false);
			cel12_3[8].gameObject.SetActive(false);
			cel12_4[0].gameObject.SetActive(false);
			cel12_4[1].gameObject.SetActive(false);
			cel12_4[2].gameObject.SetActive(false);
			cel12_4[3].gameObject.SetActive(false);
			cel12_4[4].gameObject.SetActive(false);
			cel12_4[5].gameObject.SetActive(false);
			cel12_4[6].gameObject.SetActive(false);
			cel12_4[7].gameObject.SetActive(false);
			cel12_4[8].gameObject.SetActive(false);
		}
		if (spawn==13 || spawn==30 || spawn==10 || spawn==29)
		{
			
			ost = 0;
			PlayerPrefs.SetInt ("ost", ost);
			// The shared cel13_1 route is cleared for all four spawns that use it.
			cel13_1[0].gameObject.SetActive(false);
			cel13_1[1].gameObject.SetActive(false);
			cel13_1[2].gameObject.SetActive(false);
			cel13_1[3].gameObject.SetActive(false);
			cel13_1[4].gameObject.SetActive(false);
			cel13_1[5].gameObject.SetActive(false);
			cel13_1[6].gameObject.SetActive(false);
			cel13_1[7].gameObject.SetActive(false);
			cel13_1[8].gameObject.SetActive(false);
			cel13_1[9].gameObject.SetActive(false);
			cel13_1[10].gameObject.SetActive(false);
		}
		if (spawn==1 || spawn==2 || spawn==7 || spawn==8 || spawn==35)
		{
			// Spawns 1, 2, 7, 8 and 35 reset ost and hide every Govno, Musor and Benz stop
			// whatever kuzov is, since these three routes share those spawns.
			ost = 0;
			PlayerPrefs.SetInt ("ost", ost);
			celGovno[0].gameObject.SetActive(false);
			celGovno[1].gameObject.SetActive(false);
			celGovno[2].gameObject.SetActive(false);
			celGovno[3].gameObject.SetActive(false);
			celGovno[4].gameObject.SetActive(false);
			celGovno[5].gameObject.SetActive(false);
			celMusor[0].gameObject.SetActive(false);
			celMusor[1].gameObject.SetActive(false);
			celMusor[2].gameObject.SetActive(false);
			celMusor[3].gameObject.SetActive(false);
			celMusor[4].gameObject.SetActive(false);
			celMusor[5].gameObject.SetActive(false);
			celMusor[6].gameObject.SetActive(false);
			celMusor[7].gameObject.SetActive(false);
			celBenz[0].gameObject.SetActive(false);
			celBenz[1].gameObject.SetActive(false);
			celBenz[2].gameObject.SetActive(false);
			celBenz[3].gameObject.SetActive(false);
		}
		if (spawn==32)
		{
			ost = 0;
			PlayerPrefs.SetInt ("ost", ost);
			// Spawn 32 resets ost and hides its three stops.
			cel15[0].gameObject.SetActive(false);
			cel15[1].gameObject.SetActive(false);
			cel15[2].gameObject.SetActive(false);
		}
		if (spawn==14 || spawn==15 || spawn==16 || spawn==18 || spawn==19 || spawn==20 || spawn==21 || spawn==22 || spawn==24 || spawn==25)
		{
			// Taxi cancel clears keys and targets the way a payout does, but pays nothing. It
			// shows poisktaxi, hides poisktaxi2 and also hides every celstarttaxi entry.
			PlayerPrefs.SetInt ("1", 0);
			
			PlayerPrefs.SetInt ("2", 0);
			
			PlayerPrefs.SetInt ("3", 0);
			
			PlayerPrefs.SetInt ("4", 0);
			
			PlayerPrefs.SetInt ("5", 0);
			
			PlayerPrefs.SetInt ("6", 0);
			
			PlayerPrefs.SetInt ("7", 0);
			
			PlayerPrefs.SetInt ("8", 0);
			
			PlayerPrefs.SetInt ("9", 0);
			
			PlayerPrefs.SetInt ("10", 0);
			
			PlayerPrefs.SetInt ("11", 0);
			
			PlayerPrefs.SetInt ("12", 0);
			
			PlayerPrefs.SetInt ("13", 0);
			
			PlayerPrefs.SetInt ("14", 0);
			
			PlayerPrefs.SetInt ("15", 0);
			poisktaxi.gameObject.SetActive(true);
			poisktaxi2.gameObject.SetActive(false);
			celtaxi[0].gameObject.SetActive(false);
			celtaxi[1].gameObject.SetActive(false);
			celtaxi[2].gameObject.SetActive(false);
			celtaxi[3].gameObject.SetActive(false);
			celtaxi[4].gameObject.SetActive(false);
			celtaxi[5].gameObject.SetActive(false);
			celtaxi[6].gameObject.SetActive(false);
			celtaxi[7].gameObject.SetActive(false);
			celtaxi[8].gameObject.SetActive(false);
			celtaxi[9].gameObject.SetActive(false);
			celtaxi[10].gameObject.SetActive(false);
			celtaxi[11].gameObject.SetActive(false);
			celtaxi[12].gameObject.SetActive(false);
			celtaxi[13].gameObject.SetActive(false);
			celtaxi[14].gameObject.SetActive(false);
			for(int a=0;a<celstarttaxi.Length;a++)
			{
				celstarttaxi[a].gameObject.SetActive(false);	
			}
		}
	}
}
