/// <summary>
/// Builds the English string table that Localization.Get reads. Prepare allocates a fresh 72-slot
/// array, which replaces whatever table mText held, and writes each text at a fixed index.
/// Localization.Init calls Prepare when the device language is English or a language without its
/// own case. The French table fills the same slots with the same meanings, and Get(TranslateState)
/// casts the enum value straight to a slot. A text moved to another index would therefore show the
/// wrong message wherever the enum still points at the old position.
/// </summary>
public class LocalizationEnglish : Localization 
{
	public static void Prepare ()
	{
		// Slot 0 is never written and stays null, so Get(0) returns null. Slots 1 through 71 are
		// all set, and any index below 0 or of 72 or more throws IndexOutOfRangeException.
		mText = new string[72];

		// Slot 1 is the first used index. Slots are filled in ascending order, but each slot is
		// written exactly once, so the order of these assignments does not change the result.
		mText [1] = "Loading...";

		// Slots 2 to 4 label the graphics, music and sound settings, and slots 5 to 7 are credit
		// headings for publisher, team and thanks.
		mText [2] = "Graphics quality";
		mText [3] = "Music";
		mText [4] = "Sound";
		mText [5] = "Publisher";
		mText [6] = "Team";
		mText [7] = "Special thanks to";

		// Slots 8 to 14 are repair feedback. Texts 9, 10, 12 and 14 end with a space, so a part
		// name or number joined directly after them stays separated: slot 12 followed by "350"
		// reads "Your score: 350".
		mText [8] = "Congratulations!";
		mText [9] = "First, you must assemble ";
		mText [10] = "First, you must disassemble ";
		mText [11] = "Wrong part!";
		mText [12] = "Your score: ";
		mText [13] = "Tap anywhere to continue";
		mText [14] = "Best score: ";

		// Slots 15 to 18 are input hints ending in an ellipsis, and slot 19 asks the player to
		// provide them.
		mText [15] = "Name...";
		mText [16] = "E-mail...";
		mText [17] = "Country...";
		mText [18] = "Age...";
		mText [19] = "Provide your details!";

		// Slot 20 asks whether to cancel the current service, and slot 21 asks whether to quit the
		// game.
		mText [20] = "Do you want to cancel this service?";
		mText [21] = "Are you sure you want to quit the game?";

		// Slots 22 to 39 explain damage a part can show. Slots 22 to 30 concern the shock
		// absorber, its rod and its protection kit, slots 31 to 35 the spring, and slots 36 to 39
		// the top mounting kit.
		mText [22]= "Rust is clearly visible on the piston rod of the shock strut.";
		mText [23] = "Shock absorber is worn, there are dents and or other noticeable damage on its housing.";
		// These entries use typographic apostrophes and quotes (’ “ ”) rather than ASCII ones, so
		// a text search for a plain ' will not find them.
		mText [24] = "Shock absorber rod is damaged (dented or scratched) due to impacts or wrong fitting procedure (wrong fitting process due to the use of pliers to block piston rod movement while tightening the nuts). Rod imperfections can damage the shock’s oil seal, leading to loss of oil and deterioration of damping performance.";
		mText [25] = "Noticeable cracks on the treated area of the piston rod (the area where you tighten the nut) are generally caused by excessive tightening due to the use of a pneumatic tool.";
		mText [26] = "A worn-out or non-existent dust shield, which exposes the shock’s piston rod to potentially damaging dust, salt, asphalt and dirt.";
		mText [27] = "A worn-out, badly damaged or non-existent compression bumper, which causes the vehicle to roll excessively on curves and dive or “squat” when braking or accelerating.";
		mText [28] = "A worn-out compression bumper (part of the protection kit) can create a small gap between the piston rod and polyurethane material, allowing salt, mud, water and other contaminants to damage the rod’s chrome finish.The resulting imperfections can damage the shock’s oil seal, leading to leakage.";
		mText [29] = "Stiffness of the compression bumper’s polyurethane material decreases due to the natural aging of the product in operation.This can contribute to vehicle pitch and roll in certain operating situations and potentially lead to increased stopping distance.";
		mText [30] = "Protection kits should always be replaced together with shock absorbers and mounting kits.";
		mText [31] = "Some lowered size springs can increase the risk of stopping the tire on a bump, risk of malfunctions of the brake compensator and make driving the vehicle uncomfortable.";
		mText [32] = "Visible cracks or rusted areas on the spring are signs that it should immediately be replaced.";
		mText [33] = "When some springs are strongly overburdened, when the vehicle is eventually unloaded, the springs might not recover their designed height. This can cause the car to ride lower than normal. The springs should be replaced.";
		mText [34] = "When installing a new spring, make sure that you use the same design specified by the vehicle manufacturer.Some aftermarket springs might feature different shapes, coil types and material thicknesses, each of which could change the vehicle’s handling.";
		mText [35] = "When installing new shocks, bear in mind the fitment position of the coil spring as determined by the vehicle manufacturer. Any change in this position might severely degrade suspension performance.";
		mText [36] = "A worn-out top mounting kit can cause unwanted noise while turning.In addition, this issue can cause “memory steer,” or failure of the steering wheel to return to its original position following a turn. This is generally caused by the natural wear of the internal bearing of the top mounting kit.";
		mText [37] = "When the rubber parts within a top mounting kit lose their elasticity, they can transmit road-induced vibrations to the steering wheel.";
		mText [38] = "When installing the mounting kit, make sure all internal parts are positioned in the correct order.Failure to do so could damage the piston rod and result in a continuous metallic noise while driving.";
		mText [39] = "When fitting the top mounting kits, be sure to apply the correct tightening torque on all nuts.Excessive torque can cause overcompression of the top rubber bushing, lead to excessive vibration of the steering wheel.";

		// Slots 40 to 45 name six parts: wheel, spring, protection set, shock absorber mount,
		// stabilizer link and shock absorber.
		mText [40] = "Wheel";
		mText [41] = "Spring";
		mText [42] = "Protection set";
		mText [43] = "Shock absorber mount";
		mText [44] = "Stabilizer link";
		mText [45] = "Shock absorber";

		// Slots 46 to 58 narrate the guided first repair in order. They cover the introduction,
		// the scoring rule, choosing the wheel, unscrewing, the rust and derusting step,
		// disassembly, reassembly with the broken part replaced, and a prompt to repeat without
		// hints. Slot 58 is a click prompt.
		mText [46] = "We invite you to play Car Mechanic Simulator Norroto®. Your task is to achieve the best possible time of replacing shock absorbers in a car.";
		mText [47] = "If you manage to finish the task within time shorter than 100 seconds, your score will be saved.You have a chance of holding the World's Record in replacing shock absorbers! Let's start!";
		mText [48] = "The repair includes disassembly of all the parts of the shock absorber, replacing the broken element and assembling a complete shock absorber. Select the wheel.";
		mText [49] = "Remove the screw by making circular movements on the screen.";
		mText [50] = "Parts must be disassembled and assembled in the correct order.";
		mText [51] = "This screw is rusted.In order to unscrew it, you must use a derusting chemical.Hold it near the screw until the rust is removed.";
		mText [52] = "Nice!Now you can remove all the screws.";
		mText [53] = "As you can see, this part looks damaged.You will need to replace it with a new one during the assembly.For now, disassemble the rest of the parts.";
		mText [54] = "Now you must mount the parts, but remember about the correct order. Choose the first element from the list of disassembled parts.";
		mText [55] = "This part is broken.Replace it with a new one and mount in its correct place.";
		mText [56] = "Mount this part and the remaining parts trying to do this as fast as possible.";
		mText [57] = "Excellent!Try to make another repair, this time, without the hints.Remember that you must achieve the shortest time possible.You can try as many times as you want to get the best score.";
		mText [58] = "Click Here";
		// Slots 59 to 71 are self-contained maintenance tips on brakes, wheel alignment, ride
		// height, protection kits, springs and inspection intervals.
		mText [59] = "Accelerated wear of the front brakes and tires, in comparison to the rear ones, can be caused by suspension problems.";
		mText [60] = "SAFETY: Always replace the shock absorbers by PAIR!";
		mText [61] = "A vehicle with worn- out shock absorbers can cause accelerated wear of front brakes.";
		mText [62] = "After installing new shock absorbers, it is important to properly align the vehicle’s wheels. Failure to do so could cause abnormal tire wear and contribute to increased stopping distance.";
		mText [63] = "If your vehicle’s ride height is uneven from one side to the other, there might be a suspension problem.Potential causes could include worn coil springs, damaged spring seat and damaged or missing silent blocks (bushings).";
		mText [64] = "If your vehicle is riding higher in the back than at the front, there might be a suspension problem.Potential causes might be blocked silent blocks (bushings) due to incorrect fitting and / or tightening in the wrong position, with the tires hanging on a two - column lift.";
		mText [65] = "When replacing shock absorbers, it is important to also replace protection kits (dust shield and compression bumper) and mounting kits (top mounting kit with bearing plate).This can significantly extend the durability of your new shock absorbers.";
		mText [66] = "Coil springs most often wear out due to corrosion.In cases of severe corrosion, the spring can break after encountering a hole or other obstacle.This can cause a dangerous driving situation.";
		mText [67] = "If in a EUSAMA shock absorber test (the one used in MOTs or most garages) the tread wear difference  between tires on the same axle is over 20 %, the vehicle might have a suspension problem that needs to be repaired.";
		mText [68] = "If your vehicle has had shock absorbers replaced recently, but still has the old, worn - out dust shields (protection kit), the new shocks could be damaged through contamination of the piston rod by mud, salt, asphalt particles and sand. The resulting finish imperfections can destroy the shock’s oil seal, eventually causing unit failure.";
		mText [69] = "If your vehicle has had shock absorbers replaced recently but still uses the old, worn- out compression bumpers (protection kit), it could become unstable in certain driving situations, such as when cornering (increased body roll) and while braking (dive).This in turn can increase wear of tires and brakes.";
		mText [70] = "The use of shortened springs may be extremely dangerous, due to the fact that in some situations, as at a corner or a bump, the tire may touch the chassis. This can lead to an accident.";
		// Slot 71 is the last entry, which is why the array is 72 long. Adding a text means
		// enlarging the array in each Prepare; otherwise Get on the new index throws for that
		// language.
		mText [71] = "Norroto®, as a worldwide expert in suspension systems, recommends to check your shock absorbers every 20.000 km and replace them every 80.000 km.";
	}
}
