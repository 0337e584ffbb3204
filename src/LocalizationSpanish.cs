/*
 * Fills the shared Localization text table with Spanish strings; each entry's array index is the
 * key used to fetch it. Prepare replaces the whole array, so any text set earlier is discarded.
 */
using UnityEngine;

public class LocalizationSpanish : Localization
{
	public static void Prepare()
	{
		// The table has 72 slots. Slot 0 is never set here and stays null, so the keys filled are
		// 1 to 71.
		mText = new string[72];
		// Entries 1 to 7 are short labels: a loading message, the graphics quality, music and
		// sound settings, and credits headings.
		mText[1] = "Cargando";
		mText[2] = "Calidad gráfica";
		mText[3] = "Música";
		mText[4] = "Sonidos";
		mText[5] = "Productor";
		mText[6] = "Equipo";
		mText[7] = "Un agradecimiento especial para";
		// Entries 8 to 14 belong to the result screen: a congratulation, assembly and disassembly
		// messages, a wrong-part warning, the player's result, a tap prompt and the best result.
		// Entries 9, 10, 12 and 14 end with a space, so any text appended to them stays separated.
		mText[8] = "¡Enhorabuena !";
		mText[9] = "Montaje en el coche Primera posición ";
		mText[10] = "Desmontaje en el coche Primera posición ";
		mText[11] = "¡La pieza elegida no es la correcta!";
		mText[12] = "Tu resultado: ";
		mText[13] = "Toca para continuar";
		mText[14] = "El mejor resultado: ";
		// Entries 15 to 19 are placeholders for name, email, country and age fields, plus a prompt
		// to fill them in. Entries 20 and 21 are confirmation questions for cancelling the repair
		// and for quitting the game.
		mText[15] = "Nombre...";
		mText[16] = "Email...";
		mText[17] = "País...";
		mText[18] = "Edad...";
		mText[19] = "¡Introduce tus datos!";
		mText[20] = "¿Quieres cancelar esta revisión?";
		mText[21] = "¿Seguro que quieres salir del juego?";
		// Entries 22 to 39 are longer explanations of part faults and fitting advice. They cover
		// the shock absorber rod and body (22 to 25), its protection kit (26 to 30), the coil
		// springs (31 to 35) and the top mount kit (36 to 39).
		mText[22] = "El vástago del pistón del amortiguador está notablemente oxidado.";
		mText[23] = "El amortiguador está desgastado en su carcasa se ven ralladuras así como/u otros daños.";
		mText[24] = "La barra del amortiguador está dañada (una muesca o ralladura) por  golpes o montaje incorrecto (el proceso de montaje inadecuado causado por el uso de alicates para bloquear el movimiento del vástago del pistón a la hora de apretar la tuerca de fijacion superior). Los daños en la barra pueden averiar la junta del aceite del amortiguador llevando a la pérdida del aceite y disminución de la capacidad de su trabajo.";
		mText[25] = "Las grietas en la parte superior del vástago del amortiguador (parte roscada) se suelen producir como la consecuencia del apriete excesivo de tuerca de fijación a la torreta  generalmente debido al uso de una herramienta neumática.";
		mText[26] = "La falta o desgaste del  cubrepolvo del kit de protección expone el vástago del amortiguador a la influencia negativa del polvo, sal, asfalto y de la tierra.";
		mText[27] = "La falta o desgaste del limitador de compresión del kit de protección del amortiguador  causa el balanceo excesivo e incontrolado del vehículo en las curvas, así como el „picado de morro” del vehiculo  a la hora de frenar.";
		mText[28] = "El limitador de compresión desgastado  del kit de protección del amortiguador crea holguras entre el  vástago y el material poliuretano provocando puntos de retención de agentes externos como la sal, el agua u otros contaminaciones que terminarán produciendo daños en la superficie cromada del vástago. Como la consecuencia de estos defectos  se puede dañar la junta del aceite, dañando irreversiblemente al amortiguador..";
		mText[29] = "La rigidez del material de poliuretano del limitador de carrera en compresión del kit de protección del amortiguador disminuye como consecuencia de un proceso de envejecimiento natural. Esto puede contribuir en la oscilación excesiva de cabina de los vehículos en algunas maniobras, asi como también a alargar la distancia de frenado.";
		mText[30] = "Los kit de protección se han de reponer siempre junto a los amortiguadores y los kit de montaje cuando estos se sustituyen por desgaste.";
		mText[31] = "Las muelles de altura rebajada pueden causar en ciertas situaciones como baches u obstaculos en carretera  el bloqueo de las ruedas, problemas con el compensador de frenada  así como conducción incopmoda y poco segura.";
		mText[32] = "Las grietas visibles o las zonas oxidadas en los muelles del vehiculo avisan de la necesidad de su sustitución inmediata.";
		mText[33] = "Si los muelles del vehiculo se someten a sobrecarga, existe la posibilidad de queposteriormente a pesar de circular con el vehículo descargado estos no llegen a recuperar sus medidas originales. Lo cual, puede causar que el coche quede anormalemente mas bajo.  En este caso los muelles deben de ser substituidos.";
		mText[34] = "Durante el montaje de un muelle nuevo se debe recordar solititar el tipo de muelle definido por el fabricante del vehiculo. Algunos muelles de la segunda mano pueden tener diferente forma, diferente tipo de espiral, distinta rigidez del material, lo cual puede causar cambios importantes en el comportamiento del vehículo durante la conducción.";
		mText[35] = "Al montar los muelles nuevos se ha de respetar la posición de montaje definida  por el fabricante del vehículo para los mismos. Cualquier cambio en la posición de apoyo de sus espiras puede modificar negativamente de forma drástica  el rendimiento del trabajo de la suspensión.";
		mText[36] = "Un kit de montaje superior desgastado puede causar ruido no deseado a la hura de accionar la dirección. Además, después de girar o en las curvas el coche se puede ir para un lado, así como también, el volante no volver a la posición inicial al terminar la maniobra. Dichos fenómenos se suelen producir debido al desgaste natural del cojinete interior del montaje superior del kit de montaje superior.";
		mText[37] = "Cuando las partes de goma del montaje superior pierden su flexibilidad pueden causar vibraciones en el volante debidas a la transmisión de las irregularidades de la carretera a este.";
		mText[38] = "A la hora de instalar el kit de monataje se ha de comprobar que todas las piezas interiores se están colocando según el orden correcto definido por el fabricante. Cualquier error puede llevar a daños en el vástago, así como, a la aparición de ruidos mecánico durante la circulación.";
		mText[39] = "Instalando el kit de montaje asegúrate que estás aplicando el par correcto de apriete a tuercas. Un par de apriete excesivo causa una sobrecarga excesiva del casquillo de goma superior, originando fuertes vibraciones del volante.";
		// Entries 40 to 45 are part names: wheel, spring, protection kit, shock absorber nut,
		// stabilizer bar and shock absorber.
		mText[40] = "Rueda";
		mText[41] = "Muelle";
		mText[42] = "Kit de protección";
		mText[43] = "Tuerca de fijación del amortiguador";
		mText[44] = "Barra estabilizadora";
		mText[45] = "Amortiguador";
		// Entries 46 to 58 are the introduction and the tutorial steps. The steps cover choosing a
		// wheel, unscrewing with circular gestures, keeping parts in order, using rust remover on
		// a rusted bolt, and replacing a damaged part. They end with refitting every part and a
		// "click here" label.
		mText[46] = "Te invitamos al juego Car Mechanic Simulator: Norroto ®. Tu tarea es conseguir el mejor tiempo posible en el cambio de los amortiguadores del coche.";
		mText[47] = "Si lo consigues en menos de 100 segundos el resultado será registrado. ¡Tienes la posibilidad de batir el Récord Mundial en el cambio del amortiguador! ¡Empezemos!";
		mText[48] = "Reparación:  consiste en desmontar todas las piezas existentes del amortiguador, sustituir el elemento dañado e instalar de nuevo el amortiguador. Elige la rueda.";
		mText[49] = "Afloja y extrae el tornillo ejecutando los movimientos circulares en la pantalla.";
		mText[50] = "Las piezas tienen que ser desmontadas e instaladas en el orden correspondiente.";
		mText[51] = "Este tornillo está oxidado. Para destornillarlo hace falta aplicar un desoxidante. Acercale al tornillo y espera hasta que el oxido desaparezca.";
		mText[52] = "Perfecto, ahora puedes destornillar todos los tornillos.";
		mText[53] = "Como ves, esta pieza parece dañada. Durante el montaje hace falta sustituirla por una nueva. De momento desmonta el resto de las piezas.";
		mText[54] = "Ahora tienes que colocar todas las piezas recordando mantener el orden correcto. Elige del listado de piezas desmontadas el primer elemento a instalar.";
		mText[55] = "Esta pieza está dañada. Sustituyela por una nueva y colocala en su sitio.";
		mText[56] = "Instala todas las piezas, también las sustituidas,  intentando hacerlo lo más rápido posible.";
		mText[57] = "¡Perfecto!Intenta realizar otra reparación sin ninguna indicación. Recuerda, cuenta el mejor tiempo. Tienes cantidad ilimitada de intentos para obtener el mejor resultado.";
		mText[58] = "Haz click aqui";
		// Entries 59 to 71 are general tips on suspension wear, replacing shock absorbers in pairs
		// per axle, wheel alignment, uneven ride height, spring corrosion, bench test results and
		// service intervals.
		mText[59] = "El desgaste acelerado de los neumáticos y los frenos delanteros, en comparación con los traseros puede producirse debido a un sistema de suspensión en mal estado.";
		mText[60] = "ATENCIÓN: ¡Por los motivos de seguridad los amortiguadores tienen que ser sustituidos en PARES por eje!";
		mText[61] = "Un vehículo con los amortiguadores desgastados puede causar el desgaste prematuro de los frenos delanteros.";
		mText[62] = "Al instalar los amortiguadores nuevos es muy importante realizar el alineado de la dirección. La omisión de la comprobación puede causar el desgaste excesivo de los neumáticos, alargando también la distancia de frenado.";
		mText[63] = "Si la altura del vehículo no es igual en ambos lados del vehiculo puede significar que tenemos un problema con la suspensión. Las causas posibles de estas irregularidades: desgaste de los muelles helicoidales, daños en los asientos de muelle, como también los daños debidos a un montaje incorrecto como en el caso de amortiguadores de tipo ojal-ojal apretados en un elevador de dos columnas con las ruedas colgando.";
		mText[64] = "Si durante la circulación un vehiculo tiene  su parte trasera anormalemente elevada con respecto a la delantera  puede ser debido a problemas con suspensión. La razones principales son bloqueos de los silentblocks del amortiguador causadas por la instalación incorrecta de los mismos en el vehiculo (apretarlos en posición incorrecta) en elevador de dos columnas.";
		mText[65] = "A la hora de sustituir los amortiguadores es importante cambiar también los kit de protección (los cubrepolvos y de loslimitadores de carrera en compresión)y  los kit de montaje (cojinete y elemento elástico). Esto alarga considerablemente el rendimiento y duración  de nuevos amortiguadores.";
		mText[66] = "Los muelles helicoidales suelen gastarse a causa de la oxidación. Si la oxidación está muy avanzada el muelle puede dañarse en los baches u encontrando otro obstáculo. Lo cual podría causar un accidente durante la circulación.";
		mText[67] = "Si durante la prueba en el banco de suspensión EUSAMA de amortiguadores (la prueba más común en la mayoría de las ITVs) la variación entre el factor de adherencia entre ruedas del mismo eje supera el 20% el vehículo puede tener problemas de la suspensión y requiere una revisión exhaustiva para su reparación.";
		mText[68] = "Si los amortiguadores de un vehículo han sido reemplazados, pero se siguen utilizando los kits de protección (Cubrepolvos y limitador de carrera en compresión) desgastados , los nuevos amortiguadores corren riesgo de sufrir los daños por acumulación de barro, sal, agua, particulasde  asfalto y arena en la superficie cromada del vástago. Lo cual, puede llevar a  daños en la junta del aceite e inutilizar el amortiguador.";
		mText[69] = "Si acaban de reemplazarse los amortiguadores, pero el vehículo sigue teniendo los limitadores de compresión antiguos (kit de protección) podría hacerse inestable durante la conducción, p.ej. en la entrada en las curvas (aumento del balanceo del vehículo) o en la frenada „picado de morro”). Lo cual, puede causar el desgaste excesivo de los neumáticos y frenos haciendo la conducción del vehiculo mas peligrosa.";
		mText[70] = "La utilización de los muelles más cortos de lo debido puede ser extremamente peligroso, debido que en alguno de los casos como en el giro o baches en las carreteras, el neumático puede entrar en el contacto con chasis, deteniendo la rueda de forma abrupta, puediendo causar un accidente.";
		mText[71] = "Norroto ®,  experto mundial de los sistemas de suspensión recomienda revisar los  amortiguadores  cada 20 000km y su reposición cada 80 000 km.";
	}
}
