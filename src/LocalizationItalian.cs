/// <summary>
/// Loads the Italian texts into the static Localization.mText table that the language classes
/// share. Prepare builds a new 72-element array, stores it in the base field first, and then fills
/// indices 1 to 71, leaving index 0 null. Since every language writes into the same static field,
/// the table reflects the most recent Prepare call, and switching language means calling another
/// class's Prepare. Index meanings mirror the German table: slot 40 is the wheel in both, and slot
/// 45 is the shock absorber.
/// </summary>
public class LocalizationItalian : Localization
{
    /// <summary>
    /// Empty constructor; instances carry no state, and only the static Prepare touches the text
    /// table.
    /// </summary>
    public LocalizationItalian()
    {
    }

    /// <summary>
    /// Call this before reading Italian text. Repeated calls rebuild the same content, each
    /// allocating a new array and dropping the reference to the previous one.
    /// </summary>
    public static void Prepare()
    {
			
		// The size must exceed the highest index written below. With 72 slots the last legal index
		// is 71, which is exactly the final assignment, so appending slot 72 without enlarging
		// this throws IndexOutOfRangeException before the method finishes. Strings already written
		// by then stay in mText, because the array is stored before it is filled.
		Localization.mText = new string[72];

	    // Indices 1 to 7 hold the loading message, the settings labels for graphics, music and
	    // sound, and the three credit headings.
	    Localization.mText[1] = "Caricamento...";
		Localization.mText[2] = "Qualità della grafica";
		Localization.mText[3] = "Musica";
		Localization.mText[4] = "Suono";
		Localization.mText[5] = "Editore";
		Localization.mText[6] = "Squadra";
		Localization.mText[7] = "Speciali ringraziamenti a";
		Localization.mText[8] = "Congratulazioni!";
		// This string and slot 10 keep a trailing space, so a word appended after them does not
		// join the verb; the German versions end the same way.
		Localization.mText[9] = "Prima monta ";
		Localization.mText[10] = "Prima smonta ";
		Localization.mText[11] = "Hai scelto un pezzo sbagliato!";
		// Slots 12 and 14 end in a colon and a space, so a value appended directly after either
		// one is separated from the label.
		Localization.mText[12] = "Il tuo risultato: ";
		Localization.mText[13] = "Tocca ovunque per continuare";
		Localization.mText[14] = "Miglior risultato: ";
		// Slots 15 to 18 are the plain field names for the player data form, without the article
		// and ellipsis the German texts carry. The texts need not match word for word across
		// languages, only in meaning per index.
		Localization.mText[15] = "Nome";
		Localization.mText[16] = "Email";
		Localization.mText[17] = "Paese";
		Localization.mText[18] = "Età";
		Localization.mText[19] = "Inserisci i tuoi dati!";
		// Slots 20 and 21 are yes/no questions: the first asks about abandoning the current game,
		// the second about quitting.
		Localization.mText[20] = "Vuoi annullare questo gioco?";
		Localization.mText[21] = "Sei sicuro di voler uscire dal gioco?";
		// Slots 22 to 29 describe visible damage to the piston rod, the housing, the dust cover
		// and the bump stop, and what each one leads to.
		Localization.mText[22] = "La ruggine è visibile chiaramente sullo stelo dell’ammortizzatore.";
		Localization.mText[23] = "La sospensione è usurata, si vedono graffi e/o altri danni sulla sua parte esterna.";
		Localization.mText[24] = "lo stelo dell’ammortizzatore è danneggiato (piegato o graffiato) a causa di un urto oppure di un errato fissaggio (il processo sbagliato è causato dall’utilizzo delle pinze per bloccare il movimento dell’asta mentre si stringono le viti). Uno stelo difettoso può danneggiare il sigillo dell’olio dell’ammortizzatore, causando la perdita dell’olio e provocando dei problemi che compromettono il corretto funzionamento dell’ammortizzatore.";
		Localization.mText[25] = "La lesione su una data parte dello stelo (nel posto dove la vite è stata stretta) si crea di solito come conseguenza di  averla stretta troppo con l’utilizzo di uno strumento pneumatico.";
		Localization.mText[26] = "La mancanza della copertura antipolvere oppure il suo stato danneggiato, provocano l’esposizione dello stello dell’ammortizzatore al potenziale effetto negativo della polvere, del sale, dell’asfalto o della terra.";
		Localization.mText[27] = "I kit di protezione con molla in poliuretano danneggiati, usurati o la loro mancanza provocano un eccessivo slittamento del veicolo in curva e anche il suo abbassamento durante la frenata o accelerazione.";
		Localization.mText[28] = "I kit di protezione con molla in poliuretano usurato può causare una piccola crepatura tra lo stelo e il materiale di poliuretano, provocando il danneggiamento della finitura cromatica dello stesso, causata dal sale, l’acqua e l’inquinamento. I difetti di questo tipo possono danneggiare il sigillo dell’olio causando delle perdite.";
		Localization.mText[29] = "L’eccessiva rigidità del poliuretano incluso nel kit di protezione stelo, si abbassa, come conseguenza del naturale invecchiamento del prodotto durante il lavoro. La macchina in alcune situazioni può dondolare o slittare. Anche la frenata può essere più lunga.";
		// Slots 30 to 39 move from diagnosis to fitting advice for the protection kit, the springs
		// and the mounting kit.
		Localization.mText[30] = "Il kit protettivo va sempre cambiato insieme agli ammortizzatori e con il kit di fissaggio.";
		Localization.mText[31] = "Alcune molle dalle misure ribassate, possono provocare diversi problemi: bloccare la gomma su una strada dissestata, rischiare un difettoso funzionamento dell’ ABS e quindi una guida scomoda.";
		Localization.mText[32] = "Le crepe o parti della molla arrugginite indicano che la molla deve essere subito cambiata.";
		Localization.mText[33] = "Quando alcune molle sono sovraccariche, dopo un eventuale scarico del veicolo, possono non tornare alla loro misura originale. Di conseguenza, la macchina si abbassa. Bisogna cambiare le molle.";
		Localization.mText[34] = "Durante il montaggio di una nuova molla, bisogna ricordarsi di utilizzare lo stesso tipo di prodotto installato dal produttore. Alcune molle che si trovano sul mercato, possono avere diverse forme, tipo di design o rigidità di materiale. Questo può portare ad una diversa sensazione di guida della macchina.";
		Localization.mText[35] = "Durante il montaggio dei nuovi ammortizzatori, bisogna ricordare di rispettare la posizione del montaggio della molla elicoidale definita dal produttore del veicolo. Qualunque cambiamento di questa posizione può abbassare drasticamente l’efficienza di lavoro dell’ammortizzatore.";
		Localization.mText[36] = "Il kit superiore di montaggio usurato può provocare rumore durante le curve. In più, può causare problemi con lo sterzo che, dopo la curva, non torna nella sua posizione. Questa situazione di solito è causata da un naturale usura del cuscinetto nel kit di montaggio superiore.";
		Localization.mText[37] = "Quando le parti di gomma del kit di montaggio perdono la loro elasticità, possono provocare vibrazioni del volante durante la guida su di una strada dissestata.";
		Localization.mText[38] = "Durante le procedure di  fissaggio bisogna rispettare la sequenza del montaggio di tutti i pezzi interni. Qualunque errore può portare al danneggiamento dello stelo e provocare un rumore metallico durante la guida.";
		Localization.mText[39] = "Durante le fasi di fissaggio, ricordati di usare la coppia di serraggio giusta su tutte le viti. Una coppia di serraggio troppo elevata porta ad un’eccessiva pressione sulla boccola di gomma, cosa che provoca le vibrazioni nello sterzo.";
		// Slots 40 to 45 are the six part names, written here without an article, whereas the
		// German names include one; either way, each index names the same part.
		Localization.mText[40] = "Ruota";
		Localization.mText[41] = "Molla";
		Localization.mText[42] = "Kit protezione";
		Localization.mText[43] = "Montante sospensione";
		Localization.mText[44] = "Barra stabilizzatrice";
		Localization.mText[45] = "Ammortizzatore";
		// Slots 46 to 57 are the guided tutorial in step order, from the welcome and the time goal
		// to unscrewing, rust removal, swapping the damaged part and reassembly. It ends with the
		// invitation to repeat the repair without help.
		Localization.mText[46] = "Benvenuti nel gioco  Car Mechanic Simulator: Norroto ®. Il tuo compito è quello di essere il  più veloce possibile nel cambiare gli ammortizzatori della macchina.";
		// As in German, the 100-second figure is just part of the sentence; this method does not
		// store it anywhere as a number.
		Localization.mText[47] = "Se riesci a farlo entro 100 secondi, il tuo risultato sarà salvato. Hai la possibilità di stabilire il Record del Mondo nel cambio degli ammortizzatori! Cominciamo!";
		Localization.mText[48] = "Per effettuare una riparazione devi smontare tutti i pezzi degli ammortizzatori, sostituire il pezzo rotto e rimontare l'intera sospensione. Scegli una ruota.";
		Localization.mText[49] = "Svita la vite con un movimento circolare sullo schermo.";
		Localization.mText[50] = "I pezzi devono essere smontati e rimontati nell'ordine corretto.";
		Localization.mText[51] = "Questa vite è arrugginita. Per svitarla bisogna usare un prodotto per la rimozione della ruggine. Avvicinalo alla vite e aspetta finché la ruggine non scompare.";
		Localization.mText[52] = "Benissimo, adesso puoi svitare tutte le viti.";
		Localization.mText[53] = "Come vedi, questo pezzo sembra danneggiato. Durante il montaggio devi sostituirlo con uno nuovo. Per ora smonta tutti gli altri pezzi.";
		Localization.mText[54] = "Adesso devi posizionare tutti i pezzi ricordandone la giusta sequenza. Dalla lista dei pezzi smontati, scegli il primo pezzo da montare.";
		Localization.mText[55] = "Questo pezzo è rotto. Cambialo con uno nuovo e mettilo al suo posto.";
		Localization.mText[56] = "Monta il pezzo sostituito e tutti gli altri, il più velocemente possibile.";
		Localization.mText[57] = "Benissimo! Prova a fare un'altra riparazione senza aiuto. Ricorda che la cosa più importante è il tempo. Per raggiungere il risultato migliore, hai un numero di tentativi illimitato.";
		// Slot 58 is a two-word prompt that closes the interface and tutorial texts.
		Localization.mText[58] = "Clicca qui";
		// Slots 59 to 71 are standalone maintenance tips. No tip refers to another, so each can be
		// edited on its own without affecting its neighbours.
		Localization.mText[59] = "Il consumo troppo veloce delle gomme e dei freni anteriori in confronto a quelli posteriori, può essere causato da problemi con gli ammortizzatori.";
		Localization.mText[60] = "ATTENZIONE: per questioni di sicurezza, gli ammortizzatori vanno sempre cambiate in COPPIA!";
		Localization.mText[61] = "Il veicolo con gli ammortizzatori usurati può provocare il consumo troppo veloce dei freni anteriori.";
		Localization.mText[62] = "Dopo il montaggio dei nuovi ammortizzatori, è importante ricordarsi di bilanciare le ruote del veicolo. Un mancato bilanciamento delle ruote può portare ad un consumo elevato delle gomme e provocare una frenata più lunga.";
		Localization.mText[63] = "Se l’altezza della macchina non è uguale da entrambi i lati, questo può significare un problema con la sospensione. Le possibili cause della situazione sono: molle elicoidali consumate, la sede della molla danneggiata oppure il montaggio dell’ammortizzatore errato (boccole di metallo e gomma).";
		Localization.mText[64] = "Se durante la guida, il veicolo ha la parte posteriore rialzata rispetto a quella anteriore, questo può significare che ci sono problemi con gli ammortizzatori. Le possibili cause sono: i silent block bloccati (boccole di metallo e gomma) come conseguenza di un fissaggio sbagliato con le gomme sospese sul ponte.";
		Localization.mText[65] = "Durante il cambio degli ammortizzatori, è importante anche il cambio dei kit protezione (la copertura antipolvere e la molla paraurti in poliuretano) e dei kit di montaggio (il kit superiore con il piatto di spinta). Questo può aumentare notevolmente la durata dei nuovi ammortizzatori.";
		Localization.mText[66] = "Le molle elicoidali di solito si consumano a causa della corrosione. Nel caso di una corrosione grave, dopo il passaggio in una fossa o un ostacolo, la molla può danneggiarsi gravemente. Questo può causare una situazione pericolosa durante la guida.";
		// The 20% figure stated here is text only, the same as in German slot 67.
		Localization.mText[67] = "Se durante i test degli ammortizzatori EUSAMA (il metodo più usato in diverse officine), la differenza nel consumo del battistrada delle gomme sulla stessa asse è superiore al 20%, il veicolo può avere gravi problemi con la sospensione e richiede la riparazione.";
		Localization.mText[68] = "Se alla vettura sono stati sostituiti gli ammortizzatori, ma si usano ancora le vecchie coperture antipolvere (kit protezione), i nuovi ammortizzatori possono essere danneggiate con l’inquinamento dello stelo da parte del fango, del sale, dell’asfalto o sabbia. Questi difetti possono invece danneggiare il sigillo dell’olio dell’ammortizzatore, portando ad un eventuale guasto delle parti.";
		Localization.mText[69] = "Se alla vettura sono stati sostituiti gli ammortizzatori, ma ancora si usano i vecchi kit protezione, il veicolo può diventare poco stabile durante la guida, ad esempio nelle curve (la macchina può slittare) oppure durante la frenata (cedimento). Questo può portare ad un consumo elevato delle gomme e dei freni.";
		Localization.mText[70] = "L’uso delle molle accorciate può essere molto pericoloso, perché in alcune situazioni, ad esempio nelle curve o sulle strade dissestate, la gomma può avere contatto con l’ammortizzatore. Questo può provocare un incidente.";
		// Final slot, index 71, the highest the 72-element array allows; once it is written, the
		// Italian table is complete apart from the unused slot 0.
		Localization.mText[71] = "Norroto ®, esperto mondiale dei sistemi di sospensione, consiglia di controllare gli ammortizzatori ogni 20 000 km e procedere con il cambio di essi, raggiunti gli 80.000 km.";
	  }

}
