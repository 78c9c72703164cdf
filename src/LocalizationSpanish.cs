/// <summary>
/// Fills the shared text table with Spanish strings, one per integer slot of the ETranslate
/// enumeration. Prepare allocates a new array sized by ETranslate.count and then writes literal
/// text into fixed slots from 0 to 354, so each slot number here carries whatever meaning the rest
/// of the program attaches to that index. Nothing is parsed, formatted or computed: tokens such as
/// %v, \n and percent or dollar signs are stored exactly as typed. Until Prepare runs, mText does
/// not hold these strings, and each later call throws away the previous table and builds a new one.
/// </summary>
public class LocalizationSpanish : Localization
{
	/// <summary>
	/// Because Prepare is static and assigns mText without declaring it, mText has to be a static
	/// field reachable from this class, so the table it builds is shared rather than owned by one
	/// instance.
	/// </summary>
	public static void Prepare()
	{
		// A fresh array replaces any earlier table, so strings from a previous call do not carry
		// over. Every slot starts as null. The body then writes each index from 0 to 354 exactly
		// once, so ETranslate.count must be at least 355. With a smaller count, the first write
		// past the end throws IndexOutOfRangeException and the remaining assignments never run.
		// With a larger count, for example 360, slots 355 to 359 stay null.
		mText = new string[(int)ETranslate.count];

		// ładowanie
		mText[0] = "Cargando";

		// ustawienia
		mText[1] = "Calidad de gráfica";
		// Slots 2 to 5 are the graphics quality levels from lowest to highest, and slot 1 is their
		// heading.
		mText[2] = "Baja";
		mText[3] = "Normal";
		mText[4] = "Buena";
		mText[5] = "Alta";
		// Slots 6 to 9 are option labels. The dash in slot 9 is an ordinary character of the
		// string and is not read as a separator here.
		mText[6] = "Rotación Rápida";
		mText[7] = "Ampliación Rápida";
		mText[8] = "Zoom automático a las piezas";
		mText[9] = "Doble click – volver a la posición original de la pieza";

		// The audio labels sit right after the option texts: music is at 10 and sounds at 11.
		mText[10] = "Música";
		mText[11] = "Sonidos";

		// informacje
		mText[12] = "Productor\nJohn Doe\n\nEquipo\nJane Roe\nMark Smith\nPaul Brown\n\nMúsica\nSam Green\n\nAgradecimientos especiales para\nExample Studio";

		// menu g³ówne
		mText[13] = "Tienda";
		// Slots 13 to 15 are main menu entries: shop, service and orders.
		mText[14] = "Revisión";
		mText[15] = "Pedidos";

		// poziomy
		mText[16] = "¡Enhorabuena !";
		// Slots 16 to 19 all open with the same congratulation. Slot 16 is the bare form, 17 adds
		// a line break and a trailing colon, and 18 and 19 end with the literal %v token where a
		// level number appears in the sentence.
		mText[17] = "¡Enhorabuena!\nTarea cumplida :";
		mText[18] = "¡Enhorabuena !\nNuevo Nivel del Jugador: %v";
		mText[19] = "¡Enhorabuena !\nNuevo Nivel del Taller: %v";
		mText[20] = "Nuevos repuestos disponibles:";
		mText[21] = "Nuevos objetos disponibles:";

		// In slot 22, %v stands where the number of services appears. Slots 23 and 24 ask whether
		// to start or continue a service.
		mText[22] = "Realiza %v de los servicios.";
		mText[23] = "¿Quieres empezar la revisión?";
		mText[24] = "¿Quieres continuar la revisión?";

		// panel z wyceną
		mText[25] = "Revisión:";
		// Slots 25 to 30 are labels for a price breakdown. Every label except 27 ends with a
		// colon.
		mText[26] = "Repuestos:";
		mText[27] = "Bonus";
		mText[28] = "Tiempo:";
		mText[29] = "Taller:";
		mText[30] = "Total:";

		// Slots 31 and 32 differ only in their first words, full versus partial service. Each
		// embeds \n\n, which leaves an empty line between the cost and the question.
		mText[31] = "Plena revisión\ncuesta %v Coins.\n\n¿Quieres realizarla?";
		mText[32] = "Revisión parcial\ncuesta %v Coins.\n\n¿Quieres realizarla?";

		// naprawa
		mText[33] = "Listo";
		// Slots 33 and 34 are short status words. Slots 35 and 36 warn that a part must be mounted
		// or dismounted first, and each is split over two lines with \n.
		mText[34] = "Arreglado";
		mText[35] = "Primero monta\nesta parte!";
		mText[36] = "Primero ¡desmonta\nesta parte!";

		// sklep
		mText[37] = "Estás seguro de querer\ncomprar %v Coins?";
		// Slot 38 reports too few Coins and offers to buy more, right after the purchase
		// confirmation in slot 37, which carries the amount as %v.
		mText[38] = "No hay suficientes Coins!\n¿Quieres comprar más?";

		// Slots 39 to 41 share one shape: the action being sped up, a line break, the cost with
		// %v, a line break, and then the question. Each of them therefore holds three lines.
		mText[39] = "Entrega más rápida\ncuesta %v Coins.\n¿Quieres acelerarla?";
		mText[40] = "Entrenamiento más rápido\ncuesta %v Coins.\n¿Quieres acelerarlo?";
		mText[41] = "Publicidad más rápida\ncuesta %v Coins.\n¿Quieres acelerarla?";

		// Slots 42 to 45 repeat the same three-line shape for other paid shortcuts, and each ends
		// with a question.
		mText[42] = "Ensamblaje rápido de todas las piezas\ncuesta %v Coins.\n¿Quieres hacerlo?";
		mText[43] = "Vulcanizado automático\ncuesta %v Coins.\n¿Quieres hacerlo?";
		mText[44] = "Reparación automática\ncuesta %v Coins.\n¿Quieres hacerla?";
		mText[45] = "Reservar\ncuesta %v Coins.\n¿Quieres hacerlo?";

		mText[46] = "¡Te falta dinero!\nEl cliente cubrirá el coste de esta pieza.";
		// In slot 47, %v is followed directly by a literal percent sign. A value of 15 put in
		// place of the token would therefore read as 15%.
		mText[47] = "Descuento: %v%";

		// wyjœcie z naprawy (przed wykonaniem)
		mText[48] = "¿Quieres cancelar \nesta revisión?\n\nVas a perder todas las piezas ensambladas.";

		// sklep (usówanie reklam)
		mText[49] = "Desactivar anuncios";
		// Slots 49 to 52 cover turning off ads and restoring purchases. Slot 52 is a general
		// purchase confirmation with no placeholder.
		mText[50] = "¿Quieres desactivar los anuncios en el juego?";
		mText[51] = "Restaurar";
		mText[52] = "¿Estás seguro de querer comprar esto?";

		// wybór maszyny
		mText[53] = "¡Se ha elegido una llave incorrecta!";
		// Slot 53 reports that the wrong wrench was picked, and slot 54 is a prompt to tap and
		// continue.
		mText[54] = "Toca para continuar";

		// wybór licencji
		mText[55] = "Licencia básica";
		// The licence texts come in pairs, with the name first and its description in the next
		// slot: 55 with 56, and 57 with 58.
		mText[56] = "Autoriza la revisión de tractores pequeños.";
		mText[57] = "Licencia de 1 clase";
		mText[58] = "Derecho al servicio de los cosechadoras.";

		// wybór warsztatu
		mText[59] = "Taller básico";
		// Workshop choices use the same pairing, 59 with 60 and 61 with 62, and the confirmation
		// question sits in 63 after both pairs.
		mText[60] = "Aquí empiezas la carrera del mecánico. Es pequeño, pero suficiente para empezar.\n¡Suerte!";
		mText[61] = "Taller especial";
		// The 15% in slot 62 is fixed text. No value is inserted into it.
		mText[62] = "El interés comienza a crecer, pues hay que tener el taller más prestigioso. \n\nBonus 15% más de dinero para las reparaciones.";
		mText[63] = "¿Quieres elegir este taller?";

		// wybór narzędzi
		mText[64] = "Paquete de herramientas básicas";
		// Tool packages follow the name-then-description pattern three times, at 64/65, 66/67 and
		// 68/69, and the question at 70 closes the group. The percentages in 67 and 69 are fixed
		// text.
		mText[65] = "Sin ellas no puedes arreglar ni lo más sencillo.";
		mText[66] = "Herramientas semi profesionales";
		mText[67] = "Ahora ninguna reparación va a ser un problema. \n\nBonus: la reparación un 10% más rápida.";
		mText[68] = "Herramientas profesionales";
		mText[69] = "Estas herramientas en manos de un profesional obran milagros.\n\nBonus la reparación un 20% más rápida.";
		mText[70] = "¿Quieres elegir estas herramientas?";

		// wybór narzędzi
		mText[71] = "Vulcanizado básico";
		// Tyre-fitting equipment repeats the same layout at 71 to 77: three name and description
		// pairs, then a question.
		mText[72] = "Reparación y cambio de pneumáticos es lo básico en cada taller.";
		mText[73] = "Vulcanizado semi profesional";
		mText[74] = "Más rápido y el efecto es igual de bueno que antes. \n\nBonus: el cambio de pneumáticos un 20% más rápido.";
		mText[75] = "Vulcanizado profesional";
		mText[76] = "El tiempo es oro. Rápido, eficiente y sin mayor esfuerzo.\n\nBonus: Equilibramiento automático.";
		mText[77] = "¿Quieres elegir este vulcanizado?";

		// wieŸ wymagaæ (igraæ przez dni i wykonaæ r¿ne rzeczy)
		mText[78] = "Cursos básicos";
		// From 78 to 89, each course or advert name is followed by an effect line that contains
		// %v. Slots 78 to 83 concern the player level, and slots 84 to 89 concern the workshop
		// level.
		mText[79] = "Aumenta Nivel del Jugador en un %v puntos.";
		mText[80] = "Curso en la fábrica";
		// Several entries from here on begin with a space. That space is part of the stored value.
		mText[81] = " Aumenta Nivel del Jugador en un %v puntos.";
		mText[82] = "Curso con licencia";
		mText[83] = " Aumenta Nivel del Jugador en un %v puntos.";
		mText[84] = "Anuncio en la prensa";
		mText[85] = "Aumenta el Nivel del Taller en %v puntos.";
		mText[86] = "Anuncio en internet";
		mText[87] = " Aumenta el Nivel del Taller en %v puntos.";
		mText[88] = "Anuncio en la tele";
		mText[89] = " Aumenta el Nivel del Taller en %v puntos.";
		// Slots 90 to 104 are statistics labels, and none of them has a placeholder.
		mText[90] = "Puntuación total";
		mText[91] = "Número de tareas realizadas";
		mText[92] = " Número de las revisiones realizadas";
		mText[93] = " Número de las revisiones rápidas y urgentes";
		mText[94] = "Número de revisiones realizados del tractor T-25";
		mText[95] = "Número de servicios realizados de las cosechadoras";
		mText[96] = "Dinero ganado";
		mText[97] = " Coins recolectados";
		mText[98] = " Número de los Puntos de Jugador conseguidos";
		mText[99] = " Número de los Puntos de Taller conseguidos";
		mText[100] = " Número de las partes arregladas";
		mText[101] = " Número de las partes repuestas";
		mText[102] = " Número de los vulcanizados realizados";
		mText[103] = " Número de diagnósticos realizados";
		mText[104] = "Duración total del juego";

		// napisy na karteczkach (wyzwania)
		mText[105] = "¡Has ganado un premio!";
		// Slot 105 is the award heading. From 106 to 133, each award takes two slots, its title
		// and then its condition, which gives fourteen awards. The thresholds in the conditions
		// are plain text and are not read by this method.
		mText[106] = "Perfeccionista";
		mText[107] = "Por realizar 100 tareas.";
		mText[108] = "Virtuoso de la Revisión";
		mText[109] = "Por haver 1.000 revisiones.";
		mText[110] = "Rápido y Furioso";
		mText[111] = "Por hacer 100 revisiones especiales.";
		mText[112] = "Escoba de la temporada";
		mText[113] = "Por realizar 100 revisiones del pequeño tractor.";
		mText[114] = "Maestro de segadores";
		mText[115] = "Para hacer  150 servicios de cosechadora.";
		mText[116] = "Hombre de negocios";
		// The dollar sign and the period grouping in 1.000.000 are characters of the string. No
		// number formatting happens here.
		mText[117] = "Por ganar $1.000.000.";
		mText[118] = "Coleccionista";
		mText[119] = "Por conseguir 5.000 Coins.";
		mText[120] = "Titán del trabajo";
		mText[121] = "Por conseguir 10.000 puntos del jugador.";
		mText[122] = "Pez Gordo";
		mText[123] = "Por conseguir 1.000 puntos del taller.";
		mText[124] = "Manitas";
		mText[125] = "Por realizar 1.000 reparaciones de las piezas.";
		mText[126] = "Terminator";
		mText[127] = "Por realizar 2.500 reemplazos de las piezas.";
		mText[128] = "Vulcanizador";
		mText[129] = "Por hacer 100 vulcanizados.";
		mText[130] = "Explorador Intrépido";
		mText[131] = "Por realizar 10.000 diagnósticos de las piezas.";
		mText[132] = "Jugador Empedernido";
		mText[133] = "Por jugar durante 10 días";

		// napisy ze zleceñ
		mText[134] = "Compré este equipo de mi vecino. ¿Puedes verificar que todo está correcto?";
		// Slots 134 to 139 are general customer requests that do not name one specific component.
		mText[135] = "Después de las última temporada todo el tiempo falla algo. Necesitaré la revisión completa.";
		mText[136] = "¿Podrías revisar mi máquina? Parece que algo no está bien.";
		mText[137] = "Empiezo la temporada y necesito revisión compleja.";
		mText[138] = "Ya es la hora de reemplazar el equipo con uno nuevo. Quiero venderlo, por lo tanto debe funcionar bien.";
		mText[139] = "Me espera un montón de trabajo. ¿Puedes verificar que todo funciona sin problemas?";

		// From 140 on, neighbouring slots often describe one fault in two wordings. For example,
		// 140 and 141 both concern starting the engine, and 142 and 143 both concern batteries
		// that drain.
		mText[140] = "Tengo problemas al arrancar el motor. Necesito unas pruebas hasta que pueda hacerlo.";
		mText[141] = "Por fin conseguí venir aquí. A pesar de muchas pruebas, el tractor no quiso arrancar.";
		mText[142] = "Tengo baterías nuevas pero se descargan muy rápidamente. ¿Puedes comprobarlo?";
		mText[143] = "Parece que algo no funciona bien con las baterías. Hace poco que he reemplazado y, sin embargo, se descargan rápidamente.";
		mText[144] = "La turbina funciona de forma muy irregular, con pausas. La correa emite sonidos raros.";
		mText[145] = "La turbina se atasca de vez en cuando y funciona con mucho ruido.";
		mText[146] = "El motor se recalienta, hay problemas con su refrigeración.";
		mText[147] = "El ventilador deja de girar, se oye el frotamiento de metal.";
		mText[148] = "Tengo unas fugas muy grandes de aceite. No puedo encontrar la fuente de fuga";
		mText[149] = "El motor está ensuciado con aceite, en algún lugar hay fuga, pero no puedo encontrarla.";

		// Slots 150 to 157 cover engine noise, rough running, fuel consumption and fuel leaks.
		mText[150] = "El motor trabaja con mucho ruido, sobre todo en revoluciones altas.";
		mText[151] = "Desde hace algún tiempo el motor funciona con mucho ruido. No se puede aguantar este ruido.";
		mText[152] = "El motor funciona de forma irregular en revoluciones muy lentas, interrumpe a la hora de acelerar.";
		mText[153] = "Cuando acelero, el motor interrumpe. Con revoluciones lentas se oye su funcionamiento irregular.";
		mText[154] = "Se nota un gran aumento del desgaste de carburante. Incluso con el trabajo sin equipo adicional.";
		mText[155] = "La combustión de carburante ha aumentado mucho. Nunca antes no ha requerido tomar gasolina con tanta frecuencia.";
		mText[156] = "Después de estacionar quedan manchas de carburante en el suelo. No sé dónde buscar la fuga.";
		mText[157] = "Se sale el carburante y no puedo encontrar el defecto. Hace mucho que no he reemplazado los filtros.";

		// Slots 158 to 171 are complaints about wheels, the running gear and steering.
		mText[158] = "Pasa algo con la rueda trasera izquierda. Siento vibraciones y fuerte frotamiento de metal.";
		mText[159] = "La rueda trasera rechina y vibra. Lo siento incluso con el trabajo bajo gran carga.";
		mText[160] = "No puedo parar de repente. La rueda trasera derecha no funciona bien.";
		mText[161] = "Casi he entrado en la valla. ¿Podrías revisar la rueda trasera derecha?";
		mText[162] = "Es suficiente salir de la carretera y ya frota algo en la parte trasera.";
		mText[163] = "Con las irregularidades de la superficie oigo una frotación fuerte de metal en la parte trasera del tractor, el ruido procede de las ruedas.";
		mText[164] = "Algo golpea en las ruedas delanteras y se oye muy fuerte. Sobre todo en las irregularidades de la superficie.";
		mText[165] = "Es suficiente que el camino es poco llano y algo empieza a golpear. El sonido procede de la parte delantera.";
		mText[166] = "Siento vibraciones del tractor entero y tengo bastantes dificultades a la hora de conducir.";
		mText[167] = "Con una carga mayor no tengo control completo del tractor. Las fuertes vibraciones se sienten todo el tiempo.";
		mText[168] = "El chófer trabajo mucho con expresa resistencia a la hora de girar.";
		mText[169] = "Es muy difícil mover el volante, para ello se necesita mucha fuerza.";
		mText[170] = "En el volante se sienten las vibraciones fuertes. No se puede trabajar tranquilamente.";
		mText[171] = "El volante tiene grandes juegos. Esto molesta mucho a la hora de conducir.";

		// Slots 172 to 187 cover pulling to one side, the lift, the hitch, loss of power, the
		// chopper and the gearbox.
		mText[172] = "Durante la marcha el coche se va a la izquierda. Tengo que seguir corrigiendo para seguir recto.";
		mText[173] = "El tractor no marcha recto. Todo el tiempo se va a la izquierda.";
		mText[174] = "Tengo un problema con el elevador, no puedo ponerlo en marcha.";
		mText[175] = "El elevador sufre vibraciones, pero no se eleva a la posición adecuada. No puedo trabajar.";
		mText[176] = "No puedo enganchar el equipo al tractor, no ajusta.";
		mText[177] = "No puedo ajustar el equipo durante el montaje, antes no había ningún problema.";
		mText[178] = "Falta potencia a la hora de enganchar la segadora, no puedo trabajar.";
		mText[179] = "El motor trabaja correctamente, sin embargo, el equipo enganchado no recibe potencia.";
		mText[180] = "El gancho se atasca a la hora de desenganchar, no se puede hacer nada con esto.";
		mText[181] = "Cuando quiero enganchar algo, el gancho se bloquea. Cada vez tengo problemas con ello.";
		mText[182] = "No hay ningún poder mientras se conduce, se escuchan ruidos extraños procedentes del motor.";
		mText[183] = "A menudo el motor pierde potencia  durante la conducción.";
		mText[184] = "No se puede iniciar la picadora. No reacciona a la conmutación.";
		mText[185] = "La picadora vibra fuertemente y funciona de forma intermitente.";
		mText[186] = "Tengo problemas con la caja de velocidades,es muy difícil de cambiar las velocidades.";
		mText[187] = "La caja de velocidad se estropea a menudo, a veces no se puede cambiar las velocidades.";

		mText[188] = "Hay olor de goma quemada, como si los cinturones están sobrecalentados.";
		mText[189] = "Intuyo un retraso extraño durante el funcionamiento, los componentes funcionan de forma intermitente.";
		mText[190] = "Los rodillos oscilan durante el funcionamiento, en particular a cargas más altas.";
		// Slot 191 holds the same text as slot 189. The two indices are still separate entries,
		// and each is stored and read on its own.
		mText[191] = "Intuyo un retraso extraño durante el funcionamiento, los componentes funcionan de forma intermitente.";
		mText[192] = "Es evidente que los giros de trilladora se disminuyeron, intuyo las vibraciones extrañas durante el funcionamiento.";
		mText[193] = "La trilladora trabaja de forma peor, los giros se disminuyeron.";
		mText[194] = "El ventilador funciona a velocidades muy bajas, sobre todo en situaciones de carga.";
		mText[195] = "La velocidad del ventilador es demasiado baja, se oye una fricción de metal extraño.";

		// napisy w menu wyzwañ
		mText[196] = "Realiza %v de las reparaciones";
		// Challenge goals from 196 to 213 each carry one %v for the target amount. In slot 206 the
		// token follows a dollar sign, so a value of 500 would read as Gana $500.
		mText[197] = "Realiza %v de las reparaciones en el tiempo indicado";
		mText[198] = "Arregla %v de los repuestos rotos";
		mText[199] = "Arregla %v de los repuestos";
		mText[200] = "Cambia %v de las piezas defectuosas del motor";
		mText[201] = "Cambia %v de las piezas defectuosas del chasis";
		mText[202] = "Cambia %v de las piezas defectuosas de las ruedas";
		mText[203] = "Arregla %v de los repuestos del motor";
		mText[204] = "Arregla %v de los repuestos del chasis";
		mText[205] = "Arregla %v de los repuestos en los pneumáticos";
		mText[206] = "Gana $%v";
		mText[207] = "Compra %v de las piezas";
		mText[208] = "Diagnóstico de %v de los repuestos";
		mText[209] = "Consigue %v de los puntos del jugador";
		mText[210] = "Consigue %v de los puntos del taller";
		mText[211] = "Haz %v del vulcanizado";
		mText[212] = "Consigue %v del Nivel del Jugador";
		mText[213] = "Consigue %v del Nivel del Taller";

		// Indices 218 and 219 are written before 214 to 217. The order of assignment has no
		// effect, because each index is set once and the table is read by index, not by its
		// position in this method.
		mText[218] = "Compre una licencia de 1 clase";
		mText[219] = "Compre el taller más especial";
		mText[214] = "Compra Herramientas semi profesionales";
		mText[215] = "Compra Herramientas profesionales";
		mText[216] = "Compra Vulcanizado semi profesional";
		mText[217] = "Compra Vulcanizado Profesional";

		// nazwy czêœci
		mText[220] = "Barra de acoplamiento lateral (izquierda)";
		// Part names run from 220 to 307. Suffixes such as left and right or A, B and C separate
		// parts of one kind, and each has its own index.
		mText[221] = "Barra de acoplamiento lateral (derecha)";
		mText[222] = "Servomotor hidráulico";
		mText[223] = "Palanca transversal";
		mText[224] = "Palanca longitudinal";
		mText[225] = "Gancho";
		mText[226] = "Perno de aguja";
		mText[227] = "Pasador (A)";
		mText[228] = "Pasador (B)";
		mText[229] = "Árbol de la revolución de potencia";
		mText[230] = "Palanca (A)";
		mText[231] = "Palanca (B)";
		mText[232] = "Palanca (C)";
		mText[233] = "Gancho de suspensión (izquierdo)";
		mText[234] = "Gancho de suspensión (derecho)";
		mText[235] = "Eje delantero";
		mText[236] = "Barra traversal de la cosechadora";
		mText[237] = "Polea del lanzador";
		mText[238] = "Polea del sistema de siembra";
		mText[239] = "Polea de la picadora";
		mText[240] = "Círculo de embrague";
		mText[241] = "Conector A";
		mText[242] = "Conector B";
		mText[243] = "Viga delantera";
		mText[244] = "Viga posterior";
		mText[245] = "Propulsión de la trilladora A";
		mText[246] = "Propulsión de la trilladora B";
		mText[247] = "Propulsión del ventilador";
		mText[248] = "Cinturón A";
		mText[249] = "Cinturón B";
		mText[250] = "Cinturón C";
		mText[251] = "Cinturón D";
		mText[252] = "Cinturón E";
		mText[253] = "Cinturón F";
		mText[254] = "Cinturón G";
		mText[255] = "Cinturón de la picadora";
		mText[256] = "Engranajes A";
		mText[257] = "Engranajes B";
		mText[258] = "Rodillo de accionamiento del eyector";
		mText[259] = "Rodillo de tensión C";
		mText[260] = "Rodillo de tensión A";
		mText[261] = "Rodillo de tensión B";
		mText[262] = "Accionador de engranaje";
		mText[263] = "Engranaje posterior";
		// From 264 to 296 the names are engine and supply parts. Several appear twice in a
		// harvester form, for example the alternator at 266 and 279 and the starter at 276 and
		// 292.
		mText[264] = "Cables para batería";
		mText[265] = "Batería";
		mText[266] = "Alternador";
		mText[267] = "Filtro de aceite";
		mText[268] = "Filtro de aire";
		mText[269] = "Colector de succión";
		mText[270] = "Colector de escape";
		mText[271] = "Silenciador";
		mText[272] = "Conector del filtro de aire";
		mText[273] = "Correa de cuña";
		mText[274] = "Cubierta de válvulas";
		mText[275] = "Bomba de carburante";
		mText[276] = "Arranque";
		mText[277] = "Separador";
		mText[278] = "Turbina";
		mText[279] = "Alternador de cosechadora";
		mText[280] = "Filtro de petroleo de cosechadora";
		mText[281] = "Tubería del filtro de aire A";
		mText[282] = "Tubería del filtro de aire B";
		mText[283] = "Círculo de la bomba de aceite";
		mText[284] = "Compressor de aceite";
		mText[285] = "Cinturón del refrigerador";
		mText[286] = "Cinturón del tanque de aceite";
		mText[287] = "Bomba de aceite";
		mText[288] = "Bomba de combustible";
		mText[289] = "Bomba de agua";
		mText[290] = "Bomba de inyección";
		mText[291] = "Rodillo de bomba de agua";
		mText[292] = "Arranque de cosechadora";
		mText[293] = "Filtro de aire interior";
		mText[294] = "Escape";
		mText[295] = "Tanque de aceite";
		mText[296] = "Filtro de aire exterior";
		// Slots 297 to 307 are wheel, hub and axle parts. In 304 and 305 a model qualifier follows
		// the part name.
		mText[297] = "Rueda delantera";
		mText[298] = "Cambio de vía";
		mText[299] = "Mangueta";
		mText[300] = "Cubo";
		mText[301] = "Caja del eje pórtico";
		mText[302] = "Eje pórtico (izquierdo)";
		mText[303] = "Eje pórtico (derecho)";
		mText[304] = "Rueda delantera Bison";
		mText[305] = "Rueda posterior Bison";
		mText[306] = "Buje delantero";
		mText[307] = "Buje posterior";

		// obs³uga w trybie nauki
		mText[308] = "Haz click en la lista de los encargos disponibles";
		// Slots 308 to 317 are short tutorial instructions, and each names one thing to click or
		// start.
		mText[309] = "Haz click en el primer encargo";
		mText[310] = "Haz click en Volver";
		mText[311] = "Haz click en Revisión";
		mText[312] = "Empieza Diagnóstico";
		mText[313] = "Haz click en Desmontar";
		mText[314] = "Haz click en Repuestos desmontados";
		mText[315] = "Haz click en la lista de las tareas disponibles";
		mText[316] = "Haz click en Tienda";
		mText[317] = "Haz click en el panel superior";

		// teksty przewodnika
		mText[318] = "Bienvenidos al juego\nFarmFix Simulator 2014.";
		// From 318 to 354, the guide's narrative lines are stored in slot order. Slot 318 splits
		// its greeting over two lines with \n.
		mText[319] = "El panel superior informa sobre el dinero ganado, Nivel del Jugador, Nivel del Taller y los Coins conseguidos.";
		mText[320] = "No perdamos tiempo, los primeros clientes están esperando.";
		mText[321] = "Elige el primer encargo, lee lo que pide el cliente y acepta.";
		mText[322] = "El tractor ya está en el taller. Márcalo para empezar la revisión.";
		mText[323] = "Las piezas para reparación fueron divididas en 3 grupos: ruedas, motor y chasis. En este tractor hay un problema con las ruedas.";
		mText[324] = "Veamos la información sobre la revisión actual. Allí se ven los repuestos averiados siempre que ya hayan sido diagnosticados.";
		mText[325] = "De momento no se sabe cuál de las ruedas está rota, tenemos que encontrarla.";
		mText[326] = "Marca una rueda. Puedes girar las partes y acercarlas para poder elegir una de ellas más fácilmente.";
		mText[327] = "Estupendo, ahora activa el diagnóstico de una sola parte.";
		// Slot 328 names colours for part states in running text. Nothing in this method maps
		// colours to states.
		mText[328] = "Hay que cambiar esta rueda porque es de color rojo. La parte que funciona es verde, la defectuosa es amarilla.";
		mText[329] = "Puedes realizar el diagnóstico también para seleccionados grupos de piezas o para el tractor entero.";
		mText[330] = "Para cambiar una rueda primero hay que quitarla.";
		mText[331] = "Todos los repuestos desmontados se encuentran en el mismo sitio.";
		mText[332] = "Aquí podemos sustituir los repuestos con unos nuevos o arreglarlos. Sólo una pieza buena se puede volver a montar.";
		mText[333] = "Marca una rueda, cámbiala por una nueva y coloca en su sitio.";
		mText[334] = "¡Estupendo!\nPor esta reparación, aparte del dinero, recibes los Puntos del Jugador y los Puntos del Taller.";
		mText[335] = "En los encargos siguientes podrás conseguir un bonus adicional por reparación rápida.";
		mText[336] = "¡Recuerda!\nPara terminar la reparación hay que cambiar o arreglar todos los repuestos averiados.";

		// Slots 337 to 344 introduce special tasks, the shop, buying parts at a discount and the
		// statistics screen.
		mText[337] = "Mientras juegas puedes adicionalmente realizar Tareas especiales.";
		mText[338] = "Por cada Tarea especial realizada recibirás los Coins que facilitan la partida.";
		mText[339] = "Ha llegado el momento de visitar la tienda. Puedes comprar allí muchas cosas interesantes.";
		mText[340] = "Ahora vamos a comprar repuestos. Comprándolos con antelación obtenemos un descuento. El cliente paga el precio completo y nosotros nos quedamos la diferencia.";
		mText[341] = "De momento sólo podemos comprar una rueda. Incrementando el Nivel del Jugador obtenemos el acceso a los siguientes repuestos.";
		mText[342] = "Puedes comprar cualquier repuesto con los Coins, no hará falta esperar la entrega. La entrega siempre puedes acelerarla.";
		mText[343] = "En cualquier momento puedes ver las estadísticas detalladas de tu carrera.";
		mText[344] = "Es todo lo que necesitamos para empezar la aventura como mecánico.\n¡Éxito!";
		// Slots 345 to 348 walk through removing a tyre, fitting a new one, inflating it and
		// balancing the wheel.
		mText[345] = "Ahora vamos a hacer un vulcanizado de la rueda. Mueve el cursor hacia la llanta y sigue girando hacia la derecha hasta quitar el pneumático.";
		mText[346] = "Tenemos que poner un pneumático nuevo. Giramos en la dirección contraria.";
		mText[347] = "Echa aire. El manómetro tiene que pararse en el campo verde.";
		mText[348] = "La rueda está en la equilibradora de ruedas. Desplaza el cursor hacia la rueda y luego hacia abajo para que la rueda empiece a girar.";
		// Slots 349 to 352 explain choosing and using a wrench, and 353 and 354 introduce
		// repairing marked parts. Slot 354 is the highest index written, which is why
		// ETranslate.count must be at least 355.
		mText[349] = "A veces las herramientas son necesarias para desmontar las piezas. Tienes que elegir el tamaño y el tipo de la llave adecuados.";
		mText[350] = "Marca la llave roja para ir a la taquilla de herramientas.";
		mText[351] = "Saca la llave adecuada del cajón de arriba o de en medio.";
		mText[352] = "Perfecto. Destornillarás la tuerca girando la llave a la derecha.";
		mText[353] = "Las piezas marcadas de amarillo necesitan reparación.";
		mText[354] = "Sigue las instrucciones desplazándote o golpeando con el dedo. Durante la reparación el nivel del deterioro de los repuestos va disminuyendo.";
	}
}
