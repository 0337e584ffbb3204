/*
 * Fills the shared localization table with Polish strings, one per numbered slot. Prepare replaces
 * mText with a new 72-slot array and writes slots 1 through 71 in order, leaving slot 0 null. Each
 * string is identified only by its index, so a string's meaning comes from its slot number, not
 * its place in the method. The slots fall into runs: short interface labels, repair advice, part
 * names, tutorial steps, and more advice.
 */
using UnityEngine;
 
/// <summary>
/// No fields are declared here. mText is used without qualification inside a static method, so it
/// resolves to a static member inherited from Localization.
/// </summary>
public class LocalizationPolish : Localization {

	/// <summary>
	/// Needs no instance. Each call discards whatever array mText held and builds a fresh one, so
	/// the table holds Polish text only after this returns. Any other table stored in mText before
	/// the call is lost.
	/// </summary>
	public static void Prepare() {
		// A length of 72 gives valid indices 0 to 71. Writing mText[72] would throw
		// IndexOutOfRangeException, so adding a string past slot 71 means raising this number
		// first. Slot 0 is never assigned and stays null.
		mText = new string[72];
        // Slots 1 to 21 are short interface strings. They cover loading, graphics quality, music,
        // sounds, publisher, team and credits, then congratulations, assembly prompts, score
        // labels, form placeholders and two yes-or-no confirmation questions.
        mText[1] = "Ładowanie...";
        mText[2] = "Jakość grafiki";
        mText[3] = "Muzyka";
        mText[4] = "Dźwięki";
        mText[5] = "Wydawca";
        mText[6] = "Zespół";
        mText[7] = "Specjalne podziękowania dla";
        mText[8] = "Gratulacje!";
        // Slots 9 ("install first") and 10 ("remove first") end in a space, as do slots 12 and 14
        // (score and best score). Text joined after these prefixes depends on that trailing space
        // to stay separated, so keep it when editing.
        mText[9] = "Wcześniej zamontuj ";
        mText[10] = "Wcześniej zdemontuj ";
        mText[11] = "Wybrano niewłaściwą część!";
        mText[12] = "Twój wynik to: ";
        mText[13] = "Dotknij gdziekolwiek, aby kontynuować";
        mText[14] = "Najlepszy wynik: ";
        // Slots 22 to 30 describe shock absorber faults. They cover a rusty or scratched piston
        // rod, damage from pliers or over-tightened nuts, and worn dust covers and bump stops,
        // with the oil-seal leaks that can follow.
        mText[15] = "Imię...";
        mText[16] = "Email...";
        mText[17] = "Kraj...";
        mText[18] = "Wiek...";
        mText[19] = "Podaj swoje dane!";
        mText[20] = "Czy chcesz anulować ten serwis?";
        mText[21] = "Czy na pewno chcesz wyjść z gry?";
        
        // Slot 30 closes the absorber run with the rule that protection kits are replaced together
        // with absorbers and mounting kits.
        mText[22] = "Na tłoczysku sprężyny amortyzatora wyraźnie widać rdzę.";
        mText[23] = "Amortyzator jest zużyty, na jego obudowie widać rysy oraz/lub inne wyraźne uszkodzenia.";
        mText[24] = "Pręt amortyzatora jest uszkodzony (wgnieciony lub zarysowany) z powodu uderzeń lub niepoprawnego umocowania (zły proces mocowania powodowany użyciem obcęgów do zablokowania ruchu tłoczyska przy dokręcaniu nakrętek). Wady pręta mogą uszkodzić uszczelkę olejową amortyzatora, prowadząc do utraty oleju oraz spadku tłumienia jego pracy.";
        mText[25] = "Wyraźne szczeliny na danej części tłoczyska (miejscu, w którym dokręcasz nakrętkę) zwykle powstają w wyniku zbyt mocnego dokręcenia powodowanego użyciem pneumatycznego narzędzia.";
        mText[26] = "Brak lub posiadanie zużytej osłony antypyłowej odsłania tłoczysko amortyzatora na potencjalne szkodliwe działanie pyłu, soli, asfaltu oraz ziemi.";
        mText[27] = "Brak lub posiadanie zużytego albo mocno uszkodzonego zderzaka kompresji powoduje nadmierne ślizganie się pojazdu na zakrętach, jak również jego obniżanie oraz osiadanie w trakcie hamowania lub przyśpieszania.";
        mText[28] = "Zużyty zderzak kompresji (część zestawu ochronnego) może spowodować powstanie małej szczeliny pomiędzy tłoczyskiem, a materiałem poliuretanowym, powodując uszkadzanie chromowanego wykończenia pręta z powodu soli, wody oraz zanieczyszczeń. Wynikające z tego wady mogą uszkodzić uszczelkę olejową, prowadząc do jego wycieku.";
        mText[29] = "Sztywność materiału poliuretanowego zderzaka kompresji zmniejsza się na wskutek naturalnego starzenia produktu w trakcie jego pracy. Może się to przyczynić do kołysania się oraz ślizgania pojazdu przy niektórych manewrach, a także prowadzić do wydłużenia drogi hamowania.";
        mText[30] = "Zestawy ochronne należy zawsze wymieniać razem z amortyzatorami oraz zestawami mocowania.";
        
        // Slots 31 to 34 cover coil springs: lowered springs, cracks and rust, sagging after
        // overload, and fitting the manufacturer's spring type.
        mText[31] = "Niektóre sprężyny o zmniejszonym rozmiarze mogą prowadzić do zablokowania opony na nierówności drogi, ryzyka niesprawności kompensatora hamulca, jak również sprawić, że jazda pojazdem jest niewygodna.";
        mText[32] = "Widoczne pęknięcia lub zardzewiałe miejsca na sprężynie są oznaką potrzeby jej niezwłocznej wymiany.";
        mText[33] = "Gdy niektóre sprężyny są mocno przeciążone, po ewentualnym rozładowaniu pojazdu sprężyny mogą nie odzyskać swojej oryginalnej wysokości. Może to sprawić, że samochód jedzie niżej niż zwykle. Sprężyny należy wymienić.";
        mText[34] = "Przy montowaniu nowej sprężyny należy pamiętać, aby użyć tego samego rodzaju, określonego przez producenta. Niektóre sprężyny z rynku posprzedażowego mogą mieć różne kształty, typ cewek lub sztywność materiału, co może prowadzić do zmiany w prowadzeniu pojazdu.";
        
        // Slots 35 to 39 cover the top mount. They explain spring seat position, bearing wear,
        // rubber losing elasticity, assembly order of the inner parts and nut torque.
        mText[35] = "Przy montowaniu nowych amortyzatorów należy pamiętać o zachowaniu pozycji mocowania sprężyny śrubowej określonej przez producenta pojazdu. Jakakolwiek zmiana tej pozycji może drastycznie obniżyć wydajność pracy zawieszenia.";
        mText[36] = "Zużyty górny zestaw mocujący może powodować niechciany hałas przy skręcaniu. Dodatkowo może dochodzić do tzw. ściągania po skręcie lub tego, że kierownica nie wraca do pierwotnej pozycji po wykonaniu skrętu. Zwykle jest to spowodowane naturalnym zużywaniem się wewnętrznego łożyska mocowania górnego.";
        mText[37] = "Gdy gumowe części górnego mocowania tracą na elastyczności, mogą one przenosić na kierownicę drgania spowodowane nierównościami drogi.";
        mText[38] = "Przy zakładaniu mocowania należy się upewnić, że wszystkie wewnętrzne części są zakładane w odpowiedniej kolejności. Pomyłka może doprowadzić do uszkodzenia tłoczyska oraz ciągłego metalicznego dźwięku w trakcie jazdy.";
        mText[39] = "Montując mocowanie, upewnij się, że stosujesz odpowiedni moment dociskowy na wszystkich nakrętkach. Zbyt duży moment dociskowy prowadzi do nadmiernego ściskania górnej gumowej tulei, prowadzi do dużego drżenia kierownicy.";
        
        // Slots 40 to 45 are single part names: wheel, spring, protection kit, absorber cap,
        // stabilizer link and shock absorber.
        mText[40] = "Kolo";
        mText[41] = "Sprężyna";
        mText[42] = "Zestaw ochronny";
        mText[43] = "Czapka amortyzatora";
        mText[44] = "Łącznik stabilizatora";
        mText[45] = "Amortyzator";

        // Slots 46 to 57 form a tutorial, one step per slot in reading order. The steps run from
        // the welcome, the goal and choosing a wheel, through unscrewing by circular motion, the
        // required order, rust remover and swapping the broken part, to reassembly and the closing
        // prompt.
        mText[46] = "Zapraszamy do gry Car Mechanic Simulator: Norroto®. Twoim zadaniem jest uzyskanie najlepszego czasu wymiany amortyzatorów w samochodzie.";
        // The 100-second limit here is plain text. Nothing in this method ties it to any timing
        // value, so a different limit used elsewhere would need this string edited by hand to
        // match.
        mText[47] = "Jeśli uda Ci się to w czasie krótszym niż 100 sekund to wynik zostanie zapisany. Masz szanse na zdobycie Rekordu Świata w wymianie amortyzatora! Zaczynajmy!";
        mText[48] = "Naprawa polega na demontażu wszystkich dostępnych części amortyzatorów, wymianie zepsutego elementu i zmontowaniu całego amortyzatora. Wybierz koło.";
        mText[49] = "Odkręcaj śrubę wykonując koliste ruchy na ekranie.";
        mText[50] = "Części muszą być demontowane i montowane w odpowiedniej kolejności.";
        mText[51] = "Ta śruba jest zardzewiała. Żeby ja odkręcić trzeba użyć środka do odrdzewiania. Przybliż go do śruby i czekaj aż rdza zniknie.";
        mText[52] = "Świetnie, teraz możesz odkręcić wszystkie śruby.";
        mText[53] = "Jak widzisz ta część wygląda na uszkodzoną. Przy montażu wszystkich trzeba ja wymienić na nową. Na razie zdemontuj pozostałe części.";
        mText[54] = "Teraz musisz założyć części, pamiętając o zachowaniu odpowiedniej kolejności. Wybierz z listy zdemontowanych części pierwszy element do zamontowania.";
        mText[55] = "Ta część jest zepsuta. Wymień ją na nową i załóż na swoje miejsce.";
        mText[56] = "Zamontuj wymienioną i pozostałe części starając się robić to jak najszybciej.";
        mText[57] = "Znakomicie! Postaraj się dokonać kolejnej naprawy już bez podpowiedzi. Pamiętaj ze liczy się jak najkrótszy czas. Masz dowolną ilość prób na uzyskanie jak najlepszego wyniku.";
        
        // Slot 58 is a short "click here" label. Slots 59 to 71 return to suspension advice: brake
        // and tyre wear, replacing in pairs, wheel alignment, uneven ride height, protection kits
        // and shortened springs.
        mText[58] = "Kliknij Tutaj";
        mText[59] = "Przyspieszone zużycie opon i hamulców przednich, w porównaniu z tylnymi, może być spowodowane problemami z zawieszeniem.";
        mText[60] = "UWAGA: Dla bezpieczeństwa amortyzatory należy zawsze wymieniać PARAMI!";
        mText[61] = "Pojazd z zużytymi amortyzatorami może powodować szybsze zużycie przednich hamulców.";
        mText[62] = "Po zamontowaniu nowych amortyzatorów ważne jest, aby wyrównać koła pojazdu. Niezrobienie tego może prowadzić do nadmiernego zużycia opony oraz przyczynić się do zwiększenia drogi hamowania.";
        mText[63] = "Jeżeli wysokość jazdy pojazdu jest nierówna z jednej strony, może to oznaczać problem z zawieszeniem. Możliwe powody to zużyte sprężyny śrubowe, uszkodzone gniazdo sprężyny lub uszkodzone mocowania metalowo-gumowe amortyzatora (tuleje metalowo-gumowe).";
        mText[64] = "Jeżeli pojazd w trakcie jazdy ma podniesiony tył w stosunku do przodu, może to oznaczać problem z zawieszeniem. Potencjalne tego powody to zablokowane mocowania metalowo-gumowe amortyzatora (tuleje metalowo-gumowe) z powodu niewłaściwego mocowania oraz/lub dokręcenia w złej pozycji, przy oponach wiszących na dwukolumnowym podnośniku.";
        mText[65] = "Przy wymianie amortyzatorów ważna jest także wymiana zestawów ochronnych (zasłona antypyłowa oraz zderzak kompresji) oraz zestawów mocowania (górne mocowanie z płytą oporową). Może to znacznie wydłużyć trwałość nowych amortyzatorów.";
        mText[66] = "Sprężyny śrubowe zwykle zużywają się z powodu korozji. W przypadku znacznej korozji sprężyna może się uszkodzić po najechaniu na dziurę lub przeszkodę. Może to doprowadzić do niebezpiecznej sytuacji w trakcie jazdy.";
        mText[67] = "Jeżeli w trakcie testu amortyzatorów EUSAMA (stosowany jako sposób testowania w większości warsztatów) poziom różnicy zużycia bieżnika opon na tej samej osi wynosi ponad 20%, pojazd może mieć problem z zawieszeniem i wymaga on naprawy.";
        mText[68] = "Jeżeli pojazd miał wymieniane amortyzatory, lecz wciąż używa starych, zużytych osłon antypyłowych (zestaw ochronny), nowe amortyzatory mogą zostać uszkodzone z powodu zanieczyszczenia tłoczyska przez błoto, sól, cząstki asfaltu lub piach. W efekcie tak powstałe wady mogą uszkodzić uszczelkę olejową amortyzatora, prowadząc do ewentualnej awarii części.";
        mText[69] = "Jeżeli pojazd miał niedawno wymieniane amortyzatory, lecz wciąż posiada stare zderzaki kompresji (zestaw ochronny), może się stać niestabilny w trakcie jazdy, np. w trakcie wchodzenia w zakręt (zwiększone ślizganie pojazdu) lub hamowania (osiadanie). Może to doprowadzić do zwiększonego zużywania opon oraz hamulców.";
        mText[70] = "Używanie skróconych sprężyn może być wyjątkowo niebezpieczne, gdyż w niektórych sytuacjach, jak przy skręcaniu lub na nierówności drogi, opona może wejść w kontakt z podwoziem. Może to spowodować wypadek.";
        // Slot 71 is the last index the 72-element array allows. Its distance figures are literal
        // text, not values computed anywhere in this method.
        mText[71] = "Norroto®, jako światowy ekspert systemów zawieszenia, zaleca sprawdzanie amortyzatorów co każde 20 000 km oraz ich wymianę co każde 80 000 km.";
	}

}
