/// <summary>
/// Builds the game's English, French and Chinese string tables. AddText first runs the base
/// registration, then calls AddText(id, text) on the LANGUAGE_EN, LANGUAGE_FR and LANGUAGE_CN
/// objects inherited from TextFactory, pairing each integer key with that language's wording. Every
/// key is a public static int declared further down and set once, at type initialization, by a call
/// to TextFactory.GetNextTextId(), so one key names the same message in each language table.
/// GetIdFromRank turns a rank number from 1 to 10 into one of the ten rank-name keys and falls back
/// to the first for anything else. ALL_DUMMY_QUOTE gathers the three quote keys into one array and
/// depends on being initialized after them.
/// </summary>
[System.Serializable]
public class SK_TextFactory : TextFactory
{
	/// <summary>
	/// Overrides the base registration hook. The base entries are registered before any of this
	/// method's own, and the three language blocks that follow are independent of one another: each
	/// call only pairs a key with a string. The keys already hold their values when this runs,
	/// because reading a static field of SK_TextFactory first runs its static field initializers.
	/// The order of calls inside a block does not assign keys, so calls can be regrouped freely.
	/// Adding a new message means declaring a new key field below and adding one call per language
	/// here.
	/// </summary>
	protected override void AddText(){
		// Runs before every entry below, so for any id that both the base and this method pass to
		// the same language object, the call made here comes second.
		base.AddText();
		// ID_NEW_TEXT1 and ID_NEW_TEXT2 are registered with empty strings in English and French;
		// only the Chinese block gives them wording, so the English and French tables hold no
		// visible text for these two keys.
		LANGUAGE_EN.AddText( ID_NEW_TEXT1, "" );
		LANGUAGE_EN.AddText( ID_NEW_TEXT2, "" );
		// Each call pairs one key with its English wording. The key was fixed when the field was
		// initialized, so the position of a call within this block has no effect on which text a
		// key reaches.
		LANGUAGE_EN.AddText( ID_AUTO_SHIP_LEVEL, "Ship's level" );
		LANGUAGE_EN.AddText( ID_AUTO_LEVEL_UP_0, "Level Up !" );
		// Ends in a space, so a rank name placed directly after this label stays separated from
		// it; the French version keeps the trailing space too.
		LANGUAGE_EN.AddText( ID_AUTO_YOU_ARE_NOW_0, "You are now: " );
		// The literal [x] token appears in the English, French and Chinese versions of this entry,
		// so a translation should carry it through unchanged. The $ sits before the token, so it
		// is part of the stored text rather than of any number put in its place.
		LANGUAGE_EN.AddText( ID_AUTO_RANK_BONUS, "+$[x] starting gold !" );
		LANGUAGE_EN.AddText( ID_AUTO_LEVEL_0 , "Level" );
		// The ten rank names are the texts behind the keys GetIdFromRank returns: rank n maps to
		// ID_AUTO_RANK_n, and every rank outside 1 to 10 also maps to ID_AUTO_RANK_1, so this
		// wording is what rank 1 and any out-of-range rank resolve to in English.
		LANGUAGE_EN.AddText( ID_AUTO_RANK_1 , "Fisherman" );
		LANGUAGE_EN.AddText( ID_AUTO_RANK_2 , "Sailor" );
		LANGUAGE_EN.AddText( ID_AUTO_RANK_3 , "Explorer" );
		LANGUAGE_EN.AddText( ID_AUTO_RANK_4 , "Navigator" );
		LANGUAGE_EN.AddText( ID_AUTO_RANK_5 , "Gunner" );
		LANGUAGE_EN.AddText( ID_AUTO_RANK_6 , "Pirate" );
		// Registered between ranks 6 and 7, but the key passed here, not the position of the call,
		// ties this text to rank 9: GetIdFromRank(9) returns ID_AUTO_RANK_9, the same key used in
		// this call.
		LANGUAGE_EN.AddText( ID_AUTO_RANK_9 , "Dreadful Pirate" );
		LANGUAGE_EN.AddText( ID_AUTO_RANK_7 , "Captain" );
		LANGUAGE_EN.AddText( ID_AUTO_RANK_8 , "Lieutenant" );
		LANGUAGE_EN.AddText( ID_AUTO_RANK_10 , "Sea lord" );
		// ID_MEDAL_BONUS and ID_RANK_BONUS are two separate keys with separate wording in each
		// language; the Chinese block registers its versions of both near its end, after the rank
		// names.
		LANGUAGE_EN.AddText( ID_MEDAL_BONUS , "Medal Bonus" );
		LANGUAGE_EN.AddText( ID_RANK_BONUS , "Level Bonus" );
		LANGUAGE_EN.AddText( ID_AUTO_NEW_HIGHSCORE_0 , "New Highcore!" );
		// ID_AUTO_LEVEL_1 holds the text "Level 1" in all three languages; the French and Chinese
		// blocks store it in English as well.
		LANGUAGE_EN.AddText( ID_AUTO_LEVEL_1 , "Level 1" );
		LANGUAGE_EN.AddText( ID_AUTO_COMING_SOON , "Coming Soon!" );
		LANGUAGE_EN.AddText( ID_AUTO_SELECT_A_LEVEL , "Select a Level" );
		LANGUAGE_EN.AddText( ID_INAPP_SUCCESS , "Transaction Completed!" );
		LANGUAGE_EN.AddText( ID_INAPP_FAILED , "Oops ! We couldn't complete your transaction, are you connected on Internet? " );
		LANGUAGE_EN.AddText( ID_AUTO_REVIEW_0 , "Rate this game" );
		// The +$100 amount is written into the text of each language separately, so changing the
		// reward amount means editing the English, French and Chinese entries for
		// ID_AUTO_REVIEW_PROMO_0 by hand; nothing in this class computes it.
		LANGUAGE_EN.AddText( ID_AUTO_REVIEW_PROMO_0 , "Get +$100 starting gold by rating the game !" );
		LANGUAGE_EN.AddText( ID_AUTO_OFF_0 , "Off" );
		LANGUAGE_EN.AddText( ID_AUTO_ON_0 , "On" );
		LANGUAGE_EN.AddText( ID_AUTO_MORE_GAMES_BY_ELDEMEXSTUDIO_0 , "How about more games by us?" );
		LANGUAGE_EN.AddText( ID_AUTO_NETWORK_0 , "Game Network" );
		// ID_AUTO_CONTROL_TITLE_0 heads the three control choices registered next
		// (ID_AUTO_TOUCH_0, ID_AUTO_ACCELEROMETER_0, ID_AUTO_JOYSTICK_0) plus ID_AUTO_CALIBRATE_0;
		// each of the three languages registers all five.
		LANGUAGE_EN.AddText( ID_AUTO_CONTROL_TITLE_0 , "Choose your control" );
		LANGUAGE_EN.AddText( ID_AUTO_TOUCH_0 , "Touch" );
		LANGUAGE_EN.AddText( ID_AUTO_ACCELEROMETER_0 , "Tilt" );
		LANGUAGE_EN.AddText( ID_AUTO_JOYSTICK_0 , "Joystick" );
		LANGUAGE_EN.AddText( ID_AUTO_CALIBRATE_0 , "Calibrate" );
		
		// ID_BONUS is the first key declared in the field list, so it holds the earliest value
		// this class takes from TextFactory.GetNextTextId(); the keys registered from here to
		// ID_ALL are declared in the same order.
		LANGUAGE_EN.AddText( ID_BONUS, "Bonus" );
		// ID_MSG holds each language's name written in that language: English here, Français in
		// the French block and 中文 in the Chinese block.
		LANGUAGE_EN.AddText( ID_MSG, "English" );
		// Ends in a colon and a space so an amount appended to it stays apart; the French version
		// keeps the same ending, while the Chinese one ends in a colon with no space.
		LANGUAGE_EN.AddText( ID_CASH, "Cash : " );
		LANGUAGE_EN.AddText( ID_COST , "Cost" );
		LANGUAGE_EN.AddText( ID_MAXED, "Max" );
		LANGUAGE_EN.AddText( ID_POINTS , "My Points" );
		LANGUAGE_EN.AddText( ID_WEAPON, "Weapon" );
		// ID_DEFENSE is worded as a fire-rate label in English, French and Chinese, so the key
		// name and the displayed meaning differ; search by key, not by wording, when changing it.
		LANGUAGE_EN.AddText( ID_DEFENSE , "Fire Rate" );
		LANGUAGE_EN.AddText( ID_SPEED, "Speed" );
		LANGUAGE_EN.AddText( ID_LOOT, "Loot" );
		LANGUAGE_EN.AddText( ID_MAGNET, "Magnet" );
		LANGUAGE_EN.AddText( ID_ALL, "All" );
		
		
		
		// The three quote keys are also collected into ALL_DUMMY_QUOTE at the end of the class.
		// French reuses these English lines verbatim, while Chinese gives its own text for the
		// second and third.
		LANGUAGE_EN.AddText( ID_QUOTE_1, "Yeaaaaah !!!!!" );
		LANGUAGE_EN.AddText( ID_QUOTE_2, "Ohhh ! That must have hurt !" );
		LANGUAGE_EN.AddText( ID_QUOTE_3, "OMG ROLF LOLOL !" );
		
		
		// The question texts are stored with their exact spacing, including the double space after
		// the first question mark in the English and French versions.
		LANGUAGE_EN.AddText( ID_QUESTION_ERASE_ALL , "Are you sure you want to delete everything ?  You cannot undo this !" );
		LANGUAGE_EN.AddText( ID_QUESTION_QUIT , "Are you sure you want to quit this game and go back to main menu ?" );
		LANGUAGE_EN.AddText( ID_QUESTION_NOT_ENOUGH_MONEY , "Not enough money !" );
		LANGUAGE_EN.AddText( ID_QUESTION_NOT_ENOUGH_PLACE , "Not enough place, upgrade your ship !" );
		// ID_QUESTION_INVENTORY_FULL and ID_QUESTION_NOT_ENOUGH_PLACE are separate keys with
		// separate wording, so each screen chooses between them by key.
		LANGUAGE_EN.AddText( ID_QUESTION_INVENTORY_FULL , "Inventory is full, upgrade your ship for more space!" );
		
		LANGUAGE_EN.AddText( ID_ROLL_OVER_ACH , "Roll over a medal to for details." );
		LANGUAGE_EN.AddText( ID_ACH , "Medal." );
		// ID_STARTING_POINTS keeps the [x] token in all three languages, like ID_AUTO_RANK_BONUS;
		// the French label is worded differently but carries the same token.
		LANGUAGE_EN.AddText( ID_STARTING_POINTS , "Starting Points Bonus : [x]");
		// The 24 ID_TROPHY_DESC_n keys are declared consecutively below, numbered 1 to 24. The
		// thresholds (25, 150, 400, 1000 and 5000 enemies; 3, 5, 8 and 10 games; 15 and 30
		// minutes, 1 and 2 hours) exist here only as text, so nothing in this class ties them to a
		// counter and they must be kept equal by hand across the three languages.
		LANGUAGE_EN.AddText( ID_TROPHY_DESC_1 , "Destroy 25 enemies");
		LANGUAGE_EN.AddText( ID_TROPHY_DESC_2 , "Destroy 150 enemies");
		LANGUAGE_EN.AddText( ID_TROPHY_DESC_3 , "Destroy 400 enemies");
		LANGUAGE_EN.AddText( ID_TROPHY_DESC_4 , "Destroy 1000 enemies");
		LANGUAGE_EN.AddText( ID_TROPHY_DESC_5 , "Destroy 5000 enemies");
		LANGUAGE_EN.AddText( ID_TROPHY_DESC_6 , "Defeat First Boss");
		LANGUAGE_EN.AddText( ID_TROPHY_DESC_7 , "Defeat Second Boss");
		LANGUAGE_EN.AddText( ID_TROPHY_DESC_8 , "Defeat Last Boss, or is it ?");
		LANGUAGE_EN.AddText( ID_TROPHY_DESC_9 , "Defeat The Thunder !");
		LANGUAGE_EN.AddText( ID_TROPHY_DESC_10 , "Buy Something");
		LANGUAGE_EN.AddText( ID_TROPHY_DESC_11 , "Upgrade your ship");
		// ID_TROPHY_DESC_12 to ID_TROPHY_DESC_15 form a run of four no-hit boss entries, numbered
		// first to fourth in the text of every language.
		LANGUAGE_EN.AddText( ID_TROPHY_DESC_12 , "Defeat first boss without getting hit");
		LANGUAGE_EN.AddText( ID_TROPHY_DESC_13 , "Defeat second boss without getting hit");
		LANGUAGE_EN.AddText( ID_TROPHY_DESC_14 , "Defeat third boss without getting hit");
		LANGUAGE_EN.AddText( ID_TROPHY_DESC_15 , "Defeat fourth boss without getting hit");
		LANGUAGE_EN.AddText( ID_TROPHY_DESC_16 , "Play 3 games");
		LANGUAGE_EN.AddText( ID_TROPHY_DESC_17 , "Play 5 games");
		LANGUAGE_EN.AddText( ID_TROPHY_DESC_18 , "Play 8 games");
		LANGUAGE_EN.AddText( ID_TROPHY_DESC_19 , "Play 10 games");
		LANGUAGE_EN.AddText( ID_TROPHY_DESC_20 , "Play 15 minutes");
		LANGUAGE_EN.AddText( ID_TROPHY_DESC_21 , "Play 30 minutes");
		LANGUAGE_EN.AddText( ID_TROPHY_DESC_22 , "Play 1 hour");
		LANGUAGE_EN.AddText( ID_TROPHY_DESC_23 , "Play 2 hours");
		LANGUAGE_EN.AddText( ID_TROPHY_DESC_24 , "Check out others games by Harborlight Games.");
		// The \n splits the message onto two lines, and the space after it starts the second line
		// with one blank character; the French version has the same layout.
		LANGUAGE_EN.AddText( ID_GAME_COMPLETED , "You've completed the game !\n You'll now face endless wave of enemies, try to get the best score and get all medals !");
		
		
		
		// From here the keys carry the ID_AUTO_ prefix; their field declarations below follow the
		// same order as most of these calls, from ID_AUTO___0 through ID_AUTO_HIGH.
		LANGUAGE_EN.AddText( ID_AUTO___0 , "- Upgrade bonus -" );
		LANGUAGE_EN.AddText( ID_AUTO_WEAPON_0 , "Weapon" );
		LANGUAGE_EN.AddText( ID_AUTO_SPEED_0 , "Speed" );
		LANGUAGE_EN.AddText( ID_AUTO_LOOT_0 , "Loot" );
		LANGUAGE_EN.AddText( ID_AUTO_MAGNET_0 , "Magnet" );
		LANGUAGE_EN.AddText( ID_AUTO_DEFENSE_0 , "Fire Rate" );
		// The dashes around the section titles of ID_AUTO___0 and ID_AUTO___1 are part of the
		// stored text in every language, not added by this class.
		LANGUAGE_EN.AddText( ID_AUTO___1 , "- Ship Stats -" );
		LANGUAGE_EN.AddText( ID_AUTO_BUY_0 , "Buy upgrade in the shop !" );
		LANGUAGE_EN.AddText( ID_AUTO_DRAG_0 , "Drag upgrade here !" );
		LANGUAGE_EN.AddText( ID_AUTO_EQUIP_0 , "Equip your upgrade" );
		LANGUAGE_EN.AddText( ID_AUTO_NEW_0 , "New Stock in Shop !!!" );
		LANGUAGE_EN.AddText( ID_AUTO_HEY_0 , "Hey !" );
		// Each \n starts a new line in the stored text; this entry and ID_AUTO_GET_0 split in two
		// in English, French and Chinese alike.
		LANGUAGE_EN.AddText( ID_AUTO_WHERE_0 , "Where do you think \nyou're going ?" );
		LANGUAGE_EN.AddText( ID_AUTO_GET_0 , "Get back here and \nI'll give you some free gold," );
		LANGUAGE_EN.AddText( ID_AUTO_AIGHT_0 , "Aight ?" );
		// The trailing space is stored as part of the text, as it is for ID_AUTO_GET_1.
		LANGUAGE_EN.AddText( ID_AUTO_THOSE_0 , "Those ships n' sharks \nain't gonna destroy itselves! " );
		LANGUAGE_EN.AddText( ID_AUTO_YOU_0 , "YOU KNOW ?" );
		LANGUAGE_EN.AddText( ID_AUTO_GET_1 , "Get back here ! " );
		LANGUAGE_EN.AddText( ID_AUTO_WARNING_0 , "Warning !" );
		LANGUAGE_EN.AddText( ID_AUTO_FINAL_0 , "Final Boss!" );
		// Crew names and their descriptions come as separate keys (for example ID_AUTO_SPEED_1
		// with ID_AUTO_UPGRADE_0, ID_AUTO_WEAPON_1 with ID_AUTO_UPGRADE_1); nothing here links a
		// name key to its description key.
		LANGUAGE_EN.AddText( ID_AUTO_SPEED_1 , "Speed Crew" );
		LANGUAGE_EN.AddText( ID_AUTO_DEFENSE_1 , "Defense Crew" );
		LANGUAGE_EN.AddText( ID_AUTO_GIVES_0 , "Gives more hp!" );
		LANGUAGE_EN.AddText( ID_AUTO_UPGRADE_0 , "Upgrade ship's speed !" );
		LANGUAGE_EN.AddText( ID_AUTO_EQUIPPED_0 , "Equipped" );
		LANGUAGE_EN.AddText( ID_AUTO_WEAPON_1 , "Weapon Crew" );
		LANGUAGE_EN.AddText( ID_AUTO_FIRE_0 , "Fire Rate Crew" );
		LANGUAGE_EN.AddText( ID_AUTO_UPGRADE_1 , "Upgrade weapon's damage!" );
		LANGUAGE_EN.AddText( ID_AUTO_UPGRADE_2 , "Upgrade weapon fire rate!" );
		LANGUAGE_EN.AddText( ID_AUTO_MAGNETS_0 , "Magnets Crew" );
		LANGUAGE_EN.AddText( ID_AUTO_LOOT_1 , "Loot Crew" );
		// The 10% in this text is wording only; nothing in this class computes or checks the
		// bonus.
		LANGUAGE_EN.AddText( ID_AUTO_GIVE_0 , "Give more 10% money !" );
		LANGUAGE_EN.AddText( ID_AUTO_ATTRACT_0 , "Attract money from further!" );
		LANGUAGE_EN.AddText( ID_AUTO_SHIP_0 , "Ship" );
		LANGUAGE_EN.AddText( ID_AUTO_UPGRADE_3 , "Upgrade ship's capacity !" );
		LANGUAGE_EN.AddText( ID_AUTO_EACH_0 , "Each gold pack purchased will be added to your starting gold !" );
		// Five gold-pack labels from +$200 to +$5,000. Each string carries its own amount with a
		// comma as thousands separator, so the formatting is fixed in the text rather than
		// computed. English and French register all five keys; the Chinese block registers three
		// and nothing for ID_AUTO_______200 or ID_AUTO_________5000.
		LANGUAGE_EN.AddText( ID_AUTO_______200 , "+$200" );
		LANGUAGE_EN.AddText( ID_AUTO_______0 , "+$500" );
		LANGUAGE_EN.AddText( ID_AUTO_________0 , "+$1,250" );
		LANGUAGE_EN.AddText( ID_AUTO_________1 , "+$2,500" );
		LANGUAGE_EN.AddText( ID_AUTO_________5000 , "+$5,000" );
		// ID_AUTO__BEST_0 is a key of its own; this class links it to none of the pack labels.
		LANGUAGE_EN.AddText( ID_AUTO__BEST_0 , "(Best Value!)" );
		LANGUAGE_EN.AddText( ID_AUTO_PRESS_0 , "Tap the shop button for upgrades" );
		LANGUAGE_EN.AddText( ID_AUTO_GET_2 , "Get +$100 starting gold by going on sponsor site !" );
		LANGUAGE_EN.AddText( ID_AUTO_ACHIEVEMENTS_0 , "Medals" );
		// Ends in a colon and a space, like ID_AUTO_SCORE_0 and ID_AUTO_MY_0, so a number written
		// directly after it stays apart.
		LANGUAGE_EN.AddText( ID_AUTO_SHIP_S_0 , "Ship's capacity : " );
		LANGUAGE_EN.AddText( ID_AUTO_GAME_0 , "Game Over" );
		LANGUAGE_EN.AddText( ID_AUTO_SCORE_0 , "Score : " );
		LANGUAGE_EN.AddText( ID_AUTO_MY_0 , "My Highscore : " );
		// ID_AUTO_GOLD_0, ID_AUTO___2, ID_AUTO_TOTAL_0 and ID_AUTO___3 are four separate labels
		// for parts of a starting-gold summary; the 10% in ID_AUTO___2 is wording only.
		LANGUAGE_EN.AddText( ID_AUTO_GOLD_0 , "Gold From Medals : " );
		LANGUAGE_EN.AddText( ID_AUTO___2 , "+ 10% of highscore's gold gained :" );
		LANGUAGE_EN.AddText( ID_AUTO_TOTAL_0 , "Total Starting Gold Next Game :" );
		LANGUAGE_EN.AddText( ID_AUTO___3 , "+ Gold purchased :" );
		LANGUAGE_EN.AddText( ID_AUTO_OPTIONS_0 , "Options" );
		LANGUAGE_EN.AddText( ID_AUTO_LANGUAGE_0 , "Language" );
		LANGUAGE_EN.AddText( ID_AUTO_BOSS_0 , "Boss :" );
		LANGUAGE_EN.AddText( ID_AUTO_SPEED_2 , "SPEED PLUS" );
		LANGUAGE_EN.AddText( ID_AUTO_BUY_1 , "Buy" );
		LANGUAGE_EN.AddText( ID_AUTO_SELL_0 , "Sell" );
		LANGUAGE_EN.AddText( ID_AUTO_BACK_0 , "Back" );
		// ID_AUTO___4 is the single character + in all three languages.
		LANGUAGE_EN.AddText( ID_AUTO___4 , "+" );
		// ID_AUTO_EXTRA_0 has a different meaning in each language (Store here, Extra in French, a
		// money phrase in Chinese); the key, not the wording, ties the three together.
		LANGUAGE_EN.AddText( ID_AUTO_EXTRA_0 , "Store" );
		LANGUAGE_EN.AddText( ID_AUTO_SHOP_0 , "Shop" );
		LANGUAGE_EN.AddText( ID_AUTO_INVENTORY_0 , "Inventory" );
		LANGUAGE_EN.AddText( ID_AUTO_MAIN_0 , "Main Menu" );
		LANGUAGE_EN.AddText( ID_AUTO_OK_0 , "Ok" );
		LANGUAGE_EN.AddText( ID_AUTO_NO_0 , "No" );
		LANGUAGE_EN.AddText( ID_AUTO_YES_0 , "Yes" );
		LANGUAGE_EN.AddText( ID_AUTO_RETRY_0 , "Retry" );
		// ID_AUTO_SUBMIT_0 and ID_AUTO_SUBMIT_1 differ only by a trailing space in English and
		// French and are identical in Chinese, so callers choose between them by key alone.
		LANGUAGE_EN.AddText( ID_AUTO_SUBMIT_0 , "Submit" );
		LANGUAGE_EN.AddText( ID_AUTO_SUBMIT_1 , "Submit " );
		LANGUAGE_EN.AddText( ID_AUTO_SPONSOR_0 , "Sponsor site" );
		LANGUAGE_EN.AddText( ID_AUTO_HIGHSCORES_0 , "Highscores" );
		LANGUAGE_EN.AddText( ID_AUTO_GETMORE_0 , "Get More" );
		LANGUAGE_EN.AddText( ID_AUTO_PROGRESS_0 , "Progress :" );
		LANGUAGE_EN.AddText( ID_AUTO_ERASE_0 , "Erase All" );
		LANGUAGE_EN.AddText( ID_AUTO_MORE_0 , "More Games by Harborlight Games" );
		LANGUAGE_EN.AddText( ID_AUTO_CREDITS_0 , "Credits" );
		LANGUAGE_EN.AddText( ID_AUTO_HOST_0 , "Host This Game" );
		LANGUAGE_EN.AddText( ID_AUTO_CONTINUE_0 , "Continue" );
		LANGUAGE_EN.AddText( ID_AUTO_MEDALS_0 , "Medals" );
		LANGUAGE_EN.AddText( ID_AUTO_START_0 , "Start" );
		// The mixed case is stored as written; the French version is empty and the Chinese one
		// keeps the same Latin letters.
		LANGUAGE_EN.AddText( ID_AUTO_SPEAD_0 , "SPEad +" );
		LANGUAGE_EN.AddText( ID_AUTO_WEAPON_2 , "Weapon Spd+" );
		LANGUAGE_EN.AddText( ID_AUTO_DAMAGE_0 , "DAMAGE +" );
		LANGUAGE_EN.AddText( ID_AUTO_DRAG_1 , "Drag to sell" );
		LANGUAGE_EN.AddText( ID_AUTO_NEXT__0 , "Boss Arrival :" );
		LANGUAGE_EN.AddText( ID_AUTO_HP__0 , "hp:" );
		LANGUAGE_EN.AddText( ID_AUTO_MUSIC_0 , "music" );
		// ID_AUTO_QUALITY_0 is worded as a controls label in all three languages, not as a quality
		// setting.
		LANGUAGE_EN.AddText( ID_AUTO_QUALITY_0 , "Controls" );
		LANGUAGE_EN.AddText( ID_AUTO_SFX_0 , "sfx" );
		LANGUAGE_EN.AddText( ID_AUTO_ACHIEVEMENT_0 , "MEDAL UNLOCKED !" );
		// ID_AUTO_SA_0 holds the same two letters in every language.
		LANGUAGE_EN.AddText( ID_AUTO_SA_0 , "SA" );
		LANGUAGE_EN.AddText( ID_AUTO_GAMES_0 , "Games" );
		LANGUAGE_EN.AddText( ID_AUTO_YOU_1 , "You got a brand new ship !" );
		LANGUAGE_EN.AddText( ID_AUTO_YOU_2 , "You can now carry more upgrade !" );
		// The quoted X is part of the stored string in English and French; the Chinese text for
		// this key is worded without it.
		LANGUAGE_EN.AddText( ID_AUTO_CONTROL_0 , "Ship follows the 'X'" );
		LANGUAGE_EN.AddText( ID_AUTO_ALWAYS_0 , "Always attack the nearest enemy" );
		// The three step labels differ in punctuation: step 1 ends in a colon and space, step 2 in
		// a space with no colon, step 3 in a colon with no space. The text is stored exactly so.
		LANGUAGE_EN.AddText( ID_AUTO_STEP_0 , "Step 1: " );
		LANGUAGE_EN.AddText( ID_AUTO_STEP_1 , "Step 2 " );
		LANGUAGE_EN.AddText( ID_AUTO_STEP_2 , "Step 3:" );
		LANGUAGE_EN.AddText( ID_AUTO_AWESOME_0 , "AWESOME ! You did it !" );
		// A long single-line entry with no \n, so any wrapping is left to whatever displays it.
		LANGUAGE_EN.AddText( ID_AUTO_YOU_LL_0 , "You'll now face endless wave of enemies, more is coming! Stay tuned, tell us what you want and rate the game !!" );
		LANGUAGE_EN.AddText( ID_AUTO_JOIN_0 , "Join Us" );
		LANGUAGE_EN.AddText( ID_AUTO_GAME_1 , "Director / Programmer" );
		// The \n sequences and the space after each split this credit entry over three lines.
		LANGUAGE_EN.AddText( ID_AUTO_SIMON_0 , "Alex Morel\n Artist\n Jordan Blais" );
		LANGUAGE_EN.AddText( ID_AUTO_SPONSOR_1 , "Sponsor" );
		LANGUAGE_EN.AddText( ID_AUTO_MUSIC_1 , "Music by" );
		// Four credit lines separated by \n; French reuses this text unchanged, and the Chinese
		// block stores the same lines with their spaces removed.
		LANGUAGE_EN.AddText( ID_AUTO_WE_0 , "We Are Pirates : Sam Rivet\nCaribbean Pirates : Sam Rivet\nSkies of Fires : Chris Dalton\nRage of the beast : Chris Dalton\nAll licenses from shockwave-sound." );
		LANGUAGE_EN.AddText( ID_AUTO_SPECIAL_0 , "Special Thanks to" );
		LANGUAGE_EN.AddText( ID_AUTO_ELDEMEX_0 , "Harborlight Games." );
		LANGUAGE_EN.AddText( ID_AUTO_PRODUCED_0 , "Developed by:" );
		LANGUAGE_EN.AddText( ID_AUTO_PAUSE_0 , "Pause !" );
		LANGUAGE_EN.AddText( ID_AUTO_WHERE_1 , "Where are you ?!" );
		LANGUAGE_EN.AddText( ID_AUTO__CLICK_0 , "(Click anywhere to resume.)" );
		// ID_AUTO_LOW and ID_AUTO_HIGH close the English block; French keeps both words in
		// English, Chinese translates them.
		LANGUAGE_EN.AddText( ID_AUTO_LOW , "Low" );
		LANGUAGE_EN.AddText( ID_AUTO_HIGH , "High" );
		
		
		
		
		//FR
		LANGUAGE_FR.AddText( ID_NEW_TEXT1, "" );
		// The French block registers the same keys as the English one, though not always in the
		// same call order; ID_NEW_TEXT1 and ID_NEW_TEXT2 stay empty here too.
		LANGUAGE_FR.AddText( ID_NEW_TEXT2, "" );
		LANGUAGE_FR.AddText( ID_AUTO_LEVEL_0 , "Niveau" );
		LANGUAGE_FR.AddText( ID_AUTO_SHIP_LEVEL, "Niveau du bateau" );
		LANGUAGE_FR.AddText( ID_AUTO_LEVEL_UP_0, "Niveau Suivant !" );
		// The trailing space after the colon is kept, as in the English entry.
		LANGUAGE_FR.AddText( ID_AUTO_YOU_ARE_NOW_0, "T'es maintenant: " );
		// The [x] token and the leading +$ match the English entry.
		LANGUAGE_FR.AddText( ID_AUTO_RANK_BONUS, "+$[x] butin de départ !" );
		LANGUAGE_FR.AddText( ID_AUTO_RANK_1 , "Pêcheur" );
		LANGUAGE_FR.AddText( ID_AUTO_RANK_2 , "Marin" );
		LANGUAGE_FR.AddText( ID_AUTO_RANK_3 , "Explorateur" );
		LANGUAGE_FR.AddText( ID_AUTO_RANK_4 , "Navigateur" );
		LANGUAGE_FR.AddText( ID_AUTO_RANK_5 , "Cannonier" );
		LANGUAGE_FR.AddText( ID_AUTO_RANK_6 , "Pirate" );
		LANGUAGE_FR.AddText( ID_AUTO_RANK_9 , "Terreur des mers" );
		LANGUAGE_FR.AddText( ID_AUTO_RANK_7 , "Capitaine" );
		LANGUAGE_FR.AddText( ID_AUTO_RANK_8 , "Lieutenant" );
		LANGUAGE_FR.AddText( ID_AUTO_RANK_10 , "Seigneur des mers" );
		LANGUAGE_FR.AddText( ID_MEDAL_BONUS , "Bonus succès" );
		LANGUAGE_FR.AddText( ID_RANK_BONUS , "Bonus Niveau" );
		LANGUAGE_FR.AddText( ID_AUTO_NEW_HIGHSCORE_0 , "Meilleur score!" );
		// ID_AUTO_LEVEL_1, ID_AUTO_COMING_SOON and ID_AUTO_SELECT_A_LEVEL carry English text in
		// the French table.
		LANGUAGE_FR.AddText( ID_AUTO_LEVEL_1 , "Level 1" );
		LANGUAGE_FR.AddText( ID_AUTO_COMING_SOON , "Coming Soon!" );
		LANGUAGE_FR.AddText( ID_AUTO_SELECT_A_LEVEL , "Select a Level" );
		LANGUAGE_FR.AddText( ID_INAPP_SUCCESS , "Transaction Complétée!" );
		LANGUAGE_FR.AddText( ID_INAPP_FAILED , "Oups ! J'ai pas pu compléter ta transaction, es-tu connecté à Internet ? " );
		LANGUAGE_FR.AddText( ID_AUTO_REVIEW_0 , "Voter" );
		// Here the amount is written +100$, with the sign after the number, unlike the +$ form
		// used by the other French entries.
		LANGUAGE_FR.AddText( ID_AUTO_REVIEW_PROMO_0 , "Obtiens +100$ en votant pour ce jeu !" );
		// In French ID_AUTO_OFF_0 and ID_AUTO_ON_0 use the same words as ID_AUTO_NO_0 and
		// ID_AUTO_YES_0, while English and Chinese use separate on/off words.
		LANGUAGE_FR.AddText( ID_AUTO_OFF_0 , "Non" );
		LANGUAGE_FR.AddText( ID_AUTO_ON_0 , "Oui" );
		LANGUAGE_FR.AddText( ID_AUTO_MORE_GAMES_BY_ELDEMEXSTUDIO_0 , "Tu veux voir plus de jeux? !" );
		LANGUAGE_FR.AddText( ID_AUTO_NETWORK_0 , "Réseau de jeu" );
		LANGUAGE_FR.AddText( ID_AUTO_CONTROL_TITLE_0 , "Choiss ton contrôle" );
		LANGUAGE_FR.AddText( ID_AUTO_TOUCH_0 , "Tappe" );
		LANGUAGE_FR.AddText( ID_AUTO_ACCELEROMETER_0 , "Incliner" );
		LANGUAGE_FR.AddText( ID_AUTO_JOYSTICK_0 , "Joystick" );
		LANGUAGE_FR.AddText( ID_AUTO_CALIBRATE_0 , "Calibrer" );
		
		LANGUAGE_FR.AddText( ID_BONUS, "Bonus" );
		LANGUAGE_FR.AddText( ID_MSG, "Français" );
		// ID_CASH keeps the trailing space after the colon in French as well.
		LANGUAGE_FR.AddText( ID_CASH, "Or : " );
		LANGUAGE_FR.AddText( ID_COST , "Coût" );
		LANGUAGE_FR.AddText( ID_MAXED, "Max" );
		LANGUAGE_FR.AddText( ID_POINTS , "Mes Points" );
		LANGUAGE_FR.AddText( ID_WEAPON, "Armes" );
		LANGUAGE_FR.AddText( ID_DEFENSE , "Cadence" );
		LANGUAGE_FR.AddText( ID_SPEED, "Vitesse" );
		LANGUAGE_FR.AddText( ID_LOOT, "Butin" );
		LANGUAGE_FR.AddText( ID_MAGNET, "Magnétisme" );
		LANGUAGE_FR.AddText( ID_ALL, "Tout" );
		
		
		// The three quotes are left in English in the French table, identical to the English
		// entries.
		LANGUAGE_FR.AddText( ID_QUOTE_1, "Yeaaaaah !!!!!" );
		LANGUAGE_FR.AddText( ID_QUOTE_2, "Ohhh ! That must have hurt !" );
		LANGUAGE_FR.AddText( ID_QUOTE_3, "OMG ROLF LOLOL !" );
		
		
		LANGUAGE_FR.AddText( ID_QUESTION_ERASE_ALL , "Es-tu sûr de vouloir tout effacer ?  Tu ne pourras pas canceller !" );
		LANGUAGE_FR.AddText( ID_QUESTION_QUIT , "Es-tu sûr de vouloir quitter la partie et revenir au menu principal ?" );
		LANGUAGE_FR.AddText( ID_QUESTION_NOT_ENOUGH_MONEY , "T'as pas assez d'Argent !" );
		LANGUAGE_FR.AddText( ID_QUESTION_NOT_ENOUGH_PLACE , "Y'a plus de place !" );
		LANGUAGE_FR.AddText( ID_QUESTION_INVENTORY_FULL , "Ton inventaire est plein, améliore ton bateau por avoir pluss d'espace!" );
		
		LANGUAGE_FR.AddText( ID_ROLL_OVER_ACH , "Mets ta souris sur un carré pour voir les détails d'un succès." );
		LANGUAGE_FR.AddText( ID_ACH , "Succès." );
		LANGUAGE_FR.AddText( ID_STARTING_POINTS , "Argent : [x]");
		// French trophy descriptions follow the same 1 to 24 numbering and the same thresholds as
		// the English ones.
		LANGUAGE_FR.AddText( ID_TROPHY_DESC_1 , "Détruis 25 enemies");
		LANGUAGE_FR.AddText( ID_TROPHY_DESC_2 , "Détruis 150 enemies");
		LANGUAGE_FR.AddText( ID_TROPHY_DESC_3 , "Détruis 400 enemies");
		LANGUAGE_FR.AddText( ID_TROPHY_DESC_4 , "Détruis 1000 enemies");
		LANGUAGE_FR.AddText( ID_TROPHY_DESC_5 , "Détruis 5000 enemies");
		LANGUAGE_FR.AddText( ID_TROPHY_DESC_6 , "Détruis le premier Boss");
		LANGUAGE_FR.AddText( ID_TROPHY_DESC_7 , "Détruis le second Boss");
		LANGUAGE_FR.AddText( ID_TROPHY_DESC_8 , "Détruis le dernier boss, mais est-ce que c'est fini ?");
		LANGUAGE_FR.AddText( ID_TROPHY_DESC_9 , "Vaincre la tonnerre !");
		LANGUAGE_FR.AddText( ID_TROPHY_DESC_10 , "Achète quelque chose");
		LANGUAGE_FR.AddText( ID_TROPHY_DESC_11 , "Améliore ton bateau");
		LANGUAGE_FR.AddText( ID_TROPHY_DESC_12 , "Détruis le premier boss sans subir de dommage");
		LANGUAGE_FR.AddText( ID_TROPHY_DESC_13 , "Détruis le second boss sans subir de dommage");
		LANGUAGE_FR.AddText( ID_TROPHY_DESC_14 , "Détruis le troisième boss sans subir de dommage");
		LANGUAGE_FR.AddText( ID_TROPHY_DESC_15 , "Détruis le quatrième boss sans subir de dommage");
		LANGUAGE_FR.AddText( ID_TROPHY_DESC_16 , "Joue 3 parties");
		LANGUAGE_FR.AddText( ID_TROPHY_DESC_17 , "Joue 5 parties");
		LANGUAGE_FR.AddText( ID_TROPHY_DESC_18 , "Joue 8 parties");
		LANGUAGE_FR.AddText( ID_TROPHY_DESC_19 , "Joue 10 parties");
		LANGUAGE_FR.AddText( ID_TROPHY_DESC_20 , "Joue pendant 15 minutes");
		LANGUAGE_FR.AddText( ID_TROPHY_DESC_21 , "Joue pendant 30 minutes");
		LANGUAGE_FR.AddText( ID_TROPHY_DESC_22 , "Joue pendant 1 heure");
		LANGUAGE_FR.AddText( ID_TROPHY_DESC_23 , "Joue pendant 2 heures");
		LANGUAGE_FR.AddText( ID_TROPHY_DESC_24 , "Allez voir les autres jeux de Harborlight Games.");
		// Same two-line layout as the English entry: a \n followed by a space.
		LANGUAGE_FR.AddText( ID_GAME_COMPLETED , "T'as complété le jeu !\n Tu vas maintenant faire face à des vagues infinies d'ennemies, essaie de maximiser ton score et de dévérouiller tous les succès !");
		
		
		
		// French block for the ID_AUTO_ keys, in the same order as the English calls.
		LANGUAGE_FR.AddText( ID_AUTO___0 , "- Amélioration -");
		LANGUAGE_FR.AddText( ID_AUTO_WEAPON_0 , "Arme");
		LANGUAGE_FR.AddText( ID_AUTO_SPEED_0 , "Vitesse");
		LANGUAGE_FR.AddText( ID_AUTO_LOOT_0 , "Butin");
		LANGUAGE_FR.AddText( ID_AUTO_MAGNET_0 , "Magnétisme");
		LANGUAGE_FR.AddText( ID_AUTO_DEFENSE_0 , "cadence");
		LANGUAGE_FR.AddText( ID_AUTO___1 , "- Stats. bateau-");
		LANGUAGE_FR.AddText( ID_AUTO_BUY_0 , "Achète un item dans la shop!");
		LANGUAGE_FR.AddText( ID_AUTO_DRAG_0 , "Glisse ton item ici !");
		LANGUAGE_FR.AddText( ID_AUTO_EQUIP_0 , "Équippe ton item!");
		LANGUAGE_FR.AddText( ID_AUTO_NEW_0 , "Nouveau stock en magasin !!!");
		LANGUAGE_FR.AddText( ID_AUTO_HEY_0 , "Hey !");
		LANGUAGE_FR.AddText( ID_AUTO_WHERE_0 , "Où crois tu \n t'en aller?");
		LANGUAGE_FR.AddText( ID_AUTO_GET_0 , "Reviens ici et j'te donne \n un bonus d'argent" );
		LANGUAGE_FR.AddText( ID_AUTO_AIGHT_0 , "Dac ?");
		LANGUAGE_FR.AddText( ID_AUTO_THOSE_0 , "Ces requins et bateaux \nne s'détruirons pas tout seul");
		LANGUAGE_FR.AddText( ID_AUTO_YOU_0 , "TU SAIS ?");
		LANGUAGE_FR.AddText( ID_AUTO_GET_1 , "Reviens ici ! ");
		LANGUAGE_FR.AddText( ID_AUTO_WARNING_0 , "Danger !");
		LANGUAGE_FR.AddText( ID_AUTO_FINAL_0 , "Dernier Boss!");
		// Many French entries from here to ID_AUTO_UPGRADE_3 are registered as empty strings, so
		// the French table holds no visible wording for those keys.
		LANGUAGE_FR.AddText( ID_AUTO_SPEED_1 , "");
		LANGUAGE_FR.AddText( ID_AUTO_DEFENSE_1 , "");
		LANGUAGE_FR.AddText( ID_AUTO_GIVES_0 , "");
		LANGUAGE_FR.AddText( ID_AUTO_UPGRADE_0 , "");
		LANGUAGE_FR.AddText( ID_AUTO_EQUIPPED_0 , "Equippé");
		LANGUAGE_FR.AddText( ID_AUTO_WEAPON_1 , "w");
		LANGUAGE_FR.AddText( ID_AUTO_FIRE_0 , "");
		LANGUAGE_FR.AddText( ID_AUTO_UPGRADE_1 , "");
		LANGUAGE_FR.AddText( ID_AUTO_UPGRADE_2 , "");
		LANGUAGE_FR.AddText( ID_AUTO_MAGNETS_0 , "");
		LANGUAGE_FR.AddText( ID_AUTO_LOOT_1 , "");
		LANGUAGE_FR.AddText( ID_AUTO_GIVE_0 , "");
		LANGUAGE_FR.AddText( ID_AUTO_ATTRACT_0 , "");
		LANGUAGE_FR.AddText( ID_AUTO_SHIP_0 , "Bateau");
		LANGUAGE_FR.AddText( ID_AUTO_UPGRADE_3 , "" );
		LANGUAGE_FR.AddText( ID_AUTO_EACH_0 , "Tout l'argent acheté sera ajouté à ton butin de départ !" );
		// The gold-pack labels are identical to English, with $ before the amount and commas as
		// separators.
		LANGUAGE_FR.AddText( ID_AUTO_______200 , "+$200" );
		LANGUAGE_FR.AddText( ID_AUTO_______0 , "+$500" );
		LANGUAGE_FR.AddText( ID_AUTO_________0 , "+$1,250" );
		LANGUAGE_FR.AddText( ID_AUTO_________1 , "+$2,500" );
		LANGUAGE_FR.AddText( ID_AUTO_________5000 , "+$5,000" );
		LANGUAGE_FR.AddText( ID_AUTO__BEST_0 , "(Meilleure Valeure!)" );
		LANGUAGE_FR.AddText( ID_AUTO_PRESS_0 , "Appuie sur le bouton pour le magasin." );
		LANGUAGE_FR.AddText( ID_AUTO_GET_2 , "Obtiens +$100 argent de départ en visitant le site de notre sponsor !" );
		LANGUAGE_FR.AddText( ID_AUTO_ACHIEVEMENTS_0 , "Succès" );
		LANGUAGE_FR.AddText( ID_AUTO_SHIP_S_0 , "Capacité du bateau : ");
		LANGUAGE_FR.AddText( ID_AUTO_GAME_0 , "C'est terminé!");
		LANGUAGE_FR.AddText( ID_AUTO_SCORE_0 , "Score : ");
		LANGUAGE_FR.AddText( ID_AUTO_MY_0 , "Mon Highscore : ");
		LANGUAGE_FR.AddText( ID_AUTO_GOLD_0 , "Argent des succès : ");
		LANGUAGE_FR.AddText( ID_AUTO___2 , "+ 10% argent maximum gagné :");
		LANGUAGE_FR.AddText( ID_AUTO_TOTAL_0 , "Total argent de départ à la prochaine partie :");
		LANGUAGE_FR.AddText( ID_AUTO___3 , "+ argent acheté :");
		LANGUAGE_FR.AddText( ID_AUTO_OPTIONS_0 , "Options");
		LANGUAGE_FR.AddText( ID_AUTO_LANGUAGE_0 , "Langage");
		
		// ID_AUTO_BOSS_0 holds the same text in English and French.
		LANGUAGE_FR.AddText( ID_AUTO_BOSS_0 , "Boss :" );
		LANGUAGE_FR.AddText( ID_AUTO_SPEED_2 , "VITESSE PLUS" );
		LANGUAGE_FR.AddText( ID_AUTO_BUY_1 , "Achète" );
		LANGUAGE_FR.AddText( ID_AUTO_SELL_0 , "Vendre" );
		LANGUAGE_FR.AddText( ID_AUTO_BACK_0 , "Retour" );
		LANGUAGE_FR.AddText( ID_AUTO___4 , "+" );
		LANGUAGE_FR.AddText( ID_AUTO_EXTRA_0 , "Extra" );
		LANGUAGE_FR.AddText( ID_AUTO_SHOP_0 , "Magasin" );
		LANGUAGE_FR.AddText( ID_AUTO_INVENTORY_0 , "Inventaire" );
		LANGUAGE_FR.AddText( ID_AUTO_MAIN_0 , "Menu Principal" );
		
		LANGUAGE_FR.AddText( ID_AUTO_OK_0 , "Ok" );
		LANGUAGE_FR.AddText( ID_AUTO_NO_0 , "Non" );
		LANGUAGE_FR.AddText( ID_AUTO_YES_0 , "Oui" );
		LANGUAGE_FR.AddText( ID_AUTO_RETRY_0 , "Recommence" );
		LANGUAGE_FR.AddText( ID_AUTO_SUBMIT_0 , "Envoyer" );
		LANGUAGE_FR.AddText( ID_AUTO_SUBMIT_1 , "Envoyer " );
		LANGUAGE_FR.AddText( ID_AUTO_SPONSOR_0 , "Site du Sponsor" );
		LANGUAGE_FR.AddText( ID_AUTO_HIGHSCORES_0 , "Highscores" );
		LANGUAGE_FR.AddText( ID_AUTO_GETMORE_0 , "Plus d'argent!" );
		LANGUAGE_FR.AddText( ID_AUTO_PROGRESS_0 , "Progrès :" );
		LANGUAGE_FR.AddText( ID_AUTO_ERASE_0 , "Efface Tout" );
		LANGUAGE_FR.AddText( ID_AUTO_MORE_0 , "Plus de jeux par Harborlight Games" );
		LANGUAGE_FR.AddText( ID_AUTO_CREDITS_0 , "Crédits" );
		LANGUAGE_FR.AddText( ID_AUTO_HOST_0 , "Héberge ce jeu" );
		LANGUAGE_FR.AddText( ID_AUTO_CONTINUE_0 , "Continue" );
		LANGUAGE_FR.AddText( ID_AUTO_MEDALS_0 , "Succès" );
		LANGUAGE_FR.AddText( ID_AUTO_START_0 , "Commencer" );
		
		// ID_AUTO_SPEAD_0, ID_AUTO_WEAPON_2 and ID_AUTO_DAMAGE_0 are registered as empty strings
		// in French.
		LANGUAGE_FR.AddText( ID_AUTO_SPEAD_0 , "");
		LANGUAGE_FR.AddText( ID_AUTO_WEAPON_2 , "");
		LANGUAGE_FR.AddText( ID_AUTO_DAMAGE_0 , "");
		LANGUAGE_FR.AddText( ID_AUTO_DRAG_1 , "Glisse ici pour vendre");
		// In French this label ends in a space, while the English entry for the same key does not.
		LANGUAGE_FR.AddText( ID_AUTO_NEXT__0 , "Boss : " );
		LANGUAGE_FR.AddText( ID_AUTO_HP__0 , "Hp:" );
		LANGUAGE_FR.AddText( ID_AUTO_MUSIC_0 , "Musique" );
		LANGUAGE_FR.AddText( ID_AUTO_QUALITY_0 , "Contrôle" );
		LANGUAGE_FR.AddText( ID_AUTO_SFX_0 , "Sfx" );
		LANGUAGE_FR.AddText( ID_AUTO_ACHIEVEMENT_0 , "Succès Dévérouillé !" );
		
		LANGUAGE_FR.AddText( ID_AUTO_SA_0 , "SA" );
		LANGUAGE_FR.AddText( ID_AUTO_GAMES_0 , "Jeux" );
		LANGUAGE_FR.AddText( ID_AUTO_YOU_1 , "T'as un nouveau bateau !" );
		LANGUAGE_FR.AddText( ID_AUTO_YOU_2 , "Tu peux maintenant équipper plus d'items!" );
		LANGUAGE_FR.AddText( ID_AUTO_CONTROL_0 , "Le bateau suit le 'X'" );
		LANGUAGE_FR.AddText( ID_AUTO_ALWAYS_0 , "Attaque l'ennemie le plus près" );
		LANGUAGE_FR.AddText( ID_AUTO_STEP_0 , "Étape 1: " );
		LANGUAGE_FR.AddText( ID_AUTO_STEP_1 , "Étape 2 " );
		LANGUAGE_FR.AddText( ID_AUTO_STEP_2 , "Étape 3:" );
		LANGUAGE_FR.AddText( ID_AUTO_AWESOME_0 , "SUPER ! T'as réussi !" );
		// A long single-line entry with no \n, as in English.
		LANGUAGE_FR.AddText( ID_AUTO_YOU_LL_0 , "Tu vas maintenant faire face à des vages d'énnemies illimités. Encore plus en devenir! Rester à l'écoute, Dis nous ce que tu veux et vote pour le jeu!" );
		LANGUAGE_FR.AddText( ID_AUTO_JOIN_0 , "Nous Joindre" );
		LANGUAGE_FR.AddText( ID_AUTO_GAME_1 , "Directeur / Programmeur" );
		LANGUAGE_FR.AddText( ID_AUTO_SIMON_0 , "Alex Morel\n Artiste\n Jordan Blais" );
		LANGUAGE_FR.AddText( ID_AUTO_SPONSOR_1 , "Sponsor" );
		LANGUAGE_FR.AddText( ID_AUTO_MUSIC_1 , "Musique par" );
		// Same credit text as the English entry, unchanged.
		LANGUAGE_FR.AddText( ID_AUTO_WE_0 , "We Are Pirates : Sam Rivet\nCaribbean Pirates : Sam Rivet\nSkies of Fires : Chris Dalton\nRage of the beast : Chris Dalton\nAll licenses from shockwave-sound." );
		LANGUAGE_FR.AddText( ID_AUTO_SPECIAL_0 , "Remerciements spéciaux à" );
		LANGUAGE_FR.AddText( ID_AUTO_ELDEMEX_0 , "Harborlight Games." );
		LANGUAGE_FR.AddText( ID_AUTO_PRODUCED_0 , "Produit par:" );
		
		LANGUAGE_FR.AddText( ID_AUTO_PAUSE_0 , "Pause !" );
		LANGUAGE_FR.AddText( ID_AUTO_WHERE_1 , "T'es où ?!" );
		LANGUAGE_FR.AddText( ID_AUTO__CLICK_0 , "(Clique n'importe ou pour continuer.)" );
		LANGUAGE_FR.AddText( ID_AUTO_LOW , "Low" );
		LANGUAGE_FR.AddText( ID_AUTO_HIGH , "High" );
		
		//CN
		LANGUAGE_CN.AddText( TextFactory.ID_GS_NEED_LOG_TITLE , "警告" );
		// The Chinese block opens with ids written as TextFactory.ID_..., which name fields of the
		// base class; the qualifier selects the base field even if SK_TextFactory declares one
		// with the same name. Several of these entries are stored in English.
		LANGUAGE_CN.AddText( TextFactory.ID_GS_NEED_LOG , "游戏已经在GamerSafe存档， 登录继续游戏，否则你的任何操作都将不被保存。\n是否登录GamerSafe，继续上次的游戏？" );
		LANGUAGE_CN.AddText( TextFactory.ID_GS_NEED_FILE_TRANSFERED , "游戏已经在您的Gamesafe账户中保存。" );
		// The ordinal suffixes are stored in English in the Chinese table; ID_RANK_TH holds the
		// suffix alone.
		LANGUAGE_CN.AddText( TextFactory.ID_RANK_1ST , "1st" );
		LANGUAGE_CN.AddText( TextFactory.ID_RANK_2ND , "2nd" );
		LANGUAGE_CN.AddText( TextFactory.ID_RANK_3RD , "3rd" );
		LANGUAGE_CN.AddText( TextFactory.ID_RANK_TH , "th" );
		LANGUAGE_CN.AddText( TextFactory.ID_DATA_SHARED_LOADING_SCORE , "Loading stuff..." );
		LANGUAGE_CN.AddText( TextFactory.ID_FB_INVITATION_SUCCESS , "Invitations sent successfully !" );
		LANGUAGE_CN.AddText( TextFactory.ID_FB_LIMIT_OF_8 , "Limit of 8 reached" );
		// Keeps the [x] token, like the other entries that carry it.
		LANGUAGE_CN.AddText( TextFactory.ID_X_MORE_TO_GO , "[x] more to go" );
		LANGUAGE_CN.AddText( TextFactory.ID_HOUR , "Hour(s)" );
		LANGUAGE_CN.AddText( TextFactory.ID_MINUTE , "Minute(s)" );
		LANGUAGE_CN.AddText( TextFactory.ID_NEXT_REWARD , "Next Reward in :" );
		LANGUAGE_CN.AddText( TextFactory.ID_REWARD_AVAILABLE , "New Reward available ! Refresh the game and come back to claim it!" );
		LANGUAGE_CN.AddText( TextFactory.ID_FB_GIVING_REWARD , "Giving your awesome reward..." );
		LANGUAGE_CN.AddText( TextFactory.ID_FB_REWARD_GIVEN_SUCCESS , "Reward received successfully !" );
		LANGUAGE_CN.AddText( TextFactory.ID_FB_REWARD_GIVEN_ERROR , "I couldn't give your reward for some weird reason :(.  Please refresh the page and try again." );
		LANGUAGE_CN.AddText( TextFactory.ID_FB_ERROR_NOT_CONNECTED , "Can't access the server :(.  Try to refresh the page and try again." );
		// The \n and the space after it split this message into two lines.
		LANGUAGE_CN.AddText( TextFactory.ID_FB_CONNECTING , "Connecting to Facebook\n (You might have to disable your pop-up blocker)..." );
		LANGUAGE_CN.AddText( TextFactory.ID_FB_RETRIEVING_FRIEND_SCORE , "Looking for friends stuff..." );
		// From here the keys are written unqualified; C# looks such names up in SK_TextFactory
		// first and then in TextFactory, so these resolve to this class's own fields.
		LANGUAGE_CN.AddText( ID_BONUS , "初始金钱加成" );
		LANGUAGE_CN.AddText( ID_MSG , "中文" );
		LANGUAGE_CN.AddText( ID_CASH , "金钱:" );
		LANGUAGE_CN.AddText( ID_COST , "价格" );
		LANGUAGE_CN.AddText( ID_MAXED , "最高等级" );
		LANGUAGE_CN.AddText( ID_POINTS , "我的分数" );
		LANGUAGE_CN.AddText( ID_WEAPON , "大炮" );
		LANGUAGE_CN.AddText( ID_DEFENSE , "射速" );
		LANGUAGE_CN.AddText( ID_SPEED , "船速" );
		LANGUAGE_CN.AddText( ID_LOOT , "掉宝" );
		LANGUAGE_CN.AddText( ID_MAGNET , "磁铁" );
		LANGUAGE_CN.AddText( ID_ALL , "所有" );
		// Stored without the space used before the exclamation marks in the English version.
		LANGUAGE_CN.AddText( ID_QUOTE_1 , "Yeaaaaah!!!!!" );
		LANGUAGE_CN.AddText( ID_QUOTE_2 , "哇!看起来很痛的样子!" );
		LANGUAGE_CN.AddText( ID_QUOTE_3 , "哈哈哈，太TM搞笑了" );
		LANGUAGE_CN.AddText( ID_STARTING_POINTS , "初始奖金分数:[x]" );
		LANGUAGE_CN.AddText( ID_QUESTION_ERASE_ALL , "你确定要删除一切吗?没有后悔药哦！" );
		LANGUAGE_CN.AddText( ID_QUESTION_QUIT , "你确定要退出游戏到主菜单吗?" );
		LANGUAGE_CN.AddText( ID_QUESTION_NOT_ENOUGH_MONEY , "5555钱不够了!" );
		LANGUAGE_CN.AddText( ID_QUESTION_NOT_ENOUGH_PLACE , "没地方放置了,升级下你的船吧!" );
		LANGUAGE_CN.AddText( ID_QUESTION_INVENTORY_FULL , "船舱已经满了,升级船来得到更多空间吧!" );
		LANGUAGE_CN.AddText( ID_ROLL_OVER_ACH , "把鼠标放在成就金牌上看更多资料。" );
		LANGUAGE_CN.AddText( ID_ACH , "成就" );
		// Chinese trophy descriptions keep the same thresholds as the English ones, written with
		// the same digits.
		LANGUAGE_CN.AddText( ID_TROPHY_DESC_1 , "击沉25个敌人" );
		LANGUAGE_CN.AddText( ID_TROPHY_DESC_2 , "击沉150个敌人" );
		LANGUAGE_CN.AddText( ID_TROPHY_DESC_3 , "击沉400个敌人" );
		LANGUAGE_CN.AddText( ID_TROPHY_DESC_4 , "击沉1000个敌人" );
		LANGUAGE_CN.AddText( ID_TROPHY_DESC_5 , "击沉5000个敌人" );
		LANGUAGE_CN.AddText( ID_TROPHY_DESC_6 , "打败第一个BOSS" );
		LANGUAGE_CN.AddText( ID_TROPHY_DESC_7 , "打败第二个BOSS" );
		LANGUAGE_CN.AddText( ID_TROPHY_DESC_8 , "打败最终的BOSS,还是?" );
		LANGUAGE_CN.AddText( ID_TROPHY_DESC_9 , "打败变态雷霆BOSS!" );
		LANGUAGE_CN.AddText( ID_TROPHY_DESC_10 , "买了个东西" );
		LANGUAGE_CN.AddText( ID_TROPHY_DESC_11 , "升了下船的等级" );
		LANGUAGE_CN.AddText( ID_TROPHY_DESC_12 , "毫发无损地打败了第一个BOSS" );
		LANGUAGE_CN.AddText( ID_TROPHY_DESC_13 , "毫发无损地打败了第二个BOSS" );
		LANGUAGE_CN.AddText( ID_TROPHY_DESC_14 , "毫发无损地打败了第三个BOSS" );
		LANGUAGE_CN.AddText( ID_TROPHY_DESC_15 , "毫发无损地打败了第四个BOSS" );
		LANGUAGE_CN.AddText( ID_TROPHY_DESC_16 , "打了3盘游戏" );
		LANGUAGE_CN.AddText( ID_TROPHY_DESC_17 , "打了5盘游戏" );
		LANGUAGE_CN.AddText( ID_TROPHY_DESC_18 , "打了8盘游戏" );
		LANGUAGE_CN.AddText( ID_TROPHY_DESC_19 , "打了10盘游戏" );
		LANGUAGE_CN.AddText( ID_TROPHY_DESC_20 , "打了15分钟" );
		LANGUAGE_CN.AddText( ID_TROPHY_DESC_21 , "打了30分钟" );
		LANGUAGE_CN.AddText( ID_TROPHY_DESC_22 , "打了1个小时" );
		LANGUAGE_CN.AddText( ID_TROPHY_DESC_23 , "打了2个小时" );
		LANGUAGE_CN.AddText( ID_TROPHY_DESC_24 , "从海贼王这里拿到免费金钱" );
		// The \n splits this into two lines, with no space at the start of the second, unlike the
		// English and French versions.
		LANGUAGE_CN.AddText( ID_GAME_COMPLETED , "你太牛了，最终BOSS都爆了!\n不过你这下惹来了无尽的海盗船，一起来围攻你呢，这回看你能支持多久吧!" );
		LANGUAGE_CN.AddText( ID_AUTO___0 , "-装备升级-" );
		LANGUAGE_CN.AddText( ID_AUTO_WEAPON_0 , "大炮" );
		LANGUAGE_CN.AddText( ID_AUTO_SPEED_0 , "船速" );
		LANGUAGE_CN.AddText( ID_AUTO_LOOT_0 , "掉宝" );
		LANGUAGE_CN.AddText( ID_AUTO_MAGNET_0 , "磁铁" );
		LANGUAGE_CN.AddText( ID_AUTO_DEFENSE_0 , "射速" );
		LANGUAGE_CN.AddText( ID_AUTO___1 , "-战船数据-" );
		LANGUAGE_CN.AddText( ID_AUTO_BUY_0 , "在商店里购买装备升级!" );
		LANGUAGE_CN.AddText( ID_AUTO_DRAG_0 , "把装备拉到这里来!" );
		LANGUAGE_CN.AddText( ID_AUTO_EQUIP_0 , "装备你买来的东西" );
		LANGUAGE_CN.AddText( ID_AUTO_NEW_0 , "商店里有新东西可买啦!!!" );
		LANGUAGE_CN.AddText( ID_AUTO_HEY_0 , "你干啥!" );
		LANGUAGE_CN.AddText( ID_AUTO_WHERE_0 , "你去哪？\n不想活啦?" );
		LANGUAGE_CN.AddText( ID_AUTO_GET_0 , "赶快回来\n我这里有金钱等你拿," );
		LANGUAGE_CN.AddText( ID_AUTO_AIGHT_0 , "爽了吧?" );
		LANGUAGE_CN.AddText( ID_AUTO_THOSE_0 , "这些鲨鱼和海盗\n还等着你打呢!" );
		LANGUAGE_CN.AddText( ID_AUTO_YOU_0 , "你知道吗?" );
		LANGUAGE_CN.AddText( ID_AUTO_GET_1 , "赶快回来!" );
		LANGUAGE_CN.AddText( ID_AUTO_WARNING_0 , "警告!" );
		LANGUAGE_CN.AddText( ID_AUTO_FINAL_0 , "最终BOSS!" );
		LANGUAGE_CN.AddText( ID_AUTO_SPEED_1 , "船速船员" );
		LANGUAGE_CN.AddText( ID_AUTO_DEFENSE_1 , "防御船员" );
		LANGUAGE_CN.AddText( ID_AUTO_GIVES_0 , "给很多血!" );
		LANGUAGE_CN.AddText( ID_AUTO_UPGRADE_0 , "升级船速!" );
		LANGUAGE_CN.AddText( ID_AUTO_EQUIPPED_0 , "装备了" );
		LANGUAGE_CN.AddText( ID_AUTO_WEAPON_1 , "武器船员" );
		LANGUAGE_CN.AddText( ID_AUTO_FIRE_0 , "射速船员" );
		LANGUAGE_CN.AddText( ID_AUTO_UPGRADE_1 , "升级武器的伤害!" );
		LANGUAGE_CN.AddText( ID_AUTO_UPGRADE_2 , "升级武器的射速!" );
		LANGUAGE_CN.AddText( ID_AUTO_MAGNETS_0 , "磁铁船员" );
		LANGUAGE_CN.AddText( ID_AUTO_LOOT_1 , "掉宝船员" );
		LANGUAGE_CN.AddText( ID_AUTO_GIVE_0 , "获得额外10%的金钱!" );
		LANGUAGE_CN.AddText( ID_AUTO_ATTRACT_0 , "磁铁可以吸到更远的金钱" );
		LANGUAGE_CN.AddText( ID_AUTO_SHIP_0 , "战船" );
		LANGUAGE_CN.AddText( ID_AUTO_UPGRADE_3 , "升级战船的空间和防御!" );
		LANGUAGE_CN.AddText( ID_AUTO_EACH_0 , "你每次开始游戏都会得到比之前更多的金钱哦!" );
		// Three of the five gold-pack keys get Chinese text; ID_AUTO_______200 and
		// ID_AUTO_________5000 get none in this block.
		LANGUAGE_CN.AddText( ID_AUTO_______0 , "+$500" );
		LANGUAGE_CN.AddText( ID_AUTO_________0 , "+$1,250" );
		LANGUAGE_CN.AddText( ID_AUTO_________1 , "+$2,000" );
		LANGUAGE_CN.AddText( ID_AUTO__BEST_0 , "(最划算!)" );
		LANGUAGE_CN.AddText( ID_AUTO_PRESS_0 , "空格键打开商店，每次玩都会得到更多初始金钱哦!" );
		LANGUAGE_CN.AddText( ID_AUTO_GET_2 , "访问赞助商的网站可以得到额外的+$100初始金钱哦!" );
		LANGUAGE_CN.AddText( ID_AUTO_ACHIEVEMENTS_0 , "成就任务" );
		LANGUAGE_CN.AddText( ID_AUTO_SHIP_S_0 , "船的空间:" );
		// Several entries here drop the spaces present in English, such as GameOver and SPEEDPLUS;
		// the text is stored exactly as typed.
		LANGUAGE_CN.AddText( ID_AUTO_GAME_0 , "GameOver" );
		LANGUAGE_CN.AddText( ID_AUTO_SCORE_0 , "分数:" );
		LANGUAGE_CN.AddText( ID_AUTO_MY_0 , "我的最高分数:" );
		LANGUAGE_CN.AddText( ID_AUTO_GOLD_0 , "成就任务获取的额外初始金钱:" );
		LANGUAGE_CN.AddText( ID_AUTO___2 , "+10%of最高分数获取的额外初始金钱:" );
		LANGUAGE_CN.AddText( ID_AUTO_TOTAL_0 , "初始金钱:" );
		LANGUAGE_CN.AddText( ID_AUTO___3 , "+购买的初始金钱:" );
		LANGUAGE_CN.AddText( ID_AUTO_OPTIONS_0 , "选项" );
		LANGUAGE_CN.AddText( ID_AUTO_LANGUAGE_0 , "语言" );
		LANGUAGE_CN.AddText( ID_AUTO_BOSS_0 , "Boss:" );
		LANGUAGE_CN.AddText( ID_AUTO_SPEED_2 , "SPEEDPLUS" );
		LANGUAGE_CN.AddText( ID_AUTO_BUY_1 , "购买" );
		LANGUAGE_CN.AddText( ID_AUTO_SELL_0 , "售卖" );
		LANGUAGE_CN.AddText( ID_AUTO_BACK_0 , "返回" );
		LANGUAGE_CN.AddText( ID_AUTO___4 , "+" );
		LANGUAGE_CN.AddText( ID_AUTO_EXTRA_0 , "更多金钱" );
		LANGUAGE_CN.AddText( ID_AUTO_SHOP_0 , "商店" );
		LANGUAGE_CN.AddText( ID_AUTO_INVENTORY_0 , "船舱" );
		LANGUAGE_CN.AddText( ID_AUTO_MAIN_0 , "主菜单" );
		LANGUAGE_CN.AddText( ID_AUTO_OK_0 , "确定" );
		LANGUAGE_CN.AddText( ID_AUTO_NO_0 , "否" );
		LANGUAGE_CN.AddText( ID_AUTO_YES_0 , "是" );
		LANGUAGE_CN.AddText( ID_AUTO_RETRY_0 , "再来挑战" );
		LANGUAGE_CN.AddText( ID_AUTO_SUBMIT_0 , "提交" );
		LANGUAGE_CN.AddText( ID_AUTO_SUBMIT_1 , "提交" );
		LANGUAGE_CN.AddText( ID_AUTO_SPONSOR_0 , "赞助商的网站" );
		LANGUAGE_CN.AddText( ID_AUTO_HIGHSCORES_0 , "高分榜" );
		LANGUAGE_CN.AddText( ID_AUTO_ERASE_0 , "全部清除" );
		LANGUAGE_CN.AddText( ID_AUTO_MORE_0 , "更多游戏" );
		LANGUAGE_CN.AddText( ID_AUTO_CREDITS_0 , "关于游戏" );
		LANGUAGE_CN.AddText( ID_AUTO_HOST_0 , "游戏合作" );
		LANGUAGE_CN.AddText( ID_AUTO_CONTINUE_0 , "继续" );
		LANGUAGE_CN.AddText( ID_AUTO_MEDALS_0 , "成就任务" );
		LANGUAGE_CN.AddText( ID_AUTO_START_0 , "开始游戏" );
		LANGUAGE_CN.AddText( ID_AUTO_SPEAD_0 , "SPEad+" );
		LANGUAGE_CN.AddText( ID_AUTO_WEAPON_2 , "射速+" );
		LANGUAGE_CN.AddText( ID_AUTO_DAMAGE_0 , "威力+" );
		LANGUAGE_CN.AddText( ID_AUTO_DRAG_1 , "拖到这里卖" );
		LANGUAGE_CN.AddText( ID_AUTO_NEXT__0 , "Boss登场:" );
		LANGUAGE_CN.AddText( ID_AUTO_HP__0 , "血:" );
		LANGUAGE_CN.AddText( ID_AUTO_MUSIC_0 , "音乐" );
		LANGUAGE_CN.AddText( ID_AUTO_QUALITY_0 , "操作" );
		LANGUAGE_CN.AddText( ID_AUTO_SFX_0 , "音效" );
		LANGUAGE_CN.AddText( ID_AUTO_ACHIEVEMENT_0 , "成就解锁了!" );
		LANGUAGE_CN.AddText( ID_AUTO_SA_0 , "SA" );
		LANGUAGE_CN.AddText( ID_AUTO_GAMES_0 , "游戏" );
		LANGUAGE_CN.AddText( ID_AUTO_YOU_1 , "你得到了新的战船!" );
		LANGUAGE_CN.AddText( ID_AUTO_YOU_2 , "现在你可以带更多装备了，还有+1生命!" );
		LANGUAGE_CN.AddText( ID_AUTO_CONTROL_0 , "用鼠标控制战船移动" );
		LANGUAGE_CN.AddText( ID_AUTO_ALWAYS_0 , "战船会自动瞄准和攻击最近的敌人" );
		LANGUAGE_CN.AddText( ID_AUTO_STEP_0 , "1.移动:" );
		LANGUAGE_CN.AddText( ID_AUTO_STEP_1 , "2.攻击:" );
		LANGUAGE_CN.AddText( ID_AUTO_STEP_2 , "3.升级装备:" );
		LANGUAGE_CN.AddText( ID_AUTO_AWESOME_0 , "真棒!你可以的!" );
		LANGUAGE_CN.AddText( ID_AUTO_YOU_LL_0 , "你这下惹来了无尽的海盗船，一起来围攻你呢，这回看你能支持多久吧!" );
		LANGUAGE_CN.AddText( ID_AUTO_JOIN_0 , "加入我们" );
		LANGUAGE_CN.AddText( ID_AUTO_GAME_1 , "Gamedesigned,programmed,hunted,tamed,crushedandeatenby(真的会有人读这个吗?)" );
		LANGUAGE_CN.AddText( ID_AUTO_SIMON_0 , "AlexMorela.k.aAlexm" );
		LANGUAGE_CN.AddText( ID_AUTO_SPONSOR_1 , "赞助商" );
		LANGUAGE_CN.AddText( ID_AUTO_MUSIC_1 , "音乐制作" );
		LANGUAGE_CN.AddText( ID_AUTO_WE_0 , "WeArePirates:SamRivet\nCaribbeanPirates:SamRivet\nSkiesofFires:ChrisDalton\nRageofthebeast:ChrisDalton\nAlllicensesfromshockwave-sound." );
		LANGUAGE_CN.AddText( ID_AUTO_SPECIAL_0 , "特殊鸣谢" );
		LANGUAGE_CN.AddText( ID_AUTO_ELDEMEX_0 , "HarborlightGames." );
		LANGUAGE_CN.AddText( ID_AUTO_PRODUCED_0 , "Producedby:" );
		LANGUAGE_CN.AddText( ID_AUTO_PAUSE_0 , "暂停!" );
		LANGUAGE_CN.AddText( ID_AUTO_WHERE_1 , "你去哪儿了?!" );
		LANGUAGE_CN.AddText( ID_AUTO__CLICK_0 , "(点击游戏里任意地方继续)" );
		LANGUAGE_CN.AddText( ID_AUTO_LOW , "低" );
		LANGUAGE_CN.AddText( ID_AUTO_HIGH , "高" );
		// ID_AUTO_GETMORE_0 and ID_AUTO_PROGRESS_0 are registered later here than in the other
		// blocks; the key, not the position of the call, decides which text belongs to it.
		LANGUAGE_CN.AddText( ID_AUTO_GETMORE_0 , "获得更多" );
		LANGUAGE_CN.AddText( ID_AUTO_PROGRESS_0 , "进度:" );
		// Level and rank entries follow; in this block the rank keys are registered in numeric
		// order 1 to 10.
		LANGUAGE_CN.AddText( ID_AUTO_LEVEL_0 , "等级" );
		LANGUAGE_CN.AddText( ID_AUTO_SHIP_LEVEL , "战船的等级" );
		LANGUAGE_CN.AddText( ID_AUTO_LEVEL_UP_0 , "升级了!" );
		LANGUAGE_CN.AddText( ID_AUTO_YOU_ARE_NOW_0 , "恭喜啦:" );
		LANGUAGE_CN.AddText( ID_AUTO_RANK_BONUS , "+$[x] 初始金钱!" );
		// These are the Chinese texts behind GetIdFromRank's results; GetIdFromRank(10) returns
		// ID_AUTO_RANK_10, the key on the last rank line of this run.
		LANGUAGE_CN.AddText( ID_AUTO_RANK_1 , "渔夫" );
		LANGUAGE_CN.AddText( ID_AUTO_RANK_2 , "水手" );
		LANGUAGE_CN.AddText( ID_AUTO_RANK_3 , "船长" );
		LANGUAGE_CN.AddText( ID_AUTO_RANK_4 , "少尉" );
		LANGUAGE_CN.AddText( ID_AUTO_RANK_5 , "上校" );
		LANGUAGE_CN.AddText( ID_AUTO_RANK_6 , "中将" );
		LANGUAGE_CN.AddText( ID_AUTO_RANK_7 , "大将" );
		LANGUAGE_CN.AddText( ID_AUTO_RANK_8 , "元帅" );
		LANGUAGE_CN.AddText( ID_AUTO_RANK_9 , "大海贼" );
		LANGUAGE_CN.AddText( ID_AUTO_RANK_10 , "海贼王" );
		LANGUAGE_CN.AddText( ID_MEDAL_BONUS , "成就加成" );
		LANGUAGE_CN.AddText( ID_RANK_BONUS , "等级加成" );
		LANGUAGE_CN.AddText( ID_AUTO_CONTROL_TITLE_0 , "选择你的操作方式" );
		LANGUAGE_CN.AddText( ID_AUTO_TOUCH_0 , "触屏" );
		LANGUAGE_CN.AddText( ID_AUTO_ACCELEROMETER_0 , "倾斜" );
		LANGUAGE_CN.AddText( ID_AUTO_JOYSTICK_0 , "操纵杆" );
		LANGUAGE_CN.AddText( ID_AUTO_CALIBRATE_0 , "校准" );
		LANGUAGE_CN.AddText( ID_AUTO_REVIEW_0 , "给游戏打分" );
		LANGUAGE_CN.AddText( ID_AUTO_REVIEW_PROMO_0 , "喜欢这个游戏并评分就能获得 +$100 初始金钱!" );
		LANGUAGE_CN.AddText( ID_AUTO_MORE_GAMES_BY_ELDEMEXSTUDIO_0 , "美女棒球也很好玩!" );
		LANGUAGE_CN.AddText( ID_AUTO_NETWORK_0 , "游戏社区" );
		// Stored as Latin text, the same as in English and French.
		LANGUAGE_CN.AddText( ID_AUTO_LEVEL_1 , "Level 1" );
		LANGUAGE_CN.AddText( ID_AUTO_COMING_SOON , "即将推出!" );
		LANGUAGE_CN.AddText( ID_AUTO_SELECT_A_LEVEL , "选择级别" );
		LANGUAGE_CN.AddText( ID_AUTO_OFF_0 , "关闭" );
		LANGUAGE_CN.AddText( ID_AUTO_ON_0 , "开启" );
		LANGUAGE_CN.AddText( ID_INAPP_SUCCESS , "交易完成!" );
		LANGUAGE_CN.AddText( ID_INAPP_FAILED , "我们无法完成您的交易, 你连接到互联网了吗? " );
		// The last calls of AddText. ID_NEW_TEXT1 and ID_NEW_TEXT2 are also the last int keys
		// declared, so they hold the latest values this class takes from
		// TextFactory.GetNextTextId().
		LANGUAGE_CN.AddText( ID_NEW_TEXT1 , "更多游戏" );
		LANGUAGE_CN.AddText( ID_NEW_TEXT2 , "官方微博" );
	}
	/// <summary>
	/// Maps a rank number to the key of its rank name with a switch: 1 to 10 return ID_AUTO_RANK_1
	/// to ID_AUTO_RANK_10 one for one, and any other value, such as 0, a negative number or 11,
	/// returns ID_AUTO_RANK_1. For example GetIdFromRank(9) returns ID_AUTO_RANK_9, registered as
	/// Dreadful Pirate in English, while GetIdFromRank(15) returns the same key as
	/// GetIdFromRank(1). The result is a key, not text. Adding an eleventh rank needs a new field,
	/// an AddText entry in every language and a new case here.
	/// </summary>
	public static int GetIdFromRank(int lvl){
		switch( lvl ){
		case 1:
			return SK_TextFactory.ID_AUTO_RANK_1;
		case 2:
			return SK_TextFactory.ID_AUTO_RANK_2;
		case 3:
			return SK_TextFactory.ID_AUTO_RANK_3;
		case 4:
			return SK_TextFactory.ID_AUTO_RANK_4;
		case 5:
			return SK_TextFactory.ID_AUTO_RANK_5;
		case 6:
			return SK_TextFactory.ID_AUTO_RANK_6;
		case 7:
			return SK_TextFactory.ID_AUTO_RANK_7;
		case 8:
			return SK_TextFactory.ID_AUTO_RANK_8;
		case 9:
			return SK_TextFactory.ID_AUTO_RANK_9;
		case 10:
			return SK_TextFactory.ID_AUTO_RANK_10;
		// Out-of-range input falls back to the first rank instead of throwing, so 0 and 11 both
		// yield the key for rank 1.
		default:
			return SK_TextFactory.ID_AUTO_RANK_1;
		}
	}
	
	

	/// <summary>
	/// Every key below follows one pattern: a public static int set by one call to
	/// TextFactory.GetNextTextId() at type initialization. C# runs static field initializers in
	/// declaration order, so the calls happen from top to bottom, and inserting or moving a field
	/// shifts which call every later field gets. The fields are not readonly, so any code can
	/// reassign a key, and AddText reads whatever value each field holds when it runs. The
	/// attribute marks each field as excluded from serialization of this Serializable class.
	/// </summary>
	[System.NonSerialized]
	public static int ID_BONUS = TextFactory.GetNextTextId();
	
	[System.NonSerialized]
	public static int ID_MSG = TextFactory.GetNextTextId();
	
	[System.NonSerialized]
	public static int ID_CASH = TextFactory.GetNextTextId();
	
	[System.NonSerialized]
	public static int ID_COST = TextFactory.GetNextTextId();
	
	[System.NonSerialized]
	public static int ID_MAXED = TextFactory.GetNextTextId();
	
	[System.NonSerialized]
	public static int ID_POINTS = TextFactory.GetNextTextId();
	
	[System.NonSerialized]
	public static int ID_WEAPON = TextFactory.GetNextTextId();
	
	[System.NonSerialized]
	public static int ID_DEFENSE = TextFactory.GetNextTextId();
	
	[System.NonSerialized]
	public static int ID_SPEED = TextFactory.GetNextTextId();
	
	[System.NonSerialized]
	public static int ID_LOOT = TextFactory.GetNextTextId();
	
	[System.NonSerialized]
	public static int ID_MAGNET = TextFactory.GetNextTextId();
	
	[System.NonSerialized]
	public static int ID_ALL = TextFactory.GetNextTextId();
	
	
	/// <summary>
	/// The three quote keys are declared together and before ALL_DUMMY_QUOTE, which reads their
	/// values.
	/// </summary>
	[System.NonSerialized]
	public static int ID_QUOTE_1 = TextFactory.GetNextTextId();
	
	[System.NonSerialized]
	public static int ID_QUOTE_2 = TextFactory.GetNextTextId();
	
	[System.NonSerialized]
	public static int ID_QUOTE_3 = TextFactory.GetNextTextId();
	
	[System.NonSerialized]
	public static int ID_STARTING_POINTS = TextFactory.GetNextTextId();
	
	[System.NonSerialized]
	public static int ID_QUESTION_ERASE_ALL = TextFactory.GetNextTextId();
	
	[System.NonSerialized]
	public static int ID_QUESTION_QUIT = TextFactory.GetNextTextId();
	
	[System.NonSerialized]
	public static int ID_QUESTION_NOT_ENOUGH_MONEY = TextFactory.GetNextTextId();
	
	[System.NonSerialized]
	public static int ID_QUESTION_NOT_ENOUGH_PLACE = TextFactory.GetNextTextId();
	
	[System.NonSerialized]
	public static int ID_QUESTION_INVENTORY_FULL = TextFactory.GetNextTextId();
	
	[System.NonSerialized]
	public static int ID_ROLL_OVER_ACH = TextFactory.GetNextTextId();
	
	[System.NonSerialized]
	public static int ID_ACH = TextFactory.GetNextTextId();
	
	
	/// <summary>
	/// Trophy description keys 1 to 24 are declared consecutively, so they take 24 successive calls
	/// to TextFactory.GetNextTextId() in numeric order.
	/// </summary>
	[System.NonSerialized]
	public static int ID_TROPHY_DESC_1 = TextFactory.GetNextTextId();
	[System.NonSerialized]
	public static int ID_TROPHY_DESC_2 = TextFactory.GetNextTextId();
	[System.NonSerialized]
	public static int ID_TROPHY_DESC_3 = TextFactory.GetNextTextId();
	[System.NonSerialized]
	public static int ID_TROPHY_DESC_4 = TextFactory.GetNextTextId();
	[System.NonSerialized]
	public static int ID_TROPHY_DESC_5 = TextFactory.GetNextTextId();
	[System.NonSerialized]
	public static int ID_TROPHY_DESC_6 = TextFactory.GetNextTextId();
	[System.NonSerialized]
	public static int ID_TROPHY_DESC_7 = TextFactory.GetNextTextId();
	[System.NonSerialized]
	public static int ID_TROPHY_DESC_8 = TextFactory.GetNextTextId();
	[System.NonSerialized]
	public static int ID_TROPHY_DESC_9 = TextFactory.GetNextTextId();
	[System.NonSerialized]
	public static int ID_TROPHY_DESC_10 = TextFactory.GetNextTextId();
	[System.NonSerialized]
	public static int ID_TROPHY_DESC_11 = TextFactory.GetNextTextId();
	[System.NonSerialized]
	public static int ID_TROPHY_DESC_12 = TextFactory.GetNextTextId();
	[System.NonSerialized]
	public static int ID_TROPHY_DESC_13 = TextFactory.GetNextTextId();
	[System.NonSerialized]
	public static int ID_TROPHY_DESC_14 = TextFactory.GetNextTextId();
	[System.NonSerialized]
	public static int ID_TROPHY_DESC_15 = TextFactory.GetNextTextId();
	[System.NonSerialized]
	public static int ID_TROPHY_DESC_16 = TextFactory.GetNextTextId();
	[System.NonSerialized]
	public static int ID_TROPHY_DESC_17 = TextFactory.GetNextTextId();
	[System.NonSerialized]
	public static int ID_TROPHY_DESC_18 = TextFactory.GetNextTextId();
	[System.NonSerialized]
	public static int ID_TROPHY_DESC_19 = TextFactory.GetNextTextId();
	[System.NonSerialized]
	public static int ID_TROPHY_DESC_20 = TextFactory.GetNextTextId();
	[System.NonSerialized]
	public static int ID_TROPHY_DESC_21 = TextFactory.GetNextTextId();
	[System.NonSerialized]
	public static int ID_TROPHY_DESC_22 = TextFactory.GetNextTextId();
	[System.NonSerialized]
	public static int ID_TROPHY_DESC_23 = TextFactory.GetNextTextId();
	[System.NonSerialized]
	public static int ID_TROPHY_DESC_24 = TextFactory.GetNextTextId();
	
	
	[System.NonSerialized]
	public static int ID_GAME_COMPLETED = TextFactory.GetNextTextId();
	
	/// <summary>
	/// ID_AUTO_ keys begin here. Their declaration order differs from the order in which the
	/// Chinese block registers them, which does not affect their values since the keys are fixed
	/// here.
	/// </summary>
	[System.NonSerialized]
	public static int ID_AUTO___0 = TextFactory.GetNextTextId();
	
	[System.NonSerialized]
	public static int ID_AUTO_WEAPON_0 = TextFactory.GetNextTextId();
	
	[System.NonSerialized]
	public static int ID_AUTO_SPEED_0 = TextFactory.GetNextTextId();
	
	[System.NonSerialized]
	public static int ID_AUTO_LOOT_0 = TextFactory.GetNextTextId();
	
	[System.NonSerialized]
	public static int ID_AUTO_MAGNET_0 = TextFactory.GetNextTextId();
	
	[System.NonSerialized]
	public static int ID_AUTO_DEFENSE_0 = TextFactory.GetNextTextId();
	
	[System.NonSerialized]
	public static int ID_AUTO___1 = TextFactory.GetNextTextId();
	
	[System.NonSerialized]
	public static int ID_AUTO_BUY_0 = TextFactory.GetNextTextId();
	
	[System.NonSerialized]
	public static int ID_AUTO_DRAG_0 = TextFactory.GetNextTextId();
	
	[System.NonSerialized]
	public static int ID_AUTO_EQUIP_0 = TextFactory.GetNextTextId();
	
	[System.NonSerialized]
	public static int ID_AUTO_NEW_0 = TextFactory.GetNextTextId();
	
	[System.NonSerialized]
	public static int ID_AUTO_HEY_0 = TextFactory.GetNextTextId();
	
	[System.NonSerialized]
	public static int ID_AUTO_WHERE_0 = TextFactory.GetNextTextId();
	
	[System.NonSerialized]
	public static int ID_AUTO_GET_0 = TextFactory.GetNextTextId();
	
	[System.NonSerialized]
	public static int ID_AUTO_AIGHT_0 = TextFactory.GetNextTextId();
	
	[System.NonSerialized]
	public static int ID_AUTO_THOSE_0 = TextFactory.GetNextTextId();
	
	[System.NonSerialized]
	public static int ID_AUTO_YOU_0 = TextFactory.GetNextTextId();
	
	[System.NonSerialized]
	public static int ID_AUTO_GET_1 = TextFactory.GetNextTextId();
	
	[System.NonSerialized]
	public static int ID_AUTO_WARNING_0 = TextFactory.GetNextTextId();
	
	[System.NonSerialized]
	public static int ID_AUTO_FINAL_0 = TextFactory.GetNextTextId();
	
	[System.NonSerialized]
	public static int ID_AUTO_SPEED_1 = TextFactory.GetNextTextId();
	
	[System.NonSerialized]
	public static int ID_AUTO_DEFENSE_1 = TextFactory.GetNextTextId();
	
	[System.NonSerialized]
	public static int ID_AUTO_GIVES_0 = TextFactory.GetNextTextId();
	
	[System.NonSerialized]
	public static int ID_AUTO_UPGRADE_0 = TextFactory.GetNextTextId();
	
	[System.NonSerialized]
	public static int ID_AUTO_EQUIPPED_0 = TextFactory.GetNextTextId();
	
	[System.NonSerialized]
	public static int ID_AUTO_WEAPON_1 = TextFactory.GetNextTextId();
	
	[System.NonSerialized]
	public static int ID_AUTO_FIRE_0 = TextFactory.GetNextTextId();
	
	[System.NonSerialized]
	public static int ID_AUTO_UPGRADE_1 = TextFactory.GetNextTextId();
	
	[System.NonSerialized]
	public static int ID_AUTO_UPGRADE_2 = TextFactory.GetNextTextId();
	
	[System.NonSerialized]
	public static int ID_AUTO_MAGNETS_0 = TextFactory.GetNextTextId();
	
	[System.NonSerialized]
	public static int ID_AUTO_LOOT_1 = TextFactory.GetNextTextId();
	
	[System.NonSerialized]
	public static int ID_AUTO_GIVE_0 = TextFactory.GetNextTextId();
	
	[System.NonSerialized]
	public static int ID_AUTO_ATTRACT_0 = TextFactory.GetNextTextId();
	
	[System.NonSerialized]
	public static int ID_AUTO_SHIP_0 = TextFactory.GetNextTextId();
	
	[System.NonSerialized]
	public static int ID_AUTO_UPGRADE_3 = TextFactory.GetNextTextId();
	
	[System.NonSerialized]
	public static int ID_AUTO_EACH_0 = TextFactory.GetNextTextId();
	
	/// <summary>
	/// Gold-pack label keys; the names with runs of underscores are used as they stand, and each
	/// holds one price label.
	/// </summary>
	[System.NonSerialized]
	public static int ID_AUTO_______200 = TextFactory.GetNextTextId();
	
	[System.NonSerialized]
	public static int ID_AUTO_______0 = TextFactory.GetNextTextId();
	
	[System.NonSerialized]
	public static int ID_AUTO_________0 = TextFactory.GetNextTextId();
	
	[System.NonSerialized]
	public static int ID_AUTO_________1 = TextFactory.GetNextTextId();
	
	[System.NonSerialized]
	public static int ID_AUTO_________5000 = TextFactory.GetNextTextId();
	
	[System.NonSerialized]
	public static int ID_AUTO__BEST_0 = TextFactory.GetNextTextId();
	
	[System.NonSerialized]
	public static int ID_AUTO_PRESS_0 = TextFactory.GetNextTextId();
	
	[System.NonSerialized]
	public static int ID_AUTO_GET_2 = TextFactory.GetNextTextId();
	
	[System.NonSerialized]
	public static int ID_AUTO_ACHIEVEMENTS_0 = TextFactory.GetNextTextId();
	
	[System.NonSerialized]
	public static int ID_AUTO_SHIP_S_0 = TextFactory.GetNextTextId();
	
	[System.NonSerialized]
	public static int ID_AUTO_GAME_0 = TextFactory.GetNextTextId();
	
	[System.NonSerialized]
	public static int ID_AUTO_SCORE_0 = TextFactory.GetNextTextId();
	
	[System.NonSerialized]
	public static int ID_AUTO_MY_0 = TextFactory.GetNextTextId();
	
	[System.NonSerialized]
	public static int ID_AUTO_GOLD_0 = TextFactory.GetNextTextId();
	
	[System.NonSerialized]
	public static int ID_AUTO___2 = TextFactory.GetNextTextId();
	
	[System.NonSerialized]
	public static int ID_AUTO_TOTAL_0 = TextFactory.GetNextTextId();
	
	[System.NonSerialized]
	public static int ID_AUTO___3 = TextFactory.GetNextTextId();
	
	[System.NonSerialized]
	public static int ID_AUTO_OPTIONS_0 = TextFactory.GetNextTextId();
	
	[System.NonSerialized]
	public static int ID_AUTO_LANGUAGE_0 = TextFactory.GetNextTextId();
	
	[System.NonSerialized]
	public static int ID_AUTO_BOSS_0 = TextFactory.GetNextTextId();
	
	[System.NonSerialized]
	public static int ID_AUTO_SPEED_2 = TextFactory.GetNextTextId();
	
	[System.NonSerialized]
	public static int ID_AUTO_BUY_1 = TextFactory.GetNextTextId();
	
	[System.NonSerialized]
	public static int ID_AUTO_SELL_0 = TextFactory.GetNextTextId();
	
	[System.NonSerialized]
	public static int ID_AUTO_BACK_0 = TextFactory.GetNextTextId();
	
	[System.NonSerialized]
	public static int ID_AUTO___4 = TextFactory.GetNextTextId();
	
	[System.NonSerialized]
	public static int ID_AUTO_EXTRA_0 = TextFactory.GetNextTextId();
	
	[System.NonSerialized]
	public static int ID_AUTO_SHOP_0 = TextFactory.GetNextTextId();
	
	[System.NonSerialized]
	public static int ID_AUTO_INVENTORY_0 = TextFactory.GetNextTextId();
	
	[System.NonSerialized]
	public static int ID_AUTO_MAIN_0 = TextFactory.GetNextTextId();
	
	[System.NonSerialized]
	public static int ID_AUTO_OK_0 = TextFactory.GetNextTextId();
	
	[System.NonSerialized]
	public static int ID_AUTO_NO_0 = TextFactory.GetNextTextId();
	
	[System.NonSerialized]
	public static int ID_AUTO_YES_0 = TextFactory.GetNextTextId();
	
	[System.NonSerialized]
	public static int ID_AUTO_RETRY_0 = TextFactory.GetNextTextId();
	
	[System.NonSerialized]
	public static int ID_AUTO_SUBMIT_0 = TextFactory.GetNextTextId();
	
	[System.NonSerialized]
	public static int ID_AUTO_SUBMIT_1 = TextFactory.GetNextTextId();
	
	[System.NonSerialized]
	public static int ID_AUTO_SPONSOR_0 = TextFactory.GetNextTextId();
	
	[System.NonSerialized]
	public static int ID_AUTO_HIGHSCORES_0 = TextFactory.GetNextTextId();
	
	[System.NonSerialized]
	public static int ID_AUTO_ERASE_0 = TextFactory.GetNextTextId();
	
	[System.NonSerialized]
	public static int ID_AUTO_MORE_0 = TextFactory.GetNextTextId();
	
	[System.NonSerialized]
	public static int ID_AUTO_CREDITS_0 = TextFactory.GetNextTextId();
	
	[System.NonSerialized]
	public static int ID_AUTO_HOST_0 = TextFactory.GetNextTextId();
	
	[System.NonSerialized]
	public static int ID_AUTO_CONTINUE_0 = TextFactory.GetNextTextId();
	
	[System.NonSerialized]
	public static int ID_AUTO_MEDALS_0 = TextFactory.GetNextTextId();
	
	[System.NonSerialized]
	public static int ID_AUTO_START_0 = TextFactory.GetNextTextId();
	
	[System.NonSerialized]
	public static int ID_AUTO_SPEAD_0 = TextFactory.GetNextTextId();
	
	[System.NonSerialized]
	public static int ID_AUTO_WEAPON_2 = TextFactory.GetNextTextId();
	
	[System.NonSerialized]
	public static int ID_AUTO_DAMAGE_0 = TextFactory.GetNextTextId();
	
	[System.NonSerialized]
	public static int ID_AUTO_DRAG_1 = TextFactory.GetNextTextId();
	
	[System.NonSerialized]
	public static int ID_AUTO_NEXT__0 = TextFactory.GetNextTextId();
	
	[System.NonSerialized]
	public static int ID_AUTO_HP__0 = TextFactory.GetNextTextId();
	
	[System.NonSerialized]
	public static int ID_AUTO_MUSIC_0 = TextFactory.GetNextTextId();
	
	[System.NonSerialized]
	public static int ID_AUTO_QUALITY_0 = TextFactory.GetNextTextId();
	
	[System.NonSerialized]
	public static int ID_AUTO_SFX_0 = TextFactory.GetNextTextId();
	
	[System.NonSerialized]
	public static int ID_AUTO_ACHIEVEMENT_0 = TextFactory.GetNextTextId();
	
	[System.NonSerialized]
	public static int ID_AUTO_SA_0 = TextFactory.GetNextTextId();
	
	[System.NonSerialized]
	public static int ID_AUTO_GAMES_0 = TextFactory.GetNextTextId();
	
	[System.NonSerialized]
	public static int ID_AUTO_YOU_1 = TextFactory.GetNextTextId();
	
	[System.NonSerialized]
	public static int ID_AUTO_YOU_2 = TextFactory.GetNextTextId();
	
	[System.NonSerialized]
	public static int ID_AUTO_CONTROL_0 = TextFactory.GetNextTextId();
	
	[System.NonSerialized]
	public static int ID_AUTO_ALWAYS_0 = TextFactory.GetNextTextId();
	
	[System.NonSerialized]
	public static int ID_AUTO_STEP_0 = TextFactory.GetNextTextId();
	
	[System.NonSerialized]
	public static int ID_AUTO_STEP_1 = TextFactory.GetNextTextId();
	
	[System.NonSerialized]
	public static int ID_AUTO_STEP_2 = TextFactory.GetNextTextId();
	
	[System.NonSerialized]
	public static int ID_AUTO_AWESOME_0 = TextFactory.GetNextTextId();
	
	[System.NonSerialized]
	public static int ID_AUTO_YOU_LL_0 = TextFactory.GetNextTextId();
	
	[System.NonSerialized]
	public static int ID_AUTO_JOIN_0 = TextFactory.GetNextTextId();
	
	[System.NonSerialized]
	public static int ID_AUTO_GAME_1 = TextFactory.GetNextTextId();
	
	[System.NonSerialized]
	public static int ID_AUTO_SIMON_0 = TextFactory.GetNextTextId();
	
	[System.NonSerialized]
	public static int ID_AUTO_SPONSOR_1 = TextFactory.GetNextTextId();
	
	[System.NonSerialized]
	public static int ID_AUTO_MUSIC_1 = TextFactory.GetNextTextId();
	
	[System.NonSerialized]
	public static int ID_AUTO_WE_0 = TextFactory.GetNextTextId();
	
	[System.NonSerialized]
	public static int ID_AUTO_SPECIAL_0 = TextFactory.GetNextTextId();
	
	[System.NonSerialized]
	public static int ID_AUTO_ELDEMEX_0 = TextFactory.GetNextTextId();
	
	[System.NonSerialized]
	public static int ID_AUTO_PRODUCED_0 = TextFactory.GetNextTextId();
	
	[System.NonSerialized]
	public static int ID_AUTO_PAUSE_0 = TextFactory.GetNextTextId();
	
	[System.NonSerialized]
	public static int ID_AUTO_WHERE_1 = TextFactory.GetNextTextId();
	
	[System.NonSerialized]
	public static int ID_AUTO__CLICK_0 = TextFactory.GetNextTextId();
	
	[System.NonSerialized]
	public static int ID_AUTO_LOW = TextFactory.GetNextTextId();
	
	[System.NonSerialized]
	public static int ID_AUTO_HIGH = TextFactory.GetNextTextId();
	
	/// <summary>
	/// From ID_AUTO_GETMORE_0 onward the keys are declared after the rest of the ID_AUTO_ keys, so
	/// they take later values from TextFactory.GetNextTextId() even though several of their texts
	/// appear early in the English block.
	/// </summary>
	[System.NonSerialized]
	public static int ID_AUTO_GETMORE_0 = TextFactory.GetNextTextId();
	
	[System.NonSerialized]
	public static int ID_AUTO_PROGRESS_0 = TextFactory.GetNextTextId();
	
	[System.NonSerialized]
	public static int ID_AUTO_SHIP_LEVEL = TextFactory.GetNextTextId();
	
	[System.NonSerialized]
	public static int ID_AUTO_LEVEL_UP_0 = TextFactory.GetNextTextId();
	
	[System.NonSerialized]
	public static int ID_AUTO_YOU_ARE_NOW_0 = TextFactory.GetNextTextId();
	
	[System.NonSerialized]
	public static int ID_AUTO_RANK_BONUS = TextFactory.GetNextTextId();
	
	/// <summary>
	/// ID_AUTO_RANK_1 to ID_AUTO_RANK_10 are the keys GetIdFromRank returns; renaming or removing
	/// one breaks its case there at compile time.
	/// </summary>
	[System.NonSerialized]
	public static int ID_AUTO_RANK_1 = TextFactory.GetNextTextId();
	
	[System.NonSerialized]
	public static int ID_AUTO_RANK_2 = TextFactory.GetNextTextId();
	
	[System.NonSerialized]
	public static int ID_AUTO_RANK_3 = TextFactory.GetNextTextId();
	
	[System.NonSerialized]
	public static int ID_AUTO_RANK_4 = TextFactory.GetNextTextId();
	
	[System.NonSerialized]
	public static int ID_AUTO_RANK_5 = TextFactory.GetNextTextId();
	
	[System.NonSerialized]
	public static int ID_AUTO_RANK_6 = TextFactory.GetNextTextId();
	
	[System.NonSerialized]
	public static int ID_AUTO_RANK_7 = TextFactory.GetNextTextId();
	
	[System.NonSerialized]
	public static int ID_AUTO_RANK_8 = TextFactory.GetNextTextId();
	
	[System.NonSerialized]
	public static int ID_AUTO_RANK_9 = TextFactory.GetNextTextId();
	
	[System.NonSerialized]
	public static int ID_AUTO_RANK_10 = TextFactory.GetNextTextId();
	
	[System.NonSerialized]
	public static int ID_MEDAL_BONUS = TextFactory.GetNextTextId();
	
	[System.NonSerialized]
	public static int ID_RANK_BONUS = TextFactory.GetNextTextId();
	
	/// <summary>
	/// The control-choice keys are declared after the rank and bonus keys, so their values come
	/// later in the sequence of calls.
	/// </summary>
	[System.NonSerialized]
	public static int ID_AUTO_CONTROL_TITLE_0 = TextFactory.GetNextTextId();
	
	[System.NonSerialized]
	public static int ID_AUTO_TOUCH_0 = TextFactory.GetNextTextId();
	
	[System.NonSerialized]
	public static int ID_AUTO_ACCELEROMETER_0 = TextFactory.GetNextTextId();
	
	[System.NonSerialized]
	public static int ID_AUTO_JOYSTICK_0 = TextFactory.GetNextTextId();
	
	[System.NonSerialized]
	public static int ID_AUTO_CALIBRATE_0 = TextFactory.GetNextTextId();
	
	[System.NonSerialized]
	public static int ID_AUTO_REVIEW_0 = TextFactory.GetNextTextId();
	
	[System.NonSerialized]
	public static int ID_AUTO_REVIEW_PROMO_0 = TextFactory.GetNextTextId();
	
	[System.NonSerialized]
	public static int ID_AUTO_MORE_GAMES_BY_ELDEMEXSTUDIO_0 = TextFactory.GetNextTextId();
	
	[System.NonSerialized]
	public static int ID_AUTO_NETWORK_0 = TextFactory.GetNextTextId();
	
	[System.NonSerialized]
	public static int ID_AUTO_LEVEL_0 = TextFactory.GetNextTextId();
	
	[System.NonSerialized]
	public static int ID_AUTO_NEW_HIGHSCORE_0 = TextFactory.GetNextTextId();
	
	[System.NonSerialized]
	public static int ID_AUTO_LEVEL_1 = TextFactory.GetNextTextId();
	
	[System.NonSerialized]
	public static int ID_AUTO_COMING_SOON = TextFactory.GetNextTextId();
	
	[System.NonSerialized]
	public static int ID_AUTO_SELECT_A_LEVEL = TextFactory.GetNextTextId();
	
	[System.NonSerialized]
	public static int ID_AUTO_OFF_0 = TextFactory.GetNextTextId();
	
	[System.NonSerialized]
	public static int ID_AUTO_ON_0 = TextFactory.GetNextTextId();
	
	[System.NonSerialized]
	public static int ID_INAPP_SUCCESS = TextFactory.GetNextTextId();
	
	[System.NonSerialized]
	public static int ID_INAPP_FAILED = TextFactory.GetNextTextId();
	
	/// <summary>
	/// ID_NEW_TEXT1 and ID_NEW_TEXT2 are the last int keys declared, just before the array that
	/// reads the quote keys.
	/// </summary>
	[System.NonSerialized]
	public static int ID_NEW_TEXT1 = TextFactory.GetNextTextId();
	
	[System.NonSerialized]
	public static int ID_NEW_TEXT2 = TextFactory.GetNextTextId();
	
	/// <summary>
	/// Holds the three quote keys as a UnityScript.Lang.Array built once at type initialization. It
	/// must stay below ID_QUOTE_1 to ID_QUOTE_3: static initializers run in declaration order, so
	/// placed above them it would capture their default value 0 instead of their keys. The array
	/// receives the int values themselves, so reassigning a quote field later leaves its contents
	/// unchanged. It is static and not readonly, so any caller can change its entries or replace
	/// it.
	/// </summary>
	[System.NonSerialized]
	public static UnityScript.Lang.Array ALL_DUMMY_QUOTE = new UnityScript.Lang.Array(ID_QUOTE_1, ID_QUOTE_2, ID_QUOTE_3);
}
