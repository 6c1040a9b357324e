using System;
using System.Reflection;
using StandIn;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The game's scenes as the engine would load them: each object with the game's components and its
/// public fields wired as the scene holds them; what no scene object names is made as Owner.field.
/// </summary>
public static class Scenes
{
    public static void Register()
    {
        Engine.Scenes["Setup"] = Boot;
        Engine.Scenes["MainMenu"] = Menu;
        Engine.Scenes["GamePlaySingle"] = MatchSingle;
        Engine.Scenes["GamePlay"] = MatchTwoPlayers;
    }

    static void Boot()
    {
        Wire(Add<Setup>("Setup"));
        Add<XPManager>("XPManager");
        var music = Add<MusicClass>("Music");
        music._audioSource = music.gameObject.AddComponent<AudioSource>();
        Add<IAPManager>("IAPManager");
    }

    static void Menu()
    {
        var menu = Add<MainMenu>("MainMenu");
        Wire(menu);
        menu.slider.gameObject.AddComponent<Binding>().run = menu.AdjustMusic;
        Hide(menu.playerSelectTwo, menu.playerSelectThree, menu.playerSelectFour, menu.playerSelectFive,
            menu.ammoSelectTwo, menu.ammoSelectThree,
            menu.bgSelectTwo, menu.bgSelectThree, menu.bgSelectFour, menu.bgSelectFive,
            menu.FBox1, menu.FBox2, menu.FBox3, menu.FBox11, menu.FBox22, menu.FBox33);
        var background = Add<BGChangerPanel>("Background");
        background.gameObject.AddComponent<Image>();
        Wire(background);
        Add<PBAnimate>("PlayButton").anim1 = menu.anim;
        Add<PBAnimate2>("PlayButton2").anim1 = menu.anim;
        Wire(Add<UniversalAudioScript>("ClickSound"));
        Add<IAPModal>("Shop");
        var panel = new GameObject("ShopPanel");
        Hide(panel);
        Add<ButtonHandler>("ShopButton").panel = panel;
        Add<ButtonManager>("ButtonManager");
    }

    static void MatchSingle()
    {
        var joystick = Stick("Joystick", 150, 150);
        var fireButton = Add<Button>("FireButton").gameObject;
        var player = Rocket<Player22DEx, Fire>("PlayerOne", -2.5f, typeof(Bullet), "", "Enemy");
        player.joystick = joystick;
        var keys = player.gameObject.AddComponent<Player>();
        keys.player = player.transform;
        keys.joystick = joystick;
        fireButton.AddComponent<Binding>().run = player.GetComponent<Fire>().FireLaser;
        player.UI1 = joystick.gameObject;
        player.UI2 = fireButton;
        Wire(player);
        var enemy = Rocket<PlayerTwoController, Fire1>("Enemy", 2.5f, typeof(Bullet1), "Enemy", "");
        // The enemy wanders inside its half of the screen.
        enemy.gameObject.AddComponent<Player2Move>().radius = 1.5f;
        enemy.fire = enemy.GetComponent<Fire1>();
        Share(player, enemy, "playerOne", "endMenu", "win", "coinText", "xpText", "winStreakText", "UI1", "UI2");
        Wire(enemy);
        Hide(player.endMenu);
        MatchCommon(player.transform, enemy.transform);
    }

    static void MatchTwoPlayers()
    {
        var joystickOne = Stick("JoystickOne", 150, 150);
        var joystickTwo = Stick("JoystickTwo", 930, 1770);
        var fireButtonOne = Add<Button>("FireButtonOne").gameObject;
        var fireButtonTwo = Add<Button>("FireButtonTwo").gameObject;
        var one = Rocket<Player2DExample, Fire>("PlayerOne", -2.5f, typeof(Bullet), "", "PlayerTwo");
        var two = Rocket<Player2DExample, Fire>("PlayerTwo", 2.5f, typeof(Bullet2), "PlayerTwo", "");
        one.joystick = joystickOne;
        two.joystick = joystickTwo;
        fireButtonOne.AddComponent<Binding>().run = one.GetComponent<Fire>().FireLaser;
        fireButtonTwo.AddComponent<Binding>().run = two.GetComponent<Fire>().FireLaser;
        one.UI1 = joystickOne.gameObject;
        one.UI2 = joystickTwo.gameObject;
        one.UI3 = fireButtonOne;
        one.UI4 = fireButtonTwo;
        Wire(one);
        Share(one, two, "playerOne", "endMenu", "win", "xpText", "UI1", "UI2", "UI3", "UI4");
        Wire(two);
        Hide(one.endMenu);
        MatchCommon(one.transform, two.transform);
    }

    static T Add<T>(string name) where T : Component => new GameObject(name).AddComponent<T>();

    static void Hide(params GameObject[] hidden) => Array.ForEach(hidden, o => o.SetActive(false));

    /// <summary>Makes an Owner.field object for each public field that is still empty; sprites are blank placeholders.</summary>
    static void Wire(Component owner)
    {
        foreach (var field in owner.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
        {
            string name = owner.name + "." + field.Name;
            if (field.GetValue(owner) != null)
                continue;
            if (field.FieldType == typeof(GameObject))
                field.SetValue(owner, new GameObject(name));
            else if (field.FieldType == typeof(Sprite))
                field.SetValue(owner, new Sprite { name = field.Name });
            else if (typeof(Component).IsAssignableFrom(field.FieldType))
                field.SetValue(owner, new GameObject(name).AddComponent(field.FieldType));
        }
    }

    /// <summary>Both rockets of a match share these objects: the end menu, its texts and the match UI that it hides.</summary>
    static void Share(Component from, Component to, params string[] fields)
    {
        foreach (string field in fields)
            to.GetType().GetField(field).SetValue(to, from.GetType().GetField(field).GetValue(from));
    }

    /// <summary>A joystick whose background, 200 px wide, is centred at x, y on the screen.</summary>
    static Joystick Stick(string name, float x, float y)
    {
        var joystick = Add<FixedJoystick>(name);
        Wire(joystick);
        joystick.background.position = new Vector3(x, y, 0);
        joystick.background.sizeDelta = new Vector2(200, 200);
        return joystick;
    }

    /// <summary>
    /// A rocket at (0, y) with its body and gun. Its lasers are prefabs named and tagged side +
    /// Laser, BurstLaser and PowerLaser; it takes damage from the tags of the other side's.
    /// </summary>
    static TRocket Rocket<TRocket, TGun>(string name, float y, Type bullet, string side, string otherSide)
        where TRocket : MonoBehaviour where TGun : MonoBehaviour
    {
        var body = new GameObject(name);
        body.transform.position = new Vector3(0, y, 0);
        dynamic rocket = body.AddComponent<TRocket>();
        dynamic gun = body.AddComponent<TGun>();
        body.AddComponent<SpriteRenderer>();
        rocket.rb = body.AddComponent<Rigidbody2D>();
        body.AddComponent<Collider2D>();
        rocket.playerOne = body;
        rocket.nameN = otherSide + "Laser";
        rocket.nameB = otherSide + "BurstLaser";
        rocket.nameP = otherSide + "PowerLaser";
        gun.firePoint = body.transform;
        gun.laser = Laser(side + "Laser", bullet, name);
        gun.burstLaser = Laser(side + "BurstLaser", bullet, name);
        gun.powerLaser = Laser(side + "PowerLaser", bullet, name);
        Wire(gun);
        return (TRocket)rocket;
    }

    static GameObject Laser(string name, Type bullet, string shooter)
    {
        var laser = Engine.Prefab(name);
        laser.tag = name;
        dynamic script = laser.AddComponent(bullet);
        script.rb = laser.AddComponent<Rigidbody2D>();
        laser.AddComponent<Collider2D>();
        script.playerName = shooter;
        return laser;
    }

    /// <summary>What both matches hold besides the rockets: the hitboxes, the background and the buttons.</summary>
    static void MatchCommon(Transform one, Transform two)
    {
        var hitboxOne = Add<PlayerOneHitbox>("PlayerOneHitbox");
        hitboxOne.tf = one;
        hitboxOne.transform.position = one.position;
        var hitboxTwo = Add<PlayerTwoHitbox>("PlayerTwoHitbox");
        hitboxTwo.tf = two;
        hitboxTwo.transform.position = two.position;
        var background = Add<BGChanger>("Background");
        background.gameObject.AddComponent<SpriteRenderer>();
        Wire(background);
        Add<ButtonManager>("ButtonManager");
    }
}
