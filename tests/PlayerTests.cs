/*
 * Tests the player's controls and the world objects it touches, using a player tagged "Player"
 * with a Rigidbody2D and a Collider2D, plus tagged trigger colliders. Velocities and gravity scale
 * on the body are read after a frame has run. Cases cover whether on-screen controls replace the
 * keyboard, the ramp of the horizontal button, single jumps, ladder climbing, and a key that
 * unlocks an exit after a delay.
 */
using System.Threading;
using UnityEngine;
using Xunit;

public partial class GameTests
{
    static PlayerController MakePlayer()
    {
        // The "Player" tag is set before the physics parts are added and the first frame runs, so
        // objects that check the tag on contact recognise this object.
        PlayerController player = Make<PlayerController>("Player");
        player.gameObject.tag = "Player";
        player.gameObject.AddComponent<Rigidbody2D>();
        player.gameObject.AddComponent<Collider2D>();
        Host.RunFrame(0.1f);
        return player;
    }

    static Collider2D MakeTrigger(string tag)
    {
        // The tag names the object as well, so ladders, keys and enemies differ only by tag.
        Collider2D trigger = Make<Collider2D>(tag);
        trigger.gameObject.tag = tag;
        return trigger;
    }

    [Theory]
    [InlineData(true, false, true, false)]
    [InlineData(false, false, false, true)]
    [InlineData(false, true, true, true)]
    public void OnScreenControlsShowOnAMobilePlatformInsteadOfTheKeyboard(bool mobile, bool forced, bool controls, bool keyboard)
    {
        // Rows: mobile shows the controls and hides the keyboard, desktop does the reverse, and
        // forcing shows both.
        Application.isMobilePlatform = mobile;
        GameSettings.forceOnScreenControlsShow = forced;
        OnScreenControlActivator activator = Make<OnScreenControlActivator>();
        activator.keyboardController = new GameObject("Keyboard");

        Host.RunFrame(0.1f);

        Assert.Equal(controls, activator.gameObject.activeSelf);
        Assert.Equal(keyboard, activator.keyboardController.activeSelf);
    }

    [Fact]
    public void HorizontalButtonRampsTheAxisToFullOverHalfASecondAndZeroesItOnRelease()
    {
        // Made before the player, so the player reads what they set in the same frame.
        OnScreenHorizontal left = Make<OnScreenHorizontal>();
        left.direction = Direction.Left;
        PlayerController player = left.player = MakePlayer();
        Rigidbody2D body = player.GetComponent<Rigidbody2D>();

        left.OnPointerDown(null);
        // The ramp follows real time and not frame time, hence the sleeps: after 100 ms the speed
        // lies strictly between zero and full, and after a further 550 ms it reaches full speed.
        Thread.Sleep(100);
        Host.RunFrame(0.1f);
        Assert.InRange(body.velocity.x, -player.speed + 0.01f, -0.01f);

        Thread.Sleep(550);
        Host.RunFrame(0.1f);
        Assert.Equal(-player.speed, body.velocity.x);

        // Release stops the player at once instead of ramping down.
        left.OnPointerUp(null);
        Host.RunFrame(0.1f);
        Assert.Equal(0, body.velocity.x);
    }

    [Fact]
    public void JumpButtonJumpsOnceAPressAndOnlyWhenStanding()
    {
        OnScreenJump jump = Make<OnScreenJump>();
        PlayerController player = jump.player = MakePlayer();
        Rigidbody2D body = player.GetComponent<Rigidbody2D>();

        jump.OnPointerDown(null);
        Host.RunFrame(0.1f);
        Assert.Equal(player.jumpSpeed, body.velocity.y);

        // With no new press, the next frame does not jump again.
        body.velocity = new Vector2(0, 0);
        Host.RunFrame(0.1f);
        Assert.Equal(0, body.velocity.y);

        // A press while the body is moving down at 2 is ignored and leaves the velocity unchanged.
        body.velocity = new Vector2(0, -2);
        jump.OnPointerDown(null);
        Host.RunFrame(0.1f);
        Assert.Equal(-2, body.velocity.y);
    }

    [Fact]
    public void UpAndDownClimbOnlyOnALadderAndEachReleasesTheOther()
    {
        OnScreenUp up = Make<OnScreenUp>();
        OnScreenDown down = Make<OnScreenDown>();
        PlayerController player = up.player = down.player = MakePlayer();
        Rigidbody2D body = player.GetComponent<Rigidbody2D>();
        Collider2D ladder = MakeTrigger("Ladder");

        // Off a ladder, up neither moves the player nor changes gravity.
        up.OnPointerDown(null);
        Host.RunFrame(0.1f);
        Assert.Equal(0, body.velocity.y);
        Assert.Equal(1, body.gravityScale);

        // Touching a ladder turns gravity off and lets up climb at climbSpeed.
        player.gameObject.SendMessage("OnTriggerEnter2D", ladder);
        Host.RunFrame(0.1f);
        Assert.Equal(player.climbSpeed, body.velocity.y);
        Assert.Equal(0, body.gravityScale);

        // A finger sliding from up onto down.
        up.OnPointerExit(null);
        down.OnPointerEnter(null);
        Host.RunFrame(0.1f);
        Assert.Equal(-player.climbSpeed, body.velocity.y);

        // Down is held through PressDown, but releasing up also clears it, so the player stops;
        // the next block checks the mirror case.
        down.OnPointerUp(null);
        player.PressDown();
        up.OnPointerDown(null);
        up.OnPointerUp(null);
        Host.RunFrame(0.1f);
        Assert.Equal(0, body.velocity.y);

        player.PressUp();
        down.OnPointerDown(null);
        down.OnPointerUp(null);
        Host.RunFrame(0.1f);
        Assert.Equal(0, body.velocity.y);

        // Leaving the ladder restores gravity to 1.
        player.gameObject.SendMessage("OnTriggerExit2D", ladder);
        Host.RunFrame(0.1f);
        Assert.Equal(1, body.gravityScale);
    }

    [Fact]
    public void KeyUnlocksTheExitWhichOpensAfterItsDelay()
    {
        PlayerController player = MakePlayer();
        LockedExit exit = Make<LockedExit>();
        exit.lockedAnim = Make<Animator>("Locked door");
        exit.unlockedDoor = new GameObject("Open door");
        exit.unlockedDoor.SetActive(false);
        exit.audioSource = Make<AudioSource>();
        Collider2D key = MakeTrigger("Key");

        // Neither an enemy nor a player without the key opens the door, even after a full second.
        exit.gameObject.SendMessage("OnTriggerEnter2D", MakeTrigger("Enemy"));
        exit.gameObject.SendMessage("OnTriggerEnter2D", player.GetComponent<Collider2D>());
        Host.RunFrame(1);
        Assert.Empty(exit.lockedAnim.triggers);
        Assert.False(exit.unlockedDoor.activeSelf);

        player.gameObject.SendMessage("OnTriggerEnter2D", key);
        Assert.True(player.HasKey());
        Assert.False(key.gameObject.activeSelf);

        // With the key, the sound and the "Unlocked" trigger start at once, but the open door only
        // appears between 0.4 s and 0.6 s later; touching the door again during that wait does not
        // fire the trigger a second time.
        exit.gameObject.SendMessage("OnTriggerEnter2D", player.GetComponent<Collider2D>());
        Assert.True(exit.audioSource.isPlaying);
        Assert.Equal(new[] { "Unlocked" }, exit.lockedAnim.triggers);
        Host.RunFrame(0.4f);
        exit.gameObject.SendMessage("OnTriggerEnter2D", player.GetComponent<Collider2D>());
        Assert.False(exit.unlockedDoor.activeSelf);

        Host.RunFrame(0.2f);
        Assert.Single(exit.lockedAnim.triggers);
        Assert.False(exit.lockedAnim.gameObject.activeSelf);
        Assert.True(exit.unlockedDoor.activeSelf);
    }
}
