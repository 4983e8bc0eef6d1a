/*
 * Builds a drop-down list of camp names, draws it on each GUI pass through a ComboBox, and stores
 * the chosen name in the PlayerPrefs key playercamp. Start runs first: it reads that key, sizes
 * and fills the GUIContent array, and sets up the list style. OnGUI then passes the array and
 * style to ComboBox.List and writes the text at the returned index back to the same key. Because
 * Start puts any saved name into slot 0, the camp picked in one run is at the head of the list
 * built by the next Start.
 */
using UnityEngine;
/// <summary>
/// Unity calls Start once before this component's first OnGUI, so comboBoxList is filled before
/// OnGUI indexes it; OnGUI itself may run several times per frame.
/// </summary>
public class camplist : MonoBehaviour 
{
	//relies on one prefs string, playercamp

	private GUIContent[] comboBoxList;	//holds strings for all camps in list
	/// <summary>
	/// Created along with the component, so whatever state the ComboBox holds lasts across every
	/// OnGUI call for as long as this component exists.
	/// </summary>
	private ComboBox comboBoxControl = new ComboBox();	//custom class
	/// <summary>
	/// Starts as a plain new style; Start sets its colors, textures, font and sizes before the
	/// first OnGUI passes it to the list.
	/// </summary>
	private GUIStyle listStyle = new GUIStyle();	//controls look of drop-down menus
	
	/// <summary>
	/// Builds the list in one of two layouts. With no saved value, PlayerPrefs.GetString returns an
	/// empty string and the array has 162 slots: 0 is One Happy Camp and 1 to 161 are the fixed
	/// names. With a saved value the array has 163 slots: 0 holds the saved name, 1 to 161 the same
	/// fixed names, and One Happy Camp moves to 162, so it is in the list either way.
	/// </summary>
	private void Start()
	{
		//if this is initial opening, don't have any data for playercamp
		if(PlayerPrefs.GetString("playercamp") == string.Empty)
		{
			// 162 is slot 0 plus the 161 fixed names. If the fixed names grow or shrink, this
			// size, the 163 below and index 162 have to move with them, or a slot stays null or an
			// index falls outside the array.
			comboBoxList = new GUIContent[162];
			// On a first run this default takes the top slot. If the ComboBox then reports index
			// 0, OnGUI stores One Happy Camp, and the next Start uses the 163-slot layout with
			// that name at both 0 and 162.
			comboBoxList[0] = new GUIContent("One Happy Camp");
		}
		//if there's already camp data, we need to preserve it
		else
		{
			comboBoxList = new GUIContent[163];
			// The saved text is used as it is, with no check against the fixed names, so a saved
			// name such as Camp Wise shows twice: at 0 and at its usual slot 92.
			comboBoxList[0] = new GUIContent(PlayerPrefs.GetString("playercamp"));
			// One past the last fixed name, this slot keeps the default choice in the list when
			// slot 0 holds a saved name.
			comboBoxList[162] = new GUIContent("One Happy Camp");
		}
		//this cannot be rewritten as a for loop without category data on the camps
		//excludes 'Other'
		comboBoxList[1] = new GUIContent ("Adamah Adventures");
		// Each fixed name sits at a hard-coded index that is the same in both layouts, so
		// inserting a name means renumbering every entry after it.
		comboBoxList[2] = new GUIContent ("Bais Chana Jewish Un-Camp");
		comboBoxList[3] = new GUIContent ("BBYO International Kallah");
		comboBoxList[4] = new GUIContent ("Camp Be'chol Lashon");
		comboBoxList[5] = new GUIContent ("Berkshire Hills Emanuel Camps");
		comboBoxList[6] = new GUIContent ("BIMA at Brandeis University");
		comboBoxList[7] = new GUIContent ("B'nai B'rith Beber Camp");
		comboBoxList[8] = new GUIContent ("B'nai Brith Camp (Manitoba)");
		comboBoxList[9] = new GUIContent ("B'nai B'rith Camp (Oregon)");
		comboBoxList[10] = new GUIContent ("B'nai B'rith Perlman Camp");
		comboBoxList[11] = new GUIContent ("Camp Agudah Midwest");
		comboBoxList[12] = new GUIContent ("Camp Agudah NY");
		comboBoxList[13] = new GUIContent ("Camp Agudah-Toronto");
		comboBoxList[14] = new GUIContent ("Camp Alonim");
		comboBoxList[15] = new GUIContent ("Camp Avoda");
		comboBoxList[16] = new GUIContent ("Camp Barney Medintz");
		comboBoxList[17] = new GUIContent ("Camp Bauercrest");
		comboBoxList[18] = new GUIContent ("Camp BB-Riback");
		comboBoxList[19] = new GUIContent ("Camp Ben Frankel");
		comboBoxList[20] = new GUIContent ("Camp B'nai Brith of Montreal");
		comboBoxList[21] = new GUIContent ("Camp B'nai Brith of Ottawa");
		comboBoxList[22] = new GUIContent ("Camp Bnos Maarava");
		comboBoxList[23] = new GUIContent ("Camp B'Yachad");
		comboBoxList[24] = new GUIContent ("Camp Cabri");
		comboBoxList[25] = new GUIContent ("Camp Chayolei Hamelech");
		comboBoxList[26] = new GUIContent ("Camp Chomeish of New England");
		comboBoxList[27] = new GUIContent ("Camp Daisy and Harry Stein");
		comboBoxList[28] = new GUIContent ("Camp Darom (Baron Hirsch)");
		comboBoxList[29] = new GUIContent ("Camp Dina");
		comboBoxList[30] = new GUIContent ("Camp Dora Golding");
		comboBoxList[31] = new GUIContent ("Camp Emunah Bnos Yaakov Yehudah");
		comboBoxList[32] = new GUIContent ("Camp Gan Israel Bat-Mitzvah Experience");
		comboBoxList[33] = new GUIContent ("Camp Gan Israel Florida");
		comboBoxList[34] = new GUIContent ("Camp Gan Israel Michigan");
		comboBoxList[35] = new GUIContent ("Camp Gan Israel Montreal");
		comboBoxList[36] = new GUIContent ("Camp Gan Israel New York");
		comboBoxList[37] = new GUIContent ("Camp Gan Israel South Padre Island");
		comboBoxList[38] = new GUIContent ("Camp Gan Israel Toronto");
		comboBoxList[39] = new GUIContent ("Camp HASC (Hebrew Academy for Special Children)");
		comboBoxList[40] = new GUIContent ("Camp Hatikvah");
		comboBoxList[41] = new GUIContent ("Camp Henry Horner");
		comboBoxList[42] = new GUIContent ("Camp Hess Kramer (Wilshire Boulevard Temple Camps)");
		comboBoxList[43] = new GUIContent ("Camp Inc.");
		comboBoxList[44] = new GUIContent ("Camp Interlaken JCC");
		comboBoxList[45] = new GUIContent ("Camp JCA Shalom");
		comboBoxList[46] = new GUIContent ("Camp JORI");
		comboBoxList[47] = new GUIContent ("Camp JRF");
		comboBoxList[48] = new GUIContent ("Camp Judaea");
		comboBoxList[49] = new GUIContent ("Camp Kadimah");
		comboBoxList[50] = new GUIContent ("Camp Kaylie");
		comboBoxList[51] = new GUIContent ("Camp Kinder Ring");
		comboBoxList[52] = new GUIContent ("Camp Kinderland");
		comboBoxList[53] = new GUIContent ("Camp Kinneret-Biluim");
		comboBoxList[54] = new GUIContent ("Camp Laurelwood");
		comboBoxList[55] = new GUIContent ("Camp Livingston");
		comboBoxList[56] = new GUIContent ("Camp L'man Achai");
		comboBoxList[57] = new GUIContent ("Camp Louemma");
		comboBoxList[58] = new GUIContent ("Camp Massad (Manitoba)");
		comboBoxList[59] = new GUIContent ("Camp Massad (Montreal)");
		comboBoxList[60] = new GUIContent ("Camp Morasha");
		comboBoxList[61] = new GUIContent ("Camp Moshava Ennismore");
		comboBoxList[62] = new GUIContent ("Camp Moshava Indian Orchard");
		comboBoxList[63] = new GUIContent ("Camp Moshava of Wild Rose, WI");
		comboBoxList[64] = new GUIContent ("Camp Mountain Chai");
		comboBoxList[65] = new GUIContent ("Camp Nageela East");
		comboBoxList[66] = new GUIContent ("Camp Nageela Midwest");
		comboBoxList[67] = new GUIContent ("Camp Nageela West");
		comboBoxList[68] = new GUIContent ("Camp Northland-B'nai Brith");
		comboBoxList[69] = new GUIContent ("Camp Pardas Chanah");
		comboBoxList[70] = new GUIContent ("Camp Pembroke");
		comboBoxList[71] = new GUIContent ("Camp Poyntelle Lewis Village");
		comboBoxList[72] = new GUIContent ("Camp Ramah Darom");
		comboBoxList[73] = new GUIContent ("Camp Ramah in California");
		comboBoxList[74] = new GUIContent ("Camp Ramah in Canada");
		comboBoxList[75] = new GUIContent ("Camp Ramah in New England");
		comboBoxList[76] = new GUIContent ("Camp Ramah in the Berkshires");
		comboBoxList[77] = new GUIContent ("Camp Ramah in the Poconos");
		comboBoxList[78] = new GUIContent ("Camp Ramah in Wisconsin");
		comboBoxList[79] = new GUIContent ("Camp Sabra");
		comboBoxList[80] = new GUIContent ("Camp Seneca Lake");
		comboBoxList[81] = new GUIContent ("Camp Shalom");
		comboBoxList[82] = new GUIContent ("Camp Shomria Canada");
		comboBoxList[83] = new GUIContent ("Camp Shomria US");
		comboBoxList[84] = new GUIContent ("Camp Simcha");
		comboBoxList[85] = new GUIContent ("Camp Solelim");
		comboBoxList[86] = new GUIContent ("Camp Solomon Schechter");
		comboBoxList[87] = new GUIContent ("Camp Stone");
		comboBoxList[88] = new GUIContent ("Camp Tawonga");
		comboBoxList[89] = new GUIContent ("Camp Tel Noar");
		comboBoxList[90] = new GUIContent ("Camp Tel Yehudah");
		comboBoxList[91] = new GUIContent ("Camp Tevya");
		comboBoxList[92] = new GUIContent ("Camp Wise");
		comboBoxList[93] = new GUIContent ("Camp Yaldei");
		comboBoxList[94] = new GUIContent ("Camp Yavneh");
		comboBoxList[95] = new GUIContent ("Camp Yofi");
		comboBoxList[96] = new GUIContent ("Camp Young Judaea - New Hampshire");
		comboBoxList[97] = new GUIContent ("Camp Young Judaea Midwest");
		comboBoxList[98] = new GUIContent ("Camp Young Judaea Sprout Lake");
		comboBoxList[99] = new GUIContent ("Camp Young Judaea Texas");
		comboBoxList[100] = new GUIContent ("Camp Zeke");
		// The order is not strictly alphabetical: Camp Airy at 101 follows Camp Zeke at 100, and
		// Camp Akiba sits at 142 among the later names.
		comboBoxList[101] = new GUIContent ("Camp Airy");
		// Slots 129 to 134 keep the six New Jersey Y Camps entries together instead of placing
		// them by first word.
		comboBoxList[102] = new GUIContent ("Camp Louise");
		comboBoxList[103] = new GUIContent ("Capital Camps");
		comboBoxList[104] = new GUIContent ("Chavayah Overnight Camp for Girls");
		comboBoxList[105] = new GUIContent ("Eden Village Camp");
		comboBoxList[106] = new GUIContent ("Emma Kaufmann Camp");
		comboBoxList[107] = new GUIContent ("Gan Israel Ranch Camp");
		comboBoxList[108] = new GUIContent ("Genesis at Brandeis University");
		comboBoxList[109] = new GUIContent ("Gindling Hilltop Camp (Wilshire Boulevard Temple Camps)");
		comboBoxList[110] = new GUIContent ("Golden Slipper Camp");
		comboBoxList[111] = new GUIContent ("Habonim Dror Camp Galil");
		comboBoxList[112] = new GUIContent ("Habonim Dror Camp Gesher");
		comboBoxList[113] = new GUIContent ("Habonim Dror Camp Gilboa");
		comboBoxList[114] = new GUIContent ("Habonim Dror Camp Miriam");
		comboBoxList[115] = new GUIContent ("Habonim Dror Camp Moshava");
		comboBoxList[116] = new GUIContent ("Habonim Dror Camp Na'aleh");
		comboBoxList[117] = new GUIContent ("Habonim Dror Camp Tavor");
		comboBoxList[118] = new GUIContent ("Harry Bronfman Y Country Camp");
		comboBoxList[119] = new GUIContent ("Havurah");
		comboBoxList[120] = new GUIContent ("Herzl Camp");
		comboBoxList[121] = new GUIContent ("J Academy");
		comboBoxList[122] = new GUIContent ("JCC Camp Chi");
		comboBoxList[123] = new GUIContent ("JCC Maccabi Camp Kingswood");
		comboBoxList[124] = new GUIContent ("JCC Maccabi Sports Camp");
		comboBoxList[125] = new GUIContent ("JCC Ranch Camp");
		comboBoxList[126] = new GUIContent ("Jewish Girls Retreat");
		comboBoxList[127] = new GUIContent ("Moshava Malibu");
		comboBoxList[128] = new GUIContent ("NCSY Camp Sports");
		comboBoxList[129] = new GUIContent ("Camp Nah-Jee-Wah (New Jersey Y Camps)");
		comboBoxList[130] = new GUIContent ("Camp Nesher (New Jersey Y Camps)");
		comboBoxList[131] = new GUIContent ("Camp Shoshanim (New Jersey Y Camps)");
		comboBoxList[132] = new GUIContent ("Cedar Lake Camp (New Jersey Y Camps)");
		comboBoxList[133] = new GUIContent ("Round Lake Camp (New Jersey Y Camps)");
		comboBoxList[134] = new GUIContent ("Teen Age Camp (New Jersey Y Camps)");
		comboBoxList[135] = new GUIContent ("Passport NYC at 92Y");
		comboBoxList[136] = new GUIContent ("Pinemere Camp");
		comboBoxList[137] = new GUIContent ("Ramah Outdoor Adventure");
		comboBoxList[138] = new GUIContent ("Sephardic Adventure Camp");
		comboBoxList[139] = new GUIContent ("Shwayder Camp");
		comboBoxList[140] = new GUIContent ("Surprise Lake Camp");
		comboBoxList[141] = new GUIContent ("Tamarack Camps");
		comboBoxList[142] = new GUIContent ("Camp Akiba");
		comboBoxList[143] = new GUIContent ("TheZone");
		comboBoxList[144] = new GUIContent ("URJ 6 Points Sci-Tech Academy");
		comboBoxList[145] = new GUIContent ("URJ 6 Points Sports Academy");
		comboBoxList[146] = new GUIContent ("URJ Camp Coleman");
		comboBoxList[147] = new GUIContent ("URJ Camp George");
		comboBoxList[148] = new GUIContent ("URJ Camp Harlam");
		comboBoxList[149] = new GUIContent ("URJ Camp Kalsman");
		comboBoxList[150] = new GUIContent ("URJ Camp Newman");
		comboBoxList[151] = new GUIContent ("URJ Crane Lake Camp");
		comboBoxList[152] = new GUIContent ("URJ Eisner Camp");
		comboBoxList[153] = new GUIContent ("URJ Goldman Union Camp Institute (GUCI)");
		comboBoxList[154] = new GUIContent ("URJ Greene Family Camp");
		comboBoxList[155] = new GUIContent ("URJ Henry S. Jacobs Camp");
		comboBoxList[156] = new GUIContent ("URJ Kutz Camp");
		comboBoxList[157] = new GUIContent ("URJ Olin-Sang-Ruby Union Institute (OSRUI)");
		comboBoxList[158] = new GUIContent ("Yachad Camp Programs");
		comboBoxList[159] = new GUIContent ("Yesh Shabbat");
		comboBoxList[160] = new GUIContent ("Yeshivas Hakayitz (Chicago)");
		comboBoxList[161] = new GUIContent ("Yeshivas Kayitz (Pittsburgh)");
		
		// Only the normal and hover states are set, so any other state keeps what new GUIStyle()
		// gave it.
		listStyle.normal.textColor = Color.white;	//text color when has not been selected
		// Resources.Load finds the asset by path under a Resources folder, and the as cast yields
		// null if nothing is found or the asset is not a Texture2D. Loading the same texture for
		// hover means hovering over an entry does not change its background.
		listStyle.normal.background = Resources.Load("camp_name_scroller_bg") as Texture2D;	//background when not selected
		listStyle.hover.background = Resources.Load("camp_name_scroller_bg") as Texture2D;	//background when selecting
		listStyle.padding.top = 0;	//space between text and border on top
		listStyle.padding.bottom = 0;	//space between text and border on bottom
		listStyle.alignment = TextAnchor.MiddleCenter;	//aligns on left, right, and dead center, in this case, dead center
		// As with the textures, a missing asset or one that is not a Font leaves null here.
		listStyle.font = Resources.Load("MetaPro") as Font;	//this project's font, in Resources
		listStyle.fontSize = 25;	//size of font
		// Every entry is drawn 60 units high regardless of its text, and the text is centred in
		// that height because the top and bottom padding are zero.
		listStyle.fixedHeight = 60f;
	}
	
	/// <summary>
	/// Runs on each GUI event, and each run writes the chosen entry's text to playercamp, even when
	/// it equals the stored value. PlayerPrefs keeps the change in memory and writes it to disk on
	/// PlayerPrefs.Save or when the application quits.
	/// </summary>
	private void OnGUI()
	{
		// List's return value indexes comboBoxList directly, so it has to lie between 0 and the
		// array length minus one: 0 to 161 on a first run, 0 to 162 once a camp is saved. The
		// rectangle spans x from 0 to Screen.width minus 50 and y from minus Screen.height up to
		// 0; on a 1080-pixel-tall screen that is y from -1080 to 0, ending at the top edge.
		int selectedItemIndex = comboBoxControl.GetSelectedItemIndex();
		//drop-down menu code
		//location is above the screen (not visible),
		//list of camps as specified above,
		//listStyle as specified above
		selectedItemIndex = comboBoxControl.List(new Rect(0, -Screen.height, Screen.width-50, Screen.height), "Select Camp", comboBoxList, listStyle);
		//after user selects a camp, it is immediately set to the playercamp string
		PlayerPrefs.SetString("playercamp",comboBoxList[selectedItemIndex].text);
	}
}
