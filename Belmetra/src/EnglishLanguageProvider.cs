/*
 * Registers English terms by calling the inherited SetTerm once per entry in the constructor,
 * fetching each key and value by integer id through the Text helper, which wraps
 * ResourceStrings.Get. Most calls pass a key and a value. Some pass only a key, and some pass the
 * same string as both. A few keys are enum member names from OutlookOpenMode, TimeChoice and
 * StoreRestrictionMode. Several values are built by concatenating resource strings with
 * ApplicationBase.BASENAME or BASEWEBSITE when the constructor runs. GetLanguageCode ties the
 * whole set to LanguageCode.English, so callers pick this provider by that code rather than by
 * inspecting its terms.
 */
using Belmetra;
using Belmetra.Search;

/// <summary>
/// Sealed, so the full set of English terms is fixed by this one constructor and no subclass can
/// add to it or reorder it; every new instance repeats all the SetTerm calls and every string
/// lookup.
/// </summary>
public sealed class EnglishLanguageProvider : LanguageProvider
{
    /// <summary>
    /// Thin wrapper that forwards the id unchanged to ResourceStrings.Get and returns its result;
    /// nothing is cached here, so an id used several times below, as many value ids are, is looked
    /// up once per use.
    /// </summary>
    private static string Text(int id)
    {
        return ResourceStrings.Get(id);
    }

    /// <summary>
    /// All work happens at construction: every key and value string is fetched and every
    /// concatenated value is built before the instance is returned, so later changes to
    /// ApplicationBase.BASENAME or BASEWEBSITE do not reach terms already set; because some keys
    /// are passed more than once, the order of these calls is part of the result.
    /// </summary>
    public EnglishLanguageProvider()
    {
        // Key and value come from the same id, so this term is paired with its own text; the same
        // identity pattern recurs for a handful of other ids further down and at the very end.
        SetTerm(Text(-2120054818), Text(-2120054818));
        // Typical two-argument form: the first Text call gives the key and the second gives the
        // text paired with it; both ids are resolved independently, so changing one resource
        // string affects only its own side.
        SetTerm(Text(-2120081351), Text(-2120025677));
        SetTerm(Text(-2120081391), Text(-2120025682));
        SetTerm(Text(-2120081397), Text(-2120085972));
        SetTerm(Text(-2120080926), Text(-2120025722));
        SetTerm(Text(-2120049642), Text(-2120025742));
        SetTerm(Text(-2120049650), Text(-2120049650));
        SetTerm(Text(-2120053163), Text(-2120025762));
        SetTerm(Text(-2120053093), Text(-2120025817));
        SetTerm(Text(-2120049320), Text(-2120025128));
        SetTerm(Text(-2120025142), Text(-2120025171));
        // The value id used here is passed again as the value for a different key a few calls
        // below, so those two keys share one text and editing that resource string changes both.
        SetTerm(Text(-2120025214), Text(-2120073807));
        SetTerm(Text(-2120025241), Text(-2120025255));
        SetTerm(Text(-2120075177), Text(-2120025016));
        SetTerm(Text(-2120075117), Text(-2120025055));
        // Same value id as the earlier key above, giving two distinct keys one shared text.
        SetTerm(Text(-2120024574), Text(-2120073807));
        // Single-argument form: only a key is supplied, and no value appears in this class, so
        // whatever text goes with it is decided by the one-argument SetTerm overload on the base
        // class.
        SetTerm(Text(-2120024091));
        // This id is passed alone again later in the constructor, so the same key goes through the
        // one-argument SetTerm twice.
        SetTerm(Text(-2120024251));
        // Passed alone here, but the same id also serves as the value for many later keys and is
        // set as both key and value near the end, so one resource string feeds all of those terms.
        SetTerm(Text(-2120059317));
        SetTerm(Text(-2120047083));
        SetTerm(Text(-2120024267), Text(-2120024304));
        SetTerm(Text(-2120027910), Text(-2120027943));
        SetTerm(Text(-2120027777));
        SetTerm(Text(-2120080698), Text(-2120088848));
        SetTerm(Text(-2120079891), Text(-2120027809));
        SetTerm(Text(-2120027829));
        SetTerm(Text(-2120027868));
        SetTerm(Text(-2120027864));
        SetTerm(Text(-2120027876));
        SetTerm(Text(-2120027903));
        SetTerm(Text(-2120027404));
        SetTerm(Text(-2120027397));
        SetTerm(Text(-2120027435));
        SetTerm(Text(-2120027452));
        SetTerm(Text(-2120027448));
        // Set alone here; the same id reappears later as the value paired with another key.
        SetTerm(Text(-2120049608));
        // This key is passed again much further down with a different value id, so it is
        // registered twice; which text it ends with depends on how SetTerm treats a repeated key,
        // so keep the relative order of the two calls in mind when moving either one.
        SetTerm(Text(-2120079737), Text(-2120089446));
        SetTerm(Text(-2120027461), Text(-2120027493));
        SetTerm(Text(-2120027597), Text(-2120027613));
        // This id goes through the one-argument SetTerm here and again a few calls below.
        SetTerm(Text(-2120048092));
        SetTerm(Text(-2120044884));
        SetTerm(Text(-2120027631), Text(-2120027641));
        // First of many calls that pair a key with the id that was set alone above; every key
        // given this value shares that one text.
        SetTerm(Text(-2120027637), Text(-2120059317));
        // Repeats the one-argument registration of a key already passed a few calls above.
        SetTerm(Text(-2120048092));
        SetTerm(Text(-2120047499));
        // Second single-argument call with the same id as one near the top of the constructor.
        SetTerm(Text(-2120024251));
        SetTerm(Text(-2120045579));
        SetTerm(Text(-2120027142), Text(-2120027183));
        SetTerm(Text(-2120027259), Text(-2120027268));
        SetTerm(Text(-2120027366), Text(-2120026886));
        SetTerm(Text(-2120027018), Text(-2120027050));
        SetTerm(Text(-2120027109), Text(-2120026644));
        SetTerm(Text(-2120026855), Text(-2120026396));
        SetTerm(Text(-2120026578), Text(-2120026620));
        SetTerm(Text(-2120026114), Text(-2120026156));
        SetTerm(Text(-2120026188), Text(-2120026197));
        SetTerm(Text(-2120026249), Text(-2120026282));
        SetTerm(Text(-2120026317), Text(-2120026341));
        SetTerm(Text(-2120029954), Text(-2120029992));
        SetTerm(Text(-2120030027), Text(-2120030047));
        SetTerm(Text(-2120030068), Text(-2120030098));
        // This value id and the one in the next call are the same, so these two keys resolve to
        // the same text.
        SetTerm(Text(-2120030129), Text(-2120030170));
        SetTerm(Text(-2120029715), Text(-2120030170));
        SetTerm(Text(-2120029756), Text(-2120029775));
        SetTerm(Text(-2120029551), Text(-2120029579));
        SetTerm(Text(-2120079214), Text(-2120029623));
        SetTerm(Text(-2120077687));
        SetTerm(Text(-2120029674));
        SetTerm(Text(-2120029687), Text(-2120029210));
        SetTerm(Text(-2120079504), Text(-2120029268));
        SetTerm(Text(-2120029304), Text(-2120029330));
        SetTerm(Text(-2120076545), Text(-2120057757));
        SetTerm(Text(-2120076589), Text(-2120029362));
        // Start of a run of single-argument keys; several of these ids (for example -2120074091,
        // -2120074033, -2120072903 and -2120074360) are later reused as values for other keys or,
        // for the first, as an identity pair.
        SetTerm(Text(-2120074091));
        SetTerm(Text(-2120074033));
        SetTerm(Text(-2120072903));
        SetTerm(Text(-2120074389));
        SetTerm(Text(-2120074360));
        SetTerm(Text(-2120074302));
        SetTerm(Text(-2120074323));
        SetTerm(Text(-2120074435));
        SetTerm(Text(-2120029422));
        // Shares its value id with the key two calls below, so both keys show the same text.
        SetTerm(Text(-2120028953), Text(-2120028962));
        SetTerm(Text(-2120029050));
        SetTerm(Text(-2120029116), Text(-2120028962));
        SetTerm(Text(-2120078124));
        SetTerm(Text(-2120080734), Text(-2120085671));
        // Keys here are enum member names rather than resource strings:
        // OutlookOpenMode.OutlookOpenModeAsk.ToString() gives "OutlookOpenModeAsk", so renaming an
        // enum member changes the key and stops it matching this entry.
        SetTerm(OutlookOpenMode.OutlookOpenModeAsk.ToString(), Text(-2120029121));
        SetTerm(OutlookOpenMode.OutlookOpenModeAlways.ToString(), Text(-2120029163));
        SetTerm(OutlookOpenMode.OutlookOpenModeNever.ToString(), Text(-2120028683));
        // Back to resource-string keys after the three enum-named ones above.
        SetTerm(Text(-2120079181), Text(-2120028698));
        SetTerm(Text(-2120028735));
        SetTerm(Text(-2120028740));
        SetTerm(Text(-2120028808));
        SetTerm(Text(-2120028822));
        SetTerm(Text(-2120028857));
        SetTerm(Text(-2120028865));
        SetTerm(Text(-2120028881), Text(-2120028910));
        SetTerm(Text(-2120028481), Text(-2120028510));
        SetTerm(Text(-2120028607), Text(-2120028617));
        SetTerm(Text(-2120028660), Text(-2120028164));
        SetTerm(Text(-2120028233));
        SetTerm(Text(-2120028264), Text(-2120081926));
        // TimeChoice members become keys by name, for example TimeChoice.Everytime.ToString()
        // gives "Everytime"; each member is paired with its own resource text.
        SetTerm(TimeChoice.Everytime.ToString(), Text(-2120028280));
        SetTerm(TimeChoice.Today.ToString(), Text(-2120028290));
        SetTerm(TimeChoice.ThisMonth.ToString(), Text(-2120028318));
        SetTerm(TimeChoice.ThisWeek.ToString(), Text(-2120028333));
        SetTerm(TimeChoice.ThisYear.ToString(), Text(-2120028349));
        // The keys that follow reuse the same value ids as the TimeChoice entries above: the next
        // four calls pair with the texts given to Today, ThisWeek, ThisMonth and ThisYear, in that
        // order.
        SetTerm(Text(-2120079589), Text(-2120028365));
        SetTerm(Text(-2120083210), Text(-2120028290));
        SetTerm(Text(-2120083227), Text(-2120028333));
        SetTerm(Text(-2120083241), Text(-2120028318));
        SetTerm(Text(-2120083262), Text(-2120028349));
        // Unlike the four before it, this key gets a value id not shared with any TimeChoice
        // member.
        SetTerm(Text(-2120083268), Text(-2120028381));

        // StoreRestrictionMode members All, Local, Shared and Server become keys by their names,
        // each with its own resource text.
        SetTerm(StoreRestrictionMode.All.ToString(), Text(-2120028412));
        SetTerm(StoreRestrictionMode.Local.ToString(), Text(-2120032009));
        SetTerm(StoreRestrictionMode.Shared.ToString(), Text(-2120032020));
        SetTerm(StoreRestrictionMode.Server.ToString(), Text(-2120032038));

        // In this group several values reuse ids that were set alone as keys near the top (for
        // example -2120027397, -2120027435, -2120027448 and -2120027864), so one resource string
        // is both a bare key there and the text for another key here.
        SetTerm(Text(-2120082060), Text(-2120032080));
        SetTerm(Text(-2120082077), Text(-2120032095));
        SetTerm(Text(-2120082084), Text(-2120027397));
        SetTerm(Text(-2120082124), Text(-2120027435));
        SetTerm(Text(-2120082144), Text(-2120027448));
        SetTerm(Text(-2120082152), Text(-2120032107));
        SetTerm(Text(-2120082167), Text(-2120027864));
        // Each of these keys takes a distinct value id, unlike the shared values in the group just
        // above.
        SetTerm(Text(-2120079429), Text(-2120032103));
        SetTerm(Text(-2120079470), Text(-2120032136));
        SetTerm(Text(-2120079421), Text(-2120032188));
        SetTerm(Text(-2120079404), Text(-2120032194));
        SetTerm(Text(-2120079524), Text(-2120032240));
        SetTerm(Text(-2120079562), Text(-2120031752));
        SetTerm(Text(-2120079581), Text(-2120031782));
        SetTerm(Text(-2120031836), Text(-2120031845));
        SetTerm(Text(-2120031887), Text(-2120031920));
        SetTerm(Text(-2120031923), Text(-2120031956));
        // The value id here matches the value of an earlier key, so both share one text.
        SetTerm(Text(-2120031970), Text(-2120081926));
        SetTerm(Text(-2120031992), Text(-2120089385));
        // Another run of single-argument keys; their paired text, if any, comes from the
        // one-argument SetTerm overload.
        SetTerm(Text(-2120031516));
        SetTerm(Text(-2120031548));
        SetTerm(Text(-2120031595));
        SetTerm(Text(-2120081965));
        SetTerm(Text(-2120031613), Text(-2120031624));
        SetTerm(Text(-2120031664));
        SetTerm(Text(-2120031689));
        SetTerm(Text(-2120031717), Text(-2120031247));
        SetTerm(Text(-2120031254));
        SetTerm(Text(-2120031281));
        SetTerm(Text(-2120031337));
        SetTerm(Text(-2120082640));
        // Set alone here; the same id is used later as the value for two different keys.
        SetTerm(Text(-2120082497));
        SetTerm(Text(-2120082589));
        SetTerm(Text(-2120031392));
        SetTerm(Text(-2120031394));
        SetTerm(Text(-2120031421));
        SetTerm(Text(-2120031426));
        SetTerm(Text(-2120031483));
        SetTerm(Text(-2120030987));
        // Single-argument key whose id matches no value id used elsewhere in this constructor.
        SetTerm(Text(-2120047571));
        SetTerm(Text(-2120031038));
        SetTerm(Text(-2120031083));
        SetTerm(Text(-2120031132));
        // This id is passed alone again two calls below, with an unrelated key in between.
        SetTerm(Text(-2120031166));
        SetTerm(Text(-2120031173));
        // Repeat of the single-argument key set two calls above.
        SetTerm(Text(-2120031166));
        SetTerm(Text(-2120030735));
        SetTerm(Text(-2120030767));
        SetTerm(Text(-2120030797));
        SetTerm(Text(-2120030842));
        SetTerm(Text(-2120030869));
        SetTerm(Text(-2120030899));
        SetTerm(Text(-2120078030));
        SetTerm(Text(-2120077582));
        SetTerm(Text(-2120044671));
        SetTerm(Text(-2120030948));
        SetTerm(Text(-2120078481));
        // In this group a few value ids are shared by several keys: -2120030552 by three,
        // -2120030624 by two, and -2120030596 by four, so editing one of those resources changes
        // every key that uses it.
        SetTerm(Text(-2120030468), Text(-2120030483));
        SetTerm(Text(-2120070124), Text(-2120030510));
        SetTerm(Text(-2120030544), Text(-2120030552));
        SetTerm(Text(-2120030565), Text(-2120030596));
        SetTerm(Text(-2120076920), Text(-2120030552));
        SetTerm(Text(-2120076972), Text(-2120030624));
        SetTerm(Text(-2120030666), Text(-2120030678));
        SetTerm(Text(-2120030210), Text(-2120030552));
        SetTerm(Text(-2120080576), Text(-2120030624));
        SetTerm(Text(-2120030254), Text(-2120030285));
        SetTerm(Text(-2120030316), Text(-2120030347));
        SetTerm(Text(-2120077005), Text(-2120030596));
        SetTerm(Text(-2120077028), Text(-2120030356));
        SetTerm(Text(-2120080598), Text(-2120030596));
        SetTerm(Text(-2120030387), Text(-2120030596));
        SetTerm(Text(-2120030427), Text(-2120030435));
        // The next two calls map a key to itself; the first of them reuses an id that was already
        // set alone earlier, now with an explicit value equal to the key.
        SetTerm(Text(-2120034091), Text(-2120034107));
        SetTerm(Text(-2120074091), Text(-2120074091));
        SetTerm(Text(-2120080630), Text(-2120080630));
        // First value built by concatenation: resource prefix, then ApplicationBase.BASENAME, then
        // resource suffix, evaluated once here. If BASENAME were null, C# string + treats it as
        // empty, so with prefix "A", suffix "B" and null BASENAME the value would be "AB", never
        // null.
        SetTerm(Text(-2120034120), Text(-2120034155) + ApplicationBase.BASENAME + Text(-2120034178));
        SetTerm(Text(-2120034301), Text(-2120033798) + ApplicationBase.BASENAME + Text(-2120033810));
        SetTerm(Text(-2120034021), ApplicationBase.BASENAME + Text(-2120033544));
        // BASENAME appears twice in this value: it starts the string and is repeated between two
        // resource pieces, so the name shows up in both places of the final text.
        SetTerm(Text(-2120033584), ApplicationBase.BASENAME + Text(-2120033615) + ApplicationBase.BASENAME + Text(-2120033450));
        SetTerm(Text(-2120033468), Text(-2120033484) + ApplicationBase.BASENAME + Text(-2120033480));
        SetTerm(Text(-2120069877), ApplicationBase.BASENAME + Text(-2120033508) + ApplicationBase.BASENAME + Text(-2120033044));
        SetTerm(Text(-2120069418), ApplicationBase.BASENAME + Text(-2120033118));
        // In this stretch pairs of keys share values: -2120033156, -2120033215 (three keys),
        // -2120032842 and -2120032934 each appear for more than one key.
        SetTerm(Text(-2120033127), Text(-2120033156));
        SetTerm(Text(-2120033169), Text(-2120033215));
        // Reuses the value id given to TimeChoice.Today above, so this key shows the same text.
        SetTerm(Text(-2120033229), Text(-2120028290));
        SetTerm(Text(-2120033240), Text(-2120033275));
        SetTerm(Text(-2120032786), Text(-2120033215));
        SetTerm(Text(-2120032806), Text(-2120032842));
        SetTerm(Text(-2120032891), Text(-2120032910));
        SetTerm(Text(-2120032915), Text(-2120032934));
        SetTerm(Text(-2120032982), Text(-2120033215));
        SetTerm(Text(-2120033009), Text(-2120032842));
        SetTerm(Text(-2120032540), Text(-2120033156));
        SetTerm(Text(-2120032550), Text(-2120032934));
        // This exact key and value pair is passed to SetTerm again near the end of the
        // constructor, so the same pair is registered twice.
        SetTerm(Text(-2120060177), Text(-2120032581));
        SetTerm(Text(-2120032594), Text(-2120032640));
        SetTerm(Text(-2120032698), Text(-2120032709));
        SetTerm(Text(-2120032738), Text(-2120032260));
        SetTerm(Text(-2120032304), Text(-2120032311));
        SetTerm(Text(-2120032362), Text(-2120032376));
        SetTerm(Text(-2120046849), Text(-2120032404));
        SetTerm(Text(-2120032477), Text(-2120032483));
        SetTerm(Text(-2120036110), Text(-2120036115));
        SetTerm(Text(-2120036135), Text(-2120036175));
        SetTerm(Text(-2120036178), Text(-2120036199) + ApplicationBase.BASENAME + Text(-2120036233));
        SetTerm(Text(-2120063132), Text(-2120036254));
        SetTerm(Text(-2120036348), Text(-2120035841));
        SetTerm(Text(-2120035898), Text(-2120035910));
        SetTerm(Text(-2120050509), Text(-2120035979));
        SetTerm(Text(-2120050517), Text(-2120036013));
        SetTerm(Text(-2120050545), Text(-2120036033));
        SetTerm(Text(-2120036081), Text(-2120035602));
        SetTerm(Text(-2120035637), Text(-2120035665));
        SetTerm(Text(-2120035798), Text(-2120035840));
        // The next two calls are identity pairs, mapping each key to its own text.
        SetTerm(Text(-2120045016), Text(-2120045016));
        SetTerm(Text(-2120044921), Text(-2120044921));
        SetTerm(Text(-2120035335), Text(-2120035370));
        SetTerm(Text(-2120050355), Text(-2120035414));
        SetTerm(Text(-2120046677), Text(-2120035454));
        SetTerm(Text(-2120035463), Text(-2120035501));
        SetTerm(Text(-2120035546), Text(-2120035541));
        SetTerm(Text(-2120035581), Text(-2120035077));
        SetTerm(Text(-2120035121), Text(-2120035149));
        SetTerm(Text(-2120045709), Text(-2120045903));
        SetTerm(Text(-2120046315), Text(-2120035168));
        // Name-bearing values here and below are built the same way as the first concatenated
        // value; ordering of the + operands decides where BASENAME lands in the text.
        SetTerm(Text(-2120035172), Text(-2120035192) + ApplicationBase.BASENAME + Text(-2120035213));
        SetTerm(Text(-2120035231), ApplicationBase.BASENAME + Text(-2120035246));
        SetTerm(Text(-2120045672), Text(-2120045948));
        SetTerm(Text(-2120045589), Text(-2120046215));
        SetTerm(Text(-2120045625), Text(-2120046177));
        SetTerm(Text(-2120045650), Text(-2120046172));
        SetTerm(Text(-2120045635), Text(-2120035255));
        SetTerm(Text(-2120035269), Text(-2120045903));
        SetTerm(Text(-2120035312), Text(-2120034828));
        SetTerm(Text(-2120034861), Text(-2120034891));
        SetTerm(Text(-2120034928), Text(-2120034956));
        SetTerm(Text(-2120034965), Text(-2120034982));
        SetTerm(Text(-2120035024), Text(-2120035043));
        SetTerm(Text(-2120045423), Text(-2120034589));
        SetTerm(Text(-2120048330), Text(-2120034613));
        SetTerm(Text(-2120059164), Text(-2120034657));
        SetTerm(Text(-2120034690), Text(-2120034732));
        // BASENAME is inserted twice between three resource pieces; the middle piece, id
        // -2120034349, is shared with the next key, so both texts have the same wording between
        // the two names.
        SetTerm(Text(-2120034728), Text(-2120034742) + ApplicationBase.BASENAME + Text(-2120034349) + ApplicationBase.BASENAME + Text(-2120034379));
        SetTerm(Text(-2120034448), Text(-2120034462) + ApplicationBase.BASENAME + Text(-2120034349) + ApplicationBase.BASENAME + Text(-2120034549));
        SetTerm(Text(-2120038218), Text(-2120038250) + ApplicationBase.BASENAME + Text(-2120038397));
        SetTerm(Text(-2120037956), Text(-2120037974));
        SetTerm(Text(-2120038009), Text(-2120038029) + ApplicationBase.BASENAME + Text(-2120038087) + ApplicationBase.BASENAME + Text(-2120037704));
        SetTerm(Text(-2120037502), Text(-2120037527));
        SetTerm(Text(-2120037612), Text(-2120037624));
        SetTerm(Text(-2120037155), Text(-2120037194));
        SetTerm(Text(-2120037229), Text(-2120037238));
        SetTerm(Text(-2120049353), Text(-2120037270));
        // The value id in this stretch differs per key, and the last of these four reuses a value
        // that appears again later for another key.
        SetTerm(Text(-2120025988), Text(-2120037301));
        SetTerm(Text(-2120026026), Text(-2120037339));
        SetTerm(Text(-2120026064), Text(-2120037350));
        SetTerm(Text(-2120026096), Text(-2120025625));
        SetTerm(Text(-2120036867), Text(-2120036907));
        SetTerm(Text(-2120065281), Text(-2120036926) + ApplicationBase.BASENAME + Text(-2120036966));
        SetTerm(Text(-2120068370), Text(-2120036618) + ApplicationBase.BASENAME + Text(-2120036719));
        SetTerm(Text(-2120036362), Text(-2120036396));
        SetTerm(Text(-2120036425), Text(-2120036434));
        SetTerm(Text(-2120036454), Text(-2120036487));
        SetTerm(Text(-2120036535), Text(-2120036576));
        // Plain key-to-text pairs with no shared ids in this run, so each key can be edited
        // independently of the others.
        SetTerm(Text(-2120036582), Text(-2120040199));
        SetTerm(Text(-2120040277), Text(-2120040308));
        SetTerm(Text(-2120040347), Text(-2120040377));
        SetTerm(Text(-2120040435), Text(-2120039956));
        SetTerm(Text(-2120040012), Text(-2120040022));
        SetTerm(Text(-2120068634), Text(-2120040119));
        SetTerm(Text(-2120040170), Text(-2120039691));
        SetTerm(Text(-2120068666), ApplicationBase.BASENAME + Text(-2120039722));
        SetTerm(Text(-2120039819), Text(-2120039827));
        SetTerm(Text(-2120039881), Text(-2120039915));
        SetTerm(Text(-2120039453), Text(-2120039475));
        SetTerm(Text(-2120039508), Text(-2120039551));
        SetTerm(Text(-2120039593), Text(-2120039627));
        SetTerm(Text(-2120039656), Text(-2120039178));
        SetTerm(Text(-2120039318), Text(-2120039371));
        SetTerm(Text(-2120039392), Text(-2120039393));
        SetTerm(Text(-2120038921), Text(-2120038941));
        SetTerm(Text(-2120038969), Text(-2120038977));
        // Several keys from here on take value ids that are also used elsewhere in the
        // constructor, for example -2120086978 and -2120086511, the latter shared by the next two
        // keys.
        SetTerm(Text(-2120080508), Text(-2120086978));
        SetTerm(Text(-2120039015), Text(-2120086511));
        SetTerm(Text(-2120039054), Text(-2120086511));
        SetTerm(Text(-2120080742), Text(-2120086856));
        SetTerm(Text(-2120039086), Text(-2120039119));
        SetTerm(Text(-2120080770), Text(-2120039129));
        SetTerm(Text(-2120080806), Text(-2120039140));
        SetTerm(Text(-2120080858), Text(-2120084045));
        SetTerm(Text(-2120080892), Text(-2120086556));
        SetTerm(Text(-2120080410), Text(-2120079186));
        SetTerm(Text(-2120080421), Text(-2120039159));
        SetTerm(Text(-2120080475), Text(-2120083726));
        SetTerm(Text(-2120080539), Text(-2120086877));
        SetTerm(Text(-2120038684), Text(-2120038707));
        SetTerm(Text(-2120038752), Text(-2120038770));
        SetTerm(Text(-2120038812), Text(-2120038844));
        SetTerm(Text(-2120038876), Text(-2120038908));
        SetTerm(Text(-2120038425), Text(-2120038451));
        SetTerm(Text(-2120038482), Text(-2120038514));
        SetTerm(Text(-2120038550), Text(-2120038561));
        SetTerm(Text(-2120038590), Text(-2120038608));
        SetTerm(Text(-2120038620), Text(-2120038616));
        SetTerm(Text(-2120038638), Text(-2120038644));
        // This group pairs new keys with ids that were registered alone near the top (-2120027868,
        // -2120027404, -2120027903, -2120027864, -2120027448, -2120027452), so those strings serve
        // both as bare keys and as texts here.
        SetTerm(Text(-2120009474), Text(-2120027868));
        SetTerm(Text(-2120009492), Text(-2120027404));
        SetTerm(Text(-2120009507), Text(-2120027903));
        SetTerm(Text(-2120009534), Text(-2120027864));
        SetTerm(Text(-2120009552), Text(-2120027448));
        SetTerm(Text(-2120009556), Text(-2120027452));
        // Only the first two calls in this block are ordinary pairs; the calls that follow switch
        // to identity mappings.
        SetTerm(Text(-2120009582), Text(-2120009592));
        SetTerm(Text(-2120009602), Text(-2120009646));
        // Seven consecutive identity pairs: each key is mapped to its own text, so the looked-up
        // text is the key string itself.
        SetTerm(Text(-2120009228), Text(-2120009228));
        SetTerm(Text(-2120009223), Text(-2120009223));
        SetTerm(Text(-2120009233), Text(-2120009233));
        SetTerm(Text(-2120009249), Text(-2120009249));
        SetTerm(Text(-2120009266), Text(-2120009266));
        SetTerm(Text(-2120009293), Text(-2120009293));
        SetTerm(Text(-2120009310), Text(-2120009310));
        SetTerm(Text(-2120009321), Text(-2120009330));
        // The value id here is used as a key much further down, so the same resource string is
        // both a text here and a key there.
        SetTerm(Text(-2120009351), Text(-2120009392));
        SetTerm(Text(-2120009381), Text(-2120009412));
        SetTerm(Text(-2120009439), Text(-2120009447));
        SetTerm(Text(-2120009459), Text(-2120008986));
        SetTerm(Text(-2120009003), Text(-2120009013));
        SetTerm(Text(-2120009053), Text(-2120009074));
        SetTerm(Text(-2120009115), Text(-2120009122));
        SetTerm(Text(-2120009166), Text(-2120009175));
        SetTerm(Text(-2120009205), Text(-2120008724));
        // BASENAME is appended after a single resource prefix with no suffix; the same
        // prefix-plus-name value is built for two more keys later.
        SetTerm(Text(-2120052968), Text(-2120008776) + ApplicationBase.BASENAME);
        SetTerm(Text(-2120008792), Text(-2120008831));
        SetTerm(Text(-2120008837), Text(-2120008871));
        SetTerm(Text(-2120008465), Text(-2120008501));
        SetTerm(Text(-2120008532), Text(-2120008566));
        SetTerm(Text(-2120008608), Text(-2120008629));
        SetTerm(Text(-2120008681), Text(-2120008218));
        SetTerm(Text(-2120008243), Text(-2120008298));
        SetTerm(Text(-2120008305), Text(-2120008364));
        SetTerm(Text(-2120008374), Text(-2120008429));
        SetTerm(Text(-2120008433), Text(-2120007980));
        SetTerm(Text(-2120007991), Text(-2120089134));
        SetTerm(Text(-2120008022), Text(-2120008074));
        SetTerm(Text(-2120008082), Text(-2120008138));
        SetTerm(Text(-2120008147), Text(-2120007689));
        SetTerm(Text(-2120007712), Text(-2120007759));
        SetTerm(Text(-2120007791), Text(-2120007836));
        SetTerm(Text(-2120007850), Text(-2120007876));
        SetTerm(Text(-2120007904), Text(-2120007927));
        // Ordinary key-to-text pairs; none of these values include the application name.
        SetTerm(Text(-2120011541), Text(-2120011588));
        SetTerm(Text(-2120073326), Text(-2120011619));
        SetTerm(Text(-2120011636), Text(-2120011667));
        // BASENAME starts the value and one resource suffix follows it.
        SetTerm(Text(-2120011774), ApplicationBase.BASENAME + Text(-2120011292));
        SetTerm(Text(-2120062381), Text(-2120011340) + ApplicationBase.BASENAME + Text(-2120011421));
        // This value and the next share the same resource prefix, id -2120011461, before the first
        // BASENAME, so the two texts begin identically and differ only after it.
        SetTerm(Text(-2120011450), Text(-2120011461) + ApplicationBase.BASENAME + Text(-2120011493) + ApplicationBase.BASENAME + Text(-2120011036));
        SetTerm(Text(-2120011056), Text(-2120011461) + ApplicationBase.BASENAME + Text(-2120011064) + ApplicationBase.BASENAME + Text(-2120011101));
        // The prefix id here, -2120011154, is shared with another name-bearing value a few calls
        // below.
        SetTerm(Text(-2120011126), Text(-2120011154) + ApplicationBase.BASENAME + Text(-2120011183));
        // The trailing id -2120078425 closes several concatenated values in this constructor, so
        // editing that one resource changes the end of every one of them.
        SetTerm(Text(-2120011212), ApplicationBase.BASENAME + Text(-2120011236) + ApplicationBase.BASENAME + Text(-2120078425));
        SetTerm(Text(-2120010889), Text(-2120010912) + ApplicationBase.BASENAME + Text(-2120010940) + ApplicationBase.BASENAME + Text(-2120010992));
        SetTerm(Text(-2120010505), Text(-2120010520));
        SetTerm(Text(-2120010558), Text(-2120010589));
        SetTerm(Text(-2120010611), Text(-2120010642) + ApplicationBase.BASENAME);
        SetTerm(Text(-2120010671), Text(-2120011154) + ApplicationBase.BASENAME + Text(-2120010703));
        SetTerm(Text(-2120010718), Text(-2120010745) + ApplicationBase.BASENAME + Text(-2120010256));
        // The next two calls reuse value ids that recur across the constructor (-2120089385 and
        // -2120087186), each shared with several other keys.
        SetTerm(Text(-2120080163), Text(-2120089385));
        SetTerm(Text(-2120080207), Text(-2120087186));
        SetTerm(Text(-2120010267), Text(-2120010276) + ApplicationBase.BASENAME + Text(-2120010296));
        SetTerm(Text(-2120056796), Text(-2120010370) + ApplicationBase.BASENAME + Text(-2120010424));
        SetTerm(Text(-2120080075), Text(-2120086284));
        SetTerm(Text(-2120080106), Text(-2120086681));
        SetTerm(Text(-2120079630), Text(-2120086389));
        SetTerm(Text(-2120079649), Text(-2120086361));
        // Identity pair; the same id is used later as the value for two other keys.
        SetTerm(Text(-2120010454), Text(-2120010454));
        SetTerm(Text(-2120010465), Text(-2120010481));
        SetTerm(Text(-2120009992), Text(-2120010018));
        SetTerm(Text(-2120010033), Text(-2120010074));
        SetTerm(Text(-2120010071), Text(-2120010100));
        SetTerm(Text(-2120010116), Text(-2120010156));
        SetTerm(Text(-2120010152), Text(-2120010166));
        SetTerm(Text(-2120010189), Text(-2120010193));
        SetTerm(Text(-2120010222), Text(-2120010225));
        // The value id here was already used for an earlier key near the top.
        SetTerm(Text(-2120009760), Text(-2120027613));
        SetTerm(Text(-2120009764), Text(-2120009804));
        SetTerm(Text(-2120009817), Text(-2120009826));
        SetTerm(Text(-2120009854), Text(-2120009883));
        SetTerm(Text(-2120009898), Text(-2120009906));
        // The values in this run are mostly ids shared with other keys in the constructor, for
        // instance -2120086681, which also serves an earlier key.
        SetTerm(Text(-2120080235), Text(-2120086101));
        SetTerm(Text(-2120080248), Text(-2120085778));
        SetTerm(Text(-2120080275), Text(-2120085852));
        SetTerm(Text(-2120080305), Text(-2120009933));
        SetTerm(Text(-2120079911), Text(-2120086618));
        SetTerm(Text(-2120079946), Text(-2120086649));
        SetTerm(Text(-2120079954), Text(-2120009961));
        SetTerm(Text(-2120079986), Text(-2120086740));
        SetTerm(Text(-2120080027), Text(-2120086681));
        SetTerm(Text(-2120080047), Text(-2120086717));
        SetTerm(Text(-2120009976), Text(-2120013594));
        SetTerm(Text(-2120013611), Text(-2120013646));
        SetTerm(Text(-2120079706), Text(-2120086054));
        SetTerm(Text(-2120013668), Text(-2120013702));
        SetTerm(Text(-2120013759), Text(-2120013786));
        // Shares its value id with an earlier key and with another key further down.
        SetTerm(Text(-2120013783), Text(-2120034732));
        SetTerm(Text(-2120013809), Text(-2120013330));
        // Name-bearing value built as prefix, BASENAME, suffix.
        SetTerm(Text(-2120013346), Text(-2120013383) + ApplicationBase.BASENAME + Text(-2120013444));
        SetTerm(Text(-2120013464), Text(-2120013494));
        SetTerm(Text(-2120013552), Text(-2120013068));
        SetTerm(Text(-2120013081), Text(-2120013102));
        SetTerm(Text(-2120013107), Text(-2120013168));
        SetTerm(Text(-2120013190), Text(-2120013221));
        SetTerm(Text(-2120013258), Text(-2120013279));
        SetTerm(Text(-2120012808), Text(-2120012843));
        SetTerm(Text(-2120012882), Text(-2120012925));
        // Another key paired with the widely shared value id that was also set alone near the top.
        SetTerm(Text(-2120012972), Text(-2120059317));
        SetTerm(Text(-2120012988), Text(-2120086156));
        SetTerm(Text(-2120012982), Text(-2120013000));
        SetTerm(Text(-2120013021), Text(-2120013037));
        SetTerm(Text(-2120013056), Text(-2120012571) + ApplicationBase.BASENAME + Text(-2120012590));
        // Uses ApplicationBase.BASEWEBSITE instead of BASENAME, wrapped between a prefix and the
        // shared trailing id; the website string is read once, at construction.
        SetTerm(Text(-2120012622), Text(-2120012656) + ApplicationBase.BASEWEBSITE + Text(-2120078425));
        // Same composition as an earlier key: the same prefix followed directly by BASENAME.
        SetTerm(Text(-2120012697), Text(-2120008776) + ApplicationBase.BASENAME);
        SetTerm(Text(-2120012710), Text(-2120012741));
        SetTerm(Text(-2120012339), Text(-2120012381) + ApplicationBase.BASENAME + Text(-2120012393));
        SetTerm(Text(-2120012529), Text(-2120012051));
        SetTerm(Text(-2120012083), Text(-2120012144));
        SetTerm(Text(-2120012212), Text(-2120012244) + ApplicationBase.BASENAME + Text(-2120011852));
        // Mixes both static strings: BASENAME first, then a resource piece, then BASEWEBSITE, then
        // the shared trailing id.
        SetTerm(Text(-2120011928), ApplicationBase.BASENAME + Text(-2120011954) + ApplicationBase.BASEWEBSITE + Text(-2120078425));
        SetTerm(Text(-2120012011), Text(-2120015627));
        SetTerm(Text(-2120015623), Text(-2120015650) + ApplicationBase.BASENAME + Text(-2120078425));
        SetTerm(Text(-2120015686), Text(-2120015716) + ApplicationBase.BASENAME);
        SetTerm(Text(-2120015742), Text(-2120015775));
        // BASENAME and BASEWEBSITE are each inserted once, between three resource pieces.
        SetTerm(Text(-2120015852), Text(-2120015864) + ApplicationBase.BASENAME + Text(-2120015456) + ApplicationBase.BASEWEBSITE + Text(-2120015235));
        SetTerm(Text(-2120015277), ApplicationBase.BASENAME + Text(-2120015305) + ApplicationBase.BASENAME + Text(-2120033450));
        SetTerm(Text(-2120014636), Text(-2120014684));
        SetTerm(Text(-2120073353), Text(-2120014736));
        SetTerm(Text(-2120066987), Text(-2120014739));
        SetTerm(Text(-2120014796), Text(-2120014820));
        SetTerm(Text(-2120014363), Text(-2120014394));
        // This key was already registered near the top with a different value id; here it gets
        // -2120014402, which the next key and two keys near the end also use, so the key is set
        // twice with two texts.
        SetTerm(Text(-2120079737), Text(-2120014402));
        SetTerm(Text(-2120014431), Text(-2120014402));
        SetTerm(Text(-2120059484), Text(-2120014438));
        SetTerm(Text(-2120059494), Text(-2120014453));
        SetTerm(Text(-2120079236), Text(-2120014465));
        SetTerm(Text(-2120014536), Text(-2120014586));
        SetTerm(Text(-2120073387), Text(-2120014133));
        SetTerm(Text(-2120073410), Text(-2120014163));
        SetTerm(Text(-2120073470), Text(-2120014232));
        SetTerm(Text(-2120014299), Text(-2120014322));
        // A run of keys each with its own value id; none of these values are shared.
        SetTerm(Text(-2120077080), Text(-2120013880));
        SetTerm(Text(-2120077124), Text(-2120013958));
        SetTerm(Text(-2120077178), Text(-2120014019));
        SetTerm(Text(-2120077204), Text(-2120017695));
        SetTerm(Text(-2120077259), Text(-2120017752));
        SetTerm(Text(-2120077293), Text(-2120017821));
        SetTerm(Text(-2120076801), Text(-2120017888));
        SetTerm(Text(-2120059597), Text(-2120017451));
        SetTerm(Text(-2120059626), Text(-2120017446));
        SetTerm(Text(-2120017459), Text(-2120017501));
        SetTerm(Text(-2120017528), Text(-2120017572));
        SetTerm(Text(-2120017629), Text(-2120017653));
        SetTerm(Text(-2120073815), Text(-2120017189));
        SetTerm(Text(-2120017243), Text(-2120017265));
        SetTerm(Text(-2120017300), Text(-2120034732));
        SetTerm(Text(-2120017340), Text(-2120017369));
        SetTerm(Text(-2120017407), Text(-2120016915));
        SetTerm(Text(-2120016945), Text(-2120016963));
        // Value is the id registered alone in the run of single-argument keys earlier; the next
        // few calls likewise reuse ids from that run or from nearby keys.
        SetTerm(Text(-2120016992), Text(-2120072903));
        SetTerm(Text(-2120017008), Text(-2120017018));
        SetTerm(Text(-2120017015), Text(-2120017032));
        SetTerm(Text(-2120017042), Text(-2120074033));
        SetTerm(Text(-2120017062), Text(-2120017100));
        SetTerm(Text(-2120017093), Text(-2120017105));
        SetTerm(Text(-2120017136), Text(-2120017146));
        SetTerm(Text(-2120017143), Text(-2120055671));
        SetTerm(Text(-2120016646), Text(-2120010074));
        SetTerm(Text(-2120016664), Text(-2120016678));
        // Another key given the widely shared value that also appears alone near the top and as an
        // identity pair at the end.
        SetTerm(Text(-2120059543), Text(-2120059317));
        SetTerm(Text(-2120059584), Text(-2120058907));
        // Value id -2120015627 is reused by several keys in this part of the constructor, so they
        // all show the same text.
        SetTerm(Text(-2120016694), Text(-2120015627));
        SetTerm(Text(-2120059633), Text(-2120016736));
        SetTerm(Text(-2120059181), Text(-2120016742));
        SetTerm(Text(-2120076651), Text(-2120016793));
        SetTerm(Text(-2120076690), Text(-2120016827));
        SetTerm(Text(-2120079369), Text(-2120089520));
        SetTerm(Text(-2120016880), Text(-2120016395));
        SetTerm(Text(-2120076766), Text(-2120016431));
        // BASENAME first, then one resource suffix.
        SetTerm(Text(-2120083071), ApplicationBase.BASENAME + Text(-2120016435));
        SetTerm(Text(-2120016491), Text(-2120016503));
        SetTerm(Text(-2120059440), Text(-2120016520));
        SetTerm(Text(-2120016533), Text(-2120016588));
        SetTerm(Text(-2120016607), Text(-2120016632));
        SetTerm(Text(-2120016161), Text(-2120016194));
        SetTerm(Text(-2120016233), Text(-2120016266));
        SetTerm(Text(-2120015901), Text(-2120015927));
        SetTerm(Text(-2120015942), Text(-2120059317));
        SetTerm(Text(-2120016000), Text(-2120016023));
        SetTerm(Text(-2120016038), Text(-2120016083));
        SetTerm(Text(-2120016104), Text(-2120015627));
        SetTerm(Text(-2120019739), Text(-2120019770));
        SetTerm(Text(-2120019804), Text(-2120015627));
        SetTerm(Text(-2120019836), Text(-2120059317));
        SetTerm(Text(-2120019867), Text(-2120019880));
        SetTerm(Text(-2120019892), Text(-2120019910));
        // From here the values are a mix of fresh ids and ids shared with earlier keys, such as
        // -2120089134 and -2120039371.
        SetTerm(Text(-2120019964), Text(-2120082303));
        SetTerm(Text(-2120019464), Text(-2120019490));
        SetTerm(Text(-2120019527), Text(-2120019559));
        SetTerm(Text(-2120019619), Text(-2120019663));
        SetTerm(Text(-2120019666), Text(-2120019700));
        SetTerm(Text(-2120019232), Text(-2120089134));
        SetTerm(Text(-2120019263), Text(-2120039371));
        SetTerm(Text(-2120079137), Text(-2120019281));
        SetTerm(Text(-2120019318), Text(-2120019373));
        SetTerm(Text(-2120019381), Text(-2120019433));
        SetTerm(Text(-2120019445), Text(-2120018990));
        SetTerm(Text(-2120019013), Text(-2120019041));
        SetTerm(Text(-2120019106), Text(-2120049608));
        SetTerm(Text(-2120019137), Text(-2120019175));
        // Shares its value with two earlier keys.
        SetTerm(Text(-2120018712), Text(-2120089134));
        SetTerm(Text(-2120018740), Text(-2120018779));
        SetTerm(Text(-2120018800), Text(-2120018832));
        SetTerm(Text(-2120018845), Text(-2120018880));
        SetTerm(Text(-2120018924), Text(-2120018446));
        SetTerm(Text(-2120018584), Text(-2120018639));
        // This value id is shared with another key three calls below.
        SetTerm(Text(-2120018659), Text(-2120018184));
        SetTerm(Text(-2120018212), Text(-2120018246));
        SetTerm(Text(-2120018335), Text(-2120018368));
        SetTerm(Text(-2120017984), Text(-2120018184));
        SetTerm(Text(-2120018014), Text(-2120018046));
        SetTerm(Text(-2120018051), Text(-2120018081));
        SetTerm(Text(-2120018114), Text(-2120018176));
        SetTerm(Text(-2120021786), Text(-2120021794));
        SetTerm(Text(-2120021837), Text(-2120021841));
        // Value id matches the earlier identity pair, so this key shows that same text.
        SetTerm(Text(-2120021914), Text(-2120010454));
        SetTerm(Text(-2120021926), Text(-2120021969));
        SetTerm(Text(-2120021556), Text(-2120021616));
        SetTerm(Text(-2120021633), Text(-2120025625));
        SetTerm(Text(-2120021667), Text(-2120021699));
        SetTerm(Text(-2120059407), Text(-2120021732));
        SetTerm(Text(-2120021747), Text(-2120021278));
        SetTerm(Text(-2120021302), Text(-2120021344));
        SetTerm(Text(-2120059870), Text(-2120021364));
        SetTerm(Text(-2120059816), Text(-2120021403));
        SetTerm(Text(-2120059786), Text(-2120021420));
        SetTerm(Text(-2120021434), Text(-2120021441));
        SetTerm(Text(-2120065503), Text(-2120021463));
        SetTerm(Text(-2120020994), Text(-2120021056));
        SetTerm(Text(-2120021076), Text(-2120021132));
        SetTerm(Text(-2120021165), Text(-2120021200));
        SetTerm(Text(-2120060117), Text(-2120021224));
        // Name-bearing value: BASENAME followed by one resource suffix.
        SetTerm(Text(-2120059652), ApplicationBase.BASENAME + Text(-2120021234));
        SetTerm(Text(-2120059682), Text(-2120020752));
        SetTerm(Text(-2120059732), Text(-2120020761));
        SetTerm(Text(-2120055612), Text(-2120020779));
        SetTerm(Text(-2120076622), Text(-2120086054));
        // These four keys reuse value ids set for earlier keys (-2120010074, -2120017018,
        // -2120017146, -2120017105), so their texts match those keys exactly.
        SetTerm(Text(-2120077448), Text(-2120010074));
        SetTerm(Text(-2120077476), Text(-2120017018));
        SetTerm(Text(-2120077489), Text(-2120017146));
        SetTerm(Text(-2120077510), Text(-2120017105));
        SetTerm(Text(-2120020798), Text(-2120020826));
        SetTerm(Text(-2120020867), Text(-2120020910));
        // Longest name-bearing value: five BASENAME insertions, each followed by its own resource
        // piece. With BASENAME "App" and every piece "-", the result would be
        // "App-App-App-App-App-". The last piece, id -2120020393, is reused at the end of a later
        // long value.
        SetTerm(Text(-2120020949), ApplicationBase.BASENAME + Text(-2120020496) + ApplicationBase.BASENAME + Text(-2120020563) + ApplicationBase.BASENAME + Text(-2120020686) + ApplicationBase.BASENAME + Text(-2120020350) + ApplicationBase.BASENAME + Text(-2120020393));
        SetTerm(Text(-2120020389), Text(-2120020448));
        SetTerm(Text(-2120020461), Text(-2120019980));
        SetTerm(Text(-2120020142), Text(-2120020149));
        SetTerm(Text(-2120023916), Text(-2120023933));
        SetTerm(Text(-2120023556), Text(-2120023611));
        SetTerm(Text(-2120023623), Text(-2120023650));
        SetTerm(Text(-2120023669), Text(-2120023705));
        // Reuses a value id already paired with other keys.
        SetTerm(Text(-2120060060), Text(-2120017018));
        SetTerm(Text(-2120023758), Text(-2120023786));
        SetTerm(Text(-2120076795), Text(-2120023803));
        // This key and the next share one value id.
        SetTerm(Text(-2120023301), Text(-2120023329));
        SetTerm(Text(-2120023365), Text(-2120023329));
        SetTerm(Text(-2120076310), Text(-2120079186));
        SetTerm(Text(-2120076337), Text(-2120023398));
        SetTerm(Text(-2120076375), Text(-2120023435));
        // Prefix, BASENAME, suffix, evaluated once here like every other concatenated value.
        SetTerm(Text(-2120023456), Text(-2120023459) + ApplicationBase.BASENAME + Text(-2120023474));
        SetTerm(Text(-2120023502), Text(-2120023536));
        SetTerm(Text(-2120023200), Text(-2120023217));
        SetTerm(Text(-2120023239), Text(-2120023288));
        SetTerm(Text(-2120066139), Text(-2120022822));
        SetTerm(Text(-2120022894), Text(-2120022925));
        SetTerm(Text(-2120066053), ApplicationBase.BASENAME + Text(-2120022974));
        SetTerm(Text(-2120022997), Text(-2120022542));
        SetTerm(Text(-2120022642), Text(-2120022688));
        SetTerm(Text(-2120022745), Text(-2120022778));
        SetTerm(Text(-2120022291), Text(-2120022326));
        SetTerm(Text(-2120022491), Text(-2120022514));
        SetTerm(Text(-2120022053), Text(-2120022087));
        SetTerm(Text(-2120022130), Text(-2120022171));
        SetTerm(Text(-2120022259), Text(-2119993117));
        SetTerm(Text(-2119993148), Text(-2120021441));
        // Name-bearing value with a prefix and suffix unique to this key.
        SetTerm(Text(-2120062304), Text(-2119993178) + ApplicationBase.BASENAME + Text(-2119993195));
        // The values in the next run repeat ids from elsewhere in the constructor, such as
        // -2120027903, -2120027404, -2120015627, -2120010074 and -2120074091, so these keys mirror
        // earlier texts.
        SetTerm(Text(-2120060032), Text(-2119993322));
        SetTerm(Text(-2120060067), Text(-2120027903));
        SetTerm(Text(-2120060106), Text(-2120027404));
        SetTerm(Text(-2120060358), Text(-2119993339));
        SetTerm(Text(-2120060397), Text(-2120015627));
        SetTerm(Text(-2120059919), Text(-2120010074));
        SetTerm(Text(-2120059926), Text(-2119993336));
        SetTerm(Text(-2120059954), Text(-2119992834));
        SetTerm(Text(-2120059997), Text(-2120074091));
        SetTerm(Text(-2119992851), Text(-2120070792));
        SetTerm(Text(-2119992896), Text(-2119992901));
        SetTerm(Text(-2119992954), Text(-2119992965));
        SetTerm(Text(-2119993038), Text(-2119993053));
        SetTerm(Text(-2119992592), Text(-2119992600));
        SetTerm(Text(-2119992610), Text(-2119992650));
        SetTerm(Text(-2119992672), Text(-2119992701));
        SetTerm(Text(-2119992742), Text(-2119992774));
        SetTerm(Text(-2119992806), Text(-2119992327));
        SetTerm(Text(-2119992362), Text(-2119992394));
        SetTerm(Text(-2119992479), Text(-2119992512));
        SetTerm(Text(-2119992561), Text(-2119992087));
        SetTerm(Text(-2120080683), Text(-2119992115));
        SetTerm(Text(-2119992135), Text(-2119992152));
        SetTerm(Text(-2119992210), Text(-2119992225));
        SetTerm(Text(-2119992247), Text(-2119992282));
        // These three keys reuse the values given to TimeChoice.Today, ThisMonth and ThisWeek, in
        // that order.
        SetTerm(Text(-2119991811), Text(-2120028290));
        SetTerm(Text(-2119991849), Text(-2120028318));
        SetTerm(Text(-2119991863), Text(-2120028333));
        SetTerm(Text(-2119991902), Text(-2119991931));
        // BASENAME first, then a single resource suffix.
        SetTerm(Text(-2119991950), ApplicationBase.BASENAME + Text(-2119991976));
        SetTerm(Text(-2120079134), Text(-2119991568));
        SetTerm(Text(-2119991584), Text(-2119991586));
        SetTerm(Text(-2119991613), Text(-2119991623));
        SetTerm(Text(-2119991649), Text(-2119991681));
        SetTerm(Text(-2119991799), Text(-2119991344));
        SetTerm(Text(-2119991358), Text(-2119991408));
        SetTerm(Text(-2119991449), Text(-2119991474));
        SetTerm(Text(-2119991494), Text(-2119991544));
        // Plain key-to-text pairs with no shared ids in this run.
        SetTerm(Text(-2120076428), Text(-2119995175));
        SetTerm(Text(-2120076453), Text(-2119995211));
        SetTerm(Text(-2119995231), Text(-2119995256));
        SetTerm(Text(-2119995328), Text(-2119995345));
        SetTerm(Text(-2119995390), Text(-2119994904));
        SetTerm(Text(-2119994934), Text(-2119994977));
        SetTerm(Text(-2119995011), Text(-2119995066));
        SetTerm(Text(-2119995090), Text(-2119994626));
        SetTerm(Text(-2119994658), Text(-2119994717));
        SetTerm(Text(-2119994761), Text(-2119994783));
        SetTerm(Text(-2119994844), Text(-2119994864));
        SetTerm(Text(-2119994389), Text(-2119994427));
        // Name-bearing value framed by a prefix and suffix.
        SetTerm(Text(-2120055218), Text(-2119994491) + ApplicationBase.BASENAME + Text(-2119994569));
        // BASENAME twice, finishing with the shared trailing id used by other concatenated values.
        SetTerm(Text(-2120055193), ApplicationBase.BASENAME + Text(-2119994585) + ApplicationBase.BASENAME + Text(-2120078425));
        // Several keys in this stretch take values that are themselves resource ids also used as
        // keys elsewhere, while others insert BASENAME between two pieces.
        SetTerm(Text(-2120056589), Text(-2119994122));
        SetTerm(Text(-2120056620), Text(-2120056458));
        SetTerm(Text(-2120056637), Text(-2119994176) + ApplicationBase.BASENAME + Text(-2119994207));
        SetTerm(Text(-2120056668), Text(-2120056071));
        SetTerm(Text(-2120056676), Text(-2119994223) + ApplicationBase.BASENAME + Text(-2119994237));
        SetTerm(Text(-2120056716), Text(-2119994244));
        SetTerm(Text(-2120056723), Text(-2120056399));
        SetTerm(Text(-2120056766), Text(-2120056488));
        // Third key built from the same prefix followed by BASENAME.
        SetTerm(Text(-2120056808), Text(-2120008776) + ApplicationBase.BASENAME);
        SetTerm(Text(-2119994287), Text(-2119994307));
        SetTerm(Text(-2119993888), Text(-2119993915));
        SetTerm(Text(-2119993947), Text(-2119993979));
        // Another key paired with the widely shared value id.
        SetTerm(Text(-2119993987), Text(-2120059317));
        SetTerm(Text(-2119994018), Text(-2119994055));
        SetTerm(Text(-2119994089), Text(-2119993616));
        SetTerm(Text(-2119993627), Text(-2119993660));
        SetTerm(Text(-2119993438), Text(-2119993469));
        SetTerm(Text(-2119993546), Text(-2119993584));
        // Shares its value id with a key a few calls above.
        SetTerm(Text(-2119997340), Text(-2119994055));
        SetTerm(Text(-2119997374), Text(-2119997395));
        SetTerm(Text(-2119997421), Text(-2120059317));
        SetTerm(Text(-2119996929), Text(-2119996961));
        SetTerm(Text(-2119997016), ApplicationBase.BASENAME + Text(-2119997048));
        // Two BASENAME insertions; the first and last resource pieces are the same ids used in a
        // later value that differs only in its middle piece.
        SetTerm(Text(-2119997133), Text(-2119997161) + ApplicationBase.BASENAME + Text(-2119996677) + ApplicationBase.BASENAME + Text(-2119996765));
        SetTerm(Text(-2119996803), Text(-2120057204));
        SetTerm(Text(-2119996843), Text(-2119996867));
        SetTerm(Text(-2119996903), Text(-2119996418));
        // Reuses a value id already paired with another key a few calls above, and with another
        // further down.
        SetTerm(Text(-2119996506), Text(-2119997395));
        SetTerm(Text(-2119996519), Text(-2120008986));
        SetTerm(Text(-2119996546), Text(-2120087112));
        SetTerm(Text(-2120049255), Text(-2119996589));
        SetTerm(Text(-2119996605), Text(-2119996631));
        SetTerm(Text(-2120049293), Text(-2119996172));
        SetTerm(Text(-2119996161), Text(-2119996193));
        SetTerm(Text(-2119996244), Text(-2119996273));
        // The key id here was used earlier as a value, so the same text is both a key and a value
        // in this provider.
        SetTerm(Text(-2120009392), Text(-2119996317));
        SetTerm(Text(-2120076527), Text(-2119996329));
        SetTerm(Text(-2120076036), Text(-2119996355));
        SetTerm(Text(-2120076094), Text(-2119995933));
        SetTerm(Text(-2120076116), Text(-2119995966));
        // A run of keys whose values are ids also used elsewhere, so these texts match other
        // terms.
        SetTerm(Text(-2120076175), Text(-2120084959));
        SetTerm(Text(-2120076196), Text(-2120084481));
        SetTerm(Text(-2120076232), Text(-2120084553));
        SetTerm(Text(-2120076283), Text(-2120081897));
        SetTerm(Text(-2120075805), Text(-2120081771));
        SetTerm(Text(-2120075831), Text(-2120081834));
        SetTerm(Text(-2120075882), Text(-2120084795));
        SetTerm(Text(-2119996044), Text(-2119996062));
        SetTerm(Text(-2120080936), Text(-2119996077));
        SetTerm(Text(-2119996082), Text(-2119996103));
        SetTerm(Text(-2120080647), Text(-2119996113));
        SetTerm(Text(-2119995672), Text(-2119995703));
        SetTerm(Text(-2120081051), Text(-2120015627));
        SetTerm(Text(-2120077562), Text(-2120085505));
        SetTerm(Text(-2119995741), Text(-2119997395));
        SetTerm(Text(-2120081181), Text(-2120085566));
        SetTerm(Text(-2120081207), Text(-2119995765));
        SetTerm(Text(-2120081107), Text(-2120087245));
        SetTerm(Text(-2119995783), Text(-2119995810));
        SetTerm(Text(-2119995887), Text(-2119995407));
        SetTerm(Text(-2119995467), Text(-2119995479));
        SetTerm(Text(-2120081018), Text(-2119995511));
        SetTerm(Text(-2119995540), Text(-2119995583));
        // Mostly unshared pairs, with one name-bearing value inserted between them.
        SetTerm(Text(-2119995627), Text(-2119999244));
        SetTerm(Text(-2119999251), Text(-2119999312));
        SetTerm(Text(-2119999370), Text(-2119999380) + ApplicationBase.BASENAME + Text(-2119999437));
        SetTerm(Text(-2119999122), Text(-2119999144));
        SetTerm(Text(-2119999180), Text(-2119999185));
        SetTerm(Text(-2119999228), Text(-2119998748));
        SetTerm(Text(-2119998759), Text(-2119998812));
        SetTerm(Text(-2119998861), Text(-2119998890));
        SetTerm(Text(-2120075907), Text(-2119998921));
        SetTerm(Text(-2120075943), Text(-2119998955));
        SetTerm(Text(-2120082433), Text(-2119998471));
        SetTerm(Text(-2120082920), Text(-2119998623));
        SetTerm(Text(-2120082466), Text(-2119998232));
        SetTerm(Text(-2120076000), Text(-2119998354));
        SetTerm(Text(-2120076022), Text(-2119998399));
        SetTerm(Text(-2120064142), Text(-2119998440));
        SetTerm(Text(-2120064064), Text(-2119997970));
        SetTerm(Text(-2120064065), Text(-2119998009));
        SetTerm(Text(-2120064110), Text(-2119998038));
        SetTerm(Text(-2119998108), Text(-2119998120));
        SetTerm(Text(-2120074481), Text(-2120074010));
        // From here, adjacent pairs of keys share value ids: the first two, the next two, and the
        // two after that.
        SetTerm(Text(-2120075687), Text(-2120084433));
        SetTerm(Text(-2120075739), Text(-2120084433));
        SetTerm(Text(-2120075764), Text(-2119998160));
        SetTerm(Text(-2120075294), Text(-2119998160));
        SetTerm(Text(-2120075325), Text(-2120082497));
        SetTerm(Text(-2120075347), Text(-2120082497));
        // Value id shared with an earlier key.
        SetTerm(Text(-2119998174), Text(-2120030285));
        SetTerm(Text(-2120083454), Text(-2119997708));
        SetTerm(Text(-2120082966), Text(-2119997724));
        SetTerm(Text(-2120075624), Text(-2119997738));
        SetTerm(Text(-2120075649), Text(-2119997747));
        SetTerm(Text(-2119997824), Text(-2119997832));
        // Two BASENAME insertions between three resource pieces.
        SetTerm(Text(-2119997899), Text(-2119997933) + ApplicationBase.BASENAME + Text(-2119997443) + ApplicationBase.BASENAME + Text(-2119997497));
        // Longest mixed value: BASENAME four times plus one BASEWEBSITE, each between resource
        // pieces, ending with BASENAME and the same trailing id used by the five-name value
        // earlier; all of it is built once, here.
        SetTerm(Text(-2119997589), Text(-2119997641) + ApplicationBase.BASENAME + Text(-2119997670) + ApplicationBase.BASENAME + Text(-2120001318) + ApplicationBase.BASENAME + Text(-2120001490) + ApplicationBase.BASEWEBSITE + Text(-2120001508) + ApplicationBase.BASENAME + Text(-2120020393));
        // Plain key-to-text pairs follow; a few of their values are ids shared with other keys.
        SetTerm(Text(-2120068870), Text(-2120001085));
        SetTerm(Text(-2120065158), Text(-2120001190));
        SetTerm(Text(-2120066291), Text(-2120000805));
        SetTerm(Text(-2120066265), Text(-2120000836));
        SetTerm(Text(-2120000878), Text(-2120000898));
        SetTerm(Text(-2120000932), Text(-2120000966));
        SetTerm(Text(-2120001000), Text(-2120000531));
        SetTerm(Text(-2120000564), Text(-2120000597));
        SetTerm(Text(-2120067053), Text(-2120000667));
        SetTerm(Text(-2120065810), Text(-2120000282));
        SetTerm(Text(-2120000303), Text(-2120000330));
        SetTerm(Text(-2120000346), Text(-2120000384));
        SetTerm(Text(-2120000385), Text(-2120000430));
        SetTerm(Text(-2120000449), Text(-2120000483));
        SetTerm(Text(-2120066532), Text(-2120000030));
        SetTerm(Text(-2120000124), Text(-2120000135));
        SetTerm(Text(-2120000170), Text(-2120000183));
        // Several values in this run reuse common ids, including -2120087112, -2120074360,
        // -2120087186, -2120089385 and -2120081926.
        SetTerm(Text(-2120000193), Text(-2120087112));
        SetTerm(Text(-2120000237), Text(-2120074360));
        SetTerm(Text(-2120000245), Text(-2119999768));
        SetTerm(Text(-2119999807), Text(-2120087186));
        SetTerm(Text(-2119999835), Text(-2120089385));
        SetTerm(Text(-2119999847), Text(-2120081926));
        SetTerm(Text(-2119999876), Text(-2119999918));
        SetTerm(Text(-2119999947), Text(-2119999979));
        SetTerm(Text(-2119999990), Text(-2119999524));
        // Prefix, BASENAME, suffix.
        SetTerm(Text(-2120050480), Text(-2119999581) + ApplicationBase.BASENAME + Text(-2119999631));
        // Value id shared with an earlier key.
        SetTerm(Text(-2119999664), Text(-2119997970));
        SetTerm(Text(-2119999690), Text(-2119999728));
        SetTerm(Text(-2120003343), Text(-2120003374));
        SetTerm(Text(-2120003403), Text(-2120003414));
        SetTerm(Text(-2120003449), Text(-2120003484));
        SetTerm(Text(-2120003503), Text(-2120003530));
        SetTerm(Text(-2120003549), Text(-2120003582));
        // Reuses a value id first paired with a key near the top.
        SetTerm(Text(-2120003101), Text(-2120025128));
        SetTerm(Text(-2120003132), Text(-2120003141));
        // Shares its value id with a key two calls above.
        SetTerm(Text(-2120003182), Text(-2120003414));
        SetTerm(Text(-2120003189), Text(-2120003234));
        SetTerm(Text(-2120003282), Text(-2120003326));
        SetTerm(Text(-2120002817), Text(-2120002857));
        SetTerm(Text(-2120002874), Text(-2120002884));
        SetTerm(Text(-2120002911), Text(-2120002919));
        SetTerm(Text(-2120002935), Text(-2120002966));
        SetTerm(Text(-2120002984), Text(-2120003011));
        SetTerm(Text(-2120003031), Text(-2120003071));
        SetTerm(Text(-2120002589), Text(-2120002624));
        SetTerm(Text(-2120002631), Text(-2120002659));
        SetTerm(Text(-2120081325), Text(-2120002675));
        SetTerm(Text(-2120002707), Text(-2120002749));
        // Identity pair: this key is paired with its own text.
        SetTerm(Text(-2120002779), Text(-2120002779));
        SetTerm(Text(-2120002770), Text(-2120002813));
        SetTerm(Text(-2120002325), Text(-2120002353));
        SetTerm(Text(-2120002372), Text(-2120002414));
        SetTerm(Text(-2120002443), Text(-2120002450));
        // Another key given the widely shared value id.
        SetTerm(Text(-2120055617), Text(-2120059317));
        SetTerm(Text(-2120002478), Text(-2120002511));
        SetTerm(Text(-2120002540), Text(-2120002550));
        SetTerm(Text(-2120080131), Text(-2120086237));
        SetTerm(Text(-2120002054), Text(-2120002082));
        SetTerm(Text(-2120002101), Text(-2120002135));
        // Value id matches the earlier identity pair, as in two other keys.
        SetTerm(Text(-2120002176), Text(-2120010454));
        SetTerm(Text(-2120002182), Text(-2120002211));
        SetTerm(Text(-2120002252), Text(-2120002257));
        SetTerm(Text(-2120002277), Text(-2120001793));
        SetTerm(Text(-2120001826), Text(-2120001861));
        SetTerm(Text(-2120001901), Text(-2120001938));
        SetTerm(Text(-2120001994), Text(-2120002019));
        SetTerm(Text(-2120001563), Text(-2120001600));
        SetTerm(Text(-2120001634), Text(-2120001680));
        SetTerm(Text(-2120001716), Text(-2120001757));
        // A long run of plain pairs with mostly unshared values; each key can be changed without
        // affecting others.
        SetTerm(Text(-2120001763), Text(-2120005390));
        SetTerm(Text(-2120005423), Text(-2120005451));
        SetTerm(Text(-2120083012), Text(-2120005482));
        SetTerm(Text(-2120005524), Text(-2120005563));
        SetTerm(Text(-2120005607), Text(-2120005121));
        SetTerm(Text(-2120005175), Text(-2120005201));
        SetTerm(Text(-2120005247), Text(-2120005255));
        SetTerm(Text(-2120005288), Text(-2120005340));
        SetTerm(Text(-2120005347), Text(-2120004868));
        SetTerm(Text(-2120004881), Text(-2120004926));
        SetTerm(Text(-2120004953), Text(-2120004988));
        SetTerm(Text(-2120005005), Text(-2120005038));
        SetTerm(Text(-2120005043), Text(-2120005086));
        SetTerm(Text(-2120005115), Text(-2120004614));
        SetTerm(Text(-2120004632), Text(-2120004663));
        SetTerm(Text(-2120004677), Text(-2120004705));
        SetTerm(Text(-2120004765), Text(-2120004797));
        SetTerm(Text(-2120004822), Text(-2120004863));
        SetTerm(Text(-2120004378), Text(-2120004389));
        SetTerm(Text(-2120004426), Text(-2120004439));
        SetTerm(Text(-2120004499), Text(-2120004539));
        SetTerm(Text(-2120004546), Text(-2120004583));
        SetTerm(Text(-2120004163), Text(-2120004200));
        SetTerm(Text(-2120004284), Text(-2120004319));
        SetTerm(Text(-2120003860), Text(-2120003898));
        SetTerm(Text(-2120067005), Text(-2120089385));
        SetTerm(Text(-2120003909), Text(-2120003938));
        SetTerm(Text(-2120003985), Text(-2120004032));
        SetTerm(Text(-2120004038), Text(-2120074196));
        SetTerm(Text(-2120004079), Text(-2120004087));
        SetTerm(Text(-2120003597), Text(-2120003606));
        SetTerm(Text(-2120003743), Text(-2120003757));
        // Shares its value id with an earlier key.
        SetTerm(Text(-2120003775), Text(-2120002857));
        SetTerm(Text(-2120003778), Text(-2120003818));
        SetTerm(Text(-2120007449), Text(-2120007459));
        SetTerm(Text(-2120007475), Text(-2120007520));
        // Value id shared with a key much earlier in the constructor.
        SetTerm(Text(-2120007547), Text(-2119994904));
        SetTerm(Text(-2120007566), Text(-2120007596));
        SetTerm(Text(-2120007643), Text(-2120007652));
        SetTerm(Text(-2120007316), Text(-2120007333));
        SetTerm(Text(-2120007346), Text(-2120007387));
        SetTerm(Text(-2120007384), Text(-2120007420));
        SetTerm(Text(-2120007415), Text(-2120006929));
        SetTerm(Text(-2120007024), Text(-2120007029));
        // Another key using the common value id -2120087186.
        SetTerm(Text(-2120007048), Text(-2120087186));
        SetTerm(Text(-2120007086), Text(-2120007117));
        SetTerm(Text(-2120007121), Text(-2120007155));
        SetTerm(Text(-2120082424), Text(-2120006659));
        SetTerm(Text(-2120006724), Text(-2120006761));
        SetTerm(Text(-2120006772), Text(-2120006804));
        SetTerm(Text(-2120006818), Text(-2120006856));
        SetTerm(Text(-2120006410), Text(-2120006422));
        SetTerm(Text(-2120006491), Text(-2120006523));
        SetTerm(Text(-2120006576), Text(-2120006604));
        SetTerm(Text(-2120006617), Text(-2120006650));
        SetTerm(Text(-2120006175), Text(-2120006208));
        SetTerm(Text(-2120006215), Text(-2120006243));
        SetTerm(Text(-2120006316), Text(-2120006325));
        SetTerm(Text(-2120006396), Text(-2120005915));
        // These six keys reuse value ids from an earlier group (-2120016963, -2120072903,
        // -2120017146, -2120017032, -2120055671, -2120017105), so their texts match those keys.
        SetTerm(Text(-2120060252), Text(-2120016963));
        SetTerm(Text(-2120060300), Text(-2120072903));
        SetTerm(Text(-2120060305), Text(-2120017146));
        SetTerm(Text(-2120060352), Text(-2120017032));
        SetTerm(Text(-2120060224), Text(-2120055671));
        SetTerm(Text(-2120060259), Text(-2120017105));
        // Exact repeat of a key and value pair registered earlier; SetTerm receives the same pair
        // twice.
        SetTerm(Text(-2120060177), Text(-2120032581));
        // Here BASENAME is the whole value, not part of a concatenation, so without the ??
        // operator a null BASENAME would reach SetTerm as null; with it, the value falls back to
        // an empty string.
        SetTerm(Text(-2120005950), ApplicationBase.BASENAME ?? string.Empty);
        // Ordinary pair between two groups that reuse values.
        SetTerm(Text(-2120081993), Text(-2120005960));
        // Repeats the value ids of the earlier group that reused the bare keys from the top
        // (-2120032080, -2120027448, -2120027397 and so on), giving a second set of keys the same
        // texts.
        SetTerm(Text(-2120074256), Text(-2120032080));
        SetTerm(Text(-2120074407), Text(-2120027448));
        SetTerm(Text(-2120074028), Text(-2120027397));
        SetTerm(Text(-2120074315), Text(-2120027435));
        SetTerm(Text(-2120074056), Text(-2120027864));
        SetTerm(Text(-2120074283), Text(-2120032095));
        // The only value in this group whose id is not shared with the earlier matching group.
        SetTerm(Text(-2120074381), Text(-2120005974));
        SetTerm(Text(-2120074449), Text(-2120032107));
        SetTerm(Text(-2120074349), Text(-2120027452));
        SetTerm(Text(-2120080375), Text(-2120086156));
        SetTerm(Text(-2120005991), Text(-2120006024));
        SetTerm(Text(-2120006060), Text(-2120006089));
        // Consecutive keys here share values in pairs: two share -2120038616, two share
        // -2120083726, two share -2120038608, and later two share -2120086978 and two share
        // -2120005867.
        SetTerm(Text(-2120006118), Text(-2120038616));
        SetTerm(Text(-2120005635), Text(-2120038616));
        SetTerm(Text(-2120080342), Text(-2120083726));
        SetTerm(Text(-2120005677), Text(-2120083726));
        SetTerm(Text(-2120005699), Text(-2120038608));
        SetTerm(Text(-2120005742), Text(-2120038608));
        SetTerm(Text(-2120005774), Text(-2120081926));
        SetTerm(Text(-2120005808), Text(-2120086877));
        SetTerm(Text(-2120075553), Text(-2120086978));
        SetTerm(Text(-2120075586), Text(-2120086978));
        SetTerm(Text(-2120005839), Text(-2120005867));
        SetTerm(Text(-2120005864), Text(-2120005867));
        // Plain pair; the keys after it reuse common value ids.
        SetTerm(Text(-2120079798), Text(-2120089294));
        SetTerm(Text(-2119976705), Text(-2120014402));
        SetTerm(Text(-2119976725), Text(-2120087186));
        SetTerm(Text(-2119976766), Text(-2120089385));
        SetTerm(Text(-2120079752), Text(-2119976775));
        // Same null guard as before: BASENAME alone becomes an empty string when it is null
        // instead of being passed as null.
        SetTerm(Text(-2119976816), ApplicationBase.BASENAME ?? string.Empty);
        SetTerm(Text(-2120079843), Text(-2119976818));
        SetTerm(Text(-2120079792), Text(-2119976837));
        SetTerm(Text(-2119976878), Text(-2119976887));
        SetTerm(Text(-2120079833), Text(-2119976900));
        // Resource prefix with BASENAME appended and no suffix.
        SetTerm(Text(-2119976937), Text(-2119976948) + ApplicationBase.BASENAME);
        // Reuses the value id given earlier to the repeated key and its neighbours.
        SetTerm(Text(-2119976463), Text(-2120014402));
        SetTerm(Text(-2119976467), Text(-2119976508));
        SetTerm(Text(-2119976520), Text(-2119976553));
        SetTerm(Text(-2119976590), Text(-2119976598));
        SetTerm(Text(-2119976649), Text(-2120086877));
        SetTerm(Text(-2119976659), Text(-2120089553));
        SetTerm(Text(-2119976697), Text(-2119976199));
        SetTerm(Text(-2119976235), Text(-2119976244));
        SetTerm(Text(-2119976298), Text(-2119976308));
        // BASENAME first, then one resource suffix.
        SetTerm(Text(-2119976350), ApplicationBase.BASENAME + Text(-2119976377));
        SetTerm(Text(-2119976405), Text(-2119976440));
        SetTerm(Text(-2119975966), Text(-2119975995));
        SetTerm(Text(-2119976030), Text(-2119976037));
        SetTerm(Text(-2119976074), Text(-2119976086));
        SetTerm(Text(-2119976127), Text(-2119976153));
        SetTerm(Text(-2119975742), Text(-2119975767));
        SetTerm(Text(-2119975858), Text(-2119975902));
        SetTerm(Text(-2119975912), Text(-2119975440));
        SetTerm(Text(-2119975445), Text(-2119975474));
        // The value ids in the next few calls are shared with earlier keys.
        SetTerm(Text(-2119975515), Text(-2119996961));
        SetTerm(Text(-2119975526), Text(-2119975584));
        SetTerm(Text(-2119975597), Text(-2120019880));
        SetTerm(Text(-2119975629), Text(-2119975651));
        SetTerm(Text(-2119975668), Text(-2119975212));
        // This key and the next share one value id; the same holds for two later adjacent pairs.
        SetTerm(Text(-2119975218), Text(-2119975277));
        SetTerm(Text(-2119975307), Text(-2119975277));
        SetTerm(Text(-2119975355), Text(-2119975384));
        SetTerm(Text(-2119974958), Text(-2119975008));
        SetTerm(Text(-2119975062), Text(-2119975112));
        SetTerm(Text(-2119975150), Text(-2119975112));
        SetTerm(Text(-2119978781), Text(-2119978807));
        SetTerm(Text(-2119978839), Text(-2119978807));
        SetTerm(Text(-2119978894), Text(-2119978921));
        // Same first and last resource pieces as an earlier two-name value, with a different
        // middle piece, so the two texts differ only between the two BASENAME insertions.
        SetTerm(Text(-2119979003), Text(-2119997161) + ApplicationBase.BASENAME + Text(-2119978498) + ApplicationBase.BASENAME + Text(-2119996765));
        SetTerm(Text(-2119978598), Text(-2119978628));
        // Prefix, BASENAME, suffix.
        SetTerm(Text(-2120053134), Text(-2119978643) + ApplicationBase.BASENAME + Text(-2119978729));
        // BASENAME first, followed by one resource suffix.
        SetTerm(Text(-2120072487), ApplicationBase.BASENAME + Text(-2119978254));
        SetTerm(Text(-2120072478), Text(-2119978330));
        SetTerm(Text(-2120072516), Text(-2119978423));
        SetTerm(Text(-2120053657), Text(-2119978461));
        SetTerm(Text(-2120053629), Text(-2119978043));
        SetTerm(Text(-2120053689), Text(-2119978170));
        SetTerm(Text(-2119978199), Text(-2119978227));
        // The last three calls are identity pairs; the second uses the id that was set alone near
        // the top and used as a value throughout, now as both key and value.
        SetTerm(Text(-2119977730), Text(-2119977730));
        SetTerm(Text(-2120059317), Text(-2120059317));
        // Identity pair for an id that was used earlier as the value of another key.
        SetTerm(Text(-2120058907), Text(-2120058907));
    }

    /// <summary>
    /// Returns a fixed code that does not depend on which terms were set, so this provider is
    /// identified as English by this method alone.
    /// </summary>
    public override LanguageCode GetLanguageCode()
    {
        return LanguageCode.English;
    }
}
