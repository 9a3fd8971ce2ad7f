/*
 * The scenes that the scripts load, built in code: each field that the scripts use is wired as
 * the engine's inspector would wire it. The art is blank: a sprite is a name only, and each sound
 * is named after its object.
 */
using UnityEngine;

public static class Scenes
{
	public const string first = "Title Scene";

	static string[] ranks = { "A", "2", "3", "4", "5", "6", "7", "8", "9", "10", "J", "Q", "K" };
	static string[] suits = { "Clubs", "Diamonds", "Hearts", "Spades" };

	public static void register()
	{
		Engine.scenes[first] = title;
		Engine.scenes["Main Menu Scene"] = menu;
		Engine.scenes["Test Scene"] = game;
	}

	static void title()
	{
		add<TitleScreenScript>("Title Screen");
	}

	static void menu()
	{
		MainMenuScript menu = add<MainMenuScript>("Main Menu");
		menu.buttonSkin = new GUISkin();
		menu.menuSkin = new GUISkin();
		menu.menuBackground = add<GUITexture>("Menu Background");
		menu.dimBackground = add<GUITexture>("Dim Background");
		menu.confirm = add<AudioSource>("confirm");
		menu.cancel = add<AudioSource>("cancel");
		menu.error = add<AudioSource>("error");
		menu.bgm = add<AudioSource>("music");
		menu.bgm.Play();
		menu.ad = add<TestAd>("Ad");
		menu.status = add<GUIText>("Status");
	}

	/// <summary>
	/// The deck lies at the origin with DiscardCard's trigger, where a drawn card lands. Dealt cards
	/// rise from below to the seats at y 4, crossing TriggerSound's trigger at y -5 on the way, and
	/// settle in DiscardCardFromDistribution's trigger. Player and CardsRemaining start before CardDeck.
	/// </summary>
	static void game()
	{
		Player player = add<Player>("Player");
		CardsRemaining remaining = add<CardsRemaining>("Cards Remaining");
		CardDeck deck = add<CardDeck>("Card Deck");
		WinCondition win = add<WinCondition>("Win Condition");

		player.currentPlayer = add<GUIText>("Current Player");
		player.status = win;
		player.players = new GameObject[8];
		for (int i = 0; i < 8; i++)
		{
			player.players[i] = new GameObject("Seat " + (i + 1));
			player.players[i].transform.position = new Vector3(5 * (i + 1), 4, 0);
		}
		player.selected = new GameObject("Selected");
		player.deck = deck;
		player.pile = add<Pile>("Pile");
		player.buttonSkin = new GUISkin();
		player.dimBackground = add<GUITexture>("Dim Background");
		player.sfx = add<AudioSource>("pass");
		player.isDebugMode = false;

		remaining.text = remaining.gameObject.AddComponent<GUIText>();

		deck.amount = remaining;
		deck.cardInHand = player;
		deck.cardsToBeCopied = new GameObject[52];
		Sprite back = new Sprite { name = "back" };
		for (int i = 0; i < 52; i++)
		{
			GameObject card = Engine.prefab(ranks[i % 13] + " of " + suits[i / 13]);
			card.AddComponent<SpriteRenderer>();
			CardPosition position = card.AddComponent<CardPosition>();
			position.cardNumber = i % 13 + 1;
			position.cardFront = new Sprite { name = card.name };
			position.cardBack = back;
			card.AddComponent<Collider>();
			deck.cardsToBeCopied[i] = card;
		}

		win.pair = add<GUIText>("Pair");
		win.result = new[] { add<GUIText>("Win"), add<GUIText>("Lose"), add<GUIText>("Round") };
		win.hint = add<GUIText>("Hint");
		win.deck = deck;
		win.buttonSkins = new[] { new GUISkin(), new GUISkin(), new GUISkin(), new GUISkin(), new GUISkin() };
		win.sfx = new[] { add<AudioSource>("button"), add<AudioSource>("bet"), add<AudioSource>("win"), add<AudioSource>("lose"),
			add<AudioSource>("cancel") };
		win.dialogBackground = new GameObject("Dialog Background");
		win.dialogMessage = add<GUIText>("Dialog Message");
		win.isDebugMode = false;

		TriggerSound trigger = add<TriggerSound>("deal");
		trigger.cardInHand = player;
		trigger.deck = deck;
		trigger.bgm = add<AudioSource>("music");
		trigger.gameObject.AddComponent<AudioSource>();
		trigger.transform.position = new Vector3(0, -5, 0);
		addTrigger(trigger, new Vector3(1000, 1, 1));

		DiscardCard discard = add<DiscardCard>("Destroyer Card");
		discard.deck = deck;
		addTrigger(discard, new Vector3(1, 1, 1));

		DiscardCardFromDistribution hands = add<DiscardCardFromDistribution>("Destroyer Card");
		hands.turn = player;
		hands.deck = deck;
		hands.transform.position = new Vector3(0, 3.25f, 0);
		addTrigger(hands, new Vector3(1000, 2, 1));

		DeckSpawner spawner = add<DeckSpawner>("Deck Spawner");
		spawner.deck = Engine.prefab("Deck");
		spawner.deck.AddComponent<SpriteRenderer>().sprite = new Sprite { name = "deck" };
		add<CardBackOffset>("Card Back");
	}

	static T add<T>(string name) where T : Component, new()
	{
		return new GameObject(name).AddComponent<T>();
	}

	static void addTrigger(Component owner, Vector3 size)
	{
		Collider trigger = owner.gameObject.AddComponent<Collider>();
		trigger.isTrigger = true;
		trigger.size = size;
	}
}
