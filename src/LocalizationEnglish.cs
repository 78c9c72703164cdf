/*
 * Fills the shared Localization table with English texts when Localization.Init picks English or
 * falls back to it for an unlisted language. Prepare allocates a fresh array sized by
 * ETranslate.count, which replaces any earlier language, then writes each entry at a fixed index.
 * Localization.Get reaches that index by casting an ETranslate value, so the positions here must
 * line up with the enum. Texts that hold %v expect one of the Get overloads that take a value; the
 * rest are shown as written. Any index below the count that is not assigned here stays null.
 */
using UnityEngine;

/// <summary>
/// Inheriting lets Prepare write the static mText without qualifying it. The class declares no
/// state of its own.
/// </summary>
public class LocalizationEnglish : Localization {
	
	/// <summary>
	/// Localization.Init calls this method. A second call discards the previous array and rebuilds
	/// every entry, so repeated calls leave the same table.
	/// </summary>
	public static void Prepare() {
		// The length comes from the enum's count member, so any index below that writes an entry.
		// An index at or above it would throw IndexOutOfRangeException while the table is being
		// built.
		mText = new string[(int)ETranslate.count];

		mText[ 0] = "Loading...";

		// Entries 1 to 12 are settings-screen labels. Entries 2 to 5 name the graphics quality
		// steps from lowest to highest.
		mText[ 1] = "Graphics quality";	
		mText[ 2] = "Low";	
		mText[ 3] = "Normal";
		mText[ 4] = "Good";
		mText[ 5] = "High";
		mText[ 6] = "Faster rotation";
		mText[ 7] = "Faster zooming";
		mText[ 8] = "Automatic zoom on parts";
		mText[ 9] = "Tap twice to reset part’s position";
		mText[ 10] = "Music";
		mText[ 11] = "Sound";
		// The credits are a single string. Each \n starts a new line, and a doubled \n leaves a
		// blank line between groups.
		mText[ 12] = "Producer\nAlex Sample\n\nTeam\nBen Example\nChris Demo\nDana Test\n\nMusic\nEvan Placeholder\n\nSpecial thanks to\nSample Studio\nFrank Example";
		
		mText[ 13] = "Shop";
		mText[ 14] = "Service";
		mText[ 15] = "Tasks";
		
		// Entries 16 to 21 are announcement headings. Only 18 and 19 contain a placeholder.
		mText[ 16] = "Congratulations!";
		mText[ 17] = "Congratulations!\nTask completed:";
		// Get(translate, val) turns %v into the new level. For example, a value of 7 gives "New
		// Player Level: 7".
		mText[ 18] = "Congratulations!\nNew Player Level: %v";
		mText[ 19] = "Congratulations!\nNew Workshop Level: %v";
		mText[ 20] = "New parts available:";
		mText[ 21] = "New options available:";
		
		// %v here is the number of services required. Entries 23 to 30 take no value.
		mText[ 22] = "Complete %v of services";
		mText[ 23] = "Do you want to start the service?";
		mText[ 24] = "Do you want to continue the service?";
		mText[ 25] = "Service:";
		mText[ 26] = "Parts:";
		mText[ 27] = "Bonus";
		mText[ 28] = "Time:";
		
		mText[ 29] = "Workshop:";
		mText[ 30] = "Summary:";
		
		// The confirmation prompts from 31 to 45 receive the Coin price through %v. With a price
		// of 50, index 31 reads "costs 50 Coins." on its second line.
		mText[ 31] = "Full diagnostics\ncosts %v Coins.\n\nDo you want to proceed?";		
		mText[ 32] = "Partial diagnostics\ncosts %v Coins.\n\nDo you want to proceed?";
		mText[ 33] = "Done!";
		mText[ 34] = "Fixed!";
		mText[ 35] = "Install\nthis part first!";
		mText[ 36] = "Dismantle\nthis part first!";
		mText[ 37] = "Are you sure you want to\nbuy %v Coins?";
		mText[ 38] = "You do not have enough Coins!\nDo you want to buy more Coins?";
		mText[ 39] = "Faster delivery\ncosts %v Coins.\nDo you want to proceed?";
		mText[ 40] = "Faster training\ncosts %v Coins.\nDo you want to proceed?";
		mText[ 41] = "Faster advertisement\ncosts %v Coins.\nDo you want to proceed?";
		mText[ 42] = "Faster assembly of all parts\ncosts %v Coins.\nDo you want to proceed?";
		mText[ 43] = "Automatic vulcanization\ncosts %v Coins.\nDo you want to proceed?";
		mText[ 44] = "Automatic repair\ncosts %v Coins.\nDo you want to proceed?";
		mText[ 45] = "Reservation\ncosts %v Coins.\nDo you want to proceed?";

		mText[ 46] = "Insufficient funds!\nCustomer will pay for this part.";
		// The literal % after %v survives Replace, so a value of 15 gives "Discount: 15%".
		mText[ 47] = "Discount: %v%";

		// Entries 48 to 54 take no value and are shown exactly as written.
		mText[48] = "Do you want to cancel\nthis service?\n\nYou will lose all installed parts.";

		mText[49] = "Advertisement off";
		mText[50] = "Do you want to disable in-game advertisement?";
		mText[51] = "Restore";
		
		mText[52] = "Are you sure you want to buy it?";
		
		mText[53] = "Wrong wrench!";
		mText[54] = "Tap anywhere to continue";


		// Each license name is followed by its description at the next index: 55 with 56, and 57
		// with 58.
		mText[ 55] = "Basic license";
		mText[ 56] = "Entitles you to service small tractors";
		mText[ 57] = "1 class license";
		mText[ 58] = "Authorizes for service of combine";

		// Each workshop name is followed by its description. One shared confirmation question at
		// 63 closes the group.
		mText[ 59] = "Basic workshop";
		mText[ 60] = "Here you begin your career as a mechanic. Small, but sufficient for a start. \nGood luck!";
		mText[ 61] = "Expanded workshop";
		mText[ 62] = "Business starts to grow, so a more prestigious workshop is necessary. \n\nBonus: 15% higher income from repairs.";
		mText[ 63] = "Do you want to choose this workshop?";

		// Same name-then-description layout for toolboxes, with the confirmation question at 70.
		// The bonus percentages are fixed text, not placeholders.
		mText[ 64] = "Basic toolbox";
		mText[ 65] = "Without them you can't fix even the simplest things.";
		mText[ 66] = "Semi-professional toolbox";
		mText[ 67] = "No repair is a problem now.\n\nBonus: 10% faster repair.";
		mText[ 68] = "Professional toolbox";
		mText[ 69] = "These tools in a hand of professional can work wonders.\n\nBonus: 20% faster repair.";
		mText[ 70] = "Do you want to choose this toolbox?";

		// Vulcanization upgrades follow the same layout, ending with the question at 77.
		mText[ 71] = "Basic vulcanization";
		mText[ 72] = "Repair and replacement of tires is essential in every workshop.";
		mText[ 73] = "Semi-professional vulcanization";
		mText[ 74] = "Much faster and just as good\n\nBonus 20% faster tire change.";
		mText[ 75] = "Professional vulcanization";
		mText[ 76] = "Time is money. Quick, efficient and without any special effort.\n\nBonus: Automatic tire balancing.";
		mText[ 77] = "Do you want to choose this vulcanization?";

		// The three training descriptions are identical text. Each point amount is supplied
		// through %v at the time of the call, so one wording serves every level.
		mText[ 78] = "Basic training";
		mText[ 79] = "Raises the Level of the Player by %v points.";
		mText[ 80] = "Factory training";
		mText[ 81] = "Raises the Level of the Player by %v points.";
		mText[ 82] = "Licensed training";
		mText[ 83] = "Raises the Level of the Player by %v points.";

		// Advertisement options repeat the training layout. Their %v carries the Workshop points
		// gained.
		mText[ 84] = "Newspaper advertisement";
		mText[ 85] = "Raises the Level of the Workshop by %v points.";
		mText[ 86] = "Internet advertisement";
		mText[ 87] = "Raises the Level of the Workshop by %v points.";
		mText[ 88] = "TV advertisement";
		mText[ 89] = "Raises the Level of the Workshop by %v points.";

		//statistics
		mText[ 90] = "Total Points";
		// The statistics labels from 90 to 104 contain no placeholder, so the Get overloads return
		// them unchanged.
		mText[ 91] = "Completed tasks";
		mText[ 92] = "Completed services";
		mText[ 93] = "Completed fast and urgent services";
		mText[ 94] = "Number of completed services of T-25 tractor";
		mText[ 95] = "Number of performed combine services";
		mText[ 96] = "Cash earned";
		mText[ 97] = "Coins earned";
		mText[ 98] = "Player Points earned";
		mText[ 99] = "Workshop Points earned";
		mText[100] = "Number of fixed parts";
		mText[101] = "Number of exchanged parts";
		mText[102] = "Number of vulcanizations";
		mText[103] = "Number of diagnostics";
		mText[104] = "Total game time";

		//awards
		mText[105] = "You earned a prize!";

		// Index 105 is the award heading. From 106 to 133, each award title is followed by its
		// condition at the next index.
		mText[106] = "Perfectionist";
		mText[107] = "For completing 100 tasks.";

		mText[108] = "Service Virtuoso";
		// The thresholds in these conditions are part of the text. They do not follow any value
		// passed to Get.
		mText[109] = "For completing 1.000 services.";

		mText[110] = "Fast and Furious";
		mText[111] = "For completing 100 special services.";

		mText[112] = "Season Master";
		mText[113] = "For completing 100 services of small tractors.";

		mText[114] = "Master of Reapers";
		mText[115] = "For performance of 150 services of combine.";

		mText[116] = "Businessman";
		mText[117] = "For earning $1.000.000.";

		mText[118] = "Collector";
		mText[119] = "For earning 5.000 Coins.";

		mText[120] = "Workhorse";
		mText[121] = "For earning 10.000 Player Points.";

		mText[122] = "Big Shot";
		mText[123] = "For earning 1.000 Workshop Points.";
		
		mText[124] = "Handyman";
		mText[125] = "For completing 1.000 parts repairs.";

		mText[126] = "The Terminator";
		mText[127] = "For completing 2.500 parts exchanges.";
		
		mText[128] = "Vulcanizer";
		mText[129] = "For completing 100 vulcanizations.";

		mText[130] = "Tenacious Researcher";
		mText[131] = "For completing 10.000 parts diagnostics.";
		
		mText[132] = "Fierce Player";
		mText[133] = "For playing the game for 10 days.";

		//defects descriptions
		mText[134] = "I bought this from a neighbour. Can you check if everything's fine?";
		// The customer complaints from 134 to 195 mostly come in pairs that word the same fault
		// two ways, for example 140 and 141 about hard starting. Entries 134 to 139 ask for a
		// general check-up.
		mText[135] = "It keeps on breaking after last season. I will need a full check-up.";
		mText[136] = "Can you check my machine? I think something is not right.";
		mText[137] = "I'm starting the season and need full diagnostics.";
		mText[138] = "I want to exchange this vehicle for the new one. I want to sell this one, so it has to be fully functioning.";
		mText[139] = "I've a lot of work ahead of me. Can you check if everything works fine?";
		mText[140] = "I'm having problems starting the engine. I need a few attempts before it finally starts.";
		mText[141] = "I finally managed to come here. Despite many attempts the machine would not start.";
		mText[142] = "I've new batteries, they go flat quite quick. Can you check it up?";
		mText[143] = "Something must be wrong with the batteries. They were exchanged recently, but they go flat quite quick.";
		mText[144] = "The turbine works very unevenly, it stops a lot. The belt keeps making weird noises.";
		mText[145] = "Every now and again the turbine jams and works very loudly.";
		mText[146] = "The engine keeps overheating, there must be some issues with the cooling system.";
		mText[147] = "The turbine fan stops working and you can hear a metallic screech.";
		mText[148] = "I have big oil leaks and can't find the source of a leak.";
		mText[149] = "The whole engine is dirty with oil, there's a leak somewhere but I can't locate it.";
		mText[150] = "The engine works very loud, especially on high speed.";
		mText[151] = "For some time the engine has been working very loud. I can't stand that noise.";
		mText[152] = "On low revs the engine works unevenly, it keeps interrupting when I accelerate.";
		mText[153] = "The engine interrupts when I accelerate. Uneven work is noticeable on low revs.";
		mText[154] = "There's a noticeable increase of fuel consumption. Even when operating without additional equipment.";
		mText[155] = "The fuel use dramatically increased. Never before I had to fuel it so often.";
		mText[156] = "After the stand the fuel stains remain on the ground. I don't know where to look for a leak.";
		mText[157] = "Fuel's leaking and I can't find the defect. It's been a while since I changed the filters.";
		
		// From 158, the complaints move to the wheels and steering, still mostly two texts per
		// fault.
		mText[158] = "Something is wrong with the left rear wheel, there are vibrations and metallic grinding.";
		mText[159] = "Left rear wheel squeaks and vibrates. I can feel it even when working under heavy load.";
		mText[160] = "I can't immediately stop. Something's wrong with the right rear wheel.";
		mText[161] = "I almost drove into a fence. Can you check the right rear wheel?";
		mText[162] = "It's enough to go off road to hear the grinding sound coming from the back.";
		mText[163] = "When I drive over bigger bumps I can hear loud metallic grinding sound coming from the back of the tractor, from the wheels.";
		mText[164] = "Something knocks quite loud in the front wheels. Especially if the road is bumpy.";
		mText[165] = "It is enough that the road gets a bit bumpy and something starts to knock. The sound comes from the front.";
		mText[166] = "I can feel the vibrations of the whole tractor, and have problems driving it.";
		mText[167] = "Under heavier load I don't have full control over the tractor. I can feel strong vibrations all the time.";
		mText[168] = "Steering wheel works heavily, it is really hard to turn.";
		mText[169] = "Steering wheel turns heavily, you need a lot of strength to turn it.";
		mText[170] = "You can feel vibrations on the steering wheel. It's hard to work like this.";
		mText[171] = "There's play on the steering wheel. It is annoying during the driving.";
		mText[172] = "While driving, the tractor pulls to the left. I have to constantly correct it to drive straight.";
		mText[173] = "The tractor is not driving straight. It pulls to the side all the time.";

		// Entries 174 to 181 cover the lift, equipment hitching, power to attached tools and the
		// hook.
		mText[174] = "I'm having problems with the lift, I can't make it work.";
		mText[175] = "The lift vibrates, but doesn't lift up to its correct position. I can't work.";
		mText[176] = "I can't connect the equipment to the tractor. It doesn't match.";
		mText[177] = "I can't match the equipment during fixing, I never had such problems before.";
		mText[178] = "There's no power when I connect the mower, I can't work.";
		mText[179] = "The engine works properly, but connected equipment has no power.";
		mText[180] = "The hook blocks when disconnecting, I can't do anything about it.";
		mText[181] = "The hook blocks when I want to connect something. I have this problem every time.";

		// Entries 182 to 195 describe faults in the harvesting machinery, such as belts, gears,
		// rollers, thresher and fan.
		mText[182] = "There is a lack of power while driving, strange sounds from the engine can be heard.";
		mText[183] = "The engine often loses power while driving.";
		mText[184] = "One cannnot start the forage. It  does not react to switching.";
		mText[185] = "chaff-cutter strongly vibrates and works intermittently.";
		mText[186] = "I have problems with the gears, it is very hard to switch them.";
		mText[187] = "Gears are often jammed, sometimes it is impossible to switch them.";
		mText[188] = "There is a smell of burnt rubber, as if the belts are overheated.";
		mText[189] = "I sense a strange delay during operation, components are working intermittently.";
		mText[190] = "The rollers vibrate during operation, particularly at higher loadings.";
		mText[191] = "I sense a strange delay during operation, components are working intermittently.";
		mText[192] = "Revolutions of the thresher clearly decreased, I sense strange vibrations during operation.";
		mText[193] = "The thresher works much worse, its revolutions decreased.";
		mText[194] = "The fan runs at too low speeds, especially under heavy load.";
		mText[195] = "Fan speed is too low, one can hear a strange metal friction.";

		// The task goals from 196 to 213 take the target count through %v. For example, 206 with
		// 2500 gives "Earn $2500".
		mText[196] = "Perform %v repairs";
		mText[197] = "Perform %v repairs in a specified time";
		mText[198] = "Exchange %v broken parts";
		mText[199] = "Repair %v parts";
		mText[200] = "Exchange %v broken engine parts";
		mText[201] = "Exchange %v broken chassis parts";
		mText[202] = "Exchange %v broken wheels parts";
		mText[203] = "Repair %v engine parts";
		mText[204] = "Repair %v chassis parts";
		mText[205] = "Repair %v wheels parts";
		mText[206] = "Earn $%v";
		mText[207] = "Buy %v parts";
		mText[208] = "Diagnostics of %v parts";
		mText[209] = "Earn %v Player Points";
		mText[210] = "Earn %v workshop points";
		mText[211] = "Perform %v vulcanizations";
		mText[212] = "Gain %v Player Level";
		mText[213] = "Gain %v Workshop Level";

		// Indices 214 to 219 are written out of order. Each statement sets its own slot, so the
		// order of the statements does not change the resulting table.
		mText[218] = "Buy 1st class license";
		mText[219] = "Buy an expanded workshop";
		mText[214] = "Buy a semi-professional Toolbox";
		mText[215] = "Buy a professional Toolbox";
		mText[216] = "Buy a semi-professional Vulcanization";
		mText[217] = "Buy a professional Vulcanization";
//	Parts 
		mText[220] = "Side link (left)";
		mText[221] = "Side link (right)";
		mText[222] = "Hydraulic actuator";
		mText[223] = "Tie rod";
		mText[224] = "Drag link";
		mText[225] = "Hook";
		mText[226] = "Steering knuckle";
		mText[227] = "Mandrel (A)";
		mText[228] = "Mandrel (B)";
		mText[229] = "Power take-off";
		mText[230] = "Double bit insert (A)";
		mText[231] = "Double bit insert (B)";
		mText[232] = "Double bit insert (C)";
		mText[233] = "Hanger (left)";
		mText[234] = "Hanger (right)";
		mText[235] = "Front axle";
		mText[236] = "Track rod of the combine";
		mText[237] = "Pulley of the thrower";
		mText[238] = "Pulley of the siever";
		mText[239] = "Pulley of the chaff-cutter";
		mText[240] = "Clutch wheel";
		mText[241] = "Connector A";
		mText[242] = "Connector B";
		mText[243] = "Front axle";
		mText[244] = "Rear axle";
		mText[245] = "Drive of the thresher A";
		mText[246] = "Drive of the thresher B";
		mText[247] = "Fan drive";
		mText[248] = "Belt A";
		mText[249] = "Belt B";
		mText[250] = "Belt C";
		mText[251] = "Belt D";
		mText[252] = "Belt E";
		mText[253] = "Belt F";
		mText[254] = "Belt G";
		mText[255] = "Belt of the chaff-cutter";
		mText[256] = "Variable gear A";
		mText[257] = "Variable gear B";
		mText[258] = "Thrower drive roller";
		mText[259] = "Stretching roll C";
		mText[260] = "Stretching roll A";
		mText[261] = "Stretching roll B";
		mText[262] = "Gear actuator";
		mText[263] = "Rear actuator";
		mText[264] = "Battery cable";
		mText[265] = "Battery";
		mText[266] = "Alternator";
		mText[267] = "Fuel filter";
		mText[268] = "Air filter";
		mText[269] = "Intake manifold";
		mText[270] = "Exhaust manifold";
		mText[271] = "Muffler";
		mText[272] = "Air filter adapter";
		mText[273] = "V-belt";
		mText[274] = "Valves cover";
		mText[275] = "Fuel pump";
		mText[276] = "Starter";
		mText[277] = "Separator";
		mText[278] = "Turbine";
		mText[279] = "Combine alternator";
		mText[280] = "Combine fuel filter";
		mText[281] = "Air filter A pipe";
		mText[282] = "Air filter B pipe";
		mText[283] = "Oil pump wheel";
		mText[284] = "Oil compressor";
		mText[285] = "Cooler belt";
		mText[286] = "Oil tank belt";
		mText[287] = "Oil pump";
		mText[288] = "Feed fuel pump";
		mText[289] = "Water pump";
		mText[290] = "Injection pump";
		mText[291] = "Water pump roller";
		mText[292] = "Starter of the combine";
		mText[293] = "Internal air filter";
		mText[294] = "Exhaust";
		mText[295] = "Oil tank";
		mText[296] = "External air filter";
		mText[297] = "Front wheel";
		mText[298] = "Cross over";
		mText[299] = "Rear wheel";
		mText[300] = "Wheel hub";
		mText[301] = "Portal axle housing";
		mText[302] = "Portal axle (left)";
		mText[303] = "Portal axle (right)";
		mText[304] = "Fron wheel Bison";
		mText[305] = "Rear wheel Bison";
		mText[306] = "Front hub";
		mText[307] = "Rear hub";
		
		// Entries 308 to 317 are short tutorial prompts that point at the control to press.
		mText[308] = "Click for a list of available jobs";
		mText[309] = "Click on the first job";
		mText[310] = "Click the back button";
		mText[311] = "Click on the service";
		mText[312] = "Start diagnostics";
		mText[313] = "Click detach button";
		mText[314] = "Click the detached parts button";
		mText[315] = "Click on the list of available tasks";
		mText[316] = "Click shop";
		mText[317] = "Click on the top panel";

		// Entries 318 to 344 are the tutorial's explanatory messages. Embedded \n characters force
		// line breaks inside the text.
		mText[318] = "Welcome to \nFarmFix Simulator 2014.";
		mText[319] = "The top panel is the information about the money earned, Player Level, Workshop Level and Coins gained.";
		mText[320] = "Let's not waste any time, the first customers are already waiting.";
		mText[321] = "Select the first order, read about what the customer asks for and accept it.";
		mText[322] = "Tractor is in the shop. Select it to start the service.";
		mText[323] = "Parts that need to be repaired were divided into 3 groups: wheels, engine and chassis. This tractor has some wheel problems.";
		mText[324] = "Let's see information about the current repair. You can see the damaged parts there, if they were diagnosed.";
		mText[325] = "We do not know which wheel is broken, we need to find it.";
		mText[326] = "Select any wheel. You can rotate the parts and zoom on them in order to select a specific one easily.";
		mText[327] = "Excellent, now run diagnostics of a single part.";
		mText[328] = "This wheel needs to be replaced, because the color of it is red. Efficient part is green and one that needs repair is yellow.";
		mText[329] = "Diagnostic can be performed for the chosen parts groups or for the whole tractor.";
		mText[330] = "To replace the wheel you have to detach it first.";
		mText[331] = "All detached parts are in one place.";
		mText[332] = "Here you can replace parts with new ones or repair them. Only the efficient part can be re-installed.";
		mText[333] = "Select the wheel, replace it and put it back in place.";
		mText[334] = "excellent!\nFor this repair in addition to the money you get Player and Workshop Points.";
		mText[335] = "In the next orders you will get an added bonus for a quick repair.";
		mText[336] = "Remember!\nTo complete the repair you need to replace or repair all damaged parts.";
		mText[337] = "During the game you can complete additional Special tasks.";
		// The Coin reward mentioned here has no placeholder, so the text does not state an amount.
		mText[338] = "For completing each special task you will receive Coins which make playing easier.";
		mText[339] = "Now is the time to visit the store. Here you can buy a lot of interesting things.";
		mText[340] = "We will now purchase parts. When you buy them in advance you receive a discount. The customer pays full price and you get your margin.";
		mText[341] = "For now, you can only buy the wheel. Increasing Player Level gives access to the new parts.";
		mText[342] = "You can purchase any part for Coins, you will not need to wait for delivery. Also, delivery can always be accelerated.";
		mText[343] = "You can always check detailed statistics of your career.";
		mText[344] = "That's all you need to start your adventure as a mechanic.\n Good luck!";
		
		// Entries 345 to 348 guide the tire change steps: detach, fit, inflate and balance.
		mText[345] = "We can vulcanize the wheel. Touch the rim and spin it clockwise until the tire is detached.";
		mText[346] = "We have to put on a new tire. Now we have to spin in the opposite direction.";
		mText[347] = "Fill it up with air. Pressure gauge must stop at the green field.";
		mText[348] = "The wheel is on the balancer. Touch the tire and slide down for the wheel to start rotating.";

		// Entries 349 to 352 explain using the tool cabinet and turning a wrench to remove a
		// screw.
		mText[349] = "Sometimes you have to use tools to detach the parts. You must choose the correct size and type of wrench.";
		mText[350] = "Select the red key to go to the tool cabinet.";
		mText[351] = "Select the appropriate key from the upper or middle drawer.";
		mText[352] = "Excellent. You can remove the screw by turning the key clockwise.";
		
		// Entries 353 and 354 are the last ones Prepare writes. Any higher index below
		// ETranslate.count remains null after this method returns.
		mText[353] = "Parts marked with yellow need to be repaired.";
		mText[354] = "Repeat the moves shown on the pattern, by sliding or tapping your finger. During repair, the damage level of the part is reducing.";
	}


}
