/// <summary>
/// Builds the French string table for Localization.Get. Prepare replaces mText with a fresh 72-slot
/// array and writes each translated text at the index its English counterpart uses.
/// Localization.Init calls it only when Application.systemLanguage is French. Slot 0 stays null and
/// slots 1 to 71 are all written, as in the English table. A slot left unwritten or shifted here
/// would therefore show up only in French, as a null or a wrong message.
/// </summary>
public class LocalizationFrench : Localization 
{
	public static void Prepare ()
	{
		// The length matches the English table's 72. A shorter array would make Get throw for the
		// highest indices, and only slots up to 71 are written here.
		mText = new string[72];

		// Slot 1 is the loading text. Slots 2 to 7 hold the settings labels and the credit
		// headings in the same order as English.
		mText [1] = "Chargement...";

		mText [2] = "Qualité des graphiques";
		mText [3] = "Musique";
		mText [4] = "Son";
		mText [5] = "Producteur";
		mText [6] = "Equipe";
		mText [7] = "Remerciements speciaux à...";

		// Slots 8 to 14 carry repair feedback. Texts 9 and 10 end with a space so that text
		// appended to them stays apart: slot 10 followed by "Roue" gives "Pièce à démonter Roue".
		mText [8] = "Félicitations!";
		mText [9] = "Pièce à monter ";
		mText [10] = "Pièce à démonter ";
		mText [11] = "Pièce choisie incorrecte !";
		mText [12] = "Ton résultat est:";
		mText [13] = "Toucher n'importe où pour continuer";
		mText [14] = "Meilleur résultat: ";

		// These are form hints for name, email, country and age, followed by slot 19 asking for
		// the details.
		mText [15] = "Nom...";
		mText [16] = "Email...";
		mText [17] = "Pays...";
		mText [18] = "Age...";
		mText [19] = "Précises tes données";

		// Indices 20 and 21 are confirmation dialog questions. Text 22 begins the damage
		// explanations, whose positions must match English.
		mText [20] = "Veux-tu annuler cette réparation ?";
		mText [21] = "Es-tu sûr de vouloir quitter le jeu ?";
		// Damage explanations run to slot 39 with the same grouping as English: shock absorber and
		// protection kit up to 30, spring up to 35, and mounting kit up to 39.
		mText [22]= "De la rouille est bien visible sur le ressort de l'amortisseur.";
		mText [23] = "L'amortisseur est usé, sur sa structure on voit bien des traces de corrosion et/ou d'autres dommages visibles.";
		// Accented letters and typographic apostrophes are stored verbatim in the literals, so
		// this source file must stay saved in an encoding that keeps them.
		mText [24] = "La tige de l'amortisseur est endommagée (déformée ou rayée) à cause de coups ou d'un montage incorrect (causé par l'utilisation de pinces pour bloquer la tige au moment de serrer les écrous). Les défauts de la tige peuvent endommager le joint d'étanchéité de l'amortisseur ce qui conduit à une fuite d’huile et à la diminution de son efficacité : l’amortisseur est hors d’usage";
		mText [25] = "Des fissures nettement visibles sur une partie de la tige (là où on serre les écrous) sont crées habituellement suite à un serrage trop fort par l'utilisation d'une clé à chocs.";
		// Some entries tag part names with the letters PK and MK in parentheses, as written in the
		// text.
		mText [26] = "L’absence ou la détérioration du cache poussière (PK) expose la tige de l'amortisseur à l'action nocive de la poussière, du sel, de l'asphalte et de la boue.";
		mText [27] = "L’absence ou la détérioration du kit de protection (PK) peut générer une perte de tenue de route de la voiture dans les virages, ainsi que son affaissement au freinage ou à l'accélération.";
		mText [28] = "L’usure du kit de protection (PK) peut générer une déchirure du polyuréthane ce qui endommage le chrome de la tige au contact du sel, de l’eau et la boue.Ce défaut peut endommager le joint d'étanchéité et provoquer une fuite d'huile.";
		mText [29] = "La rigidité du  polyuréthane du kit de protection diminue avec le temps. Cela peut favoriser le balancement et le glissement du véhicule au cours de certaines manœuvres et causer un rallongement des distances de freinage.";
		mText [30] = "Les kits de protection doivent toujours être remplacés avec les amortisseurs et leurs fixations.";
		mText [31] = "Certains ressorts trop courts peuvent mener au blocage du pneu sur les aspérités de la route, causer des défauts sur le correcteur de freinage et générer beaucoup d’inconfort pour les passagers du véhicule.";
		mText [32] = "Les fissures ou les traces de corrosion sur le ressort sont un signe d’usure. Il est nécessaire de les remplacer immédiatement.";
		mText [33] = "Quand les ressorts sont fortement chargés, une fois le véhicule déchargé, les ressorts peuvent ne pas retrouver leur hauteur d’origine. On peut voir que le véhicule est plus bas que d’habitude. Il faut remplacer les ressorts.";
		mText [34] = "Lors du montage du ressort neuf , il faut bien utiliser le même type de ressort que celui qui est préconisé par le constructeur. Les ressorts ont des formes différentes, des spires différentes ou une rigidité du matériau différente, ce qui peut provoquer un risque lors de la conduite du véhicule.";
		mText [35] = "Lors du montage d’ amortisseurs neufs, il faut bien garder la position de la fixation du ressort définie par le constructeur. Le moindre changement de cette position peut diminuer de manière importante l'efficacité et le travail de la suspension.";
		// Slot 36 describes noise while steering and the wheel failing to return after a turn,
		// both attributed to wear of the mounting kit's inner bearing.
		mText [36] = "Une semelle de suspension ou Kit de montage (MK) usé peut causer un bruit gênant lors du braquage. De plus, ce qu'on appelle un effet de survirage peut se produire, ou le risque de ne pas revenir à la position initiale après le virage. Ceci est causé par l'usure naturelle du palier intérieur du kit de montage.";
		mText [37] = "Quand les pièces en caoutchouc de la semelle de suspension (MK) perdent leur élasticité, elles peuvent transmettre au volant des vibrations causées par les inégalités de la surface de la route.";
		mText [38] = "Lors du montage de la semelle de suspension, il faut s'assurer que toutes les pièces intérieures sont montées dans l'ordre approprié. Une erreur peut causer un endommagement de la tige et un bruit métallique continu apparaitra lorsque le véhicule roulera.";
		mText [39] = "Lors de la pose de la fixation, utiliser le couple de serrage approprié sur tous les écrous. Un couple de serrage excessif entrainera un tremblement dans le volant.";

		// Slots 40 to 45 give the six part names in the same order as English: wheel, spring,
		// protection kit, mount, link and shock absorber.
		mText [40] = "Roue";
		mText [41] = "Ressort ";
		mText [42] = "Kit de protection";
		mText [43] = "Mounting Kit";
		mText [44] = "Bielette ou rotule";
		mText [45] = "Amortisseur";


		// Slots 46 to 58 are the tutorial steps in English order. They run from the welcome and
		// the 100-second rule through wheel choice, unscrewing, derusting, disassembly and
		// reassembly to the closing prompt. Slot 58 is the click prompt.
		mText [46] = "Bienvenue sur le jeu : Car Mechanic Simulator: Norroto®. Essaie de réaliser le meilleur temps en changeant les amortisseurs du vehicule.";
		mText [47] = "Si tu parviens à faire le meilleur temps, dans la limite de 100 secondes, ton resultat sera inscrit. Tu as de grandes chance de décrocher le nouveau Record du Monde dans la discipline « Remplacement d’amortisseurs » ! A toi de jouer !";
		mText [48] = "Le remplacement consiste à démonter toutes les parties accessibles à l'amortisseur, remplacer les élements défectueux et à remonter en totalité la suspension. Choisis la roue.";
		mText [49] = "Désserre le boulon en effectuant les mouvements circulaires sur l'ecran.";
		mText [50] = "Les pieces doivent être démontées et remontées dans l'ordre établi.";
		// Slot 51 explains the rust step: the product is held near the bolt until the rust
		// disappears.
		mText [51] = "Ce boulon est grippé. Pour le dessérrer il faut appliquer un dégrippant. Il faut l'approcher du boulon et attendre jusqu'à ce que la rouille disparaisse.";
		mText [52] = "Parfait. Maintenant tu peux désserer tous les boulons.";
		mText [53] = "Comme tu le vois cette piece semble endommagée. Il faut l'échanger par une nouvelle piece. Pour l'instant démonte toutes les pieces restantes.";
		mText [54] = "Maintenant, tu as besoin d'une pièce. Dans la liste des pieces démontées, choisis le premier élément à monter.";
		mText [55] = "Cette piece est détériorée. Il faut l'echanger contre une neuve. Remonte la nouvelle pièce à sa place.";
		mText [56] = "Remonte la pièce qui doit être remplacée, ainsi que les autres pieces. Essaye de le faire le plus rapidement possible.";
		mText [57] = "Parfait ! Essaye de réaliser la réparation suivante sans aide. N'oublie pas que c'est le temps  le plus court qui compte et la bonne méthode ! Tu as autant d'essais que tu veux pour realiser le meilleur score.";
		mText [58] = "Clique ici";
		// Slots 59 to 71 are maintenance tips that mirror English one for one. Slot 60 is the
		// pair-replacement safety notice, and slot 71 gives the check and replacement intervals.
		mText [59] = "L'usure accélérée des pneus et des freins avant comparés avec l'usure des pneus et des freins arrières peut être causée par des problèmes de suspension.";
		mText [60] = "ATTENTION : Pour des raisons de sécurité, il faut toujours remplacer les amortisseurs par PAIRE !";
		mText [61] = "Un véhicule avec des amortisseurs usés peut causer une usure prématurée des freins.";
		mText [62] = "Après avoir installé des amortisseurs neufs, le réglage de la géométrie des trains roulants est indispensable et permet d'optimiser le tenue de route et la durée de vie des pneumatiques";
		// Slots 63 and 64 link uneven or raised ride height to suspension causes such as worn
		// springs and badly fitted mounts.
		mText [63] = "Si la hauteur de caisse est  inégale d'un côté, cela peut signifier qu'il y a un problème avec la suspension. Les causes possibles en sont l’usure des ressorts, la portance du ressort endommagée, les fixations de l'amortisseur endommagées.";
		mText [64] = "Si le véhicule est surélevé à l’arrière, cela peut signifier un problème avec la suspension. Les causes potentielles en sont les kits de montages bloqués (les entretoises métallique et les caoutchouc) dût à un montage inapproprié et/ ou d’un serrage en mauvaise position";
		mText [65] = "Au moment de remonter les amortisseurs, le remplacement des kits de protection est indispensable (cache poussière et semelle de suspension), tout comme le changement des fixations (fixation supérieure). Cela peut prolonger considérablement la durée de vie des amortisseurs neufs.";
		mText [66] = "Les ressorts s'usent en raison de la corrosion. En cas de corrosion importante, le ressort peut casser  après avoir roulé sur dans un trou ou un obstacle. Cela peut créér une situation dangereuse lors de la conduite du véhicule.";
		// Figures such as 20%, 20 000 km and 80 000 km are plain text. The value overloads of Get
		// only replace %v markers, and no entry in this table contains one, so they return these
		// texts unchanged.
		mText [67] = "Si au cours du test EUSAMA (test amortisseur pratiqué dans la plupart des garages), le niveau de la dissymétrie dépasse 20% entre amortisseur gauche & droite, le véhicule peut avoir un problème et la suspension nécessite d'être réparé.";
		mText [68] = "Si les amortisseurs ont été changés sur le véhicule, mais les anciens Caches-poussière (Kit de protection) usés ont été ré-utilisés, les amortisseurs neufs peuvent être endommagés en raison de l’attaque de la tige par la boue, le sel, le goudron ou le sable. En conséquence les défauts apparus de cette manière peuvent endommager le joint d'étanchéité de l'amortisseur ce qui peut provoquer une fuite d’huile.";
		mText [69] = "Si les amortisseurs ont été changés récemment et que les anciens kit de protection ont été remontés, le véhicule peut devenir instable en conduite, par exemple lors de la prise d'un virage (glissement augmenté du véhicule) ou du freinage (affaissement). Cela peut aussi mener à une usure excessive des pneus et des freins.";
		mText [70] = "L'utilisation des ressorts courts peut être extrêmement dangereuse dans certaines situations, comme par exemple à la prise d’un virage ou de la fait de rouler sur une inégalité de la route, le pneu peut se mettre en contact avec le châssis. Cela peut causer un accident.";
		// Slot 71 is the last written index, one below the array length of 72.
		mText [71] = "Norroto® l’expert mondial dans le domaine des systèmes de suspension recommande le contrôle des amortisseurs tous les 20 000 km et leur remplacement à partir de 80 000 km.";

	}
}
