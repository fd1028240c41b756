/*
 * Holds arrow keys for ten frames at a time and checks the player's position, both while it may
 * move and while a flag or an AlinaStopper holds it still.
 */
using UnityEngine;
using Xunit;

public class WalkingTests : World
{
    [Fact]
    public void ArrowKeysMoveThePlayerOnlyWhileItMayMove()
    {
        PlayerMovement player = Player();
        player.speed = 5;
        // At speed 5, ten frames move the player one unit along each held axis, with no shortening
        // on the diagonal. The opposite keys then return it to the origin.
        Frames(10, KeyCode.RightArrow, KeyCode.UpArrow);
        Assert.Equal(new Vector3(1, 1, 0), player.transform.position);
        Frames(10, KeyCode.LeftArrow, KeyCode.DownArrow);
        Assert.Equal(new Vector3(0, 0, 0), player.transform.position);
        player.canMove = false;
        Frames(10, KeyCode.RightArrow);
        Assert.Equal(new Vector3(0, 0, 0), player.transform.position);
    }

    [Fact]
    public void AnAlinaStopperHoldsThePlayerStill()
    {
        PlayerMovement player = Player();
        player.speed = 5;
        Make<AlinaStopper>().playerMovement = player;
        // One frame lets the stopper act before the arrow key is held.
        Engine.RunFrame();
        Frames(10, KeyCode.RightArrow);
        Assert.Equal(0f, player.transform.position.x);
    }
}
