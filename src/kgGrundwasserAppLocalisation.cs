/*
 * Builds the app's text catalogue in four languages by filling inherited kgALocalisation members
 * from the constructor. The constructor runs three steps in a fixed order. First, initLanguages
 * registers German, English, French and Italian under the codes deu, eng, fra and ita, and seeds a
 * missing language setting with deu. Next, fallbackLanguage is set to deu. Last,
 * generateLocalisedTexts passes every string through one of four helpers, which tags it with one
 * code and hands it to addLocalisedText. Those three-letter codes are the only shared state,
 * linking registration, fallback, the default setting and every text.
 */
using System.Globalization;

/// <summary>
/// The class declares no fields of its own, and all its work happens once, inside the constructor,
/// through members inherited from kgALocalisation. Building a second instance repeats every
/// addLanguage and addLocalisedText call with exactly the same arguments as the first.
/// </summary>
public class kgGrundwasserAppLocalisation : kgALocalisation {

	/// <summary>
	/// Initializes a new instance of the <see cref="kgGrundwasserAppLocalisation"/> class.
	/// </summary>
	public kgGrundwasserAppLocalisation() {
		// Languages are registered before any text, so each code later passed to addLocalisedText
		// already belongs to a registered kgLanguage. initLanguages also reads the game settings,
		// so kgAGame.instance has to be set before this constructor runs. If it is null at that
		// point, reading settings from it throws a NullReferenceException.
		initLanguages();
		// The fallback is deu, the same code initLanguages writes as the default language setting,
		// so a first start and the fallback point at the same language. The assignment comes after
		// registration and before any text is added. Changing one of the two deu values without
		// the other makes them point at different languages.
		fallbackLanguage = "deu";
		// This runs last, once the languages and the fallback are in place. It makes one
		// addLocalisedText call per key in each of the four language blocks. All four blocks set
		// the same set of keys, so a key added to one block has no text in the other languages
		// until it is added there too.
		generateLocalisedTexts();
	}

	/// <summary>
	/// Inits the languages.
	/// </summary>
	private void initLanguages() {
		// Each kgLanguage takes a three-letter code, an English name, the language's own name and
		// a CultureInfo. The code is the same string the matching helper passes to
		// addLocalisedText, so deu here has to stay equal to the deu in generateDEU. German is
		// paired with the Swiss culture de-CH, while the other three use en-GB, fr-FR and it-IT.
		// The CultureInfo constructor throws CultureNotFoundException for a culture name the
		// platform does not recognise.
		kgLanguage l = new kgLanguage("deu", "German", "Deutsch", new CultureInfo("de-CH"));
		// All four registrations pass false as the second argument. The single local l is reused:
		// each addLanguage call receives the object built just before it, and l is then pointed at
		// a new kgLanguage for the next call.
		addLanguage(l, false);
		// English is registered second. Both name slots hold the same word, because the language's
		// own name and its English name are identical.
		l = new kgLanguage("eng", "English", "English", new CultureInfo("en-GB"));
		addLanguage(l, false);
		// French is third, and its own name contains an accented letter. The source file's
		// encoding therefore has to keep that non-ASCII character intact, just as it must for the
		// many accented texts further down.
		l = new kgLanguage("fra", "French", "Français", new CultureInfo("fr-FR"));
		addLanguage(l, false);
		// Italian is the last registration. The order deu, eng, fra, ita matches the order of the
		// four text regions in generateLocalisedTexts.
		l = new kgLanguage("ita", "Italian", "Italiano", new CultureInfo("it-IT"));
		addLanguage(l, false);
		// The setting is written only when no string value named language exists yet. A language
		// already stored there survives every construction of this class. Both the check and the
		// write use the string type argument, so they look at the same kind of entry.
		if (!kgAGame.instance.settings.hasConfigValue<string>("language")) {
			// This seeds the setting with the literal deu, the same code later assigned to
			// fallbackLanguage. It uses the literal rather than the field, so it does not matter
			// that this runs before fallbackLanguage is assigned in the constructor.
			kgAGame.instance.settings.setConfigValue<string>("language", "deu", true);
		}
	}

	/// <summary>
	/// Generates the localised texts.
	/// </summary>
	private void generateLocalisedTexts() {

		#region German Text
		//Chapter 0
		generateDEU("chap_0_headline_prefix", "Das");
		// The start-screen title is split across three keys: a prefix, the capitalised main word
		// and a subtitle suffix. They read as one phrase in the order prefix, headline, suffix. In
		// German the prefix set just above is the article that goes with the main word.
		generateDEU("chap_0_headline", "GRUNDWASSER");
		generateDEU("chap_0_headline_suffix", "Sensible Flüsse unter der Erde");
		// Each start button comes as a pair. The plain key holds the short button label, and the
		// key ending in b holds the longer sentence describing where that button leads. Button 1
		// leads to the three-chapter path and button 2 to the lab.
		generateDEU("chap_0_button_1", "Ich will alles wissen!");
		generateDEU("chap_0_button_1b", "In drei kurzen Kapiteln lernst du, wie das Grundwasser entsteht, wie wir Menschen es nutzen und was Flüsse damit zu tun haben.");
		generateDEU("chap_0_button_2", "Ich will gleich experimentieren!");
		generateDEU("chap_0_button_2b", "Im Grundwasserlabor kannst du selbst herausfinden, was das Grundwasser beeinflusst.");

		// The chap_0b buttons carry their chapter number inside the text itself, as 1., 2. and 3.
		// The numbering shown comes from these strings, so renaming or reordering the keys does
		// not renumber the labels.
		generateDEU("chap_0b_button_1", "1. Wie entsteht Grundwasser?");
		generateDEU("chap_0b_button_2", "2. Wie wird Grundwasser genutzt?");
		generateDEU("chap_0b_button_3", "3. Welchen Einfluss haben Flüsse?");

		// These are navigation labels for jumping to the first chapter and moving on to the next
		// one.
		generateDEU("button_first", "Erstes Kapitel");
		generateDEU("button_next", "Nächstes Kapitel");

		//Menu
		generateDEU("menu_home", "Startseite");
		// This key and menu_home, set just above, hold the labels for returning to the start page
		// and for leaving the app.
		generateDEU("menu_quit", "Beenden");

		//Imprint
		generateDEU("imp_headline", "Impressum");
		// The imprint keys are a headline, three subheads that each end in a colon, two publisher
		// entries and one paragraph. Subheads 1, 2 and 3 introduce the publisher, programming and
		// concept-and-design sections in that order.
		generateDEU("imp_subhead_1", "Herausgeber:");
		// There are two publisher entries, 1 and 1b, each a full organisation name on one line.
		// Here the b suffix marks a second entry of the same kind. For the chapter 0 buttons, the
		// same suffix marks the longer description.
		generateDEU("imp_address_1_head", "Alterel: Das Wasserforschungs-Institut des ETH-Bereichs");
		generateDEU("imp_address_1b_head", "Schweizerischer Verein des Gas- und Wasserfaches GALTATO");
		generateDEU("imp_subhead_2", "Programmierung:");
		generateDEU("imp_subhead_3", "Konzept & Gestaltung:");
		// This is a single long paragraph that ends with a comma-separated list of personal names.
		// The same list appears word for word in all four language blocks, so any change to it has
		// to be made four times.
		generateDEU("imp_copy_1", "Das Konzept dieser App entstand im Rahmen der Abschlussarbeit zum Master of Arts in Design an der Zürcher Hochschule der Künste (ZHdK). Ich danke herzlich allen Dozenten und Mentoren für ihre Unterstützung: Dr. Petra Huber, Jonas Keller, Felix Brunner, Sabine Roth, Dr. Lena Vogt, Dr. Simon Graf, Prof. Dr. Eva Meier, Dr.-Ing. Paul Fischer");

		//Chapter 1:
		generateDEU("chap_1_headline", "Wie entsteht Grundwasser?");
		// Chapter 1 opens with a headline set just above, this introductory copy text, and an
		// anweisung key holding the instruction the user follows to reveal the valley's structure.
		generateDEU("chap_1_copy", "Das Problem mit dem Grundwasser ist, dass wir es nicht sehen können. Wie sieht Grundwasser überhaupt aus? Wo ist es zu finden? Und wie entsteht es? Weisst du Bescheid?");
		generateDEU("chap_1_anweisung", "Ziehe den Punkt nach hinten, um zu sehen wie ein Tal aufgebaut ist.");

		// Hotspot titles are _head keys paired with a body key of the same number. The German
		// titles contain a hyphen followed by a space, which splits a compound word into two
		// parts. The English, French and Italian titles for these two keys have no such split.
		generateDEU("chap_1_hotspot_1_head", "GRUNDWASSER- STAUER");
		generateDEU("chap_1_hotspot_1", "Einige Meter unter der Oberfläche existiert eine Gesteinsschicht, die von Gletschern zu einer riesigen Badewanne geformt wurde. Sie ist wasserundurchlässig und staut das Sickerwasser.");
		generateDEU("chap_1_hotspot_2_head", "GRUNDWASSER- LEITER");
		generateDEU("chap_1_hotspot_2", "Kies, Schotter oder Sand überdecken die Gesteinsschicht und nehmen einsickerndes Wasser auf.");

		// This is the label for moving from the valley view to the rain view, whose hotspots use
		// the chap_1b prefix below.
		generateDEU("chap_1_button_1", "Was bei Regen passiert");

		// The rain view has four hotspots numbered 1 to 4, using the same head-and-body pairing as
		// chap_1. Its third and fourth German titles again use the hyphen-and-space split.
		generateDEU("chap_1b_hotspot_1_head", "VERDUNSTUNG");
		generateDEU("chap_1b_hotspot_1", "Ein grosser Teil des Regenwassers verdunstet noch bevor es einsickern kann.");
		generateDEU("chap_1b_hotspot_2_head", "VERSICKERUNG");
		generateDEU("chap_1b_hotspot_2", "Das Wasser versickert in den Boden. Je nach Beschaffenheit des Bodens versickert mehr oder weniger Wasser ein. Angenehmer Effekt: Der Boden wirkt als natürlicher Filter und reinigt das versickernde Wasser.");
		generateDEU("chap_1b_hotspot_3_head", "OBERFLÄCHEN- ABFLUSS");
		generateDEU("chap_1b_hotspot_3", "Was nicht in den Boden sickern kann, fliesst an der Oberfläche ab. So bilden sich Bäche und Flüsse.");
		generateDEU("chap_1b_hotspot_4_head", "GRUNDWASSER- NEUBILDUNG");
		// The word in single quotes needs no escaping inside a double-quoted C# literal. The link
		// texts at the end of each block, by contrast, escape their double quotes as \".
		generateDEU("chap_1b_hotspot_4", "Das Wasser sickert immer weiter in den Boden, bis es die wasserundurchlässige Schicht erreicht und aufgestaut wird. Der Schotter in der 'Badewanne' saugt sich mit Wasser voll – das ist das Grundwasser.");


		//Chapter 2
		generateDEU("chap_2_headline", "Wie wird Grundwasser genutzt?");
		// Chapter 2 follows the layout of chapter 1: a headline set just above, this copy text,
		// and an anweisung instruction for uncovering where wells are drilled.
		generateDEU("chap_2_copy", "Das Grundwasser spielt in unserem Alltag eine wichtige Rolle. Wir sind nicht nur abhängig davon, dass immer genügend Grundwasser zur Verfügung steht, sondern auch von dessen Qualität. Entdecke in diesem Kapitel, wie wir das Wasser in der Erde nutzen, und welchen Gefahren es ausgesetzt ist.");
		generateDEU("chap_2_anweisung", "Schiebe die Deckschicht weg, um zu sehen, wo wir ins Grundwasser bohren.");


		// Five hotspots, numbered 1 to 5, each pair a capitalised _head title with its body text.
		// The other three language blocks use the same five numbers.
		generateDEU("chap_2_hotspot_1_head", "TRINKWASSER");
		generateDEU("chap_2_hotspot_1", "Die wichtigste Quelle für Trinkwasser ist unter unseren Füssen. In der Schweiz stammt ca. 40% des Trinkwassers aus dem Grundwasser. Weitere 40% stammen aus Quellen, aus denen auch Grundwasser fliesst. Für die Erschliessung des Grundwassers, welches nicht aus Quellen fliesst, wird ein Loch – ein so genannter Brunnen - in den Boden gebohrt, worin sich dann das Wasser sammelt und nach oben gepumpt wird.");
		generateDEU("chap_2_hotspot_2_head", "ERDWÄRME");
		generateDEU("chap_2_hotspot_2", "Um Missverständnissen vorzubeugen: Hier wird nicht das Grundwasser genutzt, sondern die Erdwärme aus deutlich tieferen Schichten. Problematisch ist dabei, dass durch jede Bohrung Schadstoffe direkt ins Grundwasser gelangen könnten. Ausserdem verbleiben die Rohre auch nach der Nutzung im Boden – das Risiko endet also nicht mit der Nutzung.");
		generateDEU("chap_2_hotspot_3_head", "KLIMAANLAGEN");
		generateDEU("chap_2_hotspot_3", "Manche Gebäude werden mit Grundwasser gekühlt. Dabei wird kühles Grundwasser entnommen, im Gebäude zur Kühlung genutzt und einige Grad wärmer wieder in den Boden gepumpt. Auch hier gibt es Risiken: Keime können direkt ins Grundwasser gelangen, durch die höhere Wassertemperatur sinkt der Sauerstoffgehalt im Boden.");
		generateDEU("chap_2_hotspot_4_head", "BRAUCHWASSER");
		generateDEU("chap_2_hotspot_4", "In der Landwirtschaft wird das Grundwasser genutzt, um Felder zu bewässern. Hier werden oft grosse Mengen Wasser benötigt.");
		generateDEU("chap_2_hotspot_5_head", "KIESGRUBEN");
		generateDEU("chap_2_hotspot_5", "Beim Abbau von Kies entstehen Löcher, die anschliessend oftmals mit Bauschutt gefüllt werden – Schutt, der auch Schadstoffe enthalten kann. Die Schadstoffe gelangen dann auf direktem Weg ins Grundwasser und verseuchen unser Trinkwasser.");

		//Chapter 3
		generateDEU("chap_3_headline", "Flüsse und das Grundwasser");
		// Three short captions, desc_1 to desc_3, name the layers in the chapter 3 picture. desc_2
		// and desc_3 repeat the terms used as chapter 1 hotspot titles 2 and 1, in lower case and
		// without the split.
		generateDEU("chap_3_desc_1", "Grundwasserspiegel");
		generateDEU("chap_3_desc_2", "Grundwasserleiter");
		generateDEU("chap_3_desc_3", "Grundwasserstauer");
		// Chapter 3 numbers its copy keys from 1. copy_1 and anweisung_1 are the introduction and
		// the instruction to change the water levels.
		generateDEU("chap_3_copy_1", "Nicht nur der Mensch, auch Flüsse haben einen grossen Einfluss auf das Grundwasser – und umgekehrt. Hier kannst Du herausfinden, was der Flusspegel mit dem Grundwasser zu tun hat.");
		generateDEU("chap_3_anweisung_1", "Verändere die Wasserspiegel, um zu sehen wie Fluss und Grundwasser zusammenhängen.");

		// copy_2 to copy_5 each pair a capitalised _head title with a body. They cover four
		// states: groundwater below the river, groundwater above the river, drought and flood.
		generateDEU("chap_3_copy_2_head", "INFILTRATION");
		generateDEU("chap_3_copy_2", "Der Grundwasserspiegel ist tiefer als der Fluss. Wasser sickert aus dem Fluss und speist das Grundwasser.");
		generateDEU("chap_3_copy_3_head", "EXFILTRATION");
		generateDEU("chap_3_copy_3", "Das Grundwasser steht höher als der Fluss. Ohne Niederschlag würde langfristig der Grundwasserspiegel sinken, weil der Fluss den Boden entwässert.");
		// copy_3b, with its own _head, is an extra note attached to copy_3. The b suffix marks an
		// addition to the state before it, not a fifth state.
		generateDEU("chap_3_copy_3b_head", "Wusstest Du…?");
		generateDEU("chap_3_copy_3b", "In besonders feuchten Gebieten wird der Boden durch Drainagebäche künstlich entwässert, damit kein Grundwasser in Keller und Tiefgaragen fliesst. Auf diese Weise wurden auch Moore trocken gelegt, damit man den Torf abbauen und als Brennstoff verwenden konnte.");
		generateDEU("chap_3_copy_4_head", "TROCKENHEIT");
		generateDEU("chap_3_copy_4", "Ohne Wasser kein Leben. Diese Landschaft wird langfristig zur Wüste.");
		generateDEU("chap_3_copy_5_head", "HOCHWASSER");
		generateDEU("chap_3_copy_5", "Der Boden ist vollständig gesättigt und kann kein weiteres Wasser mehr aufnehmen. Es dauert einige Zeit, bis das Wasser abgeflossen ist.");
		
		//Grundwasser Labor
		generateDEU("lab_headline", "Grundwaserlabor");
		// The lab section starts with lab_headline, set just above, and this lead-in text. The
		// categories follow as lab_cat_N, with their options as lab_cat_N_M.
		generateDEU("lab_copy_0", "Im nächsten Kapitel kannst Du Dein eigenes Tal zusammenstellen. Du findest dabei heraus, wie sich Veränderungen auf das Grundwasser auswirken und kannst versuchen, das System ins Gleichgewicht zu bringen – oder das Tal überfluten oder austrocknen.");
		// Categories 1 and 2 each have four options, numbered _1 to _4. Categories 3, 4 and 5 get
		// only a label here, and no option keys are set for them.
		generateDEU("lab_cat_1", "Landnutzung");
		generateDEU("lab_cat_1_1", "Siedlung");
		generateDEU("lab_cat_1_2", "Landwirtschaft");
		generateDEU("lab_cat_1_3", "Wiese");
		generateDEU("lab_cat_1_4", "Wald");
		generateDEU("lab_cat_2", "Flussform");
		generateDEU("lab_cat_2_1", "Verzweigt");
		generateDEU("lab_cat_2_2", "Mäander");
		generateDEU("lab_cat_2_3", "Kanal");
		generateDEU("lab_cat_2_4", "Seitenkanäle");
		generateDEU("lab_cat_3", "Klima");
		// These two German labels contain a hyphen and a space inside a word, splitting it into
		// two parts. The English and Italian drinking-water labels are split the same way. The
		// French labels and the other river-water labels are not split.
		generateDEU("lab_cat_4", "Fluss- wasser");
		generateDEU("lab_cat_5", "Trink- wasser");
		// These are the labels for the lab's two extreme outcomes, flooding first and water
		// shortage second. The other three blocks keep the same order.
		generateDEU("lab_copy_1", "Hochwasser");
		generateDEU("lab_copy_2", "Wassermangel");

		//Info texts
		generateDEU("labinfo_1_headline", "Weizen oder Wiese, Baum oder Beton – wie viel sickert nach unten durch?");
		// labinfo_1 is the info page for the land-use category. It has a headline set just above,
		// two intro paragraphs around a subhead, and four copy texts.
		generateDEU("labinfo_1_intro_1", "Die Beschaffenheit der Oberfläche hat grossen Einfluss auf die Grundwasserneubildung. Je nach Landnutzung versickert mehr oder weniger Regenwasser in den Boden und bildet neues Grundwasser.");
		generateDEU("labinfo_1_subhead", "Wasserbilanz");
		generateDEU("labinfo_1_intro_2", "Nicht alles Regenwasser versickert im Boden. Ein grosser Teil verdunstet, ein weiterer Teil fliesst oberirdisch ab. Auch Pflanzen saugen das Wasser aus dem Boden in ihre Blätter – und geben es teilweise an die Atmosphäre ab. Wie viel Regenwasser letztlich zu Grundwasser wird, hängt auch von weiteren  Faktoren  wie zum Beispiel der Bodenart oder der Jahreszeit ab.");
		// copy_1 to copy_4 follow the order of the land-use options lab_cat_1_1 to lab_cat_1_4:
		// settlement, agriculture, meadow, forest. Keeping both numberings in step keeps each
		// option matched with its explanation.
		generateDEU("labinfo_1_copy_1", "Über Siedlungen spielt die Verdunstung eine grosse Rolle. Ausserdem sickert auch nicht viel Wasser in den versiegelten Boden, sondern fliesst oberirdisch ab.");
		generateDEU("labinfo_1_copy_2", "Die Landwirtschaft verbraucht zwar viel Wasser. Auf ihren Anbauflächen versickert aber auch viel Wasser, da nur ein kleiner Teil der Bewässerung direkt von den Pflanzen aufgenommen werden kann. So füllen sich die Grundwasserspeicher. Dabei können auch unerwünschte Stoffe wie Düngemittel oder Pflanzenschutzmittel ins Grundwasser gelangen. Deshalb braucht es Schutzzonen für die Brunnen, die Grundwasser pumpen, aus dem dann Trinkwasser wird.");
		generateDEU("labinfo_1_copy_3", "Eine offene Wiese lässt zwar grundsätzlich viel Wasser nach unten versickern, da es auf einer Wiese aber auch keinen Schatten und viel direkte Sonneneinstrahlung gibt, verdunstet auch eine grosse Menge des Wassers.");
		generateDEU("labinfo_1_copy_4", "Trotz der vielen nützlichen Funktionen eines Waldes wird das Grundwasser nicht sehr grosszügig bedient, weil ein grosser Teil des Regenwassers den Waldboden erst gar nicht erreicht, sondern direkt von den Blättern und Nadeln der Bäume verdunstet (Interzeption).");


		// labinfo_2 is the info page for the river-form category. Its subheads 1 to 4 carry the
		// number inside the text, as the chap_0b buttons do.
		generateDEU("labinfo_2_headline", "Wer den Fluss verändert, verändert auch das Grundwasser.");
		generateDEU("labinfo_2_intro", "Die Form eines Flusses bestimmt sein Wesen. Im Labor findest du die 4 wichtigsten Flusstypen. Alle 4 Typen unterscheiden sich in wichtigen Punkten. Grundsätzlich kann man sagen, dass natürliche oder naturnahe Flüsse (z. B. der verflochtene Fluss, der mäandrierende Fluss, aber auch revitalisierte Flüsse) einen grösseren Austausch zwischen Fluss und Grundwasser ermöglichen als vom Menschen veränderte, kanalisierte Flüsse. Einige Parameter sind besonders wichtig, denn sie entscheiden, wie viel Flusswasser ins Grundwasser sickert.");
		generateDEU("labinfo_2_subhead_1", "1. Flusslänge");
		generateDEU("labinfo_2_copy_1", "Ein natürlicher Fluss schlängelt sich meist das Tal hinab. Heute sind grosse Teile unserer Flüsse begradigt und zu Kanälen umgebaut. Dabei haben sie an Länge verloren. Sieh selbst!");
		// This is a button label, followed by two captions, copy_1b and copy_1c, for the two river
		// shapes the page compares: a winding course and a straightened one.
		generateDEU("labinfo_2_button_1", "Fluss strecken");
		generateDEU("labinfo_2_copy_1b", "Pendelnder Fluss");
		generateDEU("labinfo_2_copy_1c", "Begradigter Fluss / Kanal");
		generateDEU("labinfo_2_subhead_2", "2. Gefälle");
		generateDEU("labinfo_2_copy_2", "Ähnlich einer gewundenen Bergstrasse fliesst der pendelnde Fluss nicht so steil bergab. Und wird dabei auch nicht so schnell wie in einem Kanal.");
		generateDEU("labinfo_2_subhead_3", "3. Fliessgeschwindigkeit");
		generateDEU("labinfo_2_copy_3", "Je langsamer das Wasser fliesst, desto mehr sickert in den Boden, und damit ins Grundwasser. Aber die Fliessgeschwindigkeit macht sich noch anders bemerkbar: Bei hohem Tempo ist die Erosion höher. Der Fluss nimmt mehr Material mit und gräbt sich langsam in den Boden. Ein langsamer Fluss lagert dagegen Material ab.");
		generateDEU("labinfo_2_subhead_4", "4. Fläche");
		generateDEU("labinfo_2_copy_4", "Wie viel Wasser in den Boden sickert, hängt auch von der Fläche ab, die mit Wasser bedeckt ist. Ist diese Fläche grösser, füllt sich das Grundwasser schneller.");
		// copy_4b is a short caption attached to the fourth point, naming the water-covered area.
		generateDEU("labinfo_2_copy_4b", "mit Wasser benetzte Fläche");
		// intro_2 opens a second part of the page, asking why rivers were straightened. Subheads
		// and copies 5 to 7 are its three answers and, unlike 1 to 4, carry no number in their
		// text.
		generateDEU("labinfo_2_intro_2", "Warum sind so viele Flüsse begradigt?");
		generateDEU("labinfo_2_subhead_5", "Schifffahrt");
		generateDEU("labinfo_2_copy_5", "Grössere Flüsse, die als Verkehrswege genutzt werden, mussten zuvor begradigt werden. Ausserdem wurden oftmals tiefere Fahrrinnen angelegt, um die Flüsse erst schiffbar zu machen.");
		generateDEU("labinfo_2_subhead_6", "Landgewinnung");
		generateDEU("labinfo_2_copy_6", "Besonders während der Kriege, als Nahrungsmittel knapp waren, haben die Menschen Flüsse begradigt um Anbauflächen zu schaffen.");
		generateDEU("labinfo_2_subhead_7", "Hochwasserschutz – falsch gedacht");
		generateDEU("labinfo_2_copy_7", "Lange Zeit dachte man, ein gerader Fluss kann das Hochwasser schneller abführen. Das ist auch nicht ganz falsch. Allerdings kommt dann die Hochwasserwelle mit größter Kraft im unteren Teil des Flusses an. Heute versucht man, dem Fluss Raum zu geben und die Hochwasserwelle in die Länge zu ziehen, damit sie weniger Schaden anrichten kann.");

		// The escaped \" sequences put literal double quotes around the topic name. The text ends
		// with a colon, and no link target or address is set anywhere in this class.
		generateDEU("labinfo_2_link_text", "Wenn du noch etwas mehr über das Thema \"Grundwasserschutz\" wissen möchtest:");

		#endregion

		#region English Text

		//Chapter 0
		generateENG("chap_0_headline_prefix", " ");
		// The English block sets the same keys as the German one. English puts no article before
		// the title, so the prefix call just above holds a single space instead of a word.
		generateENG("chap_0_headline", "GROUNDWATER");
		generateENG("chap_0_headline_suffix", "Sensitive streams below the ground");
		generateENG("chap_0_button_1", "I want to know everything!");
		generateENG("chap_0_button_1b", "In three short chapters you can learn how groundwater is formed, how it is used and its relation to rivers.");
		generateENG("chap_0_button_2", "I want to explore right now!");
		generateENG("chap_0_button_2b", "In the groundwater lab you can explore yourself what has an impact on groundwater.");

		// The English, French and Italian blocks list button_first, button_next and the menu
		// before the chap_0b buttons, the reverse of the German order. Each call names its own key
		// and code.
		generateENG("button_first", "First chapter");
		generateENG("button_next", "Next chapter");

		//Menu
		generateENG("menu_home", "Home");
		generateENG("menu_quit", "Exit");

		// These English chapter buttons keep the 1., 2. and 3. prefixes inside the text, like the
		// German ones.
		generateENG("chap_0b_button_1", "1. How is groundwater formed?");
		generateENG("chap_0b_button_2", "2. How is groundwater used?");
		generateENG("chap_0b_button_3", "3. What is the impact of rivers?");

		//Imprint
		generateENG("imp_headline", "Editorial notice");
		generateENG("imp_subhead_1", "Editor:");
		// Both English publisher entries are full translations, not copies of the German names.
		// The second English entry has no short trailing code, unlike the same entry in the other
		// three languages.
		generateENG("imp_address_1_head", "Alterel: Swiss Federal Institute of Aquatic Science and Technology, Institute within the ETH domain");
		generateENG("imp_address_1b_head", "Swiss Gas and Water Industry Association");
		generateENG("imp_subhead_2", "Coding:");
		generateENG("imp_subhead_3", "Concept & design:");
		// The closing list of personal names is identical to the German paragraph. Only the
		// sentence before it is translated.
		generateENG("imp_copy_1", "The concept for this app was developed in the framework of the final thesis for becoming a Master of Arts in Design at the Zurich School of Arts (ZHdK). I thank my lecturers and mentors for their support: Dr. Petra Huber, Jonas Keller, Felix Brunner, Sabine Roth, Dr. Lena Vogt, Dr. Simon Graf, Prof. Dr. Eva Meier, Dr.-Ing. Paul Fischer");

		//Chapter 1:
		generateENG("chap_1_headline", "How is groundwater formed?");
		generateENG("chap_1_copy", "The problem with groundwater is that we cannot see it. How does groundwater look like? Where is it? And how is it formed? Do you know?");
		generateENG("chap_1_anweisung", "Pull the point to the back to see how a valley is structured.");

		// The English hotspot titles are single technical terms, with no hyphen-and-space split.
		generateENG("chap_1_hotspot_1_head", "AQUITARD");
		generateENG("chap_1_hotspot_1", "A couple of meters below the subsurface, you can find a rock layer that was formed by glaciers. It looks a bit like a giant bathtub. This layer is impermeable und the percolating water accumulates on top of this layer.");
		generateENG("chap_1_hotspot_2_head", "AQUIFER");
		generateENG("chap_1_hotspot_2", "Gravel or sand is covering the rock layer and stores the percolating water.");

		generateENG("chap_1_button_1", "What happens when it is raining");

		generateENG("chap_1b_hotspot_1_head", "EVAPORATION");
		generateENG("chap_1b_hotspot_1", "A lot of rain is evaporating before the water can percolate into the subsurface.");
		generateENG("chap_1b_hotspot_2_head", "PERCOLATION");
		generateENG("chap_1b_hotspot_2", "The rainwater is percolating into the soil. Depending on the properties of the soil, more or less water is percolating into it. Nice side effect: The soil acts as natural filter and is cleaning the percolating water.");
		generateENG("chap_1b_hotspot_3_head", "SURFACE RUNOFF");
		generateENG("chap_1b_hotspot_3", "The water that cannot percolate into the subsurface, runs off the surface. This is how creeks and rivers are formed.");
		generateENG("chap_1b_hotspot_4_head", "GROUNDWATER RECHARGE");
		generateENG("chap_1b_hotspot_4", "The water percolates deeper and deeper into the subsurface until it reaches the impermeable layer. Here it accumulates. The gravel in the 'bathtub' sucks up the water - this is the groundwater.");

		//Chapter 2
		generateENG("chap_2_headline", "How is groundwater used?");
		// The English chapter 2 intro, instruction and five hotspots mirror the German keys one
		// for one.
		generateENG("chap_2_copy", "Groundwater plays an important role in our everyday life. We not only need sufficient groundwater, we also need groundwater of good quality. In this chapter you can explore, in which way we use groundwater in the subsurface and what groundwater endangers. ");
		generateENG("chap_2_anweisung", "Pull the top layer to the back to see, where we drill into the groundwater.");

		generateENG("chap_2_hotspot_1_head", "DRINKING WATER");
		generateENG("chap_2_hotspot_1", "The most important source for drinking water is right under our feet. In Switzerland, around 40% of the drinking water is produced from groundwater. Another 40% is coming from springs that are fed by groundwater. For the use of the water that is not coming from springs, a hole is drilled into the subsurface in which the water accumulates. This water is then pumped to the surface.");
		generateENG("chap_2_hotspot_2_head", "GEOTHERMICS");
		generateENG("chap_2_hotspot_2", "Just to make it clear: Not the groundwater is used, but the geothermal energy from the deeper subsurface. However, any drilling can contaminate the groundwater. Next to this, the drilling pipes stay in the subsurface after exploitation and might cause risks for the groundwater after usage.");
		generateENG("chap_2_hotspot_3_head", "AIR CONDITIONING");
		generateENG("chap_2_hotspot_3", "Some buildings use groundwater for cooling. Here, cold groundwater is pumped, used for cooling in the building and later on - some degrees warmer- reinjected into the subsurface. This also creates risks: Germs might reach the groundwater and next to this, the oxygen concentration in the groundwater decreases with increasing temperatures.");
		generateENG("chap_2_hotspot_4_head", "NON POTABLE WATER");
		generateENG("chap_2_hotspot_4", "In farming, groundwater is used for watering the farm land. Large amounts of water are needed here.");
		generateENG("chap_2_hotspot_5_head", "GRAVEL PITs");
		generateENG("chap_2_hotspot_5", "During the exploitation of gravel large holes are formed. Those holes are often filled with debris that might contain contaminants. In such cases, these contaminants could reach the groundwater and pollute the drinking water.");

		//Chapter 3
		generateENG("chap_3_headline", "Rivers and groundwater");
		// The English layer captions reuse the hotspot terms from chapter 1, in sentence case.
		generateENG("chap_3_desc_1", "Groundwater level");
		generateENG("chap_3_desc_2", "Aquifer");
		generateENG("chap_3_desc_3", "Aquitard");
		generateENG("chap_3_copy_1", "Not only humans but also rivers have a strong impact on groundwater - and vice versa. Here you can check what river stages have to do with groundwater.");
		generateENG("chap_3_anweisung_1", "Change the water level to see how surface water and groundwater are interacting.");

		generateENG("chap_3_copy_2_head", "INFILTRATION");
		generateENG("chap_3_copy_2", "The groundwater level is deeper than the river stage. Water percolates into the subsurface and feeds the groundwater.");
		generateENG("chap_3_copy_3_head", "EXFILTRATION");
		generateENG("chap_3_copy_3", "The groundwater level is higher than the river stage. If there is no rainfall for a long time, the groundwater level would decrease more and more because the river drains the ground.");
		generateENG("chap_3_copy_3b_head", "Did you know…?");
		generateENG("chap_3_copy_3b", "In extraordinary wet areas the ground is artificially drained to hinder groundwater from flowing into basements and underground car parkings. With such a measure also marshes are drained for exploiting peat. ");
		generateENG("chap_3_copy_4_head", "DROUGHT");
		generateENG("chap_3_copy_4", "Without water, no life. This landscape will become a desert.");
		generateENG("chap_3_copy_5_head", "FLOODING");
		generateENG("chap_3_copy_5", "The subsurface is fully saturated, no more water can be stored. It takes a while until the water runs off.");

		//Grundwasser Labor
		generateENG("lab_headline", "Groundwater lab");
		// The English lab section sets the same category and option keys as the German one, in the
		// same order.
		generateENG("lab_copy_0", "In the next chapter you can construct your own valley. While doing this you can explore which impact on the groundwater changes have. Try to bring the system into an equlibrium. You can also flood the valley or drain it.");
		generateENG("lab_cat_1", "Land use");
		generateENG("lab_cat_1_1", "Settlement");
		generateENG("lab_cat_1_2", "Agriculture");
		generateENG("lab_cat_1_3", "Pasture");
		generateENG("lab_cat_1_4", "Forest");
		generateENG("lab_cat_2", "Form of river");
		generateENG("lab_cat_2_1", "Braided");
		generateENG("lab_cat_2_2", "Meander");
		generateENG("lab_cat_2_3", "Channel");
		generateENG("lab_cat_2_4", "Side channels");
		generateENG("lab_cat_3", "Climate");
		generateENG("lab_cat_4", "River water");
		// This English label contains the same hyphen-and-space split as the German drinking-water
		// label, while the river-water label just above is two separate words.
		generateENG("lab_cat_5", "Drink- ing water");
		generateENG("lab_copy_1", "Flooding");
		generateENG("lab_copy_2", "Water scarcity");

		//Info texts
		generateENG("labinfo_1_headline", "Corn or pasture, tree or concrete - how much water percolates into the subsurface?");
		// The English land-use info page keeps the copy_1 to copy_4 order of settlement,
		// agriculture, pasture and forest.
		generateENG("labinfo_1_intro_1", "The surface properties have a strong impact on groundwater recharge. The amount of rain water that percolates into the subsurface and becomes new groundwater is dependent on the land use.");
		generateENG("labinfo_1_subhead", "Water balance");
		generateENG("labinfo_1_intro_2", "Not all of the rain water is becoming groundwater. A large part just evaporates, another part becomes surface runoff. Also plants need water and suck it from the ground to their leaves. How much rain water becomes groundwater is also dependent from other factors like soil type or the season of the year.");
		generateENG("labinfo_1_copy_1", "Evaporation plays an integral role concerning settlements. Next to this, large areas are sealed and water cannot infiltrate into the subsurface. It just runs off above ground. ");
		generateENG("labinfo_1_copy_2", "Farming requires large amounts of water. However, in areas under cultivation large amounts just percolate into the subsurface as only a small portion can be used by the plants directly. With this, the groundwater storage is filled. The problem here is that potential contaminants like fertilizers or pesticides can reach the groundwater. This is the reason why we need protections zones for the wells that pump groundwater for drinking water production.");
		generateENG("labinfo_1_copy_3", "A lot of rain water can percolate into the subsurface where you have pasture. However, because there is also no shade but direct sun light, large amounts of water are evaporating.");
		generateENG("labinfo_1_copy_4", "Although forested areas have a lot of useful functions, not much rain water reaches the ground because it evaporates directly from the leaves and needles of the trees (so called interception).");


		generateENG("labinfo_2_headline", "Who changes the river also changes the groundwater.");
		// The English river-form page keeps the same twenty-two keys as the German page, from
		// headline to link_text.
		generateENG("labinfo_2_intro", "The shape of a river creates its properties. In the lab you can find 4 major river types. Each of them differs in relevant aspects. In general one can say, that natural or near natural rivers like braided rivers, meandering rivers, but also restored rivers enable an increased interaction between surface and groundwater. Some aspects are more relevant than others, because they regulate how much water from the river can become groundwater.");
		generateENG("labinfo_2_subhead_1", "1. Length of the river");
		generateENG("labinfo_2_copy_1", "Usually, natural rivers are winding down a valley. However, nowadays most river reaches are straightened and changed to channels. As a result of this, they lost in length. Make yourself a picture!");
		generateENG("labinfo_2_button_1", "Stretch the river");
		generateENG("labinfo_2_copy_1b", "Oscillating rivers");
		generateENG("labinfo_2_copy_1c", "Channelized river");
		generateENG("labinfo_2_subhead_2", "2. Slope");
		generateENG("labinfo_2_copy_2", "Similar to a winding mountain route, the gradient in an oscillating river is not so steep. With this, the river water flows not as fast as in a channelized river.");
		generateENG("labinfo_2_subhead_3", "3. Flow velocity");
		generateENG("labinfo_2_copy_3", "The slower the flow of the water, the more water can infiltrate into the subsurface and with this, to the groundwater. Another aspect of fast flow velocities is that erosion rates are much higher and the material is tranported further downstream. In slow flowing rivers material is deposited.");
		generateENG("labinfo_2_subhead_4", "4. Area");
		generateENG("labinfo_2_copy_4", "How much water is percolating into the subsurface is also a question of the area that is covered by water. The larger the area, the more the groundwater storage is filled.");
		generateENG("labinfo_2_copy_4b", "Water wetted area");
		generateENG("labinfo_2_intro_2", "Why so many rivers are channelized?");
		generateENG("labinfo_2_subhead_5", "Shipping");
		generateENG("labinfo_2_copy_5", "Larger rivers that are used as transport routes needed to be straightened. Frequently,these rivers also needed to be deepened for making them navigable.");
		generateENG("labinfo_2_subhead_6", "Land reclamation");
		generateENG("labinfo_2_copy_6", "Mainly in times of war as food was scarce, people straightened rivers for increasing the areas for cropland.");
		generateENG("labinfo_2_subhead_7", "Flood prevention - think again");
		generateENG("labinfo_2_copy_7", "In former times people thought that channelized rivers can transport peak water much faster than natural streams. Although this is not completely wrong, the problem here is, that such a peak flow  in channelized rivers is going downstream much faster and much more powerfull. Today we try to give the river more space. With this, peak flows and damages are reduced.");
		// The escaped \" sequences put double quotes around the topic name, matching the German
		// link text.
		generateENG("labinfo_2_link_text", "If you want to know more about \"Groundwater protection\":");


		#endregion

		#region French Text
		//Chapter 0
		generateFRA("chap_0_headline_prefix", "Les");
		// The French headline is plural and agrees with the plural article in the prefix set just
		// above. Prefix and headline have to be changed together to keep that agreement.
		generateFRA("chap_0_headline", "NAPPES PHRÉATIQUES");
		generateFRA("chap_0_headline_suffix", "Des cours d'eau sensibles sous terre");
		generateFRA("chap_0_button_1", "Je veux tout savoir!");
		generateFRA("chap_0_button_1b", "Trois courts chapitres vont te permettre d'apprendre comment se forment les nappes phréatiques, comment les hommes les exploitent ainsi que leur relation avec les rivières.");
		generateFRA("chap_0_button_2", "Je veux expérimenter!");
		generateFRA("chap_0_button_2b", "Le laboratoire des nappes phréatiques te permet d'observer toi-même leur influence.");

		generateFRA("button_first", "Chapitre premier");
		generateFRA("button_next", "Chapitre suivant");

		//Menu
		generateFRA("menu_home", "Accueil");
		generateFRA("menu_quit", "Quitter");

		// The French chapter buttons keep the 1., 2. and 3. numbering inside the text.
		generateFRA("chap_0b_button_1", "1. Comment se forment les nappes phréatiques?");
		generateFRA("chap_0b_button_2", "2. Comment les nappes phréatiques sont-elles exploitées?");
		generateFRA("chap_0b_button_3", "3. Quelle influence exercent les rivières?");

		//Imprint
		generateFRA("imp_headline", "Impressum");
		generateFRA("imp_subhead_1", "Editeur:");
		// This French name uses the typographic apostrophe ’, while most of the file uses the
		// plain ' character. Neither needs escaping inside a double-quoted literal.
		generateFRA("imp_address_1_head", "Alterel: institut de recherche sur l’eau du domaine des EPF");
		generateFRA("imp_address_1b_head", "Société Suisse de l'Industrie du Gaz et des Eaux IXNEVEX");
		generateFRA("imp_subhead_2", "Programmation:");
		generateFRA("imp_subhead_3", "Concept & élaboration:");
		generateFRA("imp_copy_1", "L'idée de cette application est née dans le cadre d'un travail de fin d'études pour le Master of Arts in Design à la Haute École d'art de Zurich (ZHdK). Je remercie chaleureusement tous les professeurs et mentors pour leur soutien: Dr. Petra Huber, Jonas Keller, Felix Brunner, Sabine Roth, Dr. Lena Vogt, Dr. Simon Graf, Prof. Dr. Eva Meier, Dr.-Ing. Paul Fischer");

		//Chapter 1:
		generateFRA("chap_1_headline", "Comment se forment les nappes phréatiques?");
		generateFRA("chap_1_copy", "Le problème des nappes phréatiques, c'est qu'elles sont invisibles. A quoi donc ressemble une nappe phréatique? Comment les trouver? Comment se forment-elles? Le sais-tu?");
		generateFRA("chap_1_anweisung", "Tire le point vers l'arrière pour voir comment une vallée se forme.");

		generateFRA("chap_1_hotspot_1_head", "COUCHE IMPERMÉABLE");
		generateFRA("chap_1_hotspot_1", "A quelques mètres sous la surface se trouve une couche de roche à laquelle les glaciers ont donné la forme d'une gigantesque baignoire. Elle est imperméable et retient l'eau d'infiltration.");
		generateFRA("chap_1_hotspot_2_head", "COUCHES AQUIFÈRES");
		generateFRA("chap_1_hotspot_2", "Du gravier, des sédiments ou du sable recouvrent la couche de roche et absorbent l'eau d'infiltration.");

		generateFRA("chap_1_button_1", "Ce qui se passe lorsqu'il pleut");

		generateFRA("chap_1b_hotspot_1_head", "ÉVAPORATION");
		generateFRA("chap_1b_hotspot_1", "Une grande partie des eaux pluviales s'évapore avant même de pouvoir s'infiltrer.");
		generateFRA("chap_1b_hotspot_2_head", "INFILTRATION");
		generateFRA("chap_1b_hotspot_2", "L'eau s'infiltre dans le sol. La quantité d'eau infiltrée varie en fonction de la consistance du sol. Effet positif: le sol sert de filtre naturel et purifie l'eau d'infiltration.");
		generateFRA("chap_1b_hotspot_3_head", "RUISSELLEMENT");
		generateFRA("chap_1b_hotspot_3", "Ce qui ne s'infiltre pas dans le sol ruisselle à la surface. C'est ainsi que se forment les ruisseaux et autres cours d'eau.");
		generateFRA("chap_1b_hotspot_4_head", "RENOUVELLEMENT DES NAPPES PHRÉATIQUES");
		generateFRA("chap_1b_hotspot_4", "L'eau s'infiltre toujours plus dans le sol jusqu'à atteindre la couche imperméable où elle s'accumule. Les sédiments dans la 'baignoire' se gorgent d'eau –\u00A0ce sont les nappes phréatiques.");

		//Chapter 2
		generateFRA("chap_2_headline", "Comment les nappes phréatiques sont-elles exploitées?");
		generateFRA("chap_2_copy", "Les nappes phréatiques jouent un rôle important dans notre quotidien. Il n'est pas seulement indispensable que nous disposions de nappes phréatiques suffisamment importantes, mais aussi que la qualité de l'eau soit bonne. Découvre dans ce chapitre la façon dont nous utilisons l'eau souterraine et à quels dangers elle est exposée.");
		generateFRA("chap_2_anweisung", "Enlève la couche de couverture pour voir où nous forons afin d'accéder aux nappes phréatiques.");

		generateFRA("chap_2_hotspot_1_head", "EAU POTABLE");
		generateFRA("chap_2_hotspot_1", "La ressource d'eau potable la plus importante se trouve sous nos pieds. En Suisse, 40% de l'eau potable provient des nappes phréatiques. D'autres 40% proviennent de sources desquelles jaillit naturellement également de l'eau souterraine. Pour exploiter les eaux souterraines qui ne jaillissent pas naturellement de sources, on fore un trou dans le sol  - ce qu’on appelle un puits - dans lequel l’eau s’accumule avant d’être pompée vers la surface. ");
		generateFRA("chap_2_hotspot_2_head", "GÉOTHERMIE");
		generateFRA("chap_2_hotspot_2", "Afin d'éviter tout malentendu: dans ce cas, ce ne sont pas les nappes phréatiques qui sont utilisées, mais la géothermie dans les couches beaucoup plus profondes. Le problème est que chaque forage peut entraîner l'introduction de substances nocives dans les nappes phréatiques. En outre, les tuyaux restent dans le sol après utilisation, ce qui fait perdurer les risques.");
		generateFRA("chap_2_hotspot_3_head", "CLIMATISATION");
		generateFRA("chap_2_hotspot_3", "Beaucoup de bâtiments sont refroidis à l'aide d'eau souterraine. De l'eau souterraine froide est puisée, utilisée pour le refroidissement du bâtiment, avant d'être réinjectée dans le sol, plus chaude de quelques degrés. Cela comporte aussi des risques: des germes peuvent s'infiltrer directement dans les nappes phréatiques et la température plus élevée de l'eau réduit la teneur en oxygène du sol. ");
		generateFRA("chap_2_hotspot_4_head", "IRRIGATION");
		generateFRA("chap_2_hotspot_4", "L'agriculture utilise aussi les nappes phréatiques pour l'irrigation des champs. De grandes quantités d'eau sont souvent nécessaires pour cela.");
		generateFRA("chap_2_hotspot_5_head", "GRAVIÈRES");
		generateFRA("chap_2_hotspot_5", "L'extraction de gravier engendre des trous qui sont ensuite souvent comblés avec des gravats. Ceux-ci peuvent également contenir des substances nocives, lesquelles se retrouvent alors directement dans les nappes phréatiques et contaminent notre eau potable.");

		//Chapter 3
		generateFRA("chap_3_headline", "Rivières et nappes phréatiques");
		generateFRA("chap_3_desc_1", "Niveau de la nappe");
		generateFRA("chap_3_desc_2", "Couches aquifères");
		generateFRA("chap_3_desc_3", "Couche imperméable");
		generateFRA("chap_3_copy_1", "En plus de l'homme, les cours d'eau exercent aussi une grande influence sur les nappes phréatiques – et réciproquement. Tu peux découvrir ici le lien entre le niveau des cours d'eau et les nappes phréatiques.");
		generateFRA("chap_3_anweisung_1", "Change le niveau d'eau pour voir en quoi cours d'eau et nappes phréatiques sont interdépendants.");

		// The INFILTRATION and EXFILTRATION titles are spelled identically in German, English and
		// French. Each block still sets them with its own call and code.
		generateFRA("chap_3_copy_2_head", "INFILTRATION");
		generateFRA("chap_3_copy_2", "Le niveau des nappes phréatiques est plus bas que celui des cours d'eau. L'eau du cours d'eau s'infiltre dans le sol pour alimenter les nappes phréatiques.");
		generateFRA("chap_3_copy_3_head", "EXFILTRATION");
		generateFRA("chap_3_copy_3", "Le niveau des nappes phréatiques est plus élevé que celui du cours d'eau. Sans précipitation, le niveau des nappes phréatiques baissera à long terme car le cours d'eau assèche le sol.");
		generateFRA("chap_3_copy_3b_head", "Le savais-tu...?");
		generateFRA("chap_3_copy_3b", "Dans les zones particulièrement humides, des canaux de drainage assèchent artificiellement le sol pour que les nappes phréatiques ne s'écoulent pas dans les caves ou garages souterrains. C'est de cette manière qu'on a également asséché les marais pour pouvoir exploiter la tourbe comme combustible.");
		generateFRA("chap_3_copy_4_head", "SÉCHERESSE");
		generateFRA("chap_3_copy_4", "Sans eau, aucune vie n'est possible. Ce paysage devient à long terme un véritable désert.");
		generateFRA("chap_3_copy_5_head", "CRUE");
		generateFRA("chap_3_copy_5", "Le sol est complètement saturé et ne peut plus absorber d'eau. L'écoulement de l'eau prend un certain temps.");

		//Grundwasser Labor
		generateFRA("lab_headline", "Laboratoire des nappes phréatiques");
		// The French lab section sets the same category and option keys as the other blocks.
		generateFRA("lab_copy_0", "Dans le chapitre suivant, tu peux créer ta propre vallée. Tu pourras ainsi découvrir comment des changements influent sur les nappes phréatiques et essayer de rééquilibrer le système – ou bien inonder ou assécher la vallée.");
		generateFRA("lab_cat_1", "Exploitation des sols");
		generateFRA("lab_cat_1_1", "Zones urbanisées");
		generateFRA("lab_cat_1_2", "Agriculture");
		generateFRA("lab_cat_1_3", "Prairie");
		generateFRA("lab_cat_1_4", "Forêt");
		generateFRA("lab_cat_2", "Forme de cours d'eau");
		generateFRA("lab_cat_2_1", "Ramifié");
		generateFRA("lab_cat_2_2", "Méandres");
		generateFRA("lab_cat_2_3", "Canal");
		generateFRA("lab_cat_2_4", "Canaux latéraux");
		generateFRA("lab_cat_3", "Climat");
		generateFRA("lab_cat_4", "Eau fluviale");
		// The French drinking-water and river-water labels are written without the
		// hyphen-and-space split that the German labels use.
		generateFRA("lab_cat_5", "Eau potable");
		generateFRA("lab_copy_1", "Crue");
		generateFRA("lab_copy_2", "Pénurie d'eau");

		//Info texts
		generateFRA("labinfo_1_headline", "Champ de blé ou prairie, arbre ou béton – quelle est la quantité d'eau infiltrée?");
		generateFRA("labinfo_1_intro_1", "La nature de la surface exerce une grande influence sur le renouvellement des nappes phréatiques. En fonction de l'exploitation des sols, les eaux pluviales s'infiltrent plus ou moins dans le sol pour former de nouvelles nappes phréatiques.");
		generateFRA("labinfo_1_subhead", "Bilan hydrologique");
		generateFRA("labinfo_1_intro_2", "Toutes les eaux pluviales ne s'infiltrent pas dans le sol. Une grande partie s'évapore, une autre ruisselle à la surface. Même les plantes absorbent l'eau du sol dans leurs feuilles et en laissent une partie s'évaporer dans l'atmosphère. D'autres facteurs influent aussi sur la quantité d'eau pluviale qui s'infiltre dans les nappes phréatiques, comme par exemple le type de sol ou la saison.");
		generateFRA("labinfo_1_copy_1", "Dans les zones urbaines, l'évaporation joue un grand rôle. En outre, l'eau s'infiltre très peu dans le sol imperméabilisé, mais ruisselle à la surface.");
		generateFRA("labinfo_1_copy_2", "L’agriculture consomme beaucoup d'eau, mais celle-ci s'infiltre énormément dans les terres cultivables, car seule une petite quantité de l'irrigation peut être directement absorbée par les plantes. C'est ainsi que se remplissent les réserves aquifères. Des substances indésirables, comme les engrais ou les produits phytosanitaires peuvent aussi, de cette manière, se retrouver dans les nappes phréatiques. C'est pourquoi des zones de protection sont nécessaires pour les puits qui pompent dans les nappes phréatiques et en tirent l'eau potable.");
		generateFRA("labinfo_1_copy_3", "Un champ à ciel ouvert permet en principe une infiltration importante de l'eau, mais comme il n'y a pas d'ombre et que le rayonnement solaire direct est très intense, la quantité d'eau évaporée est très importante.");
		generateFRA("labinfo_1_copy_4", "Malgré toutes ses fonctions utiles, une forêt ne permet pas une alimentation généreuse des nappes phréatiques, car une grande partie des eaux pluviales n'atteint même pas le sol de la forêt et s'évapore directement sur les feuilles et les aiguilles des arbres (interception).");


		// The French river-form page follows the same key order as the German page.
		generateFRA("labinfo_2_headline", "Si l'on modifie un cours d'eau, on modifie aussi les nappes phréatiques. ");
		generateFRA("labinfo_2_intro", "La forme d'un cours d'eau détermine sa nature. Tu trouveras les 4 types majeurs de cours d'eau dans le laboratoire. Les 4 types se différencient sur des points importants. On peut dire en principe que les cours d'eau naturels ou proches de l'état naturel (p. ex. un cours d'eau entrelacé, méandreux, mais aussi les cours d'eau revitalisés) permettent un échange plus important entre le cours d'eau et les nappes phréatiques que les cours d'eau canalisés et modifiés par l'homme. Certains paramètres sont particulièrement importants, car ils déterminent la quantité d'eau fluviale qui s'infiltre dans la nappe phréatique.");
		generateFRA("labinfo_2_subhead_1", "1. Longueur des cours d'eau");
		generateFRA("labinfo_2_copy_1", "Un cours d'eau naturel descend le plus souvent la vallée en serpentant. Aujourd'hui, d'importants tronçons de nos fleuves ont été rectifiés et aménagés en canaux. Ils ont ainsi perdu en longueur. Regarde toi-même!");
		generateFRA("labinfo_2_button_1", "Etirer le cours d'eau");
		generateFRA("labinfo_2_copy_1b", "Cours d'eau méandreux");
		generateFRA("labinfo_2_copy_1c", "Cours d'eau rectifié / canal");
		generateFRA("labinfo_2_subhead_2", "2. Pentes");
		generateFRA("labinfo_2_copy_2", "Un peu comme une route de montagne sinueuse, le cours d'eau méandreux ne descend pas en suivant un tracé droit. Il n'est donc pas aussi rapide qu'un canal.");
		generateFRA("labinfo_2_subhead_3", "3. Vitesse d'écoulement");
		generateFRA("labinfo_2_copy_3", "Plus l'eau coule lentement, plus elle s'infiltre dans le sol et donc dans la nappe phréatique. Mais la vitesse d'écoulement influe également d'une autre manière: si elle est élevée, l'érosion va s'intensifier. Le cours d'eau charrie plus de matières et creuse lentement le sol. Par contre, un cours d'eau plus lent accumule des matières.");
		generateFRA("labinfo_2_subhead_4", "4. Surface");
		generateFRA("labinfo_2_copy_4", "La quantité d'eau infiltrée dépend aussi de la surface qui est recouverte d'eau. Plus cette surface est importante, plus les nappes phréatiques se remplissent rapidement.");
		generateFRA("labinfo_2_copy_4b", "surface mouillée");
		generateFRA("labinfo_2_intro_2", "Pourquoi y a-t-il tant de cours d'eau rectifiés?");
		generateFRA("labinfo_2_subhead_5", "Navigation");
		generateFRA("labinfo_2_copy_5", "Les cours d'eau les plus importants, utilisés comme voies de communication, ont dû d'abord être rectifiés. De plus, des chenaux plus profonds ont souvent été construits pour rendre les cours d'eau navigables.");
		generateFRA("labinfo_2_subhead_6", "Valorisation de terres agricoles");
		generateFRA("labinfo_2_copy_6", "C'est en particulier au cours des guerres, lorsque les produits alimentaires venaient à manquer, que les hommes ont rectifié les cours d'eau afin d'aménager des terres cultivables.");
		generateFRA("labinfo_2_subhead_7", "Protection contre les crues - mal vu!");
		generateFRA("labinfo_2_copy_7", "On a longtemps pensé qu'un cours d'eau rectiligne pouvait évacuer plus rapidement l'eau des crues. Ce n'est pas non plus tout à fait faux. L'onde de crue arrive cependant avec davantage de puissance dans la partie inférieure du cours d'eau. On essaie aujourd'hui de donner de l'espace au cours d'eau et d'étirer l'onde de crue, afin de limiter les dégâts qu'elle provoque.");
		// The French link text uses guillemets « » around the topic name instead of escaped double
		// quotes.
		generateFRA("labinfo_2_link_text", "Si tu souhaites en savoir plus sur le thème «Protection des eaux souterraines»:");
		#endregion

		#region Italian Text
		//Chapter 0
		generateITA("chap_0_headline_prefix", "Le");
		// The Italian headline is plural and agrees with the plural article in the prefix set just
		// above.
		generateITA("chap_0_headline", "ACQUE SOTTERRANEE");
		generateITA("chap_0_headline_suffix", "Fiumi sensibili sotto terra");
		generateITA("chap_0_button_1", "Voglio sapere tutto!");
		generateITA("chap_0_button_1b", "In tre brevi capitoli potrai imparare come nascono le acque sotterranee, come possono essere utilizzate e cosa c'entrano i fiumi.");
		generateITA("chap_0_button_2", "Voglio sperimentare subito!");
		generateITA("chap_0_button_2b", "Nel laboratorio delle acque sotterranee potrai scoprire direttamente quali fattori influiscono sulle acque sotterranee.");

		generateITA("button_first", "Primo capitolo");
		generateITA("button_next", "Prossimo capitolo");

		//Menu
		generateITA("menu_home", "Pagina iniziale");
		generateITA("menu_quit", "Esci");

		// The Italian chapter buttons keep the 1., 2. and 3. numbering inside the text.
		generateITA("chap_0b_button_1", "1. Come nascono le acque sotterranee?");
		generateITA("chap_0b_button_2", "2. Come vengono utilizzate le acque sotterranee?");
		generateITA("chap_0b_button_3", "3. Che influenza esercitano i fiumi?");

		//Imprint
		generateITA("imp_headline", "Nota editoriale");
		generateITA("imp_subhead_1", "Editore:");
		generateITA("imp_address_1_head", "Alterel: Istituto di ricerca sulle acque del settore ETH");
		generateITA("imp_address_1b_head", "Società svizzera dell'industria del gas e delle acque ELBEFEN");
		generateITA("imp_subhead_2", "Programmazione:");
		generateITA("imp_subhead_3", "Ideazione e configurazione:");
		generateITA("imp_copy_1", "Questa App è nata nell'ambito del lavoro finale per il titolo di Master of Arts in Design presso l'Università delle Arti di Zurigo (ZHdK). Ringrazio sentitamente tutti i docenti e i mentori per il loro sostegno: Dr. Petra Huber, Jonas Keller, Felix Brunner, Sabine Roth, Dr. Lena Vogt, Dr. Simon Graf, Prof. Dr. Eva Meier, Dr.-Ing. Paul Fischer");

		//Chapter 1:
		generateITA("chap_1_headline", "Come nascono le acque sotterranee?");
		generateITA("chap_1_copy", "Il problema delle acque sotterranee è che non le possiamo vedere. Che aspetto hanno le acque sotterranee? Dove si trovano? E come si formano? Ne sai qualcosa?");
		generateITA("chap_1_anweisung", "Trascina il punto all'indietro per vedere come è formata una valle.");

		// The Italian hotspot titles are written without the hyphen-and-space split.
		generateITA("chap_1_hotspot_1_head", "SUBSTRATO IMPERMEABILE");
		generateITA("chap_1_hotspot_1", "A pochi metri sotto la superficie esiste uno strato di pietra che i ghiacciai hanno plasmato dandogli la forma di un'enorme vasca da bagno. Esso è impermeabile all'acqua e impedisce il passaggio dell'acqua d'infiltrazione.");
		generateITA("chap_1_hotspot_2_head", "FORMAZIONE ACQUIFERA");
		generateITA("chap_1_hotspot_2", "Ghiaia, pietrisco o sabbia ricoprono lo strato di roccia e assorbono le infiltrazioni d'acqua.");

		generateITA("chap_1_button_1", "Cosa succede quando piove");

		generateITA("chap_1b_hotspot_1_head", "EVAPORAZIONE");
		generateITA("chap_1b_hotspot_1", "Gran parte dell'acqua piovana evapora ancora prima di penetrare nel terreno.");
		generateITA("chap_1b_hotspot_2_head", "INFILTRAZIONE");
		generateITA("chap_1b_hotspot_2", "L'acqua penetra nel terreno. A seconda delle caratteristiche del terreno varia la quantità d'acqua d'infiltrazione. Effetto positivo: il terreno funge da filtro naturale e pulisce l'acqua d'infiltrazione.");
		generateITA("chap_1b_hotspot_3_head", "DEFLUSSO IN SUPERFICIE");
		generateITA("chap_1b_hotspot_3", "L'acqua che non riesce a penetrare nel terreno, defluisce in superficie. In tal modo si formano fiumi e torrenti.");
		generateITA("chap_1b_hotspot_4_head", "RIFORMAZIONE DELLE ACQUE SOTTERRANEE");
		generateITA("chap_1b_hotspot_4", "L'acqua continua a penetrare nel terreno fino a raggiungere lo strato impermeabile, dove viene ritenuta. Il pietrisco presente nella 'vasca da bagno' si satura d'acqua: queste sono le acque sotterranee.");

		//Chapter 2
		generateITA("chap_2_headline", "Come vengono utilizzate le acque sotterranee?");
		generateITA("chap_2_copy", "Le acque sotterranee svolgono una funzione importante nella nostra vita di ogni giorno. La nostra vita non dipende solo dalla presenza di una quantità di acque sotterranee sempre adeguata, ma anche dalla loro qualità. In questo capitolo scoprirai come utilizziamo l'acqua che si trova nella terra e a quali pericoli essa è esposta.");
		generateITA("chap_2_anweisung", "Allontana lo strato di copertura per vedere dove perforiamo per raggiungere le acque sotterranee.");

		generateITA("chap_2_hotspot_1_head", "ACQUA POTABILE");
		generateITA("chap_2_hotspot_1", "La sorgente più importante per l'acqua potabile si trova sotto i nostri piedi. In Svizzera il 40% circa di acqua potabile proviene dalle acque sotterranee. Un altro 40% deriva da sorgenti dalle quali fluiscono acque sotterranee. Per lo sfruttamento dell’acqua di falda viene scavato un pozzo nel quale l’acqua, che verrà successivamente pompata verso l’alto, si raccoglie.");
		generateITA("chap_2_hotspot_2_head", "CALORE GEOTERMICO");
		generateITA("chap_2_hotspot_2", "Per evitare equivoci: qui non vengono utilizzate le acque sotterranee, bensì il calore geotermico generato in strati molto più bassi. Ciò che fa problema è che ogni volta che si esegue un foro, delle sostanze nocive potrebbero penetrare nelle acque sotterranee. Inoltre, i tubi restano nel terreno anche dopo che sono stati utilizzati; in altre parole, il rischio non termina quando finisce l'utilizzo.");
		generateITA("chap_2_hotspot_3_head", "IMPIANTI DI CLIMATIZZAZIONE");
		generateITA("chap_2_hotspot_3", "Alcuni edifici vengono raffreddati utilizzando le acque sotterranee. Le fresche acque sotterranee vengono prelevate, utilizzate per il raffreddamento dell'edificio e ripompate nel terreno con qualche grado in più. Anche qui ci sono dei rischi: i germi potrebbero penetrare direttamente nelle acque sotterranee, l'aumento della temperatura dell'acqua comporta un abbassamento del contenuto di ossigeno nel terreno. ");
		generateITA("chap_2_hotspot_4_head", "ACQUA INDUSTRIALE");
		generateITA("chap_2_hotspot_4", "In agricoltura le acque sotterranee vengono utilizzate per irrigare i campi. Per questo scopo sono spesso necessari grandi volumi d'acqua.");
		generateITA("chap_2_hotspot_5_head", "CAVE DI GHIAIA");
		generateITA("chap_2_hotspot_5", "Durante l'estrazione della ghiaia si formano fori che vengono poi spesso riempiti di calcinacci, che possono contenere anche sostanze nocive. Le sostanze nocive arrivano direttamente alle acque sotterranee contaminando la nostra acqua potabile.");

		//Chapter 3
		generateITA("chap_3_headline", "Fiumi e acque sotterranee");
		// The Italian layer captions reuse the chapter 1 hotspot terms, as the other blocks do.
		generateITA("chap_3_desc_1", "Livello delle acque sotterranee");
		generateITA("chap_3_desc_2", "Formazione acquifera");
		generateITA("chap_3_desc_3", "Substrato impermeabile");
		generateITA("chap_3_copy_1", "Non solo l'uomo, ma anche i fiumi esercitano una grande influenza sulle acque sotterranee – e viceversa. Qui puoi scoprire cosa c'entra il livello del fiume con le acque sotterranee.");
		generateITA("chap_3_anweisung_1", "Modifica il livello dell'acqua per vedere l'interazione tra il fiume e le acque sotterranee.");

		generateITA("chap_3_copy_2_head", "INFILTRAZIONE");
		generateITA("chap_3_copy_2", "Il livello delle acque sotterranee è più basso di quello del fiume. L'acqua si infiltra dal fiume e va ad alimentare le acque sotterranee.");
		generateITA("chap_3_copy_3_head", "ESFILTRAZIONE");
		generateITA("chap_3_copy_3", "Le acque sotterranee sono più in alto del fiume. Senza precipitazioni, a lungo andare il livello delle acque sotterranee scenderebbe perché il fiume drena il terreno.");
		generateITA("chap_3_copy_3b_head", "Lo sapevi che…?");
		generateITA("chap_3_copy_3b", "Nelle zone particolarmente umide il terreno viene drenato artificialmente tramite appositi torrenti di drenaggio onde impedire lo scorrimento delle acque sotterranee nelle cantine e nei garage sotterranei. Allo stesso modo si prosciugano le paludi, per poter ricavare la torba e utilizzarla come combustibile.");
		generateITA("chap_3_copy_4_head", "SICCITÀ");
		generateITA("chap_3_copy_4", "Senz'acqua non c'è vita. Questo paesaggio diventerà presto un deserto.");
		generateITA("chap_3_copy_5_head", "ALLUVIONE");
		generateITA("chap_3_copy_5", "Il suolo è completamente saturo e non è più in grado di assorbire altra acqua. Ci vorrà un po' di tempo prima che l'acqua defluisca.");

		//Grundwasser Labor
		generateITA("lab_headline", "Laboratorio delle acque sotterranee");
		// The Italian lab section sets the same category and option keys as the other blocks.
		generateITA("lab_copy_0", "Nel prossimo capitolo potrai creare la tua valle personale. Scoprirai quali ripercussioni hanno le modifiche sulle acque sotterranee e potrai provare a riportare il sistema in equilibrio, oppure a inondare o far asciugare la valle.");
		generateITA("lab_cat_1", "Utilizzo del terreno");
		generateITA("lab_cat_1_1", "Insediamento");
		generateITA("lab_cat_1_2", "Agricoltura");
		generateITA("lab_cat_1_3", "Prato");
		generateITA("lab_cat_1_4", "Bosco");
		generateITA("lab_cat_2", "Forma del fiume");
		generateITA("lab_cat_2_1", "Ramificato");
		generateITA("lab_cat_2_2", "Meandro");
		generateITA("lab_cat_2_3", "Canale");
		generateITA("lab_cat_2_4", "Canali laterali");
		generateITA("lab_cat_3", "Clima");
		generateITA("lab_cat_4", "Acqua di fiume");
		// This Italian label contains a hyphen and a space inside a word, the same kind of split
		// as the German and English drinking-water labels.
		generateITA("lab_cat_5", "Acqua pota- bile");
		generateITA("lab_copy_1", "Alluvione");
		generateITA("lab_copy_2", "Carenza d'acqua");

		//Info texts
		generateITA("labinfo_1_headline", "Frumento o prato, albero o cemento – quanta acqua passa?");
		// The Italian land-use page keeps the settlement, agriculture, meadow, forest order for
		// copy_1 to copy_4.
		generateITA("labinfo_1_intro_1", "Le caratteristiche della superficie sono determinanti per la nuova formazione di acque sotterranee. A seconda dell'utilizzo del terreno, una quantità maggiore o minore di acqua piovana penetra nel terreno e va a formare nuove acque sotterranee.");
		generateITA("labinfo_1_subhead", "Bilancio idrico");
		generateITA("labinfo_1_intro_2", "Non tutte le acque piovane penetrano nel terreno. Gran parte evapora, un'altra parte scorre in superficie. Anche le piante assorbono acqua dal terreno nelle loro foglie, rilasciandone parte nell'atmosfera. Altri fattori, come ad esempio il tipo di terreno o la stagione, determinano la quantità d'acqua piovana che diventerà acque sotterranee.");
		generateITA("labinfo_1_copy_1", "Oltre agli insediamenti, conta molto anche l'evaporazione. In presenza di suolo impermeabilizzato, inoltre, l'acqua non penetra nel terreno ma defluisce in superficie.");
		generateITA("labinfo_1_copy_2", "L'agricoltura consuma sì molta acqua, ma sulle superfici adibite a coltura molta acqua penetra anche nel terreno, perché solo una minima parte dell'irrigazione può essere assorbita direttamente dalle piante. Di conseguenza i bacini di acque sotterranee si riempiono. Nelle acque sotterranee possono in tal modo arrivare anche sostanze indesiderate, come concimi o fitofarmaci. Per questo motivo servono zone di protezione per i pozzi che pompano le acque sotterranee dalle quali viene ricavata l'acqua potabile.");
		generateITA("labinfo_1_copy_3", "Un prato esteso lascia penetrare in generale grandi quantità d'acqua verso il basso ma, dal momento che sul prato non si formano ombre ma arrivano i raggi diretti del sole, una grande quantità d'acqua evapora.");
		generateITA("labinfo_1_copy_4", "Nonostante le molte funzioni utili espletate dal bosco, per quanto concerne le acque sotterranee il bosco non svolge un servizio particolare, perché gran parte dell'acqua piovana non arriva nemmeno al terreno boschivo, ma evapora direttamente sulle foglie e gli aghi degli alberi (intercettazione).");



		generateITA("labinfo_2_headline", "Chi modifica il fiume, modifica anche le acque sotterranee. ");
		// The Italian river-form page follows the same key order as the German page.
		generateITA("labinfo_2_intro", "La forma di un fiume determina la sua esistenza. Nel laboratorio puoi trovare i quattro principi tipi di fiume. Tutti e quattro si differenziano in punti importanti. In generale si può dire che i fiumi naturali o seminaturali (p. es. il fiume ramificato, il fiume meandriforme, ma anche i fiumi rivitalizzati) consentono uno scambio più grande tra fiume e acque sotterranee rispetto ai fiumi canalizzati modificati dall'uomo. Ne consegue che alcuni parametri sono particolarmente importanti, perché determinano la quantità di acqua fluviale che penetra nelle acque sotterranee.");
		generateITA("labinfo_2_subhead_1", "1. Lunghezza del fiume");
		generateITA("labinfo_2_copy_1", "Un fiume naturale in genere procede tortuosamente lungo la valle. Oggi tratti notevoli dei nostri fiumi sono stati raddrizzati e trasformati in canali. Di conseguenza la loro lunghezza si è ridotta. Guardata tu stesso!");
		generateITA("labinfo_2_button_1", "Estendi il fiume");
		generateITA("labinfo_2_copy_1b", "Fiume sinuoso");
		generateITA("labinfo_2_copy_1c", "Fiume raddrizzato / Canale");
		generateITA("labinfo_2_subhead_2", "2. Pendenze");
		generateITA("labinfo_2_copy_2", "Come una strada di montagna a tornanti, il fiume sinuoso non è particolarmente ripido. E non acquista velocità come un canale.");
		generateITA("labinfo_2_subhead_3", "3. Velocità di scorrimento");
		generateITA("labinfo_2_copy_3", "Più lenta scorre l'acqua, più acqua penetra nel terreno e, quindi, nelle acque sotterranee. Ma la velocità di scorrimento comporta anche altre conseguenze: maggiore è la velocità, maggiore sarà l'erosione. Il fiume trasporta più materiale scavando sempre più nel terreno. Un fiume lento, invece, deposita il materiale.");
		generateITA("labinfo_2_subhead_4", "4. Superficie");
		generateITA("labinfo_2_copy_4", "La quantità d'acqua che penetra nel terreno dipende anche dalla superficie ricoperta d'acqua. Maggiore è questa superficie, più rapidamente crescono le acque sotterranee.");
		generateITA("labinfo_2_copy_4b", "Superficie impregnata d'acqua");
		generateITA("labinfo_2_intro_2", "Perché tanti fiumi sono stati raddrizzati?");
		generateITA("labinfo_2_subhead_5", "Navigazione");
		generateITA("labinfo_2_copy_5", "I fiumi più grandi utilizzati come vie di comunicazione dovevano prima essere raddrizzati. Inoltre, per rendere i fiumi navigabili, erano spesso necessari canali navigabili più profondi.");
		generateITA("labinfo_2_subhead_6", "Recupero del terreno");
		generateITA("labinfo_2_copy_6", "Soprattutto durante la guerra, quando gli alimenti scarseggiavano, l'uomo ha raddrizzato i fiumi per recuperare terreno da coltivare.");
		generateITA("labinfo_2_subhead_7", "Protezione contro l'acqua alta – un'idea sbagliata");
		generateITA("labinfo_2_copy_7", "Per molto tempo si è pensato che un fiume diritto fosse in grado di far defluire le alluvioni in modo più rapido. Non è del tutto sbagliato. Ma l'ondata di piena arriva poi con forza molto maggiore nella parte bassa del fiume. Oggi si cerca di dare spazio al fiume e di distribuire l'ondata di piena sulla lunghezza, in modo che possa causare minor danno.");

		// The escaped \" sequences put double quotes around the topic name, as in the German and
		// English link texts.
		generateITA("labinfo_2_link_text", "Se vuoi scoprire di più sul tema \"Protezione delle acque sotterranee\":");
		#endregion
	}

	/// <summary>
	/// Generates the DEU.
	/// </summary>
	/// <param name="id">Identifier.</param>
	/// <param name="text">Text.</param>
	private void generateDEU(string id, string text) {
		// This wrapper fixes the language code to deu, and the German block calls it once per key.
		// The string has to stay equal to the code given to the German kgLanguage in
		// initLanguages, because this is the only place German texts get their code.
		addLocalisedText(id, "deu", text);
	}

	/// <summary>
	/// Generates the ITA.
	/// </summary>
	/// <param name="id">Identifier.</param>
	/// <param name="text">Text.</param>
	private void generateITA(string id, string text) {
		// This works like generateDEU with the code ita. It appears before generateENG in the
		// class, although the Italian block is the last one filled.
		addLocalisedText(id, "ita", text);
	}

	/// <summary>
	/// Generates the ENG.
	/// </summary>
	/// <param name="id">Identifier.</param>
	/// <param name="text">Text.</param>
	private void generateENG(string id, string text) {
		// This works like generateDEU with the code eng. The string has to match the code of the
		// English kgLanguage.
		addLocalisedText(id, "eng", text);
	}

	/// <summary>
	/// Generates the FRA.
	/// </summary>
	/// <param name="id">Identifier.</param>
	/// <param name="text">Text.</param>
	private void generateFRA(string id, string text) {
		// This works like generateDEU with the code fra. It is the only path by which French texts
		// reach addLocalisedText.
		addLocalisedText(id, "fra", text);
	}
}
