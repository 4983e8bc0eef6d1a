/*
 * Builds a fixed catalogue of 164 display names as strings, held in one public list that every new
 * instance fills from scratch. Nothing is read from outside: the constructor adds each name in the
 * written order, so the list's order and contents are exactly what appears below. Callers create
 * an instance and then read or change the list field directly. There are no other members, so no
 * filtering, sorting or lookup happens here. Because each instance gets its own list, changes made
 * through one instance do not show up in another.
 */
using System.Collections.Generic;

/// <summary>
/// Has no base type and no methods beyond the constructor; its whole state is the one list, set up
/// completely before the constructor returns.
/// </summary>
public class TempHardcodedList{

    /// <summary>
    /// Public and not readonly, so any holder of the instance can add, remove or reorder entries or
    /// swap in a different list, and later readers see that change. After construction it holds the
    /// 164 names and stays non-null unless outside code assigns null.
    /// </summary>
    public List<string> list;

    /// <summary>
    /// Fills the list in a single pass with no checks; the names are constant literals, so every
    /// instance ends up with the same entries at the same indices.
    /// </summary>
    public TempHardcodedList(){
        // A new list per instance keeps instances independent; no starting capacity is given, so
        // the list grows as the adds run.
        list = new List<string>();
        // Add appends at the end, so this first entry is index 0 and each following line takes the
        // next index, ending with the last entry at index 163.
        list.Add("Adamah Adventures");
        list.Add("American Jewish Society for Service (AJSS)");
        list.Add("Bais Chana Jewish Un-Camp");
        list.Add("BBYO Summer Programs");
        list.Add("Berkshire Hills Eisenberg Camp");
        list.Add("BIMA at Brandeis University");
        // Punctuation varies between entries (apostrophes, hyphens, parentheses, commas, periods),
        // and the strings are stored exactly as written, with nothing trimmed or normalized.
        list.Add("B'nai B'rith Beber Camp");
        list.Add("B'nai Brith Camp (Manitoba)");
        list.Add("B'nai B'rith Camp (Oregon)");
        list.Add("B'nai B'rith Perlman Camp");
        list.Add("Camp Agudah Midwest");
        list.Add("Camp Agudah NY");
        list.Add("Camp Agudah-Toronto");
        list.Add("Camp Airy");
        list.Add("Camp Akiba");
        list.Add("Camp Alonim");
        list.Add("Camp Avoda");
        list.Add("Camp Barney Medintz");
        list.Add("Camp Bauercrest");
        list.Add("Camp BB-Riback");
        list.Add("Camp Be'chol Lashon");
        list.Add("Camp Ben Frankel");
        list.Add("Camp B'nai Brith of Montreal");
        list.Add("Camp B'nai Brith of Ottawa");
        list.Add("Camp Bnos Maarava");
        list.Add("Camp B'Yachad");
        list.Add("Camp Cabri");
        list.Add("Camp Chayolei Hamelech");
        list.Add("Camp Chomeish of New England");
        list.Add("Camp Daisy and Harry Stein (formerly known as Charles Pearlstein)");
        list.Add("Camp Darom (Baron Hirsch)");
        list.Add("Camp Dina");
        list.Add("Camp Dora Golding");
        list.Add("Camp Emunah Bnos Yaakov Yehudah");
        list.Add("Camp Gan Israel Florida");
        list.Add("Camp Gan Israel in the Poconos (Formerly CGI Bat-Mitzvah Experience)");
        list.Add("Camp Gan Israel Michigan");
        list.Add("Camp Gan Israel Montreal");
        list.Add("Camp Gan Israel New York");
        list.Add("Camp Gan Israel South Padre Island");
        list.Add("Camp Gan Israel Toronto");
        list.Add("Camp HASC (Hebrew Academy for Special Children)");
        list.Add("Camp Hatikvah");
        list.Add("Camp Henry Horner");
        list.Add("Camp Hess Kramer (Wilshire Boulevard Temple Camps)");
        list.Add("Camp Inc.");
        list.Add("Camp Interlaken JCC");
        list.Add("Camp JCA Shalom");
        list.Add("Camp JORI");
        list.Add("Camp JRF");
        list.Add("Camp Judaea");
        list.Add("Camp Kadimah");
        list.Add("Camp Kaylie");
        list.Add("Camp Kinder Ring");
        list.Add("Camp Kinderland");
        list.Add("Camp Kinneret-Biluim");
        list.Add("Camp Laurelwood");
        list.Add("Camp Livingston");
        list.Add("Camp L'man Achai");
        list.Add("Camp Louemma");
        list.Add("Camp Louise");
        // Some names differ only in the part in parentheses or a trailing word, so code that
        // matches names must compare whole strings, not prefixes.
        list.Add("Camp Massad (Manitoba)");
        list.Add("Camp Massad (Montreal)");
        list.Add("Camp Morasha");
        list.Add("Camp Moshava Ennismore");
        list.Add("Camp Moshava Indian Orchard");
        list.Add("Camp Moshava of Wild Rose, WI");
        list.Add("Camp Mountain Chai");
        list.Add("Camp Nageela East");
        list.Add("Camp Nageela Midwest");
        list.Add("Camp Nageela West");
        list.Add("Camp Nah-Jee-Wah (New Jersey Y Camps)");
        list.Add("Camp Nesher (New Jersey Y Camps)");
        list.Add("Camp Northland-B'nai Brith");
        list.Add("Camp Pardas Chanah");
        list.Add("Camp Pembroke");
        list.Add("Camp Poyntelle-Lewis Village");
        list.Add("Camp Ramah Darom");
        list.Add("Camp Ramah in California");
        list.Add("Camp Ramah in Canada");
        list.Add("Camp Ramah in New England");
        list.Add("Camp Ramah in the Berkshires");
        list.Add("Camp Ramah in the Poconos");
        list.Add("Camp Ramah in Wisconsin");
        list.Add("Camp Sabra");
        list.Add("Camp Seneca Lake");
        list.Add("Camp Shalom");
        list.Add("Camp Shomria (US)");
        list.Add("Camp Shomria Canada");
        list.Add("Camp Shoshanim (New Jersey Y Camps)");
        list.Add("Camp Simcha");
        list.Add("Camp Solelim");
        list.Add("Camp Solomon Schechter");
        list.Add("Camp Stone");
        list.Add("Camp Tawonga");
        list.Add("Camp Tel Noar");
        list.Add("Camp Tel Yehudah");
        list.Add("Camp Tevya");
        list.Add("Camp Wise");
        list.Add("Camp Yaldei");
        list.Add("Camp Yavneh");
        list.Add("Camp Yofi");
        list.Add("Camp Young Judaea");
        list.Add("Camp Young Judaea Midwest");
        list.Add("Camp Young Judaea Sprout Lake");
        list.Add("Camp Young Judaea Texas");
        list.Add("Camp Zeke");
        // No sort runs after these adds, so the list order is exactly the order of these lines; a
        // new name must be inserted where it should appear.
        list.Add("Capital Camps");
        list.Add("Cedar Lake Camp (New Jersey Y Camps)");
        list.Add("Chavayah Overnight Camp for Girls");
        list.Add("Eden Village Camp");
        list.Add("Emma Kaufmann Camp");
        list.Add("Etgar 36");
        list.Add("Gan Yisroel West");
        list.Add("Genesis at Brandeis University");
        list.Add("Gindling Hilltop Camp (Wilshire Boulevard Temple Camps)");
        list.Add("Golden Slipper Camp");
        list.Add("Habonim Dror Camp Galil");
        list.Add("Habonim Dror Camp Gesher");
        list.Add("Habonim Dror Camp Gilboa");
        list.Add("Habonim Dror Camp Miriam");
        list.Add("Habonim Dror Camp Moshava");
        list.Add("Habonim Dror Camp Na'aleh");
        list.Add("Habonim Dror Camp Tavor");
        list.Add("Harry Bronfman Y Country Camp");
        list.Add("Havurah");
        list.Add("Herzl Camp");
        list.Add("J Academy");
        list.Add("JCC Camp Chi");
        list.Add("JCC Camp Kingswood");
        list.Add("JCC Maccabi Sports Camp");
        list.Add("JCC Ranch Camp");
        list.Add("Jewish Girls Retreat");
        list.Add("Moshava Malibu");
        list.Add("NCSY Camp Sports");
        list.Add("Passport NYC at 92Y");
        list.Add("Pinemere Camp");
        list.Add("Ramah Outdoor Adventure");
        list.Add("Round Lake Camp (New Jersey Y Camps)");
        list.Add("Sephardic Adventure Camp");
        list.Add("Shwayder Camp");
        list.Add("Surprise Lake Camp");
        list.Add("Tamarack Camps");
        list.Add("Teen Age Camp (New Jersey Y Camps)");
        list.Add("TheZone");
        list.Add("URJ 6 Points Sci-Tech Academy");
        list.Add("URJ 6 Points Sports Academy");
        list.Add("URJ Camp Coleman");
        list.Add("URJ Camp George");
        list.Add("URJ Camp Harlam");
        list.Add("URJ Camp Kalsman");
        list.Add("URJ Camp Newman");
        list.Add("URJ Crane Lake Camp");
        list.Add("URJ Eisner Camp");
        list.Add("URJ Goldman Union Camp Institute (GUCI)");
        list.Add("URJ Greene Family Camp");
        list.Add("URJ Henry S. Jacobs Camp");
        list.Add("URJ Kutz Camp");
        list.Add("URJ Olin-Sang-Ruby Union Institute (OSRUI)");
        list.Add("USY on Wheels");
        list.Add("YACHAD Camp Programs");
        list.Add("Yesh Shabbat");
        list.Add("Yeshivas Hakayitz (Chicago)");
        // Last of the 164 entries; the constructor then returns with the list complete, with no
        // end marker or trailing empty string.
        list.Add("Yeshivas Kayitz (Pittsburgh)");
    }
}
