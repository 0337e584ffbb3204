/// <summary>
/// Fills the shared text table on the Localization base with German strings, one per numeric index.
/// Prepare is static and needs no instance: it allocates a fresh 72-slot array, assigns it to
/// Localization.mText, then writes slots 1 through 71 in turn. Because mText is a single static
/// field, whichever language's Prepare ran last decides what every reader of the table sees, and
/// calling this one again rebuilds the German set. Each index keeps the same meaning across
/// language classes, so the Italian table holds the matching translation at the same number.
/// </summary>
public class LocalizationGerman : Localization
{
    /// <summary>
    /// The constructor does nothing, because all text setup happens in the static Prepare; creating
    /// an instance alone leaves mText untouched.
    /// </summary>
    public LocalizationGerman()
    {
    }

    /// <summary>
    /// Must run before any German text is read from mText; until then the table holds whatever was
    /// last assigned to it. Each call replaces the array rather than editing it, so an earlier
    /// language's strings cannot remain in slots this method does not write.
    /// </summary>
    public static void Prepare()
    {
			
		// Length 72 gives valid indices 0 to 71, and writing or reading index 72 or higher throws
		// IndexOutOfRangeException. Adding a new text therefore means raising this size here and
		// in every other language class that shares the numbering. Slot 0 is never assigned and
		// stays null.
		Localization.mText = new string[72];

	    // Slots 1 to 7 hold short interface labels: the loading notice, the graphics, music and
	    // sound settings, and the credit headings.
	    Localization.mText[1] = "Ladevorgang...";
		Localization.mText[2] = "Grafikqualität";
		Localization.mText[3] = "Musik";
		Localization.mText[4] = "Sound";
		Localization.mText[5] = "Herausgeber";
		Localization.mText[6] = "Team";
		Localization.mText[7] = "Besonderer Dank an";
		// Slots 8 to 14 are in-game messages and result headings.
		Localization.mText[8] = "Glückwunsch !";
		// This string and the next end with a space, so text placed right after either one stays
		// separated from the last word; trimming the space would run the words together.
		Localization.mText[9] = "Zuerst musst du es montieren ";
		Localization.mText[10] = "Zuerst musst du es demontieren ";
		Localization.mText[11] = "Falsches Teil !";
		// Ends with a colon and a space, like slot 14, so a value appended directly after it stays
		// separated from the label.
		Localization.mText[12] = "Dein Ergebnis: ";
		Localization.mText[13] = "Tippe irgendwo, um fortzufahren";
		Localization.mText[14] = "Die Bestenliste: ";
		// Slots 15 to 18 are input field hints, written here with the German article in
		// parentheses. Slot 19 asks the player to fill them in, and slots 20 and 21 are
		// confirmation questions.
		Localization.mText[15] = "(Der) Name...";
		Localization.mText[16] = "(Die) E-Mail...";
		Localization.mText[17] = "(Das) Land...";
		Localization.mText[18] = "(Das) Alter...";
		Localization.mText[19] = "Gebe deine Spielerdaten an!";
		Localization.mText[20] = "Willst du die Reparatur abbrechen?";
		Localization.mText[21] = "Bist du sicher, dass du das Spiel beenden möchtest?";
		// Slots 22 to 39 are long, multi-sentence explanations of worn or damaged suspension
		// parts, followed by fitting advice. The slot number is the only link between a text and
		// its meaning, so moving a string changes what every index refers to.
		Localization.mText[22] = "Rost ist deutlich an der Kolbenstange des Stoßdämpfers / Federbeins sichtbar.";
		Localization.mText[23] = "Der Stoßdämpfer ist verschlissen, auf dem Gehäuse sind Dellen und/oder andere Beschädigungen deutlich zu sehen.";
		Localization.mText[24] = "Die Stange des Stoßdämpfers ist beschädigt (verbeult oder zerkratzt) aufgrund von äußeren Einwirkungen oder falscher Montage (Montagefehler, es wurde eine Zange verwendet, um die Kolbenstange beim Festziehen der Muttern zu fixieren). Eine beschädigte Kolbenstange kann die Öldichtung des Stoßdämpfers beschädigen, was  zu Öl- und Leistungsverlust des Dämpfers führt.";
		Localization.mText[25] = "Sichtbare Kratzer am Gewinde der Kolbenstange (im Bereich, an dem man die Mutter anzieht) entstehen häufig durch zu große Drehmomente, z.B. wenn ein Schlagschrauber verwendet wird.";
		Localization.mText[26] = "Eine verschlissene oder nicht vorhandene Staubkappe legt die Kolbenstange frei, dadurch wird die Kolbenstange  potentiell angreifbar durch Staub, Salz, Asphalt und Schmutz.";
		Localization.mText[27] = " Ein verschlissener, stark beschädigter oder nicht vorhandener Anschlagpuffer verursacht übermäßige Rollbewegungen des Fahrzeuges in Kurven sowie starke Nickbewegungen beim Brems- und Beschleunigungsvorgang.";
		Localization.mText[28] = "Ein verschlissener Anschlagpuffer (Teil des Protection Kits) erzeugt einen Spalt zwischen Kolbenstange und dem Polyurethan-Material. Dadurch kann Salz, Wasser, Staub und Schmutz eindringen und die Chromschicht der Kolbenstange beschädigen, was wiederum zu einem Ausfall der Öldichtung und einer Ölleckage führt.";
		Localization.mText[29] = "Die Elastizität des Polyurethan-Materials des Anschlagpuffers sinkt aufgrund der natürlichen Alterung während des Betriebes. Dies kann zu Schwingungen und Rollbewegungen sowie zur Verlängerung des Bremsweges führen.";
		Localization.mText[30] = " Das Protection Kit soll immer zusammen mit den Stoßdämpfern sowie dem Mounting Kit ausgewechselt werden.";
		Localization.mText[31] = "Einige verkürzte Federn können das Risiko erhöhen, dass der Reifen auf Bodenwellen blockiert, eine Fehlfunktion des Bremskraftverstärkers auftritt und die Fahrt mit dem Auto unkomfortabel wird.";
		Localization.mText[32] = "Sichtbare Kratzer oder rostige Stellen an der Feder sind ein Anzeichen dafür, dass diese schnellstmöglich ausgetauscht werden sollte.";
		Localization.mText[33] = "Wenn einige Federn stark überlastet wurden, können sie ihre Originalhöhe nicht mehr erreichen. Das führt dazu, dass das Fahrzeug insgesamt tiefer liegt. Die Feder sollte ersetzt werden.";
		Localization.mText[34] = " Beim Einbau neuer Federn sollte man sicherstellen, dass man das gleiche Design benutzt, das auch der Fahrzeughersteller verwendet hat.  Manche Federn aus dem Ersatzteilmarkt haben andere Formen oder Materialstärken, alle können das Fahrverhalten des Fahrzeugs erheblich verändern.";
		Localization.mText[35] = "Beim Einbau neuer Stoßdämpfer sollte man die Einbauposition der Schraubenfeder, die vom Hersteller vorgegeben wurde, beachten.  Jegliche Änderung  dieser Position kann die Fahrwerksleistung enorm beeinträchtigen.";
		Localization.mText[36] = "Ein verschlissenes Federbeinlager kann zu störenden Geräuschen beim Lenken führen. Außerdem führt es dazu, dass das Lenkrad nicht mehr in die Nullposition zurück fährt. Dies ist gewöhnlich darauf zurückzuführen, dass das Innenlager des oberen Mounting Kits verschlissen ist.";
		Localization.mText[37] = "Wenn die Gummiteile des oberen Mounting Kits ihre Elastizität verlieren, können sie die Schwingungen, die durch die Fahrbahnunebenheiten verursacht werden, auf das Lenkrad übertragen.";
		Localization.mText[38] = "Beim Einbau des Mounting Kits unbedingt darauf achten, dass alle Teile in der richtigen Reihenfolge installiert sind. Bei Nichtbeachtung kann die Kolbenstange beschädigt werden und zu metallischen Geräuschen während der Fahrt führen.";
		Localization.mText[39] = "Beim Einbau des oberen Mounting Kits ist auf das richtige Anzugsdrehmoment zu achten. Ein zu großes Anzugsdrehmoment führt zu übermäßigem Druck auf die obere Gummibuchse, was wiederum zu starken Schwingungen des Lenkrads führen kann.";
		// Slots 40 to 45 name the parts, from the wheel to the shock absorber itself, each with
		// its German article; the same six indices name the same parts in the Italian table.
		Localization.mText[40] = "Das Rad";
		Localization.mText[41] = "Die Feder";
		Localization.mText[42] = "Das Protection Kit";
		Localization.mText[43] = "Befestigung des Stoßdämpfers";
		Localization.mText[44] = "Die Stabilisatorenstrebe";
		Localization.mText[45] = "Der Stoßdämpfer";
		// Slots 46 to 57 are tutorial texts that walk through one repair in order: welcome, goal,
		// disassembly, unscrewing, rust removal, replacing the damaged part and reassembly.
		Localization.mText[46] = "Wir laden dich ein, Car Mechanic Simulator: Norroto ®zu spielen. Deine Aufgabe ist es, die bestmögliche Zeit beim Auswechseln von Stoßdämpfern im Auto zu erreichen.";
		// The 100-second limit appears here only as text; nothing in this method enforces it, so
		// changing the number here changes only the string that is read.
		Localization.mText[47] = "Wenn du die Aufgabe innerhalb von 100 Sekunden abschließen kannst, wird dein Ergebnis gespeichert. Du hast die Chance, den Weltrekord im Stoßdämpferwechsel zu erreichen! Los geht’s!";
		Localization.mText[48] = "Die Reparatur umfasst  die Demontage aller Teile des Stoßdämpfers, das Auswechseln des beschädigten Teils und die Montage des kompletten Stoßdämpfers. Wähle ein Rad aus.";
		Localization.mText[49] = "Entferne die Schraube, indem du kreisförmige Bewegungen auf dem Bildschirm machst.";
		Localization.mText[50] = "Die Teile müssen in der richtigen Reihenfolge demontiert und montiert werden.";
		Localization.mText[51] = "Diese Schraube ist verrostet. Um sie lösen zu können, musst du Rostlöser verwenden. Halte ihn so lange an die Schraube, bis der Rost verschwunden ist.";
		Localization.mText[52] = "Sehr gut, du kannst jetzt alle Schrauben lösen.";
		Localization.mText[53] = "Wie man sieht, ist dieses Teil beschädigt.  Du musst es während der Montage durch ein neues Teil ersetzen. Demontiere zunächst die übrigen Teile.";
		Localization.mText[54] = "Jetzt musst du die Teile montieren, aber vergiss nicht die richtige Reihenfolge zu beachten. Wähle aus der Liste der demontierten Teile das erste Element aus.";
		Localization.mText[55] = "Dieses Teil ist defekt.  Ersetze es durch ein neues und montiere es an der  richtigen Stelle.";
		Localization.mText[56] = "Montiere dieses sowie die anderen übrigen Teile und versuche es so schnell wie möglich.";
		Localization.mText[57] = "Prima! Probiere noch eine Reparatur, aber diesmal ohne Hilfestellung ! Denke daran, dass du die schnellste Zeit erreichen willst. Du hast so viele Versuche, wie du möchtest, um Bester zu werden.";
		// Slot 58 is a short call to action, placed between the tutorial range and the tip range.
		Localization.mText[58] = "Hier klicken";
		// Slots 59 to 71 are standalone maintenance tips about tyres, brakes, springs and the
		// protection and mounting kits.
		Localization.mText[59] = "Erhöhter Verschleiß an den vorderen Reifen und Bremsen verglichen mit den hinteren kann durch Fahrwerksprobleme verursacht sein.";
		Localization.mText[60] = "ACHTUNG: Aus Sicherheitsgründen sollen Stoßdämpfer immer PAARWEISE ausgetauscht werden ! Besser noch alle vier.";
		Localization.mText[61] = "Ein Fahrzeug mit abgenutzten Stoßdämpfern kann zum vorzeitigen Verschleiß der vorderen Bremsen führen.";
		Localization.mText[62] = "Nach dem Einbau von neuen Stoßdämpfern , ist es wichtig, die Räder des Fahrzeugs auszurichten und Sturz und Spur einzustellen. Bei Nichtbeachtung kann es zu übermäßigem Reifenverschleiß und verlängertem Bremsweg führen.";
		Localization.mText[63] = "Falls die Fahrzeughöhe ungleichmäßig ist, kann ein Problem mit der Aufhängung vorliegen. Mögliche Ursachen sind abgenutzte Schraubenfedern, beschädigte Federteller oder gebrochene Metall-Gummi-Befestigungen des Stoßdämpfers (Metall-Gummibuchsen).";
		Localization.mText[64] = "Wenn das Fahrzeug während der Fahrt hinten höher liegt als vorne, kann dies ein Problem mit der Aufhängung sein. Mögliche Ursachen hierfür sind blockierte Silentblöcke (Gummi- Metallbuchsen) durch falsche Montage und/oder das Festziehen in der falschen Position der Räder (Entlastete Räder/Achsen in ausgehängter Lage auf der Hebebühne).";
		Localization.mText[65] = "Beim Austausch der Stoßdämpfer ist auch sehr wichtig, die Protection Kits (Anschlagpuffer und Staubkappe) und Mounting Kits (Mounting Kit mit Domlager) auszuwechseln. Dies verlängert die Lebensdauer der neuen Stoßdämpfer deutlich.";
		Localization.mText[66] = "Spiralfedern verschleißen gewöhnlich durch Korrosion. Im Fall von erheblicher Korrosion kann die Feder nach der Fahrt über ein Schlagloch oder Hindernis brechen. Dies kann zu gefährlichen Situationen während der Fahrt führen.";
		// The 20% threshold here and the distances in slot 71 exist only as text; they are not
		// parsed or used as numbers in this method.
		Localization.mText[67] = "Wenn beim EUSAMA-Stoßdämpfertest (meist genutzte Prüfung in Werkstätten) der Unterschied zwischen den Rädern einer Achse bei über 20% liegt, kann das Fahrzeug ein Problem mit der Aufhängung haben und braucht eine Reparatur.";
		Localization.mText[68] = "Wenn in Ihrem Fahrzeug erst kürzlich neue Stoßdämpfer eingebaut wurden, aber noch die alte, abgenutzte Staubschutzkappe (Protection Kit) hat, könnten die neuen Stoßdämpfer wegen Verschmutzung der Kolbenstange durch Schlamm, Salz, Asphalt oder Sand beschädigt werden. Die daraus resultierenden Defekte können die Öldichtung des Stoßdämpfers beschädigen, was zum Ausfall führen kann.";
		Localization.mText[69] = "Wenn in Ihrem Fahrzeug erst kürzlich neue Stoßdämpfer eingebaut wurden, aber wieder der alte Anschlagpuffer verwendet wurde (Protection Kit), kann es bei bestimmten Fahrsituationen zu Instabilität kommen, z.B. bei Kurvenfahrten (erhöhter Schlupf des Fahrzeugs) oder beim Bremsen (Eintauchen). Dies kann zu einem erhöhten Verschleiß der Reifen und Bremsen führen.";
		Localization.mText[70] = "Die Verwendung von verkürzten Federn kann extrem gefährlich sein , da der Reifen in einigen Situationen wie Absätzen oder Kanten in Kontakt mit der Karosserie kommen kann. Dies kann zu einem Autounfall führen.";
		// Index 71 is the last slot the 72-element array can hold, so any further text needs the
		// allocation above enlarged first.
		Localization.mText[71] = "Norroto®, als weltweiter Experte für Fahrwerksysteme, empfiehlt die Prüfung der Stoßdämpfer alle 20 000 Kilometer und den Austausch nach 80 000 Kilometer.";
	  }

}
